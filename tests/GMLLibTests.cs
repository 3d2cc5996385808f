/*
 * Checks the older GMLLib model. Manager.Load reads a GML FeatureCollection and builds typed
 * FeatureMembers. It links references both ways through the named properties and
 * IncomingRelations, and records problems in Bledy with a numeric NrBledu and a KategoriaBledu,
 * including XSD errors. Save followed by Load serves throughout as a round trip. Geometry is read
 * through GM_Object.Create or from WKT. Inline documents go through temporary files because Load
 * takes a path, and LoadWith splices extra namespaces and members into dane.gml so they share its
 * header.
 */
using System;
using System.IO;
using System.Linq;
using GMLLib;
using GMLLib.EGiB.Adres;
using GMLLib.EGiB.DanePodmiotowe;
using GMLLib.EGiB.DanePrzedmiotowe;
using GMLLib.EGiB.PunktGraniczny;
using GMLLib.GML;
using GMLLib.GML.Geometry;
using Xunit;

// Manager.Load has a checkLicense parameter, but no licence check stands behind it, so the jobs
// are called as the program calls them (XSD validation and error check on).
public class GMLLibTests
{
    /// <summary>
    /// CodeBase is a file URI, so it is turned into a local path before the data/gmllib folder
    /// beside the assembly is located.
    /// </summary>
    static string Data(string name) =>
        Path.Combine(Path.GetDirectoryName(new Uri(typeof(GMLLibTests).Assembly.CodeBase).LocalPath), "data", "gmllib", name);

    /// <summary>
    /// Each call builds a fresh Manager, so no loaded state carries over between tests.
    /// </summary>
    static Manager Load(string file)
    {
        var manager = new Manager();
        manager.Load(file);
        return manager;
    }

    /// <summary>
    /// Ids in these files are a namespace followed by a GUID-style local id. Padding the short name
    /// to 12 characters with zeros fills the last group, so "D1" becomes "0000000000D1".
    /// </summary>
    static T Feature<T>(Manager manager, string localId) where T : FeatureMember =>
        (T)manager.GetFeatureMember("PL.PZGiK.994.EGiB:00000000-0000-0000-0000-" + localId.PadLeft(12, '0'));

    [Fact]
    public void Load_ListsFeaturesWithAttributesAndGeometry()
    {
        var m = Load(Data("dane.gml"));

        // The type names are compared in sequence, so the order of Values is checked, not only
        // which types occur.
        Assert.Equal(new[] { "EGB_DzialkaEwidencyjna", "EGB_DzialkaEwidencyjna", "EGB_DzialkaEwidencyjna", "EGB_Budynek", "EGB_PunktGraniczny", "EGB_OsobaFizyczna", "EGB_Adres", "EGB_Adres" },
            m.FeatureCollection.Values.Select(f => f.GetType().Name));
        var dzialka = Feature<EGB_DzialkaEwidencyjna>(m, "D1");
        Assert.Equal("041201_1.0001.1", dzialka.IdDzialki);
        Assert.Equal("1", dzialka.Label);
        // The area keeps its unit alongside the number. The save test later prints the same value
        // as "0.0100", with four decimals.
        Assert.Equal(0.01, dzialka.PowierzchniaEwidencyjna.Value);
        Assert.Equal(UOM.ha, dzialka.PowierzchniaEwidencyjna.Uom);
        Assert.Equal(new[] { "GL1G/00012345/6" }, dzialka.NumerKW);
        var polygon = Assert.IsType<Polygon>(dzialka.Geometria);
        Assert.Equal("urn:ogc:def:crs:EPSG::2177", polygon.SrsName);
        // Four X values, because the ring's last position repeats its first.
        Assert.Equal(new[] { 6500000.0, 6500010, 6500010, 6500000 }, polygon.Coordinates.Select(c => c.X));
        var budynek = Feature<EGB_Budynek>(m, "B1");
        Assert.Equal(EGB_RodzajWgKST.budynekMieszkalny, budynek.RodzajWgKST);
        Assert.Equal(2, budynek.LiczbaKondygnacjiNadziemnych);
        var punkt = Feature<EGB_PunktGraniczny>(m, "P1");
        // Single() means the point geometry holds exactly one coordinate.
        Assert.Equal(5500000.0, punkt.Geometria.Coordinates.Single().Y);
        Assert.Equal(EGB_KodStabilizacji.znakNaziemny, punkt.KodStabilizacji);
        var osoba = Feature<EGB_OsobaFizyczna>(m, "OF1");
        Assert.Equal("Jan Kowalski", osoba.Nazwa);
        Assert.Equal(EGB_StatusPodmiotuEwid.osobaFizycznaLegitymujacaSieObywatelstwemPolskim, osoba.Status);
        Assert.Equal("Leśna", Feature<EGB_Adres>(m, "A2").Ulica);
    }

