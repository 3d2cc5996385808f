/*
 * Models a sewer line with a fixed SUKP map code, a type, a sewer kind, and either a diameter or a
 * vertical and a horizontal size, all in millimetres. The XML constructor lets the base read the
 * shared fields and then fills these five values from direct child elements. ToXmlElement lets the
 * base write first, renames its sewer-network node to the specific class name and appends each
 * value that is set. The label shows the diameter if there is one and otherwise the sizes, and
 * GetEntries adds two size checks on top of the base errors.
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

namespace GMLLib2.GESUT
{
    /// <summary>
    /// PrzewodKanalizacyjny
    /// </summary>
    public class GES_PrzewodKanalizacyjny : GES_Przewod
    {
        /// <summary>
        /// Nazwa klasy
        /// </summary>
        public override string NazwaKlasy => "PrzewodKanalizacyjny";
        /// <summary>
        /// Kod obiektu na mapie
        /// </summary>
        public override KodKarto? KodKarto => GMLLib2.GML.Geometry.KodKarto.SUKP;
        /// <summary>
        /// Typ przewodu kanalizacyjnego
        /// </summary>
        private GES_TypSUKP? typPrzewodu;
        /// <summary>
        /// Rodzaj kanalizacji
        /// </summary>
        private GES_RodzajKanalizacji? rodzaj;
        /// <summary>
        /// Średnica
        /// [mm]
        /// </summary>
        private int? srednica;
        /// <summary>
        /// Wymiar poziomy
        /// [mm]
        /// </summary>
        private int? wymiarPoziomy;
        /// <summary>
        /// Wymiar pionowy
        /// [mm]
        /// </summary>
        private int? wymiarPionowy;

        /// <summary>
        /// Etykieta obiektu
        /// </summary>
        public override string Label
        {
            get
            {
                // The type name is printed as is; a null type leaves "K " with a trailing space.
                string l = $"K {this.typPrzewodu}";
                // Each listed source value adds one bracketed word; a null or unlisted source adds
                // nothing.
                switch (this.zrodlo)
                {
                    case GES_Zrodlo.ApparatusMeasurement:
                        l += " [Projektowanie]";
                        break;
                    case GES_Zrodlo.IndustryData:
                        l += " [Budowa]";
                        break;
                    case GES_Zrodlo.Vectorization:
                        l += " [Eksploatacja]";
                        break;
                    case GES_Zrodlo.Photogrammetry:
                        l += " [Gotowość]";
                        break;
                    case GES_Zrodlo.NarrativeDocument:
                        l += " [Złożenie]";
                        break;
                    case GES_Zrodlo.DirectMeasurementToTerrainDetail:
                        l += " [Pomiar]";
                        break;
                    case GES_Zrodlo.Other:
                        l += " [Inwentaryzacja]";
                        break;
                    case GES_Zrodlo.Undetermined:
                        l += " [Nieznane]";
                        break;
                    default:
                        break;
                }
                // A diameter takes priority over the sizes. Sizes are shown vertical first, so
                // vertical 1200 and horizontal 800 give ", 1200/800", and a missing size prints as
                // empty, e.g. ", 1200/".
                if (this.srednica != null)
                    l += $", ∅{this.srednica}mm";
                else if (this.wymiarPionowy != null || this.wymiarPoziomy != null)
                    l += $", {this.wymiarPionowy}/{this.wymiarPoziomy}";
                // The inactive suffix always comes last, after the size part.
                if (this.eksploatacja == GES_Eksploatacja.Inactive)
                    l += " (nie eksploatowany)";

                return l;
            }
        }
        /// <summary>
        /// Typ przewodu kanalizacyjnego
        /// </summary>
        public GES_TypSUKP? TypPrzewodu { get => typPrzewodu; set => typPrzewodu = value; }
        /// <summary>
        /// Rodzaj kanalizacji
        /// </summary>
        public GES_RodzajKanalizacji? Rodzaj { get => rodzaj; set => rodzaj = value; }
        /// <summary>
        /// Średnica
        /// [mm]
        /// </summary>
        public int? Srednica { get => srednica; set => srednica = value; }
        /// <summary>
        /// Wymiar poziomy
        /// [mm]
        /// </summary>
        public int? WymiarPoziomy { get => wymiarPoziomy; set => wymiarPoziomy = value; }
        /// <summary>
        /// Wymiar pionowy
        /// [mm]
        /// </summary>
        public int? WymiarPionowy { get => wymiarPionowy; set => wymiarPionowy = value; }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public GES_PrzewodKanalizacyjny(
            GES_IdentyfikatorIIP idIIP,
            DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu,
            GES_Zrodlo? zrodlo, GES_Status? status,
            CurveGeometry geometria,
            DateTime? poczatekIstnienia = null, DateTime? koniecIstnienia = null, DateTime? dataWeryfikacjiDanych = null, string? wspolrzedneX_AZ = null,
            GES_Eksploatacja? eksploatacja = null, string? wlasciciel = null, string? uzytkownik = null, string? ochrona = null,
            ReferenceList<GES_ObiektGESUT, GES_Rzedna>? listRzedne = null,
            GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null,
            GES_TypSUKP? typPrzewodu = null, GES_RodzajKanalizacji? rodzaj = null, int? srednica = null, int? wymiarPoziomy = null, int? wymiarPionowy = null)
            : base(
                  idIIP,
                  poczatekWersjiObiektu, koniecWersjiObiektu,
                  zrodlo, status,
                  geometria,
                  poczatekIstnienia, koniecIstnienia, dataWeryfikacjiDanych, wspolrzedneX_AZ,
                  eksploatacja, wlasciciel, uzytkownik, ochrona,
                  listRzedne,
                  funkcja, przebieg)
        {
            // Only the five sewer-specific values are stored here; every other field is set by the
            // base constructor.
            this.typPrzewodu = typPrzewodu;
            this.rodzaj = rodzaj;
            this.srednica = srednica;
            this.wymiarPoziomy = wymiarPoziomy;
            this.wymiarPionowy = wymiarPionowy;
        }
        /// <summary>
        /// Konstruktor wczytujący z elementu XML
        /// </summary>
        public GES_PrzewodKanalizacyjny(XmlElement e) : base(e)
        {
            // Direct children are scanned after base(e); a repeated element overwrites the earlier
            // value, and a null element leaves all five unset.
            if (e != null)
                foreach (XmlElement x in e.ChildNodes.OfType<XmlElement>())
                    switch (x.LocalName)
                    {
                        // The type is accepted under either the PRZ_ or the PRK_ element name.
                        case "PRZ_TypPrzewoduKanalizacyjnego":
                        case "PRK_TypPrzewoduKanalizacyjnego":
                            this.typPrzewodu = GmlXmlExtensions.ParseEnumValue<GES_TypSUKP>(x);
                            break;
                        case "PRK_RodzajKanalizacji":
                            this.rodzaj = GmlXmlExtensions.ParseEnumValue<GES_RodzajKanalizacji>(x);
                            break;
                        // Diameter and sizes are read independently, so any combination of them
                        // may end up set.
                        case "PRK_Srednica":
                            this.srednica = GmlXmlExtensions.InnerTextAsInt(x);
                            break;
                        case "PRK_WymiarPoziomy":
                            this.wymiarPoziomy = GmlXmlExtensions.InnerTextAsInt(x);
                            break;
                        case "PRK_WymiarPionowy":
                            this.wymiarPionowy = GmlXmlExtensions.InnerTextAsInt(x);
                            break;
                        default: break;
                    }
        }
        /// <summary>
        /// Sprawdź poprawność
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors are re-tagged with this object as their source; the two checks below run
            // only as the caller keeps enumerating.
            foreach (ValidationError? error in base.GetEntries())
                yield return error.WithSource(this);

            // Error 250 fires when the diameter is exactly 0 unless both sizes are 1. Diameter 0
            // with sizes 500/600 is reported, 0 with 1/1 is not, and a null diameter never matches
            // because null == 0 is false. The error is attached to the Geometria member name.
            if (this.srednica == 0 && !(this.wymiarPionowy == 1 && this.wymiarPoziomy == 1))
            {
                yield return new(250, this, nameof(this.Geometria), $"Wymiary pionowe ({this.wymiarPionowy}) i poziome ({this.wymiarPoziomy}) niespójne ze średnicą.", null, null, null, null);
            }

            // Error 251 fires only when all three size values are null, so it can never fire
            // together with error 250, which needs a diameter of 0.
            if (this.wymiarPionowy == null && this.wymiarPoziomy == null && this.srednica == null)
            {
                // nameof on the private field yields the lowercase "srednica" as the member name.
                yield return new(251, this, nameof(this.srednica), "Brak informacji o średnicy lub wymiarach.", null, null, null, null);
            }
        }
        /// <summary>
        /// Zapis do pliku GML
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            var element = base.ToXmlElement(doc);
            #region Składowe typu ps:PrzewodKanalizacyjnyType
            // Takes the first ps:KanalizacjaODN element anywhere under the root the base built.
            var przewodKANODNKanalizacyjnaODN = (XmlElement)element.GetElementsByTagName("ps:KanalizacjaODN")[0];
            // The node is renamed with the namespace from the string table, and the values below
            // are appended to the renamed node returned here.
            przewodKANODNKanalizacyjnaODN = (XmlElement)GmlXmlExtensions.RenameElement(przewodKANODNKanalizacyjnaODN, "ps:PrzewodKanalizacyjny", StringTable.GetCachedText031());

            // Values are appended in the order type, kind, diameter, horizontal, vertical, each
            // only when set.
            if (this.typPrzewodu.HasValue)
                GmlXmlExtensions.AppendGmlElement(przewodKANODNKanalizacyjnaODN,
                    "ps:TypPrzewoduKanalizacyjnego",
                    this.typPrzewodu.ToString(),
                    null, null, null, null, null);

            if (this.rodzaj.HasValue)
                GmlXmlExtensions.AppendGmlElement(przewodKANODNKanalizacyjnaODN,
                    "ps:RodzajKanalizacji",
                    this.rodzaj.ToString(),
                    null, null, null, null, null);

            // A diameter of 0 is still written since only HasValue is checked; the numbers are
            // passed as nullable ints, not strings.
            if (this.srednica.HasValue)
                GmlXmlExtensions.AppendGmlElement(przewodKANODNKanalizacyjnaODN,
                    "ps:Srednica",
                    this.srednica,
                    null, null, null, null, null);

            if (this.wymiarPoziomy.HasValue)
                GmlXmlExtensions.AppendGmlElement(przewodKANODNKanalizacyjnaODN,
                    "ps:WymiarPoziomy",
                    this.wymiarPoziomy,
                    null, null, null, null, null);

            // Horizontal is written before vertical, the reverse of the vertical/horizontal order
            // used in the label.
            if (this.wymiarPionowy.HasValue)
                GmlXmlExtensions.AppendGmlElement(przewodKANODNKanalizacyjnaODN,
                    "ps:WymiarPionowy",
                    this.wymiarPionowy,
                    null, null, null, null, null);
            #endregion
            return element;
        }
    }
}
