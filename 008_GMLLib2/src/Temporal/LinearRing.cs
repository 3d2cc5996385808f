/*
 * A closed ring of positions. Constructors that take positions or XML append the first position
 * when the ring is open, so the stored list repeats its start point at the end. Coordinates hides
 * that repeated last point, while AllCoordinates and the bound use every stored position. WKT
 * loading takes its positions from WktCodec's ring parser, and export appends the positions after
 * the base chain's element.
 */
using App.Geometry;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Temporal
{
    public class LinearRing : AbstractRing
    {
        /// <summary>
        /// Takes the X/Y min and max over every stored position; the closing repeat cannot change
        /// the result because it equals the first point.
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

        /// <summary>
        /// Setting PosList does not call CloseRing, so a list assigned here keeps whatever closure
        /// it already has.
        /// </summary>
        public override PositionList PosList { get => positions; set => positions = value; }

        private PositionList positions = new PositionList(new List<Position>());

        /// <summary>
        /// Leaves out the last stored position, the closing repeat, so (0,0),(1,0),(1,1),(0,0)
        /// yields three points. With zero positions the loop bound is -1 and the list stays empty.
        /// </summary>
        public override PointList Coordinates
        {
            get
            {
                PointList list = new PointList();
                for (int i = 0; i < positions.Count - 1; i++)
                    list.Add(positions[i].DirectPosition);
                return list;
            }
        }

        /// <summary>
        /// Keeps every stored position including the closing one, which gives four points for the
        /// ring above.
        /// </summary>
        public override PointList AllCoordinates
        {
            get
            {
                PointList list = new PointList();
                for (int i = 0; i < positions.Count; i++)
                    list.Add(positions[i].DirectPosition);
                return list;
            }
        }

        #region Konstruktory
        public LinearRing(PositionList dpos, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            positions = dpos;
            // Closes the ring right after taking dpos; dpos must hold at least one position.
            CloseRing();
        }

        public LinearRing(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Children are read in order: a PositionList child replaces the positions read so far,
            // and a single Position child is appended.
            if (xmlElement != null)
                foreach (XmlElement coordElem in xmlElement.ChildNodes.OfType<XmlElement>())
                {
                    string name = coordElem.LocalName;
                    if (name == StringTable.GetCachedText379() || name == StringTable.CachedText492())
                        positions = new PositionList(coordElem);
                    else if (name == StringTable.CachedText491())
                        positions.Add(new Position(coordElem));
                }
            // Closure runs after all children are read, so positions appended one by one are
            // included in the check.
            CloseRing();
        }

        public LinearRing(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);
        #endregion

        /// <summary>
        /// Compares only the X and Y of the first and last positions and appends the first one if
        /// they differ, so (0,0),(1,0),(1,1) becomes (0,0),(1,0),(1,1),(0,0). First and Last throw
        /// on an empty list, so at least one position is required.
        /// </summary>
        private void CloseRing()
        {
            if (positions.Last().X != positions.First().X || positions.Last().Y != positions.First().Y)
                positions.Add(positions.First());
        }

        #region Methods
        /// <summary>
        /// Replaces the positions with those of the parsed ring.
        /// </summary>
        override public void LoadFromString(string WktCoordinates) => positions = WktCodec.ParseLinearRing(WktCoordinates).PosList;

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // The positions are appended after the base chain has built and renamed the element.
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText702(), StringTable.GetCachedText027());
            if (positions != null)
                xmlelement.AppendChild(positions.ToXmlElement(document));
            return xmlelement;
        }
        #endregion

    }
}
