using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SharpMap;
using SharpMap.Styles;
using App;
using App.Resources;
using DefaultStyles;
using DxfShapes;
using NetTopologySuite.Algorithm;
using NetTopologySuite.Geometries;

namespace App.DataBrowser
{
	using Geometry = NetTopologySuite.Geometries.Geometry;
	using Point = NetTopologySuite.Geometries.Point;
	/// <summary>
	/// <para xml:lang="pl">Styl wyświetlania geometrii</para> 
	/// <para xml:lang="en">Geometry display style</para> 
	/// </summary>	
	public partial class VectorStyle2 : ICloneable
	{
		/// <summary>
		/// <para xml:lang="pl">Klasa warstwy</para> 
		/// <para xml:lang="en">Layer class</para> 
		/// </summary>	
		public string Name;
		
		/// <summary>
		/// <para xml:lang="pl">Czy stosować uproszczone rysowanie obiektu</para> 
		/// <para xml:lang="en">Whether to use simplified rendering of the object</para> 
		/// </summary>	
		public bool SimplifiedRendering = false;
		
		/// <summary>
		/// <para xml:lang="pl">Czy oznaczać wierzchołki geometrii</para> 
		/// <para xml:lang="en">Whether to mark vertices of geometry</para> 
		/// </summary>	
		public bool ShowVertexMarkers = false;

		/// <summary>
		/// <para xml:lang="pl">Maksymalna skala, dla której wyświetlany jest obiekt</para> 
		/// <para xml:lang="en">Maximum scale, for which object is displayed</para> 
		/// </summary>	
		public double MaxVisibleScale = double.MaxValue;
		
		/// <summary>
		/// <para xml:lang="pl">Minimalna skala, dla której wyświetlany jest obiekt</para> 
		/// <para xml:lang="en">Minimal scale, for which object is displayed</para> 
		/// </summary>	
		public double MinVisibleScale = 0;

		/// <summary>
		/// <para xml:lang="pl">Pędzel do rysowania punktu</para> 
		/// <para xml:lang="en">Brush to draw point</para> 
		/// </summary>
		public Brush FillBrush = new SolidBrush(Color.Black);

		/// <summary>
		/// <para xml:lang="pl">Rozmiar punktu w milimetrach</para> 
		/// <para xml:lang="en">Point size in milimeters</para> 
		/// </summary>
		public float PointSize = 1;

		/// <summary>
		/// <para xml:lang="pl">Symbol do rysowania punktu</para> 
		/// <para xml:lang="en">Symbol to draw point</para> 
		/// </summary>		
		public StyleGroup PointSymbol = null;
		
		/// <summary>
		/// <para xml:lang="pl">Symbol do rysowania punktu w geometrii typu multipoint</para> 
		/// <para xml:lang="en">Symbol to draw point of multipoint geometry</para> 
		/// </summary>		
		public StyleGroup MultiPointSymbol = null;
		
		/// <summary>
		/// <para xml:lang="pl">Symbol rysowany w środku geometrii typu multipoint</para> 
		/// <para xml:lang="en">Symbol drawn at the centroid of multipoint geometry</para> 
		/// </summary>		
		public StyleGroup MultiPointCentroidSymbol = null;

		/// <summary>
		/// <para xml:lang="pl">Pióro do rysowania linii łączących punkty geometrii typu multipoint</para> 
		/// <para xml:lang="en">Pen to draw lines connecting points of multipoint geometry</para> 
		/// </summary>
		public Pen ConnectorPen = null;
		
		/// <summary>
		/// <para xml:lang="pl">Pióro do rysowania linii łamanej</para> 
		/// <para xml:lang="en">Pen to draw linestring</para> 
		/// </summary>
		public Pen LinePen = new Pen(Color.Black, .18f);
		
		/// <summary>
		/// <para xml:lang="pl">Symbol do rysowania linii łamanej</para> 
		/// <para xml:lang="en">Symbol to draw linestring</para> 
		/// </summary>		
		public StyleGroup LineSymbol = null;
		
		/// <summary>
		/// <para xml:lang="pl">Symbol do rysowania środka linii łamanej</para> 
		/// <para xml:lang="en">Symbol to draw centroid of a linestring</para> 
		/// </summary>		
		public StyleGroup LineCentroidSymbol = null;
		
		/// <summary>
		/// <para xml:lang="pl">Symbol do rysowania obu końców linii łamanej</para> 
		/// <para xml:lang="en">Symbol to draw both ends of a linestring</para> 
		/// </summary>		
		public StyleGroup EndpointSymbol = null;
		
		/// <summary>
		/// <para xml:lang="pl">Symbol do rysowania punktu początkowego linii łamanej</para> 
		/// <para xml:lang="en">Symbol to draw starting point of a linestring</para> 
		/// </summary>		
		public StyleGroup StartSymbol = null;
		
		/// <summary>
		/// <para xml:lang="pl">Symbol do rysowania punktu końcowego linii łamanej</para> 
		/// <para xml:lang="en">Symbol to draw ending point of a linestring</para> 
		/// </summary>		
		public StyleGroup EndSymbol = null;
		
		public StyleGroup LeadSymbol = null;
		
		public StyleGroup TrailSymbol = null;
		
		public StyleGroup FirstVertexSymbol = null;
		
		/// <summary>
		/// <para xml:lang="pl">Symbol do rysowania wierzchołków linii łamanej</para> 
		/// <para xml:lang="en">Symbol to draw vertices of a linestring</para> 
		/// </summary>		
		public StyleGroup VertexSymbol = null;

		/// <summary>
		/// <para xml:lang="pl">Szerokość buforu w milimetrach</para> 
		/// <para xml:lang="en">Buffer width in milimeters</para> 
		/// </summary>
		public float BufferDistance = 0;
		
		/// <summary>
		/// <para xml:lang="pl">Pędzel do rysowania obszaru na mapie w geometrii typu polygon</para> 
		/// <para xml:lang="en">Brush to draw mapping areas of a polygon geometry</para> 
		/// </summary>
		public Brush PolygonFillBrush = null;
		
		/// <summary>
		/// <para xml:lang="pl">Pióro do rysowania obrysu figury</para> 
		/// <para xml:lang="en">Pen to draw outline of a shape</para> 
		/// </summary>
		public Pen PolygonOutlinePen = new Pen(Color.Black, .18f);
		
		/// <summary>
		/// <para xml:lang="pl">Pędzel do rysowania buforu</para> 
		/// <para xml:lang="en">Brush to draw buffer</para> 
		/// </summary>
		public Brush BufferFillBrush = null;
		
		/// <summary>
		/// <para xml:lang="pl">Pióro do rysowania obrysu buforu</para> 
		/// <para xml:lang="en">Pen to draw outline of buffer</para> 
		/// </summary>
		public Pen BufferPen = new Pen(Color.Black, .18f);

		/// <summary>
		/// <para xml:lang="pl">Czy wyświetlać opisy obiektów</para> 
		/// <para xml:lang="en">Whether to display object labels</para> 
		/// </summary>		
		public bool ShowDecorators = true;

		/// <summary>
		/// <para xml:lang="pl">Skala, dla której tekst na mapie ma prawdziwy rozmiar</para> 
		/// <para xml:lang="en">Scale, for which map labels have real world size</para> 
		/// </summary>
		public double DefaultScaleLimit = 10000d;
		
		/// <summary>
		/// <para xml:lang="pl">Przesunięcie tekstu na mapie względem obiektu</para> 
		/// <para xml:lang="en">Translation of map labels</para> 
		/// </summary>
		public double MinScaleLimit = 0;

