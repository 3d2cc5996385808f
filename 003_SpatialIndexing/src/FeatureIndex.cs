/*
 * Builds a spatial index over the map features of a feature collection so that callers can find
 * features by envelope. The constructor copies the features into its own collection and starts
 * Rebuild on a background task. Rebuild turns each feature's geometry into a NetTopologySuite
 * geometry and inserts it into an STR-tree. It also records each geometry under its feature Id. A
 * volatile ready flag is shared with Query and VisitQuery, which wait until it is set before
 * searching the tree.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Geometry;
using GMLLib2.GML;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using NetTopologySuite.Index;
using NetTopologySuite.Index.Strtree;

namespace SpatialIndexing
{
    public class FeatureIndex
    {
        private readonly FeatureCollection _featureCollection;
        /// <summary>
        ///     Collection of all instances in data model.
        /// </summary>

        public FeatureCollection FeatureCollection => _featureCollection;

        private STRtree<Geometry> _spatialIndex = new STRtree<Geometry>();
        /// <summary>
        ///     Spatial index for all features in data model built over their Geometry.
        /// </summary>
        public STRtree<Geometry> SpatialIndex => _spatialIndex;

        private readonly Dictionary<string, Geometry> _ntsGeometries = new Dictionary<string, Geometry>();

        public Dictionary<string, Geometry> NtsGeometries => _ntsGeometries;
        private volatile bool _spatialIndexReady;

        public bool SpatialIndexReady => _spatialIndexReady;

        /// <param name="featureCollection">Instance of FeatureCollection's class containing data model</param>
        public FeatureIndex(FeatureCollection featureCollection)
        {
            _featureCollection = new FeatureCollection(featureCollection.Values);

            // The constructor returns before indexing finishes, so early queries wait on the ready
            // flag.
            Task.Run(SerializeSpatialIndex);
        }

        private void SerializeSpatialIndex()
        {
            Rebuild();
        }


        /// <summary>
        ///     Serializes features in data model to SpatialIndex synchronously.
        /// </summary>
        public void Rebuild()
        {
            // Clearing the flag first makes queries wait while the tree and dictionary are being
            // replaced.
            _spatialIndexReady = false;
            _spatialIndex = new STRtree<Geometry>();
            _ntsGeometries.Clear();
            var reader = new WKTReader();

            foreach (var feature in _featureCollection.Values.OfType<IMapFeature>())
            {
                Geometry geometry = null;

                if (feature.Geometry != null)
                {
                    try
                    {
                        // The conversion goes through WKT text, and the SRID is set after parsing.
                        // If parsing throws, geometry stays null and the feature is skipped.
                        geometry = reader.Read(feature.Geometry?.ToWkt());
                        geometry.SRID = feature.Geometry.Srid;
                    }
                    catch
                    {
                    }
                }

                // Null or invalid geometries are left out of both the tree and the dictionary.
                if (Equals(geometry, null) || !geometry.IsValid)
                    continue;

                // UserData holds the feature, so each query result leads back to its source
                // feature.
                geometry.UserData = feature;
                _spatialIndex.Insert(geometry.EnvelopeInternal, geometry);
                // Dictionary.Add throws if the same Id appears twice.
                _ntsGeometries.Add(((IGmlClassInfo)feature).Id, geometry);
            }

            _spatialIndexReady = true;
        }

        public IList<Geometry> Query(Envelope searchExtent)
        {
            while (!_spatialIndexReady)
            {
            }

            return _spatialIndex.Query(searchExtent);
        }

        public void VisitQuery(Envelope searchExtent, IItemVisitor<Geometry> visitor)
        {
            while (!_spatialIndexReady)
            {
            }

            // The visitor receives each item whose envelope intersects searchExtent, one at a
            // time, instead of collecting them into a list.
            _spatialIndex.Query(searchExtent, visitor);
        }
    }
}
