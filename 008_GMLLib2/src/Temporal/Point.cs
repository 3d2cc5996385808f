/*
 * A geometry with a single position, read from XML or WKT and written back as one child element.
 * Its bound is a zero-size envelope at that position, and both coordinate lists hold just that
 * position.
 */
using App.Geometry;
using App.Localization;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Temporal
{
    public class Point : SimpleGeometry
    {
        /// <summary>
        /// Both corners are the same position, e.g. (3,4)-(3,4).
        /// </summary>
        override public Envelope Bound => new Envelope(position, position);

        private Position position;

        public Position Pos { get => position; set => position = value; }

        /// <summary>
        /// position must be set: a Point read from XML with no matching child has none, and
        /// DirectPosition is read from it here.
        /// </summary>
        public override PointList Coordinates
        {
            get => new PointList(new List<App.Geometry.Point>() { position.DirectPosition });
        }

        public override PointList AllCoordinates
        {
            get => new PointList(new List<App.Geometry.Point>() { position.DirectPosition });
        }

        /// <summary>
        /// X and Y read and write through the stored position.
        /// </summary>
        public double X { get => position.X; set => position.X = value; }
        public double Y { get => position.Y; set => position.Y = value; }

        public Point(Position dpos, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            position = dpos;
        }

        public Point(double X, double Y, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            position = new Position(X, Y);
        }

        public Point(XmlElement xmlElement) : base(xmlElement)
        {
            // Children with either of two names give a position; if several match, the last one
            // read wins.
            if (xmlElement != null)
                foreach (XmlElement posElem in xmlElement.ChildNodes.OfType<XmlElement>())
                {
                    string name = posElem.LocalName;
                    if (name == StringTable.CachedText491() || name == StringTable.GetCachedText379())
                        Pos = new Position(posElem);
                }
        }

        public Point(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);

        #region Methods
        /// <summary>
        /// Only the position is taken from the parsed Point; id and reference fields are not
        /// touched.
        /// </summary>
        override public void LoadFromString(string WktCoordinates) => position = WktCodec.ParsePoint(WktCoordinates).position;

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText593(), StringTable.GetCachedText027());
            // The position element is added only when a position exists, so a Point without one
            // exports as a bare element.
            if (position != null)
                xmlelement.AppendChild(position.ToXmlElement(document));
            return xmlelement;
        }
        #endregion
    }
}
