/*
 * Intermediate base for single geometries that only forwards construction to GM_Object and adds
 * its own element name and factory. ToXml keeps the attributes written by GM_Object and renames
 * the element to gml:GM_Primitive, which subclasses rename again. Create builds a point, curve,
 * ring or surface from a GML element by local name.
 */
using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public abstract class GM_Primitive : GM_Object
    {
        public GM_Primitive(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        public GM_Primitive(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode=false)
        {
            // The name set here survives only when no subclass renames it further, since each
            // subclass calls this first and renames the result.
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            element = (XmlElement)element.RenameNode("gml:GM_Primitive", "http://www.opengis.net/gml/3.2");
            return element;
        }

        public static GM_Primitive Create(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            GM_Primitive Result = null;
            // Accepts Point, Surface, Polygon, Curve, LineString and LinearRing; Envelope,
            // MultiSurface and PolygonPatch, which GM_Object.Create takes, fall to the default,
            // which appends a Blad and returns null.
            switch(xmlElement.LocalName)
            {
                case "Point":
                    Result = new Point(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Surface":
                    Result = new Surface(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Polygon":
                    Result = new Polygon(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Curve":
                    Result = new Curve(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "LineString":
                    Result = new LineString(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "LinearRing":
                    Result = new LinearRing(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10048), xmlElement, xmlElement.Name, xmlElement.Name));
                    break;
            }
            return Result;

        }
    }
}
