/*
 * Holds a curve as an ordered list of points, which can come from a PosList, a GML XML element or
 * WKT text, and is written back out as a gml:ArcString element. Bound scans those points for their
 * extremes, and Coordinates and AllCoordinates both expose the same list. XML parsing records
 * unexpected child elements in the caller's error list instead of throwing.
 */
using GMLLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class ArcString : GM_Curve
    {
        public override Envelope Bound
        {
            get
            {
                // Starting at the opposite extremes lets the first point set all four values; with
                // an empty list the envelope comes back inverted (min MaxValue, max MinValue).
                var minX = Double.MaxValue;
                var minY = Double.MaxValue;
                var maxX = Double.MinValue;
                var maxY = Double.MinValue;

                foreach (var pos in this.posList)
                {
                    minX = Math.Min(minX, pos.X);
                    minY = Math.Min(minY, pos.Y);
                    maxX = Math.Max(maxX, pos.X);
                    maxY = Math.Max(maxY, pos.Y);
                }

                return new Envelope(new Pos(minX, minY), new Pos(maxX, maxY));
            }
        }

        private PosList posList = new PosList(new List<Pos>());
        public PosList PosList { get => posList; set => posList = value; }

        public override DirectPositionList Coordinates => this.posList.DirectPositionList;

        public override DirectPositionList AllCoordinates => this.posList.DirectPositionList;

        #region Constructors
        public ArcString(PosList posList) : base()
        {
            this.posList = posList;
        }

        /// <summary>
        /// Odwzorowanie ze standardu XSD
        /// </summary>
        public ArcString(XmlElement xmlElement, ref List<Blad> bledy) : base()
        {
            foreach (XmlElement childElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childElement.LocalName)
                {
                    // A coordinates or posList child replaces the whole list, discarding any pos
                    // points read before it, while each pos child appends, so child order decides
                    // the result.
                    case "coordinates":
                    case "posList":
                        posList = new PosList(childElement, ref bledy);
                        break;
                    case "pos":
                        posList.Add(new Pos(childElement, ref bledy));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10910), this, "LineStringSegment", childElement.Name));
                        break;
                }
            }
        }

        public ArcString(string wkt) : base()
        {
            this.FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // The WKT is parsed as a line string and only its points are kept.
            this.posList = WKTConverter.WKT2LineString(wkt).PosList;
        }
        #endregion

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = xmlDocument.CreateElement("gml", "ArcString", "http://www.opengis.net/gml/3.2");

            // With a null PosList the element is written with no children.
            if (this.PosList != null) xmlElement.AppendChild(this.PosList.ToXml(xmlDocument));

            return xmlElement;
        }
    }
}
