/*
 * Base for surface geometries, requiring an exterior boundary and a list of interiors from each
 * subclass. Construction forwards to GM_Primitive; Create builds a Surface or Polygon from a GML
 * element, and ToXml renames the inherited element to gml:GM_Surface.
 */
using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public abstract class GM_Surface : GM_Primitive
    {
        public abstract Exterior Exterior { get; set; }
        public abstract List<Interior> Interiors { get; set; }

        public GM_Surface(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        public GM_Surface(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

        public static GM_Surface Create(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            GM_Surface Result = null;
            // Only Surface and Polygon are recognised; any other local name appends a Blad to the
            // caller's list and the method returns null.
            switch(xmlElement.LocalName)
            {
                case "Surface":
                    Result = new Surface(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Polygon":
                    Result = new Polygon(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10049), xmlElement, xmlElement.Name, xmlElement.Name));
                    break;
            }
            return Result;

        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode=false)
        {
            // Runs the whole base chain first, so the element already carries gml:id, srsName and
            // srsDimension before it is renamed.
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            element = (XmlElement) element.RenameNode("gml:GM_Surface", "http://www.opengis.net/gml/3.2");
            return element;
        }
    }
}
