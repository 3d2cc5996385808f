// Small working replacement for netDxf (not served by any registry), written from the program's
// callers: the drawing entities with their layer, line type and line weight, each writing its
// own DXF group codes.
using System.Collections.Generic;
using System.Linq;
using netDxf.Tables;

namespace netDxf.Entities
{
    public abstract class EntityObject
    {
        /// <summary>Layer "0" until set; DxfDocument.AddEntity swaps in the document's layer of the same name.</summary>
        public Layer Layer { get; set; } = new Layer("0");

        public Linetype Linetype { get; set; } = Linetype.ByLayer;

        public Lineweight Lineweight { get; set; } = Lineweight.ByLayer;

        internal abstract string DxfName { get; }

        internal abstract void WriteGeometry(DxfTextWriter w);
    }

    public class Line : EntityObject
    {
        public Line(Vector2 startPoint, Vector2 endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public Vector2 StartPoint { get; set; }
        public Vector2 EndPoint { get; set; }

        internal override string DxfName => "LINE";

        internal override void WriteGeometry(DxfTextWriter w)
        {
            w.Write(100, "AcDbLine");
            w.WritePoint(10, StartPoint);
            w.WritePoint(11, EndPoint);
        }
    }

    /// <summary>A polyline of straight segments through its vertices; a closed one returns to the first vertex.</summary>
    public class LwPolyline : EntityObject
    {
        public LwPolyline(IEnumerable<Vector2> vertices, bool isClosed = false)
        {
            Vertices = vertices.ToList();
            IsClosed = isClosed;
        }

        public List<Vector2> Vertices { get; }
        public bool IsClosed { get; set; }

        internal override string DxfName => "LWPOLYLINE";

        internal override void WriteGeometry(DxfTextWriter w)
        {
            w.Write(100, "AcDbPolyline");
            w.Write(90, Vertices.Count);
            w.Write(70, IsClosed ? 1 : 0);
            w.Write(43, 0.0);
            foreach (Vector2 v in Vertices)
            {
                w.Write(10, v.X);
                w.Write(20, v.Y);
            }
        }
    }

    public class Point : EntityObject
    {
        public Point(Vector2 position)
        {
            Position = position;
        }

        public Vector2 Position { get; set; }

        /// <summary>Extrusion thickness (group 39); 0 leaves it out.</summary>
        public double Thickness { get; set; }

        internal override string DxfName => "POINT";

        internal override void WriteGeometry(DxfTextWriter w)
        {
            w.Write(100, "AcDbPoint");
            w.WritePoint(10, Position);
            if (Thickness != 0)
                w.Write(39, Thickness);
        }
    }

    public class Circle : EntityObject
    {
        public Circle(Vector2 center, double radius)
        {
            Center = center;
            Radius = radius;
        }

        public Vector2 Center { get; set; }
        public double Radius { get; set; }

        internal override string DxfName => "CIRCLE";

        internal override void WriteGeometry(DxfTextWriter w)
        {
            w.Write(100, "AcDbCircle");
            w.WritePoint(10, Center);
            w.Write(40, Radius);
        }
    }

    /// <summary>One line of text in the Standard style; Position is its bottom-left corner.</summary>
    public class Text : EntityObject
    {
        public Text(string value, Vector2 position, double height)
        {
            Value = value;
            Position = position;
            Height = height;
        }

        public string Value { get; set; }
        public Vector2 Position { get; set; }
        public double Height { get; set; }

        /// <summary>Counter-clockwise, in degrees.</summary>
        public double Rotation { get; set; }

        internal override string DxfName => "TEXT";

        internal override void WriteGeometry(DxfTextWriter w)
        {
            w.Write(100, "AcDbText");
            w.WritePoint(10, Position);
            w.Write(40, Height);
            w.Write(1, Value ?? "");
            if (Rotation != 0)
                w.Write(50, Rotation);
            w.Write(7, "Standard");
            w.Write(100, "AcDbText");
        }
    }
}
