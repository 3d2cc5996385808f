/*
 * Turns a CircleSymbol into a DXF circle. It stores the symbol's style values and the centre of
 * its box, which ToEntity places and scales.
 */
using System;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using App.DataBrowser;
using DefaultStyles;

namespace DxfShapes
{
    internal class CenteredRectangleShape : DxfShape
    {
        internal netDxf.Lineweight Lineweight;
        internal netDxf.Tables.Linetype Linetype;
        internal override netDxf.Vector2[] Points
        {
            get
            {
                return new netDxf.Vector2[] { this.Center };
            }
        }
        internal netDxf.Vector2 Center;
        internal double Width;
        internal double Height;
        internal CenteredRectangleShape(CircleSymbol f)
        {
            this.Layer = DxfLayerStyle.GetLayer(f.Style);
            this.Lineweight = DxfLayerStyle.GetLineweight(f.Style);
            this.Linetype = DxfLayerStyle.GetLinetype(f.Style, Guid.NewGuid().ToString());
            // The centre is the box midpoint, computed in float arithmetic before the cast. For
            // example, Left 10, Width 6, Top 0, Height 4 gives (13, 2).
            this.Center = new netDxf.Vector2((double)(f.Left + f.Width / 2f), (double)(f.Top + f.Height / 2f));
            this.Width = (double)f.Width;
            this.Height = (double)f.Height;
        }

        /// <summary>
        /// The circle symbol as a circle of its width around the centre.
        /// </summary>
        internal override EntityObject ToEntity(netDxf.Vector2 insertion, double rotation, double scale)
        {
            // The radius grows with the placement scale: Width 6 at scale 2 gives radius 6.
            return new Circle(Place(Center, insertion, rotation, scale), Width / 2 * scale) { Layer = Layer, Linetype = Linetype, Lineweight = Lineweight };
        }
    }
}
