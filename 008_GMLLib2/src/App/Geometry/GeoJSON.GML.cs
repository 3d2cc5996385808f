/*
 * Converts the geometry types of the Temporal namespace to and from a text form, and carries
 * progress data for work that walks over features. Formatting starts at FormatGeometry, which
 * picks a private formatter by runtime type. Every formatter writes coordinates through
 * FormatPosition or FormatPositionList, and ring-based types are rewrapped as Polygon or
 * MultiSurface so that one routine writes them. Parsing starts at ParseGeometries, which reads the
 * type keyword and hands the whole text to a parser; the parsers nest, so a multi-surface is read
 * through the polyhedral surface, polygon, ring and line string parsers down to ParsePosition. The
 * only shared state is the set of static compiled patterns, which are created once and never
 * changed.
 */
using App.Localization;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Temporal;

namespace App.Geometry
{
    /// <summary>
    /// Holds a running counter against a total, plus the feature being handled and an optional
    /// message, so listeners can show progress.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private object currentFeature;
        private int _count;
        private int _counter;
        private string _message;

        public int Counter { get { return _counter; } set { _counter = value; } }
        /// <summary>
        /// Integer percentage of Counter over Count. For Count 8 and Counter 3 it gives 300 / 8 =
        /// 37, rounded down by integer division.
        /// </summary>
        public int Percentage
        {
            get
            {
                // A zero total would divide by zero, so 0 is reported instead.
                if (_count == 0)
                    return 0;
                // Reading the percentage clamps the stored counter to the total, so Counter itself
                // drops to Count afterwards and a counter past the total reads as 100.
                if (_counter > _count)
                    _counter = _count;
                return _counter * 100 / _count;
            }
        }
        public object CurrentFeature { get { return this.currentFeature; } set { this.currentFeature = value; } }
        public string Message { get { return _message; } set { _message = value; } }
        public int Count { get { return this._count; } set { this._count = value; } }

        public ProgressEventArgs() { }

