using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using App.DataBrowser;
using App.Geometry;
using NetTopologySuite.Geometries;
using SharpMap;

namespace DefaultStyles
{
	/// <summary>
	/// Base of the layer renderers. It holds the window, the layer style set (fjb), the reference
	/// style set the colours are restored from (fjc), the attributes given per layer (fjd) and the
	/// colour override (fje), and draws a geometry with the layer style of the map feature in its
	/// UserData.
	/// </summary>
	public abstract class VectorRendererBase
	{
		protected RenderOptions fja;
		protected StyleBase fjb;
		protected StyleBase fjc;
		protected Dictionary<string, List<string>> fjd;
		protected Color? fje;

		protected VectorRendererBase(RenderOptions options, StyleBase style, StyleBase referenceStyle, Dictionary<string, List<string>> attributes)
		{
			fja = options;
			fjb = style;
			fjc = referenceStyle;
			fjd = attributes;
		}

		/// <summary>
		/// One colour for every layer, or null for the reference colours; setting it recolours the
		/// style set at once.
		/// </summary>
		public Color? ColorOverride
		{
			get { return fje; }
			set
			{
				fje = value;
				ApplyColorOverride();
			}
		}

		protected abstract void ApplyColorOverride();

		public abstract void Render(MapViewport viewport, Geometry geometry, Graphics graphics);

		protected void Render(MapViewport viewport, IPuntal puntal, Graphics graphics) => RenderWithStyle(viewport, (Geometry)puntal, graphics);

		protected void Render(MapViewport viewport, ILineal lineal, Graphics graphics) => RenderWithStyle(viewport, (Geometry)lineal, graphics);

		protected void Render(MapViewport viewport, IPolygonal polygonal, Graphics graphics) => RenderWithStyle(viewport, (Geometry)polygonal, graphics);

		/// <summary>
		/// The layer style of a geometry, found by the map code of the feature in UserData (or by
		/// UserData itself when it is a text): the field of the style set named after the code, or
		/// else the style of the set whose Name is the code. Null when neither exists, and the
		/// geometry is then not drawn.
		/// </summary>
		protected virtual VectorStyle2 GetStyle(Geometry geometry)
		{
			string name = geometry?.UserData is IMapFeature feature ? feature.KodKarto?.ToString() : geometry?.UserData as string;
			if (name == null || fjb == null) return null;
			if (fjb.GetType().GetField(name) != null) return fjb.GetStyle(name);
			return fjb.GetType().GetFields().Select(f => f.GetValue(fjb)).OfType<VectorStyle2>().FirstOrDefault(style => style.Name == name);
		}

		private void RenderWithStyle(MapViewport viewport, Geometry geometry, Graphics graphics)
		{
			GetStyle(geometry)?.Render(viewport, graphics, geometry, null);
		}
	}
}
