/*
 * Turns a BrushLayer into a single DXF point at its offset. Only its layer and size are carried,
 * and no linetype or line weight is set.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using App.DataBrowser;
using DefaultStyles;

namespace DxfShapes
{
    internal class PointShape : DxfShape
    {
        
        internal double Thickness = 1;
        internal netDxf.Vector2 Origin = new netDxf.Vector2(0,0);
        internal override netDxf.Vector2[] Points
        {
            get
            {
                return new netDxf.Vector2[] { Origin };
            }
        }
        internal PointShape(BrushLayer f)
        {
            this.Layer = DxfLayerStyle.GetLayer(f.Style);
            // Size overwrites the default Thickness of 1, and ToEntity multiplies it by scale, so
            // size 3 at scale 2 gives 6.
            this.Thickness = f.Size;
            this.Origin = new netDxf.Vector2((double)f.Offset.X, (double)f.Offset.Y);
        }

        internal override EntityObject ToEntity(netDxf.Vector2 insertion, double rotation, double scale)
        {
            return new netDxf.Entities.Point(Place(Origin, insertion, rotation, scale)) { Layer = Layer, Thickness = Thickness * scale };
        }
    }
}
