/*
 * PointMember wraps one point and reads it from the first child element of its XML element.
 * MultiPoint owns a fixed list object of members. It takes its coordinates from each member's
 * point position and skips members that lack one, and its bounds come from those positions.
 * SolidGeometry holds a single shell geometry and passes coordinates and bounds to it. It reads
 * the shell as the first child of the first child element and writes it straight under the renamed
 * solid element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal
{
    /// <summary>
    /// One member of a multi-point: it wraps a single point.
    /// </summary>
    public class PointMember : IXmlExportable
    {
        private Point point;

        public Point Point { get => point; set => point = value; }

        public PointMember(Point point, string gmlId = null, string srsName = null, int? srsDimensions = null)
        {
            this.point = point;
        }

        /// <summary>
        /// The point is the first child element.
        /// </summary>
        public PointMember(XmlElement xmlElement)
        {
            XmlElement pointElement = xmlElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            // With no child element the member has no point. MultiPoint.Coordinates then leaves it
            // out.
            if (pointElement != null)
                point = new Point(pointElement);
        }

        public XmlElement ToXmlElement(XmlDocument document)
        {
            // Always written with the gml prefix in the GML namespace.
            XmlElement xmlelement = document.CreateElement("gml", "pointMember", GMLLib2.GML.GML.xmlns);
            if (point != null)
                xmlelement.AppendChild(point.ToXmlElement(document));
            return xmlelement;
        }
    }

    /// <summary>
    /// gml:MultiPoint: a set of point members.
    /// </summary>
    public class MultiPoint : Geometry2
    {
        /// <summary>
        /// The list object is never replaced. LoadFromString empties and refills this same list, so
        /// a list obtained from PointMembers stays current.
        /// </summary>
        private readonly List<PointMember> pointMembers = new List<PointMember>();

        public List<PointMember> PointMembers => pointMembers;

        /// <summary>
        /// Members whose point or point position is null are skipped. For example, three members
        /// with one of them empty give two coordinates.
        /// </summary>
        public override PointList Coordinates => new PointList(pointMembers.Where(m => m.Point?.Pos != null).Select(m => m.Point.Pos.DirectPosition).ToList());

        public override PointList AllCoordinates => Coordinates;

        /// <summary>
        /// With no positions the envelope is inverted (MaxValue, MinValue).
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                // For example, points (2,7) and (4,1) give lower corner (2,1) and upper corner
                // (4,7).
                PointList points = Coordinates;
                return new Envelope(new Position(points.Select(p => p.X).DefaultIfEmpty(double.MaxValue).Min(), points.Select(p => p.Y).DefaultIfEmpty(double.MaxValue).Min()),
                    new Position(points.Select(p => p.X).DefaultIfEmpty(double.MinValue).Max(), points.Select(p => p.Y).DefaultIfEmpty(double.MinValue).Max()));
            }
        }

        public MultiPoint(List<PointMember> pointMembers, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            // The members are added to this object's own list; the caller's list itself is not
            // kept.
            this.pointMembers.AddRangeIfNotNull(pointMembers);
        }

        /// <summary>
        /// Every child element is a point member.
        /// </summary>
        public MultiPoint(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Every child element becomes a member, whatever its name.
            if (xmlElement != null)
                foreach (XmlElement child in xmlElement.ChildNodes.OfType<XmlElement>())
                    pointMembers.Add(new PointMember(child));
        }

        public override void LoadFromString(string WktCoordinates)
        {
            // Clearing first makes a text load replace the members instead of adding to them. The
            // parsed members are taken over as they are.
            pointMembers.Clear();
            pointMembers.AddRange(WktCodec.ParseMultiPoint(WktCoordinates).pointMembers);
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = base.ToXmlElement(document);
            foreach (PointMember member in pointMembers)
                xmlelement.AppendChild(member.ToXmlElement(document));
            return xmlelement;
        }
    }

    /// <summary>
    /// gml:Solid: a volume bounded by a shell; its coordinates and bounds are those of the shell
    /// surface.
    /// </summary>
    public class SolidGeometry : Geometry2
    {
        private Geometry2 shell;

        public Geometry2 Shell { get => shell; set => shell = value; }

        public override PointList Coordinates => shell?.Coordinates ?? new PointList();

        public override PointList AllCoordinates => shell?.AllCoordinates ?? new PointList();

        /// <summary>
        /// This gives null without a shell, while the coordinate properties give empty lists.
        /// </summary>
        public override Envelope Bound => shell?.Bound;

        public SolidGeometry(Geometry2 shell, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            this.shell = shell;
        }

        /// <summary>
        /// The shell is the geometry inside the boundary child.
        /// </summary>
        public SolidGeometry(XmlElement xmlElement)
            : base(xmlElement)
        {
            XmlElement boundary = xmlElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            // Only the first child of the first child is read; any later siblings at either level
            // are ignored.
            shell = Geometry2.FromXmlElement(boundary?.ChildNodes.OfType<XmlElement>().FirstOrDefault());
        }

        /// <summary>
        /// The shell is replaced by whatever geometry the text produces.
        /// </summary>
        public override void LoadFromString(string WktCoordinates) => shell = CreateFromText(WktCoordinates);

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText564(), StringTable.GetCachedText027());
            // The shell's element is appended directly under the solid element when a shell is
            // present.
            if (shell != null)
                xmlelement.AppendChild(shell.ToXmlElement(document));
            return xmlelement;
        }
    }
}
