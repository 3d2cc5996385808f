/*
 * Holds one BDOT500 transport object, such as a carriageway, kerb, bridge or track, with its
 * geometry, kind, surface, position and optional direction polyline, and converts it to and from
 * GML XML. An object is built from explicit values or from the child elements of an XML element,
 * after the base class has read the shared fields. The kind drives most of the behaviour: KodKarto
 * and Label pick a cartographic code and a map label from it, and GetEntries checks the required
 * attributes and geometry type for each kind. ToXmlElement lets the base class build the common
 * structure, then renames and fills its property element.
 */
using App.Geometry;
using Temporal;
using App.Localization;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;


namespace GMLLib2.BDOT500
{
    /// <summary>
    /// Ciąg komunikacyjny (OT_Komunikacja)
    /// </summary>
    public class OT_Komunikacja : OT_ObiektBDOT500, IMapFeature, IDirectionLine
    {
        /// <summary>
        /// Geometria
        /// </summary>
        private Geometry2 geometria;

        /// <summary>
        /// Rodzaj obiektu/ciągu komunikacyjnego - <seealso cref="OT_RodzajKomunikacja"/>
        /// </summary>
        private OT_RodzajKomunikacja? rodzajObiektu;

        /// <summary>
        /// Rodzaj nawierzchni - <seealso cref="OT_RodzajNawierzchni"/>
        /// </summary>
        private OT_RodzajNawierzchni? rodzajNawierzchni;

        /// <summary>
        /// Atrybut opcjonalny. Dla droga w tunelu - Tunel.
        /// Wartość inna niż podana skutkuje pominięciem obiektu w usłudze. - <seealso cref="OT_PolozenieCiaguKomunikacyjnego"/>
        /// </summary>
        private OT_PolozenieCiaguKomunikacyjnego? polozenie;

        /// <summary>
        /// Atrybut opcjonalny. Polilinia określająca kierunek ruchu.
        /// </summary>
        private CurveGeometry poliliniaKierunkowa;

        public override string NazwaKlasy
        {
            get
            {
                return "OT_Komunikacja";
            }
        }

        /// <summary>
        /// Maps each kind listed below to its own cartographic code. A null kind, or any kind
        /// without a case, falls through to null, so callers must handle a missing code.
        /// </summary>
        public KodKarto? KodKarto
        {
            get
            {
                switch (this.rodzajObiektu)
                {
                    case OT_RodzajKomunikacja.Carriageway:
                        return GMLLib2.GML.Geometry.KodKarto.OTKJ;
                    case OT_RodzajKomunikacja.Kerb:
                        return GMLLib2.GML.Geometry.KodKarto.OTKK;
                    case OT_RodzajKomunikacja.Pavement:
                        return GMLLib2.GML.Geometry.KodKarto.OTKC;
                    case OT_RodzajKomunikacja.Cycleway:
                        return GMLLib2.GML.Geometry.KodKarto.OTKG;
                    case OT_RodzajKomunikacja.PavedArea:
                        return GMLLib2.GML.Geometry.KodKarto.OTKU;
                    case OT_RodzajKomunikacja.RoadsideDitch:
                        return GMLLib2.GML.Geometry.KodKarto.OTKR;
                    case OT_RodzajKomunikacja.StairsInRoute:
                        return GMLLib2.GML.Geometry.KodKarto.OTKS;
                    case OT_RodzajKomunikacja.Culvert:
                        return GMLLib2.GML.Geometry.KodKarto.OTKZ;
                    case OT_RodzajKomunikacja.Bridge:
                        return GMLLib2.GML.Geometry.KodKarto.OTKM;
                    case OT_RodzajKomunikacja.Viaduct:
                        return GMLLib2.GML.Geometry.KodKarto.OTKW;
                    case OT_RodzajKomunikacja.Overpass:
                        return GMLLib2.GML.Geometry.KodKarto.OTKE;
                    case OT_RodzajKomunikacja.Barrier:
                        return GMLLib2.GML.Geometry.KodKarto.OTKB;
                    case OT_RodzajKomunikacja.NoiseScreen:
                        return GMLLib2.GML.Geometry.KodKarto.OTKY;
                    case OT_RodzajKomunikacja.Track:
                        return GMLLib2.GML.Geometry.KodKarto.OTKT;
                    case OT_RodzajKomunikacja.Platform:
                        return GMLLib2.GML.Geometry.KodKarto.OTKN;
                    case OT_RodzajKomunikacja.Ramp:
                        return GMLLib2.GML.Geometry.KodKarto.OTKA;
                    case OT_RodzajKomunikacja.Cableway:
                        return GMLLib2.GML.Geometry.KodKarto.OTKL;
                    case OT_RodzajKomunikacja.OtherTransportObject:
                        return GMLLib2.GML.Geometry.KodKarto.OTKI;
                }
                return null;
            }
        }

