/*
 * Defines drawable map style elements that paint onto a System.Drawing Graphics: a filled dot, an
 * open polyline, a rectangle, an ellipse and a closed polygon. Each type overrides Draw to paint
 * itself, Points to expose the coordinates that define it, and Clone to build a copy. The copy
 * gets its own cloned Pen and Brush and new point data, so changing the copy's drawing objects
 * leaves the source alone. The vertex-based layers get their Size from GetSize applied to their
 * vertex array.
 */
using System.Drawing;
using System.Linq;
using App.DataBrowser;

namespace DefaultStyles
{
	public class BrushLayer : StyleElement
	{
		/// <summary>
		/// A dot is defined by its centre alone, so Points returns that single point.
		/// </summary>
		public override PointF[] Points { get => new PointF[] { Offset }; }

		public override void Draw(Graphics g2)
		{
			// Offset is the middle of the dot, so the box starts half a size up and left:
			// Offset (10,10) with Size 4 gives a 4x4 box at (8,8).
			g2.FillEllipse(Brush, Offset.X - Size / 2, Offset.Y - Size / 2, Size, Size);
		}

		public override object Clone()
		{
			// Brush must be a SolidBrush or null here, because the cloned brush is cast to that
			// type.
			BrushLayer vpoint = new BrushLayer
			{
				Brush = (SolidBrush)Brush?.Clone(),
				Size = Size,
				Offset = new PointF(Offset.X, Offset.Y)
			};

			return vpoint;
		}

		public Brush Brush = new SolidBrush(Color.Black);
		public float Size = 1;
		public PointF Offset = new PointF(0, 0);
	}
	public class PenLayer : StyleElement
	{
		public SizeF Size { get => this.GetSize(Vertices); }
		/// <summary>
		/// The setter stores the given array itself, so later edits to that array change this layer
		/// too.
		/// </summary>
		public override PointF[] Points { get => Vertices; set => Vertices = value; }

		public override void Draw(Graphics g2)
		{
			// Vertices must be set before drawing because the array is passed in as it is; the
			// line stays open, with no segment back to the first vertex.
			g2.DrawLines(Pen, Vertices);
		}
		public override object Clone()
		{
			PenLayer vline = new PenLayer
			{
				Pen = (Pen)Pen?.Clone()
			};

			// A null vertex array stays null in the clone; otherwise each point is copied into a
			// new array so the two layers never share one.
			if (Vertices != null)
			{
				vline.Vertices = new PointF[Vertices.Count()];
				for (int i = 0; i < Vertices.Count(); i++)
					vline.Vertices[i] = new PointF(Vertices[i].X, Vertices[i].Y);
			}

			return vline;
		}

		public Pen Pen = new Pen(Color.Black, .18f);
		public PointF[] Vertices = null;
	}
	public class OutlinedFillLayer : StyleElement
	{
		public float Left;
		public float Top;
		public float Width;
		public float Height;

		public SizeF Size { get => new SizeF(Width, Height); }
		/// <summary>
		/// Points gives the top-left and bottom-right corners: Left 2, Top 3, Width 10, Height 5
		/// gives (2,3) and (12,8).
		/// </summary>
		public override PointF[] Points { get => new PointF[] { new PointF(Left, Top), new PointF(Left + Width, Top + Height) }; }

		public override void Draw(Graphics g2)
		{
			// The fill goes first so the outline stays visible on top. A null Brush or Pen
			// skips that part.
			if (Brush != null)
				g2.FillRectangle(Brush, Left, Top, Width, Height);
			if (Pen != null)
				g2.DrawRectangle(Pen, Left, Top, Width, Height);
		}

		public override object Clone()
		{
			OutlinedFillLayer vimage = new OutlinedFillLayer
			{
				Pen = (Pen)Pen?.Clone(),
				Brush = (SolidBrush)Brush?.Clone(),
				Left = Left,
				Top = Top,
				Width = Width,
				Height = Height
			};

			return vimage;
		}

		public Pen Pen = new Pen(Color.Black, .18f);
		/// <summary>
		/// With no Brush by default, only the outline is drawn until a Brush is assigned.
		/// </summary>
		public Brush Brush = null;
	}
	public class CircleSymbol : StyleElement
	{
		public float Left;
		public float Top;
		public float Width;
		public float Height;

		public SizeF Size { get => new SizeF(Width, Height); }
		public override PointF[] Points { get => new PointF[] { new PointF(Left, Top), new PointF(Left + Width, Top + Height) }; }

		public override void Draw(Graphics g2)
		{
			// The ellipse fits inside the Left, Top, Width, Height box; equal Width and Height
			// give a circle.
			if (Brush != null)
				g2.FillEllipse(Brush, Left, Top, Width, Height);
			if (Pen != null)
				g2.DrawEllipse(Pen, Left, Top, Width, Height);
		}

		public override object Clone()
		{
			CircleSymbol vbuffer = new CircleSymbol
			{
				Pen = (Pen)Pen?.Clone(),
				Brush = (SolidBrush)Brush?.Clone(),
				Left = Left,
				Top = Top,
				Width = Width,
				Height = Height
			};

			return vbuffer;
		}

		public Pen Pen = new Pen(Color.Black, .18f);
		public Brush Brush = null;
	}
}

namespace DxfShapes
{
	public class ComplexOutlineLayer : StyleElement
	{
		public SizeF Size { get => this.GetSize(Vertices); }
		public override PointF[] Points { get => Vertices; set => Vertices = value; }

		public override void Draw(Graphics g2)
		{
			// Unlike PenLayer, the polygon is closed from the last vertex back to the first, and
			// it can be filled as well as outlined.
			if (Brush != null)
				g2.FillPolygon(Brush, Vertices);
			if (Pen != null)
				g2.DrawPolygon(Pen, Vertices);
		}
		public override object Clone()
		{
			ComplexOutlineLayer vpolygon = new ComplexOutlineLayer
			{
				Pen = (Pen)Pen?.Clone(),
				Brush = (SolidBrush)Brush?.Clone()
			};

			if (Vertices != null)
			{
				vpolygon.Vertices = new PointF[Vertices.Count()];
				for (int i = 0; i < Vertices.Count(); i++)
					vpolygon.Vertices[i] = new PointF(Vertices[i].X, Vertices[i].Y);
			}

			return vpolygon;
		}

		public Pen Pen = new Pen(Color.Black, .18f);
		public Brush Brush = null;
		public PointF[] Vertices = null;
	}
}
