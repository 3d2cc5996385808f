using System.Drawing;
using App.DataBrowser;

namespace DefaultStyles
{
	/// <summary>
	/// Arc of the ellipse inscribed in the box Left/Top/Width/Height, from StartAngle over
	/// SweepAngle degrees, clockwise as in Graphics.DrawArc.
	/// </summary>
	public class ArcSymbol : StyleElement
	{
		public float Left;
		public float Top;
		public float Width;
		public float Height;
		public float StartAngle;
		public float SweepAngle;

		public override PointF[] Points { get => new PointF[] { new PointF(Left, Top), new PointF(Left + Width, Top + Height) }; }

		public override void Draw(Graphics g2)
		{
			if (Pen != null && Width > 0 && Height > 0)
				g2.DrawArc(Pen, Left, Top, Width, Height, StartAngle, SweepAngle);
		}

		public override object Clone()
		{
			return new ArcSymbol
			{
				Pen = (Pen)Pen?.Clone(),
				Left = Left,
				Top = Top,
				Width = Width,
				Height = Height,
				StartAngle = StartAngle,
				SweepAngle = SweepAngle
			};
		}

		public Pen Pen = new Pen(Color.Black, .18f);
	}
}
