/*
 * Runs BuildingCollector's geometry rules and its area report against faults.gml. Load first puts
 * back the line geometries, parcel ids, areas and rings that the loader leaves empty. Validate
 * takes a list of rule codes and an optional area. It returns records that carry the code, the
 * offending object and the WKT of the fault. The tests then check which codes and objects appear
 * and how the area filter narrows them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Geometry;
using Cadastre;
using GMLLib2.BDOT500;
using GMLLib2.EGiB;
using GMLLib2.GESUT;
using GMLLib2.GML;
using NetTopologySuite.IO;
using Xunit;

public class CadastreTests
{
    /// <summary>
    /// Loads tests/data/cadastre/faults.gml. 008 matches the element names of geometries, and the
    /// attributes of parcels and GESUT lines, against its string table, whose data is missing, so
    /// those do not load; the same values as in the file are given here.
    /// </summary>
    static FeatureCollection Load()
    {
        // W1 and OB1 run from x 0.5 to 20.5 and back to 10.5, going over one segment twice and
        // turning back on themselves. W2 and OB2 make one right-angle bend.
        FeatureCollection features = new Manager(Path.Combine(AppContext.BaseDirectory, "data", "cadastre", "faults.gml")).FeatureCollection;
        ((GES_Przewod)features["W1"]).Geometria = new Temporal.LineString(Positions(0.5, 0.5, 10.5, 0.5, 20.5, 0.5, 10.5, 0.5));
        ((GES_Przewod)features["W2"]).Geometria = new Temporal.LineString(Positions(0.5, 0.5, 0.5, 10.5, 10.5, 10.5));
        ((OT_Budowle)features["OB1"]).Geometria = new Temporal.LineString(Positions(0.5, 0.5, 10.5, 0.5, 20.5, 0.5, 10.5, 0.5));
        ((OT_Budowle)features["OB2"]).Geometria = new Temporal.LineString(Positions(0.5, 0.5, 0.5, 10.5, 10.5, 10.5));
        // D1's ring is a 10 by 10 square (100 m2, that is 0.01 ha) but gets 0.0150 ha. D2 is the
        // same size and gets 0.0100 ha.
        Parcel(features, "D1", "146501_8.0001.1", 0.0150, Positions(0, 0, 0, 10, 10, 10, 10, 0, 0, 0));
        Parcel(features, "D2", "146501_8.0001.2", 0.0100, Positions(20, 0, 20, 10, 30, 10, 30, 0, 20, 0));
        return features;
    }

    /// <summary>
    /// Pairs the values as x, y. With an odd count the last value is dropped by the integer
    /// division.
    /// </summary>
    static PositionList Positions(params double[] xy) =>
        new PositionList(Enumerable.Range(0, xy.Length / 2).Select(i => new Position(xy[2 * i], xy[2 * i + 1])).ToList());

    static void Parcel(FeatureCollection features, string id, string idDzialki, double hectares, PositionList ring)
    {
        EGB_DzialkaEwidencyjna parcel = (EGB_DzialkaEwidencyjna)features[id];
        parcel.IdDzialki = idDzialki;
        parcel.PoleEwidencyjne = new PrecisionValue(hectares, UOM.Hectare, null);
        parcel.Geometria = new Temporal.Polygon(new Temporal.LinearRing(ring));
    }

    [Fact]
    public void Validate_GivesOneRecordPerFaultAndNoneForCleanObjects()
    {
        var records = new BuildingCollector(Load()).Validate(new[] { 20022, 21012, 21013, 22028, 22030 });

        // A GESUT line check reports each finding under both codes of its pair (21012/21021
        // repeated segment, 21013/21023 sharp angle), as the rules' comments say; a BDOT500 curve
        // gets 22028 and 22030 once each.
        Assert.Equal(new[] { "20022 B1", "21012 W1", "21013 W1", "21021 W1", "21023 W1", "22028 OB1", "22030 OB1" },
            records.Select(r => r.KodBledu + " " + r.BlednyObiekt.Id).OrderBy(r => r));
        // The repeated-segment record gives the segment traversed a second time, from 20.5 back to
        // 10.5.
        Assert.Equal("LINESTRING (20.5 0.5, 10.5 0.5)", records.Single(r => r.KodBledu == 21012).WKT);
        Assert.Equal("LINESTRING (10.5 0.5, 20.5 0.5, 10.5 0.5)", records.Single(r => r.KodBledu == 21013).WKT);
    }

    [Fact]
    public void Validate_WithAnArea_KeepsOnlyRecordsWhoseGeometryMeetsIt()
    {
        // The strip from x 15 to 25 crosses W1's far run, so only W1's four codes remain. The
        // faraway square leaves nothing.
        var area = new WKTReader().Read("POLYGON ((15 0, 15 1, 25 1, 25 0, 15 0))");
        var records = new BuildingCollector(Load()).Validate(new[] { 21012, 21013 }, area);

        Assert.Equal(new[] { 21012, 21013, 21021, 21023 }, records.Select(r => r.KodBledu).OrderBy(c => c));
        Assert.Empty(new BuildingCollector(Load()).Validate(new[] { 21012, 21013 }, new WKTReader().Read("POLYGON ((100 100, 100 101, 101 101, 101 100, 100 100))")));
    }

    [Fact]
    public void Validate_ReportsASewerGrateThatIsNotASurface_WhenItsRuleIsAsked()
    {
        FeatureCollection features = Load();
        // The sewer grate is given a point geometry, which rule 21046 reports.
        var grate = new GES_UrzadzeniaSiecKanalizacyjna(new GES_IdentyfikatorIIP("K1", "PL.PZGiK.1.GESUT"), null, null, null, null, new Temporal.Point(5, 5), GES_RodzajUrzadzKanal.SewerGrate);
        features.AddFeature(grate);

        Assert.Same(grate, new BuildingCollector(features).Validate(new[] { 21046 }).Single().BlednyObiekt);
    }

    [Fact]
    public void AreaReport_IsSavedAsPdf()
    {
        string path = Path.Combine(Path.GetTempPath(), "cadastre-area-report.pdf");
        // File.Delete does not throw for a missing file. Deleting first makes sure the check reads
        // this run's output.
        File.Delete(path);

        Assert.True(new BuildingCollector(Load()).CreateAreaReport().Save(path));
        // A PDF file starts with the "%PDF" header.
        Assert.StartsWith("%PDF", File.ReadAllText(path));
    }
}
