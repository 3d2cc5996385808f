/*
 * A line string kept as one list of positions, loaded from XML, WKT or a position list. It is
 * exported through the base chain with its positions appended. It mirrors Curve, but passes the
 * gml id and reference settings to the base and uses the base export, so reference attributes can
 * appear in its output.
 */
using App.Geometry;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Temporal
{
    public class LineString : CurveGeometry
    {
        /// <summary>
        /// Takes the X/Y min and max over all positions, e.g. (0,3),(2,-1),(5,1) give (0,-1)-(5,3).
        /// With no positions the result is the inverted MaxValue/MinValue envelope.
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                double xmax = double.MinValue;
                double ymax = double.MinValue;
                double xmin = double.MaxValue;
                double ymin = double.MaxValue;

                foreach (Position pos in positions)
                {
                    xmin = Math.Min(xmin, pos.X);
                    ymin = Math.Min(ymin, pos.Y);
                    xmax = Math.Max(xmax, pos.X);
                    ymax = Math.Max(ymax, pos.Y);
                }

                return new Envelope(new Position(xmin, ymin), new Position(xmax, ymax));
            }
        }

        public PositionList PosList
        {
            get => positions;
            set => positions = value;
        }

        public override PointList Coordinates
        {
            get => positions.DirectPositionList;
        }

        public override PointList AllCoordinates
        {
            get => positions.DirectPositionList;
        }

        /// <summary>
        /// Each read builds a new one-entry SegmentList around this line string. On set, only the
        /// first segment's positions are kept, and an empty list clears the positions.
        /// </summary>
        public override SegmentList Segments
        {
            get
            {
                return new SegmentList()
                {
                    new SegmentChoice(this)
                };
            }
            set
            {
                if (value.Count > 0)
                    positions = value[0].PosList;
                else
                    positions = new PositionList(new List<Position>());
            }
        }

        /// <summary>
        /// Starts empty, so the XML constructor can append single positions before any list has
        /// been read.
        /// </summary>
        private PositionList positions = new PositionList(new List<Position>());

        #region Konstruktory
        /// <summary>
        /// Keeps dpos as given; no closing or checking of the positions is done.
        /// </summary>
        public LineString(PositionList dpos, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            positions = dpos;
        }

        public LineString(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Children are read in document order: a PositionList child replaces everything read
            // so far, and a single Position child is appended.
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

        /// <summary>
        /// Built with no id or reference settings, then filled from the WKT text.
        /// </summary>
        public LineString(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the whole position list with the one parsed from the text.
        /// </summary>
        public override void LoadFromString(string WktCoordinates) => positions = WktCodec.ParseLineString(WktCoordinates).PosList;

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // The element passes through the CurveGeometry, SimpleGeometry and Geometry2 overrides
            // and is then renamed with this class's name. The position list is appended last,
            // after any reference attributes.
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText703(), StringTable.GetCachedText027());
            if (positions != null)
                xmlelement.AppendChild(positions.ToXmlElement(document));
            return xmlelement;
        }
        #endregion
    }
}
