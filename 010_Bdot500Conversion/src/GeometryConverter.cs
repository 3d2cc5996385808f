using App.Resources;
using System;
using System.Linq;
using System.Xml;
using GML = GMLLib.GML.Geometry;

namespace Bdot500Conversion
{
    public static class GeometryConverter
    {
        /// <summary>
        /// One shared document is the owner for every XML node this class produces.
        /// </summary>
        private static readonly XmlDocument Document = new XmlDocument();
        public static GeometryData ToGeometry(GML.GM_Object c)
        {
            return GeometryData.A((object)c?.ToXml(Document, false));
        }
        public static GMLLib2.GML.UOM? ConvertPrecision(GMLLib.UOM? c)
        {
            switch (c)
            {
                case GMLLib.UOM.m:
                    return GMLLib2.GML.UOM.m;
                case GMLLib.UOM.m2:
                    return GMLLib2.GML.UOM.m2;
            }
            // Any unit other than m or m2 maps to null instead of failing.
            return null;
        }
        public static GMLLib2.GML.Precyzja? ConvertPrecision(GMLLib.Precyzja? c)
        {
            switch (c)
            {
                case GMLLib.Precyzja.I_2:
                    return GMLLib2.GML.Precyzja.I_2;
                case GMLLib.Precyzja.I_1:
                    return GMLLib2.GML.Precyzja.I_1;
                case GMLLib.Precyzja.I:
                    return GMLLib2.GML.Precyzja.I;
                case GMLLib.Precyzja.II:
                    return GMLLib2.GML.Precyzja.II;
                case GMLLib.Precyzja.III:
                    return GMLLib2.GML.Precyzja.III;
                case GMLLib.Precyzja.IV:
                    return GMLLib2.GML.Precyzja.IV;
            }
            return null;
        }
        public static AreaMeasure ConvertArea(GMLLib.Area c)
        {
            return c == null ? null : new AreaMeasure(c.Value, ConvertPrecision(c.Uom), ConvertPrecision(c.Precyzja));
        }
        public static DistanceMeasure ConvertDistance(GMLLib.Distance c)
        {
            return c == null ? null : new DistanceMeasure(c.Value, ConvertPrecision(c.Uom), ConvertPrecision(c.Precyzja));
        }
        public static Bdot500Converter.AddressGeometry ComputeCentroid(GeometryData c)
        {
            // Averages every listed coordinate, so a closed ring that repeats its first point
            // counts that point twice. With no coordinates the count is zero and the sums become
            // NaN rather than throwing.
            int Length = c.Coordinates.Count();
            // Rounds to two decimals, e.g. X values 10.004 and 20.0 give 30.004 / 2 = 15.002,
            // stored as 15.0.
            double x = Math.Round(c.Coordinates.Select(q => q.X).Sum() / Length, 2);
            double y = Math.Round(c.Coordinates.Select(q => q.Y).Sum() / Length, 2);
            // A fresh Guid makes the id unique per call, so converting the same geometry twice
            // yields different ids.
            string Id = LazyStringTable.LazyString0() + Guid.NewGuid().ToString();
            return new Bdot500Converter.AddressGeometry(x, y, Id, c.SrsName, c.SrsDimension);
        }
    }
}
