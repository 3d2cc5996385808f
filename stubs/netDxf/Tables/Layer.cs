// Small working replacement for netDxf (not served by any registry), written from the program's
// callers: a drawing layer with the colour, line type and line weight its entities take by default.
using System.Drawing;

namespace netDxf.Tables
{
    public class Layer : TableObject
    {
        public Layer(string name)
            : base(name)
        {
        }

        /// <summary>Written as the nearest AutoCAD colour index; black and white both give 7.</summary>
        public Color Color { get; set; } = Color.White;

        public Linetype Linetype { get; set; } = Linetype.Continuous;

        public Lineweight Lineweight { get; set; } = Lineweight.Default;
    }
}
