/*
 * Converts GMLLib geometry and measurement values into the application's geometry, measure and
 * temporal point types. Geometry goes through XML: it is written to an element and then parsed
 * back. For areas and distances the value is kept, and the unit and precision enums are mapped
 * case by case. A centroid point is built from a converted geometry's coordinates.
 */
using App.Resources;
using System;
using System.Linq;
using System.Xml;
using GML = GMLLib.GML.Geometry;
using GeometryData = App.Geometry.Geometry2;
using AreaMeasure = App.Geometry.PrecisionValue;
using DistanceMeasure = App.Geometry.UnitValue;

namespace Bdot500Conversion
{
    public static class GeometryConverter
    {
        /// <summary>
        /// The ToGeometry calls share this as the owner document for the elements that GML objects
        /// write themselves into.
        /// </summary>
        private static readonly XmlDocument Document = new XmlDocument();
        public static GeometryData ToGeometry(GML.GM_Object c)
        {
            // A null object passes null on to FromXmlElement.
            return GeometryData.FromXmlElement(c?.ToXml(Document, false));
        }
        public static GMLLib2.GML.UOM? ConvertPrecision(GMLLib.UOM? c)
        {
            switch (c)
            {
                case GMLLib.UOM.m2:
                    return GMLLib2.GML.UOM.SquareMetre;
                case GMLLib.UOM.ha:
                    return GMLLib2.GML.UOM.Hectare;
            }
            // Any unit other than m2 or ha maps to null instead of failing.
            return null;
        }
        public static GMLLib2.GML.Precyzja? ConvertPrecision(GMLLib.Precyzja? c)
        {
            switch (c)
            {
                case GMLLib.Precyzja.calkowita:
                    return GMLLib2.GML.Precyzja.Calkowita;
                case GMLLib.Precyzja.jednoMiejscePoPrzecinku:
                    return GMLLib2.GML.Precyzja.JednoMiejscePoPrzecinku;
                case GMLLib.Precyzja.dwaMiejscaPoPrzecinku:
                    return GMLLib2.GML.Precyzja.DwaMiejscaPoPrzecinku;
                case GMLLib.Precyzja.trzyMiejscaPoPrzecinku:
                    return GMLLib2.GML.Precyzja.TrzyMiejscaPoPrzecinku;
                case GMLLib.Precyzja.czteryMiejscaPoPrzecinku:
                    return GMLLib2.GML.Precyzja.CzteryMiejscaPoPrzecinku;
                case GMLLib.Precyzja.rzeczywista:
                    return GMLLib2.GML.Precyzja.Rzeczywista;
            }
            // Members with no case, and a null input, map to null.
            return null;
        }
        public static AreaMeasure ConvertArea(GMLLib.Area c)
        {
            return c == null ? null : new AreaMeasure(c.Value, ConvertPrecision(c.Uom), ConvertPrecision(c.Precyzja));
        }
        public static DistanceMeasure ConvertDistance(GMLLib.Distance c)
        {
            // As in ConvertArea, unit and precision go through the ConvertPrecision overloads, and
            // a null distance gives null.
            return c == null ? null : new DistanceMeasure(c.Value, ConvertPrecision(c.Uom), ConvertPrecision(c.Precyzja));
        }
        public static Temporal.Point ComputeCentroid(GeometryData c)
        {
            // The centroid is the plain mean of all coordinates, rounded to two decimals:
            // (0,0),(1,0),(1,1) gives (0.67, 0.33). A repeated coordinate counts again, and with
            // no coordinates both sums are divided by zero, giving NaN.
            int Length = c.Coordinates.Count();
            double x = Math.Round(c.Coordinates.Select(q => q.X).Sum() / Length, 2);
            double y = Math.Round(c.Coordinates.Select(q => q.Y).Sum() / Length, 2);
            // The id is a table string followed by a new GUID, so each call gives a different id.
            string Id = LazyStringTable.LazyString0() + Guid.NewGuid().ToString();
            return new Temporal.Point(x, y, Id, c.SrsName, c.SrsDimension);
        }
    }
}
