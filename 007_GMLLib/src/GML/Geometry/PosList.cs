/*
 * Keeps an ordered list of Pos items and turns it into a DirectPositionList or a gml:posList
 * element. It can be built empty, from another list, or from a posList or coordinates XML element.
 * ToString and ToXml both join the positions with single spaces and trim the ends, so an empty
 * list gives empty text.
 */
using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class PosList : List<Pos>, IToXml
    {
        public DirectPositionList DirectPositionList
        {
            get
            {
                // New DirectPosition objects are built from X and Y, so the result is detached
                // from the Pos items in this list.
                var directPositionList = new DirectPositionList();
                foreach (var pos in this)
                {
                    directPositionList.Add(new DirectPosition(pos.X, pos.Y));
                }

                return directPositionList;
            }
        }
        public PosList()
        {
        }

        /// <summary>
        /// Items are added by reference, not copied.
        /// </summary>
        public PosList(List<Pos> posList)
        {
            foreach (var pos in posList)
            {
                Add(pos);
            }
        }


        public PosList(XmlElement xmlElement, ref List<Blad> bledy)
        {
            switch (xmlElement.LocalName)
            {
                case "posList":
                case "coordinates":
                    // The element's content is parsed by DirectPositionList, and each result is
                    // wrapped in a Pos, keeping order.
                    var directPositionList = new DirectPositionList(xmlElement, ref bledy);
                    foreach (var directPosition in directPositionList)
                    {
                        Add(new Pos(directPosition));
                    }

                    break;
                default:
                    // Any other element name adds an error and leaves the list empty.
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.PosList_nieznanyElement), this,
                        "PosList",
                        xmlElement.Name));
                    break;
            }
        }
        public override string ToString()
        {
            string result = "";
            foreach (Pos pos in this)
                result += pos + " ";
            return result.Trim();
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement gmlPosList = xmlDocument.CreateElement("gml", "posList", "http://www.opengis.net/gml/3.2");
            foreach (Pos pos in this)
                gmlPosList.InnerText += pos + " ";
            gmlPosList.InnerText = gmlPosList.InnerText.Trim();
            return gmlPosList;
        }
    }
}
