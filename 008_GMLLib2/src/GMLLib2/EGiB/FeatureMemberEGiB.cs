/*
 * Abstract layer that passes both its gmlId and XML constructors unchanged to FeatureMember.
 */
using System.Xml;
using GMLLib2.GML;

namespace GMLLib2.EGiB
{
    public abstract class FeatureMemberEGiB : FeatureMember
    {
        public FeatureMemberEGiB(string gmlId)
            : base(gmlId)
        { }

        public FeatureMemberEGiB(XmlElement xe)
            : base(xe)
        { }
    }
}
