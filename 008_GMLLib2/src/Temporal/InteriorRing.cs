/*
 * An interior ring that reuses ExteriorRing for construction, data and export, and changes only
 * the XML element name.
 */
using App.Geometry;
using App.Localization;
using System.Xml;

namespace Temporal
{
    public class InteriorRing : ExteriorRing
    {
        #region Konstruktory
        public InteriorRing(string WktCoordinates) : base(WktCoordinates) { }

        public InteriorRing(LinearRing linearRing, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(linearRing, gmlId, srsName, srsDimensions)
        { }

        public InteriorRing(XmlElement xmlElement) : base(xmlElement) { }
        #endregion

        #region Methods
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement interiorElement = base.ToXmlElement(document);
            // The element built by ExteriorRing is renamed, so interior and exterior rings differ
            // in output only by this name.
            interiorElement = (XmlElement)GmlXmlExtensions.RenameElement(interiorElement, StringTable.CachedText758(), StringTable.GetCachedText027());
            return interiorElement;
        }
        #endregion

    }
}
