/*
 * Turns a ComplexOutlineLayer into a closed DXF polyline. The constructor converts its points
 * once, and ToEntity places each vertex.
 */
using System;
using System.Linq;
using netDxf;
using netDxf.Entities;
using netDxf.Tables;
using App.DataBrowser;

namespace DxfShapes
{
    internal class PolylineShape : DxfShape
    {
        internal netDxf.Lineweight Lineweight;
        internal netDxf.Tables.Linetype Linetype;
        internal override netDxf.Vector2[] Points
        {
            get
            {
                // Returns the stored array itself, not a copy, so changing its elements changes
                // what ToEntity draws.
                return this.Vertices;
            }
        }
        internal netDxf.Vector2[] Vertices = null;
        internal PolylineShape(ComplexOutlineLayer f)
        {
            this.Layer = DxfLayerStyle.GetLayer(f.Style);
            this.Lineweight = DxfLayerStyle.GetLineweight(f.Style);
            this.Linetype = DxfLayerStyle.GetLinetype(f.Style, Guid.NewGuid().ToString());
            // ToArray materialises the converted sequence here, so later reads of Vertices do not
            // run ToVectors again.
            this.Vertices = this.ToVectors(f.Points).ToArray();
        }

        /// <summary>
        /// The outline as a closed polyline through its vertices.
        /// </summary>
        internal override EntityObject ToEntity(netDxf.Vector2 insertion, double rotation, double scale)
        {
            return new LwPolyline(Vertices.Select(v => Place(v, insertion, rotation, scale)), true) { Layer = Layer, Linetype = Linetype, Lineweight = Lineweight };
        }
    }
}
