using System;
using System.IO;
using System.Linq;
using GMLLib2.EGiB;
using GMLLib2.GML;
using NetTopologySuite.Geometries;
using SpatialIndexing;
using Xunit;

// 008's string table has no data, so no geometry is read from GML and Geometry2 writes no WKT.
// The features of the loaded file get a test geometry that hands its WKT over directly; the
// index reads it through ToWkt as it reads any geometry.
public class SpatialIndexingTests
{
    static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "gmllib2");

    class WktPolygon : Temporal.Polygon
    {
        readonly string wkt;
        public WktPolygon(string wkt) : base((Temporal.ExteriorRing)null) { this.wkt = wkt; }
        public override string GetKey() => wkt;
    }

    [Fact]
    public void Query_FindsTheFeaturesWhoseGeometryMeetsTheEnvelope_AndNotTheOthers()
    {
        var collection = new Manager(Path.Combine(Data, "dataset.gml")).FeatureCollection;
        var building = collection.Values.OfType<EGB_Budynek>().Single();
        var parcel = collection.Values.OfType<EGB_DzialkaEwidencyjna>().Single();
        building.Geometria = new WktPolygon("POLYGON ((0 0, 10 0, 10 10, 0 10, 0 0))");
        parcel.Geometria = new WktPolygon("POLYGON ((100 100, 110 100, 110 110, 100 110, 100 100))");

        var index = new FeatureIndex(collection);

        Assert.Same(building, index.Query(new Envelope(2, 3, 2, 3)).Single().UserData);
        Assert.Same(parcel, index.Query(new Envelope(105, 120, 90, 105)).Single().UserData);
        Assert.Empty(index.Query(new Envelope(50, 60, 50, 60)));
        Assert.Equal(new[] { building.Id, parcel.Id }.OrderBy(id => id), index.NtsGeometries.Keys.OrderBy(id => id));
    }
}
