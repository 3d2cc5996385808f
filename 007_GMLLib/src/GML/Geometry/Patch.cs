/*
 * Abstract base for surface patches that adds nothing to GM_Object beyond forwarding both
 * construction routes, from values and from a GML element, to it.
 */
using System.Collections.Generic;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public abstract class Patch : GM_Object
    {
        public Patch(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
        }

        public Patch(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
        }

    }
}