    [Fact]
    public void Load_ResolvesReferencesInBothDirections()
    {
        var m = Load(Data("dane.gml"));
        var d1 = Feature<EGB_DzialkaEwidencyjna>(m, "D1");
        var budynek = Feature<EGB_Budynek>(m, "B1");
        var a1 = Feature<EGB_Adres>(m, "A1");
        var punkt = Feature<EGB_PunktGraniczny>(m, "P1");

        // References resolve to the very objects held in the collection (Assert.Same), not to
        // copies.
        Assert.Same(d1, budynek.DzialkaZabudowanaBudynkiem.Single());
        Assert.Same(a1, budynek.AdresBudynku.Single());
        Assert.Same(a1, d1.AdresDzialki.Single());
        Assert.Same(Feature<EGB_Adres>(m, "A2"), Feature<EGB_OsobaFizyczna>(m, "OF1").AdresOsobyFizycznej);
        // The address's incoming relations list the parcel and then the building, in that order.
        Assert.Equal(new FeatureMember[] { d1, budynek }, a1.IncomingRelations);
        Assert.Contains(budynek, d1.IncomingRelations);
        // Each parcel names the point once and withholds two more points by nil reason.
        Assert.Equal(3, punkt.IncomingRelations.Count);
        // Only the named point is resolved. The withheld entries are kept as nil reasons in the
        // parallel list checked next.
        Assert.Same(punkt, d1.PunktGranicyDzialki.Single());
        Assert.Equal(new NilReason?[] { NilReason.unknown, NilReason.unknown }, d1.PunktGranicyDzialki_nilReason);
        // 11003 is the code raised below for a reference whose target is absent, and a well-formed
        // file must not produce it.
        Assert.DoesNotContain(m.Bledy, b => b.NrBledu == 11003);
    }

    [Fact]
    public void CheckForErrors_RecordsBrokenReferenceEmptyRequiredFieldAndRelationCounts()
    {
        var m = Load(Data("bledy.gml"));
        var budynek = Feature<EGB_Budynek>(m, "B1");

        // The building refers to a parcel that is absent from bledy.gml. The error names the
        // building, its value ends with the missing id, and the unresolved link is left out of
        // DzialkaZabudowanaBudynkiem.
        var brokenReference = m.Bledy.Single(b => b.NrBledu == 11003 && b.BledneWartosci.EndsWith("D9"));
        Assert.Same(budynek, brokenReference.BlednyObiekt);
        Assert.Equal(KategoriaBledu.brakObiektu, brokenReference.KategoriaBledu);
        Assert.Empty(budynek.DzialkaZabudowanaBudynkiem);
        // The same building also carries error 50004 besides the broken link.
        Assert.Contains(m.Bledy, b => b.NrBledu == 50004 && b.BlednyObiekt == budynek);

        // The empty idDzialki is reported while reading (no nil reason) and by the parcel's check.
        var dzialka = Feature<EGB_DzialkaEwidencyjna>(m, "D1");
        // An empty element reads as an empty string, not as null.
        Assert.Equal("", dzialka.IdDzialki);
        Assert.Contains(m.Bledy, b => b.NrBledu == 10006 && b.BledneAtrybuty == "idDzialki");
        var empty = m.Bledy.Single(b => b.NrBledu == 51006);
        Assert.Same(dzialka, empty.BlednyObiekt);
        Assert.Equal(KategoriaBledu.pustaWartosc, empty.KategoriaBledu);

        // The unreferenced land register unit fails the relation counts of CheckRelations.
        Assert.Contains(m.FeatureCollection.Bledy, b => b.NrBledu == 11024 && b.BledneWartosci == "0");
        Assert.Contains(m.Bledy, b => b.NrBledu == 11029);

        // A second check rebuilds the same list: no error is repeated.
        var count = m.Bledy.Count;
        // CheckForErrors rebuilds the list rather than appending to it, so running it again leaves
        // the count unchanged.
        m.CheckForErrors();
        Assert.Equal(count, m.Bledy.Count);
    }

    [Fact]
    public void Load_ValidatesMembersAgainstTheSchemas()
    {
        // dane.gml yields no XSD errors, while bledy.gml yields exactly one, for its member of an
        // unknown type.
        Assert.DoesNotContain(Load(Data("dane.gml")).Bledy, b => b.KategoriaBledu == KategoriaBledu.bladWalidacjiXSD);

        var m = Load(Data("bledy.gml"));
        var xsd = m.Bledy.Single(b => b.KategoriaBledu == KategoriaBledu.bladWalidacjiXSD);
        Assert.Contains("EGB_Nieznany", xsd.SzczegolyBledu);
        // The unknown type is reported a second time as 11004 with its qualified name, and
        // FeatureCount is 3.
        Assert.Contains(m.Bledy, b => b.NrBledu == 11004 && b.BledneWartosci == "egb:EGB_Nieznany");
        Assert.Equal(3, m.FeatureCount);
    }

