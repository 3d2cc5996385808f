/*
 * CompositeCurve keeps an ordered SegmentList. It builds its point lists by joining the segments'
 * points in order, and takes its bounding box from those points. CurveMember wraps one curve of
 * any kind and passes coordinates, segments and bounds on to it, or falls back to empty results
 * when it has none. MultiCurve relies on MultiCurveSet for its content and only renames the
 * exported element. When read from XML, each class looks at its child elements. When written, each
 * builds its own element and appends the children's elements.
 */
using System;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal
{
    /// <summary>
    /// A curve made of a list of segments (line strings, arcs, circles) that follow each other.
    /// </summary>
    public class CompositeCurve : CurveGeometry
    {
        /// <summary>
        /// Never null after construction, because both constructors keep this empty list when no
        /// segments are given or found.
        /// </summary>
        private SegmentList segments = new SegmentList();

        public override SegmentList Segments { get => segments; set => segments = value; }

        public override PointList Coordinates
        {
            get
            {
                // Built again on every read, so editing the returned list does not change the
                // curve.
                PointList list = new PointList();
                // Segments are joined in list order, and a point shared by two consecutive
                // segments is not merged here.
                foreach (SegmentChoice segment in segments)
                    list.AddRangeIfNotNull(segment.Coordinates);
                return list;
            }
        }

        public override PointList AllCoordinates
        {
            get
            {
                PointList list = new PointList();
                foreach (SegmentChoice segment in segments)
                    list.AddRangeIfNotNull(segment.AllCoordinates);
                return list;
            }
        }

        /// <summary>
        /// With no positions the envelope is inverted (MaxValue, MinValue).
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                PointList points = AllCoordinates;
                // Only X and Y enter the box, taken from AllCoordinates. For example, points (1,5)
                // and (3,2) give lower corner (1,2) and upper corner (3,5).
                return new Envelope(new Position(points.Select(p => p.X).DefaultIfEmpty(double.MaxValue).Min(), points.Select(p => p.Y).DefaultIfEmpty(double.MaxValue).Min()),
                    new Position(points.Select(p => p.X).DefaultIfEmpty(double.MinValue).Max(), points.Select(p => p.Y).DefaultIfEmpty(double.MinValue).Max()));
            }
        }

        public CompositeCurve(SegmentList segments, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            if (segments != null)
                this.segments = segments;
        }

        /// <summary>
        /// The segments are read from the segment-list child.
        /// </summary>
        public CompositeCurve(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Only children with the segment-list name count. If there are several, each one
            // replaces the last, so the last one wins. With none, the curve keeps no segments.
            if (xmlElement != null)
                foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
                    if (child.LocalName == StringTable.CachedText500())
                        segments = new SegmentList(child);
        }

        public CompositeCurve(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);

        /// <summary>
        /// Only the segments of the parsed curve are taken, so this curve's id and srs stay as they
        /// were.
        /// </summary>
        public override void LoadFromString(string WktCoordinates) => segments = WktCodec.ParseCompositeCurve(WktCoordinates).segments;

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = base.ToXmlElement(document);
            // The renamed element is the one kept and returned, so the segments are appended to it
            // and not to the element the base built.
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText482(), StringTable.GetCachedText027());
            xmlelement.AppendChild(segments.ToXmlElement(document));
            return xmlelement;
        }
    }

    /// <summary>
    /// One member of a multi-curve: it wraps a single curve.
    /// </summary>
    public class CurveMember : CurveGeometry
    {
        private CurveGeometry curve;

        public CurveGeometry Curve { get => curve; set => curve = value; }

        /// <summary>
        /// With no curve, the getter hands out a new empty list each time, so anything added to it
        /// reaches no curve.
        /// </summary>
        public override SegmentList Segments { get => curve?.Segments ?? new SegmentList(); set => curve.Segments = value; }

        /// <summary>
        /// Gathered afresh on each read from the segments' position lists, in segment order.
        /// Changes to the result do not flow back into the segments.
        /// </summary>
        public PositionList PosList
        {
            get
            {
                PositionList positions = new PositionList();
                foreach (SegmentChoice segment in Segments)
                    positions.AddRangeIfNotNull(segment.PosList);
                return positions;
            }
        }

        public override PointList Coordinates => curve?.Coordinates ?? new PointList();

        public override PointList AllCoordinates => curve?.AllCoordinates ?? new PointList();

        /// <summary>
        /// Unlike Coordinates, this gives null rather than an empty value when no curve is wrapped.
        /// </summary>
        public override Envelope Bound => curve?.Bound;

        public CurveMember(CurveGeometry curve, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            this.curve = curve;
        }

        /// <summary>
        /// The curve is the first child element.
        /// </summary>
        public CurveMember(XmlElement xmlElement)
            : base(xmlElement)
        {
            curve = CurveGeometry.FromXmlElement(xmlElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault());
        }

        /// <summary>
        /// The wrapped curve becomes a CompositeCurve, whatever kind of curve it was before.
        /// </summary>
        public override void LoadFromString(string WktCoordinates) => curve = WktCodec.ParseCompositeCurve(WktCoordinates);

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // The member element is created directly rather than through base.ToXmlElement, so
            // attributes the base would write do not appear on it.
            XmlElement xmlelement = document.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText579(), StringTable.GetCachedText027());
            if (curve != null)
                xmlelement.AppendChild(curve.ToXmlElement(document));
            return xmlelement;
        }
    }

    /// <summary>
    /// gml:MultiCurve: a set of curve members.
    /// </summary>
    public class MultiCurve : MultiCurveSet
    {
        public MultiCurve(System.Collections.Generic.List<CurveMember> curves, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(curves, gmlId, srsName, srsDimensions)
        { }

        public MultiCurve(XmlElement xmlElement)
            : base(xmlElement)
        { }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = base.ToXmlElement(document);
            // The content comes from MultiCurveSet's export; only the element name is changed
            // here.
            return (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText567(), StringTable.GetCachedText027());
        }
    }
}
