using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    /// <summary>
    /// Base of the rings that bound a surface (gml:AbstractRingPropertyType): a linear ring, or an
    /// exterior or interior holding one.
    /// </summary>
    public abstract class AbstractRing : GM_Primitive
    {
        public abstract PosList PosList { get; set; }

        public AbstractRing(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        public AbstractRing(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }
    }
}
