using System.Xml;
using App.Geometry;

namespace GMLLib2.GML
{
    /// <summary>
    /// Base of every GML object (geometries and features): it holds the gml:id, reads it from the
    /// element's gml:id attribute and writes it back on the element it creates.
    /// </summary>
    public abstract class ObiektGML : IGmlObject
    {
        protected string gmlId;

        public string GmlId { get => gmlId; set => gmlId = value; }

        public ObiektGML(string gmlId)
        {
            this.gmlId = gmlId;
        }

        public ObiektGML(XmlElement xmlElement)
        {
            if (xmlElement != null && xmlElement.HasAttribute(GML.Id, GML.xmlns))
                gmlId = xmlElement.GetAttribute(GML.Id, GML.xmlns);
        }

        /// <summary>
        /// A gml element named after the class, carrying the gml:id when one is set. Subclasses
        /// rename it and append their own content.
        /// </summary>
        public virtual XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = document.CreateElement(GML.GmlPrefix, GetType().Name, GML.xmlns);
            if (gmlId != null)
                element.AddAttribute(GML.IDprmztXML, gmlId);
            return element;
        }
    }
}
