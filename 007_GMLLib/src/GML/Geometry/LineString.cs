/*
 * Curve stored as one ordered list of positions, filled from values, from a GML element or from
 * WKT. The same list feeds the bounding box, both coordinate views and the XML output, so
 * replacing PosList changes all of them. Parsing keeps going past unknown children and records
 * each one in the caller's error list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class LineString : GM_Curve
    {
        /// <summary>
        /// Starts empty so pos children can be appended during parsing without a null check.
        /// </summary>
        PosList posList = new PosList(new List<Pos>());

        public override Geometry.Envelope Bound
        {
            get
            {
                // Only X and Y are scanned. For positions (1,5) and (3,2) the box runs from (1,2)
                // to (3,5); with no positions the corners keep the MaxValue and MinValue seeds.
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

                return new Geometry.Envelope(posLowerCorner, posUpperCorner);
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

        public override DirectPositionList AllCoordinates
        {
            get
            {
                // Returns the same list as Coordinates; unlike LinearRing nothing is dropped.
                return posList.DirectPositionList;
            }
        }

        public LineString(PosList posList, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            this.posList = posList;
        }
        public LineString(XmlElement xmlElement, ref NilReason? nilReason, ref System.Collections.Generic.List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            foreach(XmlElement gmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // coordinates and posList replace the list outright while pos appends, so any pos
                // read before a later posList is lost; with pos, pos, posList only the posList
                // values remain.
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
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10052), this, "LinearRing", gmlElement.Name));
                        break;
                }
            }
        }
        public LineString(string wkt) : base(null, null, null)
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Only the positions are taken from the converted line string; gmlId, srsName and
            // srsDimension stay as they were.
            posList = WKTConverter.WKT2LineString(wkt).PosList;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Null is reachable only through the PosList setter or the value constructor; the
            // default is an empty list.
            if(posList == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10053), this, "posList", ""));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            element = (XmlElement) element.RenameNode("gml:LineString", "http://www.opengis.net/gml/3.2");
            if(posList != null)
                element.AppendChild(posList.ToXml(xmlDocument));
            return element;
        }
    }
}
