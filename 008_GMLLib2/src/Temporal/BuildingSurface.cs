using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal
{
    /// <summary>
    /// Base of the surfaces a building or a block may have: a polygon, a polyhedral surface or a
    /// multi-surface.
    /// </summary>
    public abstract class BuildingSurface : SimpleGeometry
    {
        public BuildingSurface(string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        { }

        public BuildingSurface(XmlElement xmlElement)
            : base(xmlElement)
        { }

        /// <summary>
        /// Matches on LocalName. Returns null for a null element or any other name.
        /// </summary>
        new public static BuildingSurface FromXmlElement(XmlElement xmlElement)
        {
            BuildingSurface result = null;
            if (xmlElement != null)
            {
                string name = xmlElement.LocalName;
                if (name == StringTable.CachedText502())
                    result = new Polygon(xmlElement);
                else if (name == StringTable.CachedText503())
                    result = new PolyhedralSurface(xmlElement);
                else if (name == StringTable.CachedText566())
                    result = new MultiSurface(xmlElement);
            }
            return result;
        }
    }
}
