/*
 * Abstract layer between Geometry2 and classes such as Point and CurveGeometry, adding an XML
 * factory for six geometry types and one rename in the export chain.
 */
using App.Geometry;
using App.Localization;
using System.Xml;

namespace Temporal
{
    public abstract class SimpleGeometry : Geometry2
    {
        public SimpleGeometry(string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        { }

        public SimpleGeometry(XmlElement xmlElement)
            : base(xmlElement)
        { }

        /// <summary>
        /// Hides Geometry2.FromXmlElement with new, so which factory runs depends on the class
        /// named at the call. This one knows six local names and returns null for the rest,
        /// including some that Geometry2's factory accepts. Point here resolves to Temporal.Point.
        /// </summary>
        new public static SimpleGeometry FromXmlElement(XmlElement xmlElement)
        {
            SimpleGeometry result = null;
            if (xmlElement != null)
            {
                string name = xmlElement.LocalName;
                if (name == StringTable.CachedText479())
                    result = new Point(xmlElement);
                else if (name == StringTable.CachedText503())
                    result = new PolyhedralSurface(xmlElement);
                else if (name == StringTable.CachedText502())
                    result = new Polygon(xmlElement);
                else if (name == StringTable.CachedText482())
                    result = new CompositeCurve(xmlElement);
                else if (name == StringTable.CachedText481())
                    result = new LineString(xmlElement);
                else if (name == StringTable.CachedText565())
                    result = new LinearRing(xmlElement);
            }
            return result;
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // Renames the Geometry2 element; CurveGeometry and other overrides that call this one
            // rename it again.
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText577(), StringTable.GetCachedText027());
            return xmlelement;
        }
    }
}
