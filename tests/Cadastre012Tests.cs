using System;
using System.IO;
using System.Linq;
using App.Geometry;
using Cadastre;
using GMLLib2.EGiB;
using GMLLib2.GML;
using Xunit;

public class Cadastre012Tests
{
    static EGB_IdentyfikatorIIP Iip(string localId) => new EGB_IdentyfikatorIIP(localId, "PL.PZGIK.EGIB");

    /// <summary>
    /// Two versions of one small registry, built as the loader hands them over (the model's
    /// element names are hidden texts, so GML files cannot carry a parcel's area): the parcel's
    /// area is 100 m2 and then 120 m2, the building on it is gone from the second version, and
    /// the person P2 is new in it.
    /// </summary>
    static FeatureCollection Registry(bool second)
    {
        var plot = new EGB_DzialkaEwidencyjna(Iip("D1"), null, null, "141201_1.0001.1", null,
            new PrecisionValue(second ? 120 : 100, UOM.SquareMetre, null), null, null, null, null, null);
        var registry = new FeatureCollection(new IGmlClassInfo[] { plot, new EGB_OsobaFizyczna(Iip("P1"), null, null, "Jan", "Kowalski", null, null) });
        if (second)
            registry.AddFeature(new EGB_OsobaFizyczna(Iip("P2"), null, null, "Anna", "Nowak", null, null));
        else
        {
            var building = new EGB_Budynek(Iip("B1"), null, null, "141201_1.0001.1_BUD", null, 2, 0, null, null);
            building.DzialkaZabudowana.Add(new Reference<EGB_Budynek, EGB_DzialkaEwidencyjna>(building, plot, XLinkType.simple, null, true));
            registry.AddFeature(building);
        }
        return registry;
    }

    static FeatureCollection Reload(string path)
    {
        var manager = new Manager(path);
        File.Delete(path);
        Assert.Empty(manager.Errors);
        return manager.FeatureCollection;
    }

    [Fact]
    public void CompareFeatures_FindsTheChangedAreaTheRemovedBuildingAndTheAddedSubject()
    {
        FeatureCollection first = Registry(false), second = Registry(true);

        var records = first.Keys.Union(second.Keys)
            .SelectMany(id => RelationQueries.CompareFeatures(first.FindById(id), second.FindById(id))).ToList();

        Assert.Equal(new[] { "B1", "D1", "P2" }, records.Select(r => r.Name ?? r.ShortName).Distinct().OrderBy(id => id));
        var area = Assert.Single(records, r => r.Name == "D1");
        Assert.Equal(("100", "120"), (area.Reference, area.Key));
        Assert.All(records.Where(r => r.Name == "B1"), r => Assert.Null(r.ShortName));
        Assert.Contains(records, r => r.Name == "B1" && r.Reference == "141201_1.0001.1_BUD" && r.Key == null);
        Assert.Contains(records, r => r.Name == null && r.ShortName == "P2" && r.Key == "Nowak");
    }

    [Fact]
    public void CompareFeatures_ReportsChangedLandUseClassesAndNetworkLabels()
    {
        EGB_DzialkaEwidencyjna Plot(EGB_OZK ozk)
        {
            var plot = new EGB_DzialkaEwidencyjna(Iip("D1"), null, null, "141201_1.0001.1", null, null, null, null, null, null, null);
            plot.Klasouzytek.Add(new EGB_Klasouzytek(EGB_OFU.ArableLand, new PrecisionValue(0.012, UOM.Hectare, null), EGB_OZU.ArableLand, ozk));
            return plot;
        }
        GMLLib2.GESUT.PrezentacjaGraficzna Presentation(double x) =>
            new GMLLib2.GESUT.PrezentacjaGraficzna("P1", etykiety: new System.Collections.Generic.List<GMLLib2.GESUT.Etykieta> { new GMLLib2.GESUT.Etykieta(new Temporal.Point(x, 20)) });

        Assert.Single(RelationQueries.CompareFeatures(Plot(EGB_OZK.ClassIIIa), Plot(EGB_OZK.ClassIV)));
        Assert.Empty(RelationQueries.CompareFeatures(Plot(EGB_OZK.ClassIIIa), Plot(EGB_OZK.ClassIIIa)));
        Assert.Single(RelationQueries.CompareFeatures(Presentation(10), Presentation(11)));
    }

    [Fact]
    public void SaveChangeReport_WritesTheChangeSetAsGmlThatLoadsBack()
    {
        string path = Path.Combine(Path.GetTempPath(), "cadastre012-report-" + Guid.NewGuid().ToString("N") + ".gml");

        RelationQueries.SaveChangeReport(Registry(false), Registry(true), path);

        // The change set takes new or changed parcels linked to a transaction, BDOT500 objects and
        // EGiB operats, documents, units, districts and presentations; none of the three changes
        // is of these, so the report loads back empty.
        Assert.Empty(Reload(path));
    }

    [Fact]
    public void MergeRegistries_FillsTheUpdateFromTheBaseAndWritesGmlThatLoadsBack()
    {
        FeatureCollection baseData = Registry(false), update = Registry(true);
        string plotId = Iip("D1").ResolveLocalId(false);
        var basePlot = (EGB_DzialkaEwidencyjna)baseData.FindById(plotId);
        var operat = new EGB_OperatTechniczny(Iip("OT1"), null, null, null, "P.1412.2020.1");
        basePlot.OperatTechniczny2.Add(new Reference<EGB_OgolnyObiekt, EGB_OperatTechniczny>(basePlot, operat, XLinkType.simple, null, true));
        baseData.AddFeature(operat);
        string path = Path.Combine(Path.GetTempPath(), "cadastre012-merged-" + Guid.NewGuid().ToString("N") + ".gml");

        RelationQueries.MergeRegistries(baseData, update, path);

        // Only the base's units and districts and what the change set reaches are written; these
        // registries have neither, so the merged file loads back empty.
        Assert.Empty(Reload(path));
        var plot = (EGB_DzialkaEwidencyjna)update.FindById(plotId);
        Assert.Same(operat, Assert.Single(plot.OperatTechniczny2).TargetObject);
        Assert.True(update.ContainsFeature(operat.Id));
        Assert.Equal(120, plot.PoleEwidencyjne.Value);
    }
}