        /// <summary>
        /// Sets all four values at once; the message defaults to null when left out.
        /// </summary>
        public ProgressEventArgs(object feature, int count, int counter, string message = null)
        {
            this.currentFeature = feature;
            this._count = count;
            this._counter = counter;
            this._message = message;
        }
    }

    /// <summary>
    /// Static codec between geometry objects and their text; its only state is the read-only
    /// patterns below.
    /// </summary>
    public static class WktCodec
    {
        /// <summary>
        /// The patterns are built once, when the type is first used, from StringTable texts. Only
        /// the type-keyword pattern ignores case. Named groups in the point, line and position
        /// patterns are looked up later by StringTable keys 340, 341 and 342.
        /// </summary>
        private static readonly Regex geometryListPattern = new Regex(StringTable.GetCachedText343(), RegexOptions.Compiled);
        private static readonly Regex geometryTypePattern = new Regex(StringTable.GetCachedText344(), RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex lineStringPattern = new Regex(StringTable.GetCachedText345(), RegexOptions.Compiled);
        private static readonly Regex pointPattern = new Regex(StringTable.GetCachedText346(), RegexOptions.Compiled);
        private static readonly Regex positionPattern = new Regex(StringTable.GetCachedText347(), RegexOptions.Compiled);
        private static readonly Regex segmentPattern = new Regex(StringTable.GetCachedText348(), RegexOptions.Compiled);
        private static readonly Regex ringPattern = new Regex(StringTable.GetCachedText349(), RegexOptions.Compiled);
        private static readonly Regex memberPattern = new Regex(StringTable.GetCachedText350(), RegexOptions.Compiled);
        private static readonly Regex pointMemberPattern = new Regex(StringTable.GetCachedText351(), RegexOptions.Compiled);

        /// <summary>
        /// Writes one position with Y first and X second, joined by StringTable text 321. Each
        /// number is formatted in the current culture and any comma is then replaced by a point, so
        /// 10,5 from a comma-decimal culture becomes 10.5.
        /// </summary>
        private static string FormatPosition(Position position)
        {
            string retVal = StringTable.GetCachedText000();
            string x = position.X.ToString().Replace(',', '.');
            string y = position.Y.ToString().Replace(',', '.');
            retVal = retVal + y + StringTable.GetCachedText321() + x;
            return retVal;
        }

        /// <summary>
        /// Uses the same coordinate order and number handling as FormatPosition, but every pair is
        /// followed by StringTable text 097. Trailing commas are trimmed at the end, and an empty
        /// list yields only the starting text.
        /// </summary>
        private static string FormatPositionList(PositionList arrayOfPos)
        {
            string retVal = StringTable.GetCachedText000();
            foreach (Position position in arrayOfPos)
            {
                string x = position.X.ToString().Replace(',', '.');
                string y = position.Y.ToString().Replace(',', '.');
                retVal = retVal + y + StringTable.GetCachedText321() + x + StringTable.GetCachedText097();
            }
            return retVal.TrimEnd(',');
        }

        /// <summary>
        /// Cases are tried in order and the first type that matches wins, so a class that fits
        /// several cases uses the earliest one. Any unlisted type, and null, return null.
        /// </summary>
        public static string FormatGeometry(Geometry2 geometry)
        {
            switch (geometry)
            {
                case Temporal.Point point:
                    return FormatPoint(point);
                case MultiPoint multiPoint:
                    return FormatMultiPoint(multiPoint);
                case LineString lineString:
                    return FormatLineString(lineString);
                case Curve curve:
                    return FormatCurve(curve);
                case LinearRing linearRing:
                    return FormatLinearRing(linearRing);
                case CompositeCurve compositeCurve:
                    return FormatCompositeCurve(compositeCurve);
                case CurveMember curveMember:
                    return FormatCurveMember(curveMember);
                case MultiCurve multiCurve:
                    return FormatMultiCurve(multiCurve);
                case Polygon polygon:
                    return FormatPolygon(polygon);
                case Envelope envelope:
                    return FormatEnvelope(envelope);
                case PolygonPatch polygonPatch:
                    return FormatPolygonPatch(polygonPatch);
                case PolyhedralSurface polyhedralSurface:
                    return FormatPolyhedralSurface(polyhedralSurface);
                case MultiSurface multiSurface:
                    return FormatMultiSurface(multiSurface);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Writes each item through its own ToWkt between StringTable texts 322 and 323. A null
        /// collection returns StringTable text 000, an empty one returns null, and null items are
        /// skipped.
        /// </summary>
        public static string FormatGeometries(GeometryCollection geometryCollection)
        {
            if (geometryCollection == null)
                return StringTable.GetCachedText000();
            else if (geometryCollection.Count > 0)
            {
                StringBuilder result = new StringBuilder();
                result.Append(StringTable.GetCachedText322());
                foreach (Geometry2 geom in geometryCollection)
                {
                    if (geom == null) continue;
                    result.Append(geom.ToWkt());
                    result.Append(StringTable.GetCachedText097());
                }
                // Every item was followed by a separator, so trailing commas are trimmed before
                // the closing text is added.
                return result.ToString().TrimEnd(',') + StringTable.GetCachedText323();
            }
            return null;
        }

        /// <summary>
        /// A point without a position gives null rather than an empty body.
        /// </summary>
        private static string FormatPoint(Temporal.Point point)
        {
            if (point.Pos != null)
                return StringTable.GetCachedText324() + FormatPosition(point.Pos) + StringTable.GetCachedText323();
            else
                return null;
        }

        /// <summary>
        /// Each point that has a position is wrapped in StringTable texts 100 and 326. Points
        /// without one are left out, so a multipoint with none still returns its opening and
        /// closing texts.
        /// </summary>
        private static string FormatMultiPoint(MultiPoint multiPoint)
        {
            string str = StringTable.GetCachedText325();
            foreach (PointMember pointMember in multiPoint.PointMembers)
                if (pointMember.Point.Pos != null)
                    str = str + StringTable.GetCachedText100() + FormatPosition(pointMember.Point.Pos) + StringTable.GetCachedText326();

            return (str.TrimEnd(',')) + StringTable.GetCachedText323();
        }

        /// <summary>
        /// A missing or empty position list returns null.
        /// </summary>
        private static string FormatLineString(LineString lineString)
        {
            if (lineString.PosList != null && lineString.PosList.Count > 0)
                return StringTable.GetCachedText327() + FormatPositionList(lineString.PosList) + StringTable.GetCachedText323();
            else
                return null;
        }

        /// <summary>
        /// Writes the same shape of text as FormatLineString, using the curve's own position list.
        /// </summary>
        private static string FormatCurve(Curve curve)
        {
            if (curve.PosList != null && curve.PosList.Count > 0)
                return StringTable.GetCachedText327() + FormatPositionList(curve.PosList) + StringTable.GetCachedText323();
            else
                return null;
        }

        /// <summary>
        /// A ring is written as a polygon whose only boundary is that ring, so it shares the
        /// polygon's text.
        /// </summary>
        private static string FormatLinearRing(LinearRing linearRing)
        {
            return FormatPolygon(new Polygon(linearRing, (List<LinearRing>)null, null, null, null));
        }

        /// <summary>
        /// All segments' positions are run together under one StringTable 327 prefix, giving one
        /// list of points in segment order. Null or empty segment lists give null.
        /// </summary>
        private static string FormatCompositeCurve(CompositeCurve compositeCurve)
        {
            if (compositeCurve.Segments != null && compositeCurve.Segments.Count > 0)
            {
                string retVal = StringTable.GetCachedText327();
                // Each segment's positions are followed by the separator, as in FormatGeometries,
                // and the last one is trimmed below.
                foreach (SegmentChoice segment in compositeCurve.Segments)
                    retVal = retVal + FormatPositionList(segment.PosList) + StringTable.GetCachedText097();
                return (retVal.TrimEnd(',')) + StringTable.GetCachedText323();
            }
            else
                return null;
        }

        /// <summary>
        /// Produces the same output as FormatCompositeCurve, taken from the member's segments.
        /// </summary>
        private static string FormatCurveMember(CurveMember curveMember)
        {
            if (curveMember.Segments != null && curveMember.Segments.Count > 0)
            {
                string retVal = StringTable.GetCachedText327();
                // Segments are joined by the separator, as in FormatCompositeCurve.
                foreach (SegmentChoice segment in curveMember.Segments)
                    retVal = retVal + FormatPositionList(segment.PosList) + StringTable.GetCachedText097();
                return (retVal.TrimEnd(',')) + StringTable.GetCachedText323();
            }
            else
                return null;
        }

        /// <summary>
        /// Flattens the segments of all members into one list and writes each segment as its own
        /// group in StringTable texts 100 and 326, so member boundaries are not kept. A member with
        /// a null segment list makes AddRange throw ArgumentNullException.
        /// </summary>
        private static string FormatMultiCurve(MultiCurve multiCurve)
        {
            List<SegmentChoice> segments = new List<SegmentChoice>();
            foreach (CurveMember member in multiCurve.CurveMembers)
                segments.AddRange(member.Segments);

            string retVal = StringTable.GetCachedText328();
            foreach (SegmentChoice segment in segments)
                retVal = retVal + StringTable.GetCachedText100() + FormatPositionList(segment.PosList) + StringTable.GetCachedText326();
            return (retVal.TrimEnd(',')) + StringTable.GetCachedText323();
        }

        /// <summary>
        /// The exterior ring comes first, then each interior in order, each wrapped in StringTable
        /// texts 100 and 326. A polygon without an exterior returns null even if it has interiors.
        /// </summary>
        private static string FormatPolygon(Polygon polygon)
        {
            if (polygon.Exterior != null)
            {
                string retVal = StringTable.GetCachedText329();
                retVal = retVal + StringTable.GetCachedText100() + FormatPositionList(polygon.Exterior.PosList) + StringTable.GetCachedText326();
                foreach (InteriorRing interior in polygon.Interiors)
                {
                    retVal = retVal + StringTable.GetCachedText100() + FormatPositionList(interior.PosList) + StringTable.GetCachedText326();
                }
                return (retVal.TrimEnd(',')) + StringTable.GetCachedText323();
            }
            return null;
        }

        /// <summary>
        /// Writes the envelope as a closed five-point ring under the polygon prefix: lower-left,
        /// upper-left, upper-right, lower-right, then lower-left again. Y comes before X in each
        /// pair, as in FormatPosition.
        /// </summary>
        private static string FormatEnvelope(Envelope e)
        {
            string lowerX = e.LowerCorner.X.ToString().Replace(',', '.');
            string lowerY = e.LowerCorner.Y.ToString().Replace(',', '.');
            string upperX = e.UpperCorner.X.ToString().Replace(',', '.');
            string upperY = e.UpperCorner.Y.ToString().Replace(',', '.');
            string ens = StringTable.GetCachedText329() + lowerY + StringTable.GetCachedText321() + lowerX
                + StringTable.GetCachedText330() + upperY + StringTable.GetCachedText321() + lowerX
                + StringTable.GetCachedText330() + upperY + StringTable.GetCachedText321() + upperX
                + StringTable.GetCachedText330() + lowerY + StringTable.GetCachedText321() + upperX
                + StringTable.GetCachedText330() + lowerY + StringTable.GetCachedText321() + lowerX
                + StringTable.GetCachedText323();
            return ens;
        }

        /// <summary>
        /// A patch is rewrapped as a polygon with the same rings.
        /// </summary>
        private static string FormatPolygonPatch(PolygonPatch polygonPatch)
        {
            return FormatPolygon(new Polygon(polygonPatch.Exterior, polygonPatch.Interiors, null, null, null));
        }

        /// <summary>
        /// A single polygon patch is written as a polygon, and several patches become a
        /// multi-surface with one member per patch. Null or empty patch lists give null.
        /// </summary>
        private static string FormatPolyhedralSurface(PolyhedralSurface polyhedralSurface)
        {
            if (polyhedralSurface.Patches == null || polyhedralSurface.Patches.Count == 0)
                return null;

            // The as-cast yields null for a lone patch of another type, which sends it to the else
            // branch, where the loop throws NotImplementedException.
            PolygonPatch single = polyhedralSurface.Patches.Count == 1 ? polyhedralSurface.Patches[0] as PolygonPatch : null;
            if (single != null)
            {
                return FormatPolygon(new Polygon(single.Exterior, single.Interiors, null, null, null));
            }
            else
            {
                List<SurfaceMember> multipatches = new List<SurfaceMember>();
                foreach (IPatch item in polyhedralSurface.Patches)
                {
                    PolygonPatch polygonPatch = item as PolygonPatch;
                    if (polygonPatch != null)
                        multipatches.Add(new SurfaceMember((PolygonSurface)new Polygon(polygonPatch.Exterior, polygonPatch.Interiors, null, null, null), null, null, null));
                    else
                        throw new NotImplementedException(StringTable.GetCachedText331());
                }
                return FormatMultiSurface(new MultiSurface(multipatches, null, null, null));
            }
        }

        /// <summary>
        /// Each surface is opened with StringTable text 100, and its exterior and interiors are
        /// added as groups, as in FormatPolygon. A surface without an exterior or without exterior
        /// positions still gets its opening and closing texts, with no rings inside.
        /// </summary>
        private static string FormatMultiSurface(MultiSurface multiSurface)
        {
            if (multiSurface.SurfaceMembers != null && multiSurface.SurfaceMembers.Count > 0)
            {
                string retVal = StringTable.GetCachedText332();
                foreach (PolygonSurface surface in multiSurface.SurfaceMembers)
                {
                    ExteriorRing exterior = null;
                    // This list is replaced at once by the surface's interiors; a null interiors
                    // list is handled by the check below.
                    List<InteriorRing> interiors = new List<InteriorRing>();

                    exterior = surface.Exterior;
                    interiors = surface.Interiors;

                    retVal += StringTable.GetCachedText100();
                    if (exterior != null && exterior.PosList != null)
                    {
                        retVal = retVal + StringTable.GetCachedText100() + FormatPositionList(exterior.PosList) + StringTable.GetCachedText326();
                        if (interiors != null)
                        {
                            foreach (AbstractRing interior in interiors)
                            {
                                retVal = retVal + StringTable.GetCachedText100() + FormatPositionList(interior.PosList) + StringTable.GetCachedText326();
                            }
                        }
                    }
                    // Trims the last group's trailing commas before text 326 closes this surface,
                    // so the next surface's opening follows directly.
                    retVal = (retVal.TrimEnd(',')) + StringTable.GetCachedText326();
                }
                return (retVal.TrimEnd(',')) + StringTable.GetCachedText323();
            }
            else
                return null;
        }

        /// <summary>
        /// Works like FormatMultiCurve but keeps members apart. Each member's segments are written
        /// as groups, then trailing commas are trimmed and StringTable text 323 closes that member,
        /// with one more 323 closing the whole. Members with no segments add nothing.
        /// </summary>
        private static string FormatMultiCurveSet(MultiCurveSet multiCurveSet)
        {
            if (multiCurveSet.CurveMembers != null && multiCurveSet.CurveMembers.Count > 0)
            {
                string retVal = StringTable.GetCachedText329();
                foreach (CurveGeometry member in multiCurveSet.CurveMembers)
                {
                    if (member.Segments != null && member.Segments.Count > 0)
                    {
                        foreach (SegmentChoice segment in member.Segments)
                        {
                            retVal = retVal + StringTable.GetCachedText100() + FormatPositionList(segment.PosList) + StringTable.GetCachedText326();
                        }

                        retVal = (retVal.TrimEnd(',')) + StringTable.GetCachedText323();
                    }
                }
                return (retVal.TrimEnd(',')) + StringTable.GetCachedText323();
            }
            else
                return null;
        }

        /// <summary>
        /// Returns null for null input and an empty collection when the type pattern does not
        /// match. Otherwise group 1 of the type match, upper-cased and trimmed, picks one parser
        /// that receives the whole text. A list keyword returns the list parser's collection
        /// directly instead of nesting it, and an unknown keyword throws NotImplementedException.
        /// </summary>
        public static GeometryCollection ParseGeometries(string geometry)
        {
            if (geometry == null)
                return null;

            GeometryCollection retVal = new GeometryCollection();

            if (geometryTypePattern.IsMatch(geometry))
            {
                string bigType = geometryTypePattern.Match(geometry).Groups[1].Value.ToUpper().Trim();
                if (bigType == StringTable.GetCachedText333())
                    retVal.Add(ParsePoint(geometry));
                else if (bigType == StringTable.GetCachedText334())
                    retVal.Add(ParseMultiPoint(geometry));
                else if (bigType == StringTable.GetCachedText335())
                    retVal.Add(ParseLineString(geometry));
                else if (bigType == StringTable.GetCachedText336())
                    retVal.Add(ParsePolygon(geometry));
                else if (bigType == StringTable.GetCachedText337())
                    retVal.Add(ParseCompositeCurve(geometry));
                else if (bigType == StringTable.GetCachedText338())
                    retVal.Add(ParseMultiSurface(geometry));
                else if (bigType == StringTable.GetCachedText339())
                    return ParseGeometryList(geometry);
                else
                    throw new NotImplementedException();
            }

            return retVal;
        }

        /// <summary>
        /// The result of double.TryParse is ignored, so a coordinate that fails to parse becomes 0.
        /// The invariant culture reads a point as the decimal mark, which matches what the
        /// formatters write.
        /// </summary>
        private static Position ParsePosition(string srx, string sry)
        {
            double x;
            double.TryParse(srx, NumberStyles.Any, CultureInfo.InvariantCulture, out x);
            double y;
            double.TryParse(sry, NumberStyles.Any, CultureInfo.InvariantCulture, out y);
            return new Position(x, y);
        }

        /// <summary>
        /// Only the first position inside the point body is used. A body with no position makes the
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public static Temporal.Point ParsePoint(string pt)
        {
            string str = pointPattern.Match(pt).Groups[StringTable.GetCachedText340()].Value;
            MatchCollection positions = positionPattern.Matches(str);
            return new Temporal.Point(ParsePosition(positions[0].Groups[StringTable.GetCachedText341()].Value, positions[0].Groups[StringTable.GetCachedText342()].Value), null, null, null);
        }

        /// <summary>
        /// Each match is parsed again by ParsePoint, so every match text must itself fit the point
        /// pattern. No matches give an empty multipoint.
        /// </summary>
        public static MultiPoint ParseMultiPoint(string multiPoint)
        {
            List<PointMember> members = new List<PointMember>();
            MatchCollection pointCollection = pointMemberPattern.Matches(multiPoint);
            for (int i = 0; i < pointCollection.Count; i++)
            {
                members.Add(new PointMember(ParsePoint(pointCollection[i].Value), null, null, null));
            }
            return new MultiPoint(members, null, null, null);
        }

        /// <summary>
        /// Every position in the body becomes one point of the list, in text order. No match gives
        /// an empty list rather than null.
        /// </summary>
        public static LineString ParseLineString(string line)
        {
            List<Position> pList = new List<Position>();
            string str = lineStringPattern.Match(line).Groups[StringTable.GetCachedText340()].Value;
            MatchCollection positions = positionPattern.Matches(str);
            foreach (Match pos in positions)
                pList.Add(ParsePosition(pos.Groups[StringTable.GetCachedText341()].Value, pos.Groups[StringTable.GetCachedText342()].Value));
            return new LineString(new PositionList(pList), null, null, null);
        }

        /// <summary>
        /// A ring is read with the line string rules and its positions are reused, so its text must
        /// fit the line string pattern. Closure of the ring is not checked here.
        /// </summary>
        public static LinearRing ParseLinearRing(string ring)
        {
            return new LinearRing(ParseLineString(ring).PosList, null, null, null);
        }

        /// <summary>
        /// Each segment match becomes one line-string segment, in text order.
        /// </summary>
        public static CompositeCurve ParseCompositeCurve(string curve)
        {
            SegmentList segments = new SegmentList();
            MatchCollection segmentCollection = segmentPattern.Matches(curve);
            for (int i = 0; i < segmentCollection.Count; i++)
            {
                segments.Add(new SegmentChoice(ParseLineString(segmentCollection[i].Value)));
            }
            return new CompositeCurve(segments, null, null, null);
        }

        /// <summary>
        /// Reads segments the same way as ParseCompositeCurve and wraps them all in a single
        /// composite curve inside one curve member, so the result always has exactly one member.
        /// </summary>
        public static MultiCurve ParseMultiCurveWrapper(string multiCurve)
        {
            SegmentList segments = new SegmentList();
            MatchCollection segmentCollection = segmentPattern.Matches(multiCurve);
            for (int i = 0; i < segmentCollection.Count; i++)
            {
                segments.Add(new SegmentChoice(ParseLineString(segmentCollection[i].Value)));
            }
            return new MultiCurve(new List<CurveMember>() { new CurveMember((CurveGeometry)new CompositeCurve(segments, null, null, null), null, null, null) }, null, null, null);
        }

        /// <summary>
        /// The first ring match is the exterior and any later ones are interiors, in order. Text
        /// with no ring match throws ArgumentOutOfRangeException at index 0.
        /// </summary>
        public static Polygon ParsePolygon(string polygon)
        {
            MatchCollection ringCollection = ringPattern.Matches(polygon);
            LinearRing exterior = ParseLinearRing(ringCollection[0].Value);
            List<LinearRing> interiors = new List<LinearRing>();
            for (int j = 1; j < ringCollection.Count; j++)
            {
                interiors.Add(ParseLinearRing(ringCollection[j].Value));
            }
            return new Polygon(exterior, interiors, null, null, null);
        }

        /// <summary>
        /// Only the corners taken from the parsed polygon's Bound are kept; the ring's own point
        /// order is discarded.
        /// </summary>
        public static Envelope ParseEnvelope(string envelope)
        {
            Polygon polygon = ParsePolygon(envelope);
            Position lowerCorner = polygon.Bound.LowerCorner;
            Position upperCorner = polygon.Bound.UpperCorner;
            return new Envelope(lowerCorner, upperCorner, null, null, null);
        }

        /// <summary>
        /// Reuses polygon parsing and moves its rings onto a patch.
        /// </summary>
        public static PolygonPatch ParsePolygonPatch(string patch)
        {
            Polygon polygon = ParsePolygon(patch);
            return new PolygonPatch(polygon.Exterior, polygon.Interiors, null, null, null);
        }

        /// <summary>
        /// Builds the surface from one patch parsed from the whole text.
        /// </summary>
        public static PolyhedralSurface ParsePolyhedralSurface(string surface)
        {
            return new PolyhedralSurface(ParsePolygonPatch(surface), null, null, null);
        }

        /// <summary>
        /// Each member match is parsed as a one-patch polyhedral surface, then cast to
        /// PolygonSurface before it is wrapped.
        /// </summary>
        public static MultiSurface ParseMultiSurface(string multiSurfaces)
        {
            List<SurfaceMember> members = new List<SurfaceMember>();
            MatchCollection surfaceCollection = memberPattern.Matches(multiSurfaces);
            for (int i = 0; i < surfaceCollection.Count; i++)
            {
                members.Add(new SurfaceMember((PolygonSurface)ParsePolyhedralSurface(surfaceCollection[i].Value), null, null, null));
            }
            return new MultiSurface(members, null, null, null);
        }

        /// <summary>
        /// Text with no list match gives an empty collection.
        /// </summary>
        public static GeometryCollection ParseGeometryList(string geometries)
        {
            GeometryCollection retVal = new GeometryCollection();
            MatchCollection geometryCollection = geometryListPattern.Matches(geometries);
            for (int i = 0; i < geometryCollection.Count; i++)
            {
                // Each list item is handed to Geometry2.CreateFromText, so items may be of any type
                // that method supports.
                retVal.Add(Geometry2.CreateFromText(geometryCollection[i].Value));
            }
            return retVal;
        }

        /// <summary>
        /// Each member match is read as its own composite curve, so member boundaries are kept.
        /// ParseMultiCurveWrapper, by contrast, merges all segments into one member.
        /// </summary>
        public static MultiCurveSet ParseMultiCurveSet(string multiCurve)
        {
            List<CurveMember> members = new List<CurveMember>();
            MatchCollection memberCollection = memberPattern.Matches(multiCurve);
            for (int i = 0; i < memberCollection.Count; i++)
            {
                members.Add(new CurveMember((CurveGeometry)ParseCompositeCurve(memberCollection[i].Value), null, null, null));
            }
            return new MultiCurveSet(members, null, null, null);
        }
    }
}
