namespace GMLLib2.GML
{
    /// <summary>
    /// Names of the GML and XLink vocabulary used when reading and writing features: the
    /// namespaces, prefixes, element and attribute names of GML 3.2 and XLink.
    /// </summary>
    public static class GML
    {
        public const string IDprmztXML = "gml:id";
        public const string xmlns = "http://www.opengis.net/gml/3.2";
        public const string ns_gml = "gml:";

        public const string GmlPrefix = "gml";
        public const string XLinkPrefix = "xlink";
        public const string XLinkNamespace = "http://www.w3.org/1999/xlink";
        public const string FeatureCollection = "FeatureCollection";
        public const string FeatureMember = "featureMember";
        public const string FeatureMembers = "featureMembers";
        public const string Id = "id";
        public const string Identifier = "identifier";
        public const string CodeSpace = "codeSpace";
        public const string Href = "href";
        public const string Type = "type";
        public const string Title = "title";
    }

    /// <summary>
    /// Maps the prefix of a qualified name (egb:, ges:, ot:, rcn:, gml:, xlink:, xsi:) to its
    /// namespace URI. A name without a known prefix has no namespace (null).
    /// </summary>
    public static class NamespaceResolver
    {
        public static readonly System.Collections.Generic.Dictionary<string, string> Prefixes = new System.Collections.Generic.Dictionary<string, string>
        {
            { GML.GmlPrefix, GML.xmlns },
            { GML.XLinkPrefix, GML.XLinkNamespace },
            { "xsi", "http://www.w3.org/2001/XMLSchema-instance" },
            { "egb", "urn:gugik:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0" },
            { "ges", "urn:gugik:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0" },
            { "ot", "urn:gugik:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0" },
            { RCN_GMLConsts.rcn, GMLConsts.RCN },
        };

        public static string NamespaceOf(string qualifiedName)
        {
            int colon = qualifiedName?.IndexOf(':') ?? -1;
            return colon > 0 && Prefixes.TryGetValue(qualifiedName.Substring(0, colon), out string uri) ? uri : null;
        }
    }
}
