/*
 * Envelope is a box held as a lower and an upper corner. It is its own Bound, and its coordinates
 * are just those two corners. From XML it takes the first two child elements as the corners, by
 * their order. From text it copies the corners of a parsed envelope. On export it writes the
 * renamed base element with the two corners as gml:lowerCorner and gml:upperCorner.
 */
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal
{
    /// <summary>
    /// A box given by its lower and upper corner.
    /// </summary>
    public class Envelope : Geometry2
    {
        private Position lowerCorner;
        private Position upperCorner;

        public Position LowerCorner { get => lowerCorner; set => lowerCorner = value; }

        public Position UpperCorner { get => upperCorner; set => upperCorner = value; }

        /// <summary>
        /// This returns this same instance, so changing the returned envelope's corners changes
        /// this one.
        /// </summary>
        public override Envelope Bound => this;

        public override PointList Coordinates => new PointList { lowerCorner.DirectPosition, upperCorner.DirectPosition };

        public override PointList AllCoordinates => Coordinates;

        public Envelope(Position lowerCorner, Position upperCorner, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            this.lowerCorner = lowerCorner;
            this.upperCorner = upperCorner;
        }

        /// <summary>
        /// The first two position children are the lower and the upper corner.
        /// </summary>
        public Envelope(XmlElement xmlElement)
            : base(xmlElement)
        {
            XmlElement[] corners = xmlElement.ChildNodes.OfType<XmlElement>().ToArray();
            // Position decides, not element names. With fewer than two child elements both corners
            // stay null, and any children past the second are ignored.
            if (corners.Length > 1)
            {
                lowerCorner = new Position(corners[0]);
                upperCorner = new Position(corners[1]);
            }
        }

        public Envelope(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);

        public override void LoadFromString(string WktCoordinates)
        {
            // Only the corners are copied from the parsed envelope; its id and srs are not taken
            // over.
            Envelope envelope = WktCodec.ParseEnvelope(WktCoordinates);
            lowerCorner = envelope.lowerCorner;
            upperCorner = envelope.upperCorner;
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.GetCachedText404(), StringTable.GetCachedText027());
            // Lower corner first, then upper. Each corner is exported as a position and then
            // renamed into the GML namespace.
            xmlelement.AppendChild(lowerCorner.ToXmlElement(document).RenameElement("gml:lowerCorner", GMLLib2.GML.GML.xmlns));
            xmlelement.AppendChild(upperCorner.ToXmlElement(document).RenameElement("gml:upperCorner", GMLLib2.GML.GML.xmlns));
            return xmlelement;
        }
    }
}
