using System.Drawing;
using System.Linq;
using App.DataBrowser;

namespace DefaultStyles
{
	public class BrushLayer : StyleElement
	{
		public override SizeF Size { get => new SizeF(Diameter, Diameter); }
		public override PointF[] Points { get => new PointF[] { Center }; }

		public override void Draw(Graphics g2)
		{
			// Center is the middle of the dot, so the box starts half a diameter up and left:
			// Center (10,10) with Diameter 4 gives a 4x4 box at (8,8).
			g2.FillEllipse(Fill, Center.X - Diameter / 2, Center.Y - Diameter / 2, Diameter, Diameter);
		}

		public override object Clone()
		{
			// Fill must be a SolidBrush or null here, because the cloned brush is cast to that
			// type.
			BrushLayer vpoint = new BrushLayer
			{
				Fill = (SolidBrush)Fill?.Clone(),
				Diameter = Diameter,
				Center = new PointF(Center.X, Center.Y)
			};

			return vpoint;
		}

		public Brush Fill = new SolidBrush(Color.Black);
		public float Diameter = 1;
		public PointF Center = new PointF(0, 0);
	}
	public class PenLayer : StyleElement
	{
		public override SizeF Size { get => this.GetSize(Vertices); }
		public override PointF[] Points { get => Vertices; }

		public override void Draw(Graphics g2)
		{
			// Vertices must be set before drawing, because DrawLines rejects a null array.
			g2.DrawLines(Outline, Vertices);
		}
		public override object Clone()
		{
			PenLayer vline = new PenLayer
			{
				Outline = (Pen)Outline?.Clone()
			};

			// A null Vertices stays null in the copy. Otherwise each point goes into a new array,
			// so the two lines never share one.
			if (Vertices != null)
			{
				vline.Vertices = new PointF[Vertices.Count()];
				for (int i = 0; i < Vertices.Count(); i++)
					vline.Vertices[i] = new PointF(Vertices[i].X, Vertices[i].Y);
			}

			return vline;
		}

		public Pen Outline = new Pen(Color.Black, .18f);
		public PointF[] Vertices = null;
	}
	public class OutlinedFillLayer : StyleElement
	{
		public float Left;
		public float Top;
		public float Width;
		public float Height;

		public override SizeF Size { get => new SizeF(Width, Height); }
		/// <summary>
		/// These are the top-left and bottom-right corners: Left 2, Top 3, Width 4, Height 5 give
		/// (2,3) and (6,8).
		/// </summary>
		public override PointF[] Points { get => new PointF[] { new PointF(Left, Top), new PointF(Left + Width, Top + Height) }; }

		public override void Draw(Graphics g2)
		{
			// The fill goes first so the outline stays visible on top. A null Fill or Outline
			// skips that part.
			if (Fill != null)
				g2.FillRectangle(Fill, Left, Top, Width, Height);
			if (Outline != null)
				g2.DrawRectangle(Outline, Left, Top, Width, Height);
		}

		public override object Clone()
		{
			OutlinedFillLayer vimage = new OutlinedFillLayer
			{
				Outline = (Pen)Outline?.Clone(),
				Fill = (SolidBrush)Fill?.Clone(),
				Left = Left,
				Top = Top,
				Width = Width,
				Height = Height
			};

			return vimage;
		}

		public Pen Outline = new Pen(Color.Black, .18f);
		public Brush Fill = null;
	}
	public class CircleSymbol : StyleElement
	{
		public float Left;
		public float Top;
		public float Width;
		public float Height;

		public override SizeF Size { get => new SizeF(Width, Height); }
		public override PointF[] Points { get => new PointF[] { new PointF(Left, Top), new PointF(Left + Width, Top + Height) }; }

		public override void Draw(Graphics g2)
		{
			if (Fill != null)
				g2.FillEllipse(Fill, Left, Top, Width, Height);
			if (Outline != null)
				g2.DrawEllipse(Outline, Left, Top, Width, Height);
		}

		public override object Clone()
		{
			CircleSymbol vbuffer = new CircleSymbol
			{
				Outline = (Pen)Outline?.Clone(),
				Fill = (SolidBrush)Fill?.Clone(),
				Left = Left,
				Top = Top,
				Width = Width,
				Height = Height
			};

			return vbuffer;
		}

		public Pen Outline = new Pen(Color.Black, .18f);
		public Brush Fill = null;
	}
}

namespace DxfShapes
{
	public class ComplexOutlineLayer : StyleElement
	{
		public override SizeF Size { get => this.GetSize(Vertices); }
		/// <summary>
		/// This is the live array, not a copy, so changing its points reshapes this polygon.
		/// </summary>
		public override PointF[] Points { get => Vertices; }

		public override void Draw(Graphics g2)
		{
			if (Fill != null)
				g2.FillPolygon(Fill, Vertices);
			if (Outline != null)
				g2.DrawPolygon(Outline, Vertices);
		}
		public override object Clone()
		{
			ComplexOutlineLayer vpolygon = new ComplexOutlineLayer
			{
				Outline = (Pen)Outline?.Clone(),
				Fill = (SolidBrush)Fill?.Clone()
			};

			if (Vertices != null)
			{
				vpolygon.Vertices = new PointF[Vertices.Count()];
				for (int i = 0; i < Vertices.Count(); i++)
					vpolygon.Vertices[i] = new PointF(Vertices[i].X, Vertices[i].Y);
			}

			return vpolygon;
		}

		public Pen Outline = new Pen(Color.Black, .18f);
		public Brush Fill = null;
		public PointF[] Vertices = null;
	}
}