        #region Właściwości - IMapFeature

        /// <summary>
        /// IMapFeature access to the same field that Geometria exposes, so setting either one
        /// replaces the value seen through both.
        /// </summary>
        public Geometry2 Geometry
        {
            get
            {
                return this.geometria;
            }
            set
            {
                this.geometria = value;
            }
        }

        /// <summary>
        /// Builds a new collection on every read: the main geometry first, then the direction
        /// polyline, skipping whichever is null. With neither set, the collection is empty. Adding
        /// to the returned collection does not change this object.
        /// </summary>
        public GeometryCollection GeometryCollection
        {
            get
            {
                var geometria = new GeometryCollection();
                if (this.geometria != null)
                    geometria.Add(this.geometria);
                if (this.poliliniaKierunkowa != null)
                    geometria.Add((Geometry2)this.poliliniaKierunkowa);
                return geometria;
            }
        }

        /// <summary>
        /// Only carriageway, pavement and paved area put the surface kind into a format string.
        /// When the surface is null, string.Format puts an empty string in its place. Kinds without
        /// a case here, such as Bridge, Culvert or Track, and a null kind give a null label.
        /// </summary>
        public string Label
        {
            get
            {
                switch (this.rodzajObiektu)
                {
                    case OT_RodzajKomunikacja.Carriageway:
                        return string.Format(StringTable.CarriagewayLabelFormat(), this.rodzajNawierzchni);
                    case OT_RodzajKomunikacja.Kerb:
                        return StringTable.KerbLabel();
                    case OT_RodzajKomunikacja.Pavement:
                        return string.Format(StringTable.PavementLabelFormat(), this.rodzajNawierzchni);
                    case OT_RodzajKomunikacja.Cycleway:
                        return StringTable.CyclewayLabel();
                    case OT_RodzajKomunikacja.PavedArea:
                        return string.Format(StringTable.PavedAreaLabelFormat(), this.rodzajNawierzchni);
                    case OT_RodzajKomunikacja.RoadsideDitch:
                        return StringTable.RoadsideDitchLabel();
                    case OT_RodzajKomunikacja.Platform:
                        return StringTable.PlatformLabel();
                    case OT_RodzajKomunikacja.Ramp:
                        return StringTable.RampLabel();
                    case OT_RodzajKomunikacja.OtherTransportObject:
                        return StringTable.OtherTransportObjectLabel();
                }
                return null;
            }
        }

