using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using App.Geometry;
using GMLLib2.BDOT500;
using GMLLib2.GML;
using NetTopologySuite.Geometries;
using SpatialIndexing;
using CadastralObject = App.Geometry.IMapFeature;
using IGeometry = NetTopologySuite.Geometries.Geometry;

namespace Cadastre
{
    /// <summary>
    /// The collector's state, its entry and the helpers the rule pieces call. The pieces read the
    /// one feature collection under the names ath, obiekty and Features; they point at
    /// FeatureCollection here.
    /// </summary>
    public partial class BuildingCollector
    {
        /// <summary>
        /// A vertex whose angle between its two legs is below this many degrees is reported as a
        /// sharp angle (GetSharpAngles: a 90-degree corner passes, a 20-degree spike does not).
        /// </summary>
        const double SharpAngleTolerance = 30;

        public FeatureCollection FeatureCollection { get; }

        /// <summary>
        /// The collection as a GML file, as the EGiB attribute rules take it.
        /// </summary>
        readonly Manager gmlFile;

        /// <summary>
        /// Spatial index over the collection's geometries; built on first use by EnsureGeometryIndex.
        /// </summary>
        public FeatureIndex GeometryIndex { get; private set; }

        public BuildingCollector(FeatureCollection featureCollection)
        {
            FeatureCollection = featureCollection;
            gmlFile = new Manager(featureCollection);
        }

        /// <summary>
        /// The reference system of the data: that of the first feature geometry that names one.
        /// </summary>
        public int Srid => FeatureCollection.Values.OfType<CadastralObject>().Select(feature => feature.Geometry).FirstOrDefault(geometry => geometry != null && geometry.Srid != 0)?.Srid ?? 0;

        /// <summary>
        /// Runs every rule group (1080, EGiB 200xx, GESUT 210xx, BDOT500 220xx) for the given codes;
        /// null runs all of them. With an area, only records whose geometry, or that of the objects
        /// they concern, intersects it are kept.
        /// </summary>
        public List<ExportRecord> Validate(ICollection<int> codes, IGeometry area = null)
        {
            IEnumerable<ExportRecord> records = FindMissingRequiredAttributes(codes)
                .Concat(CollectMissingAttributeIssues(gmlFile, codes?.ToArray()))
                .Concat(Regula21001(codes))
                .Concat(CollectUtilityLineRecords(codes?.ToList()))
                .Concat(CollectBdot500GeometryRecords(codes))
                .Concat(CollectBdot500GeometryTypeRecords(codes));
            if (area != null)
                records = FilterByArea(records, area);
            return records.ToList();
        }

        /// <summary>
        /// The parcels' registered against measured area, as a report that can be saved as PDF.
        /// </summary>
        public CadastreReport CreateAreaReport() => new CadastreReport(this);

        IEnumerable<ExportRecord> CollectBdot500GeometryRecords(ICollection<int> codes) =>
            new FeatureEnumerator(-2) { Exporter = this, Codes = codes };

        IEnumerable<ExportRecord> FilterByArea(IEnumerable<ExportRecord> records, IGeometry area) =>
            new GeometryIterator(-2) { Owner = this, Items = records, Geometry = area };

        /// <summary>
        /// Builds the geometry index once and waits until its geometries are in.
        /// </summary>
        internal void EnsureGeometryIndex()
        {
            if (GeometryIndex == null)
                GeometryIndex = new FeatureIndex(FeatureCollection);
            SpinWait.SpinUntil(() => GeometryIndex.SpatialIndexReady);
        }

        /// <summary>
        /// Run before the geometry checks: the collection's geometries are indexed.
        /// </summary>
        void Prepare() => EnsureGeometryIndex();

        /// <summary>
        /// The repeated segments of the object's geometry, each as a two-point line.
        /// </summary>
        IEnumerable<IGeometry> PrimaryCheckGeometries<T>(CadastralObject feature) =>
            GetRepeatedSegments(feature.Geometry).Select(ToNts);

        /// <summary>
        /// The sharp angles of the object's lines and rings, each as the three points forming it.
        /// </summary>
        IEnumerable<IGeometry> SecondaryCheckGeometries<T>(CadastralObject feature) =>
            PointLists(feature.Geometry).SelectMany(points => GetSharpAngles(points, SharpAngleTolerance)).Select(ToNts);

