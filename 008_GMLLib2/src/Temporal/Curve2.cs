/*
 * Abstract base for curve geometries. It requires a settable Segments view and adds a two-type XML
 * factory and one rename step in the export chain.
 */
using App.Geometry;
using App.Localization;
using System.Xml;

namespace Temporal
{
    public abstract class CurveGeometry : SimpleGeometry
    {
        public abstract SegmentList Segments { get; set; }

        public CurveGeometry(string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        { }

        public CurveGeometry(XmlElement xmlElement)
            : base(xmlElement)
        { }

        /// <summary>
        /// Recognises only two local names, giving a LineString or a CompositeCurve; any other
        /// name, or a null element, gives null.
        /// </summary>
        public static CurveGeometry FromXmlElement(XmlElement el)
        {
            CurveGeometry result = null;
            if (el != null)
            {
                string name = el.LocalName;
                if (name == StringTable.CachedText481())
                    result = new LineString(el);
                else if (name == StringTable.CachedText482())
                    result = new CompositeCurve(el);
            }
            return result;
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // Renames the element produced by SimpleGeometry; subclass overrides that call this
            // one rename it once more.
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText586(), StringTable.GetCachedText027());
            return xmlelement;
        }
    }
}