    [Fact]
    public void Save_WritesAFileThatLoadsBackWithTheSameFeatures()
    {
        var m = Load(Data("dane.gml"));
        // A GUID file name plus the finally block means the file is removed even when an assertion
        // fails.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gml");
        try
        {
            m.Save(file);
            var m2 = Load(file);

            // Type name and Id of every member, in order, must match after the round trip.
            Assert.Equal(m.FeatureCollection.Values.Select(f => f.GetType().Name + " " + f.Id), m2.FeatureCollection.Values.Select(f => f.GetType().Name + " " + f.Id));
            // The collection's own gml:id is written back as well.
            Assert.Equal("FC_TEST", m2.FeatureCollection.GmlId);
            var d1 = Feature<EGB_DzialkaEwidencyjna>(m2, "D1");
            Assert.Equal("041201_1.0001.1", d1.IdDzialki);
            Assert.Equal("0.0100", d1.PowierzchniaEwidencyjna.ToString());
            Assert.Equal(Feature<EGB_DzialkaEwidencyjna>(m, "D1").Geometria.ToWKT(), d1.Geometria.ToWKT());
            Assert.Same(d1, Feature<EGB_Budynek>(m2, "B1").DzialkaZabudowanaBudynkiem.Single());
            Assert.Equal(new NilReason?[] { NilReason.unknown, NilReason.unknown }, d1.PunktGranicyDzialki_nilReason);
            Assert.Equal("Jan Kowalski", Feature<EGB_OsobaFizyczna>(m2, "OF1").Nazwa);
            // The same error numbers appear in the same order after the round trip, so saving
            // neither adds nor removes problems.
            Assert.Equal(m.Bledy.Select(b => b.NrBledu), m2.Bledy.Select(b => b.NrBledu));
        }
        finally
        {
            File.Delete(file);
        }
    }

    // Geometry reading and validation, share and survey-control links

    const string Gml = "xmlns:gml=\"http://www.opengis.net/gml/3.2\"";

    /// <summary>
    /// Parses one geometry element on its own. nilReason and the error list are passed by ref for
    /// Create to fill, but only the returned geometry is used here.
    /// </summary>
    static GM_Object ReadGeometry(string xml)
    {
        var document = new System.Xml.XmlDocument();
        document.LoadXml(xml);
        NilReason? nilReason = null;
        var bledy = new System.Collections.Generic.List<Blad>();
        return GM_Object.Create(document.DocumentElement, ref nilReason, ref bledy, true, true, true);
    }

    /// <summary>
    /// Inserts the namespaces just before gml:id="FC_TEST" in the root tag and appends the members
    /// before the closing tag, so dane.gml's own features load alongside the new ones. Both Replace
    /// calls depend on that exact text appearing in dane.gml.
    /// </summary>
    static Manager LoadWith(string namespaces, string members) =>
        LoadText(File.ReadAllText(Data("dane.gml"))
            .Replace(" gml:id=\"FC_TEST\"", " " + namespaces + " gml:id=\"FC_TEST\"")
            .Replace("</gml:FeatureCollection>", members + "</gml:FeatureCollection>"));

    [Theory]
    [InlineData("<gml:Point " + Gml + "><gml:coordinates>6500000.5,5500000.5</gml:coordinates></gml:Point>", "6500000.5 5500000.5")]
    [InlineData("<gml:LineString " + Gml + "><gml:posList>6500000 5500000\n6500010 5500000</gml:posList></gml:LineString>", "6500000 5500000, 6500010 5500000")]
    [InlineData("<gml:LineString " + Gml + "><gml:coordinates>6500000,5500000\n6500010,5500000</gml:coordinates></gml:LineString>", "6500000 5500000, 6500010 5500000")]
    public void ReadGeometry_KeepsEveryPositionOfSeparatorlessCoordinatesAndLineBrokenLists(string xml, string positions)
    {
        // gml:coordinates separates x from y with a comma and positions with whitespace, while
        // posList uses whitespace for both. A newline therefore has to count as a separator too.
        // Each coordinate prints as "x y" and they are joined with ", ".
        Assert.Equal(positions, string.Join(", ", ReadGeometry(xml).Coordinates));
    }

