/*
 * Closed ring of positions, read from values, a GML element or WKT, serving as the concrete ring
 * under AbstractRing. The position list drives the bounding box, two coordinate views and the XML
 * output. Coordinates leaves out the last position while AllCoordinates keeps every position;
 * parsing and output otherwise follow the same pattern as LineString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class LinearRing : AbstractRing
    {
        PosList posList = new PosList(new List<Pos>());

        public override Envelope Bound
        {
            get
            {
                // Only X and Y count: for (2,2), (6,2), (6,7), (2,2) the box is (2,2) to (6,7); an
                // empty ring leaves the MaxValue and MinValue seeds as corners.
                double dMinX = double.MaxValue, dMinY = double.MaxValue, dMaxX = double.MinValue, dMaxY = double.MinValue;

                foreach(Pos pos in posList)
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

        public override PosList PosList
        { 
            get => posList;
            set => posList = value;
        }

        public override DirectPositionList Coordinates
        {
            get
            {
                DirectPositionList coordinates = new DirectPositionList();
                // Stops one short of the end: a ring of five positions, whose fifth repeats the
                // first, yields four; with an empty list Count - 1 is -1 and the result is empty.
                for(int i = 0; i < posList.Count - 1; i++)
                    coordinates.Add(posList[i].DirectPosition);
                return coordinates;
            }
        }
        public override DirectPositionList AllCoordinates
        {
            get
            {
                DirectPositionList coordinates = new DirectPositionList();
                // Keeps the closing position, so five positions yield five.
                for(int i = 0; i < posList.Count; i++)
                    coordinates.Add(posList[i].DirectPosition);
                return coordinates;
            }
        }


        public LinearRing(PosList posList, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            this.posList = posList;
        }

        public LinearRing(XmlElement xmlElement, ref NilReason? nilReason, ref System.Collections.Generic.List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            foreach(XmlElement gmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // pos children append to the list while coordinates or posList replace it, so a
                // later list-type child discards earlier pos entries.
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
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10050), this, "LinearRing", gmlElement.Name));
                        break;
                }
            }
        }
        public LinearRing(string wkt) : base(null, null, null)
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Uses the ring-specific converter and keeps only its positions; id and SRS values
            // stay unchanged.
            posList = WKTConverter.WKT2LinearRing(wkt).PosList;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Reached only when null was passed in or set through PosList, since the field starts
            // as an empty list.
            if(posList == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10051), this, "posList", ""));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            element = (XmlElement)element.RenameNode("gml:LinearRing", "http://www.opengis.net/gml/3.2");
            // Positions are written after the attributes added by the base chain; a null list
            // writes a gml:LinearRing with no position child.
            if(posList != null)
                element.AppendChild(posList.ToXml(xmlDocument));
            return element;
        }
    }
}
