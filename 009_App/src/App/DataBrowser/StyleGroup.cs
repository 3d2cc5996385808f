using System;
using System.Drawing;
using System.Linq;
using SharpMap;
using DefaultStyles;

namespace App.DataBrowser
{
	/// <summary>
	/// <para xml:lang="pl">Element symbolu mapy</para>
	/// <para xml:lang="en">Element of a map symbol</para>
	/// </summary>
	/// <remarks>Coordinates are in millimetres around the symbol's insertion point.</remarks>
	public abstract class StyleElement : ICloneable
	{
		/// <summary>
		/// Layer style the element belongs to; DxfLayerStyle sets it when it is built from the
		/// element's VectorStyle2, and the DXF shapes take their layer from it.
		/// </summary>
		internal DxfLayerStyle Style;

		/// <summary>
		/// Points that place the element: its vertices, or the corners of its box.
		/// </summary>
		public virtual PointF[] Points { get => null; set { } }

		public abstract void Draw(Graphics g2);

		public abstract object Clone();

		/// <summary>
		/// Width and height of the box around the given points; no points give an empty size.
		/// </summary>
		protected SizeF GetSize(PointF[] points)
		{
			if (points == null || points.Length == 0) return SizeF.Empty;
			return new SizeF(points.Max(p => p.X) - points.Min(p => p.X), points.Max(p => p.Y) - points.Min(p => p.Y));
		}
	}

	/// <summary>
	/// <para xml:lang="pl">Symbol mapy złożony z elementów</para>
	/// <para xml:lang="en">Map symbol made of elements</para>
	/// </summary>
	public class StyleGroup
	{
		/// <summary>
		/// Rotation in degrees, clockwise on the image.
		/// </summary>
		public float Rotation = 0;

		public StyleElement[] Elements = new StyleElement[0];

		/// <summary>
		/// Size of the box around all elements, in millimetres. A dot counts with its diameter.
		/// </summary>
		public SizeF Size
		{
			get
			{
				var points = (Elements ?? new StyleElement[0]).SelectMany(e => e is BrushLayer dot
					? new[] { new PointF(dot.Offset.X - dot.Size / 2, dot.Offset.Y - dot.Size / 2), new PointF(dot.Offset.X + dot.Size / 2, dot.Offset.Y + dot.Size / 2) }
					: e.Points ?? new PointF[0]).ToArray();
				if (points.Length == 0) return SizeF.Empty;
				return new SizeF(points.Max(p => p.X) - points.Min(p => p.X), points.Max(p => p.Y) - points.Min(p => p.Y));
			}
		}

		/// <summary>
		/// Draws every element at the given image position, rotated by Rotation and scaled from
		/// millimetres with the same symbol scale as VectorStyle2.GetSymbolScale.
		/// </summary>
		public void Draw(MapViewport viewport, Graphics graphics, PointF position)
		{
			if (Elements == null) return;
			float scale = (float)(2000 / viewport.GetMapScale((int)graphics.DpiX));
			var state = graphics.Save();
			graphics.TranslateTransform(position.X, position.Y);
			graphics.RotateTransform(Rotation);
			graphics.ScaleTransform(scale, scale);
			foreach (StyleElement element in Elements) element?.Draw(graphics);
			graphics.Restore(state);
		}
	}
}
