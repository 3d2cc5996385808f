// Stand-in for SharpMap (not served by any registry), written from the program's callers:
// the map control as a plain UserControl that holds the active tool and the geometry being
// edited. A renderer is not rebuilt: it draws nothing of its own.
using System.Windows.Forms;
using NetTopologySuite.Geometries;

namespace SharpMap.Forms
{
    public class MapBox : UserControl
    {
        public enum Tools
        {
            Pan,
            Info,
            EditGeometry
        }

        /// <summary>Tool that mouse actions on the map use; Pan at the start.</summary>
        public Tools ActiveTool { get; set; } = Tools.Pan;

        /// <summary>Geometry handed to the map for editing with the EditGeometry tool.</summary>
        public Geometry editGeometry;
    }
}
