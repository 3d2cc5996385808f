using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal
{
    /// <summary>
    /// Base of rings: a closed line given by its position list.
    /// </summary>
    public abstract class AbstractRing : SimpleGeometry
    {
        public abstract PositionList PosList { get; set; }

        public AbstractRing(string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        { }

        public AbstractRing(XmlElement xmlElement)
            : base(xmlElement)
        { }
    }

    /// <summary>
    /// The outer boundary of a surface: the element wraps one linear ring. InteriorRing keeps the
    /// same content under another element name.
    /// </summary>
    public class ExteriorRing : AbstractRing
    {
        private LinearRing ring;

        public LinearRing Ring { get => ring; set => ring = value; }

        public override PositionList PosList { get => ring?.PosList; set => ring.PosList = value; }

        public override PointList Coordinates => ring?.Coordinates ?? new PointList();

        public override PointList AllCoordinates => ring?.AllCoordinates ?? new PointList();

        public override Envelope Bound => ring?.Bound;

        public ExteriorRing(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);

        public ExteriorRing(LinearRing linearRing, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            ring = linearRing;
        }

        /// <summary>
        /// The ring is the first child element.
        /// </summary>
        public ExteriorRing(XmlElement xmlElement)
            : base(xmlElement)
        {
            XmlElement ringElement = xmlElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (ringElement != null)
                ring = new LinearRing(ringElement);
        }

        public override void LoadFromString(string WktCoordinates) => ring = WktCodec.ParseLinearRing(WktCoordinates);

        /// <summary>
        /// The boundary element holds the ring only, so no srs attributes are written on it.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = document.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText594(), StringTable.GetCachedText027());
            if (ring != null)
                xmlelement.AppendChild(ring.ToXmlElement(document));
            return xmlelement;
        }
    }
}
