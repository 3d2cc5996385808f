/*
 * Wraps a single DirectPosition as a GML position, exposes its X and Y, and writes it as a gml:pos
 * element whose text is the position's string form. It can be made from an existing position, from
 * two numbers, or from an XML element named lowerCorner, upperCorner, pos or coordinates. Any
 * other element name adds an error to bledy and leaves the position unset.
 */
using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class Pos : IToXml
    {
        private DirectPosition directPosition;

        public DirectPosition DirectPosition
        {
            get => directPosition;
            set => directPosition = value;
        }

        /// <summary>
        /// X and Y need a wrapped position to be set, since they read and write its coordinates
        /// directly.
        /// </summary>
        public double X
        {
            get => directPosition.X;
            set => directPosition.X = value;
        }

        public double Y
        {
            get => directPosition.Y;
            set => directPosition.Y = value;
        }

        public Pos(DirectPosition directPosition)
        {
            this.directPosition = directPosition;
        }

        public Pos(double x, double y)
        {
            directPosition = new DirectPosition(x, y);
        }

        public Pos(XmlElement xmlElement, ref List<Blad> bledy)
        {
            switch (xmlElement.LocalName)
            {
                case "lowerCorner":
                case "upperCorner":
                case "pos":
                case "coordinates":
                    directPosition = new DirectPosition(xmlElement, ref bledy);
                    break;
                default:
                    bledy.Add(
                        new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.Pos_nieznanyElement), this, "Pos",
                            xmlElement.Name));
                    break;
            }
        }
        public override string ToString()
        {
            return directPosition.ToString();
        }

        public override bool Equals(object obj)
        {
            // Two Pos objects are equal when their DirectPositions are equal; any other object
            // falls back to the base equality.
            Pos other = obj as Pos;
            if (other != null)
                return Equals(other);
            return base.Equals(obj);
        }

        private bool Equals(Pos otherPos)
        {
            return this.DirectPosition.Equals(otherPos.DirectPosition);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The element text is ToString, which is the DirectPosition's own string form.
            XmlElement gmlPos = xmlDocument.CreateElement("gml", "pos", "http://www.opengis.net/gml/3.2");
            gmlPos.InnerText = this.ToString();
            return gmlPos;
        }
    }
}
