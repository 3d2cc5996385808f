/*
 * Finds two kinds of vertex-level defects in point sequences and yields each one as a small line
 * feature that marks where it occurs. The sharp-angle search measures the angle at every interior
 * vertex against its two neighbours. The repeated-segment search walks consecutive point pairs and
 * remembers each segment in both directions. The geometry overload unpacks curves, curve members,
 * patches and rings and searches each sequence separately, so a repeat is found only within one
 * sequence. All results are lazy iterators that run as the caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.Algorithm;
using App.Geometry;
using GeometryFeature = Temporal.LineString;
using PointSequence = App.Geometry.PositionList;
using ControlPoint = App.Geometry.Position;
using CurveGeometry = Temporal.CurveGeometry;
using CompositeCurve = Temporal.MultiCurveSet;
using SurfaceGeometry = Temporal.PolyhedralSurface;
using PolygonGeometry = Temporal.Polygon;

namespace Cadastre
{
    public partial class BuildingCollector
    {
        public IEnumerable<GeometryFeature> GetSharpAngles(PointList sourcePoints, double angleTolerance)
        {
            if (sourcePoints != null)
            {
                // Starting at 1 and stopping before the last point gives each vertex both
                // neighbours, so a list of fewer than three points yields nothing.
                for (int index = 1; index < sourcePoints.Count - 1; index++)
                {
                    var previousPoint = sourcePoints[index - 1];
                    var centerPoint = sourcePoints[index];
                    var nextPoint = sourcePoints[index + 1];

                    // Only X and Y are copied, so the angle is measured in the plane and any
                    // height is ignored.
                    var previousCoordinate = new Coordinate(previousPoint.X, previousPoint.Y);
                    var centerCoordinate = new Coordinate(centerPoint.X, centerPoint.Y);
                    var nextCoordinate = new Coordinate(nextPoint.X, nextPoint.Y);

                    // The unsigned angle at the centre vertex comes back in radians, from 0 to pi.
                    // For example, (0,0), (1,0), (0,0.1) give about 5.7 degrees, which is flagged
                    // when the tolerance is 10.
                    var angle = AngleUtility.AngleBetween(previousCoordinate, centerCoordinate, nextCoordinate);
                    var angleDegrees = AngleUtility.ToDegrees(angle);
                    if (angleDegrees < angleTolerance)
                    {
                        // The feature holds the three points around the vertex, and its text
                        // argument is formatted with the collector's Srid.
                        yield return new GeometryFeature(new PointSequence(new List<ControlPoint> { new ControlPoint(previousCoordinate.X, previousCoordinate.Y), new ControlPoint(centerCoordinate.X, centerCoordinate.Y), new ControlPoint(nextCoordinate.X, nextCoordinate.Y) }), null, string.Format(App.Text.StringTable.aoL(), Srid));
                    }
                }
            }
        }

        public IEnumerable<GeometryFeature> GetRepeatedSegments(PointList sourcePoints)
        {
            if (sourcePoints != null)
            {
                // Keys are built by joining the points' ToString output, so two points count as
                // equal only when their text forms match.
                var seenKeys = new HashSet<string>();
                for (int index = 0; index < sourcePoints.Count - 1; index++)
                {
                    var firstPoint = sourcePoints[index];
                    var secondPoint = sourcePoints[index + 1];
                    var forwardKey = firstPoint.ToString() + secondPoint.ToString();
                    // Storing the reversed key as well makes a segment that is retraced backwards
                    // count as a repeat. For A, B, A, the first pair stores AB and BA, and the
                    // second pair's forward key BA is then already seen.
                    var reverseKey = secondPoint.ToString() + firstPoint.ToString();
                    if (!seenKeys.Contains(forwardKey))
                    {
                        seenKeys.Add(forwardKey);
                    }
                    else
                    {
                        // Every later occurrence is yielded, so a segment that appears three times
                        // is reported twice.
                        yield return new GeometryFeature(new PointSequence(new List<ControlPoint> { new ControlPoint(firstPoint), new ControlPoint(secondPoint) }), null, null);
                    }

                    if (!seenKeys.Contains(reverseKey))
                    {
                        seenKeys.Add(reverseKey);
                    }
                }
            }
        }

        /// <summary>
        /// A null source, or a type that matches none of the casts, yields nothing.
        /// </summary>
        public IEnumerable<GeometryFeature> GetRepeatedSegments(Geometry2 source)
        {
            var curveGeometry = source as CurveGeometry;
            if (curveGeometry != null)
            {
                foreach (var curveCoordinate in GetRepeatedSegments(curveGeometry.Coordinates))
                {
                    yield return curveCoordinate;
                }
            }

            var compositeCurve = source as CompositeCurve;
            if (compositeCurve != null)
            {
                foreach (var curveMember in compositeCurve.CurveMembers)
                {
                    foreach (var memberCoordinate in GetRepeatedSegments(curveMember.Coordinates))
                    {
                        yield return memberCoordinate;
                    }
                }
            }

            var surfaceGeometry = source as SurfaceGeometry;
            if (surfaceGeometry != null)
            {
                // Each patch gets its own search with a fresh key set.
                foreach (var surfacePatch in Patches(surfaceGeometry))
                {
                    foreach (var patchCoordinate in GetRepeatedSegments(surfacePatch.Coordinates))
                    {
                        yield return patchCoordinate;
                    }
                }
            }

            var polygonGeometry = source as PolygonGeometry;
            if (polygonGeometry != null)
            {
                foreach (var polygonRing in Rings(polygonGeometry))
                {
                    foreach (var ringCoordinate in GetRepeatedSegments(polygonRing.Coordinates))
                    {
                        yield return ringCoordinate;
                    }
                }
            }
        }
    }
}
