/*
 * Models an oil line with only an inherited diameter and its nil reason.
 */
using GMLLib.GESUT.Interface;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Przewód naftowy: a line with a diameter.
    /// </summary>
    public class GES_PrzewodNaftowy : GES_Przewod, IPrzewodZeSrednica
    {
        public int? Srednica { get => srednica; set => srednica = value; }
        public NilReason? Srednica_nilReason { get => srednica_nilReason; set => srednica_nilReason = value; }

        /// <summary>
        /// Nothing is read here; srednica is the only name given to the base.
        /// </summary>
        public GES_PrzewodNaftowy(XmlElement xmlElement) : base(xmlElement, "srednica")
        {
        }
    }
}
