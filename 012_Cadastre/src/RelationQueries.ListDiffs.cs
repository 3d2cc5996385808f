using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Strings;
using GMLLib2;
using GMLLib2.BDOT500;
using GMLLib2.EGiB;
using GMLLib2.GESUT;

namespace Cadastre
{
    public static partial class RelationQueries
    {
        /// <summary>
        /// Lazy iterator: nothing is converted or compared until the result is enumerated. It
        /// yields at most one record.
        /// </summary>
        public static IEnumerable<ReferenceRecord> DiffKlasouzytki(this List<EGB_Klasouzytek> g1, List<EGB_Klasouzytek> g2)
        {
            // A null list stays null rather than becoming empty, so the record can tell a missing
            // list (null text) from an empty one.
            var la1 = g1?.Select(a => a.ToString()).ToList();
            var la2 = g2?.Select(a => a.ToString()).ToList();
            // Whenever AreEqual returns true, the sequence ends without a record.
            if (AreEqual(la1, la2)) yield break;

            // Reference and Key hold the joined text. Payload and Tag keep the original lists for
            // later use.
            yield return new ReferenceRecord
            {
                Reference = la1 != null ? StringListExtensions.JoinNonEmpty(la1, StringDecoder.Text28()) : null,
                Key = la2 != null ? StringListExtensions.JoinNonEmpty(la2, StringDecoder.Text28()) : null,
                Payload = g1,
                Tag = g2
            };
        }
        public static IEnumerable<ReferenceRecord> DiffLabels(this List<GMLLib2.EGiB.Etykieta> g1, List<GMLLib2.EGiB.Etykieta> g2)
        {
            var la1 = g1?.Select(a => a.ToString()).ToList();
            var la2 = g2?.Select(a => a.ToString()).ToList();
            if (AreEqual(la1, la2)) yield break;

            yield return new ReferenceRecord
            {
                Reference = la1 != null ? StringListExtensions.JoinNonEmpty(la1, StringDecoder.Text28()) : null,
                Key = la2 != null ? StringListExtensions.JoinNonEmpty(la2, StringDecoder.Text28()) : null,
                Payload = g1,
                Tag = g2
            };
        }

        public static IEnumerable<ReferenceRecord> DiffNetworkLabels(this List<GMLLib2.GESUT.Etykieta> g1, List<GMLLib2.GESUT.Etykieta> g2)
        {
            var la1 = g1?.Select(a => a.ToString()).ToList();
            var la2 = g2?.Select(a => a.ToString()).ToList();
            if (AreEqual(la1, la2)) yield break;

            yield return new ReferenceRecord
            {
                Reference = la1 != null ? StringListExtensions.JoinNonEmpty(la1, StringDecoder.Text28()) : null,
                Key = la2 != null ? StringListExtensions.JoinNonEmpty(la2, StringDecoder.Text28()) : null,
                Payload = g1,
                Tag = g2
            };
        }

        public static IEnumerable<ReferenceRecord> DiffTopoLabels(this List<GMLLib2.BDOT500.Etykieta> g1, List<GMLLib2.BDOT500.Etykieta> g2)
        {
            var la1 = g1?.Select(a => a.ToString()).ToList();
            var la2 = g2?.Select(a => a.ToString()).ToList();
            if (AreEqual(la1, la2)) yield break;

            yield return new ReferenceRecord
            {
                Reference = la1 != null ? StringListExtensions.JoinNonEmpty(la1, StringDecoder.Text28()) : null,
                Key = la2 != null ? StringListExtensions.JoinNonEmpty(la2, StringDecoder.Text28()) : null,
                Payload = g1,
                Tag = g2
            };
        }

        public static IEnumerable<ReferenceRecord> DiffXmlElement(this XmlElement g1, XmlElement g2)
        {
            // InnerText joins all descendant text and leaves out attributes and markup, so
            // elements that differ only there compare equal.
            var r0 = g1?.InnerText;
            var r1 = g2?.InnerText;
            if (AreEqual(r0, r1))
            {
                yield break;
            }
            yield return new ReferenceRecord
            {
                Reference = r0,
                Key = r1,
                Payload = g1,
                Tag = g2
            };
        }

        public static IEnumerable<ReferenceRecord> DiffXmlElements(this List<XmlElement> g1, List<XmlElement> g2)
        {
            // Each element counts only by its InnerText. Attributes and element names are not
            // compared.
            var la1 = g1?.Select(a => a.InnerText).ToList();
            var la2 = g2?.Select(a => a.InnerText).ToList();
            if (AreEqual(la1, la2)) yield break;

            yield return new ReferenceRecord
            {
                Reference = la1 != null ? StringListExtensions.JoinNonEmpty(la1, StringDecoder.Text28()) : null,
                Key = la2 != null ? StringListExtensions.JoinNonEmpty(la2, StringDecoder.Text28()) : null,
                Payload = g1,
                Tag = g2
            };
        }

        // LinkedObject is declared nowhere and nothing calls these two diffs, so they stay out of
        // the build.
#if false
        public static IEnumerable<ReferenceRecord> DiffLinkedObject(this LinkedObject g1, LinkedObject g2)
        {
            // The single-object overload passes the objects themselves to AreEqual, not their
            // GetText output as the list overload does.
            if (AreEqual(g1, g2))
            {
                yield break;
            }
            yield return new ReferenceRecord
            {
                Reference = g1?.GetText(),
                Key = g2?.GetText(),
                Payload = g1,
                Tag = g2
            };
        }

        public static IEnumerable<ReferenceRecord> DiffLinkedObjects(this List<LinkedObject> g1, List<LinkedObject> g2)
        {
            // Order is kept, so the same objects in a different order give different lists.
            var la1 = g1?.Select(a => a.GetText()).ToList();
            var la2 = g2?.Select(a => a.GetText()).ToList();
            if (AreEqual(la1, la2)) yield break;

            yield return new ReferenceRecord
            {
                Reference = la1 != null ? StringListExtensions.JoinNonEmpty(la1, StringDecoder.Text28()) : null,
                Key = la2 != null ? StringListExtensions.JoinNonEmpty(la2, StringDecoder.Text28()) : null,
                Payload = g1,
                Tag = g2
            };
        }
#endif
        public static IEnumerable<ReferenceRecord> DiffNetworkTypes(this List<GES_RodzajSieci?> g1, List<GES_RodzajSieci?> g2)
        {
            // A null entry in the list becomes an empty string through Nullable<T>.ToString.
            var la1 = g1?.Select(a => a.ToString()).ToList();
            var la2 = g2?.Select(a => a.ToString()).ToList();
            if (AreEqual(la1, la2)) yield break;

            yield return new ReferenceRecord
            {
                Reference = la1 != null ? StringListExtensions.JoinNonEmpty(la1, StringDecoder.Text28()) : null,
                Key = la2 != null ? StringListExtensions.JoinNonEmpty(la2, StringDecoder.Text28()) : null,
                Payload = g1,
                Tag = g2
            };
        }
    }
}
