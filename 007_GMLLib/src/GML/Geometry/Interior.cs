/*
 * Interior ring wrapper that reuses every Exterior constructor unchanged and differs only in
 * serialization: ToXml takes the element Exterior.ToXml produces and renames it to gml:interior in
 * the GML namespace, keeping whatever it contains.
 */
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class Interior : Exterior
    {
        public Interior(string wkt) : base(wkt)
        {
        }

        public Interior(LinearRing linearRing, string gmlId = null, string srsName = null, int? srsDimension = null) : base(linearRing, gmlId, srsName, srsDimension)
        {
        }

        public Interior(XmlElement xmlElement, ref NilReason? nilReason, ref System.Collections.Generic.List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            element = (XmlElement) element.RenameNode("gml:interior", "http://www.opengis.net/gml/3.2");
            return element;
        }
    }
}