    [Fact]
    public void ReadGeometry_KeepsThePolygonsOfMultiSurfaceSurfaceMembers()
    {
        var multiSurface = (MultiSurface)ReadGeometry("<gml:MultiSurface " + Gml + "><gml:surfaceMembers>" +
            "<gml:Polygon><gml:exterior><gml:LinearRing><gml:posList>0 0 10 0 10 10 0 0</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon>" +
            "<gml:Polygon><gml:exterior><gml:LinearRing><gml:posList>20 0 30 0 30 10 20 0</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon>" +
            "</gml:surfaceMembers></gml:MultiSurface>");

        // Both polygons under surfaceMembers are kept, and the bound reaches x 30 from the second
        // one.
        Assert.Equal(2, multiSurface.SurfaceMembers.Count);
        Assert.Equal(30, multiSurface.Bound.UpperCorner.X);
    }

    [Fact]
    public void CheckConstraints_ReportsAnEmptySrsNameOfAPolygon()
    {
        var polygon = ReadGeometry("<gml:Polygon " + Gml + " srsName=\"\"><gml:exterior><gml:LinearRing><gml:posList>0 0 10 0 10 10 0 0</gml:posList></gml:LinearRing></gml:exterior></gml:Polygon>");

        // 10046 is raised for srsName="", an attribute that is present but empty.
        Assert.Contains(polygon.CheckConstraints(), b => b.NrBledu == 10046);
    }

    [Fact]
    public void Load_LinksTheRegisterUnitOfAShareWithoutASubject()
    {
        // No namespaces are added, so the egb, bt and xlink prefixes used here must already be
        // declared on dane.gml's root.
        var m = LoadWith("",
            "<gml:featureMember><egb:EGB_JednostkaRejestrowaGruntow gml:id=\"PL.PZGiK.994.EGiB_00000000-0000-0000-0000-000000000JG1_2020-01-02T03-04-05\">" +
            "<gml:identifier codeSpace=\"http://iip.gov.pl\">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-000000000JG1:2020-01-02T03:04:05</gml:identifier>" +
            "<egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-000000000JG1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>" +
            "<egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt><egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>" +
            "<egb:idJednostkiRejestrowej>041201_1.0001.G1</egb:idJednostkiRejestrowej></egb:EGB_JednostkaRejestrowaGruntow></gml:featureMember>\n" +
            "<gml:featureMember><egb:EGB_UdzialWeWladaniuNieruchomosciaSPLubJST gml:id=\"PL.PZGiK.994.EGiB_00000000-0000-0000-0000-000000000UW1_2020-01-02T03-04-05\">" +
            "<gml:identifier codeSpace=\"http://iip.gov.pl\">urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-000000000UW1:2020-01-02T03:04:05</gml:identifier>" +
            "<egb:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-000000000UW1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.EGiB</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></egb:idIIP>" +
            "<egb:startObiekt>2020-01-02T03:04:05</egb:startObiekt><egb:startWersjaObiekt>2020-01-02T03:04:05</egb:startWersjaObiekt>" +
            "<egb:przedmiotUdzialuWladania><egb:EGB_JednostkaRejestrowa><egb:JRG xlink:href=\"urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-000000000JG1\"/></egb:EGB_JednostkaRejestrowa></egb:przedmiotUdzialuWladania>" +
            "</egb:EGB_UdzialWeWladaniuNieruchomosciaSPLubJST></gml:featureMember>");

        var udzial = Feature<GMLLib.EGiB.PrawaDoNieruchomosci.EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(m, "UW1");
        // The share names its unit through a JRG href without a version part, and Jrg resolves to
        // the unit loaded from the same file.
        Assert.Same(Feature<FeatureMember>(m, "JG1"), udzial.PrzedmiotUdzialuWladania.Jrg);
    }

    [Fact]
    public void Load_LinksAControlPointToItsOperatInASurveyControlFile()
    {
        // Only the os prefix is added. The operat is a bt member whose plain gml:id OP1 is the
        // last part of the point's href.
        var m = LoadWith("xmlns:os=\"urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0\"",
            "<gml:featureMember><bt:BT_OperatTech gml:id=\"OP1\"><bt:idOpracowania>P.0412.2020.1</bt:idOpracowania></bt:BT_OperatTech></gml:featureMember>\n" +
            "<gml:featureMember><os:OS_PunktOsnowyPoziomej gml:id=\"PL.PZGiK.994.OS_00000000-0000-0000-0000-000000000PO1_2020-01-02T03-04-05\">" +
            "<os:idIIP><bt:BT_Identyfikator><bt:lokalnyId>00000000-0000-0000-0000-000000000PO1</bt:lokalnyId><bt:przestrzenNazw>PL.PZGiK.994.OS</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></os:idIIP>" +
            "<os:nrPkt>1</os:nrPkt><os:operatTech xlink:href=\"urn:pzgik:id:OP1\"/></os:OS_PunktOsnowyPoziomej></gml:featureMember>");

        var punkt = m.FeatureCollection.Values.OfType<GMLLib.OS.Osnowy.OS_PunktOsnowyPoziomej>().Single();
        // The point's OperatTech list holds the loaded operat, and no broken-reference error 11003
        // is raised.
        Assert.Contains(punkt.OperatTech, o => o.Id == "OP1");
        Assert.DoesNotContain(m.Bledy, b => b.NrBledu == 11003);
    }

