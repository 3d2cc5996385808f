/*
 * Abstract patch geometry that only passes its constructor arguments through to Geometry2.
 */
using App.Geometry;
using System.Xml;

namespace Temporal
{
    public abstract class IPatch : Geometry2
    {
        #region Konstruktory
        public IPatch(string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        { }

        public IPatch(System.Xml.XmlElement xmlElement)
            : base(xmlElement)
        { }
        #endregion
    }
}
