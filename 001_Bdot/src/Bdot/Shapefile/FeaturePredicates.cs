// Filters of the GESUT shapefile export (ExportLayers), declared nowhere in the first commit and
// written from their callers: each predicate picks one device class in one geometry kind, and
// Elevations and the two NetworkKinds select the reference and value lists of the relation tables.
using App.Geometry;
using GMLLib2.GESUT;
using GMLLib2.GML;
using NetTopologySuite.Geometries;
using System.Collections.Generic;
using System.Linq;

namespace Bdot.Shapefile
{
    /// <summary>
    /// Serves only as the container of FilterMethods and declares nothing else.
    /// </summary>
    internal static class FeaturePredicates
    {
        /// <summary>
        /// Each geometry predicate below is a single call to Is with one class and one of three
        /// multi-geometry kinds. For a given class, its Points, Lines and Polygons predicates
        /// therefore split its objects by shape, and no object satisfies two of them.
        /// </summary>
        internal static class FilterMethods
        {
            /// <summary>
            /// The type test runs first and short-circuits, so geometry is read only for objects of
            /// T. The null-conditional turns a missing geometry into null, which never equals kind,
            /// so such an object passes no predicate. A plain Point or LineString also passes none,
            /// because only the multi forms are tested. For example, a gas-network device with a
            /// MultiLineString geometry passes GasDeviceLines and fails GasDevicePoints and
            /// GasDevicePolygons.
            /// </summary>
            private static bool Is<T>(FeatureMember record, OgcGeometryType kind) => record is T && BdotShapefileExporter.ReadGeometry(record as IMapFeature)?.OgcGeometryType == kind;

