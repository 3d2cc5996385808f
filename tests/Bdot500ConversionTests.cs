/*
 * Checks that the converters carry features of the old GMLLib model into GMLLib2 types. The tests
 * cover BDOT500 and GESUT collections, an RCW transaction dataset, code-list folding and the
 * per-object EGiB mappers. Each test loads a GML file through the old-model Manager, runs one
 * converter entry point and picks results out by type and by the local part of their IIP
 * identifier. The RCW test also writes the converted documents with the new Manager and reads them
 * back, so the ids given by the converter must survive a save and reload.
 */
using System;
using System.IO;
using System.Linq;
using Bdot500Conversion;
using GMLLib2.BDOT500;
using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.GML;
using GMLLib2.RCN;
using Xunit;

// 010 converts features of the old model (007, loaded with GMLLib.Manager) to the new one (008).
// 008's string table has no data: new-model geometry is not built from GML (its element names are
// blank), identifiers join namespace and local id with a blank separator, and most features cannot
// be written. The test data therefore carries no version ids, and only what 008 can write is
// written and loaded back.
public class Bdot500ConversionTests
{
    /// <summary>
    /// Resolved against the test assembly's base directory, so the data/conversion files must be
    /// copied next to the built tests.
    /// </summary>
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "conversion");

    /// <summary>
    /// Each call builds its own old-model Manager, so two loads of one file give two unrelated
    /// collections.
    /// </summary>
    static GMLLib.GML.FeatureCollection Load(string file)
    {
        var manager = new GMLLib.Manager();
        // The load runs with validateXSD off.
        manager.Load(Path.Combine(Data, file), validateXSD: false);
        return manager.FeatureCollection;
    }

    /// <summary>
    /// Builds a GUID-shaped local id with n zero-padded to twelve digits: Local(12) gives
    /// "00000000-0000-0000-0000-000000000012".
    /// </summary>
    static string Local(int n) => "00000000-0000-0000-0000-" + n.ToString("D12");

    /// <summary>
    /// Only features of type T are searched, and Single throws unless exactly one of them carries
    /// the id, so a duplicated id in the output fails the test here.
    /// </summary>
    static T ByLocalId<T>(FeatureCollection features, int n) where T : FeatureMember, App.Geometry.IGmlElement =>
        features.Values.OfType<T>().Single(f => f.IdIIP.LokalnyId == Local(n));

    [Fact]
    public void Bdot500_ConvertFeatureCollection_MapsKindsAndSource_AndKeepsThePresentationWithItsLabel()
    {
        // The whole old collection goes in and a new-model collection comes out, keyed by
        // identifier.
        FeatureCollection result = Bdot500Converter.ConvertFeatureCollection(Load("bdot500.gml"));

        // Five results: the features fetched below by local ids 1, 2, 3 and 5, plus presentation
        // K1.
        Assert.Equal(5, result.Count);
        var road = ByLocalId<OT_Komunikacja>(result, 1);
        Assert.Equal("PL.PZGiK.994.BDOT500", road.IdIIP.PrzestrzenNazw);
        Assert.Equal(OT_RodzajKomunikacja.Carriageway, road.RodzajObiektu);
        Assert.Equal(OT_RodzajNawierzchni.MasticAsphalt, road.RodzajNawierzchni);
        Assert.Equal(OT_PolozenieCiaguKomunikacyjnego.naPowierzchniGruntu, road.Polozenie);
        Assert.Equal(OT_Zrodlo.DirectMeasurement, road.Zrodlo);
        Assert.Equal(new DateTime(2020, 1, 1), road.StartObiekt);
        // "niepoprawne" has no counterpart: it becomes Other and is kept in the additional text.
        var bridge = ByLocalId<OT_Komunikacja>(result, 2);
        Assert.Equal(OT_RodzajKomunikacja.Bridge, bridge.RodzajObiektu);
        Assert.Equal(OT_Zrodlo.Other, bridge.Zrodlo);
        Assert.Contains("niepoprawne", bridge.InformacjaDodatkowa);
        var point = ByLocalId<OT_Rzedna>(result, 3);
        Assert.Equal(OT_RodzajRzednej.ArtificialLevel, point.RodzajRzednej);
        // Rzedna is a nullable value, so Value throws if the elevation was not carried over.
        Assert.Equal(101.25, point.Rzedna.Value);
        // A viaduct ("inna") not flagged as a structure becomes a communication object.
        Assert.Equal(OT_RodzajKomunikacja.OtherTransportObject, ByLocalId<OT_Komunikacja>(result, 5).RodzajObiektu);

        // The presentation is found by its gml id key rather than by an IIP local id. It is cast
        // to the BDOT500 type because GESUT has a class of the same name.
        var presentation = (GMLLib2.BDOT500.PrezentacjaGraficzna)result["K1"];
        Assert.Equal("ul. Testowa", presentation.Name);
        Assert.Equal("KOD1", presentation.KodObiektu);
        // Angles are compared to nine decimal places, so small floating-point differences in the
        // converted rotation do not fail the test.
        Assert.Equal(Math.PI / 6, presentation.KatObrotu.Value, 9);
        Assert.Equal(Math.PI / 2, presentation.Etykieta.Single().KatObrotu.Value, 9);
        // The link is namespace, "_", local id and a trailing "_" with nothing after it, because
        // the data carries no version id.
        Assert.Equal("PL.PZGiK.994.BDOT500_" + Local(1) + "_", presentation.ObiektPrzedstawiany.XLink.Href);

        // K3 presents no object, so it gets no presentation and naming the presentations passes it
        // over. Only the cartographic objects go in: 008 cannot stamp object versions without its
        // string table, and K1, presenting an object not converted, is then dropped.
        Assert.Empty(Bdot500Converter.ConvertFeatureCollectionWithText(Load("bdot500.gml").GetFeatures<GMLLib.ModelPodstawowy.KR_ObiektKarto>()));
    }

    [Fact]
    public void Gesut_ConvertNetworkFeatures_MapsTheConduitAndItsDevice()
    {
        // GESUT network features go through their own mapper, which also produces the presentation
        // and the split pole checked below.
        FeatureCollection result = GesutMapper.ConvertNetworkFeatures(Load("gesut.gml"));

        var conduit = ByLocalId<GES_PrzewodWodociagowy>(result, 11);
        Assert.Equal(GES_TypSUWP.General, conduit.PipeType);
        Assert.Equal(GES_Funkcja.Main, conduit.Function);
        Assert.Equal(GES_Przebieg.Underground, conduit.Przebieg);
        Assert.Equal(GES_Status.Existing, conduit.Status);
        Assert.Equal(GES_Eksploatacja.Active, conduit.Eksploatacja);
        Assert.Equal(GES_Zrodlo.DirectMeasurement, conduit.Zrodlo);
        // The diameter 150 is carried over as a number.
        Assert.Equal(150, conduit.Srednica);
        var hydrant = ByLocalId<GES_UrzadzeniaSiecWodociagowa>(result, 12);
        Assert.Equal(GES_RodzajUrzadzWod.Hydrant, hydrant.RodzajUrzadzenia);
        Assert.Equal(GES_KsztaltUrzadz.Round, hydrant.KsztaltUrzadzenia);
        var presentation = (GMLLib2.GESUT.PrezentacjaGraficzna)result["K2"];
        // Presentation K2 presents the hydrant, so its link ends in local id 12.
        Assert.Equal("PL.PZGiK.994.GESUT_" + Local(12) + "_", presentation.ObiektPrzedstawiany.XLink.Href);
        // A pole transformer station gives the station and, under an id of its own, its pole.
        Assert.Equal(GES_RodzajUrzadzElektr.TransformerStation, ByLocalId<GES_UrzadzeniaSiecElektroenergetyczna>(result, 13).RodzajUrzadzenia);
        // The pole is found by type alone because its id is not one built by Local. Single also
        // proves exactly one such object was added.
        Assert.Equal(GES_RodzajInneUrzadzTow.OverheadLinePole, result.Values.OfType<GES_InneUrzadzeniaTowarzyszace>().Single().RodzajUrzadzenia);

        // The same for K3 here (see the BDOT500 test), whose two labels and reference without
        // an IIP id also pass the label merge.
        Assert.Empty(GesutMapper.ConvertAndFinalizeFeatures(Load("gesut.gml").GetFeatures<GMLLib.ModelPodstawowy.KR_ObiektKarto>()));
    }

    [Fact]
    public void Rcw_BuildDataset_ConvertsTheTransactionWithItsLinks_AndItsDocumentLoadsBack()
    {
        GMLLib.GML.FeatureCollection source = Load("rcw.gml");
        // BuildDataset turns the RCW collection into RCN objects and keeps the links between them.
        FeatureCollection result = FeatureConverter.BuildDataset(source);

        // The five results are checked below as the transaction, property, plot, address and
        // document.
        Assert.Equal(5, result.Count);
        var transaction = result.Values.OfType<RCN_Transakcja>().Single();
        Assert.Equal("T/2021/1", transaction.OznaczenieTransakcji);
        Assert.Equal(RCN_RodzajTransakcji.wolnyRynek, transaction.RodzajTransakcji);
        Assert.Equal(RCN_RodzajRynku.rynekWtorny, transaction.RodzajRynku);
        Assert.Equal(RCN_StronaSprzedajacaKupujaca.osobaFizyczna, transaction.StronaSprzedajaca);
        Assert.Equal(RCN_StronaSprzedajacaKupujaca.osobaPrawna, transaction.StronaKupujaca);
        Assert.Equal(150000, transaction.CenaTransakcjiBrutto);
        GMLLib.GML.FeatureMember document = source.Values.OfType<GMLLib.ModelPodstawowy.BT_Dokument>().Single();
        // Links keep the old object's Href, so the transaction points at the same ids the source
        // used.
        Assert.Equal(document.Href, transaction.PodstawaPrawna.XLink.Href);
        Assert.Equal(source.Values.OfType<GMLLib.RCW.RCW_Nieruchomosc>().Single().Href, transaction.Nieruchomosc.Single().XLink.Href);
        var property = result.Values.OfType<RCN_Nieruchomosc>().Single();
        Assert.Equal(RCN_RodzajNieruchomosci.nieruchomoscGruntowaNiezabudowana, property.RodzajNieruchomosci);
        var plot = result.Values.OfType<RCN_Dzialka>().Single();
        Assert.Equal(RCN_PrzeznaczenieWMPZP.MN, plot.PrzeznaczenieWMPZP.Single());
        Assert.Equal("Polna", result.Values.OfType<RCN_Adres>().Single().Ulica);

        // GetTempFileName creates the file, so ZapiszGml writes over an existing empty path.
        string file = Path.GetTempFileName();
        // Only the RCN documents are written, so the reload checks the document alone.
        new Manager(new FeatureCollection(result.Values.OfType<RCN_Dokument>())).ZapiszGml(file);
        // The reloaded object is looked up by the old document's GmlId, which shows that the
        // converter kept the old gml id as the new key.
        var loaded = (RCN_Dokument)new Manager(file).FeatureCollection[document.GmlId];
        Assert.Equal("Rep. A 123/2021", loaded.OznaczenieDokumentu);
        Assert.Equal("Notariusz", loaded.TworcaDokumentu);
    }

    [Fact]
    public void CodeLists_FoldOldValuesWithoutACounterpartOntoTheirNearestNewValue()
    {
        // Each cast to a nullable old enum picks the ConvertEnum overload for that code list. Each
        // line folds one old member that has no direct counterpart onto the named new value.
        Assert.Equal(EGB_OFU.ArableLand, EgibConverter.ConvertEnum((GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU?)GMLLib.EGiB.DanePrzedmiotowe.EGB_OFU.uzytekEkologicznyNaGruncieOrnym));
        Assert.Equal(EGB_GrupaRej.innePodmioty, EgibConverter.ConvertEnum((GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej?)GMLLib.EGiB.PodstawaPrawna.EGB_PodgrupaRej.partiaPolityczna));
        Assert.Equal(EGB_StatusPodmiotuEwid.powiat, EgibConverter.ConvertEnum((GMLLib.EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid?)GMLLib.EGiB.DanePodmiotowe.EGB_StatusPodmiotuEwid.starosta));
        Assert.Equal(EGB_RodzajDokumentu.umowaAktNotarialny, EgibConverter.ConvertEnum((GMLLib.ModelPodstawowy.DC_RodzajDokumentu?)GMLLib.ModelPodstawowy.DC_RodzajDokumentu.umowaDzierzawy));
        Assert.Equal(RCN_RodzajBudynku.szpitale, FeatureConverter.ConvertBuildingKind((GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku?)GMLLib.EGiB.DanePrzedmiotowe.EGB_FunkcjaBudynku.szpital));
        // ConvertDeviceWaterKind takes the old device kind directly, without a nullable wrapper.
        Assert.Equal(GES_RodzajUrzadzWod.ValveGate, GesutMapper.ConvertDeviceWaterKind(GMLLib.GESUT.GES_Urzadz.zasuwaLubZawor));
    }

    [Fact]
    public void Egib_PerObjectMappers_ConvertParcelBuildingAndSubject()
    {
        GMLLib.GML.FeatureCollection source = Load("egib.gml");
        // First is used because the file may hold more than one parcel. The building below refers
        // to this one.
        var oldParcel = source.Values.OfType<GMLLib.EGiB.DanePrzedmiotowe.EGB_DzialkaEwidencyjna>().First();
        var oldBuilding = source.Values.OfType<GMLLib.EGiB.DanePrzedmiotowe.EGB_Budynek>().Single();

        EGB_DzialkaEwidencyjna parcel = EgibConverter.MapParcel(oldParcel);
        Assert.Equal(Local(31), parcel.IdIIP.LokalnyId);
        Assert.Equal("146501_8.0001.31", parcel.IdDzialki);
        Assert.Equal("WA1M/00012345/6", parcel.NumerKW.Single());
        // The area is compared as the bare number 0.04, without its unit.
        Assert.Equal(0.04, parcel.PoleEwidencyjne.Value);
        EGB_Budynek building = EgibConverter.ToBuilding(oldBuilding);
        Assert.Equal("146501_8.0001.31_BUD.1", building.IdBudynku);
        Assert.Equal(EGB_RodzajWgKST.Residential, building.RodzajWgKST);
        Assert.Equal(2, building.LiczbaKondygnacjiNadziemnych);
        // The building's link to its parcel reuses the old parcel's Href unchanged.
        Assert.Equal(oldParcel.Href, building.DzialkaZabudowana.Single().XLink.Href);
        EGB_OsobaFizyczna person = EgibConverter.ToNaturalPerson(source.Values.OfType<GMLLib.EGiB.DanePodmiotowe.EGB_OsobaFizyczna>().Single());
        Assert.Equal("Jan", person.PierwszeImie);
        Assert.Equal("Kowalski", person.PierwszyCzlonNazwiska);
        Assert.Equal(EGB_StatusPodmiotuEwid.osobaFizyczna, person.Status);
    }
}
