/*
 * Defines the map styles for error layers and lets each one be recoloured or reset to its default.
 * The constructor builds four VectorStyle2 objects, each named with a StringTable string, and
 * stores them in public fields. ApplyColor compares the element name with those strings. It then
 * either passes the user colour to the matching style or copies colours from the same field of a
 * second, freshly built StyleWarstwBlad that keeps the defaults. The inherited GetStyle and
 * SetStyle reach these fields only when the name they are given matches a field name.
 */
using System.Drawing;
using SharpMap.Styles;
using NetTopologySuite.Geometries;
using System.Drawing.Drawing2D;
using App.DataBrowser;
using App.Resources;
using DefaultStyles;

namespace GMLRejestrGruntow2.Mapa.Style
{
    public class StyleWarstwBlad : StyleBase
    {
        /// <summary>
        /// Pristine copy used as the colour source on reset, created on the first ApplyColor, since
        /// building it in the constructor would recurse without end.
        /// </summary>
        private StyleWarstwBlad wzorcowe = null;

        public VectorStyle2 BLAD;
        public VectorStyle2 ZAKRES;
        public VectorStyle2 PIKIETA;
        public VectorStyle2 BLAD8010;

        public override void ApplyColor(string element, Color? kolor)
        {
            if (wzorcowe == null)
                wzorcowe = new StyleWarstwBlad();

            // Unknown element names fall through every branch and change nothing.
            if (element == StringTable.ErrorStyleName())
            {
                if (kolor.HasValue)
                    BLAD.ApplyColor(kolor.Value);
                else
                    BLAD.CopyColorsFrom(wzorcowe.BLAD);
            }
            else if (element == StringTable.Error8010StyleName())
            {
                if (kolor.HasValue)
                    BLAD8010.ApplyColor(kolor.Value);
                else
                    BLAD8010.CopyColorsFrom(wzorcowe.BLAD8010);
            }
            else if (element == StringTable.RangeStyleName())
            {
                if (kolor.HasValue)
                    ZAKRES.ApplyColor(kolor.Value);
                else
                    ZAKRES.CopyColorsFrom(wzorcowe.ZAKRES);
            }
            else if (element == StringTable.PointStyleName())
            {
                if (kolor.HasValue)
                    PIKIETA.ApplyColor(kolor.Value);
                else
                    PIKIETA.CopyColorsFrom(wzorcowe.PIKIETA);
            }
        }


		public StyleWarstwBlad()
		{
            wzorcowe = null;
            VectorStyle2 s;

			// BLAD - styl bledu
			s = new VectorStyle2(StringTable.ErrorStyleName());
			s.FillBrush = new SolidBrush(Color.FromArgb(255, 255, 0, 0));
			s.PointSize = 1.0f;
			s.LinePen = new Pen(Color.FromArgb(255, 255, 0, 0), 0.5f);
			// Alpha 50 of 255 leaves polygon interiors mostly see-through while outlines stay
			// opaque red.
			s.PolygonFillBrush = new SolidBrush(Color.FromArgb(50, 255, 0, 0));
			s.PolygonOutlinePen = new Pen(Color.FromArgb(255, 255, 0, 0), 0.5f);
			s.LabelBrush = new SolidBrush(Color.FromArgb(255, 255, 0, 0));
			s.LabelSpacing = 1.5f;
			s.LabelOffset = new PointF(0.25f, -1f);
			s.LabelHorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Left;
			s.LabelVerticalAlignment = LabelStyle.VerticalAlignmentEnum.Bottom;
			this.BLAD = s;

			// BLAD.ZAKRES - styl bledu do drukowania
			s = new VectorStyle2(StringTable.RangeStyleName());
			s.PointSize = 5.0f;
			// GDI+ scales DashPattern by pen width, so at width 1.0 this draws 5-unit dashes with
			// 5-unit gaps.
			s.LinePen = new Pen(Color.FromArgb(255, 0, 0, 0), 1.0f) { DashPattern = new float[] { 5f, 5f } };
			// Alpha 0 leaves the range polygon unfilled, so only its dashed outline shows.
			s.PolygonFillBrush = new SolidBrush(Color.FromArgb(0, 0, 0, 0));
			s.PolygonOutlinePen = new Pen(Color.FromArgb(255, 0, 0, 0), 1.0f) { DashPattern = new float[] { 5f, 5f } };
			s.LabelSpacing = 5f;
			this.ZAKRES = s;

			// BLAD.PIKIETA - styl bledu na pikiecie
			s = new VectorStyle2(StringTable.PointStyleName());
			s.FillBrush = new SolidBrush(Color.FromArgb(255, 128, 128, 128));
			s.PointSize = 1.0f;
			s.LinePen = new Pen(Color.FromArgb(255, 128, 128, 128), 0.5f);
			s.PolygonFillBrush = new SolidBrush(Color.FromArgb(50, 128, 128, 128));
			s.PolygonOutlinePen = new Pen(Color.FromArgb(255, 128, 0, 0), 0.5f);
			s.LabelBrush = new SolidBrush(Color.FromArgb(255, 128, 128, 128));
			s.LabelSpacing = 1.5f;
			s.LabelOffset = new PointF(0.25f, -1f);
			s.LabelHorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Left;
			s.LabelVerticalAlignment = LabelStyle.VerticalAlignmentEnum.Bottom;
			this.PIKIETA = s;

            // BLAD.BLAD8010 - linia do rysowania policzkow
            s = new VectorStyle2(StringTable.Error8010StyleName());
            s.FillBrush = new SolidBrush(Color.FromArgb(255, 0, 0, 255));
            s.LinePen = new Pen(Color.FromArgb(255, 0, 0, 255), 0.35f);
            VectorStyle2 s8010 = s;

            StyleGroup grupa = new StyleGroup();
            // grupa and sBLAD8010 refer to one object, so setting Elements through one also
            // changes the EndSymbol assigned later.
            StyleGroup sBLAD8010 = grupa;

            StyleElement[] newselector = new StyleElement[1];
            StyleElement[] ps1 = newselector;
            
            int pierwszy = 0;
            PenLayer newstyle = new PenLayer();
            newstyle.Pen = new Pen(Color.FromArgb(255, 0, 0, 255), 0.35f);
            // The three points form an open arrowhead with its tip at the origin and arms reaching
            // back one unit along negative x and 0.8 to either side, drawn as the line's end
            // symbol.
            newstyle.Points = new PointF[]
            {
                    new PointF(-1.0f, -0.8f),
                    new PointF(0.0f, 0.0f),
                    new PointF(-1.0f, 0.8f)
            };
            ps1[pierwszy] = newstyle;
            
            sBLAD8010.Elements = newselector;
            s8010.EndSymbol = grupa;
            this.BLAD8010 = s8010;
        }
    }
}
