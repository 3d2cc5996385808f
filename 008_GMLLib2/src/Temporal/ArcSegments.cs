using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal
{
    /// <summary>
    /// A curve segment given by a list of positions (the control points of an arc). The element
    /// name tells the kind apart.
    /// </summary>
    public abstract class PositionSegment : IXmlExportable
    {
        private PositionList positions = new PositionList();

        public PositionList PosList { get => positions; set => positions = value; }

        public PointList Coordinates => positions.DirectPositionList;

        public PointList AllCoordinates => positions.DirectPositionList;

        protected abstract string ElementName { get; }

        public PositionSegment(PositionList positions)
        {
            if (positions != null)
                this.positions = positions;
        }

        /// <summary>
        /// A list child replaces the positions read so far; each single-position child appends one.
        /// Other children are left to the subclass.
        /// </summary>
        public PositionSegment(XmlElement xmlElement)
        {
            if (xmlElement != null)
                foreach (XmlElement coordElem in xmlElement.ChildNodes.OfType<XmlElement>())
                {
                    string name = coordElem.LocalName;
                    if (name == StringTable.GetCachedText379() || name == StringTable.CachedText492())
                        positions = new PositionList(coordElem);
                    else if (name == StringTable.CachedText491())
                        positions.Add(new Position(coordElem));
                }
        }

        public virtual XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = document.CreateElement(StringTable.GetCachedText026(), ElementName, StringTable.GetCachedText027());
            xmlelement.AppendChild(positions.ToXmlElement(document));
            return xmlelement;
        }

        public override string ToString() => positions.ToString();
    }

    /// <summary>
    /// gml:Arc: an arc through three positions.
    /// </summary>
    public class ArcSegment : PositionSegment
    {
        protected override string ElementName => StringTable.CachedText496();

        public ArcSegment(PositionList positions) : base(positions) { }

        public ArcSegment(XmlElement xmlElement) : base(xmlElement) { }
    }

    /// <summary>
    /// gml:ArcString: consecutive arcs, each through three positions sharing its ends.
    /// </summary>
    public class ArcStringSegment : PositionSegment
    {
        protected override string ElementName => StringTable.CachedText497();

        public ArcStringSegment(PositionList positions) : base(positions) { }

        public ArcStringSegment(XmlElement xmlElement) : base(xmlElement) { }
    }

    /// <summary>
    /// gml:ArcByCenterPoint: an arc given by its centre (the single position) and its radius.
    /// </summary>
    public class ArcByCenterPointSegment : PositionSegment
    {
        private double? radius;

        public double? Radius { get => radius; set => radius = value; }

        protected override string ElementName => StringTable.CachedText499();

        public ArcByCenterPointSegment(PositionList center, double? radius) : base(center)
        {
            this.radius = radius;
        }

        public ArcByCenterPointSegment(XmlElement xmlElement) : base(xmlElement)
        {
            radius = xmlElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "radius").InnerTextAsDouble();
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = base.ToXmlElement(document);
            if (radius.HasValue)
                xmlelement.AppendGmlElement("gml:radius", radius);
            return xmlelement;
        }
    }

    /// <summary>
    /// gml:CircleByCenterPoint: a full circle given by its centre and its radius.
    /// </summary>
    public class CircleByCenterPoint : ArcByCenterPointSegment
    {
        protected override string ElementName => StringTable.CachedText498();

        public CircleByCenterPoint(PositionList center, double? radius) : base(center, radius) { }

        public CircleByCenterPoint(XmlElement xmlElement) : base(xmlElement) { }
    }
}
