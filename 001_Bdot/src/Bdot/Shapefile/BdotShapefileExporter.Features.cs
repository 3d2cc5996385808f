// Feature readers of the shapefile exports: ReadFeatures, ReadRelationFeatures and ReadValueFeatures
// are called by the four exports and were declared nowhere; written here from their callers.
using GMLLib2.GML;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using NetTopologySuite.IO.Esri;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Bdot.Shapefile
{
    public static partial class BdotShapefileExporter
    {
        /// <summary>
        /// Yields a template feature first: the given empty geometry (null for a layer without a
        /// fixed shape) and one sample value per column, so WriteLayer can take the shape type and
        /// the DBF header from it. Then yields one feature per object of T: its geometry from the
        /// object's WKT, its attributes from the object's public scalar properties.
        /// </summary>
        private static IEnumerable<IFeature> ReadFeatures<T>(IEnumerable<FeatureMember> records, Geometry geometry)
        {
            var columns = ReadColumns(typeof(T));
            yield return new Feature(geometry, new AttributesTable(columns.Select(c => new KeyValuePair<string, object>(c.Key, ColumnSample(c.Value.PropertyType)))));
            foreach (var record in records.OfType<T>())
                yield return new Feature(ReadGeometry(record as App.Geometry.IMapFeature, geometry), new AttributesTable(columns.Select(c => new KeyValuePair<string, object>(c.Key, ColumnValue(c.Value.GetValue(record))))));
        }

        /// <summary>
        /// One row per reference that the selector gives for each object of TFilter: the object's
        /// gml:id and the reference's xlink:href. No template row, since relation tables are
        /// written with skipFirst false.
        /// </summary>
        private static IEnumerable<IFeature> ReadRelationFeatures<TFilter, TSource, TTarget>(IEnumerable<FeatureMember> records, Func<TFilter, IEnumerable<Reference<TSource, TTarget>>> selector) where TFilter : FeatureMember where TSource : App.Geometry.IGmlReferenceable where TTarget : App.Geometry.IGmlReferenceable
        {
            foreach (var record in records.OfType<TFilter>())
                foreach (var reference in selector(record) ?? Enumerable.Empty<Reference<TSource, TTarget>>())
                    yield return new Feature(null, new AttributesTable { { nameof(FeatureMember.GmlId), record.GmlId }, { nameof(XLink.Href), reference?.XLink?.Href } });
        }

        /// <summary>
        /// One row per value that the selector gives for each object of T: the object's gml:id and
        /// the value as text.
        /// </summary>
        private static IEnumerable<IFeature> ReadValueFeatures<T, TValue>(IEnumerable<FeatureMember> records, Func<T, IEnumerable<TValue>> selector) where T : FeatureMember
        {
            foreach (var record in records.OfType<T>())
                foreach (var value in selector(record) ?? Enumerable.Empty<TValue>())
                    yield return new Feature(null, new AttributesTable { { nameof(FeatureMember.GmlId), record.GmlId }, { typeof(TValue).Name, value?.ToString() } });
        }

        /// <summary>
        /// The object's geometry as a NetTopologySuite geometry, single parts made multi. With an
        /// empty geometry given, the first of the object's geometries of that kind is taken, and
        /// the empty geometry itself when it has none.
        /// </summary>
        internal static Geometry ReadGeometry(App.Geometry.IMapFeature feature, Geometry geometry = null)
        {
            if (feature == null)
                return geometry;
            foreach (var item in geometry == null ? new[] { feature.Geometry } : feature.GeometryCollection.ToArray())
            {
                if (item == null)
                    continue;
                var nts = new WKTReader().Read(item.ToWkt());
                if (nts is Point point)
                    nts = nts.Factory.CreateMultiPoint(new[] { point });
                else if (nts is LineString line)
                    nts = nts.Factory.CreateMultiLineString(new[] { line });
                else if (nts is Polygon polygon)
                    nts = nts.Factory.CreateMultiPolygon(new[] { polygon });
                nts.SRID = item.Srid;
                if (geometry == null || nts.OgcGeometryType == geometry.OgcGeometryType)
                    return nts;
            }
            return geometry;
        }

        /// <summary>
        /// The public properties of a type that fit a DBF column, keyed by the column name: the
        /// property name cut to the ten characters a DBF name holds, numbered where two cut names
        /// meet.
        /// </summary>
        private static List<KeyValuePair<string, PropertyInfo>> ReadColumns(Type type)
        {
            var columns = new List<KeyValuePair<string, PropertyInfo>>();
            foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0 || ColumnSample(property.PropertyType) == null)
                    continue;
                var name = property.Name.Length > 10 ? property.Name.Substring(0, 10) : property.Name;
                for (int i = 1; columns.Any(c => c.Key == name); i++)
                    name = property.Name.Substring(0, Math.Min(property.Name.Length, 10 - i.ToString().Length)) + i;
                columns.Add(new KeyValuePair<string, PropertyInfo>(name, property));
            }
            return columns;
        }

        /// <summary>
        /// A value of the DBF type that a property of this type is written as, or null when the
        /// property is no column: text for strings, codes and references, a number for numbers and
        /// measures, a logical value and a date.
        /// </summary>
        private static object ColumnSample(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type.IsEnum || typeof(IReference).IsAssignableFrom(type))
                return string.Empty;
            if (type == typeof(int) || type == typeof(short) || type == typeof(byte))
                return 0;
            if (type == typeof(long))
                return 0L;
            if (type == typeof(double) || type == typeof(float) || type == typeof(decimal) || typeof(App.Geometry.NumericValue).IsAssignableFrom(type))
                return 0d;
            if (type == typeof(bool))
                return false;
            if (type == typeof(DateTime))
                return DateTime.MinValue;
            return null;
        }

        private static object ColumnValue(object value)
        {
            switch (value)
            {
                case Enum code:
                    return code.ToString();
                case IReference reference:
                    return reference.XLink?.Href;
                case App.Geometry.NumericValue measure:
                    return measure.Value;
                case short _:
                case byte _:
                    return Convert.ToInt32(value);
                case float _:
                case decimal _:
                    return Convert.ToDouble(value);
                default:
                    return value;
            }
        }

        /// <summary>
        /// DBF columns named and typed after the first feature's attributes.
        /// </summary>
        private static DbfField[] GetHeader(IFeature feature)
        {
            return feature.Attributes.GetNames().Select(name => DbfField.Create(name, feature.Attributes[name]?.GetType() ?? typeof(string))).ToArray();
        }

        /// <summary>
        /// The shape type of a layer from a geometry of it. A layer without geometry is written
        /// as points, each record an empty point, as the writer takes no null shapes.
        /// </summary>
        private static ShapeType GetShapeType(Geometry geometry)
        {
            if (geometry is Polygon || geometry is MultiPolygon)
                return ShapeType.Polygon;
            if (geometry is LineString || geometry is MultiLineString)
                return ShapeType.PolyLine;
            if (geometry is MultiPoint)
                return ShapeType.MultiPoint;
            return ShapeType.Point;
        }

        private static Geometry GetEmptyGeometry(ShapeType shapeType)
        {
            switch (shapeType)
            {
                case ShapeType.Polygon:
                    return MultiPolygon.Empty;
                case ShapeType.PolyLine:
                    return MultiLineString.Empty;
                case ShapeType.MultiPoint:
                    return MultiPoint.Empty;
                default:
                    return Point.Empty;
            }
        }
    }
}
