/*
 * Converts GESUT utility-network features from the GMLLib source types into the GMLLib2 GESUT
 * model, then repairs the converted set. ConvertAndFinalizeFeatures is the main path. It merges
 * some paired labels in the source, then calls ConvertNetworkFeatures, which sends each source
 * member to a type-specific builder. After that it runs fixed passes over the result: dropping
 * presentations whose target is missing, remapping codes, restamping versions, turning angles and
 * reshaping geometry. Each builder fills a chain of private record classes, reads their fields
 * back into the final constructor, and appends values the target enums cannot hold to the
 * InformacjaDodatkowa text. The small switch methods translate source enums to target enums.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GMLLib2.GESUT;
using GMLLib2.GML;
using static App.Resources.LazyStringTable;
using GESGML = GMLLib.GESUT;
using MP = GMLLib.ModelPodstawowy;
using ATTGML = GMLLib.GML;
using PointGeometry = Temporal.Point;
using PolygonGeometry = Temporal.PolygonSurface;
using CurveGeometry = Temporal.CurveGeometry;
using LineStringGeometry = Temporal.LineString;
using Position = App.Geometry.Position;
using PositionList = App.Geometry.PositionList;

namespace Bdot500Conversion
{
    /// <summary>
    /// Every member is static. Apart from the constant and the code table at the end, calls share
    /// no state; they only change the collections and objects passed to them.
    /// </summary>
    public static class GesutMapper
    {
        /// <summary>
        /// Degrees-to-radians factor for source rotation angles, used in ConvertLabel and
        /// BuildPresentation. For example 90 * d2r = π/2 ≈ 1.5708 and 45 * d2r ≈ 0.7854. A null
        /// angle stays null through the lifted multiplication.
        /// </summary>
        private const double d2r = Math.PI / 180;

        /// <summary>
        /// Builds a new target identifier from the source's local id, namespace and version id, in
        /// that order. A null source gives null, so CreateGeneralRecord passes a missing IdIIP
        /// straight on as a null identifier.
        /// </summary>
        public static GES_IdentyfikatorIIP ConvertIdentifier(MP.BT_Identyfikator e)
        {
            if (e == null) return null;
            return new GES_IdentyfikatorIIP(e.LokalnyId, e.PrzestrzenNazw, e.WersjaId);
        }
        /// <summary>
        /// Turns one source reference into a simple XLink whose href is the IIP id rendered by
        /// ToGmlid. A null reference or one without IdIIP yields null rather than a link. The
        /// second constructor argument is always the LazyString239 value.
        /// </summary>
        public static Reference<PrezentacjaGraficzna, GES_OgolnyObiekt> ConvertObjectReference(MP.BT_ReferencjaDoObiektu e)
        {
            if (e == null) return null;

            if (e.IdIIP != null)
                return new Reference<PrezentacjaGraficzna, GES_OgolnyObiekt>(new XLink(e.IdIIP.ToGmlid(), XLinkType.simple), LazyString239());
            else
                return null;

        }
        /// <summary>
        /// Collapses a list of references to one link. The first element whose IdIIP is set wins
        /// and every later element is ignored. For example, [no id, A, B] links to A only. A null
        /// list, an empty list, or a list with no IdIIP anywhere gives null. BuildPresentation uses
        /// this, so a presentation refers to at most one object.
        /// </summary>
        public static Reference<PrezentacjaGraficzna, GES_OgolnyObiekt> ConvertObjectReferenceList(List<MP.BT_ReferencjaDoObiektu> e)
        {
            if (e == null) return null;
            foreach (var i in e)
                if (i.IdIIP != null)
                    return new Reference<PrezentacjaGraficzna, GES_OgolnyObiekt>(new XLink(i.IdIIP.ToGmlid(), XLinkType.simple), LazyString239());
            return null;

        }
        /// <summary>
        /// Concatenates the non-empty person fields into one text, starting from the LazyString10
        /// value and placing the LazyString242 value before every field after the full name. The
        /// short name is wrapped in LazyString240 and LazyString241 instead. Null or empty fields
        /// are skipped together with their separator, so a person with only Email gives
        /// LazyString10 + LazyString242 + Email. A null person returns null. Informacja must be a
        /// non-null list because its Count is read unconditionally.
        /// </summary>
        public static string BuildPersonDescription(GESGML.GES_DaneOsoby e)
        {
            if (e == null) return null;
            string ss = LazyString10();
            if (!string.IsNullOrEmpty(e.NazwaPelna))
                ss += e.NazwaPelna;
            if (!string.IsNullOrEmpty(e.NazwaSkrocona))
                ss += LazyString240() + e.NazwaSkrocona + LazyString241();
            if (!string.IsNullOrEmpty(e.ImieNazwisko))
                ss += LazyString242() + e.ImieNazwisko;
            if (!string.IsNullOrEmpty(e.Email))
                ss += LazyString242() + e.Email;
            if (!string.IsNullOrEmpty(e.Telefon))
                ss += LazyString242() + e.Telefon;
            if (!string.IsNullOrEmpty(e.Adres))
                ss += LazyString242() + e.Adres;
            // The structured address is built separately in s and appended as one piece behind a
            // single separator. This block runs whenever AdresPRG exists, so an address whose four
            // parts are all empty still appends LazyString242 followed by LazyString10.
            if (e.AdresPRG != null)
            {
                string s = LazyString10();
                if (!string.IsNullOrEmpty(e.AdresPRG.Ulica))
                    s += e.AdresPRG.Ulica;
                if (!string.IsNullOrEmpty(e.AdresPRG.NumerPorzadkowy))
                    s += LazyString242() + e.AdresPRG.NumerPorzadkowy;
                if (!string.IsNullOrEmpty(e.AdresPRG.KodPocztowy))
                    s += LazyString242() + e.AdresPRG.KodPocztowy;
                if (!string.IsNullOrEmpty(e.AdresPRG.Miejscowosc))
                    s += LazyString242() + e.AdresPRG.Miejscowosc;
                ss += LazyString242() + s;
            }
            // Free-text entries are joined with the LazyString14 value and appended as one piece
            // after one separator. An empty list adds nothing.
            if (e.Informacja.Count > 0)
                ss += LazyString242() + string.Join(LazyString14(), e.Informacja);
            return ss;
        }
        /// <summary>
        /// The overloads sharing this name differ only in the nullable source enum they take, so
        /// the compiler picks one from the static type of the argument, such as e.Zrodlo or
        /// e.Istnienie. Here several source values collapse: nieokreslone and niepoprawne both give
        /// Undetermined, and inne, pozwolenieNaBudowe, zgloszenieBudowy and dokumentacjaZWytyczenia
        /// all give Other. Null or any unlisted value returns null.
        /// </summary>
        public static GES_Zrodlo? ConvertBuildingKind(GESGML.GES_Zrodlo? e)
        {
            switch (e)
            {
                case GESGML.GES_Zrodlo.pomiarNaOsnowe: return GES_Zrodlo.DirectMeasurement;
                case GESGML.GES_Zrodlo.pomiarWykrywaczemPrzewodow: return GES_Zrodlo.ApparatusMeasurement;
                case GESGML.GES_Zrodlo.digitalizacjaIWektoryzacja: return GES_Zrodlo.Vectorization;
                case GESGML.GES_Zrodlo.fotogrametria: return GES_Zrodlo.Photogrammetry;
                case GESGML.GES_Zrodlo.pomiarWOparciuOElementyMapy: return GES_Zrodlo.DirectMeasurementToTerrainDetail;
                case GESGML.GES_Zrodlo.daneBranzowe: return GES_Zrodlo.IndustryData;
                case GESGML.GES_Zrodlo.inne: return GES_Zrodlo.Other;
                case GESGML.GES_Zrodlo.nieokreslone: return GES_Zrodlo.Undetermined;
                case GESGML.GES_Zrodlo.niepoprawne: return GES_Zrodlo.Undetermined;
                case GESGML.GES_Zrodlo.dokumentacjaZNarady: return GES_Zrodlo.NarrativeDocument;
                case GESGML.GES_Zrodlo.pozwolenieNaBudowe: return GES_Zrodlo.Other;
                case GESGML.GES_Zrodlo.zgloszenieBudowy: return GES_Zrodlo.Other;
                case GESGML.GES_Zrodlo.dokumentacjaZWytyczenia: return GES_Zrodlo.Other;
            }
            return null;
        }
        /// <summary>
        /// Only the two existence states map. Null or any other value returns a null status, which
        /// CreateGesutRecord passes on as the object's Status.
        /// </summary>
        public static GES_Status? ConvertBuildingKind(GESGML.GES_Istnienie? e)
        {
            switch (e)
            {
                case GESGML.GES_Istnienie.istniejacy: return GES_Status.Existing;
                case GESGML.GES_Istnienie.projektowany: return GES_Status.Planned;
            }
            return null;
        }
        /// <summary>
        /// Maps the active and inactive operation states. Anything else, null included, leaves the
        /// target operation state null.
        /// </summary>
        public static GES_Eksploatacja? ConvertBuildingKind(GESGML.GES_Eksploatacja? e)
        {
            switch (e)
            {
                case GESGML.GES_Eksploatacja.czynny: return GES_Eksploatacja.Active;
                case GESGML.GES_Eksploatacja.nieczynny: return GES_Eksploatacja.Inactive;
            }
            return null;
        }
        /// <summary>
        /// Both przesylowy and rozdzielczy become Main and cannot be told apart afterwards;
        /// przylacze becomes Connection. Every other value, null included, returns null.
        /// </summary>
        public static GES_Funkcja? ConvertBuildingKind(GESGML.GES_Funkcja? e)
        {
            switch (e)
            {
                case GESGML.GES_Funkcja.przesylowy: return GES_Funkcja.Main;
                case GESGML.GES_Funkcja.rozdzielczy: return GES_Funkcja.Main;
                case GESGML.GES_Funkcja.przylacze: return GES_Funkcja.Connection;
            }
            return null;
        }
        /// <summary>
        /// Three-way mapping of the route level. ConvertAndFinalizeFeatures later rewrites
        /// GroundLevel to Aboveground for power and telecom conduits, so GroundLevel survives only
        /// on other conduit kinds.
        /// </summary>
        public static GES_Przebieg? ConvertBuildingKind(GESGML.GES_Przebieg? e)
        {
            switch (e)
            {
                case GESGML.GES_Przebieg.podziemny: return GES_Przebieg.Underground;
                case GESGML.GES_Przebieg.naziemny: return GES_Przebieg.GroundLevel;
                case GESGML.GES_Przebieg.nadziemny: return GES_Przebieg.Aboveground;
            }
            return null;
        }
        /// <summary>
        /// The high and low heating parameters map one-to-one. Null or an unlisted value returns
        /// null.
        /// </summary>
        public static GES_TypSUCP? ConvertBuildingKind(GESGML.GES_TypCiep? e)
        {
            switch (e)
            {
                case GESGML.GES_TypCiep.wysokiParametr: return GES_TypSUCP.HighHeatParameter;
                case GESGML.GES_TypCiep.niskiParametr: return GES_TypSUCP.LowHeatParameter;
            }
            return null;
        }
        /// <summary>
        /// The four voltage classes map one-to-one to the power-network type. Null or an unlisted
        /// value returns null.
        /// </summary>
        public static GES_TypSUEP? ConvertBuildingKind(GESGML.GES_TypElektr? e)
        {
            switch (e)
            {
                case GESGML.GES_TypElektr.najwyzszegoNapiecia: return GES_TypSUEP.ExtraHighVoltage;
                case GESGML.GES_TypElektr.wysokiegoNapiecia: return GES_TypSUEP.HighVoltage;
                case GESGML.GES_TypElektr.sredniegoNapiecia: return GES_TypSUEP.MediumVoltage;
                case GESGML.GES_TypElektr.niskiegoNapiecia: return GES_TypSUEP.LowVoltage;
            }
            return null;
        }
        /// <summary>
        /// The four gas pressure classes map one-to-one, with the raised-medium class becoming
        /// MediumHighPressure. Null or an unlisted value returns null.
        /// </summary>
        public static GES_TypSUGP? ConvertBuildingKind(GESGML.GES_TypGaz? e)
        {
            switch (e)
            {
                case GESGML.GES_TypGaz.wysokiegoCisnienia: return GES_TypSUGP.HighPressure;
                case GESGML.GES_TypGaz.podwyzszonegoSredniegoCisnienia: return GES_TypSUGP.MediumHighPressure;
                case GESGML.GES_TypGaz.sredniegoCisnienia: return GES_TypSUGP.MediumPressure;
                case GESGML.GES_TypGaz.niskiegoCisnienia: return GES_TypSUGP.LowPressure;
            }
            return null;
        }
        /// <summary>
        /// The five sewer types map one-to-one. Null or an unlisted value returns null.
        /// </summary>
        public static GES_TypSUKP? ConvertBuildingKind(GESGML.GES_TypKanal? e)
        {
            switch (e)
            {
                case GESGML.GES_TypKanal.deszczowy: return GES_TypSUKP.Storm;
                case GESGML.GES_TypKanal.lokalny: return GES_TypSUKP.Local;
                case GESGML.GES_TypKanal.ogolnosplawny: return GES_TypSUKP.Combined;
                case GESGML.GES_TypKanal.przemyslowy: return GES_TypSUKP.Industrial;
                case GESGML.GES_TypKanal.sanitarny: return GES_TypSUKP.Sanitary;
            }
            return null;
        }
        /// <summary>
        /// The two water-supply types map one-to-one. Null or an unlisted value returns null.
        /// </summary>
        public static GES_TypSUWP? ConvertBuildingKind(GESGML.GES_TypWodoc? e)
        {
            switch (e)
            {
                case GESGML.GES_TypWodoc.ogolny: return GES_TypSUWP.General;
                case GESGML.GES_TypWodoc.lokalny: return GES_TypSUWP.Local;
            }
            return null;
        }
        /// <summary>
        /// Each of the six listed casings returns a value. Null or a casing not listed here returns
        /// null.
        /// </summary>
        public static GES_RodzUrzadzTowLiniowe? ConvertBuildingKind(GESGML.GES_Obudowa? e)
        {
            switch (e)
            {
                case GESGML.GES_Obudowa.kanalizacjaKablowa: return GES_RodzUrzadzTowLiniowe.ProtectiveCasing;
                case GESGML.GES_Obudowa.kanalCieplowniczy: return GES_RodzUrzadzTowLiniowe.ProtectiveCasing;
                case GESGML.GES_Obudowa.ruraOchronna: return GES_RodzUrzadzTowLiniowe.ProtectiveCasing;
                case GESGML.GES_Obudowa.inna: return GES_RodzUrzadzTowLiniowe.ProtectiveCasing;
                case GESGML.GES_Obudowa.kanalTechnologiczny: return GES_RodzUrzadzTowLiniowe.TechnologicalChannel;
                case GESGML.GES_Obudowa.rurociagTelekomunikacyjny: return GES_RodzUrzadzTowLiniowe.ProtectiveCasing;
            }
            return null;
        }
        /// <summary>
        /// benzynowy, naftowy and inny all become SpecialNetwork; the other seven listed kinds each
        /// map to a network of their own. The result fills the network lists of linear and other
        /// accompanying devices. A null result sits in those lists as a null element.
        /// </summary>
        public static GES_RodzajSieci? ConvertBuildingKind(GESGML.GES_RodzSieci? e)
        {
            switch (e)
            {
                case GESGML.GES_RodzSieci.benzynowy: return GES_RodzajSieci.SpecialNetwork;
                case GESGML.GES_RodzSieci.cieplowniczy: return GES_RodzajSieci.HeatingNetwork;
                case GESGML.GES_RodzSieci.elektroenergetyczny: return GES_RodzajSieci.PowerNetwork;
                case GESGML.GES_RodzSieci.gazowy: return GES_RodzajSieci.GasNetwork;
                case GESGML.GES_RodzSieci.kanalizacyjny: return GES_RodzajSieci.SewerNetwork;
                case GESGML.GES_RodzSieci.naftowy: return GES_RodzajSieci.SpecialNetwork;
                case GESGML.GES_RodzSieci.telekomunikacyjny: return GES_RodzajSieci.TelecomNetwork;
                case GESGML.GES_RodzSieci.wodociagowy: return GES_RodzajSieci.WaterNetwork;
                case GESGML.GES_RodzSieci.niezidentyfikowany: return GES_RodzajSieci.UnidentifiedNetwork;
                case GESGML.GES_RodzSieci.inny: return GES_RodzajSieci.SpecialNetwork;
            }
            return null;
        }
        /// <summary>
        /// komoraPodziemna gives UndergroundChamber and every other listed structure kind gives
        /// UndergroundStructure. Null or an unlisted value returns null.
        /// </summary>
        public static GES_RodzajInneUrzadzTow? ConvertBuildingKind(GESGML.GES_RodzBud? e)
        {
            switch (e)
            {
                case GESGML.GES_RodzBud.komoraPodziemna: return GES_RodzajInneUrzadzTow.UndergroundChamber;
                case GESGML.GES_RodzBud.osadnik: return GES_RodzajInneUrzadzTow.UndergroundStructure;
                case GESGML.GES_RodzBud.przejsciePodziemne: return GES_RodzajInneUrzadzTow.UndergroundStructure;
                case GESGML.GES_RodzBud.tunelDrogowy: return GES_RodzajInneUrzadzTow.UndergroundStructure;
                case GESGML.GES_RodzBud.tunelKolejowy: return GES_RodzajInneUrzadzTow.UndergroundStructure;
                case GESGML.GES_RodzBud.tunelMetra: return GES_RodzajInneUrzadzTow.UndergroundStructure;
                case GESGML.GES_RodzBud.tunelTramwajowy: return GES_RodzajInneUrzadzTow.UndergroundStructure;
                case GESGML.GES_RodzBud.inna: return GES_RodzajInneUrzadzTow.UndergroundStructure;
            }
            return null;
        }
        /// <summary>
        /// Four shapes map directly and inny becomes Undetermined; null or an unlisted value
        /// returns null. Every device builder passes this result as the shape argument.
        /// </summary>
        public static GES_KsztaltUrzadz? ConvertBuildingKind(GESGML.GES_KsztaltUrzadz? e)
        {
            switch (e)
            {
                case GESGML.GES_KsztaltUrzadz.kwadratowy: return GES_KsztaltUrzadz.Square;
                case GESGML.GES_KsztaltUrzadz.okragly: return GES_KsztaltUrzadz.Round;
                case GESGML.GES_KsztaltUrzadz.prostokatny: return GES_KsztaltUrzadz.Rectangular;
                case GESGML.GES_KsztaltUrzadz.owalny: return GES_KsztaltUrzadz.Oval;
                case GESGML.GES_KsztaltUrzadz.inny: return GES_KsztaltUrzadz.Undetermined;
            }
            return null;
        }
        /// <summary>
        /// The case labels stacked above default share its return value. Every non-null input maps
        /// to TechnicalDevice.
        /// </summary>
        public static GES_RodzajUrzadzSpecj? ConvertBuildingKind(GESGML.GES_Urzadz? e)
        {
            // The explicit case null is needed. When a switch on a nullable enum has no null case,
            // null falls to default. Removing it would turn a missing device kind into
            // TechnicalDevice instead of null.
            switch (e)
            {
                case null: return null;
                case GESGML.GES_Urzadz.zasuwaLubZawor:
                case GESGML.GES_Urzadz.zdrojUliczny:
                case GESGML.GES_Urzadz.zlaczeKablowe:
                default: return GES_RodzajUrzadzSpecj.TechnicalDevice;
                case GESGML.GES_Urzadz.dystrybutorPaliw: return GES_RodzajUrzadzSpecj.TechnicalDevice;
                case GESGML.GES_Urzadz.wywietrznik: return GES_RodzajUrzadzSpecj.TechnicalDevice;
                case GESGML.GES_Urzadz.zbiornik: return GES_RodzajUrzadzSpecj.TechnicalDevice;
                case GESGML.GES_Urzadz.niezidentyfikowane: return GES_RodzajUrzadzSpecj.TechnicalDevice;
                case GESGML.GES_Urzadz.inne: return GES_RodzajUrzadzSpecj.TechnicalDevice;
            }
        }
        /// <summary>
        /// Inputs that are not listed fall to default and map to TechnicalDevice. Only null returns null.
        /// </summary>
        public static GES_RodzajUrzadzTelekom? ConvertDeviceTelecomKind(GESGML.GES_Urzadz? e)
        {
            // niezidentyfikowane and szafaSterownicza join the container and cabinet kinds as
            // TelecomCabinet. zlaczeKablowe and inne give TechnicalDevice, the same as default.
            // Telecom-network devices in GESGML_UrzadzenieTechniczneZwiazaneZSiecia get their kind
            // from here.
            switch (e)
            {
                case null: return null;
                case GESGML.GES_Urzadz.kontenerTelekomunikacyjny: return GES_RodzajUrzadzTelekom.TelecomCabinet;
                case GESGML.GES_Urzadz.slupekTelekomunikacyjny: return GES_RodzajUrzadzTelekom.TelecomPole;
                case GESGML.GES_Urzadz.szafaTelekomunikacyjna: return GES_RodzajUrzadzTelekom.TelecomCabinet;
                case GESGML.GES_Urzadz.zlaczeKablowe: return GES_RodzajUrzadzTelekom.TechnicalDevice;
                case GESGML.GES_Urzadz.niezidentyfikowane: return GES_RodzajUrzadzTelekom.TelecomCabinet;
                case GESGML.GES_Urzadz.inne: return GES_RodzajUrzadzTelekom.TechnicalDevice;
                case GESGML.GES_Urzadz.szafaSterownicza: return GES_RodzajUrzadzTelekom.TelecomCabinet;
                default: return GES_RodzajUrzadzTelekom.TechnicalDevice;
            }
        }
        /// <summary>
        /// Only the two telecom mast kinds map, both to TelecomTower; every other pole kind and
        /// null return null. GESGML_SlupIMaszt calls this only in its telecom branch, so other
        /// kinds do not reach it from there.
        /// </summary>
        public static GES_RodzajUrzadzTelekom? ConvertBuildingKind(GESGML.GES_RodzSlup? e)
        {
            switch (e)
            {
                case GESGML.GES_RodzSlup.masztTelekomunikacyjny: return GES_RodzajUrzadzTelekom.TelecomTower;
                case GESGML.GES_RodzSlup.wiezaTelekomunikacyjna: return GES_RodzajUrzadzTelekom.TelecomTower;
            }
            return null;
        }
        /// <summary>
        /// As in the GES_Urzadz overload above, the labels stacked on default add nothing.
        /// wywietrznik, zdrojUliczny, zlaczeKablowe and every unlisted value give TechnicalDevice,
        /// and only null gives null. zbiornik maps to OnSiteTreatmentPlant and zasuwaLubZawor to
        /// ValveGate. studzienka reaches this method only from sewer networks, because the device
        /// builder turns it into an underground chamber for other networks first.
        /// </summary>
        public static GES_RodzajUrzadzKanal? ConvertDeviceChannelKind(GESGML.GES_Urzadz? e)
        {
            switch (e)
            {
                case null: return null;
                case GESGML.GES_Urzadz.wywietrznik:
                case GESGML.GES_Urzadz.zdrojUliczny:
                case GESGML.GES_Urzadz.zlaczeKablowe:
                default: return GES_RodzajUrzadzKanal.TechnicalDevice;
                case GESGML.GES_Urzadz.kratkaSciekowa: return GES_RodzajUrzadzKanal.SewerGrate;
                case GESGML.GES_Urzadz.odwodnienieLiniowe: return GES_RodzajUrzadzKanal.LinearDrain;
                case GESGML.GES_Urzadz.osadnikKanalizacjiLokalnej: return GES_RodzajUrzadzKanal.SepticTank;
                case GESGML.GES_Urzadz.przepompownia: return GES_RodzajUrzadzKanal.PumpingStation;
                case GESGML.GES_Urzadz.studzienka: return GES_RodzajUrzadzKanal.SewerShaft;
                case GESGML.GES_Urzadz.wylotKanalu: return GES_RodzajUrzadzKanal.ChannelOutlet;
                case GESGML.GES_Urzadz.zasuwaLubZawor: return GES_RodzajUrzadzKanal.ValveGate;
                case GESGML.GES_Urzadz.zbiornik: return GES_RodzajUrzadzKanal.OnSiteTreatmentPlant;
                case GESGML.GES_Urzadz.niezidentyfikowane: return GES_RodzajUrzadzKanal.TechnicalDevice;
                case GESGML.GES_Urzadz.inne: return GES_RodzajUrzadzKanal.TechnicalDevice;
            }
        }
        /// <summary>
        /// Hydrant, pump house, the two well kinds, valve and street fountain map to specific
        /// kinds. zbiornik and every other non-null value give TechnicalDevice, and null gives
        /// null.
        /// </summary>
        public static GES_RodzajUrzadzWod? ConvertDeviceWaterKind(GESGML.GES_Urzadz? e)
        {
            switch (e)
            {
                case null: return null;
                case GESGML.GES_Urzadz.hydrant: return GES_RodzajUrzadzWod.Hydrant;
                case GESGML.GES_Urzadz.hydrofornia: return GES_RodzajUrzadzWod.PumpHouse;
                case GESGML.GES_Urzadz.studnia: return GES_RodzajUrzadzWod.SimpleWell;
                case GESGML.GES_Urzadz.studniaGlebinowa: return GES_RodzajUrzadzWod.DeepWell;
                case GESGML.GES_Urzadz.zasuwaLubZawor: return GES_RodzajUrzadzWod.ValveGate;
                case GESGML.GES_Urzadz.zbiornik: return GES_RodzajUrzadzWod.TechnicalDevice;
                case GESGML.GES_Urzadz.zdrojUliczny: return GES_RodzajUrzadzWod.StreetFountain;
                case GESGML.GES_Urzadz.niezidentyfikowane: return GES_RodzajUrzadzWod.TechnicalDevice;
                case GESGML.GES_Urzadz.inne: return GES_RodzajUrzadzWod.TechnicalDevice;
                default: return GES_RodzajUrzadzWod.TechnicalDevice;
            }
        }
        /// <summary>
        /// Both the pole-mounted and the ground transformer station become TransformerStation. That
        /// is the kind ConvertAndFinalizeFeatures reduces to a centroid when its geometry is a
        /// polygon. The switch cabinet and the control cabinet both give PowerCabinet, and any
        /// other non-null value gives TechnicalDevice.
        /// </summary>
        public static GES_RodzajUrzadzElektr? ConvertDeviceElectricKind(GESGML.GES_Urzadz? e)
        {
            switch (e)
            {
                case null: return null;
                case GESGML.GES_Urzadz.slupowaStacjaTransformatorowa: return GES_RodzajUrzadzElektr.TransformerStation;
                case GESGML.GES_Urzadz.stacjaTransformatorowa: return GES_RodzajUrzadzElektr.TransformerStation;
                case GESGML.GES_Urzadz.sygnalizatorSwietlny: return GES_RodzajUrzadzElektr.TechnicalDevice;
                case GESGML.GES_Urzadz.szafaElektroenergetyczna: return GES_RodzajUrzadzElektr.PowerCabinet;
                case GESGML.GES_Urzadz.zlaczeKablowe: return GES_RodzajUrzadzElektr.TechnicalDevice;
                case GESGML.GES_Urzadz.niezidentyfikowane: return GES_RodzajUrzadzElektr.TechnicalDevice;
                case GESGML.GES_Urzadz.inne: return GES_RodzajUrzadzElektr.TechnicalDevice;
                case GESGML.GES_Urzadz.szafaSterownicza: return GES_RodzajUrzadzElektr.PowerCabinet;
                default: return GES_RodzajUrzadzElektr.TechnicalDevice;
            }
        }
        /// <summary>
        /// Takes a pole kind and returns power-device kinds: lamp, lighting mast and wind turbine
        /// map, and anything else returns null. GESGML_SlupIMaszt calls it only for those three
        /// kinds, so the power device it builds always has a kind.
        /// </summary>
        public static GES_RodzajUrzadzElektr? ConvertDeviceTelecomKind(GESGML.GES_RodzSlup? e)
        {
            switch (e)
            {
                case GESGML.GES_RodzSlup.latarnia: return GES_RodzajUrzadzElektr.Lamp;
                case GESGML.GES_RodzSlup.masztOswietleniowy: return GES_RodzajUrzadzElektr.LightingMast;
                case GESGML.GES_RodzSlup.turbinaWiatrowa: return GES_RodzajUrzadzElektr.WindTurbine;
            }
            return null;
        }
        /// <summary>
        /// The labels stacked on default add nothing: trojnik, wlaz, wylotKanalu, zdrojUliczny and
        /// zlaczeKablowe give TechnicalDevice like any unlisted value. Station, cabinet, valve and
        /// tank map to specific kinds, and the control cabinet also gives GasCabinet. wlaz never
        /// arrives here from the device builder, which handles it before looking at the network.
        /// </summary>
        public static GES_RodzajUrzadzGaz? ConvertDeviceGasKind(GESGML.GES_Urzadz? e)
        {
            switch (e)
            {
                case null: return null;
                case GESGML.GES_Urzadz.trojnik:
                case GESGML.GES_Urzadz.wlaz:
                case GESGML.GES_Urzadz.wylotKanalu:
                case GESGML.GES_Urzadz.zdrojUliczny:
                case GESGML.GES_Urzadz.zlaczeKablowe:
                default: return GES_RodzajUrzadzGaz.TechnicalDevice;
                case GESGML.GES_Urzadz.stacjaGazowa: return GES_RodzajUrzadzGaz.GasStation;
                case GESGML.GES_Urzadz.szafaGazowa: return GES_RodzajUrzadzGaz.GasCabinet;
                case GESGML.GES_Urzadz.wywietrznik: return GES_RodzajUrzadzGaz.TechnicalDevice;
                case GESGML.GES_Urzadz.zasuwaLubZawor: return GES_RodzajUrzadzGaz.ValveGate;
                case GESGML.GES_Urzadz.zbiornik: return GES_RodzajUrzadzGaz.GasTank;
                case GESGML.GES_Urzadz.niezidentyfikowane: return GES_RodzajUrzadzGaz.TechnicalDevice;
                case GESGML.GES_Urzadz.inne: return GES_RodzajUrzadzGaz.TechnicalDevice;
                case GESGML.GES_Urzadz.szafaSterownicza: return GES_RodzajUrzadzGaz.GasCabinet;
            }
        }
        /// <summary>
        /// Only zasuwaLubZawor gets a specific kind, ValveGate. Every other non-null value, listed
        /// or not, gives TechnicalDevice, and null gives null.
        /// </summary>
        public static GES_RodzajUrzadzCiepl? ConvertDeviceHeatKind(GESGML.GES_Urzadz? e)
        {
            switch (e)
            {
                case null: return null;
                case GESGML.GES_Urzadz.wywietrznik: return GES_RodzajUrzadzCiepl.TechnicalDevice;
                case GESGML.GES_Urzadz.zasuwaLubZawor: return GES_RodzajUrzadzCiepl.ValveGate;
                case GESGML.GES_Urzadz.zbiornik: return GES_RodzajUrzadzCiepl.TechnicalDevice;
                case GESGML.GES_Urzadz.niezidentyfikowane: return GES_RodzajUrzadzCiepl.TechnicalDevice;
                case GESGML.GES_Urzadz.inne: return GES_RodzajUrzadzCiepl.TechnicalDevice;
                default: return GES_RodzajUrzadzCiepl.TechnicalDevice;
            }
        }
        /// <summary>
        /// There is no null case and no default, so null and every value other than studzienka and
        /// wlaz fall out of the switch and return null.
        /// </summary>
        public static GES_RodzajInneUrzadzTow? ConvertDeviceOtherKind(GESGML.GES_Urzadz? e)
        {
            switch (e)
            {
                case GESGML.GES_Urzadz.studzienka: return GES_RodzajInneUrzadzTow.UndergroundChamber;
                case GESGML.GES_Urzadz.wlaz: return GES_RodzajInneUrzadzTow.ChamberAccessManhole;
            }
            return null;
        }
        /// <summary>
        /// The three ordinary pole kinds give OverheadLinePole and the three traction kinds give
        /// TractionPole. Any other non-null value gives LineSupport through default, so only null
        /// gives null. GESGML_SlupIMaszt also sends a pole with no kind here, so that pole gets a
        /// null device kind.
        /// </summary>
        public static GES_RodzajInneUrzadzTow? ConvertDeviceChannelKind(GESGML.GES_RodzSlup? e)
        {
            switch (e)
            {
                case null: return null;
                case GESGML.GES_RodzSlup.slup: return GES_RodzajInneUrzadzTow.OverheadLinePole;
                case GESGML.GES_RodzSlup.slupLaczony: return GES_RodzajInneUrzadzTow.OverheadLinePole;
                case GESGML.GES_RodzSlup.slupKratowy: return GES_RodzajInneUrzadzTow.OverheadLinePole;
                case GESGML.GES_RodzSlup.slupTrakcjiKolejowej: return GES_RodzajInneUrzadzTow.TractionPole;
                case GESGML.GES_RodzSlup.slupTrakcjiTramwajowej: return GES_RodzajInneUrzadzTow.TractionPole;
                case GESGML.GES_RodzSlup.slupTrakcjiTrolejbusowej: return GES_RodzajInneUrzadzTow.TractionPole;
                default: return GES_RodzajInneUrzadzTow.LineSupport;
            }
        }
        /// <summary>
        /// Builds a target label. The anchor point is the first coordinate of Geom, and the leader
        /// point is the second coordinate of Odnosnik. The rotation is converted from degrees to
        /// radians, e.g. 30 → 0.5236; ConvertAndFinalizeFeatures later turns it into π/2 minus that
        /// value. The last constructor argument is always null. A null label gives null, which
        /// ConvertAll in BuildPresentation keeps as a null element.
        /// </summary>
        public static Etykieta ConvertLabel(MP.KR_Etykieta e)
        {
            if (e == null) return null;
            PointGeometry punkt = null;
            // The null-conditional chain leaves the anchor null, instead of throwing, when Geom,
            // its coordinate list or the list's items are missing. GmlId, SrsName and dimension
            // are read through e.Geom[0], while the position comes from e.Geom.Coordinates[0].
            if (e.Geom?.Coordinates?.Count > 0)
                punkt = new PointGeometry(e.Geom.Coordinates[0].X, e.Geom.Coordinates[0].Y, e.Geom[0].GmlId, e.Geom[0].SrsName, e.Geom[0].SrsDimension);
            PointGeometry odnosnik = null;
            // Count > 1 is required because index 1 is read, so a leader with a single coordinate
            // is dropped entirely. Unlike the anchor, the leader's id, reference system and
            // dimension come from Odnosnik itself.
            if (e.Odnosnik?.Coordinates?.Count > 1)
                odnosnik = new PointGeometry(e.Odnosnik.Coordinates[1].X, e.Odnosnik.Coordinates[1].Y, e.Odnosnik.GmlId, e.Odnosnik.SrsName, e.Odnosnik.SrsDimension);
            return new Etykieta(punkt, e.Justyfikacja, e?.KatObrotu * d2r, odnosnik, null);
        }
        /// <summary>
        /// Sends each source member, by runtime type, to its builder and adds the result to a new
        /// collection; members of any type not tested here are left out. The tests form an else-if
        /// chain, so an object matching more than one tested type takes the first branch.
        /// ResolveReferences is called once, after every member has been added, so it runs over the
        /// complete set.
        /// </summary>
        public static FeatureCollection ConvertNetworkFeatures(ATTGML.FeatureCollection e)
        {
            FeatureCollection f = new FeatureCollection();
            foreach (ATTGML.FeatureMember i in e.Values)
            {
                // GES_PrzewodNaftowy and GES_PrzewodInny both go to the GESGML_PrzewodSpecjalny
                // overloads, picked by argument type; these differ only in the special type they
                // set, Kerosene or Other. Petrol conduits get Petrol from their own builder.
                if (i is GESGML.GES_PrzewodBenzynowy)
                    f.AddFeature(GESGML_PrzewodBenzynowy(i as GESGML.GES_PrzewodBenzynowy), true);
                else if (i is GESGML.GES_PrzewodCieplowniczy)
                    f.AddFeature(GESGML_PrzewodCieplowniczy(i as GESGML.GES_PrzewodCieplowniczy), true);
                else if (i is GESGML.GES_PrzewodElektroenergetyczny)
                    f.AddFeature(GESGML_PrzewodElektroenergetyczny(i as GESGML.GES_PrzewodElektroenergetyczny), true);
                else if (i is GESGML.GES_PrzewodGazowy)
                    f.AddFeature(GESGML_PrzewodGazowy(i as GESGML.GES_PrzewodGazowy), true);
                else if (i is GESGML.GES_PrzewodKanalizacyjny)
                    f.AddFeature(GESGML_PrzewodKanalizacyjny(i as GESGML.GES_PrzewodKanalizacyjny), true);
                else if (i is GESGML.GES_PrzewodNaftowy)
                    f.AddFeature(GESGML_PrzewodSpecjalny(i as GESGML.GES_PrzewodNaftowy), true);
                else if (i is GESGML.GES_PrzewodTelekomunikacyjny)
                    f.AddFeature(GESGML_PrzewodTelekomunikacyjny(i as GESGML.GES_PrzewodTelekomunikacyjny), true);
                else if (i is GESGML.GES_PrzewodWodociagowy)
                    f.AddFeature(GESGML_PrzewodWodociagowy(i as GESGML.GES_PrzewodWodociagowy), true);
                else if (i is GESGML.GES_PrzewodNiezidentyfikowany)
                    f.AddFeature(GESGML_PrzewodNiezidentyfikowany(i as GESGML.GES_PrzewodNiezidentyfikowany), true);
                else if (i is GESGML.GES_PrzewodInny)
                    f.AddFeature(GESGML_PrzewodSpecjalny(i as GESGML.GES_PrzewodInny), true);
                else if (i is GESGML.GES_ObudowaPrzewodu)
                    f.AddFeature(GESGML_UrzadzenieTowarzyszaceLiniowe(i as GESGML.GES_ObudowaPrzewodu), true);
                else if (i is GESGML.GES_BudowlaPodziemna)
                    f.AddFeature(GESGML_InneUrzadzeniaTowarzyszace(i as GESGML.GES_BudowlaPodziemna), true);
                else if (i is GESGML.GES_SlupIMaszt)
                    f.AddFeature(GESGML_SlupIMaszt(i as GESGML.GES_SlupIMaszt), true);
                else if (i is GESGML.GES_UrzadzenieTechniczneZwiazaneZSiecia)
                {
                    // A network device is always converted by its type. For a power-network pole
                    // transformer station, a second feature, an overhead-line-pole accompanying
                    // device, is added beside it. The pattern variable _tzs only re-reads the same
                    // object to test its network and device kind.
                    f.AddFeature(GESGML_UrzadzenieTechniczneZwiazaneZSiecia(i as GESGML.GES_UrzadzenieTechniczneZwiazaneZSiecia), true);
                    if (i is GESGML.GES_UrzadzenieTechniczneZwiazaneZSiecia _tzs && _tzs.RodzajSieci == GESGML.GES_RodzSieci.elektroenergetyczny && _tzs.RodzajUrzadzenia == GESGML.GES_Urzadz.slupowaStacjaTransformatorowa)
                        f.AddFeature(GESGML_InneUrzadzeniaTowarzyszace(i as GESGML.GES_UrzadzenieTechniczneZwiazaneZSiecia), true);
                }
                else if (i is GESGML.GES_PunktOOkreslonejWysokosci)
                    f.AddFeature(GESGML_Rzedna(i as GESGML.GES_PunktOOkreslonejWysokosci), true);
                else if (i is MP.KR_ObiektKarto _ok)
                {
                    // BuildPresentation runs once here only to test the link. When the test passes
                    // it is called again, so the feature added is a second, freshly built
                    // instance. A presentation is kept only when its single object link has an
                    // href whose upper-cased text contains the LazyString243 value. Presentations
                    // with no link, or with a link lacking that value, are not added.
                    var pg = BuildPresentation(_ok);
                    if (pg != null && pg.ObiektPrzedstawiany?.XLink?.Href?.ToUpper().Contains(LazyString243()) == true)
                       f.AddFeature(BuildPresentation(_ok), true);
                }
            }
            f.ResolveReferences();
            return f;
        }
        /// <summary>
        /// Full conversion entry point. Its passes run in a fixed order: label merging on the
        /// source, conversion, naming, removing presentations whose target is missing, code
        /// remapping, version restamping, angle turning, then geometry and elevation repairs. Later
        /// passes depend on earlier ones. For example, the leader pass at the end also sees point
        /// geometries borrowed in the pass just before it. The source collection is changed too,
        /// because label merging edits its cartographic objects in place.
        /// </summary>
        public static FeatureCollection ConvertAndFinalizeFeatures(ATTGML.FeatureCollection e)
        {
            FeatureCollection result;
            List<string> toRemove;
            DateTime now;
            foreach (MP.KR_ObiektKarto obiekt in e.Values.OfType<MP.KR_ObiektKarto>())
            {
                // Only objects with exactly two labels are merged; one or three labels are left as
                // they are. The merge runs on the source before ConvertNetworkFeatures because
                // BuildPresentation reads Etykieta when it builds the labels.
                if (obiekt.Etykieta.Count == 2)
                {
                    var referenced = new List<ATTGML.FeatureMember>();
                    // A reference without an IIP id names no key, as it gives no reference in
                    // ConvertObjectReference, and is passed over.
                    foreach (MP.BT_ReferencjaDoObiektu reference in obiekt.ObiektPrzedstawiany.Where(_ => _.IdIIP != null))
                    {
                        // The lookup key is the rendered IIP id with the LazyString3 value
                        // replaced by the LazyString4 value, then cut by its last 20 characters. A
                        // key shorter than 20 characters makes Substring throw
                        // ArgumentOutOfRangeException.
                        string key = reference.IdIIP.ToGmlid().Replace(LazyString3(), LazyString4());
                        key = key.Substring(0, key.Length - 20);
                        // When the looked-up value is not a FeatureMember, the as cast adds null.
                        // The Any test below treats that null as no match.
                        referenced.Add(obiekt.ObiektPrzedstawiany != null ? e[key] as ATTGML.FeatureMember : null);
                    }
                    // If any referenced member is a height point, the second label's text is
                    // appended to the first's with the LazyString244 value between them, and the
                    // second label is removed. For example, texts "A" and "B" become "A" +
                    // LazyString244 + "B", and the object keeps one label.
                    if (referenced.Any(_ => _ is GESGML.GES_PunktOOkreslonejWysokosci))
                    {
                        MP.KR_Etykieta first = obiekt.Etykieta.First();
                        MP.KR_Etykieta last = obiekt.Etykieta.Last();
                        first.Tekst = first.Tekst + LazyString244() + last.Tekst;
                        obiekt.Etykieta.RemoveAt(1);
                    }
                }
            }
            // Conversion happens here, after the label merge on the source and before every repair
            // pass below.
            result = ConvertNetworkFeatures(e);
            foreach (MP.KR_ObiektKarto obiekt in e.Values.OfType<MP.KR_ObiektKarto>())
            {
                // A cartographic object whose presentation was not added (no link, or a link
                // without the marker) has none under its GmlId and is skipped. Name is reset here
                // from the first label, even when that label's text is empty.
                PrezentacjaGraficzna pg = result[obiekt.GmlId] as PrezentacjaGraficzna;
                if (pg != null) pg.Name = obiekt.Etykieta.FirstOrDefault()?.Tekst;
            }
            // A presentation is marked for removal when the feature its link targets is not in the
            // result; the target id is taken with TargetId(true) and lower-cased. Ids are gathered
            // first and removed afterwards, so the result is not changed while its Values are
            // being enumerated. A presentation with no link at all is kept.
            toRemove = new List<string>();
            foreach (PrezentacjaGraficzna pg in result.Values.OfType<PrezentacjaGraficzna>())
                if (pg.ObiektPrzedstawiany != null && !result.ContainsFeature(pg.ObiektPrzedstawiany.XLink.TargetId(true).ToLower()))
                    toRemove.Add(pg.Id);
            toRemove.ForEach(id => result.RemoveFeature(id));
            foreach (PrezentacjaGraficzna pg in result.Values.OfType<PrezentacjaGraficzna>())
            {
                // The lookup uses the same lower-cased target id as the removal pass above. target
                // is null for an unlinked presentation, or when the found object is not a
                // FeatureMember.
                FeatureMember target = pg.ObiektPrzedstawiany != null ? result[pg.ObiektPrzedstawiany.XLink.TargetId(true).ToLower()] as FeatureMember : null;
                // The presentation id becomes the LazyString5 value followed by the target's GmlId
                // as it stands now. This happens before the versioning pass below recomputes the
                // GmlId of each versioned feature.
                if (target != null) pg.GmlId = LazyString5() + target.GmlId;
                // Each group of old codes is rewritten according to the type of the target
                // feature, and within a group the first matching type wins. When no type matches,
                // or the target is null, the code stays as it was. Codes outside every group go to
                // the table lookup in the final else.
                if (pg.KodObiektu == LazyString245())
                {
                    // In every group, a special-network device gets the LazyString246 value,
                    // whatever the old code was.
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecElektroenergetyczna) pg.KodObiektu = LazyString247();
                }
                else if (pg.KodObiektu == LazyString248() || pg.KodObiektu == LazyString249())
                {
                    // This group has no branch for heat, gas, sewer or water devices, so
                    // presentations of those targets keep their code.
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecElektroenergetyczna) pg.KodObiektu = LazyString250();
                    else if (target is GES_UrzadzeniaSiecTelekomunikacyjna) pg.KodObiektu = LazyString251();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else if (pg.KodObiektu == LazyString253() || pg.KodObiektu == LazyString254())
                {
                    // Broadest group: any of the eight device types gets a new code. Power devices
                    // get LazyString250 here, as in the group above, rather than the LazyString247
                    // used by several later groups.
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecCieplownicza) pg.KodObiektu = LazyString255();
                    else if (target is GES_UrzadzeniaSiecElektroenergetyczna) pg.KodObiektu = LazyString250();
                    else if (target is GES_UrzadzeniaSiecGazowa) pg.KodObiektu = LazyString256();
                    else if (target is GES_UrzadzeniaSiecKanalizacyjna) pg.KodObiektu = LazyString257();
                    else if (target is GES_UrzadzeniaSiecTelekomunikacyjna) pg.KodObiektu = LazyString251();
                    else if (target is GES_UrzadzeniaSiecWodociagowa) pg.KodObiektu = LazyString258();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else if (pg.KodObiektu == LazyString259())
                {
                    // There is no power or telecom branch here, so those targets keep this code.
                    // Gas devices get LazyString260 rather than the LazyString256 of the group
                    // above.
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecCieplownicza) pg.KodObiektu = LazyString255();
                    else if (target is GES_UrzadzeniaSiecGazowa) pg.KodObiektu = LazyString260();
                    else if (target is GES_UrzadzeniaSiecKanalizacyjna) pg.KodObiektu = LazyString257();
                    else if (target is GES_UrzadzeniaSiecWodociagowa) pg.KodObiektu = LazyString258();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else if (pg.KodObiektu == LazyString261() || pg.KodObiektu == LazyString262() || pg.KodObiektu == LazyString263())
                {
                    // This mapping is the same as in the two later three-code groups: all eight
                    // device types, with power devices getting LazyString247 and telecom devices
                    // LazyString264. The three groups differ only in the old codes they match.
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecCieplownicza) pg.KodObiektu = LazyString255();
                    else if (target is GES_UrzadzeniaSiecElektroenergetyczna) pg.KodObiektu = LazyString247();
                    else if (target is GES_UrzadzeniaSiecGazowa) pg.KodObiektu = LazyString260();
                    else if (target is GES_UrzadzeniaSiecKanalizacyjna) pg.KodObiektu = LazyString257();
                    else if (target is GES_UrzadzeniaSiecTelekomunikacyjna) pg.KodObiektu = LazyString264();
                    else if (target is GES_UrzadzeniaSiecWodociagowa) pg.KodObiektu = LazyString258();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else if (pg.KodObiektu == LazyString265())
                {
                    // Heat, gas and sewer targets get codes in this group (LazyString266,
                    // LazyString267, LazyString268) that differ from the broader groups. Power and
                    // telecom targets keep their code.
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecCieplownicza) pg.KodObiektu = LazyString266();
                    else if (target is GES_UrzadzeniaSiecGazowa) pg.KodObiektu = LazyString267();
                    else if (target is GES_UrzadzeniaSiecKanalizacyjna) pg.KodObiektu = LazyString268();
                    else if (target is GES_UrzadzeniaSiecWodociagowa) pg.KodObiektu = LazyString258();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else if (pg.KodObiektu == LazyString269())
                {
                    // Same as the previous group except for water devices, which get LazyString270
                    // instead of LazyString258.
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecCieplownicza) pg.KodObiektu = LazyString266();
                    else if (target is GES_UrzadzeniaSiecGazowa) pg.KodObiektu = LazyString267();
                    else if (target is GES_UrzadzeniaSiecKanalizacyjna) pg.KodObiektu = LazyString268();
                    else if (target is GES_UrzadzeniaSiecWodociagowa) pg.KodObiektu = LazyString270();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else if (pg.KodObiektu == LazyString271() || pg.KodObiektu == LazyString272())
                {
                    // Only special, power, telecom and unidentified targets are recoded. Heat,
                    // gas, sewer and water targets keep their code.
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecElektroenergetyczna) pg.KodObiektu = LazyString247();
                    else if (target is GES_UrzadzeniaSiecTelekomunikacyjna) pg.KodObiektu = LazyString264();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else if (pg.KodObiektu == LazyString273() || pg.KodObiektu == LazyString274() || pg.KodObiektu == LazyString275())
                {
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecCieplownicza) pg.KodObiektu = LazyString255();
                    else if (target is GES_UrzadzeniaSiecElektroenergetyczna) pg.KodObiektu = LazyString247();
                    else if (target is GES_UrzadzeniaSiecGazowa) pg.KodObiektu = LazyString260();
                    else if (target is GES_UrzadzeniaSiecKanalizacyjna) pg.KodObiektu = LazyString257();
                    else if (target is GES_UrzadzeniaSiecTelekomunikacyjna) pg.KodObiektu = LazyString264();
                    else if (target is GES_UrzadzeniaSiecWodociagowa) pg.KodObiektu = LazyString258();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else if (pg.KodObiektu == LazyString276() || pg.KodObiektu == LazyString277() || pg.KodObiektu == LazyString278())
                {
                    if (target is GES_UrzadzeniaTechniczneSieciSpecjalnej) pg.KodObiektu = LazyString246();
                    else if (target is GES_UrzadzeniaSiecCieplownicza) pg.KodObiektu = LazyString255();
                    else if (target is GES_UrzadzeniaSiecElektroenergetyczna) pg.KodObiektu = LazyString247();
                    else if (target is GES_UrzadzeniaSiecGazowa) pg.KodObiektu = LazyString260();
                    else if (target is GES_UrzadzeniaSiecKanalizacyjna) pg.KodObiektu = LazyString257();
                    else if (target is GES_UrzadzeniaSiecTelekomunikacyjna) pg.KodObiektu = LazyString264();
                    else if (target is GES_UrzadzeniaSiecWodociagowa) pg.KodObiektu = LazyString258();
                    else if (target is GES_UrzadzenieNiezidentyfikowane) pg.KodObiektu = LazyString252();
                }
                else
                {
                    // A code matched by no group is replaced from Zamiana_blednych_targetow when
                    // it is a key there, whatever the target's type. Codes that are not keys in
                    // the table are kept.
                    if (Zamiana_blednych_targetow.ContainsKey(pg.KodObiektu)) pg.KodObiektu = Zamiana_blednych_targetow[pg.KodObiektu];
                }
            }
            // The time is read once, so every versioned feature gets exactly the same version
            // start and WersjaId.
            now = DateTime.Now;
            foreach (GES_ObiektWersjonowany feature in result.Values.OfType<GES_ObiektWersjonowany>())
            {
                // The old version start becomes the object start, and the earlier StartObiekt
                // value is dropped. The version start and the IIP version id are then both set to
                // the same now, so they agree.
                feature.StartObiekt = feature.StartWersjaObiekt;
                feature.StartWersjaObiekt = now;
                feature.IdIIP.WersjaId = now;
                // The identifier is regenerated only for features that already had one. The GmlId
                // is recomputed from the IIP id after its WersjaId has changed.
                if (feature.Identifier != null) feature.Identifier = feature.IdIIP.GetIdentifier(true);
                feature.GmlId = feature.IdIIP.ResolveLocalId(true);
            }
            foreach (PrezentacjaGraficzna pg in result.Values.OfType<PrezentacjaGraficzna>())
            {
                // Presentation angles, already in radians from BuildPresentation, are turned back
                // by a quarter turn: 90° (1.5708) becomes 0, and 0 becomes −1.5708. Null angles
                // stay null.
                if (pg.KatObrotu.HasValue)
                    pg.KatObrotu = pg.KatObrotu - Math.PI / 2;
                foreach (Etykieta label in pg.Etykieta)
                {
                    // Label angles are mirrored as well as shifted: the new value is π/2 minus the
                    // old one. A 30° label goes from 0.5236 to 1.0472 (60°), and a 90° label goes
                    // to 0.
                    if (label.KatObrotu.HasValue)
                        label.KatObrotu = -(label.KatObrotu - Math.PI / 2);
                }
            }
            // Power and telecom conduits do not keep GroundLevel; it becomes Aboveground. Other
            // conduit kinds and other route values are untouched.
            foreach (GES_Przewod conduit in result.Values.OfType<GES_Przewod>())
            {
                if (conduit is GES_PrzewodElektroenergetyczny || conduit is GES_PrzewodTelekomunikacyjny)
                {
                    if (conduit.Przebieg == GES_Przebieg.GroundLevel) conduit.Przebieg = GES_Przebieg.Aboveground;
                }
            }
            // A power-network transformer station (either source station kind) whose geometry is a
            // polygon gets what GeometryConverter.ComputeCentroid returns for that polygon.
            // Stations with any other geometry are left as they are.
            foreach (GES_UrzadzeniaSiecElektroenergetyczna device in result.Values.OfType<GES_UrzadzeniaSiecElektroenergetyczna>().Where(_ => _.RodzajUrzadzenia == GES_RodzajUrzadzElektr.TransformerStation))
            {
                if (device.Geometria is PolygonGeometry polygon)
                {
                    device.Geometria = GeometryConverter.ComputeCentroid(polygon);
                }
            }
            // An overhead line pole with curve or polygon geometry becomes a multipoint with one
            // point per coordinate. This includes the poles created beside pole transformer
            // stations. The multipoint keeps the old GmlId, reference system and dimension, while
            // the new points get no id or reference system of their own. Example: a line with
            // three vertices gives three points.
            foreach (GES_InneUrzadzeniaTowarzyszace device in result.Values.OfType<GES_InneUrzadzeniaTowarzyszace>())
            {
                if (device.RodzajUrzadzenia == GES_RodzajInneUrzadzTow.OverheadLinePole)
                {
                    if (device.Geometria is CurveGeometry || device.Geometria is PolygonGeometry)
                    {
                        var points = new List<Temporal.PointMember>();
                        foreach (App.Geometry.Point coordinate in device.Geometria.Coordinates)
                            points.Add(new Temporal.PointMember(new PointGeometry(new Position(coordinate), null, null, null)));
                        device.Geometria = new Temporal.MultiPoint(points, device.Geometria.GmlId, device.Geometria.SrsName, device.Geometria.SrsDimension);
                    }
                }
            }
            foreach (GES_Rzedna rzedna in result.Values.OfType<GES_Rzedna>())
            {
                // A height point with only a top elevation has that value moved to Rzedna and the
                // top cleared. GESGML_Rzedna always passes Rzedna as null, so this is where it
                // gets a value in this conversion.
                if (rzedna.Rzedna == null && rzedna.RzednaDolu == null && rzedna.RzednaGory != null)
                {
                    rzedna.Rzedna = rzedna.RzednaGory;
                    rzedna.RzednaGory = null;
                }
            }
            // A presentation with no geometry borrows the geometry of the object it presents, but
            // only when that object is a map feature with a point geometry; otherwise it stays
            // empty. TargetObject is read here, after ResolveReferences has run in
            // ConvertNetworkFeatures.
            foreach (PrezentacjaGraficzna pg in result.Values.OfType<PrezentacjaGraficzna>())
            {
                if (pg.Geometria.Count == 0)
                {
                    GES_OgolnyObiekt target = pg.ObiektPrzedstawiany?.TargetObject;
                    if (target == null)
                        continue;
                    if (target is App.Geometry.IMapFeature feature && feature.Geometry is PointGeometry) pg.Geometria.Add(feature.Geometry);
                }
            }
            // When the first geometry is a point and the first label already has a leader point,
            // the leader is set to that geometry object. Labels without a leader do not get one.
            // This runs after the borrowing pass, so borrowed points count too.
            foreach (PrezentacjaGraficzna pg in result.Values.OfType<PrezentacjaGraficzna>())
            {
                App.Geometry.Geometry2 geometry = pg.Geometria.FirstOrDefault();
                Etykieta label = pg.Etykieta.FirstOrDefault();
                if (geometry is PointGeometry && label != null && label.Odnosnik != null)
                    label.Odnosnik = (PointGeometry)geometry;
            }
            return result;
        }
        /// <summary>
        /// Fills the fields every converted object shares. The operation number is IdUzgodnienia
        /// when non-empty, otherwise the first document, otherwise null. Version start and end come
        /// from CyklZyciaObiektu, which must not be null; object start and end come from the object
        /// itself; the acceptance date is always null.
        /// </summary>
        private static GeneralObjectRecord CreateGeneralRecord(GESGML.GES_ObiektGESUT e)
        {
            string numerOperatu = null;
            if (!string.IsNullOrEmpty(e.IdUzgodnienia)) numerOperatu = e.IdUzgodnienia;
            else if (e.Dokument.Count > 0)
                numerOperatu = e.Dokument.First();
            return new GeneralObjectRecord(ConvertIdentifier(e.IdIIP), e.StartObiekt, e.CyklZyciaObiektu.PoczatekWersjiObiektu, ConvertBuildingKind(e.Zrodlo), e.CyklZyciaObiektu.KoniecWersjiObiektu, e.KoniecObiekt, null, numerOperatu);
        }
        /// <summary>
        /// Extends the general record with GESUT fields and builds the InformacjaDodatkowa text
        /// that later builders extend. The result is an intermediate record: builders read its
        /// fields back and pass them to the final constructors.
        /// </summary>
        private static GesutObjectRecord CreateGesutRecord(GESGML.GES_ObiektGESUT e)
        {
            GeneralObjectRecord f = CreateGeneralRecord(e);
            ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzedne = null;
            // Each RodzajPunkt entry becomes a simple XLink to its href, and a null entry gives a
            // link with a null href. An empty list leaves rzedne null rather than an empty
            // reference list.
            if (e.RodzajPunkt.Count > 0)
                rzedne = new ReferenceList<GES_ObiektGESUT, GES_Rzedna>(e.RodzajPunkt.ConvertAll(_ => new Reference<GES_ObiektGESUT, GES_Rzedna>(new XLink(_?.Href, XLinkType.simple), LazyString631())));
            // When neither IdUzgodnienia nor a document gave an operation number, the first
            // material id, rendered by ToString, is used.
            string numer = f.NumerOperatu;
            if (string.IsNullOrEmpty(numer) && e.IdMaterialu.Count > 0)
                numer = e.IdMaterialu.First().ToString();
            f.NumerOperatu = numer;
            // The text is built from up to five pieces in a fixed order: free information,
            // measurement date, representative, material ids and documents. Each piece has one
            // form for when info is still empty and another for appending. Example: with
            // Informacja empty, DataPomiaru set and one document D, the result is the date's
            // ToString followed by LazyString18 and D.
            string info = null;
            if (e.Informacja.Count > 0) info = string.Join(LazyString14(), e.Informacja);
            if (e.DataPomiaru.HasValue)
            {
                if (string.IsNullOrEmpty(info)) info = e.DataPomiaru.ToString();
                else info += string.Format(LazyString22(), e.DataPomiaru);
            }
            // BuildPresentation is not involved here; BuildPersonDescription runs only when a
            // representative exists. Its text follows LazyString279 when other text comes before
            // it.
            if (e.Przedstawiciel != null)
            {
                if (string.IsNullOrEmpty(info)) info = BuildPersonDescription(e.Przedstawiciel);
                else info = info + LazyString279() + BuildPersonDescription(e.Przedstawiciel);
            }
            if (e.IdMaterialu.Count > 0)
            {
                // Material ids are rendered with ToString; a null id gives a null entry, which
                // Join treats as empty. LazyString15 introduces the list when it comes first, and
                // LazyString16 when it follows other text.
                if (string.IsNullOrEmpty(info)) info = LazyString15() + string.Join(LazyString14(), e.IdMaterialu.Select(_ => _?.ToString()));
                else info += LazyString16() + string.Join(LazyString14(), e.IdMaterialu.Select(_ => _?.ToString()));
            }
            if (e.Dokument.Count > 0)
            {
                // Documents also supply the operation number in CreateGeneralRecord, so the first
                // document can appear both there and in this text.
                if (string.IsNullOrEmpty(info)) info = LazyString17() + string.Join(LazyString14(), e.Dokument);
                else info += LazyString18() + string.Join(LazyString14(), e.Dokument);
            }
            // Status comes from Istnienie, operation state from Eksploatacja, and the owner text
            // from Wladajacy through BuildPersonDescription. The identifier is read back from the
            // general record and cast to the IIP identifier type.
            return new GesutObjectRecord((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, ConvertBuildingKind(e.Istnienie),
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, ConvertBuildingKind(e.Eksploatacja),
                BuildPersonDescription(e.Wladajacy), e.IdBranzowy, info, rzedne);
        }
        private static ConduitRecord CreateConduitRecord(GESGML.GES_Przewod e)
        {
            GesutObjectRecord f = CreateGesutRecord(e);
            // The function value inny has no counterpart in the mapping (it converts to null), so
            // it is kept as text.
            if (e.Funkcja == GESGML.GES_Funkcja.inny)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString280(), e.Funkcja);
                else f.InformacjaDodatkowa += string.Format(LazyString281(), e.Funkcja);
            }
            // Any wire kind other than fibre optic is kept as text. swiatlowod is not written here
            // because the telecom conduit builder turns it into FiberOptic.
            if (e.RodzajPrzewodu.HasValue && e.RodzajPrzewodu != GESGML.GES_RodzPrzewodu.swiatlowod)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString282(), e.RodzajPrzewodu);
                else f.InformacjaDodatkowa += string.Format(LazyString283(), e.RodzajPrzewodu);
            }
            // The source geometry must convert to a curve; the explicit cast throws
            // InvalidCastException when ToGeometry returns another type. Function and route are
            // converted here, and every conduit builder reads them back as f.Function and
            // f.Przebieg.
            return new ConduitRecord((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                (CurveGeometry)GeometryConverter.ToGeometry(e.Geometria), f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu,
                f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu, ConvertBuildingKind(e.Funkcja), ConvertBuildingKind(e.Przebieg));
        }
        /// <summary>
        /// Builds the device intermediate record. A point becomes a two-position line string with
        /// the same position twice, e.g. (10, 20) gives [(10, 20), (10, 20)]. A polygon becomes a
        /// line string over its exterior positions, and its Exterior must be an AbstractRing for
        /// the cast. Any other geometry must convert to a curve, or the cast throws.
        /// </summary>
        private static DeviceRecord CreateDeviceRecord(GESGML.GES_UrzadzenieTechniczneZwiazaneZSiecia e)
        {
            GesutObjectRecord f = CreateGesutRecord(e);
            CurveGeometry geometry = null;
            if (e.Geometria is ATTGML.Geometry.Point point)
            {
                PositionList positions = new PositionList(new List<Position>() { new Position(point.X, point.Y), new Position(point.X, point.Y) });
                geometry = new LineStringGeometry(positions, null, null, null);
            }
            else if (e.Geometria is ATTGML.Geometry.Polygon polygon)
                geometry = new LineStringGeometry(new PositionList(((ATTGML.Geometry.AbstractRing)polygon.Exterior).PosList.ConvertAll(_ => new Position(_.X, _.Y)).ToList()), null, null, null);
            else
                geometry = (CurveGeometry)GeometryConverter.ToGeometry(e.Geometria);
            return new DeviceRecord((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, geometry,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, ConvertBuildingKind(e.KsztaltUrzadz));
        }
        /// <summary>
        /// Height points get only the general record, with no status, operation state or text. Top
        /// and bottom elevations are converted by ConvertDistance, and the elevation itself is
        /// passed as null. The geometry must convert to a point, or the cast throws.
        /// </summary>
        private static GES_Rzedna GESGML_Rzedna(GESGML.GES_PunktOOkreslonejWysokosci e)
        {
            GeneralObjectRecord f = CreateGeneralRecord(e);
            return new GES_Rzedna((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo,
                (PointGeometry)GeometryConverter.ToGeometry(e.Geometria), f.KoniecWersjaObiekt, f.KoniecObiekt,
                GeometryConverter.ConvertDistance(e.RzednaGory), GeometryConverter.ConvertDistance(e.RzednaDolu), null, f.DataPrzyjeciaDoZasobu, f.NumerOperatu);
        }
        /// <summary>
        /// A petrol conduit becomes a special conduit typed Petrol. All other fields come from the
        /// conduit record, plus the diameter.
        /// </summary>
        private static GES_PrzewodSpecjalny GESGML_PrzewodBenzynowy(GESGML.GES_PrzewodBenzynowy e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            return new GES_PrzewodSpecjalny((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, GES_TypSUSP.Petrol, e.Srednica);
        }
        /// <summary>
        /// The heating kind RodzCiep has no target field, so it is appended as text: through
        /// LazyString284 when the text is empty, LazyString285 otherwise. The heating type itself
        /// maps through ConvertBuildingKind.
        /// </summary>
        private static GES_PrzewodCieplowniczy GESGML_PrzewodCieplowniczy(GESGML.GES_PrzewodCieplowniczy e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            if (e.RodzCiep.HasValue)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString284(), e.RodzCiep);
                else f.InformacjaDodatkowa += string.Format(LazyString285(), e.RodzCiep);
            }
            return new GES_PrzewodCieplowniczy((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, ConvertBuildingKind(e.TypCiep), e.Srednica);
        }
        /// <summary>
        /// Lighting use, bundling and wire count are appended as text in that order, each only when
        /// set. The flags count only when true, so null and false add nothing. Example:
        /// Oswietleniowy true and LiczbaPrzewodow 3 with empty text give LazyString286 followed by
        /// the LazyString291 format applied to 3.
        /// </summary>
        private static GES_PrzewodElektroenergetyczny GESGML_PrzewodElektroenergetyczny(GESGML.GES_PrzewodElektroenergetyczny e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            if (e.Oswietleniowy == true)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = LazyString286();
                else f.InformacjaDodatkowa += LazyString287();
            }
            if (e.Wiazka == true)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = LazyString288();
                else f.InformacjaDodatkowa += LazyString289();
            }
            if (e.LiczbaPrzewodow.HasValue)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString290(), e.LiczbaPrzewodow);
                else f.InformacjaDodatkowa += string.Format(LazyString291(), e.LiczbaPrzewodow);
            }
            return new GES_PrzewodElektroenergetyczny((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, ConvertBuildingKind(e.TypElektr));
        }
        private static GES_PrzewodGazowy GESGML_PrzewodGazowy(GESGML.GES_PrzewodGazowy e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            return new GES_PrzewodGazowy((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, ConvertBuildingKind(e.TypGaz), e.Srednica);
        }
        /// <summary>
        /// A sewer conduit defaults to Gravity; only Tloczny equal to true gives Pressure, so null
        /// and false both mean gravity. Diameter and the horizontal and vertical dimensions pass
        /// through unchanged.
        /// </summary>
        private static GES_PrzewodKanalizacyjny GESGML_PrzewodKanalizacyjny(GESGML.GES_PrzewodKanalizacyjny e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            GES_RodzajKanalizacji? rodzaj = GES_RodzajKanalizacji.Gravity;
            if (e.Tloczny == true) rodzaj = GES_RodzajKanalizacji.Pressure;
            return new GES_PrzewodKanalizacyjny((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, ConvertBuildingKind(e.TypKanal), rodzaj, e.Srednica, e.WymiarPoziomy, e.WymiarPionowy);
        }
        /// <summary>
        /// Kerosene-typed special conduit; the GES_PrzewodInny overload below sets Other instead.
        /// </summary>
        private static GES_PrzewodSpecjalny GESGML_PrzewodSpecjalny(GESGML.GES_PrzewodNaftowy e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            return new GES_PrzewodSpecjalny((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, GES_TypSUSP.Kerosene, e.Srednica);
        }
        /// <summary>
        /// Only a fibre-optic wire kind sets the telecom type. Any other kind leaves it null, and
        /// CreateConduitRecord has already written that kind as text. Unlike the power builder, the
        /// bundle flag Wiazka goes to the constructor rather than into the text. The wire count
        /// uses the same two formats as for power conduits.
        /// </summary>
        private static GES_PrzewodTelekomunikacyjny GESGML_PrzewodTelekomunikacyjny(GESGML.GES_PrzewodTelekomunikacyjny e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            GES_TypSUTP? typ = null;
            if (e.RodzajPrzewodu == GESGML.GES_RodzPrzewodu.swiatlowod) typ = GES_TypSUTP.FiberOptic;
            if (e.LiczbaPrzewodow.HasValue)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString290(), e.LiczbaPrzewodow);
                else f.InformacjaDodatkowa += string.Format(LazyString291(), e.LiczbaPrzewodow);
            }
            return new GES_PrzewodTelekomunikacyjny((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria, e.Wiazka,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, typ);
        }
        /// <summary>
        /// The water-supply type maps through ConvertBuildingKind, and the diameter passes through.
        /// </summary>
        private static GES_PrzewodWodociagowy GESGML_PrzewodWodociagowy(GESGML.GES_PrzewodWodociagowy e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            return new GES_PrzewodWodociagowy((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, ConvertBuildingKind(e.TypWodoc), e.Srednica);
        }
        /// <summary>
        /// Unidentified conduits carry no network type, only the diameter.
        /// </summary>
        private static GES_PrzewodNiezidentyfikowany GESGML_PrzewodNiezidentyfikowany(GESGML.GES_PrzewodNiezidentyfikowany e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            return new GES_PrzewodNiezidentyfikowany((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, e.Srednica);
        }
        /// <summary>
        /// Other special conduits get the Other type and the diameter.
        /// </summary>
        private static GES_PrzewodSpecjalny GESGML_PrzewodSpecjalny(GESGML.GES_PrzewodInny e)
        {
            ConduitRecord f = CreateConduitRecord(e);
            return new GES_PrzewodSpecjalny((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status, f.Geometria,
                f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy,
                f.InformacjaDodatkowa, f.RzednaObiektu, f.Function, f.Przebieg, GES_TypSUSP.Other, e.Srednica);
        }
        /// <summary>
        /// Linear accompanying devices get the pipe count appended as text before the casing text.
        /// Each network kind in RodzajSieci is converted one by one, so the list keeps its length
        /// and order, with null for any unlisted kind. Geometry passes through ToGeometry without a
        /// cast.
        /// </summary>
        private static GES_UrzadzeniaTowarzyszczaceLiniowe GESGML_UrzadzenieTowarzyszaceLiniowe(GESGML.GES_ObudowaPrzewodu e)
        {
            GesutObjectRecord f = CreateGesutRecord(e);
            if (e.LiczbaRur.HasValue)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString292(), e.LiczbaRur);
                else f.InformacjaDodatkowa += string.Format(LazyString293(), e.LiczbaRur);
            }
            // kanalTechnologiczny maps to TechnologicalChannel. Every other casing collapses to ProtectiveCasing, so its original
            // value is kept as text.
            if (e.Obudowa.HasValue && e.Obudowa != GESGML.GES_Obudowa.kanalTechnologiczny)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString294(), e.Obudowa);
                else f.InformacjaDodatkowa += string.Format(LazyString295(), e.Obudowa);
            }
            return new GES_UrzadzeniaTowarzyszczaceLiniowe((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                GeometryConverter.ToGeometry(e.Geometria), ConvertBuildingKind(e.Obudowa), f.KoniecWersjaObiekt, f.KoniecObiekt, f.DataPrzyjeciaDoZasobu,
                f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                e.RodzajSieci.ConvertAll(_ => ConvertBuildingKind(_)), e.Srednica, e.WymiarPoziomy, e.WymiarPionowy);
        }
        /// <summary>
        /// Underground structures become other accompanying devices with no shape and a one-element
        /// network list. A null RodzajSieci gives a list holding one null, not an empty list.
        /// </summary>
        private static GES_InneUrzadzeniaTowarzyszace GESGML_InneUrzadzeniaTowarzyszace(GESGML.GES_BudowlaPodziemna e)
        {
            GesutObjectRecord f = CreateGesutRecord(e);
            // Only komoraPodziemna has a distinct target value. Every other structure kind is preserved as
            // text.
            if (e.RodzajBudowli.HasValue && e.RodzajBudowli != GESGML.GES_RodzBud.komoraPodziemna)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString296(), e.RodzajBudowli);
                else f.InformacjaDodatkowa += string.Format(LazyString297(), e.RodzajBudowli);
            }
            return new GES_InneUrzadzeniaTowarzyszace((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                GeometryConverter.ToGeometry(e.Geometria), ConvertBuildingKind(e.RodzajBudowli), f.KoniecWersjaObiekt, f.KoniecObiekt,
                f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                null, new List<GES_RodzajSieci?>() { ConvertBuildingKind(e.RodzajSieci) });
        }
        /// <summary>
        /// Poles and masts are split by kind into three target classes. Lighting kinds become
        /// power-network devices, and telecom masts and towers become telecom devices. Plain and
        /// traction poles, and a pole with no kind, become accompanying devices. Any other kind
        /// returns null.
        /// </summary>
        private static GES_ObiektGESUT GESGML_SlupIMaszt(GESGML.GES_SlupIMaszt e)
        {
            GesutObjectRecord f = CreateGesutRecord(e);
            if (e.RodzajSlup == GESGML.GES_RodzSlup.latarnia || e.RodzajSlup == GESGML.GES_RodzSlup.masztOswietleniowy || e.RodzajSlup == GESGML.GES_RodzSlup.turbinaWiatrowa)
            {
                return new GES_UrzadzeniaSiecElektroenergetyczna((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertDeviceTelecomKind(e.RodzajSlup), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu, null);
            }
            else if (e.RodzajSlup == GESGML.GES_RodzSlup.masztTelekomunikacyjny || e.RodzajSlup == GESGML.GES_RodzSlup.wiezaTelekomunikacyjna)
            {
                return new GES_UrzadzeniaSiecTelekomunikacyjna((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertBuildingKind(e.RodzajSlup), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu, null);
            }
            else if (e.RodzajSlup == GESGML.GES_RodzSlup.slup || e.RodzajSlup == GESGML.GES_RodzSlup.slupLaczony || e.RodzajSlup == GESGML.GES_RodzSlup.slupKratowy
                || e.RodzajSlup == GESGML.GES_RodzSlup.slupTrakcjiKolejowej || e.RodzajSlup == GESGML.GES_RodzSlup.slupTrakcjiTramwajowej || e.RodzajSlup == GESGML.GES_RodzSlup.slupTrakcjiTrolejbusowej
                || !e.RodzajSlup.HasValue)
            {
                return new GES_InneUrzadzeniaTowarzyszace((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertDeviceChannelKind(e.RodzajSlup), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu, null, null);
            }
            else return null;
        }
        /// <summary>
        /// Route, container and diameter have no target fields, so they go into the text first and
        /// appear on whichever class is returned. The device kind is checked before the network:
        /// wlaz becomes a manhole, and studzienka outside sewers becomes an underground chamber.
        /// Otherwise the network chooses the target class and its kind method, with benzynowy,
        /// naftowy and inny sharing the special-network class. A null or unlisted network returns
        /// null.
        /// </summary>
        private static GES_ObiektGESUT GESGML_UrzadzenieTechniczneZwiazaneZSiecia(GESGML.GES_UrzadzenieTechniczneZwiazaneZSiecia e)
        {
            DeviceRecord f = CreateDeviceRecord(e);
            if (e.Przebieg.HasValue)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString298(), e.Przebieg);
                else f.InformacjaDodatkowa += string.Format(LazyString299(), e.Przebieg);
            }
            if (e.Zasobnik.HasValue)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString300(), e.Zasobnik);
                else f.InformacjaDodatkowa += string.Format(LazyString301(), e.Zasobnik);
            }
            if (e.Srednica.HasValue)
            {
                if (string.IsNullOrEmpty(f.InformacjaDodatkowa)) f.InformacjaDodatkowa = string.Format(LazyString302(), e.Srednica);
                else f.InformacjaDodatkowa += string.Format(LazyString303(), e.Srednica);
            }
            // wlaz is tested before any network check, so a manhole in any network, sewers
            // included, is built here with both its shape and its network.
            if (e.RodzajUrzadzenia == GESGML.GES_Urzadz.wlaz)
            {
                return new GES_InneUrzadzeniaTowarzyszace((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), GES_RodzajInneUrzadzTow.ChamberAccessManhole, f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz), new List<GES_RodzajSieci?>() { ConvertBuildingKind(e.RodzajSieci) });
            }
            else if (e.RodzajUrzadzenia == GESGML.GES_Urzadz.studzienka && e.RodzajSieci != GESGML.GES_RodzSieci.kanalizacyjny)
            {
                return new GES_InneUrzadzeniaTowarzyszace((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), GES_RodzajInneUrzadzTow.UndergroundChamber, f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz), new List<GES_RodzajSieci?>() { ConvertBuildingKind(e.RodzajSieci) });
            }
            else if (e.RodzajSieci == GESGML.GES_RodzSieci.wodociagowy)
            {
                return new GES_UrzadzeniaSiecWodociagowa((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertDeviceWaterKind(e.RodzajUrzadzenia), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz));
            }
            else if (e.RodzajSieci == GESGML.GES_RodzSieci.kanalizacyjny)
            {
                return new GES_UrzadzeniaSiecKanalizacyjna((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertDeviceChannelKind(e.RodzajUrzadzenia), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz));
            }
            else if (e.RodzajSieci == GESGML.GES_RodzSieci.elektroenergetyczny)
            {
                return new GES_UrzadzeniaSiecElektroenergetyczna((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertDeviceElectricKind(e.RodzajUrzadzenia), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz));
            }
            else if (e.RodzajSieci == GESGML.GES_RodzSieci.cieplowniczy)
            {
                return new GES_UrzadzeniaSiecCieplownicza((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertDeviceHeatKind(e.RodzajUrzadzenia), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz));
            }
            else if (e.RodzajSieci == GESGML.GES_RodzSieci.gazowy)
            {
                return new GES_UrzadzeniaSiecGazowa((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertDeviceGasKind(e.RodzajUrzadzenia), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz));
            }
            else if (e.RodzajSieci == GESGML.GES_RodzSieci.benzynowy || e.RodzajSieci == GESGML.GES_RodzSieci.naftowy || e.RodzajSieci == GESGML.GES_RodzSieci.inny)
            {
                // Special-network devices use the GES_Urzadz overload of ConvertBuildingKind, so
                // every non-null device kind becomes TechnicalDevice.
                return new GES_UrzadzeniaTechniczneSieciSpecjalnej((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertBuildingKind(e.RodzajUrzadzenia), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz));
            }
            else if (e.RodzajSieci == GESGML.GES_RodzSieci.telekomunikacyjny)
            {
                return new GES_UrzadzeniaSiecTelekomunikacyjna((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), ConvertDeviceTelecomKind(e.RodzajUrzadzenia), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz));
            }
            else if (e.RodzajSieci == GESGML.GES_RodzSieci.niezidentyfikowany)
            {
                // Unidentified devices take no device-kind argument; only the shape is passed.
                return new GES_UrzadzenieNiezidentyfikowane((GES_IdentyfikatorIIP)f.IdIIP, f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                    GeometryConverter.ToGeometry(e.Geometria), f.KoniecWersjaObiekt, f.KoniecObiekt,
                    f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu,
                    ConvertBuildingKind(e.KsztaltUrzadz));
            }
            else return null;
        }
        private static GES_InneUrzadzeniaTowarzyszace GESGML_InneUrzadzeniaTowarzyszace(GESGML.GES_UrzadzenieTechniczneZwiazaneZSiecia e)
        {
            DeviceRecord f;
            // Returns null for non-power networks and for (ground) transformer stations. Anything
            // else, such as the pole transformer station the loop hands in, becomes an accompanying
            // device of the pole kind beside the device itself, under a local id of its own, since
            // under the device's id it would replace the device in the data set.
            if (e.RodzajSieci != GESGML.GES_RodzSieci.elektroenergetyczny || e.RodzajUrzadzenia == GESGML.GES_Urzadz.stacjaTransformatorowa) return null;
            f = CreateDeviceRecord(e);
            // The GUID changes only the local id; namespace and version id are copied from the
            // source IIP id. The kind is always OverheadLinePole, so the finalize pass later turns
            // a curve or polygon geometry into points. Shape and network list are null.
            return new GES_InneUrzadzeniaTowarzyszace(new GES_IdentyfikatorIIP(Guid.NewGuid().ToString(), e.IdIIP.PrzestrzenNazw, e.IdIIP.WersjaId), f.StartObiekt, f.StartWersjaObiekt, f.Zrodlo, f.Status,
                GeometryConverter.ToGeometry(e.Geometria), GES_RodzajInneUrzadzTow.OverheadLinePole, f.KoniecWersjaObiekt, f.KoniecObiekt,
                f.DataPrzyjeciaDoZasobu, f.NumerOperatu, f.Eksploatacja, f.Wladajacy, f.IdBranzowy, f.InformacjaDodatkowa, f.RzednaObiektu, null, null);
        }

        /// <summary>
        /// Builds a presentation from its GmlId and KodKarto, each geometry converted, the rotation
        /// in radians, each label converted, and one object link from ConvertObjectReferenceList. A
        /// missing Geom gives a null geometry list rather than an empty one.
        /// </summary>
        public static PrezentacjaGraficzna BuildPresentation(MP.KR_ObiektKarto e)
        {
            var f = new PrezentacjaGraficzna(e.GmlId,
              e.KodKarto,
              null, e?.Geom?.Select(_ => GeometryConverter.ToGeometry(_)).ToList(),
             e?.KatObrotu * d2r, null, e.Etykieta.ConvertAll(ConvertLabel), ConvertObjectReferenceList(e.ObiektPrzedstawiany));
            // The name is the first label text that is neither null nor empty; null labels are
            // skipped through the ?. access. The name stays null when there are no labels or every
            // text is empty.
            f.Name = e.Etykieta.FirstOrDefault(_ => !string.IsNullOrEmpty(_?.Tekst))?.Tekst;
            return f;
        }

        /// <summary>
        /// Replacement table for presentation codes that no type-based group in
        /// ConvertAndFinalizeFeatures matched. A key maps to its replacement whatever the target's
        /// type, and many keys share one value. The collection initializer calls Add for each
        /// entry, so every key must be distinct and non-null, or class initialization throws.
        /// </summary>
        private static Dictionary<string, string> Zamiana_blednych_targetow = new Dictionary<string, string>()
        {
            { LazyString304(), LazyString305() },
            { LazyString306(), LazyString305() },
            { LazyString307(), LazyString305() },
            { LazyString308(), LazyString305() },
            { LazyString309(), LazyString10() },
            { LazyString310(), LazyString10() },
            { LazyString311(), LazyString312() },
            { LazyString313(), LazyString312() },
            { LazyString314(), LazyString312() },
            { LazyString315(), LazyString312() },
            { LazyString316(), LazyString317() },
            { LazyString318(), LazyString317() },
            { LazyString319(), LazyString317() },
            { LazyString320(), LazyString321() },
            { LazyString322(), LazyString321() },
            { LazyString323(), LazyString246() },
            { LazyString324(), LazyString246() },
            { LazyString325(), LazyString10() },
            { LazyString326(), LazyString10() },
            { LazyString327(), LazyString328() },
            { LazyString329(), LazyString328() },
            { LazyString330(), LazyString328() },
            { LazyString331(), LazyString328() },
            { LazyString332(), LazyString312() },
            { LazyString333(), LazyString312() },
            { LazyString334(), LazyString312() },
            { LazyString335(), LazyString317() },
            { LazyString336(), LazyString317() },
            { LazyString337(), LazyString317() },
            { LazyString338(), LazyString255() },
            { LazyString339(), LazyString255() },
            { LazyString340(), LazyString10() },
            { LazyString341(), LazyString342() },
            { LazyString343(), LazyString342() },
            { LazyString344(), LazyString342() },
            { LazyString345(), LazyString342() },
            { LazyString346(), LazyString342() },
            { LazyString347(), LazyString342() },
            { LazyString348(), LazyString342() },
            { LazyString349(), LazyString350() },
            { LazyString351(), LazyString350() },
            { LazyString352(), LazyString312() },
            { LazyString353(), LazyString312() },
            { LazyString354(), LazyString317() },
            { LazyString355(), LazyString356() },
            { LazyString357(), LazyString247() },
            { LazyString358(), LazyString317() },
            { LazyString359(), LazyString317() },
            { LazyString360(), LazyString247() },
            { LazyString361(), LazyString250() },
            { LazyString362(), LazyString250() },
            { LazyString363(), LazyString247() },
            { LazyString364(), LazyString247() },
            { LazyString365(), LazyString10() },
            { LazyString366(), LazyString367() },
            { LazyString368(), LazyString367() },
            { LazyString369(), LazyString367() },
            { LazyString370(), LazyString367() },
            { LazyString371(), LazyString312() },
            { LazyString372(), LazyString312() },
            { LazyString373(), LazyString317() },
            { LazyString374(), LazyString375() },
            { LazyString376(), LazyString317() },
            { LazyString377(), LazyString317() },
            { LazyString378(), LazyString256() },
            { LazyString379(), LazyString256() },
            { LazyString380(), LazyString260() },
            { LazyString381(), LazyString382() },
            { LazyString383(), LazyString10() },
            { LazyString384(), LazyString385() },
            { LazyString386(), LazyString385() },
            { LazyString387(), LazyString385() },
            { LazyString388(), LazyString385() },
            { LazyString389(), LazyString312() },
            { LazyString390(), LazyString312() },
            { LazyString391(), LazyString317() },
            { LazyString392(), LazyString232() },
            { LazyString393(), LazyString394() },
            { LazyString395(), LazyString396() },
            { LazyString397(), LazyString232() },
            { LazyString398(), LazyString399() },
            { LazyString400(), LazyString401() },
            { LazyString402(), LazyString401() },
            { LazyString403(), LazyString404() },
            { LazyString405(), LazyString257() },
            { LazyString406(), LazyString257() },
            { LazyString407(), LazyString10() },
            { LazyString408(), LazyString305() },
            { LazyString409(), LazyString305() },
            { LazyString410(), LazyString305() },
            { LazyString411(), LazyString305() },
            { LazyString412(), LazyString312() },
            { LazyString413(), LazyString312() },
            { LazyString414(), LazyString317() },
            { LazyString415(), LazyString317() },
            { LazyString416(), LazyString317() },
            { LazyString417(), LazyString246() },
            { LazyString418(), LazyString246() },
            { LazyString419(), LazyString10() },
            { LazyString420(), LazyString421() },
            { LazyString422(), LazyString421() },
            { LazyString423(), LazyString421() },
            { LazyString424(), LazyString421() },
            { LazyString425(), LazyString350() },
            { LazyString426(), LazyString350() },
            { LazyString427(), LazyString312() },
            { LazyString428(), LazyString312() },
            { LazyString429(), LazyString317() },
            { LazyString430(), LazyString251() },
            { LazyString431(), LazyString432() },
            { LazyString433(), LazyString317() },
            { LazyString434(), LazyString317() },
            { LazyString435(), LazyString264() },
            { LazyString436(), LazyString264() },
            { LazyString437(), LazyString10() },
            { LazyString438(), LazyString439() },
            { LazyString440(), LazyString439() },
            { LazyString441(), LazyString439() },
            { LazyString442(), LazyString439() },
            { LazyString443(), LazyString312() },
            { LazyString444(), LazyString312() },
            { LazyString445(), LazyString317() },
            { LazyString446(), LazyString447() },
            { LazyString448(), LazyString449() },
            { LazyString450(), LazyString451() },
            { LazyString452(), LazyString453() },
            { LazyString454(), LazyString317() },
            { LazyString455(), LazyString317() },
            { LazyString456(), LazyString258() },
            { LazyString457(), LazyString258() },
            { LazyString458(), LazyString459() },
            { LazyString460(), LazyString10() },
            { LazyString461(), LazyString462() },
            { LazyString463(), LazyString462() },
            { LazyString464(), LazyString462() },
            { LazyString465(), LazyString462() },
            { LazyString466(), LazyString312() },
            { LazyString467(), LazyString312() },
            { LazyString468(), LazyString317() },
            { LazyString469(), LazyString317() },
            { LazyString470(), LazyString317() },
            { LazyString471(), LazyString252() },
            { LazyString472(), LazyString252() },
            { LazyString473(), LazyString10() },
            { LazyString474(), LazyString305() },
            { LazyString475(), LazyString305() },
            { LazyString476(), LazyString305() },
            { LazyString477(), LazyString305() },
            { LazyString478(), LazyString312() },
            { LazyString479(), LazyString312() },
            { LazyString480(), LazyString317() },
            { LazyString481(), LazyString317() },
            { LazyString482(), LazyString317() },
            { LazyString483(), LazyString246() },
            { LazyString484(), LazyString246() },
            { LazyString485(), LazyString10() },
            { LazyString486(), LazyString350() },
            { LazyString487(), LazyString488() },
            { LazyString489(), LazyString488() },
            { LazyString490(), LazyString488() },
            { LazyString491(), LazyString488() },
            { LazyString492(), LazyString488() },
            { LazyString493(), LazyString488() },
            { LazyString494(), LazyString488() },
            { LazyString495(), LazyString10() },
            { LazyString496(), LazyString497() },
            { LazyString498(), LazyString499() },
            { LazyString500(), LazyString501() },
            { LazyString502(), LazyString501() },
            { LazyString503(), LazyString504() },
            { LazyString505(), LazyString504() },
            { LazyString506(), LazyString504() },
            { LazyString507(), LazyString504() },
            { LazyString508(), LazyString504() },
            { LazyString509(), LazyString510() },
            { LazyString511(), LazyString512() },
            { LazyString513(), LazyString512() },
            { LazyString514(), LazyString501() },
            { LazyString515(), LazyString501() },
            { LazyString516(), LazyString501() },
            { LazyString517(), LazyString504() },
            { LazyString518(), LazyString504() },
            { LazyString519(), LazyString504() },
            { LazyString520(), LazyString497() },
            { LazyString521(), LazyString504() },
            { LazyString522(), LazyString504() },
            { LazyString523(), LazyString504() },
            { LazyString524(), LazyString342() },
            { LazyString525(), LazyString421() },
            { LazyString526(), LazyString350() },
            { LazyString527(), LazyString350() },
            { LazyString528(), LazyString350() },
            { LazyString529(), LazyString350() },
            { LazyString530(), LazyString312() },
            { LazyString531(), LazyString312() },
            { LazyString532(), LazyString312() },
            { LazyString533(), LazyString312() },
            { LazyString534(), LazyString312() },
            { LazyString535(), LazyString312() },
            { LazyString536(), LazyString312() },
            { LazyString537(), LazyString312() },
            { LazyString538(), LazyString312() },
            { LazyString539(), LazyString312() },
            { LazyString540(), LazyString312() },
            { LazyString541(), LazyString312() },
            { LazyString542(), LazyString312() },
            { LazyString543(), LazyString312() },
            { LazyString544(), LazyString312() },
            { LazyString545(), LazyString312() },
            { LazyString546(), LazyString312() },
            { LazyString547(), LazyString312() },
            { LazyString548(), LazyString312() },
            { LazyString549(), LazyString312() },
            { LazyString550(), LazyString488() },
            { LazyString551(), LazyString317() },
            { LazyString552(), LazyString317() },
            { LazyString553(), LazyString317() },
            { LazyString554(), LazyString317() },
            { LazyString555(), LazyString317() },
            { LazyString556(), LazyString317() },
            { LazyString557(), LazyString317() },
            { LazyString558(), LazyString317() },
            { LazyString559(), LazyString317() },
            { LazyString560(), LazyString317() },
            { LazyString561(), LazyString317() },
            { LazyString562(), LazyString317() },
            { LazyString563(), LazyString317() },
            { LazyString564(), LazyString317() },
            { LazyString565(), LazyString317() },
            { LazyString566(), LazyString317() },
            { LazyString567(), LazyString317() },
            { LazyString568(), LazyString317() },
            { LazyString569(), LazyString317() },
            { LazyString570(), LazyString317() },
            { LazyString571(), LazyString317() },
            { LazyString572(), LazyString321() },
            { LazyString573(), LazyString321() },
            { LazyString574(), LazyString246() },
            { LazyString575(), LazyString255() },
            { LazyString576(), LazyString247() },
            { LazyString577(), LazyString260() },
            { LazyString578(), LazyString257() },
            { LazyString579(), LazyString246() },
            { LazyString580(), LazyString264() },
            { LazyString581(), LazyString258() },
            { LazyString582(), LazyString252() },
            { LazyString583(), LazyString246() },
            { LazyString584(), LazyString246() },
            { LazyString585(), LazyString255() },
            { LazyString586(), LazyString247() },
            { LazyString587(), LazyString260() },
            { LazyString588(), LazyString257() },
            { LazyString589(), LazyString246() },
            { LazyString590(), LazyString264() },
            { LazyString591(), LazyString258() },
            { LazyString592(), LazyString252() },
            { LazyString593(), LazyString246() },
        };

        /// <summary>
        /// Intermediate holder for the general fields; it passes every argument unchanged to the
        /// base constructor. CreateGeneralRecord returns it, and callers read its properties back.
        /// </summary>
        private class GeneralObjectRecord : GES_OgolnyObiekt
        {
            public GeneralObjectRecord(GES_IdentyfikatorIIP idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo,
                DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null)
                : base(idIIP, startObiekt, startWersjaObiekt, zrodlo, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu)
            {
            }
        }

        /// <summary>
        /// Intermediate GESUT holder. Builders extend its InformacjaDodatkowa and then copy its
        /// fields into the final class.
        /// </summary>
        private class GesutObjectRecord : GES_ObiektGESUT
        {
            public GesutObjectRecord(GES_IdentyfikatorIIP idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status,
                DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null,
                GES_Eksploatacja? eksploatacja = null, string wladajacy = null, string idBranzowy = null, string informacjaDodatkowa = null,
                ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = null)
                : base(idIIP, startObiekt, startWersjaObiekt, zrodlo, status, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu,
                      eksploatacja, wladajacy, idBranzowy, informacjaDodatkowa, rzednaObiektu)
            {
            }
        }

        /// <summary>
        /// Intermediate conduit holder. Label and KodKarto are overridden to return null, so the
        /// record carries neither. Builders copy its fields, including Function and Przebieg, into
        /// the final conduit class.
        /// </summary>
        private class ConduitRecord : GES_Przewod
        {
            public override string Label => null;

            public override GMLLib2.GML.Geometry.KodKarto? KodKarto => null;

            public ConduitRecord(GES_IdentyfikatorIIP idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status,
                CurveGeometry geometria, DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null,
                string numerOperatu = null, GES_Eksploatacja? eksploatacja = null, string wladajacy = null, string idBranzowy = null,
                string informacjaDodatkowa = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = null, GES_Funkcja? funkcja = null,
                GES_Przebieg? przebieg = null)
                : base(idIIP, startObiekt, startWersjaObiekt, zrodlo, status, geometria, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu,
                      numerOperatu, eksploatacja, wladajacy, idBranzowy, informacjaDodatkowa, rzednaObiektu, funkcja, przebieg)
            {
            }
        }

        /// <summary>
        /// Intermediate device holder with KodKarto overridden to null. It adds the device shape to
        /// the GESUT fields and is read back by the network-device builders.
        /// </summary>
        private class DeviceRecord : GES_UrzadzenieZwiazaneZPrzewodami
        {
            public override GMLLib2.GML.Geometry.KodKarto? KodKarto => null;

            public DeviceRecord(GES_IdentyfikatorIIP idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, GES_Zrodlo? zrodlo, GES_Status? status,
                CurveGeometry geometria, DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null,
                string numerOperatu = null, GES_Eksploatacja? eksploatacja = null, string wladajacy = null, string idBranzowy = null,
                string informacjaDodatkowa = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzednaObiektu = null, GES_KsztaltUrzadz? ksztaltUrzadz = null)
                : base(idIIP, startObiekt, startWersjaObiekt, zrodlo, status, geometria, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu,
                      numerOperatu, eksploatacja, wladajacy, idBranzowy, informacjaDodatkowa, rzednaObiektu, ksztaltUrzadz)
            {
            }
        }
    }
}
