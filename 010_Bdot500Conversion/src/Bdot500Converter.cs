/*
 * Converts BDOT500 features from the GMLLib object model into GMLLib2 feature objects and collects
 * them in a GMLLib2 feature collection. ConvertFeatureCollection walks the source features and
 * sends each one to a per-type converter chosen by its runtime type. It adds the results, then
 * resolves references once at the end. ConvertFeatureCollectionWithText runs that pass, then
 * reworks the cartographic presentations, stamps version times and adjusts rotation angles. Each
 * per-type converter starts from ToBaseObject, which gathers the identifier, lifecycle dates,
 * source and a text summary, then picks a target class and kind through the small enum mapping
 * methods. Geometry goes through GeometryConverter, except for label points, top-of-slope points
 * and fence lines, which are built in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using App.Resources;

using GMLLib.BDOT500;
using GMLLib.BDOT500.Budowle;
using GMLLib.BDOT500.Inne;
using GMLLib.BDOT500.Komunikacja;
using GMLLib.BDOT500.PokrycieTerenu;
using GMLLib.BDOT500.RzezbaTerenu;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;

using GMLLib2.BDOT500;
using RcnDataset = GMLLib2.GML.FeatureCollection;
using RcnFeature = GMLLib2.GML.FeatureMember;
using AddressGeometry = Temporal.Point;
using BlockGeometry = Temporal.PolygonSurface;
using PolylineGeometry = Temporal.CurveGeometry;
using Position = App.Geometry.Position;
using PositionList = App.Geometry.PositionList;

namespace Bdot500Conversion
{
    /// <summary>
    /// Konwersja danych BDOT500 z modelu GMLLib do modelu GMLLib2
    /// </summary>
    public static partial class Bdot500Converter
    {
        // Konwersja Identyfikatora
        public static GMLLib2.BDOT500.OT_IdentyfikatorIIP ToIdentifier(GMLLib.ModelPodstawowy.BT_Identyfikator source)
        {
            // A null identifier gives a null result, so ToBaseObject can pass an unset IdIIP
            // straight through without its own check.
            if (source == null)
                return null;

            // LokalnyId, PrzestrzenNazw and WersjaId are passed in that order.
            // ConvertFeatureCollectionWithText later overwrites WersjaId on every versioned object
            // with the conversion time.
            return new GMLLib2.BDOT500.OT_IdentyfikatorIIP(source.LokalnyId, source.PrzestrzenNazw, source.WersjaId);
        }


        // Konwersja identyfikatora do referencji
        public static GMLLib2.GML.Reference<GMLLib2.BDOT500.PrezentacjaGraficzna, GMLLib2.BDOT500.OT_ObiektBDOT500> ToReference(GMLLib.ModelPodstawowy.BT_ReferencjaDoObiektu source)
        {
            // Returns null both for a missing reference and for one whose IdIIP is unset, so a
            // null result does not say which of the two happened.
            if (source == null)
                return null;

            // The link target comes from IdIIP.ToGmlid() as a simple XLink.
            // ConvertFeatureCollection later tests this Href to decide whether a presentation is
            // kept, and ConvertFeatureCollectionWithText reads its TargetId to find the shown
            // object.
            if (source.IdIIP != null)
                return new GMLLib2.GML.Reference<GMLLib2.BDOT500.PrezentacjaGraficzna, GMLLib2.BDOT500.OT_ObiektBDOT500>(new GMLLib2.GML.XLink(source.IdIIP.ToGmlid(), GMLLib2.GML.XLinkType.simple), LazyStringTable.LazyString1());

            return null;
        }

        /// <summary>
        /// Picks the first entry that carries an IdIIP and ignores every later one. For a list of
        /// [entry without IdIIP, A, B] the reference points at A. An empty list, or one where no
        /// entry has an IdIIP, gives null. Entries are dereferenced without a null check, so the
        /// list must not hold null items.
        /// </summary>
        public static GMLLib2.GML.Reference<GMLLib2.BDOT500.PrezentacjaGraficzna, GMLLib2.BDOT500.OT_ObiektBDOT500> ToFirstReference(List<GMLLib.ModelPodstawowy.BT_ReferencjaDoObiektu> source)
        {
            if (source == null)
                return null;

            foreach (var ReferencjaDoObiektu in source)
            {
                // Builds the same XLink form as ToReference, so references from either path can be
                // read the same way by the later Href and TargetId lookups.
                if (ReferencjaDoObiektu.IdIIP != null)
                    return new GMLLib2.GML.Reference<GMLLib2.BDOT500.PrezentacjaGraficzna, GMLLib2.BDOT500.OT_ObiektBDOT500>(new GMLLib2.GML.XLink(ReferencjaDoObiektu.IdIIP.ToGmlid(), GMLLib2.GML.XLinkType.simple), LazyStringTable.LazyString1());
            }

            return null;
        }


        // Konwersja katalogów
        public static OT_Zrodlo? ToSource(BDZ_Zrodlo? value)
        {
            // The switch is on a nullable enum. A null value matches no case and, like any
            // unlisted member, reaches the final return null.
            switch (value)
            {
                case BDZ_Zrodlo.pomiarNaOsnowe: return OT_Zrodlo.DirectMeasurement;
                case BDZ_Zrodlo.digitalizacjaIWektoryzacja: return OT_Zrodlo.Vectorization;
                case BDZ_Zrodlo.fotogrametria: return OT_Zrodlo.PhotogrammetricMeasurement;
                case BDZ_Zrodlo.pomiarWOparciuOElementyMapy: return OT_Zrodlo.DirectMeasurementToTerrainDetail;
                case BDZ_Zrodlo.inne: return OT_Zrodlo.Other;
                case BDZ_Zrodlo.nieokreslone: return OT_Zrodlo.Undetermined;
                // niepoprawne has no counterpart and is mapped to Other. ToBaseObject
                // records the original source in the additional information.
                case BDZ_Zrodlo.niepoprawne: return OT_Zrodlo.Other;
            }

            return null;
        }

        /// <summary>
        /// Maps only the natural and artificial height-point kinds. Any other kind, or null, gives
        /// null, and ToElevationPoint passes that null on as the kind of the OT_Rzedna.
        /// </summary>
        public static OT_RodzajRzednej? ToElevationKind(BDZ_RodzajPunktu? value)
        {
            switch (value)
            {
                case BDZ_RodzajPunktu.punktWysokosciowyNaturalny: return OT_RodzajRzednej.NaturalLevel;
                case BDZ_RodzajPunktu.punktWysokosciowySztuczny: return OT_RodzajRzednej.ArtificialLevel;
            }

            return null;
        }

        /// <summary>
        /// Several source kinds share one target: kladka and inna both become OtherTransportObject.
        /// ToEngineeringStructure uses this mapping, and an unlisted or null kind gives the
        /// resulting OT_Komunikacja a null kind.
        /// </summary>
        public static OT_RodzajKomunikacja? ToEngineeringCommKind(BDZ_RodzajBudInz? value)
        {
            switch (value)
            {
                case BDZ_RodzajBudInz.estakada: return OT_RodzajKomunikacja.Overpass;
                case BDZ_RodzajBudInz.kladka: return OT_RodzajKomunikacja.OtherTransportObject;
                case BDZ_RodzajBudInz.most: return OT_RodzajKomunikacja.Bridge;
                case BDZ_RodzajBudInz.wiadukt: return OT_RodzajKomunikacja.Viaduct;
                case BDZ_RodzajBudInz.inna: return OT_RodzajKomunikacja.OtherTransportObject;
            }

            return null;
        }

        /// <summary>
        /// Both weir kinds, jazRuchomyLubZastawkaPietrzaca and jazStaly, become Weir, so the target
        /// no longer records which kind of weir it was.
        /// </summary>
        public static OT_RodzajWody? ToHydroWaterKind(BDZ_RodzajBudHydro? value)
        {
            switch (value)
            {
                case BDZ_RodzajBudHydro.jazRuchomyLubZastawkaPietrzaca: return OT_RodzajWody.Weir;
                case BDZ_RodzajBudHydro.jazStaly: return OT_RodzajWody.Weir;
                case BDZ_RodzajBudHydro.sluza: return OT_RodzajWody.Lock;
                case BDZ_RodzajBudHydro.zapora: return OT_RodzajWody.Dam;
                case BDZ_RodzajBudHydro.inna: return OT_RodzajWody.OtherWaterObject;
            }

            return null;
        }

        /// <summary>
        /// Only ostroga has a water counterpart. ToReinforcement calls this for every kind other
        /// than scianaOporowa, so any other reinforcement kind becomes an OT_Wody whose kind is
        /// null.
        /// </summary>
        public static OT_RodzajWody? ToReinforcementWaterKind(BDZ_RodzajUmocn? value)
        {
            switch (value)
            {
                case BDZ_RodzajUmocn.ostroga: return OT_RodzajWody.Groyne;
            }

            return null;
        }

        /// <summary>
        /// Only basen, placGierZabaw and placSportowy get a target of their own. The seven other
        /// listed kinds, inna included, all collapse into OtherSportsFacility.
        /// </summary>
        public static OT_RodzajObiektuSport? ToSportKind(BDZ_RodzajBudSport? value)
        {
            switch (value)
            {
                case BDZ_RodzajBudSport.basen: return OT_RodzajObiektuSport.OutdoorPool;
                case BDZ_RodzajBudSport.bieznia: return OT_RodzajObiektuSport.OtherSportsFacility;
                case BDZ_RodzajBudSport.kortTenisowy: return OT_RodzajObiektuSport.OtherSportsFacility;
                case BDZ_RodzajBudSport.placGierZabaw: return OT_RodzajObiektuSport.Playground;
                case BDZ_RodzajBudSport.placSportowy: return OT_RodzajObiektuSport.SportsPitch;
                case BDZ_RodzajBudSport.skoczniaNarciarska: return OT_RodzajObiektuSport.OtherSportsFacility;
                case BDZ_RodzajBudSport.sztucznyStok: return OT_RodzajObiektuSport.OtherSportsFacility;
                case BDZ_RodzajBudSport.torSaneczkowy: return OT_RodzajObiektuSport.OtherSportsFacility;
                case BDZ_RodzajBudSport.torZuzlowy: return OT_RodzajObiektuSport.OtherSportsFacility;
                case BDZ_RodzajBudSport.inna: return OT_RodzajObiektuSport.OtherSportsFacility;
            }

            return null;
        }

        /// <summary>
        /// One target per tall technical structure kind, with inna as OtherStructure. A null or
        /// unlisted kind gives null.
        /// </summary>
        public static OT_RodzajBudowli? ToTechnicalStructureKind(BDZ_RodzajBudTechn? value)
        {
            switch (value)
            {
                case BDZ_RodzajBudTechn.chlodniaKominowa: return OT_RodzajBudowli.CoolingTower;
                case BDZ_RodzajBudTechn.kominPrzemyslowy: return OT_RodzajBudowli.IndustrialChimney;
                case BDZ_RodzajBudTechn.wiezaCisnien: return OT_RodzajBudowli.WaterTower;
                case BDZ_RodzajBudTechn.wiezaPrzeciwpozarowa: return OT_RodzajBudowli.FireTower;
                case BDZ_RodzajBudTechn.wiezaSzybuKopalnianego: return OT_RodzajBudowli.MineShaftTower;
                case BDZ_RodzajBudTechn.wiezaWidokowa: return OT_RodzajBudowli.ObservationTower;
                case BDZ_RodzajBudTechn.inna: return OT_RodzajBudowli.OtherStructure;
            }

            return null;
        }

        /// <summary>
        /// ToOrientationMarker uses this for every kind except pomostLubMolo. murHistoryczny and
        /// inny share OtherStructure. A kind not listed here still produces an OT_Budowle, but with
        /// a null kind.
        /// </summary>
        public static OT_RodzajBudowli? ToOrientationStructureKind(BDZ_RodzajObOrient? value)
        {
            switch (value)
            {
                case BDZ_RodzajObOrient.figuraKapliczkaKrzyzPrzydrozny: return OT_RodzajBudowli.Figure;
                case BDZ_RodzajObOrient.fontanna: return OT_RodzajBudowli.Fountain;
                case BDZ_RodzajObOrient.murHistoryczny: return OT_RodzajBudowli.OtherStructure;
                case BDZ_RodzajObOrient.pomnik: return OT_RodzajBudowli.Monument;
                case BDZ_RodzajObOrient.ruinaZabytkowa: return OT_RodzajBudowli.HistoricRuin;
                case BDZ_RodzajObOrient.inny: return OT_RodzajBudowli.OtherStructure;
            }

            return null;
        }

        /// <summary>
        /// nasyp and wykop are listed as ReinforcedSlope, but ToEmbankment replaces the value for
        /// these two kinds based on the material. Only the two skarpa kinds keep the result of this
        /// mapping. walPrzeciwpowodziowy and grobla give null here and go through
        /// ToEmbankmentWaterKind instead.
        /// </summary>
        public static OT_RodzajSkarpy? ToEmbankmentKind(BDZ_RodzajBudZiemn? value)
        {
            switch (value)
            {
                case BDZ_RodzajBudZiemn.nasyp: return OT_RodzajSkarpy.ReinforcedSlope;
                case BDZ_RodzajBudZiemn.skarpaUmocniona: return OT_RodzajSkarpy.ReinforcedSlope;
                case BDZ_RodzajBudZiemn.skarpaNieumocniona: return OT_RodzajSkarpy.UnreinforcedSlope;
                case BDZ_RodzajBudZiemn.wykop: return OT_RodzajSkarpy.ReinforcedSlope;
            }

            return null;
        }

        /// <summary>
        /// Covers only the two earthwork kinds that ToEmbankment turns into water objects. The
        /// slope kinds give null here.
        /// </summary>
        public static OT_RodzajWody? ToEmbankmentWaterKind(BDZ_RodzajBudZiemn? value)
        {
            switch (value)
            {
                case BDZ_RodzajBudZiemn.walPrzeciwpowodziowy: return OT_RodzajWody.FloodEmbankment;
                case BDZ_RodzajBudZiemn.grobla: return OT_RodzajWody.Dyke;
            }

            return null;
        }

        /// <summary>
        /// scianaOporowa is the only kind mapped here. It is also the only kind that
        /// ToReinforcement sends down its OT_Budowle branch.
        /// </summary>
        public static OT_RodzajBudowli? ToReinforcementStructureKind(BDZ_RodzajUmocn? value)
        {
            switch (value)
            {
                case BDZ_RodzajUmocn.scianaOporowa: return OT_RodzajBudowli.RetainingWall;
            }

            return null;
        }

        /// <summary>
        /// All three track kinds (railway, metro and tram) collapse into Track, so the converted
        /// object cannot tell them apart.
        /// </summary>
        public static OT_RodzajKomunikacja? ToTrackCommKind(BDZ_RodzajTor? value)
        {
            switch (value)
            {
                case BDZ_RodzajTor.torKolejowy: return OT_RodzajKomunikacja.Track;
                case BDZ_RodzajTor.torMetra: return OT_RodzajKomunikacja.Track;
                case BDZ_RodzajTor.torTramwajowy: return OT_RodzajKomunikacja.Track;
            }

            return null;
        }

        /// <summary>
        /// Groups the source materials. bruk, klinkier and both kostka kinds become PavingBlocks.
        /// stabilizowanaZwiremLubZuzlem, tluczen and zwir become GravelOrCrushedStone. ToRoadway,
        /// ToPedestrianBikePath and ToSquare all share this mapping.
        /// </summary>
        public static OT_RodzajNawierzchni? ToSurfaceKind(BDZ_RodzNaw? value)
        {
            switch (value)
            {
                case BDZ_RodzNaw.beton: return OT_RodzajNawierzchni.Concrete;
                case BDZ_RodzNaw.bruk: return OT_RodzajNawierzchni.PavingBlocks;
                case BDZ_RodzNaw.gruntNaturalny: return OT_RodzajNawierzchni.NaturalGround;
                case BDZ_RodzNaw.klinkier: return OT_RodzajNawierzchni.PavingBlocks;
                case BDZ_RodzNaw.kostkaKamienna: return OT_RodzajNawierzchni.PavingBlocks;
                case BDZ_RodzNaw.kostkaPrefabrykowana: return OT_RodzajNawierzchni.PavingBlocks;
                case BDZ_RodzNaw.masaBitumiczna: return OT_RodzajNawierzchni.MasticAsphalt;
                case BDZ_RodzNaw.plytyBetonowe: return OT_RodzajNawierzchni.ConcreteSlabs;
                case BDZ_RodzNaw.stabilizowanaZwiremLubZuzlem: return OT_RodzajNawierzchni.GravelOrCrushedStone;
                case BDZ_RodzNaw.tluczen: return OT_RodzajNawierzchni.GravelOrCrushedStone;
                case BDZ_RodzNaw.zwir: return OT_RodzajNawierzchni.GravelOrCrushedStone;
                case BDZ_RodzNaw.inny: return OT_RodzajNawierzchni.OtherSurface;
            }

            return null;
        }

        /// <summary>
        /// Both underground levels map to podPowierzchniaGruntu, so the depth is lost. Each level
        /// above ground keeps its own number; for example, pierwszyPoziomPonadPowierzchniaGruntu
        /// becomes ponadPowierzchniaGruntuPoziom1.
        /// </summary>
        public static OT_PolozenieCiaguKomunikacyjnego? ToLevel(BDZ_Poziom? value)
        {
            switch (value)
            {
                case BDZ_Poziom.drugiPoziomPodPowierzchniaGruntu: return OT_PolozenieCiaguKomunikacyjnego.podPowierzchniaGruntu;
                case BDZ_Poziom.pierwszyPoziomPodPowierzchniaGruntu: return OT_PolozenieCiaguKomunikacyjnego.podPowierzchniaGruntu;
                case BDZ_Poziom.naPowierzchniGruntu: return OT_PolozenieCiaguKomunikacyjnego.naPowierzchniGruntu;
                case BDZ_Poziom.pierwszyPoziomPonadPowierzchniaGruntu: return OT_PolozenieCiaguKomunikacyjnego.ponadPowierzchniaGruntuPoziom1;
                case BDZ_Poziom.drugiPoziomPonadPowierzchniaGruntu: return OT_PolozenieCiaguKomunikacyjnego.ponadPowierzchniaGruntuPoziom2;
                case BDZ_Poziom.trzeciPoziomPonadPowierzchniaGruntu: return OT_PolozenieCiaguKomunikacyjnego.ponadPowierzchniaGruntuPoziom3;
                case BDZ_Poziom.czwartyPoziomPonadPowierzchniaGruntu: return OT_PolozenieCiaguKomunikacyjnego.ponadPowierzchniaGruntuPoziom4;
            }

            return null;
        }

        /// <summary>
        /// Every listed path kind becomes Pavement. ToPedestrianBikePath may replace this result
        /// with Cycleway afterwards, based on RodzajKomun.
        /// </summary>
        public static OT_RodzajKomunikacja? ToPathCommKind(BDZ_RodzajCRPIR? value)
        {
            switch (value)
            {
                case BDZ_RodzajCRPIR.alejka: return OT_RodzajKomunikacja.Pavement;
                case BDZ_RodzajCRPIR.chodnik: return OT_RodzajKomunikacja.Pavement;
                case BDZ_RodzajCRPIR.pasaz: return OT_RodzajKomunikacja.Pavement;
                case BDZ_RodzajCRPIR.sciezka: return OT_RodzajKomunikacja.Pavement;
            }

            return null;
        }

        /// <summary>
        /// wodaMorska and wodaWUrzadzeniuWodnym both fall into OtherWaterObject. Flowing and
        /// standing water keep distinct kinds.
        /// </summary>
        public static OT_RodzajWody? ToSurfaceWaterKind(BDZ_RodzajWodyPow? value)
        {
            switch (value)
            {
                case BDZ_RodzajWodyPow.wodaMorska: return OT_RodzajWody.OtherWaterObject;
                case BDZ_RodzajWodyPow.wodaPlynaca: return OT_RodzajWody.FlowingWater;
                case BDZ_RodzajWodyPow.wodaStojaca: return OT_RodzajWody.StandingWater;
                case BDZ_RodzajWodyPow.wodaWUrzadzeniuWodnym: return OT_RodzajWody.OtherWaterObject;
            }

            return null;
        }

        /// <summary>
        /// Covers the three BDZ_RodzajObKomun kinds that ToCommRelatedObject turns into
        /// OT_Komunikacja. The gate and fence kinds of the same enum go through ToFenceKind
        /// instead.
        /// </summary>
        public static OT_RodzajKomunikacja? ToCommObjectKind(BDZ_RodzajObKomun? value)
        {
            switch (value)
            {
                case BDZ_RodzajObKomun.barieraDrogowaOchronna: return OT_RodzajKomunikacja.Barrier;
                case BDZ_RodzajObKomun.ekranAkustyczny: return OT_RodzajKomunikacja.NoiseScreen;
                case BDZ_RodzajObKomun.schodyWCiaguKomunikacyjnym: return OT_RodzajKomunikacja.StairsInRoute;
            }

            return null;
        }

        /// <summary>
        /// Counterpart of ToCommObjectKind for the gate, wicket and permanent fence kinds, which
        /// ToCommRelatedObject turns into OT_Ogrodzenia.
        /// </summary>
        public static OT_RodzajOgrodzenia? ToFenceKind(BDZ_RodzajObKomun? value)
        {
            switch (value)
            {
                case BDZ_RodzajObKomun.brama: return OT_RodzajOgrodzenia.Gate;
                case BDZ_RodzajObKomun.furtka: return OT_RodzajOgrodzenia.Wicket;
                case BDZ_RodzajObKomun.ogrodzenieTrwale: return OT_RodzajOgrodzenia.PermanentFence;
            }

            return null;
        }

        /// <summary>
        /// ToOtherStructure uses this for its structure branch. estrada,
        /// reklamaLubTablicaInformacyjna, trybuna and inna share OtherStructure. inna reaches this
        /// method only when the wiaduktJakoBudowla flag is set.
        /// </summary>
        public static OT_RodzajBudowli? ToOtherStructureKind(BDZ_RodzajBudInn? value)
        {
            switch (value)
            {
                case BDZ_RodzajBudInn.estrada: return OT_RodzajBudowli.OtherStructure;
                case BDZ_RodzajBudInn.murekOporowy: return OT_RodzajBudowli.RetainingWall;
                case BDZ_RodzajBudInn.podpora: return OT_RodzajBudowli.Support;
                case BDZ_RodzajBudInn.reklamaLubTablicaInformacyjna: return OT_RodzajBudowli.OtherStructure;
                case BDZ_RodzajBudInn.smietnik: return OT_RodzajBudowli.WasteBin;
                case BDZ_RodzajBudInn.trybuna: return OT_RodzajBudowli.OtherStructure;
                case BDZ_RodzajBudInn.wiataPrzystankowa: return OT_RodzajBudowli.Canopy;
                case BDZ_RodzajBudInn.inna: return OT_RodzajBudowli.OtherStructure;
            }

            return null;
        }

        /// <summary>
        /// The communication branch of ToOtherStructure sends only peron, przepust, rampa and inna
        /// here, because podpora is caught by its structure branch first.
        /// </summary>
        public static OT_RodzajKomunikacja? ToOtherStructureCommKind(BDZ_RodzajBudInn? value)
        {
            switch (value)
            {
                // podpora leaves the switch and reaches the final return null.
                case BDZ_RodzajBudInn.podpora:
                    break;
                case BDZ_RodzajBudInn.peron: return OT_RodzajKomunikacja.Platform;
                case BDZ_RodzajBudInn.przepust: return OT_RodzajKomunikacja.Culvert;
                case BDZ_RodzajBudInn.rampa: return OT_RodzajKomunikacja.Ramp;
                case BDZ_RodzajBudInn.inna: return OT_RodzajKomunikacja.OtherTransportObject;
            }

            return null;
        }

        public static GMLLib2.BDOT500.Etykieta ToLabel(GMLLib.ModelPodstawowy.KR_Etykieta source)
        {
            // Null labels convert to null. ToCartographicPresentation maps every label in its list
            // through this method, so null entries stay null in the converted list.
            if (source == null)
                return null;

            // The position is the first coordinate of Geom. The GmlId and SRS values are read from
            // the first element through the Geom indexer. A missing or empty geometry leaves the
            // label without a position.
            AddressGeometry Lokalizacja = null;
            if (source.Geom != null && source.Geom.Coordinates?.Count > 0)
                Lokalizacja = new AddressGeometry(source.Geom.Coordinates[0].X, source.Geom.Coordinates[0].Y, source.Geom[0].GmlId, source.Geom[0].SrsName, source.Geom[0].SrsDimension);

            AddressGeometry OdnosnikLinii = null;
            // The label's reference point is the second coordinate (index 1) of the Odnosnik line.
            // The line therefore needs at least two points; with fewer, the reference point is
            // left null.
            if (source.Odnosnik != null && ((GMLLib.GML.Geometry.GM_Object)source.Odnosnik).Coordinates?.Count > 1)
                OdnosnikLinii = new AddressGeometry(((GMLLib.GML.Geometry.GM_Object)source.Odnosnik).Coordinates[1].X, ((GMLLib.GML.Geometry.GM_Object)source.Odnosnik).Coordinates[1].Y, ((GMLLib.GML.Geometry.GM_Object)source.Odnosnik).GmlId, ((GMLLib.GML.Geometry.GM_Object)source.Odnosnik).SrsName, ((GMLLib.GML.Geometry.GM_Object)source.Odnosnik).SrsDimension);

            AddressGeometry Pozycja = Lokalizacja;
            int? Justyfikacja = source.Justyfikacja;
            double? KatObrotu = source?.KatObrotu;
            // Multiplying by π/180 turns degrees into radians; for example, 90 becomes about
            // 1.5708. ConvertFeatureCollectionWithText later turns each label angle a into π/2 −
            // a.
            double? KatObrotuRad = KatObrotu == null ? default : KatObrotu * 0.017453292519943295;
            AddressGeometry Odnosnik = OdnosnikLinii;

            // The label gets the position, justification, radian angle and reference point. The
            // last argument is always null here.
            return new GMLLib2.BDOT500.Etykieta(Pozycja, Justyfikacja, KatObrotuRad, Odnosnik, null);
        }

        #region Konwersja Budowli


        /// <summary>
        /// Each feature goes to the converter of the first type test it matches, in the order
        /// written, so the order of the tests decides which converter wins. Features of no listed
        /// type are left out. wiaduktJakoBudowla is passed only to ToOtherStructure. source must
        /// not be null, since its Values are read directly.
        /// </summary>
        public static RcnDataset ConvertFeatureCollection(GMLLib.GML.FeatureCollection source, bool wiaduktJakoBudowla = false)
        {
            var fc = new RcnDataset();

            // AddFeature is called at most once per source feature, so the result never holds more
            // converted objects than the source had features.
            foreach (var feature in source.Values)
            {
                // Budowla inżynierska -> OT_Komunikacja
                if (feature is BDZ_BudowlaInzynierska)
                    fc.AddFeature((RcnFeature)ToEngineeringStructure((BDZ_BudowlaInzynierska)feature), true);
                // Budowe hydrotechniczna -> OT_Wody
                else if (feature is BDZ_BudowlaHydrotechniczna)
                    fc.AddFeature((RcnFeature)ToHydroStructure((BDZ_BudowlaHydrotechniczna)feature), true);
                // Budowla sportowa -> OT_SportIRekreacja
                else if (feature is BDZ_BudowlaSportowa)
                    fc.AddFeature((RcnFeature)ToSportsStructure((BDZ_BudowlaSportowa)feature), true);
                // Wysoka budowla techniczna - OT_Budowle
                else if (feature is BDZ_WysokaBudowlaTechniczna)
                    fc.AddFeature((RcnFeature)ToTallStructure((BDZ_WysokaBudowlaTechniczna)feature), true);
                // Umocnienie drogowe, kolejowe lub wodne - OT_? zależnie od rodzaju
                else if (feature is BDZ_UmocnienieDrogoweKolejoweLubWodne)
                    fc.AddFeature((RcnFeature)ToReinforcement((BDZ_UmocnienieDrogoweKolejoweLubWodne)feature), true);
                // Budowla ziemna - OT_? zależnie od rodzaju
                else if (feature is BDZ_BudowlaZiemna)
                {
                    // Converters may return null for kinds they do not handle. The cast of null to
                    // RcnFeature succeeds and null is passed on to AddFeature.
                    fc.AddFeature((RcnFeature)ToEmbankment((BDZ_BudowlaZiemna)feature), true);
                }
                // Inna budowla - OT_Budowle lub OT_Komunikacja, zależnie od rodzaju
                else if (feature is BDZ_InnaBudowla)
                    fc.AddFeature((RcnFeature)ToOtherStructure((BDZ_InnaBudowla)feature, wiaduktJakoBudowla), true);
                // Tor- OT_Komunikacja
                else if (feature is BDZ_Tor)
                    fc.AddFeature((RcnFeature)ToTrack((BDZ_Tor)feature), true);
                // Krawężnik- OT_Komunikacja
                else if (feature is BDZ_Kraweznik)
                    fc.AddFeature((RcnFeature)ToCurb((BDZ_Kraweznik)feature), true);
                // Jezdnia- OT_Komunikacja
                else if (feature is BDZ_Jezdnia)
                    fc.AddFeature((RcnFeature)ToRoadway((BDZ_Jezdnia)feature), true);
                // Ciąg ruchu pieszego, rowerowego lub pieszo-rowerowego - OT_Komunikacja
                else if (feature is BDZ_CiagRuchuPieszegoIRowerowego)
                    fc.AddFeature((RcnFeature)ToPedestrianBikePath((BDZ_CiagRuchuPieszegoIRowerowego)feature), true);
                // Plac - OT_Komunikacja
                else if (feature is BDZ_Plac)
                    fc.AddFeature((RcnFeature)ToSquare((BDZ_Plac)feature), true);
                // Obiekt związany z komunikacją - OT? zależnie od rodzaju
                else if (feature is BDZ_ObiektZwiazanyZKomunikacja)
                    fc.AddFeature((RcnFeature)ToCommRelatedObject((BDZ_ObiektZwiazanyZKomunikacja)feature), true);
                // Cmentarz - OT_ZagospodarowanieTerenu
                else if (feature is BDZ_Cmentarz)
                    fc.AddFeature((RcnFeature)ToCemetery((BDZ_Cmentarz)feature), true);
                // Row - OT_? zależnie od rodzaju
                else if (feature is BDZ_Row)
                    fc.AddFeature((RcnFeature)ToDitch((BDZ_Row)feature), true);
                // Teren leśny zadrzewiony lub zakrzewiony - OT_ZagospodarowanieTerenu
                else if (feature is BDZ_TerenLesnyZadrzewionyLubZakrzewiony)
                    fc.AddFeature((RcnFeature)ToForestLand((BDZ_TerenLesnyZadrzewionyLubZakrzewiony)feature), true);
                // Teren Upraw Trwałych I Trawnik - OT_ZagospodarowanieTerenu
                else if (feature is BDZ_TerenUprawTrwalychITrawnik)
                    fc.AddFeature((RcnFeature)ToPermanentCropLand((BDZ_TerenUprawTrwalychITrawnik)feature), true);
                // Woda powierzchniowa - OT_Wody
                else if (feature is BDZ_WodaPowierzchniowa)
                    fc.AddFeature((RcnFeature)ToSurfaceWater((BDZ_WodaPowierzchniowa)feature), true);
                // Obiekt Przyrodniczy - OT_ZagospodarowanieTerenu
                else if (feature is BDZ_ObiektPrzyrodniczy)
                    fc.AddFeature((RcnFeature)ToNaturalObject((BDZ_ObiektPrzyrodniczy)feature), true);
                // Obiekt O Znaczeniu Orientacyjnym W Terenie - OT_? zależnie od rodzaju
                else if (feature is BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie)
                    fc.AddFeature((RcnFeature)ToOrientationMarker((BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie)feature), true);
                // Punkt o określonej wysokości - OT_Rzedna
                else if (feature is BDZ_PunktOOkreslonejWysokosci)
                    fc.AddFeature((RcnFeature)ToElevationPoint((BDZ_PunktOOkreslonejWysokosci)feature), true);
                // Obiekt kartograficzny - PrezentacjaGraficzna
                else if (feature is KR_ObiektKarto)
                {
                    // This conversion is used only to inspect the link to the shown object. The
                    // object actually added is a new conversion of the same source.
                    var temp = ToCartographicPresentation((KR_ObiektKarto)feature);

                    if (temp != null)
                    {
                        // A presentation with no linked object, or whose link has no Href, is not
                        // added at all. This is why some source cartographic objects have no
                        // counterpart in the result.
                        if (temp.ObiektPrzedstawiany?.XLink?.Href != null)
                        {
                            // The Href is uppercased before testing whether it contains the
                            // LazyString2 text. Only presentations that pass enter the collection,
                            // and ConvertFeatureCollectionWithText later finds them by GmlId.
                            if (temp.ObiektPrzedstawiany.XLink.Href.ToUpper().Contains(LazyStringTable.LazyString2()))
                                fc.AddFeature((RcnFeature)ToCartographicPresentation((KR_ObiektKarto)feature), true);
                        }
                    }
                }
            }

            // ResolveReferences is called once, after every feature has been added.
            fc.ResolveReferences();

            return fc;
        }
        
        /// <summary>
        /// Post-processing runs in a fixed order: name the presentations, remove presentations
        /// whose shown object is absent, give each remaining presentation a GmlId and a target
        /// code, stamp version times, then adjust angles. The GmlId step uses each target's GmlId
        /// as it is before the time-stamping loop recomputes GmlIds.
        /// </summary>
        public static RcnDataset ConvertFeatureCollectionWithText(GMLLib.GML.FeatureCollection source)
        {
            // Passing true makes inna convert to OT_Budowle instead of OT_Komunikacja in
            // ToOtherStructure.
            var result = ConvertFeatureCollection(source, true);

            // Source cartographic objects are matched to converted ones by GmlId, which
            // ToCartographicPresentation copies as the presentation Id. The name set below takes
            // the first label's text even when that text is empty. It replaces the name
            // ToCartographicPresentation chose from the first non-empty label. With no labels, the
            // name becomes null.
            foreach (var feature in source.Values.OfType<KR_ObiektKarto>())
            {
                // wyszukujemy utworzony obiekt(feature) PrezentacjaGraficzna w wyniku na podstawie Id obiektu wejściowego
                // An object the first pass did not add (no link, or a link without the marker)
                // has no presentation and is skipped.
                var konwersja = result[feature.GmlId] as GMLLib2.BDOT500.PrezentacjaGraficzna;

                // Dodajemy nazwę obiektu
                if (konwersja != null)
                    konwersja.Name = feature.Etykieta.FirstOrDefault()?.Tekst;
            }

            // Ids to drop are gathered first and removed after the loop, so the collection is not
            // changed while its Values are being enumerated.
            var temp4 = new List<string>();

            // Usuwamy z wyniku prezentację graficzną, której obiekt przedstawiany nie występuje w wyniku.
            foreach (var feature in result.Values.OfType<GMLLib2.BDOT500.PrezentacjaGraficzna>())
            {
                // Presentations without a linked object are kept. Only those whose link points at
                // an id missing from the result are removed.
                if (feature.ObiektPrzedstawiany != null)
                {
                    // The lowercased TargetId(true) form of the reference must match how result keys are
                    // stored. If it does not, a presentation whose target was converted would
                    // still be treated as orphaned and removed.
                    if (!result.ContainsFeature(feature.ObiektPrzedstawiany.XLink.TargetId(true).ToLower()))
                        temp4.Add(feature.Id);
                }
            }

            // From here on, every remaining presentation either has no linked object or links to a
            // feature still in the result, which the bdotFeature lookup below depends on.
            temp4.ForEach(x => result.RemoveFeature(x));

            // Dla wszystkich PrezentacjaGraficzna (KR_ObiektKarto) ustaw GmlId na podstawie referencji i zmień kod
            foreach (var feature in result.Values.OfType<GMLLib2.BDOT500.PrezentacjaGraficzna>())
            {
                // The two lookups use different key forms. The source collection is searched with
                // TargetId(false) plus a string replacement, while the converted result is searched with
                // TargetId(true) lowercased, the same form used for orphan removal. A presentation whose
                // target is missing from either collection gets a null here, so no new GmlId or
                // type-specific code is applied from that side.
                var featureType = feature.ObiektPrzedstawiany != null ? source[feature.ObiektPrzedstawiany.XLink.TargetId(false).Replace(LazyStringTable.LazyString3(), LazyStringTable.LazyString4())] as GMLLib.GML.FeatureMember : null;
                // The converted target supplies the GmlId for the presentation. featureType, the
                // source object, supplies the source kinds that the code choice below needs.
                var bdotFeature = feature.ObiektPrzedstawiany != null ? result[feature.ObiektPrzedstawiany.XLink.TargetId(true).ToLower()] as GMLLib2.GML.FeatureMember : null;

                // ustawiamy GmlId prezentacji graficznej na podstawie obiektu przedstawianego
                if (bdotFeature != null)
                    feature.GmlId = LazyStringTable.LazyString5() + bdotFeature.GmlId;

                // Two codes need the source object to choose their target code; every other code
                // goes through the MapowanieKodow table. A LazyString6 presentation whose source
                // is not a BDZ_BudowlaZiemna keeps its code unchanged.
                if (feature.KodObiektu == LazyStringTable.LazyString6())
                {
                    // featureType is null when the target was not found in the source collection.
                    // The type pattern then fails and the code stays as it was.
                    if (featureType is BDZ_BudowlaZiemna bz)
                    {
                        // nasyp and wykop share a target code. grobla and walPrzeciwpowodziowy each
                        // get their own, and every other earthwork kind falls back to a single
                        // default code.
                        if (bz.RodzajBudZiemn == BDZ_RodzajBudZiemn.nasyp)
                            feature.KodObiektu = LazyStringTable.LazyString7();
                        else if (bz.RodzajBudZiemn == BDZ_RodzajBudZiemn.wykop)
                            feature.KodObiektu = LazyStringTable.LazyString7();
                        else if (bz.RodzajBudZiemn == BDZ_RodzajBudZiemn.grobla)
                            feature.KodObiektu = LazyStringTable.LazyString8();
                        else if (bz.RodzajBudZiemn == BDZ_RodzajBudZiemn.walPrzeciwpowodziowy)
                            feature.KodObiektu = LazyStringTable.LazyString9();
                        else
                            feature.KodObiektu = LazyStringTable.LazyString10();
                    }
                }
                else if (feature.KodObiektu == LazyStringTable.LazyString11())
                {
                    // As with earthworks, a missing or differently typed source object leaves the
                    // LazyString11 code unchanged. RodzajKomun must be non-null, because Any
                    // throws on a null sequence.
                    if (featureType is BDZ_CiagRuchuPieszegoIRowerowego ciag)
                    {
                        // One ruchRowerowy entry anywhere in RodzajKomun is enough to choose the
                        // cycle-path code. This matches the kind override made in
                        // ToPedestrianBikePath.
                        if (ciag.RodzajKomun.Any(rodz => rodz == BDZ_RodzKomun.ruchRowerowy))
                            feature.KodObiektu = LazyStringTable.LazyString12();
                        else
                            feature.KodObiektu = LazyStringTable.LazyString13();
                    }
                }
                else
                {
                    // Codes absent from MapowanieKodow are left unchanged. ContainsKey throws on a
                    // null key, so a presentation that reaches this branch must have a code.
                    if (MapowanieKodow.ContainsKey(feature.KodObiektu))
                        feature.KodObiektu = MapowanieKodow[feature.KodObiektu];
                }
            }

            // dodajemy czas do obiektów BDOT
            var endOfTime = DateTime.Now;
            // The timestamp is taken once, so every versioned object in one run gets exactly the
            // same version time. Because DateTime.Now is used, the value is in local time.
            foreach (OT_ObiektWersjonowany temp in result.Values.OfType<OT_ObiektWersjonowany>())
            {
                // This must run before the next line. It moves the source version start into
                // StartObiekt, replacing the value ToBaseObject took from source.StartObiekt.
                // Swapping the two lines would copy the new time into both fields.
                temp.StartObiekt = temp.StartWersjaObiekt;
                temp.StartWersjaObiekt = endOfTime;

                // WersjaId changes before the identifier and GmlId are rebuilt, so both carry the
                // new version time. IdIIP is dereferenced without a check, so every versioned
                // object must have one.
                temp.IdIIP.WersjaId = endOfTime;
                // An Identifier is rebuilt only when one was already set. Objects without one keep
                // having none.
                if (temp.Identifier != null)
                    temp.Identifier = temp.IdIIP.GetIdentifier(true);
                // The GmlId is recomputed from IdIIP for every versioned object and replaces
                // whatever GmlId the object had before.
                temp.GmlId = temp.IdIIP.ResolveLocalId(true);
            }

            // PrezentacjaGraficzna zmiana obrotu
            foreach (var feature in result.Values.OfType<GMLLib2.BDOT500.PrezentacjaGraficzna>())
            {
                // zmniejszyć o 90 stopni - PI/2
                if (feature.KatObrotu.HasValue)
                    feature.KatObrotu -= (Math.PI / 2);

                // Labels are adjusted after the presentation angle. Each label angle a becomes π/2
                // − a: an angle of 0 turns into about 1.5708, and π/2 turns into 0. Every entry is
                // read, so the label list must hold no null items.
                foreach (var etykieta in feature.Etykieta)
                {
                    // zmiana obrotu dla etykiet
                    if (etykieta.KatObrotu.HasValue)
                        etykieta.KatObrotu = -(etykieta.KatObrotu - (Math.PI / 2));
                }
            }

            return result;
        }


        // OT_ObiektBDOT500
        private class Bdot500Object : GMLLib2.BDOT500.OT_ObiektBDOT500
        {
            /// <summary>
            /// Forwards every argument unchanged to OT_ObiektBDOT500. ToBaseObject builds one
            /// instance per feature, and each converter copies its fields into its own target type.
            /// The instance itself is never added to a collection.
            /// </summary>
            public Bdot500Object(GMLLib2.BDOT500.OT_IdentyfikatorIIP idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, OT_Zrodlo? zrodlo, DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, DateTime? dataPrzyjeciaDoZasobu = null, string numerOperatu = null, string informacjaDodatkowa = null) :
                base(idIIP, startObiekt, startWersjaObiekt, zrodlo, koniecWersjaObiekt, koniecObiekt, dataPrzyjeciaDoZasobu, numerOperatu, informacjaDodatkowa)
            {
            }
        }

        /// <summary>
        /// Gathers the fields shared by every BDOT500 feature. The first material id (or, without
        /// one, the first document) becomes the numerOperatu argument. A text built from the notes,
        /// all material ids, all documents, a niepoprawne source and the measurement date becomes
        /// informacjaDodatkowa. IdMaterialu, Dokument, Informacja and CyklZyciaObiektu are read
        /// without null checks, so they must be set.
        /// </summary>
        private static Bdot500Object ToBaseObject(BDZ_ObiektBDOT500 source)
        {
            // This value is passed as the numerOperatu parameter of the constructor below, not as
            // the additional information.
            string InformacjaDodatkowa = null;
            if (source.IdMaterialu.Count > 0)
                InformacjaDodatkowa = source.IdMaterialu.First().ToString();
            else if (source.Dokument.Count > 0)
            {
                InformacjaDodatkowa = source.Dokument.First();
            }

            // Notes are joined with the LazyString14 separator. When Informacja is empty, the join
            // gives an empty string, which the IsNullOrEmpty tests below treat as no text yet.
            string InformacjaDodatkowa2 = String.Join(LazyStringTable.LazyString14(), source.Informacja);
            // Each later part either starts the text with one prefix or is appended with another
            // prefix when text already exists. With no notes and IdMaterialu [5, 7], the text
            // becomes LazyString15 + "5" + separator + "7". With a note present, the same ids
            // follow LazyString16 instead.
            if (source.IdMaterialu.Count > 0)
            {
                if (String.IsNullOrEmpty(InformacjaDodatkowa2))
                    InformacjaDodatkowa2 = LazyStringTable.LazyString15() + String.Join(LazyStringTable.LazyString14(), source.IdMaterialu.Select(x => x.ToString()));
                else
                    InformacjaDodatkowa2 += LazyStringTable.LazyString16() + String.Join(LazyStringTable.LazyString14(), source.IdMaterialu.Select(x => x.ToString()));
            }

            // Documents follow material ids in the same style, so with everything present the
            // order is notes, materials, documents, source and measurement date.
            if (source.Dokument.Count > 0)
            {
                if (String.IsNullOrEmpty(InformacjaDodatkowa2))
                    InformacjaDodatkowa2 = LazyStringTable.LazyString17() + String.Join(LazyStringTable.LazyString14(), source.Dokument);
                else
                    InformacjaDodatkowa2 += LazyStringTable.LazyString18() + String.Join(LazyStringTable.LazyString14(), source.Dokument);
            }

            // The niepoprawne source is kept as text because ToSource maps niepoprawne to
            // Other, which would otherwise lose the distinction.
            if (source.Zrodlo == BDZ_Zrodlo.niepoprawne)
            {
                if (String.IsNullOrEmpty(InformacjaDodatkowa2))
                    InformacjaDodatkowa2 = String.Format(LazyStringTable.LazyString19(), source.Zrodlo);
                else
                    InformacjaDodatkowa2 += String.Format(LazyStringTable.LazyString20(), source.Zrodlo);
            }

            // DataPomiaru is added last, formatted by String.Format with the default formatting
            // for its type.
            if (source.DataPomiaru != null)
            {
                if (String.IsNullOrEmpty(InformacjaDodatkowa2))
                    InformacjaDodatkowa2 = String.Format(LazyStringTable.LazyString21(), source.DataPomiaru);
                else
                    InformacjaDodatkowa2 += String.Format(LazyStringTable.LazyString22(), source.DataPomiaru);
            }

            // Object start and end come directly from the source, while version start and end come
            // from CyklZyciaObiektu. DataPrzyjeciaDoZasobu is always null, so every converter
            // passes null for it as well.
            var temp = new Bdot500Object(
                ToIdentifier(source.IdIIP),
                source.StartObiekt,
                source.CyklZyciaObiektu.PoczatekWersjiObiektu,
                ToSource(source.Zrodlo),
                source.CyklZyciaObiektu.KoniecWersjiObiektu,
                source.KoniecObiekt,
                null,
                InformacjaDodatkowa,
                InformacjaDodatkowa2);

            return temp;
        }

        /// <summary>
        /// Converts a height point into OT_Rzedna. The converted geometry is cast to
        /// AddressGeometry, so GeometryConverter must return a point or null for this geometry; any
        /// other type makes the cast throw.
        /// </summary>
        private static OT_Rzedna ToElevationPoint(BDZ_PunktOOkreslonejWysokosci source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            // The top height wins. RzednaDolu is used only when ConvertDistance returns null for
            // RzednaGory.
            var rzedna = GeometryConverter.ConvertDistance(source.RzednaGory) ?? GeometryConverter.ConvertDistance(source.RzednaDolu);

            // The last argument is null, so the text that ToBaseObject assembled is not carried
            // into the height point, unlike in the other converters.
            return new OT_Rzedna((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, (AddressGeometry)GeometryConverter.ToGeometry(source.Geometria), ToElevationKind(source.RodzajPunktu), rzedna, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, null);
        }

        /// <summary>
        /// The kind comes from ToEngineeringCommKind. The three trailing nulls leave the surface,
        /// level and direction line unset; ToRoadway and ToCommRelatedObject fill those same
        /// positions.
        /// </summary>
        public static OT_Komunikacja ToEngineeringStructure(BDZ_BudowlaInzynierska source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToEngineeringCommKind(source.RodzajBudInz), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null, null);
        }

        /// <summary>
        /// The kind comes from ToHydroWaterKind. The two trailing arguments are the top-of-slope
        /// points that ToEmbankment fills, and they are left null here.
        /// </summary>
        public static OT_Wody ToHydroStructure(BDZ_BudowlaHydrotechniczna source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_Wody((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToHydroWaterKind(source.RodzajBudHydro), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null);
        }

        /// <summary>
        /// Sports structures keep their base data and geometry. ToSportKind decides the kind, which
        /// for most source kinds is OtherSportsFacility.
        /// </summary>
        public static OT_SportIRekreacja ToSportsStructure(BDZ_BudowlaSportowa source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_SportIRekreacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToSportKind(source.RodzajBudSport), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa);
        }

        /// <summary>
        /// The final null leaves the direction polyline unset. ToReinforcement and ToOtherStructure
        /// fill that argument for their OT_Budowle results.
        /// </summary>
        public static OT_Budowle ToTallStructure(BDZ_WysokaBudowlaTechniczna source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_Budowle((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToTechnicalStructureKind(source.RodzajBudTechn), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null);
        }

        /// <summary>
        /// Only scianaOporowa becomes an OT_Budowle, with its direction polyline converted and cast
        /// to PolylineGeometry. Every other kind, null included, becomes an OT_Wody, whose kind is
        /// null unless the kind is ostroga.
        /// </summary>
        public static GMLLib2.BDOT500.OT_ObiektBDOT500 ToReinforcement(BDZ_UmocnienieDrogoweKolejoweLubWodne source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            // Jeżeli jest scianaOporowa, to zwróć OT_Budowle, jeśli nie, OT_Wody.
            if (source.RodzajUmocn == BDZ_RodzajUmocn.scianaOporowa)
            {
                return new OT_Budowle((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToReinforcementStructureKind(source.RodzajUmocn), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, (PolylineGeometry)GeometryConverter.ToGeometry(source.PoliliniaKierunkowa));
            }
            else
            {
                return new OT_Wody((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToReinforcementWaterKind(source.RodzajUmocn), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null);
            }
        }

        /// <summary>
        /// Builds the slope location and both top-of-slope points first, then chooses the target
        /// class from RodzajBudZiemn. The same geometry serves whichever class is chosen.
        /// </summary>
        public static GMLLib2.BDOT500.OT_ObiektBDOT500 ToEmbankment(BDZ_BudowlaZiemna source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            // Lokalizacja stays null for geometry that is neither a GM_Surface nor a MultiSurface,
            // and the resulting object then has no location.
            BlockGeometry Lokalizacja = null;
            List<GMLLib.Blad> Bledy = new List<GMLLib.Blad>();
            GMLLib.NilReason? nilReason = GMLLib.NilReason.inapplicable;
            // A MultiSurface keeps only its first member. That member is written to XML and read
            // back as a Surface, so any later members are dropped. An empty MultiSurface makes
            // FirstOrDefault return null, so at least one member is expected. nilReason and Bledy
            // are passed by ref to the Surface constructor.
            if (source.Geometria is GM_Surface)
                Lokalizacja = (BlockGeometry)GeometryConverter.ToGeometry(source.Geometria);
            // MultiSurface - konwertujemy pierwszy element do Surface
            else if (source.Geometria is MultiSurface ms)
                Lokalizacja = (BlockGeometry)GeometryConverter.ToGeometry(new Surface((XmlElement)((GM_Object)ms.SurfaceMembers.FirstOrDefault()).ToXml(new XmlDocument(), false).FirstChild, ref nilReason, ref Bledy, false, false, false));

            // Top-of-slope points keep only X and Y. Unlike the points built in ToLabel, no GmlId
            // or SRS is attached.
            AddressGeometry PoczatekGorySkarpy = null;
            AddressGeometry KoniecGorySkarpy = null;
            if (source.PoczatekGorySkarpy != null)
                PoczatekGorySkarpy = new AddressGeometry(source.PoczatekGorySkarpy.X, source.PoczatekGorySkarpy.Y, null, null, null);
            if (source.KoniecGorySkarpy != null)
                KoniecGorySkarpy = new AddressGeometry(source.KoniecGorySkarpy.X, source.KoniecGorySkarpy.Y, null, null, null);

            // Only these four kinds produce an OT_Skarpa. walPrzeciwpowodziowy and grobla produce water
            // objects, and any other kind returns null.
            if (source.RodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaNieumocniona || source.RodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaUmocniona || source.RodzajBudZiemn == BDZ_RodzajBudZiemn.nasyp || source.RodzajBudZiemn == BDZ_RodzajBudZiemn.wykop)
            {
                // For skarpaUmocniona and skarpaNieumocniona this mapping is the final kind.
                var aSkarpy = ToEmbankmentKind(source.RodzajBudZiemn);

                // For nasyp and wykop the material decides the result, replacing the kind
                // mapping. Only material zOkladzinaBetonowa gives ReinforcedSlope, and anything else, including an
                // unset material, gives UnreinforcedSlope.
                if (source.RodzajBudZiemn == BDZ_RodzajBudZiemn.nasyp || source.RodzajBudZiemn == BDZ_RodzajBudZiemn.wykop)
                {
                    if (source.RodzajMatBudZiemn == BDZ_RodzajMatBudZiemn.zOkladzinaBetonowa)
                        aSkarpy = OT_RodzajSkarpy.ReinforcedSlope;
                    else
                        aSkarpy = OT_RodzajSkarpy.UnreinforcedSlope;
                }

                // OT_Skarpa receives the surface location, the chosen slope kind and both
                // top-of-slope points.
                return new OT_Skarpa((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, Lokalizacja, aSkarpy, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, PoczatekGorySkarpy, KoniecGorySkarpy);
            }
            else if (source.RodzajBudZiemn == BDZ_RodzajBudZiemn.walPrzeciwpowodziowy || source.RodzajBudZiemn == BDZ_RodzajBudZiemn.grobla)
            {
                // The water object reuses the same surface location, cast to Geometry2, and the
                // same top-of-slope points. Its kind is Dyke for grobla and FloodEmbankment for
                // walPrzeciwpowodziowy.
                return new OT_Wody((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, (App.Geometry.Geometry2)Lokalizacja, ToEmbankmentWaterKind(source.RodzajBudZiemn), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, PoczatekGorySkarpy, KoniecGorySkarpy);
            }
            else return null;
        }

        /// <summary>
        /// Tracks carry no surface, level or direction line, and every track kind ends up as Track.
        /// </summary>
        public static OT_Komunikacja ToTrack(BDZ_Tor source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToTrackCommKind(source.RodzajTor), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null, null);
        }

        /// <summary>
        /// Every curb becomes Kerb; no kind is read from the source.
        /// </summary>
        public static OT_Komunikacja ToCurb(BDZ_Kraweznik source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), OT_RodzajKomunikacja.Kerb, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null, null);
        }

        /// <summary>
        /// The kind is fixed as Carriageway, and the RodzajKomun values are kept only as text. With
        /// existing text and RodzajKomun [x, y], the text gets LazyString24 + "x" + separator + "y"
        /// appended. With no existing text, it starts with LazyString23 instead.
        /// </summary>
        public static OT_Komunikacja ToRoadway(BDZ_Jezdnia source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            // komunikacja dodatkowe informacje
            if (source.RodzajKomun.Count > 0)
            {
                if (String.IsNullOrEmpty(baseclass.InformacjaDodatkowa))
                    baseclass.InformacjaDodatkowa = LazyStringTable.LazyString23() + String.Join(LazyStringTable.LazyString14(), source.RodzajKomun.Select(x => x.ToString()));
                else
                    baseclass.InformacjaDodatkowa = baseclass.InformacjaDodatkowa + LazyStringTable.LazyString24() + String.Join(LazyStringTable.LazyString14(), source.RodzajKomun.Select(x => x.ToString()));
            }

            // Surface and level come from MaterialNaw and Poziom; the direction polyline is not
            // set.
            return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), OT_RodzajKomunikacja.Carriageway, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, ToSurfaceKind(source.MaterialNaw), ToLevel(source.Poziom), null);
        }

        /// <summary>
        /// Records RodzajKomun as text exactly as ToRoadway does, then takes the path kind and
        /// switches it to Cycleway when any entry is ruchRowerowy. ConvertFeatureCollectionWithText
        /// uses the same test to pick the presentation code, so the two tests must stay in step.
        /// </summary>
        public static OT_Komunikacja ToPedestrianBikePath(BDZ_CiagRuchuPieszegoIRowerowego source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            // komunikacja dodatkowe informacje
            if (source.RodzajKomun.Count > 0)
            {
                if (String.IsNullOrEmpty(baseclass.InformacjaDodatkowa))
                    baseclass.InformacjaDodatkowa = LazyStringTable.LazyString23() + String.Join(LazyStringTable.LazyString14(), source.RodzajKomun.Select(x => x.ToString()));
                else
                    baseclass.InformacjaDodatkowa = baseclass.InformacjaDodatkowa + LazyStringTable.LazyString24() + String.Join(LazyStringTable.LazyString14(), source.RodzajKomun.Select(x => x.ToString()));
            }

            // Ciąg komunikacji RodzCRPIR RodzajCRPIR
            var rodzajKomunikacji = ToPathCommKind(source.RodzajCiagu);

            // dopisujemy drogę konną na podstawie informacji w BDZ_RodzKomun
            if (source.RodzajKomun.Count > 0)
            {
                // The loop stops at the first ruchRowerowy, and other entries never change the
                // kind. [a, ruchRowerowy] gives Cycleway whatever a is. A list without it keeps
                // the ToPathCommKind result, which is null for a null RodzajCiagu.
                foreach (var com in source.RodzajKomun)
                {
                    if (com == BDZ_RodzKomun.ruchRowerowy)
                    {
                        rodzajKomunikacji = OT_RodzajKomunikacja.Cycleway;
                        break;
                    }
                }
            }

            return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), rodzajKomunikacji, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, ToSurfaceKind(source.MaterialNaw), ToLevel(source.Poziom), null);
        }

        /// <summary>
        /// Squares are always PavedArea. Only the surface is converted; the level and direction
        /// line are null.
        /// </summary>
        public static OT_Komunikacja ToSquare(BDZ_Plac source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), OT_RodzajKomunikacja.PavedArea, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, ToSurfaceKind(source.MaterialNaw), null, null);
        }

        /// <summary>
        /// The kind is fixed as Cemetery. RodzajCment and then RodzajWyzn are added to the text,
        /// each using a starting pattern when the text is empty and an append pattern otherwise.
        /// </summary>
        public static OT_ZagospodarowanieTerenu ToCemetery(BDZ_Cmentarz source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            if (source.RodzajCment != null)
            {
                if (String.IsNullOrEmpty(baseclass.InformacjaDodatkowa))
                    baseclass.InformacjaDodatkowa = String.Format(LazyStringTable.LazyString25(), source.RodzajCment);
                else
                    baseclass.InformacjaDodatkowa += String.Format(LazyStringTable.LazyString26(), source.RodzajCment);
            }

            if (source.RodzajWyzn != null)
            {
                if (String.IsNullOrEmpty(baseclass.InformacjaDodatkowa))
                    baseclass.InformacjaDodatkowa = String.Format(LazyStringTable.LazyString27(), source.RodzajWyzn);
                else
                    baseclass.InformacjaDodatkowa += String.Format(LazyStringTable.LazyString28(), source.RodzajWyzn);
            }

            return new OT_ZagospodarowanieTerenu((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), OT_RodzajZagospod.Cemetery, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa);
        }

        /// <summary>
        /// Roadside ditches become communication objects and drainage ditches become water objects,
        /// so one source type feeds two target classes.
        /// </summary>
        public static GMLLib2.BDOT500.OT_ObiektBDOT500 ToDitch(BDZ_Row source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            // Only rowPrzydrozny and rowMelioracyjny ditches are converted. Every other kind returns null.
            if (source.RodzajRowu == BDZ_RodzajRowu.rowPrzydrozny)
            {
                return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), OT_RodzajKomunikacja.RoadsideDitch, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null, null);
            }
            else if (source.RodzajRowu == BDZ_RodzajRowu.rowMelioracyjny)
            {
                return new OT_Wody((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), OT_RodzajWody.DrainageDitch, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null);
            }
            else return null;
        }

        /// <summary>
        /// The kind is chosen before the base data is built. lasIglasty, lasLisciasty and
        /// lasMieszany all become ForestedLand, while zadrzewienie and zakrzewienie both become
        /// ShrubLand.
        /// </summary>
        public static OT_ZagospodarowanieTerenu ToForestLand(BDZ_TerenLesnyZadrzewionyLubZakrzewiony source)
        {
            // OtherLandUse is the fallback for any forest kind not listed below.
            OT_RodzajZagospod rodzFix = OT_RodzajZagospod.OtherLandUse;
            if (source.RodzajTerLesn == BDZ_RodzajTerenuLZZ.zadrzewienie || source.RodzajTerLesn == BDZ_RodzajTerenuLZZ.zakrzewienie)
                rodzFix = OT_RodzajZagospod.ShrubLand;
            else if (source.RodzajTerLesn == BDZ_RodzajTerenuLZZ.lasIglasty || source.RodzajTerLesn == BDZ_RodzajTerenuLZZ.lasLisciasty || source.RodzajTerLesn == BDZ_RodzajTerenuLZZ.lasMieszany)
                rodzFix = OT_RodzajZagospod.ForestedLand;

            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_ZagospodarowanieTerenu((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), rodzFix, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa);
        }

        public static OT_ZagospodarowanieTerenu ToPermanentCropLand(BDZ_TerenUprawTrwalychITrawnik source)
        {
            // Only lawns are converted. Allotments, orchards and other kinds return null before any
            // base data is built.
            if (source.RodzajUpraw != BDZ_RodzajUpraw.trawnik)
                return null;

            // Converted features always get the kind Lawn.
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_ZagospodarowanieTerenu((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), OT_RodzajZagospod.Lawn, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa);
        }

        public static OT_Wody ToSurfaceWater(BDZ_WodaPowierzchniowa source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            return new OT_Wody((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToSurfaceWaterKind(source.RodzajWodyPow), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null);
        }

        public static OT_ZagospodarowanieTerenu ToNaturalObject(BDZ_ObiektPrzyrodniczy source)
        {
            // Only conifer and deciduous trees are converted. Other natural objects return null.
            if (source.RodzajObPrzyrodn != BDZ_RodzajObPrzyrodn.drzewoIglaste && source.RodzajObPrzyrodn != BDZ_RodzajObPrzyrodn.drzewoLisciaste)
                return null;

            // drzewoIglaste gives ConiferTree. The only other kind that passes the check above,
            // drzewoLisciaste, gives DeciduousTree.
            OT_RodzajZagospod rodzFix;
            if (source.RodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.drzewoIglaste)
                rodzFix = OT_RodzajZagospod.ConiferTree;
            else
                rodzFix = OT_RodzajZagospod.DeciduousTree;

            Bdot500Object baseclass = ToBaseObject(source);

            // PomnikPrzyr is compared with true, so a null flag is treated like false and adds no
            // text.
            if (source.PomnikPrzyr == true)
            {
                if (String.IsNullOrEmpty(baseclass.InformacjaDodatkowa))
                    baseclass.InformacjaDodatkowa = LazyStringTable.LazyString29();
                else
                    baseclass.InformacjaDodatkowa += LazyStringTable.LazyString30();
            }

            return new OT_ZagospodarowanieTerenu((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), rodzFix, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa);
        }

        /// <summary>
        /// The structure kind comes from ToOrientationStructureKind. A kind that method does not
        /// list still produces an OT_Budowle, but with a null kind.
        /// </summary>
        public static GMLLib2.BDOT500.OT_ObiektBDOT500 ToOrientationMarker(BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            // Every kind except pomostLubMolo becomes a structure, and the pier becomes a
            // water object of kind Pier.
            if (source.RodzajObOrient != BDZ_RodzajObOrient.pomostLubMolo)
            {
                return new OT_Budowle((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), ToOrientationStructureKind(source.RodzajObOrient), baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null);
            }
            else
            {
                return new OT_Wody((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), OT_RodzajWody.Pier, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null);
            }
        }

        /// <summary>
        /// Splits by BDZ_RodzajObKomun. Barriers, noise screens and stairs become OT_Komunikacja
        /// with a direction polyline. Gates, wickets and permanent fences become OT_Ogrodzenia with
        /// a line geometry built here. Any other kind returns null.
        /// </summary>
        public static GMLLib2.BDOT500.OT_ObiektBDOT500 ToCommRelatedObject(BDZ_ObiektZwiazanyZKomunikacja source)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            if (source.RodzajObKomun == BDZ_RodzajObKomun.barieraDrogowaOchronna || source.RodzajObKomun == BDZ_RodzajObKomun.ekranAkustyczny || source.RodzajObKomun == BDZ_RodzajObKomun.schodyWCiaguKomunikacyjnym)
            {
                // The direction polyline is cast to PolylineGeometry, so GeometryConverter must
                // return a curve or null for it; any other type makes the cast throw.
                var abc = ToCommObjectKind(source.RodzajObKomun);
                return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), abc, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null, (PolylineGeometry)GeometryConverter.ToGeometry(source.PoliliniaKierunkowa));
            }
            else if (source.RodzajObKomun == BDZ_RodzajObKomun.brama || source.RodzajObKomun == BDZ_RodzajObKomun.ekranAkustyczny || source.RodzajObKomun == BDZ_RodzajObKomun.furtka || source.RodzajObKomun == BDZ_RodzajObKomun.ogrodzenieTrwale)
            {

                var rodzOgr = ToFenceKind(source.RodzajObKomun);

                // The fence line is built here rather than through GeometryConverter. A curve
                // keeps its own coordinates, a surface contributes the coordinates of its exterior
                // ring, and any other geometry gives an empty position list. Only X and Y are
                // copied.
                Temporal.CurveGeometry lokalizacja = null;
                if (source.Geometria != null)
                {
                    // The GmlId and SRS name and dimension are copied from the source geometry
                    // onto the new line string.
                    var id = source.Geometria.GmlId;
                    var srsName = source.Geometria.SrsName;
                    var srsDimension = source.Geometria.SrsDimension;
                    List<Position> pos = new List<Position>();
                    if (source.Geometria is GMLLib.GML.Geometry.GM_Curve geometriaGM_Curve)
                    {
                        foreach (var cordsCurve in ((GMLLib.GML.Geometry.GM_Object)geometriaGM_Curve).Coordinates)
                            pos.Add(new Position(cordsCurve.X, cordsCurve.Y));
                    }
                    else if (source.Geometria is GMLLib.GML.Geometry.GM_Surface geometriaGM_Surface)
                    {
                        foreach (var cordsSurface in ((GMLLib.GML.Geometry.GM_Object)geometriaGM_Surface.Exterior).Coordinates)
                            pos.Add(new Position(cordsSurface.X, cordsSurface.Y));
                    }
                    // The line is created even when pos is empty. With no source geometry at all,
                    // lokalizacja stays null.
                    lokalizacja = new Temporal.LineString(new PositionList(pos), id, srsName, srsDimension);
                }

                return new OT_Ogrodzenia((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, lokalizacja, rodzOgr, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa);
            }
            else return null;
        }

        /// <summary>
        /// Chooses OT_Budowle for the first group of kinds and OT_Komunikacja for peron, przepust,
        /// rampa and inna; any other kind returns null. Because the flag test comes first, inna
        /// with the flag set becomes an OT_Budowle of kind OtherStructure. Both branches convert
        /// the direction polyline and cast it to PolylineGeometry.
        /// </summary>
        public static GMLLib2.BDOT500.OT_ObiektBDOT500 ToOtherStructure(BDZ_InnaBudowla source, bool wiaduktJakoBudowla = false)
        {
            Bdot500Object baseclass = ToBaseObject(source);

            // inna is a structure only when the flag is set. Otherwise it falls through to the
            // second list and becomes a communication object.
            if ((wiaduktJakoBudowla && source.RodzajBudInn == BDZ_RodzajBudInn.inna) || source.RodzajBudInn == BDZ_RodzajBudInn.estrada || source.RodzajBudInn == BDZ_RodzajBudInn.murekOporowy || source.RodzajBudInn == BDZ_RodzajBudInn.podpora || source.RodzajBudInn == BDZ_RodzajBudInn.reklamaLubTablicaInformacyjna || source.RodzajBudInn == BDZ_RodzajBudInn.smietnik || source.RodzajBudInn == BDZ_RodzajBudInn.trybuna || source.RodzajBudInn == BDZ_RodzajBudInn.wiataPrzystankowa)
            {
                var abc = ToOtherStructureKind(source.RodzajBudInn);

                return new OT_Budowle((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), abc, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, (PolylineGeometry)GeometryConverter.ToGeometry(source.PoliliniaKierunkowa));
            }
            else if (source.RodzajBudInn == BDZ_RodzajBudInn.peron || source.RodzajBudInn == BDZ_RodzajBudInn.przepust || source.RodzajBudInn == BDZ_RodzajBudInn.rampa || source.RodzajBudInn == BDZ_RodzajBudInn.inna)
            {
                var abc = ToOtherStructureCommKind(source.RodzajBudInn);

                return new OT_Komunikacja((OT_IdentyfikatorIIP)baseclass.IdIIP, baseclass.StartObiekt, baseclass.StartWersjaObiekt, baseclass.Zrodlo, GeometryConverter.ToGeometry(source.Geometria), abc, baseclass.KoniecWersjaObiekt, baseclass.KoniecObiekt, baseclass.DataPrzyjeciaDoZasobu, baseclass.NumerOperatu, baseclass.InformacjaDodatkowa, null, null, (PolylineGeometry)GeometryConverter.ToGeometry(source.PoliliniaKierunkowa));
            }
            else return null;
        }


        /// <summary>
        /// Copies the source GmlId as the presentation Id, which ConvertFeatureCollectionWithText
        /// uses to find the presentation again. Geometries are converted element by element, labels
        /// go through ToLabel, and the shown object is the first reference that has an IdIIP.
        /// </summary>
        public static GMLLib2.BDOT500.PrezentacjaGraficzna ToCartographicPresentation(KR_ObiektKarto source)
        {
            string Id = source.GmlId;
            string Name = null;
            // KodKarto is copied unchanged. ConvertFeatureCollectionWithText later rewrites it
            // through the special cases and MapowanieKodow.
            string KodObiektu = source.KodKarto;
            // A null Geom gives a null list, not an empty one.
            var PolozenieSzczegolikow = source.Geom?.Select(x => GeometryConverter.ToGeometry(x)).ToList();
            // Degrees are converted to radians as in ToLabel; for example, 180 becomes π, about
            // 3.1416. A missing angle stays null.
            double? Obrot = source?.KatObrotu == null ? default : source?.KatObrotu * 0.017453292519943295;
            // ConvertAll keeps the length and order, so label i of the source is label i of the
            // presentation. Etykieta itself must not be null.
            var Etykieta = source.Etykieta.ConvertAll<GMLLib2.BDOT500.Etykieta>(ToLabel);
            var PowiazanyObiekt = ToFirstReference(source.ObiektPrzedstawiany);

            // The constructor receives a null Name and a null sixth argument. The name is set on
            // the next line.
            var prezentacja = new GMLLib2.BDOT500.PrezentacjaGraficzna(Id, Name, KodObiektu, PolozenieSzczegolikow, Obrot, null, Etykieta, PowiazanyObiekt);
            // The name is the text of the first label whose text is neither null nor empty; null
            // labels are skipped by the ?. check. Without such a label, Name stays null.
            prezentacja.Name = source.Etykieta.FirstOrDefault(x => !String.IsNullOrEmpty(x?.Tekst))?.Tekst;
            return prezentacja;
        }

        /// <summary>
        /// Maps source cartographic codes to target codes for every presentation whose code is
        /// neither LazyString6 nor LazyString11. Many keys share a target, so the map cannot be
        /// inverted. The entries are added when the type initializes, and a duplicate key would
        /// make the initializer throw, so each key must be distinct. Lookups use the default
        /// case-sensitive string comparer.
        /// </summary>
        private static Dictionary<string, string> MapowanieKodow = new Dictionary<string, string>()
        {
            { LazyStringTable.LazyString31(), LazyStringTable.LazyString32() },
            { LazyStringTable.LazyString33(), LazyStringTable.LazyString34() },
            { LazyStringTable.LazyString35(), LazyStringTable.LazyString36() },
            { LazyStringTable.LazyString37(), LazyStringTable.LazyString36() },
            { LazyStringTable.LazyString38(), LazyStringTable.LazyString34() },
            { LazyStringTable.LazyString39(), LazyStringTable.LazyString40() },
            { LazyStringTable.LazyString41(), LazyStringTable.LazyString42() },
            { LazyStringTable.LazyString43(), LazyStringTable.LazyString42() },
            { LazyStringTable.LazyString44(), LazyStringTable.LazyString42() },
            { LazyStringTable.LazyString45(), LazyStringTable.LazyString42() },
            { LazyStringTable.LazyString46(), LazyStringTable.LazyString47() },
            { LazyStringTable.LazyString48(), LazyStringTable.LazyString49() },
            { LazyStringTable.LazyString50(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString52(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString53(), LazyStringTable.LazyString54() },
            { LazyStringTable.LazyString55(), LazyStringTable.LazyString56() },
            { LazyStringTable.LazyString57(), LazyStringTable.LazyString56() },
            { LazyStringTable.LazyString58(), LazyStringTable.LazyString59() },
            { LazyStringTable.LazyString60(), LazyStringTable.LazyString61() },
            { LazyStringTable.LazyString62(), LazyStringTable.LazyString56() },
            { LazyStringTable.LazyString63(), LazyStringTable.LazyString56() },
            { LazyStringTable.LazyString64(), LazyStringTable.LazyString56() },
            { LazyStringTable.LazyString65(), LazyStringTable.LazyString56() },
            { LazyStringTable.LazyString66(), LazyStringTable.LazyString56() },
            { LazyStringTable.LazyString67(), LazyStringTable.LazyString68() },
            { LazyStringTable.LazyString69(), LazyStringTable.LazyString70() },
            { LazyStringTable.LazyString71(), LazyStringTable.LazyString70() },
            { LazyStringTable.LazyString72(), LazyStringTable.LazyString73() },
            { LazyStringTable.LazyString74(), LazyStringTable.LazyString75() },
            { LazyStringTable.LazyString76(), LazyStringTable.LazyString77() },
            { LazyStringTable.LazyString78(), LazyStringTable.LazyString79() },
            { LazyStringTable.LazyString80(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString82(), LazyStringTable.LazyString83() },
            { LazyStringTable.LazyString84(), LazyStringTable.LazyString83() },
            { LazyStringTable.LazyString85(), LazyStringTable.LazyString83() },
            { LazyStringTable.LazyString86(), LazyStringTable.LazyString83() },
            { LazyStringTable.LazyString87(), LazyStringTable.LazyString88() },
            { LazyStringTable.LazyString89(), LazyStringTable.LazyString88() },
            { LazyStringTable.LazyString90(), LazyStringTable.LazyString91() },
            { LazyStringTable.LazyString92(), LazyStringTable.LazyString91() },
            { LazyStringTable.LazyString93(), LazyStringTable.LazyString7() },
            { LazyStringTable.LazyString94(), LazyStringTable.LazyString95() },
            { LazyStringTable.LazyString96(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString97(), LazyStringTable.LazyString98() },
            { LazyStringTable.LazyString99(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString100(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString101(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString102(), LazyStringTable.LazyString40() },
            { LazyStringTable.LazyString103(), LazyStringTable.LazyString40() },
            { LazyStringTable.LazyString104(), LazyStringTable.LazyString105() },
            { LazyStringTable.LazyString106(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString107(), LazyStringTable.LazyString40() },
            { LazyStringTable.LazyString108(), LazyStringTable.LazyString40() },
            { LazyStringTable.LazyString109(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString110(), LazyStringTable.LazyString91() },
            { LazyStringTable.LazyString111(), LazyStringTable.LazyString91() },
            { LazyStringTable.LazyString112(), LazyStringTable.LazyString113() },
            { LazyStringTable.LazyString114(), LazyStringTable.LazyString113() },
            { LazyStringTable.LazyString115(), LazyStringTable.LazyString116() },
            { LazyStringTable.LazyString117(), LazyStringTable.LazyString116() },
            { LazyStringTable.LazyString118(), LazyStringTable.LazyString119() },
            { LazyStringTable.LazyString120(), LazyStringTable.LazyString119() },
            { LazyStringTable.LazyString121(), LazyStringTable.LazyString122() },
            { LazyStringTable.LazyString123(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString124(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString125(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString126(), LazyStringTable.LazyString127() },
            { LazyStringTable.LazyString128(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString129(), LazyStringTable.LazyString130() },
            { LazyStringTable.LazyString131(), LazyStringTable.LazyString130() },
            { LazyStringTable.LazyString132(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString133(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString134(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString135(), LazyStringTable.LazyString136() },
            { LazyStringTable.LazyString137(), LazyStringTable.LazyString138() },
            { LazyStringTable.LazyString139(), LazyStringTable.LazyString13() },
            { LazyStringTable.LazyString140(), LazyStringTable.LazyString13() },
            { LazyStringTable.LazyString141(), LazyStringTable.LazyString13() },
            { LazyStringTable.LazyString142(), LazyStringTable.LazyString40() },
            { LazyStringTable.LazyString143(), LazyStringTable.LazyString144() },
            { LazyStringTable.LazyString145(), LazyStringTable.LazyString146() },
            { LazyStringTable.LazyString147(), LazyStringTable.LazyString146() },
            { LazyStringTable.LazyString148(), LazyStringTable.LazyString146() },
            { LazyStringTable.LazyString149(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString150(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString151(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString152(), LazyStringTable.LazyString153() },
            { LazyStringTable.LazyString154(), LazyStringTable.LazyString155() },
            { LazyStringTable.LazyString156(), LazyStringTable.LazyString157() },
            { LazyStringTable.LazyString158(), LazyStringTable.LazyString159() },
            { LazyStringTable.LazyString160(), LazyStringTable.LazyString161() },
            { LazyStringTable.LazyString162(), LazyStringTable.LazyString161() },
            { LazyStringTable.LazyString163(), LazyStringTable.LazyString164() },
            { LazyStringTable.LazyString165(), LazyStringTable.LazyString166() },
            { LazyStringTable.LazyString167(), LazyStringTable.LazyString168() },
            { LazyStringTable.LazyString169(), LazyStringTable.LazyString166() },
            { LazyStringTable.LazyString170(), LazyStringTable.LazyString171() },
            { LazyStringTable.LazyString172(), LazyStringTable.LazyString173() },
            { LazyStringTable.LazyString174(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString175(), LazyStringTable.LazyString176() },
            { LazyStringTable.LazyString177(), LazyStringTable.LazyString176() },
            { LazyStringTable.LazyString178(), LazyStringTable.LazyString176() },
            { LazyStringTable.LazyString179(), LazyStringTable.LazyString180() },
            { LazyStringTable.LazyString181(), LazyStringTable.LazyString180() },
            { LazyStringTable.LazyString182(), LazyStringTable.LazyString183() },
            { LazyStringTable.LazyString184(), LazyStringTable.LazyString183() },
            { LazyStringTable.LazyString185(), LazyStringTable.LazyString183() },
            { LazyStringTable.LazyString186(), LazyStringTable.LazyString187() },
            { LazyStringTable.LazyString188(), LazyStringTable.LazyString189() },
            { LazyStringTable.LazyString190(), LazyStringTable.LazyString189() },
            { LazyStringTable.LazyString191(), LazyStringTable.LazyString189() },
            { LazyStringTable.LazyString192(), LazyStringTable.LazyString189() },
            { LazyStringTable.LazyString193(), LazyStringTable.LazyString189() },
            { LazyStringTable.LazyString194(), LazyStringTable.LazyString195() },
            { LazyStringTable.LazyString196(), LazyStringTable.LazyString195() },
            { LazyStringTable.LazyString197(), LazyStringTable.LazyString198() },
            { LazyStringTable.LazyString199(), LazyStringTable.LazyString198() },
            { LazyStringTable.LazyString200(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString201(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString202(), LazyStringTable.LazyString183() },
            { LazyStringTable.LazyString203(), LazyStringTable.LazyString183() },
            { LazyStringTable.LazyString204(), LazyStringTable.LazyString183() },
            { LazyStringTable.LazyString205(), LazyStringTable.LazyString206() },
            { LazyStringTable.LazyString207(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString208(), LazyStringTable.LazyString209() },
            { LazyStringTable.LazyString210(), LazyStringTable.LazyString209() },
            { LazyStringTable.LazyString211(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString212(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString213(), LazyStringTable.LazyString214() },
            { LazyStringTable.LazyString215(), LazyStringTable.LazyString214() },
            { LazyStringTable.LazyString216(), LazyStringTable.LazyString217() },
            { LazyStringTable.LazyString218(), LazyStringTable.LazyString219() },
            { LazyStringTable.LazyString220(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString221(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString222(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString223(), LazyStringTable.LazyString81() },
            { LazyStringTable.LazyString224(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString225(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString226(), LazyStringTable.LazyString51() },
            { LazyStringTable.LazyString227(), LazyStringTable.LazyString228() },
            { LazyStringTable.LazyString229(), LazyStringTable.LazyString230() },
            { LazyStringTable.LazyString231(), LazyStringTable.LazyString232() },
            { LazyStringTable.LazyString233(), LazyStringTable.LazyString116() },
            { LazyStringTable.LazyString234(), LazyStringTable.LazyString173() },
            { LazyStringTable.LazyString235(), LazyStringTable.LazyString173() },
            { LazyStringTable.LazyString236(), LazyStringTable.LazyString51() },
        };

        #endregion
    }

}
