/*
 * Single-position geometry whose Pos drives its bounding box, both coordinate views, the X and Y
 * accessors and its XML output. It is built from a Pos, a GML element or WKT; parsing accepts pos
 * or coordinates children and records any other child as an error.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class Point : GM_Primitive
    {

        Pos pos;

        /// <summary>
        /// https://www.geodata.gov.hk/gs/cps/gmlNotes/gmlNotes_3/#Chap2_5_section_2
        /// </summary>
        public override Envelope Bound
        {
            // The same Pos serves as both corners, giving a zero-size box; if pos is null both
            // corners are null.
            get => new Envelope(pos, pos);
        }

        public Pos Pos
        {
            get => pos;
            set => pos = value;
        }

        /// <summary>
        /// X, Y, Z, M
        /// </summary>
        public override DirectPositionList Coordinates
        {
            // Wraps the one position in a new list on each read; a null pos throws
            // NullReferenceException.
            get => new DirectPositionList(new List<DirectPosition>() { pos.DirectPosition });
        }

        /// <summary>
        /// X, Y, Z, M
        /// </summary>
        public override DirectPositionList AllCoordinates
        {
            get => new DirectPositionList(new List<DirectPosition>() { pos.DirectPosition });
        }

        public double X
        {
            // Reads and writes go straight to the stored Pos, so the setter changes that object
            // for anyone else holding it and throws NullReferenceException when pos is null.
            get => pos.X;
            set => pos.X = value;
        }

        public double Y
        {
            get => pos.Y;
            set => pos.Y = value;
        }

        public Point(Pos pos, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            this.pos = pos;
        }

        public Point(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            foreach(XmlElement gmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch(gmlElement.LocalName)
                {
                    // pos and coordinates both replace the single position, so with several such
                    // children the last one wins; none leaves pos null.
                    case "pos":
                    case "coordinates":
                        this.Pos = new Pos(gmlElement, ref bledy);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10056), this, "Point", gmlElement.Name));
                        break;
                }
            }
        }
        public Point(string wkt) : base(null, null, null)
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Takes only the position from the converted point; id and SRS values stay unchanged.
            pos = WKTConverter.WKT2Point(wkt).pos;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if(pos == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10057), this, "pos", ""));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            element = (XmlElement) element.RenameNode("gml:Point", "http://www.opengis.net/gml/3.2");
            // A null pos throws NullReferenceException here; CheckConstraints reports the same
            // state as an error.
            element.AppendChild(pos.ToXml(xmlDocument));
            return element;
        }
    }
}
