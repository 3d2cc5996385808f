/*
 * Holds patch geometries as a list, filled from another list or from an XML element. It writes
 * them back as one XML element with each patch's own element as a child, in list order.
 */
using Temporal;
using App.Localization;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace App.Geometry
{
    public class PrimitiveCollection : List<global::Temporal.IPatch>, IXmlExportable
    {
        public PrimitiveCollection() { }

        /// <summary>
        /// Copies the items one at a time; points must not be null.
        /// </summary>
        public PrimitiveCollection(List<global::Temporal.IPatch> points)
        {
            foreach (global::Temporal.IPatch item in points)
                Add(item);
        }

        public PrimitiveCollection(XmlElement xmlElement)
        {
            if (xmlElement != null)
            {
                // Only children with one specific local name are read, each as a PolygonPatch;
                // other child elements are skipped.
                foreach (XmlElement pointElem in xmlElement.ChildNodes.OfType<XmlElement>())
                    if (pointElem.LocalName == StringTable.CachedText486())
                        Add(new global::Temporal.PolygonPatch(pointElem));
            }
        }

        public XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = document.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText487(), StringTable.GetCachedText027());
            // Every item must be non-null, since each item's ToXmlElement is called without a
            // check.
            foreach (global::Temporal.IPatch point in this)
                xmlelement.AppendChild(point.ToXmlElement(document));
            return xmlelement;
        }
    }
}