		/// <summary>
		/// <para xml:lang="pl">Pędzel do rysowania tekstu na mapie</para> 
		/// <para xml:lang="en">Brush to render map text</para> 
		/// </summary>
		public Brush LabelBrush = new SolidBrush(Color.Black);

		/// <summary>
		/// <para xml:lang="pl">Rodzina czcionki do wyświetlania opisów</para> 
		/// <para xml:lang="en">Font family to display labels</para> 
		/// </summary>
		public FontFamily LabelFontFamily = new FontFamily(StringTable.DefaultFontName());
		
		/// <summary>
		/// <para xml:lang="pl">Styl czcionki do wyświetlania opisów</para> 
		/// <para xml:lang="en">Font style to display labels</para> 
		/// </summary>
		public FontStyle LabelFontStyle = FontStyle.Regular;
		
		/// <summary>
		/// <para xml:lang="pl">Wielkość czcionki w milimetrach</para> 
		/// <para xml:lang="en">Font size in milimeters</para> 
		/// </summary>
		public float LabelSpacing = 2;
		
		/// <summary>
		/// <para xml:lang="pl">Przesunięcie tekstu</para> 
		/// <para xml:lang="en">Text offset</para> 
		/// </summary>
		public PointF LabelOffset = new PointF(0, 0);
		
		/// <summary>
		/// <para xml:lang="pl">Wyrównanie poziome tekstu</para> 
		/// <para xml:lang="en">Horizontal alignment of text</para> 
		/// </summary>
		public LabelStyle.HorizontalAlignmentEnum LabelHorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Center;
		
		/// <summary>
		/// <para xml:lang="pl">Wyrównanie pionowe tekstu</para> 
		/// <para xml:lang="en">Vertical alignment of text</para> 
		/// </summary>
		public LabelStyle.VerticalAlignmentEnum LabelVerticalAlignment = LabelStyle.VerticalAlignmentEnum.Middle;
		
