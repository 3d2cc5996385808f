/*
 * Turns an OutlinedFillLayer into a DXF rectangle. The constructor copies its layer, line weight,
 * linetype and box, and ToEntity emits a closed four-corner LwPolyline positioned through Place.
 */
using System;
using System.Linq;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using App.DataBrowser;
using DefaultStyles;

namespace DxfShapes
{
    internal class BoxShape : DxfShape
    {
        internal netDxf.Lineweight Lineweight;
        internal netDxf.Tables.Linetype Linetype;
        internal override netDxf.Vector2[] Points
        {
            get
            {
                // Only two opposite corners are returned. For example, Left 2, Top 3, Width 4,
                // Height 1 gives (2,3) and (6,4).
                return new netDxf.Vector2[] { new netDxf.Vector2(Left, this.Top), new netDxf.Vector2(Left + this.Width, this.Top + this.Height) };
            }
        }
        internal double Left;
        internal double Top;
        internal double Width;
        internal double Height;
        internal BoxShape(OutlinedFillLayer f)
        {
            this.Layer = DxfLayerStyle.GetLayer(f.Style);
            this.Lineweight = DxfLayerStyle.GetLineweight(f.Style);
            // A new GUID string is generated for each shape and passed to GetLinetype, so no two
            // shapes give it the same second argument.
            this.Linetype = DxfLayerStyle.GetLinetype(f.Style, Guid.NewGuid().ToString());
            this.Left = f.Left;
            this.Top = f.Top;
            this.Width = f.Width;
            this.Height = f.Height;
        }

        /// <summary>
        /// The box as a closed polyline through its four corners.
        /// </summary>
        internal override EntityObject ToEntity(netDxf.Vector2 insertion, double rotation, double scale)
        {
            // The same example gives (2,3), (6,3), (6,4), (2,4) before placement, and the closed
            // flag joins the last corner back to the first.
            var corners = new[] { new netDxf.Vector2(Left, Top), new netDxf.Vector2(Left + Width, Top), new netDxf.Vector2(Left + Width, Top + Height), new netDxf.Vector2(Left, Top + Height) };
            return new LwPolyline(corners.Select(c => Place(c, insertion, rotation, scale)), true) { Layer = Layer, Linetype = Linetype, Lineweight = Lineweight };
        }
    }
}
