using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Gml.ParcelExport;
using GMLLib2.GML;
using GMLLib2.RCN;
using Xunit;

// 008's string table has no data, so EGiB, GESUT and BDOT500 features and every reference write
// no XML (an element or attribute with a blank name throws); RCN parcels name their elements in
// plain text, so the GML export is shown on them. The file suffix comes from 006's own table at
// run time.
public class App006Tests : IDisposable
{
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "export");
    readonly string dir = Path.Combine(Path.GetTempPath(), "app006-" + Guid.NewGuid().ToString("N"));

    public App006Tests() => Directory.CreateDirectory(dir);

    public void Dispose() => Directory.Delete(dir, true);

    static string Suffix(string getter) => (string)Type.GetType("App.Text.StringTable, App006").GetMethod(getter, BindingFlags.Static | BindingFlags.Public).Invoke(null, null);

    [Fact]
    public void WriteGmlFiles_WritesTheSelectedParcels_ToAFileThatLoadsBack()
    {
        var parcels = new FeatureCollection(new Manager(Path.Combine(Data, "rcn.gml")).FeatureCollection.Values.OfType<RCN_Dzialka>());

        new FeatureExporter(parcels).WriteGmlFiles(Path.Combine(dir, "out.gml"));

        Assert.Single(Directory.GetFiles(dir));
        var loaded = new Manager(Path.Combine(dir, "out" + Suffix("FifthString") + ".gml"));
        Assert.Empty(loaded.Errors);
        Assert.Equal(new[] { "146501_1.0001.7", "146501_1.0001.8" }, loaded.FeatureCollection.Values.Cast<RCN_Dzialka>().Select(d => d.IdDzialki).OrderBy(s => s));
        Assert.Equal(((RCN_Dzialka)parcels["PL.PZGiK.1.RCN_D1"]).PrzeznaczenieWMPZP, ((RCN_Dzialka)loaded.FeatureCollection["PL.PZGiK.1.RCN_D1"]).PrzeznaczenieWMPZP);
    }
}
