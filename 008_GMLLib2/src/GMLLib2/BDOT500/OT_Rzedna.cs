/*
 * Holds one BDOT500 spot height: a point, whether the level is natural or artificial, and the
 * height value. It converts this to and from GML XML. The base class handles the shared fields in
 * both directions, and this class adds its three fields after it. KodKarto and Label give the map
 * code and text, with the label taken from the height value. GetEntries adds no checks of its own.
 */
using App.Geometry;
using Temporal;
using Point = Temporal.Point;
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
    /// Rzędna (OT_Rzedna)
    /// </summary>
    public class OT_Rzedna : OT_ObiektBDOT500, IMapFeature
    {
        /// <summary>
        /// Geometria
        /// </summary>
        private Point geometria;

        /// <summary>
        /// Rodzaj rzędnej
        /// </summary>
        private OT_RodzajRzednej? rodzajRzednej;

        /// <summary>
        /// Rzędna
        /// </summary>
        private UnitValue rzedna;

        public override string NazwaKlasy
        {
            get
            {
                return "OT_Rzedna";
            }
        }

        /// <summary>
        /// ArtificialLevel and NaturalLevel each get their own code. A null kind, or any other
        /// value, gives null.
        /// </summary>
        public KodKarto? KodKarto
        {
            get
            {
                switch (this.rodzajRzednej)
                {
                    case OT_RodzajRzednej.ArtificialLevel:
                        return GMLLib2.GML.Geometry.KodKarto.OTRS;
                    case OT_RodzajRzednej.NaturalLevel:
                        return GMLLib2.GML.Geometry.KodKarto.OTRN;
                }
                return null;
            }
        }

        #region Właściwości - IMapFeature

        /// <summary>
        /// Reads return the stored Point as Geometry2, and writes cast back to Point. Assigning a
        /// geometry that cannot be cast to Point throws instead of being stored.
        /// </summary>
        public Geometry2 Geometry
        {
            get
            {
                return this.geometria;
            }
            set
            {
                this.geometria = (Point)value;
            }
        }

        /// <summary>
        /// Builds a new collection on each read, holding the point, or empty when the point is
        /// null.
        /// </summary>
        public GeometryCollection GeometryCollection
        {
            get
            {
                var geometria = new GeometryCollection();
                if (this.geometria != null)
                    geometria.Add((Geometry2)this.geometria);
                return geometria;
            }
        }

        public string Label
        {
            get
            {
                // The label is the text of the height value, or null when no height is set. The
                // kind of level is not included.
                return this.rzedna?.ToString();
            }
        }

        public Point Geometria { get => geometria; set => geometria = value; }
        /// <summary>
        /// Rodzaj rzędnej
        /// </summary>
        public OT_RodzajRzednej? RodzajRzednej { get => rodzajRzednej; set => rodzajRzednej = value; }
        /// <summary>
        /// Rzędna
        /// </summary>
        public UnitValue Rzedna { get => rzedna; set => rzedna = value; }
        #endregion

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="identyfikator">Identyfikator IIP - <seealso cref="OT_IdentyfikatorIIP"/></param>
        /// <param name="poczatekWersjiObiektu">Początek wersji obiektu (dzień wprowadzenia do bazy)</param>
        /// <param name="status">Status, w którym znajduje się rekord</param>
        /// <param name="zrodlo">Źródło pozyskania danych (lista wyliczeniowa)</param>
        /// <param name="geometria">Geometria</param>
        /// <param name="rodzajRzednej">Rodzaj rzędnej</param>
        /// <param name="rzedna">Rzędna</param>
        /// <param name="aktualnoscOd">Aktualność od (opcjonalny)</param>
        /// <param name="aktualnoscDo">Aktualność do (opcjonalny)</param>
        /// <param name="koniecWersjiObiektu">Koniec wersji obiektu (null, gdy obiekt aktualny)</param>
        /// <param name="przestrzenNazw">Nazwa obszaru przestrzeni nazw</param>
        /// <param name="kodyPomocnicze">Dodatkowe informacje w obrębie rekordu</param>
        public OT_Rzedna(OT_IdentyfikatorIIP identyfikator, DateTime? poczatekWersjiObiektu, DateTime? status,
            OT_Zrodlo? zrodlo, Point geometria, OT_RodzajRzednej? rodzajRzednej, UnitValue rzedna, DateTime? aktualnoscOd = null,
            DateTime? aktualnoscDo = null, DateTime? koniecWersjiObiektu = null,
            string przestrzenNazw = null, string kodyPomocnicze = null) : base(identyfikator, poczatekWersjiObiektu, status, zrodlo, aktualnoscOd, aktualnoscDo, koniecWersjiObiektu, przestrzenNazw, kodyPomocnicze)
        {
            // Values are stored as given, and no checks are made here or in GetEntries.
            this.geometria = geometria;
            this.rodzajRzednej = rodzajRzednej;
            this.rzedna = rzedna;
        }

        /// <summary>
        /// Konstruktor - na podstawie elementu XML
        /// </summary>
        /// <param name="element">Element XML</param>
        public OT_Rzedna(XmlElement element) : base(element)
        {
            // For a null element, the three fields of this class stay unset, while the base
            // constructor still runs.
            if (element != null)
            {
                var nodes = element.ChildNodes.OfType<XmlElement>();
                foreach (var node in nodes)
                {
                    switch (node.LocalName)
                    {
                        case "geometria":
                            // An empty geometria element is skipped and leaves the point null. A
                            // first child that is not an element still fails the cast.
                            if (node.FirstChild != null)
                                this.geometria = new Point((XmlElement)node.FirstChild);
                            break;
                        case "rodzajRzednej":
                            this.rodzajRzednej = GmlXmlExtensions.ParseEnumValue<OT_RodzajRzednej>(node);
                            break;
                        case "rzedna":
                            // The whole rzedna node is passed to UnitValue, not its first child. A
                            // repeated rzedna element replaces the earlier value.
                            this.rzedna = new UnitValue(node);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds no rules of its own. It yields only base errors, each retagged with this object as
        /// its source.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            foreach (var e in base.GetEntries())
                yield return e.WithSource(this);
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var element = base.ToXmlElement(document);

            // Same steps as OT_Komunikacja: the first element with this tag in the base output is
            // renamed, then filled, so it must exist.
            var wlasciwosc = (XmlElement)element.GetElementsByTagName(StringTable.CachedText850())[0];
            wlasciwosc = (XmlElement)GmlXmlExtensions.RenameElement(wlasciwosc, StringTable.RzednaElementName(), StringTable.GetCachedText033());
            GmlXmlExtensions.AppendGmlElement(wlasciwosc, StringTable.CachedText543(), this.geometria);
            GmlXmlExtensions.AppendGmlElement(wlasciwosc, StringTable.RodzajRzednejElementName(), this.rodzajRzednej?.ToString());
            // Geometry, kind and height are always passed, even when null, in this order, which
            // sets their order in the output.
            GmlXmlExtensions.AppendGmlElement(wlasciwosc, StringTable.RzednaValueElementName(), this.rzedna);

            return element;
        }
    }
}
