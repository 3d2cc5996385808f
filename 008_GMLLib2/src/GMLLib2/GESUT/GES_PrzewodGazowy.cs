/*
 * Models a gas line with a fixed SUGP map code, a type and a diameter in millimetres. The XML
 * constructor lets the base read the shared fields, then picks up the type and diameter from
 * direct child elements. ToXmlElement lets the base write first, renames its gas-network node to
 * the specific class name and appends the type and diameter to it. The label combines type, data
 * source, diameter and operating status; validation only re-tags the base's errors.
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
    /// PrzewodGazowy
    /// </summary>
    public class GES_PrzewodGazowy : GES_Przewod
    {
        /// <summary>
        /// Nazwa klasy
        /// </summary>
        public override string NazwaKlasy => "PrzewodGazowy";
        /// <summary>
        /// Kod obiektu na mapie
        /// </summary>
        public override KodKarto? KodKarto => GMLLib2.GML.Geometry.KodKarto.SUGP;
        /// <summary>
        /// Typ przewodu gazowego
        /// </summary>
        private GES_TypSUGP? typPrzewodu;
        /// <summary>
        /// Średnica
        /// [mm]
        /// </summary>
        private int? srednica;
        /// <summary>
        /// Etykieta obiektu
        /// </summary>
        public override string Label
        {
            get
            {
                // The type is printed as its enum name without upper-casing; a null type leaves "G
                // " with a trailing space.
                string l = $"G {this.typPrzewodu}";
                // This is the same source-to-word mapping as in the other line classes; a null or
                // unlisted source adds nothing.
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
                // The diameter part is always appended, so a missing diameter gives ", ∅mm"; e.g.
                // source Undetermined and diameter 110 gives "G <type> [Nieznane], ∅110mm".
                l += $", ∅{this.srednica}mm";
                // The inactive suffix comes last, after the diameter.
                if (this.eksploatacja == GES_Eksploatacja.Inactive)
                    l += " (nie eksploatowany)";

                return l;
            }
        }

        /// <summary>
        /// Typ przewodu gazowego
        /// </summary>
        public GES_TypSUGP? TypPrzewodu { get => typPrzewodu; set => typPrzewodu = value; }
        /// <summary>
        /// Średnica
        /// [mm]
        /// </summary>
        public int? Srednica { get => srednica; set => srednica = value; }
        /// <summary>
        /// Konstruktor
        /// </summary>
        public GES_PrzewodGazowy(
            GES_IdentyfikatorIIP idIIP,
            DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu,
            GES_Zrodlo? zrodlo, GES_Status? status,
            CurveGeometry geometria,
            DateTime? poczatekIstnienia = null, DateTime? koniecIstnienia = null, DateTime? dataWeryfikacjiDanych = null, string? wspolrzedneX_AZ = null,
            GES_Eksploatacja? eksploatacja = null, string? wlasciciel = null, string? uzytkownik = null, string? ochrona = null,
            ReferenceList<GES_ObiektGESUT, GES_Rzedna>? listRzedne = null,
            GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null,
            GES_TypSUGP? typPrzewodu = null, int? srednica = null)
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
            // Only the two gas-specific values are stored here; every other field is set by the
            // base constructor.
            this.typPrzewodu = typPrzewodu;
            this.srednica = srednica;
        }
        /// <summary>
        /// Konstruktor wczytujący z elementu XML
        /// </summary>
        public GES_PrzewodGazowy(XmlElement e) : base(e)
        {
            // Only direct children are scanned, after base(e); a repeated element overwrites the
            // earlier value, and a null element leaves both fields unset.
            if (e != null)
                foreach (XmlElement x in e.ChildNodes.OfType<XmlElement>())
                    switch (x.LocalName)
                    {
                        case "PRG_TypPrzewoduGazowego":
                            this.typPrzewodu = GmlXmlExtensions.ParseEnumValue<GES_TypSUGP>(x);
                            break;
                        // The diameter is read from the PRG_Srednica name, or from the same
                        // PRK_Srednica name the sewer class uses.
                        case "PRG_Srednica":
                        case "PRK_Srednica":
                            this.srednica = GmlXmlExtensions.InnerTextAsInt(x);
                            break;
                        default: break;
                    }
        }
        /// <summary>
        /// Sprawdź poprawność
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors are re-tagged with this object as their source and yielded lazily; no
            // gas-specific checks are added.
            foreach (ValidationError? error in base.GetEntries())
                yield return error.WithSource(this);
        }
        /// <summary>
        /// Zapis do pliku GML
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            var element = base.ToXmlElement(doc);
            #region Składowe typu ps:PrzewodGazowyType
            // Finds the first ps:GazociagODN element the base wrote anywhere beneath the returned
            // root.
            var przewodGAZDNGazociagowaODN = (XmlElement)element.GetElementsByTagName("ps:GazociagODN")[0];
            // The node is renamed with the namespace from the string table, and the returned node
            // is kept so that the appends below land on it.
            przewodGAZDNGazociagowaODN = (XmlElement)GmlXmlExtensions.RenameElement(przewodGAZDNGazociagowaODN, "ps:PrzewodGazowy", StringTable.GetCachedText031());

            // Children are appended type first, then diameter, and each only when set, so the
            // output order follows these statements.
            if (this.typPrzewodu.HasValue)
                GmlXmlExtensions.AppendGmlElement(przewodGAZDNGazociagowaODN,
                    "ps:TypPrzewoduGazowego",
                    this.typPrzewodu.ToString(),
                    null, null, null, null, null);

            // A diameter of 0 is still written because only HasValue is tested; the value is
            // passed as a nullable int rather than a string.
            if (this.srednica.HasValue)
                GmlXmlExtensions.AppendGmlElement(przewodGAZDNGazociagowaODN,
                    "ps:Srednica",
                    this.srednica,
                    null, null, null, null, null);
            #endregion
            // The root built by the base is returned, with the renamed node inside it.
            return element;
        }
    }
}
