/*
 * Keeps one shared set of coordinate systems, each built once from WKT text, and converts between
 * them by numeric SRID. ParseSrid turns a reference-system string into an SRID, and
 * GetCoordinateSystem maps an SRID to one of the cached systems. The transform helpers then build
 * a ProjNet transformation from two such systems and apply it to X and Y values. An SRID outside
 * the eight handled codes makes these lookups return null or 0. The static constructor also
 * registers the factories with the SharpMap session, so first use of the class has that side
 * effect.
 */
using App.Resources;
using ProjNet.CoordinateSystems.Transformations;
using ProjNet.CoordinateSystems;
using SharpMap;
using SharpMap.CoordinateSystems;
using SharpMap.Converters.WellKnownText;
using NetTopologySuite.Geometries;

namespace App.DataBrowser
{
    internal static class SpatialReferences
    {
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// these systems exist before the session is configured.
        /// </summary>
        internal static readonly CoordinateSystem WebMercatorSystem = new ProjNet.CoordinateSystems.CoordinateSystemFactory().CreateFromWkt(StringTable.NJ());
        internal static readonly CoordinateSystem Wgs84System = new ProjNet.CoordinateSystems.CoordinateSystemFactory().CreateFromWkt(StringTable.Nj());
        internal static readonly CoordinateSystem Etrs89System = new ProjNet.CoordinateSystems.CoordinateSystemFactory().CreateFromWkt(StringTable.NK());
        internal static readonly CoordinateSystem Epsg2176System = new ProjNet.CoordinateSystems.CoordinateSystemFactory().CreateFromWkt(StringTable.Nk());
        internal static readonly CoordinateSystem Epsg2177System = new ProjNet.CoordinateSystems.CoordinateSystemFactory().CreateFromWkt(StringTable.NL());
        internal static readonly CoordinateSystem Epsg2178System = new ProjNet.CoordinateSystems.CoordinateSystemFactory().CreateFromWkt(StringTable.Nl());
        internal static readonly CoordinateSystem Epsg2179System = new ProjNet.CoordinateSystems.CoordinateSystemFactory().CreateFromWkt(StringTable.NM());
        internal static readonly CoordinateSystem Epsg2180System = new ProjNet.CoordinateSystems.CoordinateSystemFactory().CreateFromWkt(StringTable.Nm());

        internal static readonly ProjNet.CoordinateSystems.CoordinateSystemFactory CoordinateSystemFactory;
        internal static readonly ProjNet.CoordinateSystems.Transformations.CoordinateTransformationFactory TransformationFactory;
        /// <summary>
        /// Runs once, on first access to any member, and hands both factories and the list of all
        /// reference systems to the session.
        /// </summary>
        static SpatialReferences()
        {
            CoordinateSystemFactory = new ProjNet.CoordinateSystems.CoordinateSystemFactory();
            TransformationFactory = new CoordinateTransformationFactory();

            Session.Instance.SetCoordinateSystemServices(new CoordinateSystemServices(CoordinateSystemFactory, TransformationFactory, SpatialReference.GetAllReferenceSystems()));
        }

