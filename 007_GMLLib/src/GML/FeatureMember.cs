using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML
{
    /// <summary>
    /// Root of every feature read from or written to a gml:featureMember element. It keeps the
    /// gml:id, the errors found while reading and the links made by Manager.ResolveRelations.
    /// </summary>
    public abstract class FeatureMember : IToXml
    {
        protected string gmlId;
        protected List<Blad> bledy = new List<Blad>();
        protected List<FeatureMember> incomingRelations = new List<FeatureMember>();
        protected List<FeatureMember> outgoingRelations = new List<FeatureMember>();

        public string GmlId { get => gmlId; set => gmlId = value; }

        /// <summary>
        /// Errors recorded while reading; CheckForErrors appends the constraint results here.
        /// </summary>
        public List<Blad> Bledy => bledy;

        /// <summary>
        /// Objects whose resolved references point at this one.
        /// </summary>
        public List<FeatureMember> IncomingRelations => incomingRelations;

        /// <summary>
        /// Objects this one points at through its resolved references.
        /// </summary>
        public List<FeatureMember> OutgoingRelations => outgoingRelations;

        /// <summary>
        /// Key of the object in the feature collection and the target of relations.
        /// </summary>
        public virtual string Id => gmlId;

        public virtual string Href => "urn:pzgik:id:" + Id;

        public virtual string Label => gmlId;

        public FeatureMember()
        {
        }

        public FeatureMember(string gmlId)
        {
            this.gmlId = gmlId;
        }

        /// <summary>
        /// Takes the gml:id without recording an error; the subclasses that require it read it
        /// again with their own checks.
        /// </summary>
        public FeatureMember(XmlElement xmlElement)
        {
            gmlId = xmlElement.Attributes["gml:id"]?.Value;
        }

        public virtual List<Blad> CheckConstraints(bool xml = false)
        {
            return new List<Blad>();
        }

        /// <summary>
        /// Writes a gml:featureMember holding a gml:Obiekt element with the gml:id. Each subclass
        /// renames gml:Obiekt to its own element name and appends its children.
        /// </summary>
        public virtual XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement featureMember = xmlDocument.CreateElement("gml", "featureMember", "http://www.opengis.net/gml/3.2");
            featureMember.AppendXmlElement("gml:Obiekt", null, "gml:id", gmlId);
            return featureMember;
        }
    }
}
