/*
 * Abstract base for polygon-like surfaces that expose exterior and interior rings. It adds an XML
 * factory and one rename step in the export chain.
 */
using App.Geometry;
using App.Localization;
using System.Collections.Generic;
using System.Xml;

namespace Temporal
{
    public abstract class PolygonSurface : BuildingSurface
    {
        public abstract ExteriorRing Exterior { get; set; }

        public abstract List<InteriorRing> Interiors { get; }

        public PolygonSurface(string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        { }

        public PolygonSurface(XmlElement xmlElement)
            : base(xmlElement)
        { }

        /// <summary>
        /// Unlike the other factories, this one compares XmlElement.Name, the qualified name
        /// including any prefix, so an element matches only when its prefix agrees with the table
        /// entry. Two names are recognised; anything else, or null, returns null.
        /// </summary>
        public static PolygonSurface FromXmlElement(XmlElement xmlElement)
        {
            PolygonSurface result = null;
            if (xmlElement != null)
            {
                string name = xmlElement.Name;
                if (name == StringTable.CachedText587())
                    result = new PolyhedralSurface(xmlElement);
                else if (name == StringTable.CachedText588())
                    result = new Polygon(xmlElement);
            }
            return result;
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // Renames the element from the base chain; Polygon renames it once more.
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText589(), StringTable.GetCachedText027());
            return xmlelement;
        }
    }
}
