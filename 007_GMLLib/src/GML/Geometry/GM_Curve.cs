/*
 * Base for curve geometries that gives them one Segments view and builds a concrete curve from a
 * GML element. Segments reads a Curve's own collection, wraps a LineString in a fresh
 * single-segment collection, and yields null for other subclasses; writes reach only Curve. Create
 * dispatches on the element's local name, and ToXml renames the element built by the base chain.
 */
using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public abstract class GM_Curve : GM_Primitive
    {
        public Segments Segments
        {
            get
            {
                // Each read for a LineString builds a new Segments, so adding to the returned
                // collection does not change the LineString.
                if(this is Curve)
                    return (this as Curve).Segments;
                else if(this is LineString)
                    return new Segments() { new Segment((this as LineString)) };
                else
                    return null;
            }
            set
            {
                // Null becomes an empty Segments; for anything but a Curve the value is then
                // dropped without error.
                if(value == null)
                    value = new Segments();

                if(this is Curve)
                    (this as Curve).Segments = value;
            }
        }

        public GM_Curve(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        public GM_Curve(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            element = (XmlElement) element.RenameNode("gml:GM_Curve", "http://www.opengis.net/gml/3.2");
            return element;
        }

        public static GM_Curve Create(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            GM_Curve Result = null;
            // Only LineString and Curve are accepted here; any other name, LinearRing included,
            // appends a Blad to the caller's list and the method returns null.
            switch(xmlElement.LocalName)
            {
                case "LineString":
                    Result = new LineString(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Curve":
                    Result = new Curve(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10044), xmlElement, xmlElement.Name, xmlElement.Name));
                    break;
            }
            return Result;
        }
    }
}
