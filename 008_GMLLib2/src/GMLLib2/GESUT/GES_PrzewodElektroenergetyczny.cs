/*
 * Models an electric power line: it derives a map code from the run and the line type, and it
 * builds a display label from the type, the data source and the operating status. When loading,
 * the base class reads the shared fields first and then this class reads the line type from a GML
 * element. When saving, it renames the node the base class wrote and appends the type to it. Both
 * constructors set only typPrzewodu here; every other field comes from GES_Przewod, so the base
 * must run first in both reading and writing.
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
    /// PrzewodElektroenergetyczny
    /// </summary>
    public class GES_PrzewodElektroenergetyczny : GES_Przewod
    {
        /// <summary>
        /// Nazwa klasy
        /// </summary>
        public override string NazwaKlasy => "PrzewodElektroenergetyczny";
        /// <summary>
        /// Kod obiektu na mapie
        /// </summary>
        public override KodKarto? KodKarto
        {
            get
            {
                // An underground line gets the generic SUEP code whatever its type; a null run is
                // not Underground and falls through to the type switch.
                if (this.przebieg == GES_Przebieg.Underground)
                    return GMLLib2.GML.Geometry.KodKarto.SUEP;

                // Each voltage class maps to its own code, e.g. MediumVoltage above ground gives
                // SUEPC; a null or unlisted type falls to SUEP.
                switch (this.typPrzewodu)
                {
                    case GES_TypSUEP.LowVoltage:
                        return GMLLib2.GML.Geometry.KodKarto.SUEPB;
                    case GES_TypSUEP.MediumVoltage:
                        return GMLLib2.GML.Geometry.KodKarto.SUEPC;
                    case GES_TypSUEP.HighVoltage:
                        return GMLLib2.GML.Geometry.KodKarto.SUEPD;
                    case GES_TypSUEP.ExtraHighVoltage:
                        return GMLLib2.GML.Geometry.KodKarto.SUEPE;
                    default:
                        return GMLLib2.GML.Geometry.KodKarto.SUEP;
                }
            }
        }

        /// <summary>
        /// Typ przewodu elektroenergetycznego
        /// </summary>
        private GES_TypSUEP? typPrzewodu;

        /// <summary>
        /// Etykieta obiektu
        /// </summary>
        public override string Label
        {
            get
            {
                // Lines above ground get no label, so callers must cope with a null result; a null
                // run still gets one.
                if (this.przebieg == GES_Przebieg.Aboveground)
                    return null;

                // The type name is upper-cased, e.g. LowVoltage gives "E LOWVOLTAGE"; with no type
                // the null-conditionals leave just "E " with a trailing space.
                string l = $"E {this.typPrzewodu?.ToString()?.ToUpper()}";

                // Each listed source value appends one bracketed word; a null or unlisted source
                // appends nothing.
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
                // Traced: type HighVoltage, source Other, status Inactive gives "E HIGHVOLTAGE
                // [Inwentaryzacja] (nie eksploatowany)".
                if (this.eksploatacja == GES_Eksploatacja.Inactive)
                    l += " (nie eksploatowany)";

                return l;
            }
        }


        /// <summary>
        /// Typ przewodu elektroenergetycznego
        /// </summary>
        public GES_TypSUEP? TypPrzewodu { get => typPrzewodu; set => typPrzewodu = value; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public GES_PrzewodElektroenergetyczny(
                GES_IdentyfikatorIIP idIIP,
                DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu,
                GES_Zrodlo? zrodlo, GES_Status? status,
                CurveGeometry geometria,
                DateTime? poczatekIstnienia = null, DateTime? koniecIstnienia = null, DateTime? dataWeryfikacjiDanych = null, string? wspolrzedneX_AZ = null,
                GES_Eksploatacja? eksploatacja = null, string? wlasciciel = null, string? uzytkownik = null, string? ochrona = null,
                ReferenceList<GES_ObiektGESUT, GES_Rzedna>? listRzedne = null,
                GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null,
                GES_TypSUEP? typPrzewodu = null)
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
            this.typPrzewodu = typPrzewodu;
        }
        /// <summary>
        /// Konstruktor wczytujący z elementu XML
        /// </summary>
        public GES_PrzewodElektroenergetyczny(XmlElement e) : base(e)
        {
            // Only direct children are scanned, after base(e) has read the common fields; a
            // repeated type element overwrites the earlier one, and a null element leaves the type
            // unset.
            if (e != null)
                foreach (XmlElement x in e.ChildNodes.OfType<XmlElement>())
                    switch (x.LocalName)
                    {
                        case "PEN_TypPrzewoduEnergetycznego":
                            this.typPrzewodu = GmlXmlExtensions.ParseEnumValue<GES_TypSUEP>(x);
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
            // checks of its own are added.
            foreach (ValidationError? error in base.GetEntries())
                yield return error.WithSource(this);
        }
        /// <summary>
        /// Zapis do pliku GML
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument doc)
        {
            var element = base.ToXmlElement(doc);
            #region Składowe typu ps:PrzewodElektroenergetycznyType
            // Takes the first element with this tag anywhere under the root the base built.
            var przewodENDNEnergetycznaODN = (XmlElement)element.GetElementsByTagName("ps:EnergetykaODN")[0];
            // The node is renamed to the specific class name, with a namespace taken from the
            // string table; the returned node is kept because the type must be appended to it.
            przewodENDNEnergetycznaODN = (XmlElement)GmlXmlExtensions.RenameElement(przewodENDNEnergetycznaODN, "ps:PrzewodElektroenergetyczny", StringTable.GetCachedText031());

            // The type is written only when set, under ps:TypPrzewodu, a different name from the
            // PEN_ element the XML constructor reads.
            if (this.typPrzewodu.HasValue)
                GmlXmlExtensions.AppendGmlElement(przewodENDNEnergetycznaODN,
                    "ps:TypPrzewodu",
                    this.typPrzewodu.ToString(),
                    null, null, null, null, null);
            #endregion
            return element;
        }
    }
}
