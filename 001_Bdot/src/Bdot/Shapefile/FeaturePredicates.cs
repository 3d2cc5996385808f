// Filters of the GESUT shapefile export (ExportLayers), declared nowhere in the first commit and
// written from their callers: each predicate picks one device class in one geometry kind, and A/a
// select the reference and value lists of the relation tables.
using App.Geometry;
using GMLLib2.GESUT;
using GMLLib2.GML;
using NetTopologySuite.Geometries;
using System.Collections.Generic;
using System.Linq;

namespace Bdot.Shapefile
{
    internal static class FeaturePredicates
    {
        internal static class FilterMethods
        {
            private static bool Is<T>(FeatureMember record, OgcGeometryType kind) => record is T && BdotShapefileExporter.ReadGeometry(record as IMapFeature)?.OgcGeometryType == kind;

            public static bool D(FeatureMember record) => Is<GES_InneUrzadzeniaTowarzyszace>(record, OgcGeometryType.MultiPoint);
            public static bool d(FeatureMember record) => Is<GES_InneUrzadzeniaTowarzyszace>(record, OgcGeometryType.MultiLineString);
            public static bool E(FeatureMember record) => Is<GES_InneUrzadzeniaTowarzyszace>(record, OgcGeometryType.MultiPolygon);
            public static bool e(FeatureMember record) => Is<GES_UrzadzeniaTowarzyszczaceLiniowe>(record, OgcGeometryType.MultiPoint);
            public static bool F(FeatureMember record) => Is<GES_UrzadzeniaTowarzyszczaceLiniowe>(record, OgcGeometryType.MultiLineString);
            public static bool f(FeatureMember record) => Is<GES_UrzadzeniaTowarzyszczaceLiniowe>(record, OgcGeometryType.MultiPolygon);
            public static bool G(FeatureMember record) => Is<GES_UrzadzeniaSiecCieplownicza>(record, OgcGeometryType.MultiPoint);
            public static bool g(FeatureMember record) => Is<GES_UrzadzeniaSiecCieplownicza>(record, OgcGeometryType.MultiLineString);
            public static bool H(FeatureMember record) => Is<GES_UrzadzeniaSiecCieplownicza>(record, OgcGeometryType.MultiPolygon);
            public static bool h(FeatureMember record) => Is<GES_UrzadzeniaSiecElektroenergetyczna>(record, OgcGeometryType.MultiPoint);
            public static bool I(FeatureMember record) => Is<GES_UrzadzeniaSiecElektroenergetyczna>(record, OgcGeometryType.MultiLineString);
            public static bool i(FeatureMember record) => Is<GES_UrzadzeniaSiecElektroenergetyczna>(record, OgcGeometryType.MultiPolygon);
            public static bool J(FeatureMember record) => Is<GES_UrzadzeniaSiecGazowa>(record, OgcGeometryType.MultiPoint);
            public static bool j(FeatureMember record) => Is<GES_UrzadzeniaSiecGazowa>(record, OgcGeometryType.MultiLineString);
            public static bool K(FeatureMember record) => Is<GES_UrzadzeniaSiecGazowa>(record, OgcGeometryType.MultiPolygon);
            public static bool k(FeatureMember record) => Is<GES_UrzadzeniaSiecKanalizacyjna>(record, OgcGeometryType.MultiPoint);
            public static bool L(FeatureMember record) => Is<GES_UrzadzeniaSiecKanalizacyjna>(record, OgcGeometryType.MultiLineString);
            public static bool l(FeatureMember record) => Is<GES_UrzadzeniaSiecKanalizacyjna>(record, OgcGeometryType.MultiPolygon);
            public static bool M(FeatureMember record) => Is<GES_UrzadzeniaSiecTelekomunikacyjna>(record, OgcGeometryType.MultiPoint);
            public static bool m(FeatureMember record) => Is<GES_UrzadzeniaSiecTelekomunikacyjna>(record, OgcGeometryType.MultiLineString);
            public static bool N(FeatureMember record) => Is<GES_UrzadzeniaSiecTelekomunikacyjna>(record, OgcGeometryType.MultiPolygon);
            public static bool n(FeatureMember record) => Is<GES_UrzadzeniaSiecWodociagowa>(record, OgcGeometryType.MultiPoint);
            public static bool O(FeatureMember record) => Is<GES_UrzadzeniaSiecWodociagowa>(record, OgcGeometryType.MultiLineString);
            public static bool o(FeatureMember record) => Is<GES_UrzadzeniaSiecWodociagowa>(record, OgcGeometryType.MultiPolygon);
            public static bool P(FeatureMember record) => Is<GES_UrzadzeniaTechniczneSieciSpecjalnej>(record, OgcGeometryType.MultiPoint);
            public static bool p(FeatureMember record) => Is<GES_UrzadzeniaTechniczneSieciSpecjalnej>(record, OgcGeometryType.MultiLineString);
            public static bool Q(FeatureMember record) => Is<GES_UrzadzeniaTechniczneSieciSpecjalnej>(record, OgcGeometryType.MultiPolygon);
            public static bool q(FeatureMember record) => Is<PrezentacjaGraficzna>(record, OgcGeometryType.MultiPoint);
            public static bool R(FeatureMember record) => Is<PrezentacjaGraficzna>(record, OgcGeometryType.MultiLineString);
            public static bool r(FeatureMember record) => Is<PrezentacjaGraficzna>(record, OgcGeometryType.MultiPolygon);

            /// <summary>
            /// The elevations an object of the network refers to.
            /// </summary>
            public static IEnumerable<Reference<GES_ObiektGESUT, GES_Rzedna>> A(GES_ObiektGESUT record) => record.RzednaObiektu;

            /// <summary>
            /// The network kinds of a linear accompanying device, and of another accompanying
            /// device, as text.
            /// </summary>
            public static IEnumerable<string> A(GES_UrzadzeniaTowarzyszczaceLiniowe record) => record.RodzajSieci.Select(rodzaj => rodzaj?.ToString());
            public static IEnumerable<string> a(GES_InneUrzadzeniaTowarzyszace record) => record.RodzajSieci.Select(rodzaj => rodzaj?.ToString());
        }
    }
}