		/// <summary>
		/// <para xml:lang="pl">Domyślny konstruktor klasy</para>
		/// <para xml:lang="en">Default class constructor</para> 
		/// </summary>
		/// <param name="name"><para xml:lang="pl">Klasa warstwy</para> <para xml:lang="en">Layer class</para></param>
		public VectorStyle2(string name)
		{
			// All other settings keep their field defaults, such as black pens of width 0.18 and
			// labels enabled.
			Name = name;
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja kopiująca obiekt stylu symbolu</para>
		/// <para xml:lang="en">Function to copy style object of symbol</para> 
		/// </summary>
		/// <param name="symbol"><para xml:lang="pl">Symbol</para> <para xml:lang="en">Symbol</para></param>
		/// <returns><para xml:lang="pl">Kopia obiektu</para> <para xml:lang="en">Object copy</para></returns>
		private StyleGroup CopySymbol(StyleGroup symbol)
		{			
			// A null symbol stays null in the copy. A non-null symbol gets a new StyleGroup with
			// each element cloned, so recolouring the copy leaves the original untouched.
			if (symbol == null) return null;
			StyleGroup copy = new StyleGroup();			
			copy.Rotation = symbol.Rotation;
			// Only Rotation and the element array are copied. Any other StyleGroup state keeps the
			// new instance's defaults.
			copy.Elements = new StyleElement[symbol.Elements.Count()];
			for (int i = 0; i < symbol.Elements.Count(); i++)
				copy.Elements[i] = (StyleElement)symbol.Elements[i].Clone();
			return copy;
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja kopiująca obiekt</para>
		/// <para xml:lang="en">Function to copy the object</para> 
		/// </summary>
		/// <returns><para xml:lang="pl">Kopia obiektu</para> <para xml:lang="en">Object copy</para></returns>
		public virtual object Clone()
		{
			// Brushes, pens and symbols are cloned so that ApplyColor on the copy does not
			// recolour the original style. The brush casts assume every non-null brush is a
			// SolidBrush; otherwise an InvalidCastException is thrown.
			VectorStyle2 copy = new VectorStyle2(Name);
			copy.SimplifiedRendering = SimplifiedRendering;
			copy.ShowVertexMarkers = ShowVertexMarkers;
			copy.MaxVisibleScale = MaxVisibleScale;
			copy.MinVisibleScale = MinVisibleScale;
			copy.PointSize = PointSize;
			copy.FillBrush = (SolidBrush)FillBrush?.Clone();
			copy.PointSymbol = CopySymbol(PointSymbol);
			copy.MultiPointSymbol = CopySymbol(MultiPointSymbol);
			copy.MultiPointCentroidSymbol = CopySymbol(MultiPointCentroidSymbol);
			copy.ConnectorPen = (Pen)ConnectorPen?.Clone();
			copy.LinePen = (Pen)LinePen?.Clone();
			copy.LineSymbol = CopySymbol(LineSymbol);
			copy.LineCentroidSymbol = CopySymbol(LineCentroidSymbol);
			copy.EndpointSymbol = CopySymbol(EndpointSymbol);
			copy.StartSymbol = CopySymbol(StartSymbol);
			copy.EndSymbol = CopySymbol(EndSymbol);
			copy.PolygonFillBrush = (SolidBrush)PolygonFillBrush?.Clone();
			copy.PolygonOutlinePen = (Pen)PolygonOutlinePen?.Clone();
			copy.LeadSymbol = CopySymbol(LeadSymbol);
			copy.TrailSymbol = CopySymbol(TrailSymbol);
			copy.FirstVertexSymbol = CopySymbol(FirstVertexSymbol);
			copy.VertexSymbol = CopySymbol(VertexSymbol);
			copy.BufferDistance = BufferDistance;
			copy.BufferFillBrush = (SolidBrush)BufferFillBrush?.Clone();
			copy.BufferPen = (Pen)BufferPen?.Clone();
			copy.ShowDecorators = ShowDecorators;
			copy.DefaultScaleLimit = this.DefaultScaleLimit;
			copy.MinScaleLimit = MinScaleLimit;
			copy.LabelBrush = (SolidBrush)LabelBrush?.Clone();
			// A new FontFamily is created from the name rather than sharing the instance, because
			// FontFamily is disposable.
			copy.LabelFontFamily = new FontFamily(this.LabelFontFamily.Name);
			copy.LabelFontStyle = LabelFontStyle;
			copy.LabelSpacing = LabelSpacing;
			// PointF is a value type. Creating a new one here is the same as assigning it.
			copy.LabelOffset = new PointF(LabelOffset.X, LabelOffset.Y);
			copy.LabelHorizontalAlignment = LabelHorizontalAlignment;
			copy.LabelVerticalAlignment = LabelVerticalAlignment;
			return copy;
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja zmieniająca kolory symbolu na podany wykorzystywana do edycji zaznaczenia</para>
		/// <para xml:lang="en">Function to modify colors of symbol, which is used to modify selection</para>
		/// </summary>
		/// <param name="color"><para xml:lang="pl">Kolor do wykorzystania</para> <para xml:lang="en">Color to use</para></param>
		public void ApplyColor(Color color)
		{
			// Any exception, for example a non-solid brush failing the cast, stops recolouring at
			// that point. Earlier changes stay applied and no error is reported.
			try
			{
				// Colours that are fully transparent or exactly white are left as they are. This
				// keeps invisible parts and white knockouts or halos intact while everything else
				// takes the selection colour.
				if (FillBrush != null && ((SolidBrush)FillBrush).Color.A != 0 && ((SolidBrush)FillBrush).Color != Color.White) ((SolidBrush)FillBrush).Color = color;
				ApplySymbolColor(PointSymbol, color);
				ApplySymbolColor(MultiPointSymbol, color);
				ApplySymbolColor(MultiPointCentroidSymbol, color);
				if (ConnectorPen != null && ConnectorPen.Color.A != 0 && ConnectorPen.Color != Color.White) ConnectorPen.Color = color;
				if (LinePen != null && LinePen.Color.A != 0 && LinePen.Color != Color.White) LinePen.Color = color;
				ApplySymbolColor(LineSymbol, color);
				ApplySymbolColor(LineCentroidSymbol, color);
				ApplySymbolColor(EndpointSymbol, color);
				ApplySymbolColor(StartSymbol, color);
				ApplySymbolColor(EndSymbol, color);
				// The polygon fill keeps its own alpha and takes only RGB from the new colour, so
				// a translucent fill stays translucent when selected.
				if (PolygonFillBrush != null && ((SolidBrush)PolygonFillBrush).Color.A != 0 && ((SolidBrush)PolygonFillBrush).Color != Color.White) ((SolidBrush)PolygonFillBrush).Color = Color.FromArgb(((SolidBrush)PolygonFillBrush).Color.A, color.R, color.G, color.B);
				if (PolygonOutlinePen != null && PolygonOutlinePen.Color.A != 0 && PolygonOutlinePen.Color != Color.White) PolygonOutlinePen.Color = color;
				ApplySymbolColor(LeadSymbol, color);
				ApplySymbolColor(TrailSymbol, color);
				ApplySymbolColor(FirstVertexSymbol, color);
				ApplySymbolColor(VertexSymbol, color);
				if (BufferFillBrush != null && ((SolidBrush)BufferFillBrush).Color.A != 0 && ((SolidBrush)BufferFillBrush).Color != Color.White) ((SolidBrush)BufferFillBrush).Color = color;
				if (BufferPen != null && BufferPen.Color.A != 0 && BufferPen.Color != Color.White) BufferPen.Color = color;
				if (LabelBrush != null && ((SolidBrush)LabelBrush).Color.A != 0 && ((SolidBrush)LabelBrush).Color != Color.White) ((SolidBrush)LabelBrush).Color = color;
			}
			catch
			{
				return;
			}
		}
		
		/// <summary>
		/// <para xml:lang="pl">Funkcja zmieniająca kolory symbolu na rzecz wzoru</para>
		/// <para xml:lang="en">Function to modify colors of symbol to template</para>
		/// </summary>
		/// <param name="template"><para xml:lang="pl">Wzór do wykorzystania</para> <para xml:lang="en">Template to use</para></param>
		public void CopyColorsFrom(VectorStyle2 template)
		{
			// As in ApplyColor, a failure part way through leaves the earlier colours copied and
			// is swallowed.
			try
			{
				// Only non-transparent targets are overwritten, so parts hidden in this style stay
				// hidden. White is not excluded here, unlike in ApplyColor.
				if (template.FillBrush != null && FillBrush != null && ((SolidBrush)FillBrush).Color.A != 0) ((SolidBrush)FillBrush).Color = ((SolidBrush)template.FillBrush).Color;
				CopySymbolColors(PointSymbol, template.PointSymbol);
				CopySymbolColors(MultiPointSymbol, template.MultiPointSymbol);
				CopySymbolColors(MultiPointCentroidSymbol, template.MultiPointCentroidSymbol);
				if (template.ConnectorPen != null && ConnectorPen != null && ConnectorPen.Color.A != 0) ConnectorPen.Color = template.ConnectorPen.Color;
				if (template.LinePen != null && LinePen != null && LinePen.Color.A != 0) LinePen.Color = template.LinePen.Color;
				CopySymbolColors(LineSymbol, template.LineSymbol);
				CopySymbolColors(LineCentroidSymbol, template.LineCentroidSymbol);
				CopySymbolColors(EndpointSymbol, template.EndpointSymbol);
				CopySymbolColors(StartSymbol, template.StartSymbol);
				CopySymbolColors(EndSymbol, template.EndSymbol);
				if (template.PolygonFillBrush != null && PolygonFillBrush != null && ((SolidBrush)PolygonFillBrush).Color.A != 0) ((SolidBrush)PolygonFillBrush).Color = ((SolidBrush)template.PolygonFillBrush).Color;
				if (template.PolygonOutlinePen != null && PolygonOutlinePen != null && PolygonOutlinePen.Color.A != 0) PolygonOutlinePen.Color = template.PolygonOutlinePen.Color;
				CopySymbolColors(LeadSymbol, template.LeadSymbol);
				CopySymbolColors(TrailSymbol, template.TrailSymbol);
				CopySymbolColors(FirstVertexSymbol, template.FirstVertexSymbol);
				CopySymbolColors(VertexSymbol, template.VertexSymbol);
				if (template.BufferFillBrush != null && BufferFillBrush != null && ((SolidBrush)BufferFillBrush).Color.A != 0) ((SolidBrush)BufferFillBrush).Color = ((SolidBrush)template.BufferFillBrush).Color;
				if (template.BufferPen != null && BufferPen != null && BufferPen.Color.A != 0) BufferPen.Color = template.BufferPen.Color;
				if (template.LabelBrush != null && LabelBrush != null && ((SolidBrush)LabelBrush).Color.A != 0) ((SolidBrush)LabelBrush).Color = ((SolidBrush)template.LabelBrush).Color;
			}
			catch
			{
				return;
			}
		}
		
		/// <summary>
		/// <para xml:lang="pl">Funkcja zmieniająca kolory symbolu na podany</para>
		/// <para xml:lang="en">Function to modify colors of symbol to given color</para>
		/// </summary>
		/// <param name="symbol"><para xml:lang="pl">Symbol</para> <para xml:lang="en">Symbol</para></param>
		/// <param name="color"><para xml:lang="pl">Kolor do wykorzystania</para> <para xml:lang="en">Color to use</para></param>
		private void ApplySymbolColor(StyleGroup symbol, Color color)
		{
			// Symbols without elements are skipped. Element types not listed below keep their
			// colours.
			if (symbol?.Elements == null) return;
			foreach (StyleElement element in symbol.Elements)
			{
				switch (element)
				{
					case BrushLayer brushLayer:
						if (brushLayer.Brush != null && ((SolidBrush)brushLayer.Brush).Color.A != 0 && ((SolidBrush)brushLayer.Brush).Color != Color.White) ((SolidBrush)brushLayer.Brush).Color = color;
						break;
					case PenLayer penLayer:
						if (penLayer.Pen != null && penLayer.Pen.Color.A != 0 && penLayer.Pen.Color != Color.White) penLayer.Pen.Color = color;
						break;
					case ArcSymbol arc:
						if (arc.Pen != null && arc.Pen.Color.A != 0 && arc.Pen.Color != Color.White) arc.Pen.Color = color;
						break;
					case CircleSymbol circle:
						if (circle.Pen != null && circle.Pen.Color.A != 0 && circle.Pen.Color != Color.White) circle.Pen.Color = color;
						if (circle.Brush != null && ((SolidBrush)circle.Brush).Color.A != 0 && ((SolidBrush)circle.Brush).Color != Color.White) ((SolidBrush)circle.Brush).Color = color;
						break;
					case OutlinedFillLayer outlinedFill:
						if (outlinedFill.Pen != null && outlinedFill.Pen.Color.A != 0 && outlinedFill.Pen.Color != Color.White) outlinedFill.Pen.Color = color;
						if (outlinedFill.Brush != null && ((SolidBrush)outlinedFill.Brush).Color.A != 0 && ((SolidBrush)outlinedFill.Brush).Color != Color.White) ((SolidBrush)outlinedFill.Brush).Color = color;
						break;
					case ComplexOutlineLayer complexOutline:
						if (complexOutline.Pen != null && complexOutline.Pen.Color.A != 0 && complexOutline.Pen.Color != Color.White) complexOutline.Pen.Color = color;
						if (complexOutline.Brush != null && ((SolidBrush)complexOutline.Brush).Color.A != 0 && ((SolidBrush)complexOutline.Brush).Color != Color.White) ((SolidBrush)complexOutline.Brush).Color = color;
						break;
				}
			}
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja zmieniająca kolory symbolu na kolory innego symbolu</para>
		/// <para xml:lang="en">Function to modify colors of symbol to colors of another symbol</para>
		/// </summary>
		/// <param name="symbol"><para xml:lang="pl">Symbol</para> <para xml:lang="en">Symbol</para></param>
		/// <param name="template"><para xml:lang="pl">Symbol, którego kolory mają być wykorzystane</para> <para xml:lang="en">Symbol, whose colors are to be used</para></param>
		private void CopySymbolColors(StyleGroup symbol, StyleGroup template)
		{
			if (symbol?.Elements == null) return;
			// Elements are matched by index, so the template symbol must have at least as many
			// elements, with the same types in the same order. Otherwise the cast or index fails,
			// and the caller's catch ends the copy.
			for (int i = 0; i < symbol.Elements.Count(); i++)
			{
				StyleElement element = symbol.Elements[i];				
				StyleElement source = template.Elements[i];
				switch (element)
				{
					case BrushLayer brushLayer:
						if (brushLayer.Brush != null && ((SolidBrush)brushLayer.Brush).Color.A != 0) ((SolidBrush)brushLayer.Brush).Color = ((SolidBrush)((BrushLayer)source).Brush).Color;
						break;
					case PenLayer penLayer:
						if (penLayer.Pen != null && penLayer.Pen.Color.A != 0) penLayer.Pen.Color = ((PenLayer)source).Pen.Color;
						break;
					case ArcSymbol arc:
						if (arc.Pen != null && arc.Pen.Color.A != 0) arc.Pen.Color = ((ArcSymbol)source).Pen.Color;
						break;
					case CircleSymbol circle:
						if (circle.Pen != null && circle.Pen.Color.A != 0) circle.Pen.Color = ((CircleSymbol)source).Pen.Color;
						if (circle.Brush != null && ((SolidBrush)circle.Brush).Color.A != 0) ((SolidBrush)circle.Brush).Color = ((SolidBrush)((CircleSymbol)source).Brush).Color;
						break;
					case OutlinedFillLayer outlinedFill:
						if (outlinedFill.Pen != null && outlinedFill.Pen.Color.A != 0) outlinedFill.Pen.Color = ((OutlinedFillLayer)source).Pen.Color;
						if (outlinedFill.Brush != null && ((SolidBrush)outlinedFill.Brush).Color.A != 0) ((SolidBrush)outlinedFill.Brush).Color = ((SolidBrush)((OutlinedFillLayer)source).Brush).Color;
						break;
					case ComplexOutlineLayer complexOutline:
						if (complexOutline.Pen != null && complexOutline.Pen.Color.A != 0) complexOutline.Pen.Color = ((ComplexOutlineLayer)source).Pen.Color;
						if (complexOutline.Brush != null && ((SolidBrush)complexOutline.Brush).Color.A != 0) ((SolidBrush)complexOutline.Brush).Color = ((SolidBrush)((ComplexOutlineLayer)source).Brush).Color;
						break;
				}
			}
		}
		
		/// <summary>
		/// <para xml:lang="pl">Funkcja wyznaczająca skalę symbolu na mapie</para>
		/// <para xml:lang="en">Function to calculate symbol scale on map</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Obiekt widokowy mapy</para> <para xml:lang="en">Map viewport object</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <returns><para xml:lang="pl">Skala symbolu</para> <para xml:lang="en">Symbol scale</para></returns>
		public double GetSymbolScale(MapViewport viewport, Graphics graphics) => 2000 / viewport.GetMapScale((int)graphics.DpiX);
		
		/// <summary>
		/// <para xml:lang="pl">Funkcja zwracająca prostokąt</para>
		/// <para xml:lang="en">Function to get rectangle</para>
		/// </summary>
		/// <param name="points"><para xml:lang="pl">Wierzchołki</para> <para xml:lang="en">Vertices</para></param>
		/// <returns><para xml:lang="pl">Prostokąt</para> <para xml:lang="en">Rectangle</para></returns>
		protected RectangleF GetBounds(PointF[] points)
		{
			float x1 = points.Length > 0 ? points[0].X : 0, x2 = x1, y1 = points.Length > 0 ? points[0].Y : 0, y2 = y1;
			foreach (PointF point in points)
			{
				x1 = Math.Min(x1, point.X);
				x2 = Math.Max(x2, point.X);
				y1 = Math.Min(y1, point.Y);
				y2 = Math.Max(y2, point.Y);
			}
			float width = x2 - x1, height = y2 - y1;
			return new RectangleF(x1, y1, width, height);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja obracająca punkty o podany kąt</para>
		/// <para xml:lang="en">Function to rotate points by given angle</para>
		/// </summary>
		/// <param name="angle"><para xml:lang="pl">Kąt</para> <para xml:lang="en">Angle</para></param>
		/// <param name="center"><para xml:lang="pl">Punkt, wokół którego obracane są wierzchołki</para> <para xml:lang="en">Point, around which vertices are rotated</para></param>
		/// <param name="points"><para xml:lang="pl">Wierzchołki do obrócenia</para> <para xml:lang="en">Vertices to rotate</para></param>
		/// <returns><para xml:lang="pl">Obrócone wierzchołki</para> <para xml:lang="en">Rotated vertices</para></returns>
		protected PointF[] RotatePoints(float angle, PointF center, PointF[] points)
		{
			// The points are rotated about the centre by the angle in degrees, counter-clockwise
			// in a y-up frame. For example, (1,0) rotated 90° about (0,0) gives (0,1). The
			// calculation is done in float, so small rounding errors are possible.
			var rotated = new List<PointF>();
			var radians = (float)(angle * Math.PI / 180);
			var sin = (float)Math.Sin(radians);
			var cos = (float)Math.Cos(radians);
			foreach (PointF point in points) rotated.Add(new PointF(cos * (point.X - center.X) - sin * (point.Y - center.Y) + center.X, sin * (point.X - center.X) + cos * (point.Y - center.Y) + center.Y));
			return rotated.ToArray();
		}
		
		/// <summary>
		/// <para xml:lang="pl">Funkcja obracająca punkty o podany kąt</para>
		/// <para xml:lang="en">Function to rotate points by given angle</para>
		/// </summary>
		/// <param name="angle"><para xml:lang="pl">Kąt</para> <para xml:lang="en">Angle</para></param>
		/// <param name="center"><para xml:lang="pl">Punkt, wokół którego obracane są wierzchołki</para> <para xml:lang="en">Point, around which vertices are rotated</para></param>
		/// <param name="coordinates"><para xml:lang="pl">Wierzchołki do obrócenia</para> <para xml:lang="en">Vertices to rotate</para></param>
		/// <returns><para xml:lang="pl">Obrócone wierzchołki</para> <para xml:lang="en">Rotated vertices</para></returns>
		protected internal static Coordinate[] RotateCoordinates(double angle, Coordinate center, Coordinate[] coordinates)
		{
			// This is the same rotation as RotatePoints, done in double on world coordinates. The
			// result is a new array and the input is left unchanged.
			var rotated = new List<Coordinate>();
			var radians = angle * Math.PI / 180;
			var sin = Math.Sin(radians);
			var cos = Math.Cos(radians);
			foreach (Coordinate coordinate in coordinates) rotated.Add(new Coordinate(cos * (coordinate.X - center.X) - sin * (coordinate.Y - center.Y) + center.X, sin * (coordinate.X - center.X) + cos * (coordinate.Y - center.Y) + center.Y));
			return rotated.ToArray();
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię</para>
		/// <para xml:lang="en">Function to draw geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="geometry"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public void Render(MapViewport viewport, Graphics graphics, Geometry geometry, IEnumerable<MapLabel> labels)
		{
			// Simplified mode always turns off anti-aliasing for shapes, whatever the application
			// setting, and uses anti-aliased text. Normal mode follows the setting for shapes and
			// uses grid-fitted single-bit text.
			graphics.SmoothingMode = SimplifiedRendering ? SmoothingMode.None : AppSettings.Default.Mapa_Antyaliasing ? SmoothingMode.AntiAlias : SmoothingMode.None;
			graphics.TextRenderingHint = SimplifiedRendering ? System.Drawing.Text.TextRenderingHint.AntiAlias : System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
			// The map scale is read at the device's horizontal DPI. Objects outside the range from
			// MinVisibleScale to MaxVisibleScale are skipped completely, including labels and
			// vertex markers. Both limits count as visible.
			if (viewport.GetMapScale((int)graphics.DpiX) < MinVisibleScale || viewport.GetMapScale((int)graphics.DpiX) > MaxVisibleScale) return;
			switch (geometry)
			{
				case Point point when SimplifiedRendering:
					RenderPointSimplified(viewport, graphics, point, labels);
					break;
				case Point point:
					RenderPoint(viewport, graphics, point, labels);
					break;
				case MultiPoint multiPoint when SimplifiedRendering:
					RenderMultiPointSimplified(viewport, graphics, multiPoint, labels);
					break;
				case MultiPoint multiPoint:
					RenderMultiPoint(viewport, graphics, multiPoint, labels);
					break;
				case LineString line when SimplifiedRendering:
					RenderLineStringSimplified(viewport, graphics, line, labels);
					break;
				case LineString line:
					RenderLineString(viewport, graphics, line, labels);
					break;
				case MultiLineString multiLine when SimplifiedRendering:
					RenderMultiLineStringSimplified(viewport, graphics, multiLine, labels);
					break;
				case MultiLineString multiLine:
					RenderMultiLineString(viewport, graphics, multiLine, labels);
					break;
				case Polygon polygon when SimplifiedRendering:
					RenderPolygonSimplified(viewport, graphics, polygon, labels);
					break;
				case Polygon polygon:
					RenderPolygon(viewport, graphics, polygon, labels);
					break;
				case MultiPolygon multiPolygon when SimplifiedRendering:
					RenderMultiPolygonSimplified(viewport, graphics, multiPolygon, labels);
					break;
				case MultiPolygon multiPolygon:
					RenderMultiPolygon(viewport, graphics, multiPolygon, labels);
					break;
				// Geometry collections come after every specific type because multi-geometries
				// also implement GeometryCollection. If this case were moved up, it would catch
				// them first and skip their dedicated renderers.
				case GeometryCollection collection:
					foreach (Geometry part in collection.Geometries)
					{
						// Each part is given the collection's UserData before the recursive Render
						// call, so any code that reads UserData from the part sees the parent's
						// value. This overwrites whatever UserData the part already had.
						part.UserData = collection.UserData;
						// The recursive call checks the scale limits again and may draw vertex
						// markers for each part. The outer call can then draw markers for the
						// whole collection as well.
						Render(viewport, graphics, part, labels);
					}
					break;
			}
			// Vertex markers are drawn after the geometry so they appear on top. They are drawn in
			// both normal and simplified mode.
			if (ShowVertexMarkers) DrawVertexMarkers(viewport, graphics, geometry);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu punkt</para>
		/// <para xml:lang="en">Function to draw point geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="point"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderPoint(MapViewport viewport, Graphics graphics, Point point, IEnumerable<MapLabel> labels)
		{
			if (point == null) return;
			double scale = GetSymbolScale(viewport, graphics);
			PointF position = viewport.WorldToImage(point.Coordinate);
			// The filled dot is drawn only when no PointSymbol is set. With a symbol, the symbol
			// replaces the dot.
			if (FillBrush != null && PointSize > 0 && PointSymbol == null)
			{
				// PointSize is in millimetres at the reference scale. Multiplying it by the symbol
				// scale gives the diameter in image units, and the ellipse is centred on the point
				// by subtracting half of that size.
				float size = (float)(PointSize * scale);
				graphics.FillEllipse(FillBrush, position.X - (size / 2), position.Y - (size / 2), size, size);
			}
			// The buffer is drawn after the dot but before the symbols, so the symbols stay on top
			// of the buffer fill.
			if (BufferDistance != 0) DrawBuffer(viewport, graphics, point);
			PointSymbol?.Draw(viewport, graphics, position);
			VertexSymbol?.Draw(viewport, graphics, position);
			if (ShowDecorators && labels != null) foreach (MapLabel label in labels) label.Draw(viewport, graphics, point.Coordinate, this);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu multipunkt</para>
		/// <para xml:lang="en">Function to draw multipoint geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="multiPoint"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderMultiPoint(MapViewport viewport, Graphics graphics, MultiPoint multiPoint, IEnumerable<MapLabel> labels)
		{
			if (ConnectorPen != null)
			{
				var connectors = new List<LineString>();
				// Every pair of points is joined once (i < j), so n points give n·(n-1)/2
				// connectors. For example, 4 points give 6 lines.
				for (int i = 0; i < multiPoint.NumGeometries; i++)
					for (int j = i + 1; j < multiPoint.NumGeometries; j++)
						connectors.Add(new LineString(new Coordinate[] { new Coordinate(((Point)multiPoint.Geometries[i]).X, ((Point)multiPoint.Geometries[i]).Y), new Coordinate(((Point)multiPoint.Geometries[j]).X, ((Point)multiPoint.Geometries[j]).Y) }));
				LineString[] lines = connectors.ToArray();
				MultiLineString multiLine = new MultiLineString(lines);
				// LinePen is swapped for ConnectorPen only while the connectors are drawn, and
				// then put back. RenderMultiLineString has no pen parameter, so this swap is how
				// it picks up the connector colour. An exception between the two assignments would
				// leave ConnectorPen in LinePen.
				Pen linePen = LinePen;
				LinePen = ConnectorPen;
				// The labels are passed through here, so RenderLineString also draws them at each
				// connector.
				RenderMultiLineString(viewport, graphics, multiLine, labels);
				LinePen = linePen;
			}
			// The plain point style is used only when neither multipoint symbol is set. Labels are
			// passed as null here, so each point does not repeat them. They are drawn once at the
			// centroid below.
			if (MultiPointSymbol == null && MultiPointCentroidSymbol == null)
				foreach (Point point in multiPoint.Geometries) RenderPoint(viewport, graphics, point, null);
			else
			{
				if (MultiPointSymbol != null) foreach (Point point in multiPoint.Geometries) MultiPointSymbol.Draw(viewport, graphics, viewport.WorldToImage(point.Coordinate));
				// The centroid symbol is drawn at the multipoint's centroid, which need not
				// coincide with any of its points.
				if (MultiPointCentroidSymbol != null) MultiPointCentroidSymbol.Draw(viewport, graphics, viewport.WorldToImage(((Geometry)multiPoint.Centroid).Coordinate));
			}
			if (ShowDecorators && labels != null) foreach (MapLabel label in labels) label.Draw(viewport, graphics, ((Geometry)multiPoint.Centroid).Coordinate, this);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu punkt w trybie uproszczonym</para>
		/// <para xml:lang="en">Function to draw point geometry in simplified mode</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="point"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		private void RenderPointSimplified(MapViewport viewport, Graphics graphics, Point point, IEnumerable<MapLabel> labels)
		{
			if (point == null) return;
			// Simplified mode ignores the map scale and sizes the dot from DPI alone. For example,
			// at 96 DPI the factor is 96 / 18 = 5.33, so a 1 mm point becomes about 5.3 pixels at
			// any zoom.
			double scale = graphics.DpiX / 18f;
			PointF position = viewport.WorldToImage(point.Coordinate);
			if (FillBrush != null && PointSize > 0)
			{
				float size = (float)(PointSize * scale);
				graphics.FillEllipse(FillBrush, position.X - (size / 2), position.Y - (size / 2), size, size);
			}
			if (ShowDecorators && labels != null) foreach (MapLabel label in labels) label.DrawCompact(viewport, graphics, point.Coordinate, this);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu multipunkt w trybie uproszczonym</para>
		/// <para xml:lang="en">Function to draw multipoint geometry in simplified mode</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="multiPoint"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		private void RenderMultiPointSimplified(MapViewport viewport, Graphics graphics, MultiPoint multiPoint, IEnumerable<MapLabel> labels)
		{
			// Labels are passed to every point, so in simplified mode each point of a multipoint
			// is labelled separately.
			foreach (Point point in multiPoint?.Geometries) RenderPointSimplified(viewport, graphics, point, labels);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu linia</para>
		/// <para xml:lang="en">Function to draw linestring geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="line"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderLineString(MapViewport viewport, Graphics graphics, LineString line, IEnumerable<MapLabel> labels)
		{
			if (line == null) return;
			double scale = GetSymbolScale(viewport, graphics);
			var points = new List<PointF>();
			// All vertices are projected to image coordinates once. Every later step on this line
			// works in image space.
			for (int i = 0; i < line.Coordinates.Count(); i++) points.Add(viewport.WorldToImage(new Coordinate(line.Coordinates[i].X, line.Coordinates[i].Y)));
			if (LinePen != null && LinePen.Width > 0 && LineSymbol == null)
			{
				float width = (float)(LinePen.Width * scale);
				var pen = new Pen(LinePen.Color, width);
				// GDI+ measures dash lengths in multiples of pen width. The stored pattern is
				// divided by the stored width so the dashes keep the same relative proportions
				// after the pen is rescaled. For example, a pattern {0.5, 0.25} with width 0.25
				// becomes {2, 1}.
				if (LinePen.DashStyle != DashStyle.Solid)
				{
					var pattern = new float[LinePen.DashPattern.Count()];
					for (int i = 0; i < LinePen.DashPattern.Count(); i++) pattern[i] = LinePen.DashPattern[i] / LinePen.Width;
					// A pattern containing any zero value is not assigned at all, so the scaled
					// pen keeps its default solid style.
					if (!pattern.Any(value => value == 0)) pen.DashPattern = pattern;
				}
				graphics.DrawLines(pen, points.ToArray());
				// A new pen is created for every line because the width depends on the current
				// scale. It is disposed here so GDI handles are not held between draws.
				pen.Dispose();
			}
			else if (LineSymbol != null)
			{
				// Each segment is stroked separately with its own rotated texture, so the symbol
				// pattern follows the direction of that segment.
				for (int i = 0; i < points.Count() - 1; i++)
				{
					PointF start = points[i];
					PointF end = points[i + 1];
					float angle = (float)AngleUtility.ToDegrees(AngleUtility.Angle(new Coordinate(start.X, start.Y), new Coordinate(end.X, end.Y)));
					// The texture is rebuilt for every segment at the current scale. It is null
					// when the scaled symbol would be 1 pixel or less in either dimension.
					TextureBrush texture = CreateTextureBrush(viewport, graphics, LineSymbol);
					if (texture != null)
					{
						// The texture is shifted down by half the symbol height so that the
						// pattern is centred across the stroke rather than starting at the line.
						texture.TranslateTransform(0, (float)(LineSymbol.Size.Height / 2f * scale));
						float width = (float)(LineSymbol.Size.Height * scale);
						var pen = new Pen(texture, width);
						var origin = new PointF(start.X, start.Y);
						// The graphics origin is moved to the segment start and rotated by the
						// segment angle. The end point is rotated back by the same angle around
						// the start, which places it on the local x axis. The segment is then
						// drawn horizontally, aligned with the texture.
						graphics.TranslateTransform(origin.X, origin.Y);
						graphics.RotateTransform(angle);
						PointF rotatedEnd = RotatePoints(-angle, start, new PointF[] { end })[0];
						graphics.DrawLine(pen, start.X - origin.X, start.Y - origin.Y, rotatedEnd.X - origin.X, rotatedEnd.Y - origin.Y);
						pen.Dispose();
						texture.Dispose();
					}
					else
					{
						// When the symbol is too small to rasterise, the segment falls back to a
						// plain line in LinePen's colour at the scaled width. This path requires
						// LinePen to be set.
						var pen = new Pen(LinePen.Color, (float)(LinePen.Width * scale));
						graphics.DrawLine(pen, start.X, start.Y, end.X, end.Y);
						pen.Dispose();
					}
					// The transform is reset after every segment. This also clears any transform
					// the caller had set on the graphics.
					graphics.ResetTransform();
				}
			}
			// The endpoint, start and end symbols read points[1] and points[Count - 2], so they
			// need a line with at least two vertices.
			if (EndpointSymbol != null)
			{
				PointF first = points[0];
				// The start angle is measured from the second vertex back to the first, so a
				// symbol at the start faces outward, away from the line. The end angle runs along
				// the last segment, so a symbol at the end also faces outward.
				var firstAngle = (float)AngleUtility.ToDegrees(AngleUtility.Angle(new Coordinate(points[1].X, points[1].Y), new Coordinate(points[0].X, points[0].Y)));
				PointF last = points[points.Count() - 1];
				var lastAngle = (float)AngleUtility.ToDegrees(AngleUtility.Angle(new Coordinate(points[points.Count() - 2].X, points[points.Count() - 2].Y), new Coordinate(points[points.Count() - 1].X, points[points.Count() - 1].Y)));
				// The same shared StyleGroup is given a new rotation before each draw. The
				// rotation left on the symbol after this method is the last one set here.
				EndpointSymbol.Rotation = firstAngle;
				EndpointSymbol.Draw(viewport, graphics, first);
				EndpointSymbol.Rotation = lastAngle;
				EndpointSymbol.Draw(viewport, graphics, last);
			}
			if (StartSymbol != null)
			{
				PointF first = points[0];
				var firstAngle = (float)AngleUtility.ToDegrees(AngleUtility.Angle(new Coordinate(points[1].X, points[1].Y), new Coordinate(points[0].X, points[0].Y)));
				StartSymbol.Rotation = firstAngle;
				StartSymbol.Draw(viewport, graphics, first);
			}
			if (EndSymbol != null)
			{
				PointF last = points[points.Count() - 1];
				var lastAngle = (float)AngleUtility.ToDegrees(AngleUtility.Angle(new Coordinate(points[points.Count() - 2].X, points[points.Count() - 2].Y), new Coordinate(points[points.Count() - 1].X, points[points.Count() - 1].Y)));
				EndSymbol.Rotation = lastAngle;
				EndSymbol.Draw(viewport, graphics, last);
			}
			if (LineCentroidSymbol != null)
			{
				// The centroid symbol's rotation is the negated angle from the line's start point
				// to its end point. It ignores intermediate vertices, and it is measured in world
				// coordinates rather than image coordinates.
				LineCentroidSymbol.Rotation = (float)-AngleUtility.ToDegrees(AngleUtility.Angle(new Coordinate(line.StartPoint.X, line.StartPoint.Y), new Coordinate(line.EndPoint.X, line.EndPoint.Y)));
				LineCentroidSymbol.Draw(viewport, graphics, viewport.WorldToImage(((Geometry)line.Centroid).Coordinate));
			}			
			if (VertexSymbol != null)
			{
				// Each vertex except the last takes the direction of the segment that leaves it.
				// The last vertex takes the direction of the segment that arrives at it.
				for (int i = 0; i < points.Count - 1; i++)
				{
					VertexSymbol.Rotation = (float)AngleUtility.ToDegrees(AngleUtility.Angle(new Coordinate(points[i].X, points[i].Y), new Coordinate(points[i + 1].X, points[i + 1].Y)));
					VertexSymbol.Draw(viewport, graphics, new PointF(points[i].X, points[i].Y));
				}
				VertexSymbol.Rotation = (float)AngleUtility.ToDegrees(AngleUtility.Angle(new Coordinate(points[points.Count - 2].X, points[points.Count - 2].Y), new Coordinate(points[points.Count - 1].X, points[points.Count - 1].Y)));
				VertexSymbol.Draw(viewport, graphics, new PointF(points[points.Count - 1].X, points[points.Count - 1].Y));
			}
			if (BufferDistance != 0) DrawBuffer(viewport, graphics, line);
			// Line labels are anchored at PointOnSurface, which lies on the line. A centroid can
			// fall off a curved line.
			if (ShowDecorators && labels != null) foreach (MapLabel label in labels) label.Draw(viewport, graphics, ((Geometry)line.PointOnSurface).Coordinate, this);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu multi-linia</para>
		/// <para xml:lang="en">Function to draw multi-linestring geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="multiLine"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderMultiLineString(MapViewport viewport, Graphics graphics, MultiLineString multiLine, IEnumerable<MapLabel> labels)
		{
			// Labels are passed to every part, so each member line of a multi-line is labelled
			// separately.
			foreach (LineString line in multiLine?.Geometries) RenderLineString(viewport, graphics, line, labels);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu linia w trybie uproszczonym</para>
		/// <para xml:lang="en">Function to draw linestring geometry in simplified mode</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="line"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		private void RenderLineStringSimplified(MapViewport viewport, Graphics graphics, LineString line, IEnumerable<MapLabel> labels)
		{
			if (line == null) return;
			double scale = graphics.DpiX / 18f;
			var points = new List<PointF>();
			for (int i = 0; i < line.Coordinates.Count(); i++) points.Add(viewport.WorldToImage(new Coordinate(line.Coordinates[i].X, line.Coordinates[i].Y)));
			if (LinePen != null && LinePen.Width > 0)
			{
				// Simplified lines are always 1 pixel wide and solid, whatever the pen's width or
				// dash style. Width only decides whether the line is drawn at all.
				var pen = new Pen(LinePen.Color, 1);
				graphics.DrawLines(pen, points.ToArray());
				pen.Dispose();
			}
			if (ShowDecorators && labels != null) foreach (MapLabel label in labels) label.DrawCompact(viewport, graphics, ((Geometry)line.PointOnSurface).Coordinate, this);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu multi-linia w trybie uproszczonym</para>
		/// <para xml:lang="en">Function to draw multi-linestring geometry in simplified mode</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="multiLine"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderMultiLineStringSimplified(MapViewport viewport, Graphics graphics, MultiLineString multiLine, IEnumerable<MapLabel> labels)
		{
			foreach (LineString line in multiLine?.Geometries) RenderLineStringSimplified(viewport, graphics, line, labels);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu obszar</para>
		/// <para xml:lang="en">Function to draw polygon geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="polygon"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderPolygon(MapViewport viewport, Graphics graphics, Polygon polygon, IEnumerable<MapLabel> labels)
		{
			if (polygon == null) return;
			double scale = GetSymbolScale(viewport, graphics);
			var rings = new List<PointF[]>();
			rings.Add(polygon.Shell.Coordinates.Select(c => viewport.WorldToImage(new Coordinate(c.X, c.Y))).ToArray());
			foreach (LinearRing hole in polygon.Holes) rings.Add(hole.Coordinates.Select(c => viewport.WorldToImage(new Coordinate(c.X, c.Y))).ToArray());
			// The shell and the holes form one path filled with the alternate rule, so the holes
			// stay empty. The fill brush goes first, then the LeadSymbol pattern, then the outline.
			using (var path = new GraphicsPath(FillMode.Alternate))
			{
				foreach (PointF[] ring in rings) if (ring.Length > 2) path.AddPolygon(ring);
				if (PolygonFillBrush != null) graphics.FillPath(PolygonFillBrush, path);
				TextureBrush texture = LeadSymbol != null ? CreateTextureBrush(viewport, graphics, LeadSymbol) : null;
				if (texture != null)
				{
					graphics.FillPath(texture, path);
					texture.Dispose();
				}
			}
			if (PolygonOutlinePen != null && PolygonOutlinePen.Width > 0)
			{
				// The outline is scaled like the line pen in RenderLineString, dash pattern included.
				var pen = new Pen(PolygonOutlinePen.Color, (float)(PolygonOutlinePen.Width * scale));
				if (PolygonOutlinePen.DashStyle != DashStyle.Solid)
				{
					var pattern = PolygonOutlinePen.DashPattern.Select(value => value / PolygonOutlinePen.Width).ToArray();
					if (!pattern.Any(value => value == 0)) pen.DashPattern = pattern;
				}
				foreach (PointF[] ring in rings) if (ring.Length > 1) graphics.DrawPolygon(pen, ring);
				pen.Dispose();
			}
			if (BufferDistance != 0) DrawBuffer(viewport, graphics, polygon);
			if (ShowDecorators && labels != null) foreach (MapLabel label in labels) label.Draw(viewport, graphics, ((Geometry)polygon.PointOnSurface).Coordinate, this);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu multi-obszar</para>
		/// <para xml:lang="en">Function to draw multi-polygon geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="multiPolygon"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderMultiPolygon(MapViewport viewport, Graphics graphics, MultiPolygon multiPolygon, IEnumerable<MapLabel> labels)
		{
			foreach (Polygon polygon in multiPolygon?.Geometries) RenderPolygon(viewport, graphics, polygon, labels);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu obszar w trybie uproszczonym</para>
		/// <para xml:lang="en">Function to draw polygon geometry in simplified mode</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="polygon"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderPolygonSimplified(MapViewport viewport, Graphics graphics, Polygon polygon, IEnumerable<MapLabel> labels)
		{
			if (polygon == null) return;
			double scale = graphics.DpiX / 18f;
			var rings = new List<List<PointF>>();
			var shell = new List<PointF>();
			for (int i = 0; i < polygon.Shell.Coordinates.Count(); i++) shell.Add(viewport.WorldToImage(new Coordinate(polygon.Shell.Coordinates[i].X, polygon.Shell.Coordinates[i].Y)));
			rings.Add(shell);
			foreach (LinearRing hole in polygon.Holes)
			{
				var holePoints = new List<PointF>();
				for (int i = 0; i < hole.Coordinates.Count(); i++) holePoints.Add(viewport.WorldToImage(new Coordinate(hole.Coordinates[i].X, hole.Coordinates[i].Y)));
				rings.Add(holePoints);
			}
			// Only the shell is filled, so holes are filled over. Their outlines are still drawn
			// below.
			if (PolygonFillBrush != null) graphics.FillPolygon(PolygonFillBrush, shell.ToArray());
			if (PolygonOutlinePen != null && PolygonOutlinePen.Width > 0)
			{
				// The simplified outline uses a 1-pixel pen in the outline colour for the shell
				// and for every hole.
				var pen = new Pen(PolygonOutlinePen.Color, 1);
				foreach (List<PointF> ring in rings) graphics.DrawPolygon(pen, ring.ToArray());
				pen.Dispose();
			}
			if (ShowDecorators && labels != null) foreach (MapLabel label in labels) label.DrawCompact(viewport, graphics, ((Geometry)polygon.PointOnSurface).Coordinate, this);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca geometrię typu multi-obszar w trybie uproszczonym</para>
		/// <para xml:lang="en">Function to draw multi-polygon geometry in simplified mode</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="multiPolygon"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		/// <param name="labels"><para xml:lang="pl">Etykiety dla geometrii</para> <para xml:lang="en">Labels for geometry</para></param>
		public virtual void RenderMultiPolygonSimplified(MapViewport viewport, Graphics graphics, MultiPolygon multiPolygon, IEnumerable<MapLabel> labels)
		{
			foreach (Polygon polygon in multiPolygon?.Geometries) RenderPolygonSimplified(viewport, graphics, polygon, labels);
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja oznaczająca wierzchołki geometrii</para>
		/// <para xml:lang="en">Function to flag vertices of geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="geometry"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		protected void DrawVertexMarkers(MapViewport viewport, Graphics graphics, Geometry geometry)
		{
			// The marker is a fixed 7-pixel cross (±3 pixels) with a 1-pixel line. Its size does
			// not depend on scale or DPI.
			float scale = graphics.DpiX / 18f;
			foreach (Coordinate coordinate in geometry.Coordinates)
			{
				PointF position = viewport.WorldToImage(coordinate);
				float width = 1;
				Pen pen = null;
				// The marker colour comes from the style that matches the geometry type: fill for
				// points, line pen for lines, outline pen for polygons. Other types, including
				// multipoints and collections, get no markers.
				if (geometry is Point) pen = new Pen(((SolidBrush)FillBrush).Color, width);
				else if (geometry is LineString || geometry is MultiLineString) pen = new Pen(LinePen.Color, width);
				else if (geometry is Polygon || geometry is MultiPolygon) pen = new Pen(PolygonOutlinePen.Color, width);
				if (pen != null)
				{
					graphics.DrawLine(pen, position.X - 3, position.Y, position.X + 3, position.Y);
					graphics.DrawLine(pen, position.X, position.Y - 3, position.X, position.Y + 3);
					pen.Dispose();
				}
			}
		}
		
		/// <summary>
		/// <para xml:lang="pl">Funkcja rysująca bufor wokół geometrii</para>
		/// <para xml:lang="en">Function to draw buffer around geometry</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="geometry"><para xml:lang="pl">Geometria</para> <para xml:lang="en">Geometry</para></param>
		protected void DrawBuffer(MapViewport viewport, Graphics graphics, Geometry geometry)
		{
			if (geometry == null) return;
			double scale = GetSymbolScale(viewport, graphics);
			// BufferDistance is treated as the full width, so it is halved to give the distance on
			// each side. The buffer is built in world units with square caps. For example, a
			// BufferDistance of 4 gives 2 on each side of the geometry.
			Geometry buffer = geometry.Buffer(BufferDistance / 2, NetTopologySuite.Operation.Buffer.EndCapStyle.Square);
			var points = new List<PointF>();
			// All coordinates of the buffer, including any hole rings, are flattened into one
			// point list. That list is then filled and outlined as a single polygon.
			for (int i = 0; i < buffer.Coordinates.Count(); i++) points.Add(viewport.WorldToImage(new Coordinate(buffer.Coordinates[i].X, buffer.Coordinates[i].Y)));
			if (BufferFillBrush != null) graphics.FillPolygon(BufferFillBrush, points.ToArray());
			// This reads BufferPen.Width, so BufferPen must be non-null whenever BufferDistance is
			// non-zero.
			if (BufferPen.Width > 0)
			{
				float width = (float)(BufferPen.Width * scale);
				var pen = new Pen(BufferPen.Color, width);
				if (BufferPen.DashStyle != DashStyle.Solid)
				{
					var pattern = new float[BufferPen.DashPattern.Count()];
					// As with the line pen, the dash pattern is divided by the stored width so it
					// keeps its proportions at the scaled width.
					for (int i = 0; i < BufferPen.DashPattern.Count(); i++) pattern[i] = BufferPen.DashPattern[i] / BufferPen.Width;
					if (!pattern.Any(value => value == 0)) pen.DashPattern = pattern;
				}
				// The outline is skipped when the buffer is empty.
				if (points.Count() > 0) graphics.DrawPolygon(pen, points.ToArray());
				pen.Dispose();
			}
		}

		/// <summary>
		/// <para xml:lang="pl">Funkcja tworząca pędzel z teksturą symbolu</para>
		/// <para xml:lang="en">Function to create texture brush from symbol</para>
		/// </summary>
		/// <param name="viewport"><para xml:lang="pl">Parametry widoku</para> <para xml:lang="en">View parameters</para></param>
		/// <param name="graphics"><para xml:lang="pl">Obiekt grafiki</para> <para xml:lang="en">Graphics object</para></param>
		/// <param name="symbol"><para xml:lang="pl">Symbol</para> <para xml:lang="en">Symbol</para></param>
		/// <returns><para xml:lang="pl">Pędzel z teksturą</para> <para xml:lang="en">Texture brush</para></returns>
		protected TextureBrush CreateTextureBrush(MapViewport viewport, Graphics graphics, StyleGroup symbol)
		{
			TextureBrush texture = null;
			double scale = GetSymbolScale(viewport, graphics);
			var symbolSize = symbol.Size;
			// The scaled symbol size is truncated to whole pixels. For example, a 3 × 1.4 symbol
			// at scale 2 gives a 6 × 2 bitmap.
			var size = new Size((int)(symbolSize.Width * scale), (int)(symbolSize.Height * scale));
			// Sizes of 1 pixel or less return null, and callers must handle that. This also avoids
			// creating a zero-sized bitmap.
			if (size.Width > 1 && size.Height > 1)
			{
				using (var bitmap = new Bitmap(size.Width, size.Height))
				{
					using (Graphics bitmapGraphics = Graphics.FromImage(bitmap))
					{
						PointF center = new PointF(size.Width / 2f, size.Height / 2f);
						// The symbol is drawn around the bitmap centre. It is rotated by 180 minus
						// its own rotation to line up with the way RenderLineString rotates and
						// offsets the texture.
						bitmapGraphics.TranslateTransform(center.X, center.Y);
						bitmapGraphics.RotateTransform(180 - symbol.Rotation);
						symbol.Draw(viewport, bitmapGraphics, new PointF(0, 0));
						// TextureBrush takes its own copy of the image, so the bitmap can be
						// disposed when the using block ends.
						texture = new TextureBrush(bitmap);
					}
				}
			}
			return texture;
		}
	}
}