    #region Kind lists with an unreadable value, objects without life cycle, boundary points, person address

    /// <summary>
    /// Writes the text to a temporary file, loads it and deletes the file in finally, so Load has
    /// finished reading before the file disappears.
    /// </summary>
    static Manager LoadText(string text)
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gml");
        File.WriteAllText(file, text);
        try { return Load(file); }
        finally { File.Delete(file); }
    }

    /// <summary>
    /// A minimal collection declaring gml, xlink, bt, ges, bdz and prg. egb is not declared here,
    /// so egb members go through LoadWith or LoadText on dane.gml instead.
    /// </summary>
    static Manager LoadMembers(string members) =>
        LoadText("<?xml version=\"1.0\" encoding=\"utf-8\"?><gml:FeatureCollection xmlns:gml=\"http://www.opengis.net/gml/3.2\" xmlns:xlink=\"http://www.w3.org/1999/xlink\" xmlns:bt=\"urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0\" xmlns:ges=\"urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0\" xmlns:bdz=\"urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0\" xmlns:prg=\"urn:talbedex:specyfikacje:gmlas:panstwowyRejestrGranic:1.0\" gml:id=\"FC_TEST\">" + members + "</gml:FeatureCollection>");

    /// <summary>
    /// Saves to a temporary file, loads that file into a new Manager and returns it. The file is
    /// deleted whether or not either step throws.
    /// </summary>
    static Manager SaveAndLoad(Manager m)
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".gml");
        try
        {
            m.Save(file);
            return Load(file);
        }
        finally
        {
            File.Delete(file);
        }
    }

    /// <summary>
    /// Builds one featureMember with an identifier, an idIIP in namespace PL.TEST and a
    /// startObiekt, but no version start or end. GetFeatureMember later finds it as "PL.TEST:"
    /// followed by the id.
    /// </summary>
    static string Member(string prefix, string type, string id, string content) =>
        $"<gml:featureMember><{prefix}:{type} gml:id=\"{id}\"><gml:identifier codeSpace=\"http://iip.gov.pl\">urn:pzgik:id:PL.TEST:{id}</gml:identifier>" +
        $"<{prefix}:idIIP><bt:BT_Identyfikator><bt:lokalnyId>{id}</bt:lokalnyId><bt:przestrzenNazw>PL.TEST</bt:przestrzenNazw><bt:wersjaId>2020-01-02T03:04:05</bt:wersjaId></bt:BT_Identyfikator></{prefix}:idIIP>" +
        $"<{prefix}:startObiekt>2020-01-02T03:04:05</{prefix}:startObiekt>{content}</{prefix}:{type}></gml:featureMember>\n";

    // Each object lists one readable kind and one that names no dictionary value.
    static readonly string KindLists =
        Member("bdz", "BDZ_BudowlaInzynierska", "BI1", "<bdz:rodzajKomun>ruchDrogowy</bdz:rodzajKomun><bdz:rodzajKomun>ruchKosmiczny</bdz:rodzajKomun>") +
        Member("bdz", "BDZ_CiagRuchuPieszegoIRowerowego", "CR1", "<bdz:rodzajKomun>ruchDrogowy</bdz:rodzajKomun><bdz:rodzajKomun>ruchKosmiczny</bdz:rodzajKomun>") +
        Member("bdz", "BDZ_Jezdnia", "JZ1", "<bdz:rodzajKomun>ruchDrogowy</bdz:rodzajKomun><bdz:rodzajKomun>ruchKosmiczny</bdz:rodzajKomun>") +
        Member("ges", "GES_SlupIMaszt", "SM1", "<ges:rodzajSieci>benzynowy</ges:rodzajSieci><ges:rodzajSieci>kosmiczny</ges:rodzajSieci><ges:rodzajSlup>latarnia</ges:rodzajSlup>") +
        Member("ges", "GES_KorytarzPrzesylowy", "KP1", "<ges:rodzajSieci>benzynowy</ges:rodzajSieci><ges:rodzajSieci>kosmiczny</ges:rodzajSieci>");

    [Fact]
    public void Save_WritesKindListsHoldingAnUnreadableValue()
    {
        // After the round trip each list holds only its readable kind. The unreadable value
        // neither stops the save nor comes back.
        var m2 = SaveAndLoad(LoadMembers(KindLists));

        Assert.Equal(new GMLLib.BDOT500.BDZ_RodzKomun?[] { GMLLib.BDOT500.BDZ_RodzKomun.ruchDrogowy },
            ((GMLLib.BDOT500.Budowle.BDZ_BudowlaInzynierska)m2.GetFeatureMember("PL.TEST:BI1")).RodzajKomun);
        Assert.Equal(new GMLLib.BDOT500.BDZ_RodzKomun?[] { GMLLib.BDOT500.BDZ_RodzKomun.ruchDrogowy },
            ((GMLLib.BDOT500.Komunikacja.BDZ_CiagRuchuPieszegoIRowerowego)m2.GetFeatureMember("PL.TEST:CR1")).RodzajKomun);
        Assert.Equal(new GMLLib.BDOT500.BDZ_RodzKomun?[] { GMLLib.BDOT500.BDZ_RodzKomun.ruchDrogowy },
            ((GMLLib.BDOT500.Komunikacja.BDZ_Jezdnia)m2.GetFeatureMember("PL.TEST:JZ1")).RodzajKomun);
        Assert.Equal(new GMLLib.GESUT.GES_RodzSieci?[] { GMLLib.GESUT.GES_RodzSieci.benzynowy },
            ((GMLLib.GESUT.GES_SlupIMaszt)m2.GetFeatureMember("PL.TEST:SM1")).RodzajSieci);
        // KP1's Label is its one readable network kind.
        Assert.Equal("benzynowy", ((GMLLib.GESUT.GES_KorytarzPrzesylowy)m2.GetFeatureMember("PL.TEST:KP1")).Label);
    }

    [Fact]
    public void GetFeatures_KeepsCurrentObjectsWithoutLifeCycle()
    {
        var m = LoadMembers(KindLists);

        // Members that carry only startObiekt count as current, and all five come back in the
        // order they were written.
        Assert.Equal(new[] { "BI1", "CR1", "JZ1", "SM1", "KP1" },
            m.GetFeatures<FeatureMember>().Values.Cast<FeatureMember>().Select(f => f.Id.Substring("PL.TEST:".Length)));
    }

    [Fact]
    public void Save_KeepsBoundaryPointsFollowingAWithheldOne()
    {
        // P1 exists in dane.gml, while P9 below names nothing that is loaded.
        string point = "<egb:punktGranicyJednostkiEwidencyjnej xlink:href=\"urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000P1\"/>";
        string broken = "<egb:punktGranicyJednostkiEwidencyjnej xlink:href=\"urn:pzgik:id:PL.PZGiK.994.EGiB:00000000-0000-0000-0000-0000000000P9\"/>";
        string text = File.ReadAllText(Data("dane.gml"));
        // The unit goes in before dane.gml's first featureMember so that P1 resolves. Its point
        // list starts with a nil-reason entry and two broken links ahead of the good one.
        var m = LoadText(text.Insert(text.IndexOf("<gml:featureMember>"),
            Member("egb", "EGB_JednostkaEwidencyjna", "J1", "<egb:idJednostkiEwid>041201_1</egb:idJednostkiEwid>" +
                "<egb:punktGranicyJednostkiEwidencyjnej nilReason=\"unknown\"/>" + broken + broken + point)));

        var jednostka = (EGB_JednostkaEwidencyjna)SaveAndLoad(m).GetFeatureMember("PL.TEST:J1");
        // After the round trip the resolvable link is still there, although it followed a withheld
        // entry and two unresolved ones.
        Assert.Contains(jednostka.PunktGranicyJednostkiEwidencyjnej_relation, r => r.Href != null && r.Href.EndsWith("P1"));
    }

    [Fact]
    public void Load_ReadsTheAddressPointOfARepresentative()
    {
        var m = LoadMembers(Member("ges", "GES_SlupIMaszt", "SM1", "<ges:przedstawiciel><ges:GES_DaneOsoby><ges:imieNazwisko>Jan Kowalski</ges:imieNazwisko>" +
            "<ges:adresPRG><prg:PRG_PunktAdresowy gml:id=\"PA1\"><prg:miejscowosc>Leszno</prg:miejscowosc><prg:numerPorzadkowy>7</prg:numerPorzadkowy></prg:PRG_PunktAdresowy></ges:adresPRG>" +
            "</ges:GES_DaneOsoby></ges:przedstawiciel><ges:rodzajSieci>benzynowy</ges:rodzajSieci><ges:rodzajSlup>latarnia</ges:rodzajSlup>"));

        // The representative's address is a nested PRG_PunktAdresowy read in place, not a link to
        // another member.
        var adres = ((GMLLib.GESUT.GES_SlupIMaszt)m.GetFeatureMember("PL.TEST:SM1")).Przedstawiciel.AdresPRG;
        Assert.Equal("Leszno", adres.Miejscowosc);
        Assert.Equal("7", adres.NumerPorzadkowy);
    }

    #endregion

    [Fact]
    public void Wkt_ReadsBackWhatItWritesAndKeepsEveryMember()
    {
        var polygon = Feature<EGB_DzialkaEwidencyjna>(Load(Data("dane.gml")), "D1").Geometria;
        // Writing the polygon to WKT and parsing it back keeps every X and every Y in order.
        var back = new Polygon(polygon.ToWKT());
        Assert.Equal(polygon.Coordinates.Select(c => c.X), back.Coordinates.Select(c => c.X));
        Assert.Equal(polygon.Coordinates.Select(c => c.Y), back.Coordinates.Select(c => c.Y));

        // A GEOMETRYCOLLECTION yields one geometry per member, and the negative coordinate is
        // accepted.
        Assert.Equal(2, WKTConverter.FromWkt("GEOMETRYCOLLECTION(POINT(-1 2),POINT(3 4))").Count);
        // One polygon whose second ring is a hole gives one surface member, not two.
        Assert.Single(new MultiSurface("MULTIPOLYGON(((0 0,4 0,4 4,0 0), (1 1,2 1,2 2,1 1)))").SurfaceMembers);
    }

    [Fact]
    public void LoadModelPodstawowy_TakesADocumentWithoutLifecycleAndANilMetadataReason()
    {
        var m = Load(Data("modelpodstawowy.gml"));

        // A document without a life cycle is still returned by GetFeatures, and its Id combines
        // namespace and local id.
        Assert.Equal("PL.PZGiK.994.BT:DOK1", Assert.IsType<GMLLib.ModelPodstawowy.BT_Dokument>(m.GetFeatures<GMLLib.ModelPodstawowy.BT_Dokument>().Values.Single()).Id);
        var zbior = (GMLLib.ModelPodstawowy.BT_ZbiorDanychPrzestrzennych)m.GetFeatureMember("PL.PZGiK.994.BT:ZB1");
        // Metadane given only by a nil reason reads as NilReason.missing, and neither code 23001
        // nor 22009 is raised for it.
        Assert.Equal(NilReason.missing, zbior.Metadane_nilReason);
        Assert.DoesNotContain(m.Bledy, b => b.NrBledu == 23001 || b.NrBledu == 22009);
    }

    [Fact]
    public void LoadOsnowa_ReadsPointReferencesLinksAndLevellingLine()
    {
        var m = Load(Data("osnowa.gml"));
        var punkt = (GMLLib.OS.Osnowy.OS_PunktOsnowyWysokosciowej)m.GetFeatureMember("PL.PZGiK.994.BDSOG:PW1");

        // IdD and Godlo are read as objects carrying their own IdIIP, whose local ids are checked
        // here.
        Assert.Equal("D1", punkt.IdD.Single().IdIIP.LokalnyId);
        Assert.Equal("G1", punkt.Godlo.Single().IdIIP.LokalnyId);
        // ON1 is reached both from the point and, below, from the levelling line, as one shared
        // object.
        Assert.Same(m.GetFeatureMember("ON1"), punkt.OdcinekLiniiNiw2.Single());
        Assert.DoesNotContain(m.Bledy, b => b.NrBledu == 300000);
        var linia = (GMLLib.OS.Osnowy.OS_LiniaNiwelacyjna)m.GetFeatureMember("L1");
        Assert.Equal("12", linia.NumerLinii);
        Assert.Equal(GMLLib.OS.OS_KlasaOsnowy.Druga, linia.KlasaOsn);
        Assert.Same(m.GetFeatureMember("ON1"), linia.OdcinekLiniNiw1.Single());
        Assert.DoesNotContain(m.Bledy, b => b.NrBledu == 501000);
        // The file holds a diffG value for which check 512001 fires.
        Assert.Contains(m.Bledy, b => b.NrBledu == 512001 && b.BledneAtrybuty == "diffG");
    }

    [Fact]
    public void SaveOsnowa_WritesAVectorWithoutMDeltaZThatLoadsBack()
    {
        var m = Load(Data("osnowa.gml"));
        var m2 = SaveAndLoad(m);
        // A vector without mDeltaZ saves and reloads with a null value, while DeltaY of -3.25
        // comes through unchanged.
        var wektor = (GMLLib.OS.Osnowy.OS_WektorGNSS)m2.GetFeatureMember("W1");

        Assert.Null(wektor.MDeltaZ?.Value);
        Assert.Equal(GMLLib.OS.OS_RodzajPunktu.punktWezlowy, ((GMLLib.OS.Osnowy.OS_PunktOsnowyWysokosciowej)m2.GetFeatureMember("PL.PZGiK.994.BDSOG:PW1")).RodzajPkt);
        Assert.Equal(-3.25, wektor.DeltaY.Value);
        // In the original load, 509010 is raised on this same vector.
        Assert.Contains(m.Bledy, b => b.NrBledu == 509010 && b.BlednyObiekt == m.GetFeatureMember("W1"));
        Assert.Same(m2.GetFeatureMember("ON1"), ((GMLLib.OS.Osnowy.OS_LiniaNiwelacyjna)m2.GetFeatureMember("L1")).OdcinekLiniNiw1.Single());
    }

    #region Links written back on save, objects built in code

    [Fact]
    public void SaveModelPodstawowy_KeepsTheDataSetAndItsLinksBothWays()
    {
        var m2 = SaveAndLoad(Load(Data("modelpodstawowy.gml")));

        var zbior = (GMLLib.ModelPodstawowy.BT_ZbiorDanychPrzestrzennych)m2.GetFeatureMember("PL.PZGiK.994.BT:ZB1");
        var dokument = (GMLLib.ModelPodstawowy.BT_Dokument)m2.GetFeatureMember("PL.PZGiK.994.BT:DOK1");
        // Both directions of the data set's link to the document survive the round trip.
        Assert.Same(dokument, zbior.Obiekt.Single());
        Assert.Same(zbior, dokument.Zbior.Single());
        var karto = (GMLLib.ModelPodstawowy.KR_ObiektKarto)m2.GetFeatureMember("K1");
        // The cartographic object reaches the document through the Obiekt list of its
        // ObiektPrzedstawiany entry.
        Assert.Same(dokument, karto.ObiektPrzedstawiany.Single().Obiekt.Single());
    }

    [Fact]
    public void SaveOsnowa_WritesTheSpanLinksOfAPointObservationInMigrateMode()
    {
        // OG2 lies outside the file, so only the link read from XML names it.
        var punkt = Load(Data("osnowa.gml")).GetFeatureMember("OP1");
        // ToXml with true writes every obsGrawPrzeslo link, including one whose target was never
        // loaded and is known only from the href read.
        var links = punkt.ToXml(new System.Xml.XmlDocument(), true).GetElementsByTagName("os:obsGrawPrzeslo").Cast<System.Xml.XmlElement>();

        // Hrefs are read in the xlink namespace and must keep the order OG1, OG2.
        Assert.Equal(new[] { "urn:pzgik:id:OG1", "urn:pzgik:id:OG2" }, links.Select(e => e.GetAttribute("href", "http://www.w3.org/1999/xlink")));
    }

    [Fact]
    public void ObjectsBuiltInCode_SegmentFromPositionsPrgDatesInOrderAddressWithoutLifeCycle()
    {
        // A Segment built from a PosList reports LineStringSegment and writes an element with that
        // name.
        var segment = new Segment(new PosList(new System.Collections.Generic.List<Pos> { new Pos(0, 0), new Pos(10, 0) }));
        Assert.Equal(typeof(LineStringSegment), segment.SegmentGeometryType);
        Assert.Equal("LineStringSegment", segment.ToXml(new System.Xml.XmlDocument()).LocalName);

        var day = new DateTime(2020, 1, 2);
        var prg = new GMLLib.PRG.PRG_ObiektOgolny("PRG1", new Identifier("http://iip.gov.pl", "urn:pzgik:id:PL.TEST:PRG1"),
            new GMLLib.ModelPodstawowy.BT_Identyfikator("PRG1", "PL.TEST", day), new GMLLib.ModelPodstawowy.BT_CyklZyciaInfo(day), day, day.AddDays(1));
        // Skip(2) passes over the first two children. What follows must be cyklZycia, waznyOd and
        // waznyDo in that order, with waznyDo one day after waznyOd.
        Assert.Equal(new[] { "cyklZycia", "waznyOd", "waznyDo" },
            prg.ToXml(new System.Xml.XmlDocument()).FirstChild.ChildNodes.Cast<System.Xml.XmlNode>().Select(n => n.LocalName).Skip(2));

        // An address built with only its id is not archival and has no start or end of life cycle.
        var adres = new GMLLib.AD_MUiA.AD_Adres("A1", null, null, null, null, null, null);
        Assert.False(adres.Archiwalny);
        Assert.Null(adres.StartObiekt);
        Assert.Null(adres.KoniecObiekt);
    }

    #endregion
}
