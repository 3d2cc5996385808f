/*
 * A curve stored as one list of positions, read from XML, WKT or a LineString and written back as
 * XML. Segments presents that list as a one-segment view and accepts a replacement through its
 * first segment. Bounds and coordinates are computed on demand from the same list. Unlike
 * LineString, its XML export builds its own element instead of going through the base classes.
 */
using App.Geometry;
using App.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Temporal
{
    public class Curve : CurveGeometry
    {
        /// <summary>
        /// Each read builds a new one-entry SegmentList wrapping this curve, so adding to the
        /// returned list does not change the curve.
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
                // Only the first segment's positions are kept and later segments are dropped. An
                // empty list resets the curve to no positions; value itself must not be null.
                if (value.Count > 0)
                    positions = value[0].PosList;
                else
                    positions = new PositionList(new List<Position>());
            }
        }

        /// <summary>
        /// Takes the X/Y min and max over all positions: (1,5),(4,2) give (1,2)-(4,5). With no
        /// positions the lower corner is (MaxValue, MaxValue) and the upper corner is (MinValue,
        /// MinValue).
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

        /// <summary>
        /// Returns the same list as Coordinates; no point is left out for a curve.
        /// </summary>
        public override PointList AllCoordinates
        {
            get => positions.DirectPositionList;
        }

        /// <summary>
        /// Starts as an empty list, so the getters and the Add calls in the XML constructor work
        /// before anything is loaded.
        /// </summary>
        private PositionList positions = new PositionList(new List<Position>());

        #region Konstruktory
        /// <summary>
        /// Like the other constructors here, this calls base() with no id or reference settings.
        /// </summary>
        public Curve(PositionList dpos)
            : base()
        {
            positions = dpos;
        }
        public Curve(LineString linestring) : base()
        {
            positions = linestring.PosList;
        }
        public Curve(XmlElement xmlElement)
            : base()
        {
            // Children are read in document order. A child parsed as a PositionList replaces
            // positions outright, while a child parsed as a single Position is appended. A list
            // that follows single positions therefore discards them.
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
        public Curve(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);
        #endregion
        #region Methods
        /// <summary>
        /// Replaces all positions with those of the parsed line string; id and reference fields are
        /// left as they are.
        /// </summary>
        public override void LoadFromString(string WktCoordinates) => positions = WktCodec.ParseLineString(WktCoordinates).PosList;

        /// <summary>
        /// Does not call the base ToXmlElement, so no inherited attributes such as srsName or
        /// srsDimension are written; only the position list is added as a child.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = document.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText495(), StringTable.GetCachedText027());
            if (PosList != null)
                xmlelement.AppendChild(PosList.ToXmlElement(document));
            return xmlelement;
        }
        #endregion
    }
}
