/*
 * Holds one text label for a map feature and paints it onto a GDI+ surface through a SharpMap
 * viewport. Labels are built either field by field or from EGiB, GESUT or BDOT500 label records,
 * and a numeric justification code is turned into a pair of alignments. Draw places the text at
 * its own location or at the feature position, honours rotation and draws a leader line to the
 * anchor. DrawCompact is a simpler path with no rotation or leader line and a DPI-based font size.
 * Unset alignments fall back to the style's label alignment at draw time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using NetTopologySuite.Geometries;
using SharpMap;
using SharpMap.Styles;
using GMLLib2;

namespace App.DataBrowser
{
    /// <summary>
    /// Fields are public and mutable, so callers may change a label after construction and before
    /// drawing.
    /// </summary>
    public class MapLabel
    {
        public string Text = App.Resources.StringTable.CachedString2();
        public string AttributeName = App.Resources.StringTable.CachedString2();
        public double Rotation = 0;
        public double Scale = 0;
        /// <summary>
        /// A null alignment is not stored as a default; Draw and DrawCompact substitute the style's
        /// LabelHorizontalAlignment or LabelVerticalAlignment.
        /// </summary>
        public LabelStyle.HorizontalAlignmentEnum? HorizontalAlignment = null;
        public LabelStyle.VerticalAlignmentEnum? VerticalAlignment = null;
        /// <summary>
        /// When null, Draw anchors the text at the passed feature position shifted by the style's
        /// LabelOffset instead.
        /// </summary>
        public Coordinate Location = null;
        /// <summary>
        /// A non-null anchor makes Draw measure with an underlined font, shift the text by a leader
        /// offset and draw a line from this point to the label.
        /// </summary>
        public Coordinate Anchor = null;
        public MapLabel()
        {
        }
        /// <param name="location">Współrzędne punktu zaczepienia etykiety na mapie.</param>
        /// <param name="anchor">Współrzędne punktu odniesienia etykiety na mapie.</param>
        /// <param name="text">Treść etykiety.</param>
        /// <param name="attributeName">Nazwa atrybutu, na bazie którego opracowywana jest treść etykiety. Potrzebne jest to do właściwego sformatowania (jeżeli jest to raportowane).</param>
        /// <param name="rotation">Kąt w radianach.</param>
        /// <param name="scale">Parametr przeskalowania.</param>
        /// <param name="horizontalAlignment">Pozycja w poziomie (lewo, do środka, w prawo).</param>
        /// <param name="verticalAlignment">Pozycja w pionie (góra, do środka, w dół).</param>
        public MapLabel(Coordinate location, Coordinate anchor = null, string text = "", string attributeName = "", double rotation = 0.0,
                 double scale = 0.0, LabelStyle.HorizontalAlignmentEnum? horizontalAlignment = null,
                 LabelStyle.VerticalAlignmentEnum? verticalAlignment = null)
        {
            Text = text;
            AttributeName = attributeName;
            Rotation = rotation;
            Scale = scale;
            HorizontalAlignment = horizontalAlignment;
            VerticalAlignment = verticalAlignment;
            Location = location;
            Anchor = anchor;
        }
        public MapLabel(GMLLib2.EGiB.Etykieta label)
        {
            // Every member is read through a null-conditional, so a null record yields the
            // fallback text, zero rotation and scale, no justification and null points.
            Text = label?.Tekst ?? App.Resources.StringTable.CachedString2();
            AttributeName = label?.NazwaAtrybutu ?? App.Resources.StringTable.CachedString2();
            Rotation = label?.KatObrotu ?? 0d;
            Scale = label?.ParametrPrzeskalowania ?? 0d;
            // A missing justification becomes 0, which matches no case in ApplyJustification and
            // leaves both alignments null.
            ApplyJustification((int)(label?.Justyfikacja ?? 0));
            // The record's Y becomes the coordinate's X and its X becomes the coordinate's Y, so
            // the stored point has its axes swapped relative to the source.
            Location = label?.Geometria != null ? new Coordinate(label.Geometria.Y, label.Geometria.X) : null;
            Anchor = label?.Odnosnik != null ? new Coordinate(label.Odnosnik.Y, label.Odnosnik.X) : null;
        }
        public MapLabel(GMLLib2.GESUT.Etykieta label, GMLLib2.GESUT.PrezentacjaGraficzna presentation)
        {
            // Text comes from the presentation's Name rather than from the label record, and no
            // attribute name is kept.
            Text = presentation?.Name ?? App.Resources.StringTable.CachedString2();
            AttributeName = App.Resources.StringTable.CachedString2();
            Rotation = label?.KatObrotu ?? 0d;
            Scale = label?.ParametrPrzeskalowania ?? 0d;
            ApplyJustification((int)(label?.Justyfikacja ?? 0));
            Location = label?.Geometria != null ? new Coordinate(label.Geometria.Y, label.Geometria.X) : null;
            Anchor = label?.Odnosnik != null ? new Coordinate(label.Odnosnik.Y, label.Odnosnik.X) : null;
        }
        public MapLabel(GMLLib2.BDOT500.Etykieta label, GMLLib2.BDOT500.PrezentacjaGraficzna presentation)
        {
            Text = presentation?.Name ?? App.Resources.StringTable.CachedString2();
            AttributeName = App.Resources.StringTable.CachedString2();
            Rotation = label?.KatObrotu ?? 0d;
            Scale = label?.ParametrPrzeskalowania ?? 0d;
            ApplyJustification((int)(label?.Justification ?? 0));
            Location = label?.Geometria != null ? new Coordinate(label.Geometria.Y, label.Geometria.X) : null;
            Anchor = label?.Reference != null ? new Coordinate(label.Reference.Y, label.Reference.X) : null;
        }
        /// <summary>
        /// Maps codes 1 to 9 as a three-by-three grid: 1 to 3 are bottom, 4 to 6 middle and 7 to 9
        /// top, each row going left, center, right. For example, 6 gives Right and Middle. Any
        /// other value changes nothing, so the alignments keep whatever they held.
        /// </summary>
        private void ApplyJustification(int justification)
        {
            switch (justification)
            {
                case 1:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Left;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Bottom;
                    break;
                case 2:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Center;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Bottom;
                    break;
                case 3:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Right;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Bottom;
                    break;
                case 4:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Left;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Middle;
                    break;
                case 5:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Center;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Middle;
                    break;
                case 6:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Right;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Middle;
                    break;
                case 7:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Left;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Top;
                    break;
                case 8:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Center;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Top;
                    break;
                case 9:
                    HorizontalAlignment = LabelStyle.HorizontalAlignmentEnum.Right;
                    VerticalAlignment = LabelStyle.VerticalAlignmentEnum.Top;
                    break;
            }
        }

        public void Draw(MapViewport viewport, System.Drawing.Graphics graphics, Coordinate position, VectorStyle2 style)
        {
            // Rendering hints are set before the early returns, so they change the graphics state
            // even when nothing is drawn.
            graphics.SmoothingMode = AppSettings.Default.Mapa_Antyaliasing ? SmoothingMode.AntiAlias : SmoothingMode.None;
            graphics.TextRenderingHint = AppSettings.Default.Mapa_Antyaliasing ? TextRenderingHint.AntiAlias : TextRenderingHint.SingleBitPerPixelGridFit;
            if (string.IsNullOrEmpty(Text)) { return; }
            if (position == null) { return; }
            // Nothing is drawn when the map scale at the device's horizontal DPI is below
            // MinScaleLimit or above DefaultScaleLimit.
            if (viewport.GetMapScale((int)graphics.DpiX) < style.MinScaleLimit || viewport.GetMapScale((int)graphics.DpiX) > style.DefaultScaleLimit) { return; }
            double symbolScale = style.GetSymbolScale(viewport, graphics);
            PointF anchorPoint = PointF.Empty;
            // anchorPoint is in image pixels; all alignment shifts below are applied in pixels,
            // not world units.
            if (Location != null)
                anchorPoint = viewport.WorldToImage(new Coordinate(Location.X, Location.Y), false);
            else
                anchorPoint = viewport.WorldToImage(new Coordinate(position.X + style.LabelOffset.X, position.Y + style.LabelOffset.Y), false);
            PointF textPoint = new PointF(anchorPoint.X, anchorPoint.Y);
            LabelStyle.HorizontalAlignmentEnum horizontal = HorizontalAlignment ?? style.LabelHorizontalAlignment;
            LabelStyle.VerticalAlignmentEnum vertical = VerticalAlignment ?? style.LabelVerticalAlignment;
            // Pipes, carriage returns and line feeds all split lines, and empty pieces are
            // dropped, so "A||B" gives two entries, "A" and "B".
            string[] lines = Text.Split(new char[] { '|', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // Font size is in pixels because of GraphicsUnit.Pixel below; for example LabelSpacing
            // 10 and symbol scale 2 give 10 × 1.35 × 2 = 27 px.
            float fontSize = (float)(style.LabelSpacing * 1.35f * symbolScale);
            Font font;
            if (Anchor != null)
                font = new Font(style.LabelFontFamily, fontSize, FontStyle.Underline, GraphicsUnit.Pixel);
            else
                font = new Font(style.LabelFontFamily, fontSize, style.LabelFontStyle, GraphicsUnit.Pixel);
            float textWidth = graphics.MeasureString(Text, font).Width;
            // For multi-line text the width is the larger of the first two lines only, replacing
            // the whole-string measurement.
            if (lines.Count() > 1)
                textWidth = Math.Max(graphics.MeasureString(lines[0], font).Width, graphics.MeasureString(lines[1], font).Width);
            // The leader offset scales with the symbol scale and is zero when there is no anchor.
            float leaderOffset = Anchor != null ? 0.4f * (float)symbolScale : 0.0f;
            // Shifts the text's left edge so the chosen side sits at the anchor; with anchor x
            // 100, width 40 and no leader offset, Right gives 60, Center 80 and Left 100.
            switch (horizontal)
            {
                case LabelStyle.HorizontalAlignmentEnum.Left:
                    textPoint.X -= leaderOffset;
                    break;
                case LabelStyle.HorizontalAlignmentEnum.Right:
                    textPoint.X -= (textWidth - leaderOffset);
                    break;
                case LabelStyle.HorizontalAlignmentEnum.Center:
                    textPoint.X -= (textWidth * 0.5f - leaderOffset);
                    break;
            }
            // DrawString takes a top-left point, so Bottom lifts the text one font height above
            // the anchor and Middle half a height; Top needs no shift.
            switch (vertical)
            {
                case LabelStyle.VerticalAlignmentEnum.Bottom:
                    textPoint.Y -= fontSize;
                    break;
                case LabelStyle.VerticalAlignmentEnum.Middle:
                    textPoint.Y -= fontSize * 0.5f;
                    break;
            }
            PointF drawPoint = new PointF(textPoint.X, textPoint.Y);
            // The rotation is done about the anchor point: the origin moves there, the axes turn
            // by the negated angle, and the draw point becomes an offset from the anchor. For
            // example, π/2 radians becomes 90° and the text is turned by −90°.
            if (Rotation != 0.0)
            {
                // Converts radians to degrees, the unit RotateTransform expects.
                double angleDegrees = Rotation * 57.29577951308231;
                graphics.TranslateTransform(anchorPoint.X, anchorPoint.Y);
                graphics.RotateTransform((float)(-angleDegrees));
                drawPoint.X = textPoint.X - anchorPoint.X;
                drawPoint.Y = textPoint.Y - anchorPoint.Y;
            }
            // The two-part form applies only when the text contains the separator string and the
            // split gave at least two lines: the first line is drawn underlined and the second is
            // drawn after a fixed prefix at the same point. Any further lines are not drawn.
            if (Text.Contains(App.Resources.StringTable.LabelSeparator()) && lines.Length > 1)
            {
                font = new Font(style.LabelFontFamily, fontSize, FontStyle.Underline, GraphicsUnit.Pixel);
                graphics.DrawString(lines[0], font, style.LabelBrush, drawPoint);
                font = new Font(style.LabelFontFamily, fontSize, style.LabelFontStyle, GraphicsUnit.Pixel);
                graphics.DrawString(App.Resources.StringTable.CachedString18() + lines[1], font, style.LabelBrush, drawPoint);
            }
            else
            {
                font = new Font(style.LabelFontFamily, fontSize, style.LabelFontStyle, GraphicsUnit.Pixel);
                graphics.DrawString(Text, font, style.LabelBrush, drawPoint);
            }
            // Clears the rotation so the leader line below is drawn in unrotated image
            // coordinates; it also drops any transform the caller had set on the graphics.
            graphics.ResetTransform();
            font.Dispose();
            if (Anchor != null)
            {
                PointF startPoint;
                // The line starts at the label location or at the raw feature position; unlike the
                // text placement, this does not add LabelOffset.
                if (Location != null)
                    startPoint = viewport.WorldToImage(new Coordinate(Location.X, Location.Y), false);
                else
                    startPoint = viewport.WorldToImage(new Coordinate(position.X, position.Y), false);
                PointF referencePoint = viewport.WorldToImage(new Coordinate(Anchor.X, Anchor.Y), false);
                // Pen width grows with the symbol scale, e.g. scale 2 gives 0.36 px.
                Pen pen = new Pen(style.LabelBrush, 0.18f * (float)symbolScale);
                graphics.DrawLine(pen, referencePoint, startPoint);
                pen.Dispose();
            }
        }
        /// <summary>
        /// Compact variant: it forces grid-fit text rendering whatever the antialiasing setting,
        /// leaves SmoothingMode alone, ignores Location, Anchor and Rotation, and sizes the font
        /// from DPI instead of the symbol scale.
        /// </summary>
        public void DrawCompact(MapViewport viewport, Graphics graphics, Coordinate position, VectorStyle2 style)
        {
            graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
            if (string.IsNullOrEmpty(this.Text))
            {
                return;
            }
            if (position == null)
            {
                return;
            }
            if (viewport.GetMapScale((int)graphics.DpiX) < style.MinScaleLimit || viewport.GetMapScale((int)graphics.DpiX) > style.DefaultScaleLimit)
            {
                return;
            }
            // At 96 DPI this gives 96 / 18 ≈ 5.33 pixels per unit of label spacing.
            double pixelScale = graphics.DpiX / 18f;
            // The style offset is scaled by 4 divided by the symbol scale and added in world
            // units; for example, a LabelOffset X of 2 at symbol scale 2 moves the position by 4.
            double offsetScale = 4.0 / style.GetSymbolScale(viewport, graphics);
            float offsetX = (float)((double)style.LabelOffset.X * offsetScale);
            float offsetY = (float)((double)style.LabelOffset.Y * offsetScale);
            PointF point = viewport.WorldToImage(new Coordinate(position.X + (double)offsetX, position.Y + (double)offsetY), false);
            // For example, LabelSpacing 10 at 96 DPI gives 10 × 5.33 × 1.2 = 64 px.
            float fontSize = (float)((double)style.LabelSpacing * pixelScale * 1.2);
            Font font = new Font(style.LabelFontFamily, fontSize, style.LabelFontStyle, GraphicsUnit.Pixel);
            // Width is measured on the whole text, even when it holds several lines.
            float width = graphics.MeasureString(this.Text, font).Width;
            LabelStyle.HorizontalAlignmentEnum? horizontalAlignmentEnum = this.HorizontalAlignment;
            LabelStyle.HorizontalAlignmentEnum horizontalAlignmentEnum2 = horizontalAlignmentEnum.HasValue ? horizontalAlignmentEnum.GetValueOrDefault() : style.LabelHorizontalAlignment;
            LabelStyle.VerticalAlignmentEnum? verticalAlignmentEnum = this.VerticalAlignment;
            LabelStyle.VerticalAlignmentEnum verticalAlignmentEnum2 = verticalAlignmentEnum.HasValue ? verticalAlignmentEnum.GetValueOrDefault() : style.LabelVerticalAlignment;
            // Left is not listed because the point is already the left edge; Right and Center move
            // it by the full and half width.
            switch (horizontalAlignmentEnum2)
            {
                case LabelStyle.HorizontalAlignmentEnum.Right:
                    point.X -= width;
                    break;
                case LabelStyle.HorizontalAlignmentEnum.Center:
                    point.X -= width * 0.5f;
                    break;
            }
            switch (verticalAlignmentEnum2)
            {
                case LabelStyle.VerticalAlignmentEnum.Bottom:
                    point.Y -= fontSize;
                    break;
                case LabelStyle.VerticalAlignmentEnum.Middle:
                    point.Y -= fontSize * 0.5f;
                    break;
            }
            string[] lines = this.Text.Split(new char[]
            {
                '|',
                '\r',
                '\n'
            }, StringSplitOptions.RemoveEmptyEntries);
            // Same two-part rule as in Draw, but the lines are split after placement and the width
            // was measured on the full text.
            if (this.Text.Contains(App.Resources.StringTable.LabelSeparator()) && lines.Length > 1)
            {
                font = new Font(style.LabelFontFamily, fontSize, FontStyle.Underline, GraphicsUnit.Pixel);
                graphics.DrawString(lines[0], font, style.LabelBrush, point);
                font = new Font(style.LabelFontFamily, fontSize, style.LabelFontStyle, GraphicsUnit.Pixel);
                graphics.DrawString(App.Resources.StringTable.CachedString18() + lines[1], font, style.LabelBrush, point);
            }
            else
            {
                font = new Font(style.LabelFontFamily, fontSize, style.LabelFontStyle, GraphicsUnit.Pixel);
                graphics.DrawString(this.Text, font, style.LabelBrush, point);
            }
            font.Dispose();
            // Resets the transform even though this method sets none, so any transform the caller
            // had set is cleared.
            graphics.ResetTransform();
        }
    }
}
