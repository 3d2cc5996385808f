using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using netDxf;
using netDxf.Entities;
using App.DataBrowser;
using DefaultStyles;

namespace DxfShapes
{
    /// <summary>
    /// One element of a map symbol in DXF form, on the layer of the element's style. Its points are
    /// in symbol millimetres with y downwards, as the symbol is drawn on screen.
    /// </summary>
    internal abstract class DxfShape
    {
        internal netDxf.Tables.Layer Layer;

        internal abstract netDxf.Vector2[] Points { get; }

        /// <summary>
        /// The shape as a DXF entity placed in world units: the symbol origin goes to insertion,
        /// the symbol is turned by rotation (degrees, counter-clockwise) and one millimetre
        /// becomes scale world units.
        /// </summary>
        internal abstract EntityObject ToEntity(netDxf.Vector2 insertion, double rotation, double scale);

        /// <summary>
        /// The DXF shape of one symbol element, or null for an element kind with no DXF shape.
        /// </summary>
        internal static DxfShape Create(StyleElement element)
        {
            switch (element)
            {
                case BrushLayer dot: return new PointShape(dot);
                case OutlinedFillLayer box: return new BoxShape(box);
                case CircleSymbol circle: return new CenteredRectangleShape(circle);
                case ComplexOutlineLayer outline: return new PolylineShape(outline);
                default: return null;
            }
        }

        /// <summary>
        /// Adds every element of the symbol that has a DXF shape to the document, each on its own
        /// layer and scaled by its layer style's Scale. The symbol's own Rotation (clockwise on
        /// screen) is added to the given rotation.
        /// </summary>
        internal static void AddSymbol(DxfDocument document, StyleGroup symbol, netDxf.Vector2 insertion, double rotation, double scale)
        {
            if (symbol?.Elements == null) return;
            foreach (StyleElement element in symbol.Elements)
            {
                DxfShape shape = Create(element);
                if (shape != null) document.AddEntity(shape.ToEntity(insertion, rotation - symbol.Rotation, scale * (element.Style?.Scale ?? 1)));
            }
        }

        /// <summary>
        /// Converts drawing points to DXF vectors in their order; no points give an empty sequence.
        /// </summary>
        protected IEnumerable<netDxf.Vector2> ToVectors(PointF[] points)
        {
            return (points ?? new PointF[0]).Select(p => new netDxf.Vector2(p.X, p.Y));
        }

        /// <summary>
        /// World position of a symbol point: y is turned upwards, then the point is scaled, rotated
        /// and moved to the insertion point.
        /// </summary>
        protected static netDxf.Vector2 Place(netDxf.Vector2 point, netDxf.Vector2 insertion, double rotation, double scale)
        {
            double x = point.X * scale, y = -point.Y * scale;
            double radians = rotation * Math.PI / 180;
            double cos = Math.Cos(radians), sin = Math.Sin(radians);
            return new netDxf.Vector2(insertion.X + x * cos - y * sin, insertion.Y + x * sin + y * cos);
        }
    }
}