            /// <summary>
            /// Is&lt;T&gt; relies on the is test, so an object of a class derived from T also
            /// passes the predicates written for T.
            /// </summary>
            public static bool OtherDevicePoints(FeatureMember record) => Is<GES_InneUrzadzeniaTowarzyszace>(record, OgcGeometryType.MultiPoint);
            public static bool OtherDeviceLines(FeatureMember record) => Is<GES_InneUrzadzeniaTowarzyszace>(record, OgcGeometryType.MultiLineString);
            public static bool OtherDevicePolygons(FeatureMember record) => Is<GES_InneUrzadzeniaTowarzyszace>(record, OgcGeometryType.MultiPolygon);
            /// <summary>
            /// Linear accompanying devices are tested the same way; LinearDeviceNetworkKinds below
            /// reads their network kinds.
            /// </summary>
            public static bool LinearDevicePoints(FeatureMember record) => Is<GES_UrzadzeniaTowarzyszczaceLiniowe>(record, OgcGeometryType.MultiPoint);
            public static bool LinearDeviceLines(FeatureMember record) => Is<GES_UrzadzeniaTowarzyszczaceLiniowe>(record, OgcGeometryType.MultiLineString);
            public static bool LinearDevicePolygons(FeatureMember record) => Is<GES_UrzadzeniaTowarzyszczaceLiniowe>(record, OgcGeometryType.MultiPolygon);
            /// <summary>
            /// Every network class here gets exactly three predicates, one per geometry kind, so
            /// any of its objects with another geometry type falls outside all of them.
            /// </summary>
            public static bool HeatDevicePoints(FeatureMember record) => Is<GES_UrzadzeniaSiecCieplownicza>(record, OgcGeometryType.MultiPoint);
            public static bool HeatDeviceLines(FeatureMember record) => Is<GES_UrzadzeniaSiecCieplownicza>(record, OgcGeometryType.MultiLineString);
            public static bool HeatDevicePolygons(FeatureMember record) => Is<GES_UrzadzeniaSiecCieplownicza>(record, OgcGeometryType.MultiPolygon);
            public static bool ElectricDevicePoints(FeatureMember record) => Is<GES_UrzadzeniaSiecElektroenergetyczna>(record, OgcGeometryType.MultiPoint);
            public static bool ElectricDeviceLines(FeatureMember record) => Is<GES_UrzadzeniaSiecElektroenergetyczna>(record, OgcGeometryType.MultiLineString);
            public static bool ElectricDevicePolygons(FeatureMember record) => Is<GES_UrzadzeniaSiecElektroenergetyczna>(record, OgcGeometryType.MultiPolygon);
            public static bool GasDevicePoints(FeatureMember record) => Is<GES_UrzadzeniaSiecGazowa>(record, OgcGeometryType.MultiPoint);
            public static bool GasDeviceLines(FeatureMember record) => Is<GES_UrzadzeniaSiecGazowa>(record, OgcGeometryType.MultiLineString);
            public static bool GasDevicePolygons(FeatureMember record) => Is<GES_UrzadzeniaSiecGazowa>(record, OgcGeometryType.MultiPolygon);
            public static bool SewerDevicePoints(FeatureMember record) => Is<GES_UrzadzeniaSiecKanalizacyjna>(record, OgcGeometryType.MultiPoint);
            public static bool SewerDeviceLines(FeatureMember record) => Is<GES_UrzadzeniaSiecKanalizacyjna>(record, OgcGeometryType.MultiLineString);
            public static bool SewerDevicePolygons(FeatureMember record) => Is<GES_UrzadzeniaSiecKanalizacyjna>(record, OgcGeometryType.MultiPolygon);
            public static bool TelecomDevicePoints(FeatureMember record) => Is<GES_UrzadzeniaSiecTelekomunikacyjna>(record, OgcGeometryType.MultiPoint);
            public static bool TelecomDeviceLines(FeatureMember record) => Is<GES_UrzadzeniaSiecTelekomunikacyjna>(record, OgcGeometryType.MultiLineString);
            public static bool TelecomDevicePolygons(FeatureMember record) => Is<GES_UrzadzeniaSiecTelekomunikacyjna>(record, OgcGeometryType.MultiPolygon);
            public static bool WaterDevicePoints(FeatureMember record) => Is<GES_UrzadzeniaSiecWodociagowa>(record, OgcGeometryType.MultiPoint);
            public static bool WaterDeviceLines(FeatureMember record) => Is<GES_UrzadzeniaSiecWodociagowa>(record, OgcGeometryType.MultiLineString);
            public static bool WaterDevicePolygons(FeatureMember record) => Is<GES_UrzadzeniaSiecWodociagowa>(record, OgcGeometryType.MultiPolygon);
            public static bool SpecialDevicePoints(FeatureMember record) => Is<GES_UrzadzeniaTechniczneSieciSpecjalnej>(record, OgcGeometryType.MultiPoint);
            public static bool SpecialDeviceLines(FeatureMember record) => Is<GES_UrzadzeniaTechniczneSieciSpecjalnej>(record, OgcGeometryType.MultiLineString);
            public static bool SpecialDevicePolygons(FeatureMember record) => Is<GES_UrzadzeniaTechniczneSieciSpecjalnej>(record, OgcGeometryType.MultiPolygon);
            /// <summary>
            /// Graphic presentation objects are split by the same three geometry kinds as the
            /// device classes.
            /// </summary>
            public static bool PresentationPoints(FeatureMember record) => Is<PrezentacjaGraficzna>(record, OgcGeometryType.MultiPoint);
            public static bool PresentationLines(FeatureMember record) => Is<PrezentacjaGraficzna>(record, OgcGeometryType.MultiLineString);
            public static bool PresentationPolygons(FeatureMember record) => Is<PrezentacjaGraficzna>(record, OgcGeometryType.MultiPolygon);

            /// <summary>
            /// The elevations an object of the network refers to.
            /// </summary>
            public static IEnumerable<Reference<GES_ObiektGESUT, GES_Rzedna>> Elevations(GES_ObiektGESUT record) => record.RzednaObiektu;

            /// <summary>
            /// The network kinds of a linear accompanying device, and of another accompanying
            /// device, as text.
            /// </summary>
            public static IEnumerable<string> LinearDeviceNetworkKinds(GES_UrzadzeniaTowarzyszczaceLiniowe record) => record.RodzajSieci.Select(rodzaj => rodzaj?.ToString());
            /// <summary>
            /// Each entry is converted through the null-conditional, so a null network kind yields
            /// a null string instead of being dropped. The result therefore has exactly as many
            /// items as RodzajSieci. The conversion is deferred by Select and runs only when the
            /// result is enumerated.
            /// </summary>
            public static IEnumerable<string> OtherDeviceNetworkKinds(GES_InneUrzadzeniaTowarzyszace record) => record.RodzajSieci.Select(rodzaj => rodzaj?.ToString());
        }
    }
}
