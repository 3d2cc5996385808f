/*
 * Extends GES_UrzadzenieZwiazaneZPrzewodami with one nullable GES_RodzajUrzadzGaz kind covering
 * five device kinds. The kind picks one of five cartographic codes and one of three label texts,
 * and decides which geometry types GetEntries accepts. It is set by the full constructor, by the
 * property, or by a matching child element when an XmlElement is parsed. ToXmlElement starts from
 * the base element, renames one inner element and appends the kind's member name to it.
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
    public class GES_UrzadzeniaSiecGazowa : GES_UrzadzenieZwiazaneZPrzewodami
    {
        /// <summary>
        /// Null means no kind was set; KodKarto and Label then return null, and no kind-specific
        /// check in GetEntries fires.
        /// </summary>
        private GES_RodzajUrzadzGaz? rodzajUrzadzenia;

        public override string NazwaKlasy { get => StringTable.GetCachedText451(); }
        public override KodKarto? KodKarto
        {
            get
            {
                // Each of the five listed kinds has its own code; null or any other value falls to
                // default and gives null.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzGaz.TechnicalDevice: return GML.Geometry.KodKarto.SUGU;
                    case GES_RodzajUrzadzGaz.ValveGate: return GML.Geometry.KodKarto.SUGW;
                    case GES_RodzajUrzadzGaz.GasCabinet: return GML.Geometry.KodKarto.SUGS;
                    case GES_RodzajUrzadzGaz.GasStation: return GML.Geometry.KodKarto.SUGN;
                    case GES_RodzajUrzadzGaz.GasTank: return GML.Geometry.KodKarto.SUGV;
                    default: return null;
                }
            }
        }
        public override string Label
        {
            get
            {
                // TechnicalDevice, ValveGate and GasCabinet share StringTable.MS(), while
                // GasStation and GasTank each get their own text.
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzGaz.TechnicalDevice: return StringTable.MS();
                    case GES_RodzajUrzadzGaz.ValveGate: return StringTable.MS();
                    case GES_RodzajUrzadzGaz.GasCabinet: return StringTable.MS();
                    case GES_RodzajUrzadzGaz.GasStation: return StringTable.Ms();
                    case GES_RodzajUrzadzGaz.GasTank: return StringTable.MT();
                    default: return null;
                }
            }
        }
        public GES_RodzajUrzadzGaz? RodzajUrzadzenia { get => rodzajUrzadzenia; set => rodzajUrzadzenia = value; }

        public GES_UrzadzeniaSiecGazowa(
            GES_IdentyfikatorIIP id,
            DateTime? poczatekWersjiObiektu,
            DateTime? dokladnoscSytuacyjna,
            GES_Zrodlo? zrodlo,
            GES_Status? status,
            Geometry2 geometria,
            GES_RodzajUrzadzGaz? rodzajUrzadzenia,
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
            // Assigned after the base constructor stores the shared fields; the kind is the only
            // state this class adds.
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }
        public GES_UrzadzeniaSiecGazowa(XmlElement vXmlElement) : base(vXmlElement)
        {
            // A null element skips parsing and leaves the kind null.
            if (vXmlElement != null)
            {
                // Children with another local name are left to the base; a repeated matching
                // element overwrites the kind, so the last one wins.
                foreach (XmlElement vChildElement in vXmlElement.ChildNodes.OfType<XmlElement>())
                {
                    switch (vChildElement.LocalName)
                    {
                        case var value when value == StringTable.kQ():
                            this.rodzajUrzadzenia = vChildElement.ParseEnumValue<GES_RodzajUrzadzGaz>(); break;
                        default: break;
                    }
                }
            }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base warnings are yielded first, each passed through WithSource with this object.
            foreach (var notyfikacja in base.GetEntries())
                yield return notyfikacja.WithSource(this);

            // Only a Point passes; a null geometry fails too, and its key comes out null through
            // the ?. call.
            if (this.rodzajUrzadzenia == GES_RodzajUrzadzGaz.ValveGate && !(this.geometria is Point))
                yield return new ValidationError(290, this, StringTable.CachedText509(), this.geometria?.GetKey(), null, null, null, null);

            // Both kinds need a PolygonSurface, so a GasTank given as a Point yields 291.
            if ((this.rodzajUrzadzenia == GES_RodzajUrzadzGaz.GasStation || this.rodzajUrzadzenia == GES_RodzajUrzadzGaz.GasTank) && !(this.geometria is PolygonSurface))
                yield return new ValidationError(291, this, StringTable.CachedText509(), this.geometria?.GetKey(), null, null, null, null);

            // A GasCabinet drawn as a curve fails here, because only Point or PolygonSurface is
            // accepted.
            if (this.rodzajUrzadzenia == GES_RodzajUrzadzGaz.GasCabinet && !(this.geometria is Point) && !(this.geometria is PolygonSurface))
                yield return new ValidationError(292, this, StringTable.CachedText509(), this.geometria?.GetKey(), null, null, null, null);

            // The widest rule: point, curve or polygon surface; anything else, including null,
            // yields 293.
            if (this.rodzajUrzadzenia == GES_RodzajUrzadzGaz.TechnicalDevice && !(this.geometria is Point) && !(this.geometria is CurveGeometry) && !(this.geometria is PolygonSurface))
                yield return new ValidationError(293, this, StringTable.CachedText509(), this.geometria?.GetKey(), null, null, null, null);

            // Checked separately from 293, so a TechnicalDevice with no geometry and no
            // informacjaDodatkowa yields both 293 and 294; an empty string counts as missing.
            if (this.rodzajUrzadzenia == GES_RodzajUrzadzGaz.TechnicalDevice && string.IsNullOrEmpty(this.informacjaDodatkowa))
                yield return new ValidationError(294, this, StringTable.CachedText849(), StringTable.ky(), null, null, null, null);
        }
        public override XmlElement ToXmlElement(XmlDocument vXmlDoc)
        {
            var item = base.ToXmlElement(vXmlDoc);
            // Takes the first descendant with that tag name; any later matches are left unchanged.
            var woobj = (XmlElement)item.GetElementsByTagName(StringTable.kY())[0];
            // The result of RenameElement is kept so the kind is appended to the element it
            // returns.
            woobj = (XmlElement)woobj.RenameElement(StringTable.Mt(), StringTable.GetCachedText031());
            // Enum ToString writes the member name, for example GasTank; a null kind passes a null
            // value.
            woobj.AppendGmlElement(StringTable.kS(), rodzajUrzadzenia?.ToString(), null, null, null, null, null);

            return item;
        }
    }
}
