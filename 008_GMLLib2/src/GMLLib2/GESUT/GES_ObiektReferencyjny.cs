using System.Collections.Generic;
using System.Xml;
using App.Geometry;
using App.Localization;
using GMLLib2.GML;

namespace GMLLib2.GESUT
{
    /// <summary>
    /// Base of the GESUT features that can be referenced: it keeps the references to and from
    /// other features and builds the xlink value from the gml:id.
    /// </summary>
    public abstract class GES_ObiektReferencyjny : FeatureMemberGESUT, IGmlReferenceable, IGmlClassInfo, IGmlObject
    {
        public override string NazwaKlasy => "GES_ObiektReferencyjny";

        public List<IGmlReferenceable> OutgoingReferences => outgoingReferences;

        public List<IGmlReferenceable> IncomingReferences => incomingReferences;

        protected readonly List<IGmlReferenceable> outgoingReferences = new List<IGmlReferenceable>();

        protected readonly List<IGmlReferenceable> incomingReferences = new List<IGmlReferenceable>();

        public GES_ObiektReferencyjny(string gmlId)
            : base(gmlId)
        { }

        public GES_ObiektReferencyjny(XmlElement xe)
            : base(xe)
        { }

        /// <summary>
        /// The gml:id without its time marker unless the link is simple.
        /// </summary>
        public virtual string BuildXLinkValue(XLinkType? xType = null)
        {
            return xType == XLinkType.simple || !gmlId.HasTimeMarker() ? gmlId : gmlId.StripTimeMarker();
        }

        /// <summary>
        /// Adds the feature element with its gml:id, which the next level looks up and renames.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xe = base.ToXmlElement(document);
            GmlXmlExtensions.AppendGmlElement(xe, StringTable.CachedText598(), null, StringTable.GetCachedText395(), gmlId);
            return xe;
        }
    }
}
