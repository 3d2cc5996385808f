// Stand-in for SharpMap (not served by any registry), written from the program's callers:
// well-known-text parsing, handed on to NetTopologySuite's WKTReader, and the list of
// spatial reference systems the coordinate-system services start with.
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;

namespace SharpMap.Converters.WellKnownText
{
    public static class GeometryFromWKT
    {
        /// <summary>Reads a geometry from its WKT; malformed text throws NetTopologySuite's ParseException.</summary>
        public static Geometry Parse(string wellKnownText)
        {
            return new WKTReader().Read(wellKnownText);
        }
    }

    public static class SpatialReference
    {
        /// <summary>
        /// SRID/WKT pairs of the reference systems known in advance. The stand-in ships no EPSG
        /// table, so the list is empty; the program builds the systems it supports itself.
        /// </summary>
        public static IEnumerable<KeyValuePair<int, string>> GetAllReferenceSystems()
        {
            return Enumerable.Empty<KeyValuePair<int, string>>();
        }
    }
}
