using App.Geometry;

namespace GMLLib2.GML
{
    /// <summary>
    /// An xlink:href with its optional xlink:type.
    /// </summary>
    public class XLink
    {
        private string href;
        private XLinkType? type;

        public string Href { get => href; set => href = value; }

        public XLinkType? Type { get => type; set => type = value; }

        public XLink(string href, XLinkType? type = null)
        {
            this.href = href;
            this.type = type;
        }

        /// <summary>
        /// The id of the linked feature: the href without a leading '#', and without the version
        /// time marker when withoutVersion is true. Null when there is no href.
        /// </summary>
        public string TargetId(bool withoutVersion)
        {
            string id = href?.TrimStart('#');
            return withoutVersion ? id.StripTimeMarker() : id;
        }

        public override string ToString() => href;
    }
}
