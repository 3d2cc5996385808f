/*
 * List of patches read from a GML patches element and written back as one. The XML constructor
 * turns each PolygonPatch child into a patch, sharing one nil reason among them, and records any
 * other child in the caller's error list; ToXml appends each patch's own element in list order
 * under gml:patches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class Patches : List<Patch>, IToXml
    {
        public Patches()
        {
        }

        public Patches(List<Patch> patches)
        {
            this.AddRange(patches);
        }

        public Patches(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            NilReason? smNilReason = null;
            List<Blad> lBledy= new List<Blad>();
            foreach(XmlElement gmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch(gmlElement.LocalName)
                {
                    case "PolygonPatch":
                        this.Add(new PolygonPatch(gmlElement, ref smNilReason, ref bledy));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10070), this, "PolygonPatch", xmlElement.Name));
                        break;
                }
            }
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = xmlDocument.CreateElement("gml", "patches", "http://www.opengis.net/gml/3.2");

            // An empty list still produces an empty gml:patches element.
            foreach(Patch patch in this)
            {
                element.AppendChild(patch.ToXml(xmlDocument));
            }
            return element;
        }
    }
}
