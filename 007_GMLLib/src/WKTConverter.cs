/*
 * Converts between WKT text and the library's GML geometry objects, in both directions. To write
 * WKT, ToWKT(GM_Object) picks a type-specific ToWKT by runtime type. Those methods build their
 * strings with Pos2WKT and PosList2WKT, and they first rewrap linear rings, patches and surfaces
 * as a Polygon or MultiSurface. To read WKT, FromWkt takes the first word of the text as the
 * geometry type and passes the whole text to a WKT2 parser. The parsers cut the text with the
 * compiled regexes below and hand each number pair to Pos, which undoes the Y-before-X order the
 * writers use.
 */
using GMLLib.GML.Geometry;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace GMLLib
{
    public static class WKTConverter
    {
        /// <summary>
        /// Y is written before X, and WKT2Point and WKT2LineString swap the order back when calling
        /// Pos() on reading, so a round trip keeps each axis in place.
        /// </summary>
        private static string Pos2WKT(Pos pos)
        {
            string result = "";
            // ToString() follows the current culture, so a culture with a decimal comma would
            // print 1.5 as "1,5"; the Replace turns it back into "1.5", because WKT requires a
            // dot.
            string xStr = pos.X.ToString().Replace(',', '.');
            string yStr = pos.Y.ToString().Replace(',', '.');
            result += yStr + " " + xStr;
            return result;
        }
        private static string PosList2WKT(PosList posList)
        {
            string result = "";
            foreach (Pos pos in posList)
            {
                string xStr = pos.X.ToString().Replace(',', '.');
                string yStr = pos.Y.ToString().Replace(',', '.');
                // Pairs are joined by a bare comma. Positions (1,2) and (3,4) give "2 1,4 3,"
                // before the trim and "2 1,4 3" after it; an empty list gives "".
                result += yStr + " " + xStr + ",";
            }
            return result.TrimEnd(',');
        }

        public static string ToWKT(GM_Object gm_object)
        {
            // The first matching type test wins, so a subtype must be tested before its base type
            // here. A type matched by no test yields null.
            if (gm_object is Point point)
                return ToWKT(point);
            else if (gm_object is LineString lineString)
                return ToWKT(lineString);
            else if (gm_object is LinearRing linearRing)
                return ToWKT(linearRing);
            else if (gm_object is Curve curve)
                return ToWKT(curve);
            else if (gm_object is Polygon polygon)
                return ToWKT(polygon);
            else if (gm_object is Envelope envelope)
                return ToWKT(envelope);
            else if (gm_object is PolygonPatch polygonPatch)
                return ToWKT(polygonPatch);
            else if (gm_object is Surface surface)
                return ToWKT(surface);
            else if (gm_object is MultiSurface multiSurface)
                return ToWKT(multiSurface);
            return null;
        }

        //konwersja z WKT do GML
        private static Regex _geometryType = new Regex(@"(\w+) ?\(.*\)",
                    RegexOptions.IgnoreCase | RegexOptions.Compiled);
        public static GeometryCollection FromWkt(string wkt)
        {
            var collection = new GeometryCollection();
            // Text with no "word(...)" shape produces an empty collection rather than an error.
            if (_geometryType.IsMatch(wkt))
            {
                // The regex finds the first word that is followed by an opening parenthesis.
                // "geometrycollection(POINT(1 2))" therefore gives "GEOMETRYCOLLECTION", and
                // ToUpper lets lower-case input reach the same case.
                var type = _geometryType.Match(wkt).Groups[1].Value.ToUpper().Trim();
                switch (type)
                {
                    case "POINT":
                        var point = WKT2Point(wkt);
                        collection.Add(point);
                        break;
                    case "LINESTRING":
                        var lineString = WKT2LineString(wkt);
                        collection.Add(lineString);
                        break;
                    case "POLYGON":
                        var polygon = WKT2Polygon(wkt);
                        collection.Add(polygon);
                        break;
                    case "MULTILINESTRING":
                        var curve = WKT2Curve(wkt);
                        collection.Add(curve);
                        break;
                    case "MULTIPOLYGON":
                        var surface = WKT2MultiSurface(wkt);
                        collection.Add(surface);
                        break;
                    case "GEOMETRYCOLLECTION":
                        // The parsed collection is returned as is, so members are not nested
                        // inside another collection.
                        var multiGeom = WKT2GeometryCollection(wkt);
                        return multiGeom;
                    default:
                        // Types with no case here, such as MULTIPOINT, raise
                        // NotImplementedException.
                        throw new NotImplementedException();
                }
            }
            return collection;
        }

        //konwersja z GML do WKT
        public static string ToWKT(GeometryCollection geometryCollection)
        {
            if (geometryCollection == null)
                return null;
            // Both a null collection and an empty collection give null, not "GEOMETRYCOLLECTION
            // EMPTY".
            if (geometryCollection.Count > 0)
            {
                StringBuilder result = new StringBuilder();
                result.Append("GEOMETRYCOLLECTION(");
                foreach (GM_Object v in geometryCollection)
                {
                    if (v is null) continue;
                    // Each member writes itself through its own ToWKT. Null members are skipped,
                    // so they leave no comma behind.
                    result.Append(v.ToWKT());
                    result.Append(",");
                }
                // The trim drops the comma after the last member. A point plus a line gives
                // "GEOMETRYCOLLECTION(POINT(2 1),LINESTRING(2 1,4 3))".
                return result.ToString().TrimEnd(',') + ")";
            }
            return null;
        }

        //konwersja z GML do WKT
        private static string ToWKT(Point point)
        {
            if (point.Pos != null)
                return "POINT(" + Pos2WKT(point.Pos) + ")";
            return null;
        }

        //konwersja z GML do WKT
        private static string ToWKT(LineString lineString)
        {
            if (lineString.PosList != null && lineString.PosList.Count > 0)
                return "LINESTRING(" + PosList2WKT(lineString.PosList) + ")";
            return null;
        }

        //konwersja z GML do WKT
        private static string ToWKT(LinearRing linearRing)
        {
            // WKT has no separate ring type, so a linear ring is written as a POLYGON with one
            // exterior ring.
            return ToWKT(new Polygon(linearRing));
        }

        //konwersja z GML do WKT
        private static string ToWKT(Curve curve)
        {
            if (curve.Segments != null && curve.Segments.Count > 0)
            {
                string result = "MULTILINESTRING(";
                foreach (Segment segment in curve.Segments)
                    result += "(" + PosList2WKT(segment.PosList) + "),";
                return result.TrimEnd(',') + ")";
            }
            return null;
        }

        //konwersja z GML do WKT
        private static string ToWKT(Polygon polygon)
        {
            if (polygon.Exterior != null)
            {
                string result = "POLYGON(";
                // WKT puts the exterior ring first and the interiors after it in their stored
                // order, and the reader relies on that order.
                result += "(" + PosList2WKT(polygon.Exterior.PosList) + "),";
                foreach (Interior interior in polygon.Interiors)
                    result += "(" + PosList2WKT(interior.PosList) + "),";
                return result.TrimEnd(',') + ")";
            }
            return null;
        }

        //konwersja z GML do WKT
        private static string ToWKT(Envelope envelope)
        {
            string minX = envelope.LowerCorner.X.ToString().Replace(',', '.');
            string minY = envelope.LowerCorner.Y.ToString().Replace(',', '.');
            string maxX = envelope.UpperCorner.X.ToString().Replace(',', '.');
            string maxY = envelope.UpperCorner.Y.ToString().Replace(',', '.');

            // The five corners form a closed ring that ends where it starts. Lower (0,0) and upper
            // (10,20) give "POLYGON((0 0, 20 0, 20 10, 0 10, 0 0))", keeping the Y-before-X order.
            // The ", " separators still parse, because rxXY skips the comma and space.
            string result = "POLYGON((" + minY + " " + minX + ", " + maxY + " " + minX + ", "
                    + maxY + " " + maxX + ", " + minY + " " + maxX + ", " + minY + " " + minX + "))";
            return result;
        }

        //konwersja z GML do WKT
        private static string ToWKT(PolygonPatch polygonPatch)
        {
            return ToWKT(new Polygon(polygonPatch.Exterior, polygonPatch.Interiors));
        }

        //konwersja z GML do WKT
        private static string ToWKT(Surface surface)
        {
            if (surface.Patches == null || surface.Patches.Count == 0)
                return null;
            // A single polygon patch is written as a plain POLYGON instead of a one-member
            // MULTIPOLYGON.
            if (surface.Patches.Count == 1 && surface.Patches[0] is PolygonPatch)
            {
                PolygonPatch polygonPatch = (PolygonPatch)surface.Patches[0];
                return ToWKT(new Polygon(polygonPatch.Exterior, polygonPatch.Interiors));
            }

            // Several patches become a MULTIPOLYGON with one member per patch. Any patch that is
            // not a PolygonPatch raises NotImplementedException, including a lone non-polygon
            // patch that falls through to this loop.
            var members = new System.Collections.Generic.List<SurfaceMember>();
            foreach (Patch patch in surface.Patches)
            {
                if (patch is PolygonPatch polygonPatch)
                {
                    members.Add(new SurfaceMember(
                        new Polygon(polygonPatch.Exterior, polygonPatch.Interiors)));
                }
                else
                    throw new NotImplementedException("brak implementacji surface do wkt");
            }
            return ToWKT(new MultiSurface(members));
        }

        //konwersja z GML do WKT
        private static string ToWKT(MultiSurface multiSurface)
        {
            if (multiSurface.SurfaceMembers != null && multiSurface.SurfaceMembers.Count > 0)
            {
                string result = "MULTIPOLYGON(";
                foreach (GM_Surface surface in multiSurface.SurfaceMembers)
                {
                    Exterior ext = null;
                    System.Collections.Generic.List<Interior> interiors =
                        new System.Collections.Generic.List<Interior>();

                    ext = surface.Exterior;
                    interiors = surface.Interiors;

                    // Each member gets its own outer parentheses around its ring lists. A member
                    // whose exterior or position list is null still yields "()" so the member
                    // count is kept.
                    result += "(";
                    if (ext != null && ext.PosList != null)
                    {
                        result += "(" + PosList2WKT(ext.PosList) + "),";
                        if (interiors != null)
                        {
                            foreach (AbstractRing interior in interiors)
                                result += "(" + PosList2WKT(interior.PosList) + "),";
                        }
                    }
                    // Before the member is closed, the comma after its last ring is removed. One
                    // member with a single exterior gives "MULTIPOLYGON(((2 1,4 3)))".
                    result = result.TrimEnd(',') + "),";
                }
                return result.TrimEnd(',') + ")";
            }
            return null;
        }

        //konwersja z GML do WKT
        private static string ToWKT(Ring ring)
        {
            // Every segment of every curve member is written as its own parenthesised coordinate
            // list inside a POLYGON.
            if (ring.CurveMembers != null && ring.CurveMembers.Count > 0)
            {
                string result = "POLYGON(";
                foreach (GM_Curve curveMember in ring.CurveMembers)
                {
                    if (curveMember.Segments != null && curveMember.Segments.Count > 0)
                    {
                        foreach (Segment segment in curveMember.Segments)
                            result += "(" + PosList2WKT(segment.PosList) + "),";
                        result = result.TrimEnd(',') + ")";
                    }
                }
                return result.TrimEnd(',') + ")";
            }
            return null;
        }

        //-------- definicje metod --------
        private static Pos Pos(string xStr, string yStr)
        {
            // Parsing uses the invariant culture, so only a dot counts as a decimal point. A token
            // that fails to parse leaves its value at 0 instead of raising an error.
            Double.TryParse(xStr, NumberStyles.Float, CultureInfo.InvariantCulture, out double x);
            Double.TryParse(yStr, NumberStyles.Float, CultureInfo.InvariantCulture, out double y);
            // The arguments arrive in swapped order, so the first WKT number is the Y value and
            // becomes the second constructor argument.
            return new Pos(x, y);
        }

        /// <summary>
        /// Matches an innermost parenthesised group made only of digits, minus signs, dots, commas
        /// and spaces. In "POLYGON((1 2,3 4))" this is "(1 2,3 4)".
        /// </summary>
        private static readonly Regex rxCoordinateList = new Regex(
            @"\((?<coordinatesList>[-0-9\., ]+)\)",
            RegexOptions.Compiled);

        /// <summary>
        /// The same pattern without the comma, so it only matches a group that holds a single
        /// coordinate pair.
        /// </summary>
        private static readonly Regex rxCoordinateListPoint = new Regex(
            @"\((?<coordinatesList>[-0-9\. ]+)\)",
            RegexOptions.Compiled);

        /// <summary>
        /// A pair is two number tokens separated by exactly one space. "1 2,3 4" yields "1 2" and
        /// "3 4".
        /// </summary>
        private static readonly Regex rxXY = new Regex("(?<x>[-\\d\\.]+) (?<y>[-\\d\\.]+)", RegexOptions.Compiled);

        /// <summary>
        /// Used with Matches, this returns every innermost list in turn. Each list is one line of a
        /// MULTILINESTRING.
        /// </summary>
        private static readonly Regex rxLineList = new Regex(
            @"(?<lineList>\([-0-9\., ]+\))",
            RegexOptions.Compiled);

        /// <summary>
        /// The pattern is the same as rxLineList. Here each match is one ring of a polygon: the
        /// exterior first, then the interiors.
        /// </summary>
        private static readonly Regex rxPolygonList = new Regex(
            @"(?<polygonList>\([-0-9\., ]+\))",
            RegexOptions.Compiled);

        /// <summary>
        /// Matches one polygon of a MULTIPOLYGON, meaning a parenthesis that wraps one or more ring
        /// lists. "MULTIPOLYGON(((1 2,3 4)),((5 6,7 8)))" yields "((1 2,3 4))" and "((5 6,7 8))".
        /// </summary>
        private static readonly Regex rxMultisurface = new Regex(
            @"(?<surfaceList>\((\([-0-9\., ]+\),?\s*)+\))",
            RegexOptions.Compiled);

        /// <summary>
        /// Letters must be followed directly by one flat coordinate list, as in POINT(1 2) or
        /// LINESTRING(1 2,3 4). Forms that open with "((" or have a space before the parenthesis do
        /// not match.
        /// </summary>
        private static Regex rxGeometryList = new Regex(
            @"(?<geometryList>[A-Za-z]+\([-0-9\., ]+\))",
            RegexOptions.Compiled);

        public static Point WKT2Point(string wkt)
        {
            string coordinatesStr = rxCoordinateListPoint.Match(wkt).Groups["coordinatesList"].Value;
            MatchCollection matches = rxXY.Matches(coordinatesStr);
            // "POINT(10 20)" gives x "10" and y "20", which become Pos(20, 10); Pos2WKT then
            // writes "10 20" again. If the text has no pair, matches[0] throws
            // ArgumentOutOfRangeException.
            return new Point(Pos(matches[0].Groups["y"].Value, matches[0].Groups["x"].Value));
        }

        public static LineString WKT2LineString(string wkt)
        {
            var posList = new System.Collections.Generic.List<Pos>();
            // Only the first innermost list is read, so any later lists in the text are ignored
            // here.
            string coordinatesStr = rxCoordinateList.Match(wkt).Groups["coordinatesList"].Value;
            MatchCollection matches = rxXY.Matches(coordinatesStr);
            foreach (Match match in matches)
                posList.Add(Pos(match.Groups["y"].Value, match.Groups["x"].Value));
            return new LineString(new PosList(posList));
        }

        public static LinearRing WKT2LinearRing(string wkt)
        {
            return new LinearRing(WKT2LineString(wkt).PosList);
        }

        public static Curve WKT2Curve(string wkt)
        {
            var segments = new Segments();
            // Every innermost list becomes one segment, so "MULTILINESTRING((1 2,3 4),(5 6,7 8))"
            // yields two segments.
            MatchCollection matches = rxLineList.Matches(wkt);
            for (int i = 0; i < matches.Count; i++)
                segments.Add(new Segment(WKT2LineString(matches[i].Value)));
            return new Curve(segments);
        }

        public static Polygon WKT2Polygon(string wkt)
        {
            MatchCollection matches = rxPolygonList.Matches(wkt);
            // The first list is the exterior ring and the rest are interiors. Text with no list
            // makes matches[0] throw.
            LinearRing exterior = WKT2LinearRing(matches[0].Value);
            var interiors = new System.Collections.Generic.List<LinearRing>();
            for (int i = 1; i < matches.Count; i++)
                interiors.Add(WKT2LinearRing(matches[i].Value));
            return new Polygon(exterior, interiors);
        }

        public static Envelope WKT2Envelope(string wkt)
        {
            Polygon polygon = WKT2Polygon(wkt);

            // The envelope takes its corners from the parsed polygon's Bound, so input other than
            // a rectangle gives whatever box that Bound reports.
            var lowerCorner = polygon.Bound.LowerCorner;
            var upperCorner = polygon.Bound.UpperCorner;

            return new Envelope(lowerCorner, upperCorner);
        }

        public static PolygonPatch WKT2PolygonPatch(string wkt)
        {
            Polygon polygon = WKT2Polygon(wkt);
            return new PolygonPatch(polygon.Exterior, polygon.Interiors);
        }

        //uwaga to nie jest Surface (surface ma Patches) a Polygon z WKT
        public static Surface WKT2Surface(string wkt)
        {
            // The result is a Surface with exactly one patch, built from a single WKT polygon.
            return new Surface(WKT2PolygonPatch(wkt));
        }

        public static MultiSurface WKT2MultiSurface(string wkt)
        {
            var surfaceMembers = new System.Collections.Generic.List<SurfaceMember>();
            MatchCollection matches = rxMultisurface.Matches(wkt);
            for (int i = 0; i < matches.Count; i++)
                surfaceMembers.Add(new SurfaceMember(WKT2Surface(matches[i].Value)));
            return new MultiSurface(surfaceMembers);
        }

        public static GeometryCollection WKT2GeometryCollection(string wkt)
        {
            var multiGeometry = new GeometryCollection();
            MatchCollection matches = rxGeometryList.Matches(wkt);
            for (int i = 0; i < matches.Count; i++)
                multiGeometry.Add(GM_Object.CreateFromWKT(matches[i].Value));
            return multiGeometry;
        }

        public static Ring WKT2Ring(string wkt)
        {
            var curveMembers = new System.Collections.Generic.List<CurveMember>();
            // Each group of parenthesised lists becomes one curve member. Its lists become that
            // curve's segments through WKT2Curve.
            MatchCollection matches = rxMultisurface.Matches(wkt);
            for (int i = 0; i < matches.Count; i++)
                curveMembers.Add(new CurveMember(WKT2Curve(matches[i].Value)));
            return new Ring(curveMembers);
        }
    }
}
