using System.Xml;
using App.Geometry;

namespace GMLLib2.GML
{
    /// <summary>
    /// Base of every feature of the model. Id is the gml:id, IdBezWersji the gml:id without its
    /// version time marker. ToXmlElement writes the gml:featureMember element into which each
    /// level of the class chain appends its own element and properties.
    /// </summary>
    public abstract class FeatureMember : ObiektGML, IGmlClassInfo
    {
        public virtual string NazwaKlasy => GetType().Name;

        public virtual string Id => gmlId;

        public virtual string IdBezWersji => gmlId.StripTimeMarker();

        public FeatureMember(string gmlId)
            : base(gmlId)
        { }

        public FeatureMember(XmlElement xmlElement)
            : base(xmlElement)
        { }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            return document.CreateElement(GML.GmlPrefix, GML.FeatureMember, GML.xmlns);
        }

        public override string ToString() => NazwaKlasy + " " + gmlId;
    }
}
