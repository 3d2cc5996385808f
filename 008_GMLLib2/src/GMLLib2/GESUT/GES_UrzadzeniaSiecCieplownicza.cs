/*
 * Extends GES_UrzadzenieZwiazaneZPrzewodami with one nullable GES_RodzajUrzadzCiepl kind, which
 * chooses the cartographic code and the label, adds kind-specific validation and is written into
 * the XML output. The kind is set by the full constructor, by the property, or by a matching child
 * element when parsing an XmlElement. GetEntries checks the inherited geometria and
 * informacjaDodatkowa against the kind. ToXmlElement starts from the base element, renames one
 * inner element and appends the kind to it.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.GESUT
{
    public class GES_UrzadzeniaSiecCieplownicza : GES_UrzadzenieZwiazaneZPrzewodami
    {
        /// <summary>
        /// Null means no kind was given or found; KodKarto and Label then return null, and none of
        /// the kind-specific checks in GetEntries fire.
        /// </summary>
        private GES_RodzajUrzadzCiepl? rodzajUrzadzenia;

        public override string NazwaKlasy { get => StringTable.GetCachedText450(); }
        public override KodKarto? KodKarto
        {
            get
            {
                // Switching on the nullable field sends both null and any unlisted enum value to
                // default, so a null kind gives a null code.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzCiepl.TechnicalDevice: return GML.Geometry.KodKarto.SUCU;
                    case GES_RodzajUrzadzCiepl.ValveGate: return GML.Geometry.KodKarto.SUCW;
                    default: return null;
                }
            }
        }
        public override string Label
        {
            get
            {
                // Both listed kinds give the same StringTable.MR() text; only the null or unlisted
                // case differs.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzCiepl.TechnicalDevice: return StringTable.MR();
                    case GES_RodzajUrzadzCiepl.ValveGate: return StringTable.MR();
                    default: return null;
                }
            }
        }
        public GES_RodzajUrzadzCiepl? RodzajUrzadzenia { get => rodzajUrzadzenia; set => rodzajUrzadzenia = value; }

        public GES_UrzadzeniaSiecCieplownicza(
            GES_IdentyfikatorIIP id,
            DateTime? poczatekWersjiObiektu,
            DateTime? dokladnoscSytuacyjna,
            GES_Zrodlo? zrodlo,
            GES_Status? status,
            Geometry2 geometria,
            GES_RodzajUrzadzCiepl? rodzajUrzadzenia,
            DateTime? dataOstatniejMod = null,
            DateTime? dataWprowadzenia = null,
            DateTime? dataWycofania = null,
            string informacjaDodatkowa = null,
            GES_Eksploatacja? eksploatacja = null,
            string liniaEgzQuery = null,
            string liniaEgzUrl = null,
            string numerReferencyjnyPT = null,
            ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednePosadowienia = null,
            GES_KsztaltUrzadz? ksztaltObiek = null
        ) : base(id, poczatekWersjiObiektu, dokladnoscSytuacyjna, zrodlo, status, geometria, dataOstatniejMod, dataWprowadzenia, dataWycofania, informacjaDodatkowa, eksploatacja, liniaEgzQuery, liniaEgzUrl, numerReferencyjnyPT, rzednePosadowienia, ksztaltObiek)
        {
            // Set after the base constructor has stored the shared fields; the kind is the only
            // state this class adds.
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }
        public GES_UrzadzeniaSiecCieplownicza(XmlElement vXmlElement) : base(vXmlElement)
        {
            // A null element skips parsing and leaves the kind null.
            if (vXmlElement != null)
            {
                // Children with any other local name are ignored here; if the matching name occurs
                // twice, the later element overwrites the kind.
                foreach (XmlElement vChildElement in vXmlElement.ChildNodes.OfType<XmlElement>())
                {
                    switch (vChildElement.LocalName)
                    {
                        case var value when value == StringTable.kQ():
                            this.rodzajUrzadzenia = vChildElement.ParseEnumValue<GES_RodzajUrzadzCiepl>(); break;
                        default: break;
                    }
                }
            }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base warnings come first, each passed through WithSource with this object.
            foreach (var notyfikacja in base.GetEntries())
                yield return notyfikacja.WithSource(this);

            // A null geometry is not a Point, so a ValveGate without geometry also yields 300,
            // with a null key from the ?. call.
            if (this.rodzajUrzadzenia == GES_RodzajUrzadzCiepl.ValveGate && !(this.geometria is Point))
                yield return new ValidationError(300, this, StringTable.CachedText509(), this.geometria?.GetKey(), null, null, null, null);

            // TechnicalDevice accepts a point, a curve or a polygon surface; any other geometry,
            // including null, yields 301.
            if (this.rodzajUrzadzenia == GES_RodzajUrzadzCiepl.TechnicalDevice && !(this.geometria is Point) && !(this.geometria is CurveGeometry) && !(this.geometria is PolygonSurface))
                yield return new ValidationError(301, this, StringTable.CachedText509(), this.geometria?.GetKey(), null, null, null, null);

            // This is separate from the geometry check, so one TechnicalDevice can yield both 301
            // and 302; an empty string counts the same as null.
            if ((this.rodzajUrzadzenia == GES_RodzajUrzadzCiepl.TechnicalDevice) && string.IsNullOrEmpty(this.informacjaDodatkowa))
                yield return new ValidationError(302, this, StringTable.CachedText849(), StringTable.ky(), null, null, null, null);
        }
        public override XmlElement ToXmlElement(XmlDocument vXmlDoc)
        {
            var item = base.ToXmlElement(vXmlDoc);
            // GetElementsByTagName searches all descendants, and only the first match is changed.
            var woobj = (XmlElement)item.GetElementsByTagName(StringTable.kY())[0];
            // The element returned by RenameElement is kept, so the next line appends to it.
            woobj = (XmlElement)woobj.RenameElement(StringTable.Mr(), StringTable.GetCachedText031());
            // Enum ToString writes the member name, for example ValveGate; a null kind passes a
            // null value.
            woobj.AppendGmlElement(StringTable.kS(), rodzajUrzadzenia?.ToString(), null, null, null, null, null);

            return item;
        }
    }
}