        /// <summary>
        /// The point lists of a geometry, taken as GetRepeatedSegments takes them.
        /// </summary>
        IEnumerable<PointList> PointLists(Geometry2 source)
        {
            if (source is Temporal.CurveGeometry curve)
                yield return curve.Coordinates;
            if (source is Temporal.MultiCurveSet curves)
                foreach (var member in curves.CurveMembers)
                    yield return member.Coordinates;
            if (source is Temporal.PolyhedralSurface surface)
                foreach (var patch in Patches(surface))
                    yield return patch.Coordinates;
            if (source is Temporal.Polygon polygon)
                foreach (var ring in Rings(polygon))
                    yield return ring.Coordinates;
        }

        /// <summary>
        /// The patches of a surface.
        /// </summary>
        IEnumerable<Geometry2> Patches(Temporal.PolyhedralSurface surface) => surface.Patches;

        /// <summary>
        /// The rings of a polygon, the exterior first.
        /// </summary>
        IEnumerable<Geometry2> Rings(Temporal.Polygon polygon) =>
            new Geometry2[] { polygon.Exterior }.Concat(polygon.Interiors ?? Enumerable.Empty<Geometry2>()).Where(ring => ring != null);

        static IGeometry ToNts(Temporal.LineString line) =>
            new NetTopologySuite.Geometries.LineString(line.Coordinates.Select(point => new Coordinate(point.X, point.Y)).ToArray());

        /// <summary>
        /// The intersection test the GeometryIterator applies to each record's geometries.
        /// </summary>
        private sealed class GeometryFilter
        {
            public IGeometry target;

            public Func<IGeometry, bool> predicate;

            public bool MatchesIntersection(IGeometry geometry) => target.Intersects(geometry);
        }

        private sealed partial class FeatureEnumerator
        {
            private int state;

            private ExportRecord current;

            private int initialThreadId;

            public BuildingCollector Exporter;

            /// <summary>
            /// The codes asked for when the sequence was made; visitedIds is this run's copy.
            /// </summary>
            public ICollection<int> Codes;

            private ICollection<int> visitedIds;

            private IEnumerator<CadastralObject> objectEnumerator;

            private CadastralObject currentObject;

            private CadastralObject pendingObject;

            private OT_BudynekNiewykazanyWEGIB unlistedBuilding;

            private OT_Budowle buildings;

            private OT_Ogrodzenia fences;

            private OT_Komunikacja communication;

            private OT_ZagospodarowanieTerenu landDevelopment;

            private OT_Wody waters;

            private OT_SportIRekreacja sportAndRecreation;

            private OT_Skarpa embankment;

            private IEnumerator<IGeometry> geometryEnumerator1, geometryEnumerator2, geometryEnumerator3, geometryEnumerator4, geometryEnumerator5, geometryEnumerator6, geometryEnumerator7, geometryEnumerator8, geometryEnumerator9, geometryEnumerator10, geometryEnumerator11, geometryEnumerator12, geometryEnumerator13, geometryEnumerator14, geometryEnumerator15, geometryEnumerator16, geometryEnumerator17;

            private IGeometry geometry1, geometry2, geometry3, geometry4, geometry5, geometry6, geometry7, geometry8, geometry9, geometry10, geometry11, geometry12, geometry13, geometry14, geometry15, geometry16, geometry17;

            [DebuggerHidden]
            public FeatureEnumerator(int initialState)
            {
                state = initialState;
                initialThreadId = Environment.CurrentManagedThreadId;
            }

            ExportRecord IEnumerator<ExportRecord>.Current => current;

            object IEnumerator.Current => current;

            void IEnumerator.Reset() => throw new NotSupportedException();

            /// <summary>
            /// The first enumeration on the creating thread uses this instance; any other gets a
            /// fresh one, so each enumeration runs the checks again.
            /// </summary>
            IEnumerator<ExportRecord> IEnumerable<ExportRecord>.GetEnumerator()
            {
                FeatureEnumerator enumerator;
                if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    enumerator = this;
                }
                else
                {
                    enumerator = new FeatureEnumerator(0) { Exporter = Exporter };
                }
                enumerator.visitedIds = Codes;
                return enumerator;
            }

            IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<ExportRecord>)this).GetEnumerator();

            /// <summary>
            /// Releases the geometry enumerator still open (at most one is) and then the object
            /// enumerator.
            /// </summary>
            [DebuggerHidden]
            void IDisposable.Dispose()
            {
                if (state == -3 || state <= -4 || state >= 1)
                {
                    try
                    {
                        foreach (var enumerator in new[] { geometryEnumerator1, geometryEnumerator2, geometryEnumerator3, geometryEnumerator4, geometryEnumerator5, geometryEnumerator6, geometryEnumerator7, geometryEnumerator8, geometryEnumerator9, geometryEnumerator10, geometryEnumerator11, geometryEnumerator12, geometryEnumerator13, geometryEnumerator14, geometryEnumerator15, geometryEnumerator16, geometryEnumerator17 })
                            enumerator?.Dispose();
                    }
                    finally
                    {
                        DisposeObjectEnumerator();
                    }
                }
            }

            /// <summary>
            /// End of the walk over the objects.
            /// </summary>
            private void DisposeObjectEnumerator()
            {
                state = -1;
                objectEnumerator?.Dispose();
            }

            // Ends of the geometry loops, one per enumerator, back to the walk over the objects.
            private void DisposeGeometryEnumerator1() { state = -3; geometryEnumerator1?.Dispose(); }
            private void DisposeGeometryEnumerator2() { state = -3; geometryEnumerator2?.Dispose(); }
            private void DisposeGeometryEnumerator3() { state = -3; geometryEnumerator3?.Dispose(); }
            private void DisposeGeometryEnumerator4() { state = -3; geometryEnumerator4?.Dispose(); }
            private void DisposeGeometryEnumerator5() { state = -3; geometryEnumerator5?.Dispose(); }
            private void DisposeGeometryEnumerator6() { state = -3; geometryEnumerator6?.Dispose(); }
            private void DisposeGeometryEnumerator7() { state = -3; geometryEnumerator7?.Dispose(); }
            private void DisposeGeometryEnumerator8() { state = -3; geometryEnumerator8?.Dispose(); }
            private void DisposeGeometryEnumerator9() { state = -3; geometryEnumerator9?.Dispose(); }
            private void DisposeGeometryEnumerator10() { state = -3; geometryEnumerator10?.Dispose(); }
            private void DisposeGeometryEnumerator11() { state = -3; geometryEnumerator11?.Dispose(); }
            private void DisposeGeometryEnumerator12() { state = -3; geometryEnumerator12?.Dispose(); }
            private void DisposeGeometryEnumerator13() { state = -3; geometryEnumerator13?.Dispose(); }
            private void DisposeGeometryEnumerator14() { state = -3; geometryEnumerator14?.Dispose(); }
            private void DisposeGeometryEnumerator15() { state = -3; geometryEnumerator15?.Dispose(); }
            private void DisposeGeometryEnumerator16() { state = -3; geometryEnumerator16?.Dispose(); }
            private void DisposeGeometryEnumerator17() { state = -3; geometryEnumerator17?.Dispose(); }
        }

        private sealed partial class GeometryIterator
        {
            ExportRecord IEnumerator<ExportRecord>.Current => current;

            object IEnumerator.Current => current;

            void IEnumerator.Reset() => throw new NotSupportedException();

            /// <summary>
            /// Like FeatureEnumerator's: this instance on its first enumeration, a fresh one after.
            /// </summary>
            IEnumerator<ExportRecord> IEnumerable<ExportRecord>.GetEnumerator()
            {
                GeometryIterator iterator;
                if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
                {
                    state = 0;
                    iterator = this;
                }
                else
                {
                    iterator = new GeometryIterator(0) { Owner = Owner };
                }
                iterator.geometry = Geometry;
                iterator.source = Items;
                return iterator;
            }

            IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable<ExportRecord>)this).GetEnumerator();

            /// <summary>
            /// End of the walk over the records.
            /// </summary>
            private void DisposeEntries()
            {
                state = -1;
                entries?.Dispose();
            }
        }
    }
}
