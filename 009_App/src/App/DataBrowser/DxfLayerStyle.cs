using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using netDxf;
using netDxf.Tables;

namespace App.DataBrowser
{
    /// <summary>
    /// A map layer style in DXF terms: a DXF layer of the given name with the colour, line type and
    /// line weight of the style's pen. Building one binds every symbol element of the style to it,
    /// so the DXF shapes of those elements land on this layer.
    /// </summary>
    internal class DxfLayerStyle
    {
        internal readonly string Name;
        internal readonly VectorStyle2 Style;
        internal readonly Layer Layer;

        /// <summary>
        /// Symbol size factor in DXF; 1 keeps the drawn size.
        /// </summary>
        internal double Scale = 1;

        internal DxfLayerStyle(string name, VectorStyle2 style)
        {
            Name = name;
            Style = style;
            Pen pen = GetPen(style);
            Layer = new Layer(name) { Linetype = GetLinetype(this, name), Lineweight = GetLineweight(this) };
            if (pen != null) Layer.Color = pen.Color;
            foreach (StyleGroup symbol in new[] { style?.PointSymbol, style?.MultiPointSymbol, style?.MultiPointCentroidSymbol, style?.LineSymbol, style?.LineCentroidSymbol, style?.EndpointSymbol, style?.StartSymbol, style?.EndSymbol, style?.LeadSymbol, style?.TrailSymbol, style?.FirstVertexSymbol, style?.VertexSymbol })
                foreach (StyleElement element in symbol?.Elements ?? new StyleElement[0])
                    if (element != null) element.Style = this;
        }

        /// <summary>
        /// The layer of the style, or layer "0" for an element bound to none.
        /// </summary>
        internal static Layer GetLayer(DxfLayerStyle style) => style?.Layer ?? new Layer("0");

        /// <summary>
        /// The valid DXF line weight nearest to the style's pen width in millimetres; ByLayer when
        /// there is no style or pen.
        /// </summary>
        internal static Lineweight GetLineweight(DxfLayerStyle style)
        {
            Pen pen = GetPen(style?.Style);
            if (pen == null) return Lineweight.ByLayer;
            double hundredths = pen.Width * 100;
            return Enum.GetValues(typeof(Lineweight)).Cast<Lineweight>().Where(w => w >= 0).OrderBy(w => Math.Abs((short)w - hundredths)).First();
        }

        /// <summary>
        /// A line type with the given name made from the dash pattern of the style's pen, in
        /// millimetres (the pattern is in pen widths); a solid pen gives Continuous.
        /// </summary>
        internal static Linetype GetLinetype(DxfLayerStyle style, string name)
        {
            Pen pen = GetPen(style?.Style);
            if (pen == null || pen.DashStyle == DashStyle.Solid) return Linetype.Continuous;
            float[] pattern = pen.DashPattern;
            return new Linetype(name, pattern.Select((length, i) => (i % 2 == 0 ? 1 : -1) * length * pen.Width * style.Scale));
        }

        /// <summary>
        /// The pen that draws the style: its line pen, unless that is still the default black
        /// solid 0.18 pen, and then its polygon outline pen.
        /// </summary>
        private static Pen GetPen(VectorStyle2 style)
        {
            Pen line = style?.LinePen;
            bool lineIsDefault = line == null || (line.Color.ToArgb() == Color.Black.ToArgb() && line.Width == .18f && line.DashStyle == DashStyle.Solid);
            return lineIsDefault ? style?.PolygonOutlinePen ?? line : line;
        }
    }
}
