/*
 * A polygon with one exterior ring and any number of interior rings, built from ring objects, XML
 * or WKT. Coordinate lists give the exterior's points followed by each interior's in order, while
 * the bound uses only the exterior ring's positions. Export writes the exterior and then the
 * interiors as children of the renamed base element.
 */
using App.Geometry;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Temporal
{
    public class Polygon : PolygonSurface
    {
        private ExteriorRing exteriorRing;

        public override ExteriorRing Exterior { get => exteriorRing; set => exteriorRing = value; }

        /// <summary>
        /// Because it is readonly, LoadFromString clears and refills it, and Interiors hands out
        /// this same instance for callers to change.
        /// </summary>
        private readonly List<InteriorRing> interiorRings = new List<InteriorRing>();

        public override List<InteriorRing> Interiors { get { return interiorRings; } }

        /// <summary>
        /// Exterior points come first, then each interior ring's in list order; a missing exterior
        /// is skipped rather than raising an error.
        /// </summary>
        public override PointList Coordinates
        {
            get
            {
                PointList list = new PointList();
                if (Exterior != null)
                    list.AddRange(Exterior.Coordinates);
                if (Interiors != null && Interiors.Count > 0)
                    foreach (InteriorRing item in Interiors)
                        list.AddRange(item.Coordinates);
                return list;
            }
        }

        public override PointList AllCoordinates
        {
            get
            {
                PointList list = new PointList();
                if (Exterior != null)
                    list.AddRange(Exterior.AllCoordinates);
                if (Interiors != null && Interiors.Count > 0)
                    foreach (InteriorRing item in Interiors)
                        list.AddRange(item.AllCoordinates);
                return list;
            }
        }

        /// <summary>
        /// Only the exterior ring is scanned: an exterior (0,0),(4,0),(4,3),(0,0) gives
        /// (0,0)-(4,3). With no exterior the envelope is inverted, with MaxValue at the lower
        /// corner and MinValue at the upper.
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                double xmax = double.MinValue;
                double ymax = double.MinValue;
                double xmin = double.MaxValue;
                double ymin = double.MaxValue;

                if (Exterior != null)
                    foreach (Position pos in Exterior.PosList)
                    {
                        xmin = Math.Min(xmin, pos.X);
                        ymin = Math.Min(ymin, pos.Y);
                        xmax = Math.Max(xmax, pos.X);
                        ymax = Math.Max(ymax, pos.Y);
                    }

                return new Envelope(new Position(xmin, ymin), new Position(xmax, ymax));
            }
        }

        #region Konstruktory
        public Polygon(ExteriorRing exterior, List<InteriorRing> interiors = null, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            exteriorRing = exterior;
            if (interiors != null)
                interiorRings.AddRange(interiors);
        }

        /// <summary>
        /// Wraps plain LinearRings: the exterior gets the polygon's gmlId and reference settings,
        /// while each interior is wrapped with none.
        /// </summary>
        public Polygon(LinearRing exterior, List<LinearRing> interiors = null, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            exteriorRing = new ExteriorRing(exterior, gmlId, srsName, srsDimensions);
            if (interiors != null)
                foreach (LinearRing item in interiors)
                    interiorRings.Add(new InteriorRing(item));
        }

        public Polygon(XmlElement xmlElement) : base(xmlElement)
        {
            // A child with the exterior name replaces any earlier exterior, so the last one wins.
            // Interior children are appended in document order, and other children are ignored.
            if (xmlElement != null)
                foreach (XmlElement part in xmlElement.ChildNodes.OfType<XmlElement>())
                {
                    string name = part.LocalName;
                    if (name == StringTable.CachedText594())
                        exteriorRing = new ExteriorRing(part);
                    else if (name == StringTable.CachedText595())
                        interiorRings.Add(new InteriorRing(part));
                }
        }
        public Polygon(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);
        #endregion

        #region Methods
        /// <summary>
        /// Parses a whole polygon and takes its rings; the interior list is cleared first, so
        /// loading twice does not duplicate rings.
        /// </summary>
        public override void LoadFromString(string WktCoordinates)
        {
            Polygon polygon = WktCodec.ParsePolygon(WktCoordinates);
            exteriorRing = polygon.exteriorRing;
            interiorRings.Clear();
            interiorRings.AddRange(polygon.interiorRings);
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // The exterior is written first and the interiors follow in list order; a null
            // exterior is left out.
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText588(), StringTable.GetCachedText027());
            if (exteriorRing != null)
                xmlelement.AppendChild(exteriorRing.ToXmlElement(document));
            foreach (InteriorRing inner in interiorRings)
                xmlelement.AppendChild(inner.ToXmlElement(document));
            return xmlelement;
        }
        #endregion
    }
}
