using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;

namespace GMLLib2.RCN
{
    /// <summary>
    /// Base of the features of the price register (RCN).
    /// </summary>
    public abstract class FeatureMemberRCN : FeatureMember
    {
        public FeatureMemberRCN(string gmlId)
            : base(gmlId)
        { }

        public FeatureMemberRCN(XmlElement element)
            : base(element)
        { }
    }

    /// <summary>
    /// Base of the RCN features that can be referenced. Its element is named after the class
    /// (NazwaKlasy) and carries the gml:id; each class renames it into the RCN namespace.
    /// </summary>
    public abstract class RCN_ObiektReferencyjny : FeatureMemberRCN, IGmlReferenceable, IGmlClassInfo, IGmlObject
    {
        protected readonly List<IGmlReferenceable> outgoingReferences = new List<IGmlReferenceable>();
        protected readonly List<IGmlReferenceable> incomingReferences = new List<IGmlReferenceable>();

        public override string NazwaKlasy => "RCN_ObiektReferencyjny";

        public List<IGmlReferenceable> OutgoingReferences => outgoingReferences;

        public List<IGmlReferenceable> IncomingReferences => incomingReferences;

        public RCN_ObiektReferencyjny(string gmlId)
            : base(gmlId)
        { }

        public RCN_ObiektReferencyjny(XmlElement element)
            : base(element)
        { }

        /// <summary>
        /// The gml:id without its time marker unless the link is simple.
        /// </summary>
        public virtual string BuildXLinkValue(XLinkType? xType = null)
        {
            return xType == XLinkType.simple || !gmlId.HasTimeMarker() ? gmlId : gmlId.StripTimeMarker();
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xe = base.ToXmlElement(document);
            xe.AppendGmlElement(NazwaKlasy, null, GML.GML.IDprmztXML, gmlId);
            return xe;
        }
    }

    /// <summary>
    /// Base of the RCN features identified by an IIP identifier (the transaction).
    /// </summary>
    public abstract class RCN_ObiektReferencyjnyIIP : RCN_ObiektReferencyjny, IGmlElement, IEntrySource
    {
        protected RCN_IdentyfikatorIIP idIIP;
        protected Identifier identifier;

        public override string NazwaKlasy => "RCN_ObiektReferencyjnyIIP";

        public IIdentifiable IdIIP { get => idIIP; set => idIIP = (RCN_IdentyfikatorIIP)value; }

        public Identifier Identifier { get => identifier; set => identifier = value; }

        /// <summary>
        /// The gml:id is the identifier with its version; ipi true also fills Identifier.
        /// </summary>
        public RCN_ObiektReferencyjnyIIP(RCN_IdentyfikatorIIP idIIP, bool ipi = false)
            : base(idIIP.ResolveLocalId(true))
        {
            this.idIIP = idIIP;
            if (ipi)
                identifier = new Identifier(idIIP, true);
        }

        public RCN_ObiektReferencyjnyIIP(XmlElement element)
            : base(element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    if (child.LocalName == GML.GML.Identifier)
                        identifier = new Identifier(child);
                    else if (child.LocalName == "idIIP" && child.FirstChild is XmlElement id)
                        idIIP = new RCN_IdentyfikatorIIP(id);
        }

        /// <summary>
        /// The link comes from the IIP identifier when there is one.
        /// </summary>
        public override string BuildXLinkValue(XLinkType? xType = null) => idIIP?.GetXLinkTypeName(xType) ?? base.BuildXLinkValue(xType);

        public virtual IEnumerable<ValidationError> GetEntries()
        {
            if (idIIP != null)
                foreach (ValidationError error in idIIP.GetEntries())
                    yield return error.WithSource(this);
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xe = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)xe.GetElementsByTagName(NazwaKlasy)[0];
            if (identifier != null)
                obiekt.AppendChild(identifier.ToXmlElement(document));
            obiekt.AppendGmlElement(RCN_GMLConsts.rcn + ":idIIP", idIIP);
            return xe;
        }
    }
}