        /// <summary>
        /// Does no type check, so any Geometry2 is accepted here. Only GetEntries reports a
        /// geometry type that does not fit the kind.
        /// </summary>
        public Geometry2 Geometria { get => geometria; set => geometria = value; }
        /// <summary>
        /// Rodzaj obiektu/ciągu komunikacyjnego - <seealso cref="OT_RodzajKomunikacja"/>
        /// </summary>
        public OT_RodzajKomunikacja? RodzajObiektu { get => rodzajObiektu; set => rodzajObiektu = value; }
        /// <summary>
        /// Rodzaj nawierzchni - <seealso cref="OT_RodzajNawierzchni"/>
        /// </summary>
        public OT_RodzajNawierzchni? RodzajNawierzchni { get => rodzajNawierzchni; set => rodzajNawierzchni = value; }
        /// <summary>
        /// Atrybut opcjonalny. Dla droga w tunelu - Tunel.
        /// Wartość inna niż podana skutkuje pominięciem obiektu w usłudze. - <seealso cref="OT_PolozenieCiaguKomunikacyjnego"/>
        /// </summary>
        public OT_PolozenieCiaguKomunikacyjnego? Polozenie { get => polozenie; set => polozenie = value; }
        /// <summary>
        /// Atrybut opcjonalny. Polilinia określająca kierunek ruchu.
        /// </summary>
        public CurveGeometry PoliliniaKierunkowa { get => poliliniaKierunkowa; set => poliliniaKierunkowa = value; }
        #endregion

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="identyfikator">Identyfikator IIP - <seealso cref="OT_IdentyfikatorIIP"/></param>
        /// <param name="poczatekWersjiObiektu">Początek wersji obiektu (dzień wprowadzenia do bazy)</param>
        /// <param name="status">Status, w którym znajduje się rekord</param>
        /// <param name="zrodlo">Źródło pozyskania danych (lista wyliczeniowa)</param>
        /// <param name="geometria">Geometria</param>
        /// <param name="rodzajObiektu">Rodzaj obiektu/ciągu komunikacyjnego - <seealso cref="OT_RodzajKomunikacja"/></param>
        /// <param name="aktualnoscOd">Aktualność od (opcjonalny)</param>
        /// <param name="aktualnoscDo">Aktualność do (opcjonalny)</param>
        /// <param name="koniecWersjiObiektu">Koniec wersji obiektu (null, gdy obiekt aktualny)</param>
        /// <param name="przestrzenNazw">Nazwa obszaru przestrzeni nazw</param>
        /// <param name="kodyPomocnicze">Dodatkowe informacje w obrębie rekordu</param>
        /// <param name="rodzajNawierzchni">Rodzaj nawierzchni - <seealso cref="OT_RodzajNawierzchni"/></param>
        /// <param name="polozenie">Atrybut opcjonalny. Dla droga w tunelu - Tunel.
        /// Wartość inna niż podana skutkuje pominięciem obiektu w usłudze. <seealso cref="OT_PolozenieCiaguKomunikacyjnego"/></param>
        /// <param name="poliliniaKierunkowa">Atrybut opcjonalny. Polilinia określająca kierunek ruchu.</param>
        public OT_Komunikacja(OT_IdentyfikatorIIP identyfikator, DateTime? poczatekWersjiObiektu, DateTime? status, OT_Zrodlo? zrodlo,
            Geometry2 geometria, OT_RodzajKomunikacja? rodzajObiektu, DateTime? aktualnoscOd = null, DateTime? aktualnoscDo = null,
            DateTime? koniecWersjiObiektu = null, string przestrzenNazw = null, string kodyPomocnicze = null, OT_RodzajNawierzchni? rodzajNawierzchni = null,
            OT_PolozenieCiaguKomunikacyjnego? polozenie = null, CurveGeometry poliliniaKierunkowa = null) :
            base(identyfikator, poczatekWersjiObiektu, status, zrodlo, aktualnoscOd, aktualnoscDo, koniecWersjiObiektu, przestrzenNazw, kodyPomocnicze)
        {
            // Values are stored as given, with no check that they fit together. Use GetEntries to
            // find combinations such as a carriageway with no surface.
            this.geometria = geometria;
            this.rodzajObiektu = rodzajObiektu;
            this.rodzajNawierzchni = rodzajNawierzchni;
            this.polozenie = polozenie;
            this.poliliniaKierunkowa = poliliniaKierunkowa;
        }

