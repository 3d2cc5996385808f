/*
 * A surface made of SurfaceMember entries, built from member lists, polygon surface lists, XML or
 * WKT. Coordinates, AllCoordinates and the bound are folded from the members in order. Export
 * writes each member's element under the renamed base element. The member list is created once and
 * exposed directly, so callers change membership through SurfaceMembers.
 */
using App.Geometry;
using App.Localization;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Temporal
{
    public class MultiSurface : BuildingSurface
    {
        /// <summary>
        /// Concatenates each member's Coordinates in list order; with no members the list is empty.
        /// </summary>
        public override PointList Coordinates
        {
            get
            {
                PointList list = new PointList();
                if (surfaceMembers != null && surfaceMembers.Count > 0)
                    foreach (SurfaceMember geometryMember in surfaceMembers)
                        list.AddRange(geometryMember.Coordinates);
                return list;
            }
        }

        /// <summary>
        /// Same as Coordinates but gathers each member's AllCoordinates.
        /// </summary>
        public override PointList AllCoordinates
        {
            get
            {
                PointList list = new PointList();
                if (surfaceMembers != null && surfaceMembers.Count > 0)
                    foreach (SurfaceMember geometryMember in surfaceMembers)
                        list.AddRange(geometryMember.AllCoordinates);
                return list;
            }
        }

        /// <summary>
        /// Takes the min and max of member bounds in X and Y, skipping members whose Bound is null;
        /// Bound is read again for each corner. Members (0,0)-(1,1) and (2,-1)-(3,0) give
        /// (0,-1)-(3,1). With no usable member the envelope is inverted, with MaxValue at the lower
        /// corner and MinValue at the upper.
        /// </summary>
        public override Envelope Bound
        {
            get
            {
                double xmax = double.MinValue;
                double ymax = double.MinValue;
                double xmin = double.MaxValue;
                double ymin = double.MaxValue;

                foreach (SurfaceMember item in surfaceMembers)
                    if (item.Bound != null)
                    {
                        xmin = System.Math.Min(xmin, item.Bound.LowerCorner.X);
                        ymin = System.Math.Min(ymin, item.Bound.LowerCorner.Y);
                        xmax = System.Math.Max(xmax, item.Bound.UpperCorner.X);
                        ymax = System.Math.Max(ymax, item.Bound.UpperCorner.Y);
                    }
                return new Envelope(new Position(xmin, ymin), new Position(xmax, ymax));
            }
        }

        public List<SurfaceMember> SurfaceMembers { get { return surfaceMembers; } }
        /// <summary>
        /// Being readonly, this stays the same list instance for the object's life; LoadFromString
        /// clears and refills it rather than replacing it.
        /// </summary>
        private readonly List<SurfaceMember> surfaceMembers = new List<SurfaceMember>();

        #region Konstruktory
        /// <summary>
        /// Copies the given members into this object's own list; null leaves it empty.
        /// </summary>
        public MultiSurface(List<SurfaceMember> surfaceMember, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            if (surfaceMember != null)
                surfaceMembers.AddRange(surfaceMember);
        }

        /// <summary>
        /// Wraps each PolygonSurface of the list in a new SurfaceMember.
        /// </summary>
        public MultiSurface(SurfaceList surfaceMember, string gmlId = null, string srsName = null, int? srsDimensions = null)
            : base(gmlId, srsName, srsDimensions)
        {
            if (surfaceMember != null)
                foreach (PolygonSurface item in surfaceMember)
                    surfaceMembers.Add(new SurfaceMember(item));
        }

        public MultiSurface(XmlElement xmlElement) : base(xmlElement)
        {
            // Two child names are read: one gives a single SurfaceMember from the child itself,
            // and the other is parsed as a SurfaceList whose surfaces are each wrapped. Other
            // children are ignored, and members keep document order.
            if (xmlElement != null)
                foreach (XmlElement surfaceElem in xmlElement.ChildNodes.OfType<XmlElement>())
                {
                    string name = surfaceElem.LocalName;
                    if (name == StringTable.CachedText590())
                    {
                        surfaceMembers.Add(new SurfaceMember(surfaceElem));
                    }
                    else if (name == StringTable.CachedText591())
                    {
                        SurfaceList tmplist = new SurfaceList(surfaceElem);
                        foreach (PolygonSurface item in tmplist)
                            surfaceMembers.Add(new SurfaceMember(item));
                    }
                }
        }

        public MultiSurface(string WktCoordinates) : base()
            => LoadFromString(WktCoordinates);
        #endregion

        #region Methods
        /// <summary>
        /// Clears first, so repeated loads do not pile up members. It reads the parsed instance's
        /// private list directly, which C# allows within the same class.
        /// </summary>
        public override void LoadFromString(string WktCoordinates)
        {
            surfaceMembers.Clear();
            surfaceMembers.AddRange(WktCodec.ParseMultiSurface(WktCoordinates).surfaceMembers);
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // Members are written in list order; with no members only the renamed base element is
            // returned.
            XmlElement xmlelement = base.ToXmlElement(document);
            xmlelement = (XmlElement)GmlXmlExtensions.RenameElement(xmlelement, StringTable.CachedText592(), StringTable.GetCachedText027());
            if (surfaceMembers.Count > 0)
                foreach (SurfaceMember surfaceMember in surfaceMembers)
                    xmlelement.AppendChild(surfaceMember.ToXmlElement(document));
            return xmlelement;
        }
        #endregion
    }
}
