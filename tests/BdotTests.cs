/*
 * Exercises BdotShapefileExporter and ValueFormatter as they write GMLLib2 collections to
 * shapefiles and text files in a temporary folder per test. Before any export, the constructor
 * fills the private static StringCache of LookupTable by reflection, then creates the folder, and
 * Dispose deletes it. The helpers read every .shp back with NetTopologySuite and find a layer by a
 * record's GmlId together with a column it holds, because file names and read order are not used.
 * Objects that need a geometry are given WktPolygon or WktPoint, whose GetKey returns the WKT
 * passed in.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Bdot.Shapefile;
using GMLLib2.GML;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using Xunit;

// 001's LookupTable has no data, so every layer and file name it gives is blank (all layers would
// go to one file) and the text records have no quotes or separators (quoting a text throws). The
// tests give each slot a distinct token of their own ("L" + slot) to see the layers apart; they
// spell out no text of the table. 008's string table is blank as well, so
// no geometry is read from GML and Geometry2 writes no WKT: the objects that need a geometry get a
// test geometry that hands its WKT over directly.
public class BdotTests : IDisposable
{
    /// <summary>
    /// Resolved against the test assembly's base directory, so the data/export files must be copied
    /// to the build output.
    /// </summary>
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "export");
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own uniquely named folder.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "bdot-" + Guid.NewGuid().ToString("N"));

    public BdotTests()
    {
        // The field is static and the array is changed in place, so the tokens stay for the whole
        // test run. Every test writes the same values, so that does not matter. Slot 0 becomes
        // "L0", slot 1 "L1", and so on.
        var cache = (string[])Type.GetType("App.Text.LookupTable, Bdot").GetField("StringCache", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        for (int i = 0; i < cache.Length; i++)
            cache[i] = "L" + i;
        Directory.CreateDirectory(dir);
    }

    /// <summary>
    /// Recursive delete, because the exports leave several files per layer in the folder.
    /// </summary>
    public void Dispose() => Directory.Delete(dir, true);

    class WktPolygon : Temporal.Polygon
    {
        readonly string wkt;
        /// <summary>
        /// The null exterior ring is never used for output. The exporter gets its geometry through
        /// GetKey.
        /// </summary>
        public WktPolygon(string wkt) : base((Temporal.ExteriorRing)null) { this.wkt = wkt; }
        public override string GetKey() => wkt;
    }

    class WktPoint : Temporal.Point
    {
        readonly string wkt;
        /// <summary>
        /// The (0, 0) coordinates passed to the base are ignored in the same way. Only the WKT
        /// string is handed over.
        /// </summary>
        public WktPoint(string wkt) : base(0, 0) { this.wkt = wkt; }
        public override string GetKey() => wkt;
    }

    static GMLLib2.GML.FeatureCollection Load(string file) => new Manager(Path.Combine(Data, file)).FeatureCollection;

    /// <summary>
    /// Reads every shapefile in the folder. Directory.GetFiles gives no fixed order, which is why
    /// the tests search layers by content.
    /// </summary>
    List<Feature[]> Layers() => Directory.GetFiles(dir, "*.shp").Select(f => NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(f)).ToList();

    // The one layer holding a record of the object that has the given column.
    static Feature[] Layer(List<Feature[]> layers, string gmlId, string column) => layers.Single(l => l.Any(f => f.Attributes.Exists("GmlId") && (string)f.Attributes["GmlId"] == gmlId && f.Attributes.Exists(column)));

    [Fact]
    public void EgibExport_WritesOneRecordPerObject_WithGeometryAttributesAndRelations()
    {
        var data = Load("dataset.gml");
        data.Values.OfType<GMLLib2.EGiB.EGB_Budynek>().Single().Geometria = new WktPolygon("POLYGON ((0 0, 10 0, 10 10, 0 10, 0 0))");

        BdotShapefileExporter.ExportEgibLayers(data, dir);

        var layers = Layers();
        // Shapefile attribute names are limited to ten characters by the dBase format, so the
        // tests look columns up by these short forms.
        var parcels = Layer(layers, "PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00", "PoleEwiden");
        // Both parcels land in one layer. The ids are sorted so the comparison does not depend on
        // write order.
        Assert.Equal(new[] { "PL.PZGiK.1.EGiB_D1_2021-03-01T10-00-00", "PL.PZGiK.1.EGiB_D2_2021-03-01T10-00-00" }, parcels.Select(f => (string)f.Attributes["GmlId"]).OrderBy(s => s));
        // The parcels are still written, each with an empty geometry.
        Assert.All(parcels, f => Assert.True(f.Geometry.IsEmpty));
        var building = Layer(layers, "PL.PZGiK.1.EGiB_B1_2021-03-01T10-00-00", "IdBudynku").Single();
        Assert.Equal("146501_1.0001.12_BUD", building.Attributes["IdBudynku"]);
        Assert.Equal(3, building.Attributes["LiczbaKond"]);
        Assert.Equal(120.5, building.Attributes["PowZabudow"]);
        // The 10 by 10 square given to the building gives an area of 100.
        Assert.Equal(100, building.Geometry.Area);
        var builtOn = Layer(layers, "PL.PZGiK.1.EGiB_B1_2021-03-01T10-00-00", "Href");
        // The relation layer has one row per target parcel, and its Href is the target id without
        // the version suffix.
        Assert.Equal(new[] { "PL.PZGiK.1.EGiB_D1", "PL.PZGiK.1.EGiB_D2" }, builtOn.Select(f => (string)f.Attributes["Href"]));
        // Dictionary of building kinds: one row per member, the description taken from its label.
        var kinds = layers.Single(l => l.Length == Enum.GetNames(typeof(GMLLib2.EGiB.EGB_RodzajWgKST)).Length && l.All(f => f.Attributes.Exists("Integer1")));
        var first = (GMLLib2.EGiB.EGB_RodzajWgKST)Enum.Parse(typeof(GMLLib2.EGiB.EGB_RodzajWgKST), (string)kinds[0].Attributes["String0"]);
        // The description column holds the member's label, or an empty string when the member has
        // none.
        Assert.Equal(App.Geometry.LabelAttribute.GetLabel(first) ?? string.Empty, kinds[0].Attributes["String2"]);
    }

    [Fact]
    public void EgibExport_WithoutRelations_WritesObjectLayersOnly()
    {
        // Passing false leaves out the relation layers, so no record has an Href column.
        BdotShapefileExporter.ExportEgibLayers(Load("dataset.gml"), dir, null, false);

        var layers = Layers();
        Assert.Equal(4, layers.Count); // precinct, parcels, building, document
        Assert.DoesNotContain(layers, l => l.Any(f => f.Attributes.Exists("Href")));
    }

    [Fact]
    public void GesutExport_SplitsDevicesByGeometry_AndWritesConduitsAndElevationLinks()
    {
        var data = Load("dataset.gml");
        // The XmlElement cast picks the constructor overload. U1 gets a point and U2 a triangle.
        var point = new GMLLib2.GESUT.GES_UrzadzeniaSiecGazowa((System.Xml.XmlElement)null) { GmlId = "U1", Geometria = new WktPoint("POINT (5 5)") };
        var area = new GMLLib2.GESUT.GES_UrzadzeniaSiecGazowa((System.Xml.XmlElement)null) { GmlId = "U2", Geometria = new WktPolygon("POLYGON ((0 0, 2 0, 2 2, 0 0))") };
        data.AddFeature(point);
        data.AddFeature(area);

        BdotShapefileExporter.ExportLayers(data, dir);

        var layers = Layers();
        // A shapefile holds a single shape type, so the point device and the area device go to
        // different layers, written as MultiPoint and MultiPolygon.
        Assert.IsType<MultiPoint>(Layer(layers, "U1", "RodzajUrza").Single().Geometry);
        Assert.IsType<MultiPolygon>(Layer(layers, "U2", "RodzajUrza").Single().Geometry);
        var conduit = Layer(layers, "PL.PZGiK.1.GESUT_P1_2021-03-01T10-00-00", "Srednica").Single();
        Assert.Equal(300, conduit.Attributes["Srednica"]);
        // Enum attributes are written as the member's name.
        Assert.Equal("Existing", conduit.Attributes["Status"]);
        Assert.Equal(101.25, Layer(layers, "PL.PZGiK.1.GESUT_R1_2021-03-01T10-00-00", "Rzedna").Single().Attributes["Rzedna"]);
        // The conduit's link row points at elevation R1 by its id without the version.
        Assert.Equal("PL.PZGiK.1.GESUT_R1", Layer(layers, "PL.PZGiK.1.GESUT_P1_2021-03-01T10-00-00", "Href").Single().Attributes["Href"]);
    }

    [Fact]
    public void Bdot500Export_WritesLayersAndTheSourceDictionary()
    {
        BdotShapefileExporter.WriteAllLayers(Load("dataset.gml"), dir);

        var layers = Layers();
        Assert.Equal("Gate", Layer(layers, "PL.PZGiK.1.BDOT500_OG1_2021-03-01T10-00-00", "RodzajOgro").Single().Attributes["RodzajOgro"]);
        Assert.Equal(99.5, Layer(layers, "PL.PZGiK.1.BDOT500_R1_2021-03-01T10-00-00", "Rzedna").Single().Attributes["Rzedna"]);
        // The source dictionary is the layer whose String0 values list the OT_Zrodlo names in
        // declaration order.
        var sources = layers.Single(l => l[0].Attributes.Exists("Integer1") && l.Select(f => f.Attributes["String0"]).SequenceEqual(Enum.GetNames(typeof(GMLLib2.BDOT500.OT_Zrodlo))));
        // Integer1 numbers the rows 0, 1, 2 and so on.
        Assert.Equal(Enumerable.Range(0, sources.Length), sources.Select(f => (int)f.Attributes["Integer1"]));
    }

    [Fact]
    public void RcnExport_WritesParcelsAndTheirLinks()
    {
        // The RCN ids in this file carry no version suffix, so the GmlId and the Href values are
        // the same.
        BdotShapefileExporter.ExportGmlLayers(Load("rcn.gml"), dir);

        var all = Layers();
        var parcels = Layer(all, "PL.PZGiK.1.RCN_D1", "IdDzialki");
        Assert.Equal(new[] { "146501_1.0001.7", "146501_1.0001.8" }, parcels.Select(f => (string)f.Attributes["IdDzialki"]));
        Assert.Equal(new[] { "PL.PZGiK.1.RCN_D1", "PL.PZGiK.1.RCN_D2" }, Layer(all, "PL.PZGiK.1.RCN_N1", "Href").Select(f => (string)f.Attributes["Href"]));
        // The expected text comes from ToString of value 1, so the test does not spell out the
        // member's name.
        Assert.Equal(((GMLLib2.RCN.RCN_PrzeznaczenieWMPZP)1).ToString(), Layer(all, "PL.PZGiK.1.RCN_D1", "String").Single().Attributes["String"]);
    }

    [Fact]
    public void WriteLayer_SkipsTheTemplate_AndWritesAProjectionOnlyForTheNationalZones()
    {
        // Builds a one-point feature with the given SRID and a single Name attribute.
        IFeature At(int srid) => new Feature(new Point(1, 2) { SRID = srid }, new AttributesTable { { "Name", "a" } });
        string layer = Path.Combine(dir, "layer");

        // With the template flag set, a single feature is skipped, so nothing is written.
        BdotShapefileExporter.WriteLayer(layer, new[] { At(2177) }, true);
        Assert.Empty(Directory.GetFiles(dir));

        BdotShapefileExporter.WriteLayer(layer, new[] { At(2177), At(2177), At(2177) }, true);
        // Three features give two records: the first is dropped as the template.
        Assert.Equal(2, NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(layer + ".shp").Length);
        // Exactly one extra file named "layer" plus a lookup-table token appears alongside the
        // shapefile for SRID 2177.
        Assert.Single(Directory.GetFiles(dir, "layerL*"));

        // The folder is emptied so that the SRID 2180 case is checked on its own.
        Directory.Delete(dir, true);
        Directory.CreateDirectory(dir);
        BdotShapefileExporter.WriteLayer(layer, new[] { At(2180) });
        // For SRID 2180 no such extra file is written.
        Assert.Empty(Directory.GetFiles(dir, "layerL*"));
    }

    [Fact]
    public void ExportAll_WritesAHeaderAndOneTextRecordPerObject()
    {
        ValueFormatter.ExportAll(Load("dataset.gml"), dir);

        var files = Directory.GetFiles(dir).Select(File.ReadAllLines).ToList();
        // The parcel file is recognised by containing D1's id. It has three lines: a header and
        // one line for each of the two parcels.
        var parcels = files.Single(lines => lines.Any(l => l.Contains("EGiB_D1_")));
        Assert.Equal(3, parcels.Length);
        // The header starts with a lookup-table token.
        Assert.StartsWith("L", parcels[0]);
        Assert.Contains("EGiB_D2_", parcels[2]);
        // The GESUT and BDOT500 files each have a header plus one record.
        Assert.Equal(2, files.Single(lines => lines.Any(l => l.Contains("GESUT_P1_"))).Length);
        Assert.Equal(2, files.Single(lines => lines.Any(l => l.Contains("BDOT500_OG1_"))).Length);
    }
}
