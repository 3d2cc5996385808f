/*
 * Carries a gml:identifier value and its optional code space, built from plain strings, from an
 * object's local id, or from a parsed element, and written back by ToXmlElement as a
 * gml:identifier element.
 */
using System.Xml;
using App.Geometry;

namespace GMLLib2.GML
{
    /// <summary>
    /// gml:identifier: an identifier value with the code space it belongs to.
    /// </summary>
    public class Identifier : IXmlExportable
    {
        private string codeSpace;
        private string value;

        public string CodeSpace { get => codeSpace; set => codeSpace = value; }

        public string Value { get => value; set => this.value = value; }

        public Identifier(string codeSpace, string value)
        {
            this.codeSpace = codeSpace;
            this.value = value;
        }

        /// <summary>
        /// The value is the object's identifier, with or without its version.
        /// </summary>
        public Identifier(IIdentifiable identifier, bool version)
        {
            // codeSpace stays null here, so ToXmlElement writes no codeSpace attribute; a null
            // identifier leaves the value null.
            value = identifier?.ResolveLocalId(version);
        }

        public Identifier(XmlElement element)
        {
            value = element?.InnerText;
            // The attribute is read without a namespace, so only an unqualified codeSpace is
            // picked up; when it is absent, codeSpace stays null.
            if (element != null && element.HasAttribute(GML.CodeSpace))
                codeSpace = element.GetAttribute(GML.CodeSpace);
        }

        public XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = document.CreateElement(GML.GmlPrefix, GML.Identifier, GML.xmlns);
            // A null value is written as an empty element instead of omitting the element.
            element.InnerText = value ?? string.Empty;
            if (codeSpace != null)
                element.SetAttribute(GML.CodeSpace, codeSpace);
            return element;
        }

        public override string ToString() => value;
    }
}
