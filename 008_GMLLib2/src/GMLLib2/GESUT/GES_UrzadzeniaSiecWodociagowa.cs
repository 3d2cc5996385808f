/*
 * Models a water-network device on top of the shared device base class and adds one device-kind
 * value. That kind drives the map code, the label, extra validation and the XML output. The kind
 * is set by the full constructor or parsed by the XML constructor, and every other value is
 * handled by the base. GetEntries relays all base errors first, then adds kind-specific geometry
 * and description checks. ToXmlElement lets the base build the element, then renames its inner
 * data element and appends the kind.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib2.GESUT
{
    public class GES_UrzadzeniaSiecWodociagowa : GES_UrzadzenieZwiazaneZPrzewodami
    {
        public override string NazwaKlasy { get { return Wspolne.nazwaKlasySIUUrzadzWodocig; } }

        /// <summary>
        /// Maps each of the seven device kinds to its own cartographic code. A null kind or any
        /// other value gives null, so callers must handle a missing code.
        /// </summary>
        public override KodKarto? KodKarto
        {
            get
            {
                switch (this.rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzWod.TechnicalDevice: return GMLLib2.GML.Geometry.KodKarto.SUWU;
                    case GES_RodzajUrzadzWod.ValveGate: return GMLLib2.GML.Geometry.KodKarto.SUWW;
                    case GES_RodzajUrzadzWod.PumpHouse: return GMLLib2.GML.Geometry.KodKarto.SUWR;
                    case GES_RodzajUrzadzWod.Hydrant: return GMLLib2.GML.Geometry.KodKarto.SUWH;
                    case GES_RodzajUrzadzWod.StreetFountain: return GMLLib2.GML.Geometry.KodKarto.SUWD;
                    case GES_RodzajUrzadzWod.SimpleWell: return GMLLib2.GML.Geometry.KodKarto.SUWS;
                    case GES_RodzajUrzadzWod.DeepWell: return GMLLib2.GML.Geometry.KodKarto.SUWG;
                    default: return null;
                }
            }
        }

        /// <summary>
        /// TechnicalDevice and ValveGate fall through to the same label. PumpHouse has a second
        /// label, and every other kind, including null, gets no label.
        /// </summary>
        public override string Label
        {
            get
            {
                switch (rodzajUrzadzenia)
                {
                    case GES_RodzajUrzadzWod.TechnicalDevice:
                    case GES_RodzajUrzadzWod.ValveGate: return Podpis.GES_RUW_uw;
                    case GES_RodzajUrzadzWod.PumpHouse: return Podpis.GES_RUW_r;
                    default: return null;
                }
            }
        }

        /// <summary>
        /// Nullable. When it is null, no kind-specific check in GetEntries fires, because each
        /// lifted comparison with a concrete enum value is false.
        /// </summary>
        private GES_RodzajUrzadzWod? rodzajUrzadzenia;
        /// <summary>
        /// 8.1.6.1.1.1.1.3. rodzaj obiektu sieci wodociągowej JO15.1 GG
        /// </summary>
        public GES_RodzajUrzadzWod? RodzajUrzadzenia { get { return rodzajUrzadzenia; } set { rodzajUrzadzenia = value; } }

        public GES_UrzadzeniaSiecWodociagowa(GES_IdentyfikatorIIP id, DateTime? beginLifespanVersion, DateTime? endLifespanVersion,
            GES_Zrodlo? zrodloDanychGESUT, GES_Status? statusObiektuSIU, Geometry2 geometria, GES_RodzajUrzadzWod? rodzajUrzadzenia,
            DateTime? dokladnoscXY = null, DateTime? dokladnoscZ = null, DateTime? dataWdrozenia = null, string nazwaWlasna = null,
            GES_Eksploatacja? eksploatacja = null, string informacjaSieciach = null, string informacjaUrzadzeniach = null, string informacjaDodatkowa = null,
            ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaZlokalizowanyNaSiecie = null, GES_KsztaltUrzadz? ksztaltUrzadzenia = null) :
            base(id, beginLifespanVersion, endLifespanVersion, zrodloDanychGESUT, statusObiektuSIU, geometria, dokladnoscXY, dokladnoscZ, dataWdrozenia, nazwaWlasna, eksploatacja, informacjaSieciach, informacjaUrzadzeniach, informacjaDodatkowa, rzednaZlokalizowanyNaSiecie, ksztaltUrzadzenia)
        {
            this.rodzajUrzadzenia = rodzajUrzadzenia;
        }

        public GES_UrzadzeniaSiecWodociagowa(System.Xml.XmlElement element):base(element)
        {
            // A null element is still passed to the base constructor and leaves the kind null
            // here.
            if (element != null)
            {
                foreach(System.Xml.XmlElement node in element.ChildNodes.OfType<System.Xml.XmlElement>())
                {
                    switch (node.LocalName)
                    {
                        // Children are matched by local name, so the namespace prefix does not
                        // matter. Other children are left to the base, and if the kind appears
                        // twice the last one wins.
                        case Wspolne.aplikacjaRodzajUrzadzenia: rodzajUrzadzenia = GmlXmlExtensions.ParseEnumValue<GES_RodzajUrzadzWod>(node); break;
                    }
                }
            }
        }

        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors come first and are re-attributed to this object. The method is an
            // iterator, so the checks run again on each enumeration.
            foreach (var item in base.GetEntries()) yield return item.WithSource(this);
            // Valves, hydrants, fountains and both well kinds must be points. For example, a
            // hydrant with curve geometry yields error 260, and so does one with null geometry,
            // whose key is then null.
            if ((rodzajUrzadzenia == GES_RodzajUrzadzWod.ValveGate ||
                rodzajUrzadzenia == GES_RodzajUrzadzWod.Hydrant ||
                rodzajUrzadzenia == GES_RodzajUrzadzWod.StreetFountain ||
                rodzajUrzadzenia == GES_RodzajUrzadzWod.SimpleWell ||
                rodzajUrzadzenia == GES_RodzajUrzadzWod.DeepWell) &&
                !(geometria is Temporal.Point))
                yield return new ValidationError(260, this, Wspolne.aplikacjaGeometriaLiniowa, geometria?.GetKey());
            // A technical device may be a point, a curve or a polygon surface. Anything else,
            // including null geometry, yields error 261.
            if (rodzajUrzadzenia == GES_RodzajUrzadzWod.TechnicalDevice &&
                !(geometria is Temporal.Point || geometria is Temporal.CurveGeometry || geometria is Temporal.PolygonSurface))
                yield return new ValidationError(261, this, Wspolne.aplikacjaGeometriaLiniowa, geometria?.GetKey());
            // A technical device also needs non-empty additional information, otherwise error 262
            // is raised.
            if (rodzajUrzadzenia == GES_RodzajUrzadzWod.TechnicalDevice && string.IsNullOrEmpty(informacjaDodatkowa))
                yield return new ValidationError(262, this, StringTable.CachedText849(), Komunikaty.GES_UTL_3);
        }

        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            var result = base.ToXmlElement(doc);
            // Relies on the base output holding the water-device element and takes the first match
            // by tag name.
            var element = (System.Xml.XmlElement)result.GetElementsByTagName(Wspolne.aplikacjaUrzadzenieWodociagowe).Item(0);
            // RenameElement returns the element to use afterwards, hence the reassignment before
            // the kind is appended under the new name and namespace.
            element = (System.Xml.XmlElement)element.RenameElement(Wspolne.aplikacjaDaneUrzadzenia, Wspolne.nsSIUUrzadzenia);
            element.AppendGmlElement(Wspolne.aplikacjaRodzajUrzadzenia, rodzajUrzadzenia?.ToString());
            return result;
        }

    }

}
