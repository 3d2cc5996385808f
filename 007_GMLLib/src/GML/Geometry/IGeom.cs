/*
 * Contracts for exposing a geometry collection with a label, and WKT text with its SRID.
 */
namespace GMLLib.GML.Geometry
{
    public interface IGeom
    {
        GeometryCollection Geom { get; }
        string Label { get; }
    }

    public interface IToWKT
    {
        string ToWKT();
        int Srid { get; }
    }
}