        /// <summary>
        /// Konstruktor - na podstawie elementu XML
        /// </summary>
        /// <param name="element">Element XML</param>
        public OT_Komunikacja(XmlElement element) : base(element)
        {
            // For a null element, every field of this class keeps its default, while the base
            // constructor still runs.
            if (element != null)
            {
                // Only element children are visited, so text and comment nodes are skipped. A name
                // without a case is ignored, and a repeated name overwrites the earlier value.
                var nodes = element.ChildNodes.OfType<XmlElement>();
                foreach (var node in nodes)
                {
                    // LocalName drops any namespace prefix, so matching works whatever prefix the
                    // document uses.
                    switch (node.LocalName)
                    {
                        case "geometria":
                            // The first child must itself be the geometry element. If it is
                            // another node type, such as whitespace text, the cast throws
                            // InvalidCastException.
                            this.geometria = Geometry2.FromXmlElement((XmlElement)node.FirstChild);
                            break;
                        case "rodzajObiektu":
                            this.rodzajObiektu = GmlXmlExtensions.ParseEnumValue<OT_RodzajKomunikacja>(node);
                            break;
                        case "rodzajNawierzchni":
                            this.rodzajNawierzchni = GmlXmlExtensions.ParseEnumValue<OT_RodzajNawierzchni>(node);
                            break;
                        case "polozenie":
                            this.polozenie = GmlXmlExtensions.ParseEnumValue<OT_PolozenieCiaguKomunikacyjnego>(node);
                            break;
                        case "poliliniaKierunkowa":
                            // Same rule as geometria: the first child is cast to XmlElement and
                            // parsed as a curve.
                            this.poliliniaKierunkowa = CurveGeometry.FromXmlElement((XmlElement)node.FirstChild);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Yields errors lazily. Base errors come first, each retagged with this object as its
        /// source, then one error for each rule below that fails, so one object can produce
        /// several. A null kind matches no rule, so only base errors appear.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            foreach (var e in base.GetEntries())
                yield return e.WithSource(this);

            // Code 520: a carriageway or pavement has no surface kind. Other kinds may leave the
            // surface empty.
            if ((this.rodzajObiektu == OT_RodzajKomunikacja.Carriageway || this.rodzajObiektu == OT_RodzajKomunikacja.Pavement)
                && this.rodzajNawierzchni == null)
                yield return new ValidationError(520, this, "rodzajNawierzchni", "");

            // Code 522: only a carriageway requires a position.
            if (this.rodzajObiektu == OT_RodzajKomunikacja.Carriageway && this.polozenie == null)
                yield return new ValidationError(522, this, "polozenie", "");

            // Code 524: these kinds need a CurveGeometry. The is test is false for null, so a
            // missing geometry also fails, and the ?. operator skips GetKey, giving a null detail
            // value.
            if ((this.rodzajObiektu == OT_RodzajKomunikacja.Kerb || this.rodzajObiektu == OT_RodzajKomunikacja.Barrier || this.rodzajObiektu == OT_RodzajKomunikacja.NoiseScreen || this.rodzajObiektu == OT_RodzajKomunikacja.Track || this.rodzajObiektu == OT_RodzajKomunikacja.Cableway) && !(this.geometria is CurveGeometry))
                yield return new ValidationError(524, this, nameof(geometria), this.geometria?.GetKey());

            // Code 525: a culvert or other transport object passes with either a curve or a
            // polygon surface. Anything else fails, including null.
            if ((this.rodzajObiektu == OT_RodzajKomunikacja.Culvert || this.rodzajObiektu == OT_RodzajKomunikacja.OtherTransportObject) && !(this.geometria is CurveGeometry) && !(this.geometria is PolygonSurface))
                yield return new ValidationError(525, this, nameof(geometria), this.geometria?.GetKey());

            // Code 526: these kinds need a PolygonSurface, so a curve, a point or null geometry
            // produces the error.
            if ((this.rodzajObiektu == OT_RodzajKomunikacja.Carriageway || this.rodzajObiektu == OT_RodzajKomunikacja.Pavement || this.rodzajObiektu == OT_RodzajKomunikacja.Cycleway || this.rodzajObiektu == OT_RodzajKomunikacja.PavedArea
                || this.rodzajObiektu == OT_RodzajKomunikacja.RoadsideDitch || this.rodzajObiektu == OT_RodzajKomunikacja.StairsInRoute
                || this.rodzajObiektu == OT_RodzajKomunikacja.Viaduct || this.rodzajObiektu == OT_RodzajKomunikacja.Overpass || this.rodzajObiektu == OT_RodzajKomunikacja.Platform || this.rodzajObiektu == OT_RodzajKomunikacja.Ramp) && !(this.geometria is PolygonSurface))
                yield return new ValidationError(526, this, nameof(geometria), this.geometria?.GetKey());

            // Code 527: a bridge passes with a curve or a polygon surface and fails otherwise,
            // including when its geometry is null.
            if (this.rodzajObiektu == OT_RodzajKomunikacja.Bridge && !(this.geometria is CurveGeometry) && !(this.geometria is CurveGeometry) && !(this.geometria is PolygonSurface))
                yield return new ValidationError(527, this, nameof(geometria), this.geometria?.GetKey());
        }

        /// <summary>
        /// Relies on the base output containing an element with the tag given by CachedText850. The
        /// first match is taken, and the later steps depend on that element being present.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var element = base.ToXmlElement(document);

            var wlasciwosc = (XmlElement)element.GetElementsByTagName(StringTable.CachedText850())[0];
            // System.Xml cannot rename an element in place, so the node returned by RenameElement
            // is the one that gets filled.
            wlasciwosc = (XmlElement)GmlXmlExtensions.RenameElement(wlasciwosc, StringTable.KomunikacjaElementName(), StringTable.GetCachedText033());
            // Children are appended in this order, which sets their order in the output: geometry,
            // kind, then the optional surface, position and direction polyline.
            GmlXmlExtensions.AppendGmlElement(wlasciwosc, StringTable.CachedText543(), this.geometria);
            // The kind is passed even when it is null. Surface, position and polyline are appended
            // only when they are set.
            GmlXmlExtensions.AppendGmlElement(wlasciwosc, StringTable.RodzajObiektuElementName(), this.rodzajObiektu?.ToString());
            if (this.rodzajNawierzchni.HasValue)
                GmlXmlExtensions.AppendGmlElement(wlasciwosc, StringTable.RodzajNawierzchniElementName(), this.rodzajNawierzchni.ToString());
            if (this.polozenie.HasValue)
                GmlXmlExtensions.AppendGmlElement(wlasciwosc, StringTable.PolozenieElementName(), this.polozenie);
            if (this.poliliniaKierunkowa != null)
                GmlXmlExtensions.AppendGmlElement(wlasciwosc, StringTable.PoliliniaKierunkowaElementName(), this.poliliniaKierunkowa);

            return element;
        }
    }
}
