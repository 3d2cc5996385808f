// Stand-in for SharpMap (not served by any registry), written from the program's callers:
// the vector and label styles as plain holders of pens, brushes and fonts (nothing draws them here).
using System.Drawing;

namespace SharpMap.Styles
{
    public class VectorStyle
    {
        public float PointSize { get; set; } = 10f;
        public Brush PointColor { get; set; } = new SolidBrush(Color.Red);
        public Pen Line { get; set; } = new Pen(Color.Black, 1f);
        public Brush Fill { get; set; } = new SolidBrush(Color.White);
        public Pen Outline { get; set; } = new Pen(Color.Black, 1f);
        public bool EnableOutline { get; set; }
    }

    public class LabelStyle
    {
        public enum HorizontalAlignmentEnum
        {
            Left,
            Center,
            Right
        }

        public enum VerticalAlignmentEnum
        {
            Bottom,
            Middle,
            Top
        }

        public Color ForeColor { get; set; } = Color.Black;
        public Brush BackColor { get; set; }
        public Font Font { get; set; } = new Font(FontFamily.GenericSerif, 12f);
        public bool CollisionDetection { get; set; }
        public HorizontalAlignmentEnum HorizontalAlignment { get; set; } = HorizontalAlignmentEnum.Center;
        public VerticalAlignmentEnum VerticalAlignment { get; set; } = VerticalAlignmentEnum.Middle;
        /// <summary>Largest map scale at which labels are shown.</summary>
        public double MaxVisible { get; set; } = double.MaxValue;
    }
}