        /// <summary>
        /// Has no body; calling it only forces the static initialization above to run, if it has
        /// not run yet.
        /// </summary>
        internal static void EnsureLoaded()
        {
        }
        /// <summary>
        /// Maps 2176 to 5, 2177 to 6, 2178 to 7 and 2179 to 8. The value 2180 and every other value
        /// give 0.
        /// </summary>
        internal static int GetZoneNumber(int srid)
        {
            switch (srid)
            {
                case 2176:
                    return 5;
                case 2177:
                    return 6;
                case 2178:
                    return 7;
                case 2179:
                    return 8;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Replaces two substrings first, then tests markers in a fixed order and returns the first
        /// match, so that order decides the result when a string contains several markers. Null
        /// input or no match gives 0, and two different markers both yield 4326.
        /// </summary>
        internal static int ParseSrid(string srs)
        {
            if (srs == null)
            {
                return 0;
            }
            else
            {
                srs = srs.Replace(StringTable.StringAt1089(), StringTable.CachedString2()).Replace(StringTable.StringAt1198(), StringTable.Mb());

                if (srs.Contains(StringTable.NN()))
                {
                    return 3857;
                }
                else if (srs.Contains(StringTable.Nn()) || srs.Contains(StringTable.NO()))
                {
                    return 4326;
                }
                else if (srs.Contains(StringTable.No()))
                {
                    return 4258;
                }
                else if (srs.Contains(StringTable.NP()))
                {
                    return 2176;
                }
                else if (srs.Contains(StringTable.Np()))
                {
                    return 2177;
                }
                else if (srs.Contains(StringTable.NQ()))
                {
                    return 2178;
                }
                else if (srs.Contains(StringTable.Nq()))
                {
                    return 2179;
                }
                else if (srs.Contains(StringTable.NR()))
                {
                    return 2180;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the shared cached instance rather than a new one; unknown SRIDs give null.
        /// </summary>
        internal static CoordinateSystem GetCoordinateSystem(int srid)
        {
            switch (srid)
            {
                case 3857:
                    return WebMercatorSystem;
                case 4326:
                    return Wgs84System;
                case 4258:
                    return Etrs89System;
                case 2176:
                    return Epsg2176System;
                case 2177:
                    return Epsg2177System;
                case 2178:
                    return Epsg2178System;
                case 2179:
                    return Epsg2179System;
                case 2180:
                    return Epsg2180System;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns null when either SRID is not one of the eight known codes. Otherwise the factory
        /// creates a new transformation on each call.
        /// </summary>
        internal static ICoordinateTransformation CreateTransformation(int fromSrid, int toSrid)
        {
            CoordinateSystem from = GetCoordinateSystem(fromSrid);
            CoordinateSystem to = GetCoordinateSystem(toSrid);

            if (from == null || to == null)
            {
                return null;
            }
            else
            {
                return TransformationFactory.CreateFromCoordinateSystems(from, to);
            }
        }

        /// <summary>
        /// Has no null check, unlike the SRID overload.
        /// </summary>
        internal static ICoordinateTransformation CreateTransformation(CoordinateSystem from, CoordinateSystem to)
        {
            return TransformationFactory.CreateFromCoordinateSystems(from, to);
        }

        /// <summary>
        /// Overwrites X and Y of each Coordinate returned by geometry.Coordinates in place, leaving
        /// Z untouched. It then sets the geometry's SRID from the target system's authority code.
        /// </summary>
        internal static void TransformGeometry(NetTopologySuite.Geometries.Geometry geometry, ICoordinateTransformation transformation)
        {
            foreach (Coordinate item in geometry.Coordinates)
            {
                var na = transformation.MathTransform.Transform(item.X, item.Y);

                item.X = na.x;
                item.Y = na.y;
            }

            geometry.SRID = (int)(transformation.TargetCS.AuthorityCode);
        }

        /// <summary>
        /// Resolves both systems twice, once for the null check and again inside
        /// CreateTransformation. Returns a new Coordinate built from X and Y only and leaves the
        /// input unchanged.
        /// </summary>
        internal static Coordinate TransformCoordinate(Coordinate coordinate, int fromSrid, int toSrid)
        {
            CoordinateSystem from = GetCoordinateSystem(fromSrid);
            CoordinateSystem to = GetCoordinateSystem(toSrid);

            if (from == null || to == null)
            {
                return null;
            }
            else
            {
                var na = CreateTransformation(fromSrid, toSrid).MathTransform.Transform(coordinate.X, coordinate.Y);
                return new Coordinate(na.x, na.y);
            }
        }

        /// <summary>
        /// Works on a copy, so the caller's sequence is not modified, and builds the transformation
        /// once for all indices. Ordinates other than X and Y keep their copied values.
        /// </summary>
        internal static CoordinateSequence TransformCoordinates(CoordinateSequence coordinates, int fromSrid, int toSrid)
        {
            CoordinateSystem from = GetCoordinateSystem(fromSrid);
            CoordinateSystem to = GetCoordinateSystem(toSrid);

            if (from == null || to == null)
            {
                return null;
            }
            else
            {
                var transform = CreateTransformation(fromSrid, toSrid).MathTransform;
                var result = coordinates.Copy();
                for (int i = 0; i < result.Count; i++)
                {
                    var na = transform.Transform(result.GetX(i), result.GetY(i));
                    result.SetX(i, na.x);
                    result.SetY(i, na.y);
                }
                return result;
            }
        }
    }
}
