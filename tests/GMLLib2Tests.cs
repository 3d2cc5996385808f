/*
 * Checks the GMLLib2 object model built from GML. Single features are constructed from their
 * XmlElement. Manager loads whole files into a FeatureCollection keyed by ids without their
 * version suffix and resolves xlinks into TargetObject and IncomingReferences. Objects are written
 * back with ToXmlElement and ZapiszGml. Validation results come from GetEntries as numeric
 * KodBledu codes. Geometry tests build Temporal types directly from positions, and test files are
 * read from data/gmllib2 beside the test assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.GML;
using GMLLib2.RCN;
using Xunit;

// 008's string table has no data, so every element name the model takes from it is blank and
// such elements are not read. These tests use the parts named by plain GML names: gml:id, xlink,
// the constant classes and the names written in the classes themselves.
public class GMLLib2Tests
{
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "gmllib2");

    /// <summary>
    /// Loads the file afresh and returns the feature with the given gml:id. Each child of the
    /// document element is taken to wrap one feature as its first child. First throws if no feature
    /// carries that id.
    /// </summary>
    static XmlElement Feature(string file, string id)
    {
        XmlDocument document = new XmlDocument();
        document.Load(Path.Combine(Data, file));
        // GetAttribute with GML.xmlns matches the id attribute by namespace, not by prefix.
        return document.DocumentElement.ChildNodes.OfType<XmlElement>().Select(m => (XmlElement)m.FirstChild).First(e => e.GetAttribute("id", GML.xmlns) == id);
    }

    [Fact]
    public void Parcel_IsBuiltFromItsElement_WithIdAndReferences()
    {
        var parcel = new EGB_DzialkaEwidencyjna(Feature("dataset.gml", "PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00"));
        Assert.Equal("PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00", parcel.Id);
        // IdBezWersji is the gml:id with its trailing timestamp part removed, the same form the
        // collection uses as a key.
        Assert.Equal("PL.PZGiK.1.EGiB_D1", parcel.IdBezWersji);
        Assert.Equal(new DateTime(2021, 3, 1, 10, 0, 0), parcel.StartWersjaObiekt);
        Assert.Equal("PL.PZGiK.1.EGiB_Z1", parcel.PodstawaUtworzeniaWersjiObiektu.XLink.Href);
        Assert.Equal("PL.PZGiK.1.EGiB_DOK1", parcel.Dokument2.Single().XLink.Href);
    }

    [Fact]
    public void Building_ReadsItsAttributes()
    {
        var building = new EGB_Budynek(Feature("dataset.gml", "PL.PZGiK.1.EGiB_B1_2021-03-01T10-00-00"));
        Assert.Equal("146501_1.0001.12_BUD", building.IdBudynku);
        Assert.Equal(3, building.LiczbaKondygnacjiNadziemnych);
        Assert.Equal(120.5, building.PowZabudowy.Value);
        Assert.Equal("PL.PZGiK.1.EGiB_D1", building.DzialkaZabudowana.Single().XLink.Href);
    }

    [Fact]
    public void Conduit_WithoutDiameterOrDimensions_IsReported()
    {
        XmlElement element = Feature("dataset.gml", "PL.PZGiK.1.GESUT_P1_2021-03-01T10-00-00");
        var conduit = new GES_PrzewodKanalizacyjny(element);
        // With PRK_Srednica present, code 251 is absent. Removing that element below makes it
        // appear.
        Assert.Equal(300, conduit.Srednica);
        Assert.DoesNotContain(conduit.GetEntries(), e => e.KodBledu == 251);

        // The same XmlElement is edited and a second conduit is built from it, so only the missing
        // diameter differs between the two objects.
        element.RemoveChild(element.ChildNodes.OfType<XmlElement>().First(e => e.LocalName == "PRK_Srednica"));
        var bare = new GES_PrzewodKanalizacyjny(element);
        ValidationError error = bare.GetEntries().Single(e => e.KodBledu == 251);
        // The error points back at the very object it was raised for.
        Assert.Same(bare, error.BlednyObiekt);
        // The bare conduit also carries code 210 alongside 251.
        Assert.Contains(bare.GetEntries(), e => e.KodBledu == 210);
    }

    [Fact]
    public void Transaction_WrittenWithToXmlElement_IsBuiltAgainWithTheSameValues()
    {
        var transaction = new RCN_Transakcja(Feature("rcn.gml", "PL.PZGiK.1.RCN_T2"));
        // ToXmlElement returns a featureMember wrapper whose first child is the feature element,
        // and that child is what Manager.Create reads.
        XmlElement member = transaction.ToXmlElement(new XmlDocument());
        Assert.Equal(GML.FeatureMember, member.LocalName);
        // The identifier is written in its own element, named as the schema names it.
        XmlElement identifier = (XmlElement)member.GetElementsByTagName("rcn:idIIP")[0].FirstChild;
        Assert.Equal("rcn:RCN_IdentyfikatorIIP", identifier.Name);
        // Manager.Create chooses the class from the element, so this cast checks the type mapping
        // as well as the values read back.
        var again = (RCN_Transakcja)Manager.Create((XmlElement)member.FirstChild);
        Assert.Equal("PL.PZGiK.1.RCN_T2", again.Id);
        Assert.Equal("T/16/2021", again.OznaczenieTransakcji);
        Assert.Equal(RCN_RodzajTransakcji.wolnyRynek, again.RodzajTransakcji);
        Assert.Equal(410000.5, again.CenaTransakcjiBrutto);
        Assert.Equal("T2", again.IdRCN.LokalnyId);
        Assert.Equal("PL.PZGiK.1.RCN", again.IdRCN.PrzestrzenNazw);
    }

    [Fact]
    public void Load_BuildsEachFeatureByItsClass_AndReferencesReachTheirTargets()
    {
        var manager = new Manager(Path.Combine(Data, "dataset.gml"));
        FeatureCollection features = manager.FeatureCollection;
        // Eleven features in dataset.gml across the EGiB, GESUT and RCN classes.
        Assert.Equal(11, features.Count);
        var parcel = (EGB_DzialkaEwidencyjna)features["PL.PZGiK.1.EGiB_D1"];
        var change = (EGB_Zmiana)features["PL.PZGiK.1.EGiB_Z1"];
        // Each reference's TargetObject is the loaded feature its href names, and the target lists
        // the referrer in IncomingReferences, so links work both ways.
        Assert.Same(change, parcel.PodstawaUtworzeniaWersjiObiektu.TargetObject);
        Assert.Contains(parcel, change.IncomingReferences);
        Assert.IsType<EGB_Dokument>(parcel.Dokument2.Single().TargetObject);
        Assert.Same(parcel, ((EGB_Budynek)features["PL.PZGiK.1.EGiB_B1"]).DzialkaZabudowana.Single().TargetObject);
        Assert.IsType<EGB_AdresPodmiotu>(((EGB_OsobaFizyczna)features["PL.PZGiK.1.EGiB_OF1"]).AdresZameldowania.TargetObject);
        Assert.IsType<GES_Rzedna>(((GES_PrzewodKanalizacyjny)features["PL.PZGiK.1.GESUT_P1"]).RzednaObiektu.Single().TargetObject);
        var transaction = (RCN_Transakcja)features["PL.PZGiK.1.RCN_T1"];
        Assert.IsType<RCN_Dokument>(transaction.PodstawaPrawna.TargetObject);
        Assert.IsType<RCN_Nieruchomosc>(transaction.Nieruchomosc[0].TargetObject);
        // The parcel's version starts after the change it names was accepted (rule 20).
        Assert.Contains(parcel.GetEntries(), e => e.KodBledu == 20);
    }

    [Fact]
    public void Load_ReportsABrokenXLink_InsteadOfThrowing()
    {
        var manager = new Manager(Path.Combine(Data, "dataset.gml"));
        // Single() means the one broken link is the only load error in dataset.gml. The href that
        // found no target is recorded in OpisBledu.
        ValidationError error = manager.Errors.Single();
        Assert.Equal(FeatureCollection.BrokenXLinkCode, error.KodBledu);
        Assert.Equal("PL.PZGiK.1.RCN_BRAK", error.OpisBledu);
        Assert.Same(manager.FeatureCollection["PL.PZGiK.1.RCN_T1"], error.BlednyObiekt);
        // The unresolved reference is kept with a null target instead of being dropped, so
        // Nieruchomosc still has its second entry.
        Assert.Null(((RCN_Transakcja)error.BlednyObiekt).Nieruchomosc[1].TargetObject);
    }

    [Fact]
    public void Collection_WrittenToAFile_LoadsBackWithTheSameIdsAndValues()
    {
        var manager = new Manager(Path.Combine(Data, "rcn.gml"));
        // GetTempFileName creates an empty file, which ZapiszGml then writes over.
        string file = Path.GetTempFileName();
        manager.ZapiszGml(file);
        var loaded = new Manager(file);
        // Keys are sorted before comparing, so the order in which features are written does not
        // matter.
        Assert.Equal(manager.FeatureCollection.Keys.OrderBy(k => k), loaded.FeatureCollection.Keys.OrderBy(k => k));
        Assert.Empty(loaded.Errors);
        var document = (RCN_Dokument)loaded.FeatureCollection["PL.PZGiK.1.RCN_DOK2"];
        Assert.Equal("Rep. A 124/2021", document.OznaczenieDokumentu);
        Assert.Equal("Notariusz", document.TworcaDokumentu);
        Assert.Equal(410000.5, ((RCN_Transakcja)loaded.FeatureCollection["PL.PZGiK.1.RCN_T2"]).CenaTransakcjiBrutto);
    }

    [Fact]
    public void Pipes_ReadTheTypeAndDiameterNamedForTheirNetwork()
    {
        XmlDocument document = new XmlDocument();
        // Each pipe class reads the element names of its own network. The gas pipe's diameter
        // comes from PRG_Srednica, and the sewer's type comes from PRK_TypPrzewoduKanalizacyjnego.
        document.LoadXml("<r xmlns:ges='urn:gugik:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0'>"
            + "<ges:GES_PrzewodGazowy gml:id='G1' xmlns:gml='http://www.opengis.net/gml/3.2'><ges:PRG_Srednica>110</ges:PRG_Srednica></ges:GES_PrzewodGazowy>"
            + "<ges:GES_PrzewodKanalizacyjny gml:id='K1' xmlns:gml='http://www.opengis.net/gml/3.2'><ges:PRK_TypPrzewoduKanalizacyjnego>Storm</ges:PRK_TypPrzewoduKanalizacyjnego></ges:GES_PrzewodKanalizacyjny></r>");
        XmlElement[] elements = document.DocumentElement.ChildNodes.OfType<XmlElement>().ToArray();
        Assert.Equal(110, ((GES_PrzewodGazowy)Manager.Create(elements[0])).Srednica);
        Assert.Equal(GES_TypSUKP.Storm, ((GES_PrzewodKanalizacyjny)Manager.Create(elements[1])).TypPrzewodu);
    }

    [Fact]
    public void Reference_ToALoadedGesutObject_LinksByItsGmlId()
    {
        var manager = new Manager(Path.Combine(Data, "dataset.gml"));
        var conduit = (GES_PrzewodKanalizacyjny)manager.FeatureCollection["PL.PZGiK.1.GESUT_P1"];
        var elevation = (GES_Rzedna)manager.FeatureCollection["PL.PZGiK.1.GESUT_R1"];
        // A reference built in code from two loaded objects gets an href equal to the target's
        // collection key, the id without its version part.
        var reference = new GMLLib2.GML.Reference<GES_ObiektGESUT, GES_Rzedna>(conduit, elevation, XLinkType.locator, null, true);
        Assert.Equal("PL.PZGiK.1.GESUT_R1", reference.XLink.Href);
    }

    [Fact]
    public void Communication_BridgeOrCulvertAsALine_IsNotReportedAsNotASurface()
    {
        var line = new Temporal.LineString(new PositionList(new System.Collections.Generic.List<Position> { new Position(0, 0), new Position(10, 0) }));
        foreach (var kind in new[] { GMLLib2.BDOT500.OT_RodzajKomunikacja.Bridge, GMLLib2.BDOT500.OT_RodzajKomunikacja.Culvert })
        {
            // Bridge and culvert are kinds for which a line geometry is accepted, so code 526 must
            // not be raised for them. The other constructor arguments are left null.
            var road = new GMLLib2.BDOT500.OT_Komunikacja(new GMLLib2.BDOT500.OT_IdentyfikatorIIP("K1", "PL.PZGiK.1.BDOT500"), null, null, null, line, kind);
            Assert.DoesNotContain(road.GetEntries(), e => e.KodBledu == 526);
        }
    }

    [Fact]
    public void Water_GroyneOrDykeWithTheGeometryItsOwnRuleAllows_IsNotReportedAsNotASurface()
    {
        var point = new Temporal.Point(5, 5);
        var surface = new Temporal.MultiSurface(new System.Collections.Generic.List<Temporal.SurfaceMember>(), null, null, null);
        GMLLib2.BDOT500.OT_Wody Water(App.Geometry.Geometry2 geometry, GMLLib2.BDOT500.OT_RodzajWody kind) =>
            new GMLLib2.BDOT500.OT_Wody(new GMLLib2.BDOT500.OT_IdentyfikatorIIP("W1", "PL.PZGiK.1.BDOT500"), null, null, null, geometry, kind);
        // The checks on codes 550 to 553 depend on the kind. A point for a groyne and an empty
        // multi-surface for a dyke raise none of them. A point for a dyke raises 552, and a point
        // for flowing water raises 550.
        Assert.DoesNotContain(Water(point, GMLLib2.BDOT500.OT_RodzajWody.Groyne).GetEntries(), e => e.KodBledu >= 550 && e.KodBledu <= 553);
        Assert.DoesNotContain(Water(surface, GMLLib2.BDOT500.OT_RodzajWody.Dyke).GetEntries(), e => e.KodBledu >= 550 && e.KodBledu <= 553);
        Assert.Contains(Water(point, GMLLib2.BDOT500.OT_RodzajWody.Dyke).GetEntries(), e => e.KodBledu == 552);
        Assert.Contains(Water(point, GMLLib2.BDOT500.OT_RodzajWody.FlowingWater).GetEntries(), e => e.KodBledu == 550);
    }

    [Fact]
    public void Ids_ShorterThanTheVersionSuffix_AreKeptWhole()
    {
        // StripTimeMarker removes the trailing version part only when something comes before it. A
        // string that is nothing but that part comes back whole.
        Assert.Equal("PL.PZGiK.1.EGiB_D1", "PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00".StripTimeMarker());
        Assert.Equal("2021-03-01T10-00-00", "2021-03-01T10-00-00".StripTimeMarker());
        // TargetId(true) drops the leading '#' of the href and then follows the same rule.
        Assert.Equal("2021-03-01T10-00-00", new XLink("#2021-03-01T10-00-00").TargetId(true));
    }

    [Fact]
    public void SegmentChoice_FromAPositionList_KeepsItsPositions()
    {
        var positions = new PositionList(new System.Collections.Generic.List<Position> { new Position(0, 0), new Position(10, 0) });
        // Built from a position list, the segment keeps that very list object (Assert.Same) and
        // reports Temporal.Curve as its geometry type.
        var segment = new SegmentChoice(positions);
        Assert.Same(positions, segment.PosList);
        Assert.Equal(typeof(Temporal.Curve), segment.SegmentGeometryType);
    }

    [Fact]
    public void PolyhedralSurface_Bound_CoversEveryPatch()
    {
        // Local helper: a closed ring of three corners starting at (x, y), whose bounding box
        // spans one unit in x and y.
        Temporal.PolygonPatch Square(double x, double y) => new Temporal.PolygonPatch(new Temporal.LinearRing(new PositionList(new System.Collections.Generic.List<Position>
            { new Position(x, y), new Position(x + 1, y), new Position(x + 1, y + 1), new Position(x, y) })));
        // Patches at (0,0) and (5,7) give x from 0 to 6 and y up to 8, so the envelope must take
        // in the second patch, not just the first.
        var surface = new Temporal.PolyhedralSurface(new PrimitiveCollection { Square(0, 0), Square(5, 7) });
        Temporal.Envelope bound = surface.Bound;
        Assert.Equal(0, bound.LowerCorner.X);
        Assert.Equal(6, bound.UpperCorner.X);
        Assert.Equal(8, bound.UpperCorner.Y);
    }
}
