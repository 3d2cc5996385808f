/*
 * Segment of a curve holding an ordered position list, built from a PosList, an existing
 * LineString, a GML element or WKT. Unlike LineString it never reads or writes gml:id, srsName or
 * srsDimension: every constructor passes nulls to the base, and ToXml builds a bare
 * gml:LineStringSegment holding only the position list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class LineStringSegment : GM_Curve
    {
        PosList posList = new PosList(new List<Pos>());

        public override Envelope Bound
        {
            get
            {
                // Bounding box over X and Y only; for (0,0) and (4,-2) it spans (0,-2) to (4,0),
                // and an empty list leaves the MaxValue and MinValue seeds as corners.
                double dMinX = double.MaxValue, dMinY = double.MaxValue, dMaxX = double.MinValue, dMaxY = double.MinValue;

                foreach(Pos pos in PosList)
                {
                    dMinX = Math.Min(dMinX, pos.X);
                    dMinY = Math.Min(dMinY, pos.Y);
                    dMaxX = Math.Max(dMaxX, pos.X);
                    dMaxY = Math.Max(dMaxY, pos.Y);
                }

                Pos posLowerCorner = new Pos(dMinX, dMinY);
                Pos posUpperCorner = new Pos(dMaxX, dMaxY);

                return new Envelope(posLowerCorner, posUpperCorner);
            }
        }

        public PosList PosList
        {
            get => posList;
            set => posList = value;
        }

        public override DirectPositionList Coordinates
        {
            get
            {
                return posList.DirectPositionList;
            }
        }

        /// <summary>
        /// Wszystkie koordynaty
        /// </summary>
        public override DirectPositionList AllCoordinates
        {
            get
            {
                return posList.DirectPositionList;
            }
        }

        public LineStringSegment(PosList posList) : base(null, null, null)
        {
            this.posList = posList;
        }
        public LineStringSegment(LineString linestring) : base(null, null, null)
        {
            // Takes the line string's PosList as is; its id and SRS attributes are not carried
            // into the segment.
            this.posList = linestring.PosList;
        }

        /// <summary>
        /// Takes no nilReason and no attribute flags; pos appends while coordinates or posList
        /// replace the list, so the last list-type child wins over earlier pos children.
        /// </summary>
        public LineStringSegment(XmlElement xmlElement, ref List<Blad> bledy) : base(null, null, null)
        {
            foreach(XmlElement gmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch(gmlElement.LocalName)
                {
                    case "coordinates":
                    case "posList":
                        posList = new PosList(gmlElement, ref bledy);
                        break;
                    case "pos":
                        posList.Add(new Pos(gmlElement, ref bledy));
                        break;
                    default:
                        // Unknown children are recorded and skipped rather than stopping the
                        // parse.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10909), this, "LineStringSegment", gmlElement.Name));
                        break;
                }
            }
        }

        public LineStringSegment(string wkt) : base(null, null, null)
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            posList = WKTConverter.WKT2LineString(wkt).PosList;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Does not call base.ToXml, so even a segment given attributes through setters is
            // written without them.
            XmlElement element = xmlDocument.CreateElement("gml", "LineStringSegment", "http://www.opengis.net/gml/3.2");
            if(this.PosList != null)
                element.AppendChild(this.PosList.ToXml(xmlDocument));
            return element;
        }
    }
}
