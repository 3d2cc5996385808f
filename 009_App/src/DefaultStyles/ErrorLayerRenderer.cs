/*
 * Draws error-layer geometries by sending each NetTopologySuite geometry to the point, line or
 * polygon Render overload, and splits plain geometry collections into their members first.
 * ApplyColorOverride recolours four style entries (BLAD, BLAD8010, ZAKRES, PIKIETA). It applies
 * the single colour in fje when one is set, and otherwise calls CopyColorsFrom with the same-named
 * entry of the fjc style.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using App.DataBrowser;
using GMLRejestrGruntow2.Mapa.Style;
using NetTopologySuite.Geometries;
using SharpMap;

namespace DefaultStyles
{
	public class ErrorLayerRenderer : VectorRendererBase
	{
		public StyleWarstwBlad StyleWarstw
		{
			get
			{
				// The cast holds only while fjb holds a StyleWarstwBlad, and ApplyColorOverride
				// makes the same cast.
				return (StyleWarstwBlad)fjb;
			}
			set
			{
				fjb = value;
			}
		}

		public ErrorLayerRenderer(RenderOptions options, StyleWarstwBlad style, StyleWarstwBlad referenceStyle, Dictionary<string, List<string>> attributes = null)
			: base(options, style, referenceStyle, attributes)
		{
		}

		public override void Render(MapViewport viewport, Geometry geometry, Graphics graphics)
		{
			IPuntal puntal;
			while ((puntal = (geometry as IPuntal)) != null)
			{
				Render(viewport, puntal, graphics);
				return;
			}
			ILineal lineal;
			while ((lineal = (geometry as ILineal)) != null)
			{
				Render(viewport, lineal, graphics);
				return;
			}
			IPolygonal polygonal;
			while ((polygonal = (geometry as IPolygonal)) == null)
			{
				GeometryCollection collection = geometry as GeometryCollection;
				if (collection != null)
				{
					foreach (Geometry item in (IEnumerable<Geometry>)collection.Geometries)
					{
						// Each member takes the collection's UserData, replacing its own, before
						// the recursive call, so nested collections repeat this at every level.
						item.UserData = collection.UserData;
						Render(viewport, item, graphics);
					}
				}
				break;
			}
			if (polygonal != null)
			{
				Render(viewport, polygonal, graphics);
			}
		}

		protected override void ApplyColorOverride()
		{
			StyleWarstwBlad styleWarstwBlad = (StyleWarstwBlad)fjb;
			StyleWarstwBlad styleWarstwBlad2 = (StyleWarstwBlad)fjc;
			Color? nullable = fje;
			// With no override colour, each of the four entries takes its colours from the
			// same-named entry of fjc. Otherwise fje.Value is applied to all four.
			if (!nullable.HasValue)
			{
				styleWarstwBlad.BLAD.CopyColorsFrom(styleWarstwBlad2.BLAD);
				styleWarstwBlad.BLAD8010.CopyColorsFrom(styleWarstwBlad2.BLAD8010);
				styleWarstwBlad.ZAKRES.CopyColorsFrom(styleWarstwBlad2.ZAKRES);
				styleWarstwBlad.PIKIETA.CopyColorsFrom(styleWarstwBlad2.PIKIETA);
				return;
			}
			styleWarstwBlad.BLAD.ApplyColor(fje.Value);
			styleWarstwBlad.BLAD8010.ApplyColor(fje.Value);
			styleWarstwBlad.ZAKRES.ApplyColor(fje.Value);
			styleWarstwBlad.PIKIETA.ApplyColor(fje.Value);
		}
	}
}
