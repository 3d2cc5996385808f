/*
 * Models a petrol line that adds only a diameter, whose value and nil reason are fields inherited
 * from GES_Przewod.
 */
using GMLLib.GESUT.Interface;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Przewód benzynowy: a line with a diameter.
    /// </summary>
    public class GES_PrzewodBenzynowy : GES_Przewod, IPrzewodZeSrednica
    {
        public int? Srednica { get => srednica; set => srednica = value; }
        public NilReason? Srednica_nilReason { get => srednica_nilReason; set => srednica_nilReason = value; }

        /// <summary>
        /// The body is empty, so srednica is the only element name given to the base.
        /// </summary>
        public GES_PrzewodBenzynowy(XmlElement xmlElement) : base(xmlElement, "srednica")
        {
        }
    }
}
