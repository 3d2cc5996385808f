/*
 * Abstract base for objects that keep outgoing and incoming reference lists, both exposed through
 * read-only properties, and that build an xlink value from gmlId. Its ToXmlElement extends the
 * base XML with one extra child element built from gmlId, and PrezentacjaGraficzna later finds
 * that element by name and renames it.
 */
using System.Collections.Generic;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using App.Localization;

namespace GMLLib2.EGiB
{
    public abstract class EGB_ObiektReferencyjny : FeatureMemberEGiB, IGmlReferenceable, IGmlClassInfo, IGmlObject
    {
        public override string NazwaKlasy => StringTable.CachedText599();

        public List<IGmlReferenceable> OutgoingReferences => outgoingReferences;
        public List<IGmlReferenceable> IncomingReferences => incomingReferences;

        protected readonly List<IGmlReferenceable> outgoingReferences = new List<IGmlReferenceable>();
        protected readonly List<IGmlReferenceable> incomingReferences = new List<IGmlReferenceable>();

        #region .ctor

        public EGB_ObiektReferencyjny(string gmlId)
            : base(gmlId)
        { }

        public EGB_ObiektReferencyjny(XmlElement xe)
            : base(xe)
        { }

        #endregion .ctor

        /// <summary>
        /// zwraca gmlId bez znacznika czasu, jeżeli xType jest inny niż simple, a gmlId zawiera znacznik czasu; w przeciwnym razie zwraca gmlId
        /// </summary>
        public virtual string BuildXLinkValue(XLinkType? xType = null)
        {
            // Returns gmlId unchanged for a simple xlink or when HasTimeMarker is false; otherwise
            // it drops the last 20 characters, so a null xType also strips the marker. Example: a
            // 56-character gmlId with a marker and xType null yields its first 36 characters.
            return xType == XLinkType.simple || !gmlId.HasTimeMarker() ? gmlId : gmlId.Substring(0, gmlId.Length - 20);
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var xe = base.ToXmlElement(document);

            GmlXmlExtensions.AppendGmlElement(xe, StringTable.CachedText600(), null, StringTable.GetCachedText395(), gmlId);

            return xe;
        }
    }
}
