// Stand-in for SharpMap (not served by any registry), written from the program's callers:
// the session that holds the coordinate-system services, which hand on to ProjNET 2.0.
using System.Collections.Generic;
using ProjNet.CoordinateSystems;
using ProjNet.CoordinateSystems.Transformations;

namespace SharpMap
{
    public class Session
    {
        public static Session Instance { get; } = new Session();

        private Session()
        {
        }

        /// <summary>Services set last; null until SetCoordinateSystemServices runs.</summary>
        public ProjNet.CoordinateSystemServices CoordinateSystemServices { get; private set; }

        public void SetCoordinateSystemServices(ProjNet.CoordinateSystemServices services)
        {
            CoordinateSystemServices = services;
        }
    }
}

namespace SharpMap.CoordinateSystems
{
    /// <summary>
    /// ProjNET's services (coordinate systems by SRID, transformations) over the given factories
    /// and SRID/WKT definitions.
    /// </summary>
    public class CoordinateSystemServices : ProjNet.CoordinateSystemServices
    {
        public CoordinateSystemServices(CoordinateSystemFactory coordinateSystemFactory, CoordinateTransformationFactory coordinateTransformationFactory, IEnumerable<KeyValuePair<int, string>> definitions)
            : base(coordinateSystemFactory, coordinateTransformationFactory, definitions)
        {
        }
    }
}
