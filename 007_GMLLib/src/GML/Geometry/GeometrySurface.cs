/*
 * Wraps a single polygon or surface as a GML surfaceMember, and keeps a list of surfaces that is
 * written as surfaceMembers. SurfaceMember delegates its bound, rings and coordinate accessors to
 * whichever inner shape is set, checking polygon before surface each time. Its XML constructor
 * fills the inner shape from child elements, the WKT path fills only polygon, and ToXml wraps the
 * inner shape's XML in a surfaceMember element. SurfaceMembers parses Polygon and Surface children
 * into its own list and serialises each entry in order.
 */
using GMLLib.GESUT;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class SurfaceMember : GM_Surface
    {
        /// <summary>
        /// At most one of these is set by the typed constructors, but the XML constructor can set
        /// both; every accessor then prefers polygon.
        /// </summary>
        protected Polygon? polygon = null;
        protected Surface? surface = null;
        public override Envelope? Bound 
        { 
            get 
            {
                // Returns null when neither shape is set.
                if (polygon != null)
                    return polygon.Bound;
                if (surface != null)
                    return surface.Bound;
                return null;
            }
        }

        public override Exterior? Exterior
        {
            get
            {
                if (polygon != null)
                    return polygon.Exterior;
                if (surface != null)
                    return surface.Exterior;
                return null;
            }
            set
            {
                // Writing to an empty member does nothing, since there is no shape to receive the
                // rings.
                if (polygon != null)
                    polygon.Exterior = value;
                else if (surface != null)
                    surface.Exterior = value;
            }
        }
        public override List<Interior>? Interiors
        {
            get
            {
                if (polygon != null)
                    return polygon.Interiors;
                if (surface != null)
                    return surface.Interiors;
                return null;
            }
            set
            {
                if (polygon != null)
                    polygon.Interiors = value;
                else if (surface != null)
                    surface.Interiors = value;
            }
        }
        public override DirectPositionList? Coordinates 
        { 
            get 
            {
                if (polygon != null)
                    return polygon.Coordinates;
                if (surface != null)
                    return surface.Coordinates;
                return null;
            }
        }
        public override DirectPositionList? AllCoordinates
        {
            get
            {
                if (polygon != null)
                    return polygon.AllCoordinates;
                if (surface != null)
                    return surface.AllCoordinates;
                return null;
            }
        }

        /// <summary>
        /// Passes null id, srs name and dimension to the base, then fills polygon from the WKT
        /// text.
        /// </summary>
        public SurfaceMember(string wkt) : base(null, null, null)
        {
            FromWKT(wkt);
        }

        public SurfaceMember(Polygon polygon, string? gmlId = null, string? srsName = null, int? srsDimension = null)
        : base(gmlId, srsName, srsDimension) 
        {
            this.polygon = polygon;
        }

        public SurfaceMember(Surface surface, string? gmlId = null, string? srsName = null, int? srsDimension = null)
        : base(gmlId, srsName, srsDimension) 
        {
            this.surface = surface;
        }

        public SurfaceMember(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        : base(null, null, null)
        {
            // Each Polygon or Surface child overwrites its own field, so a repeated child keeps
            // only the last one; any other child is logged as error 10913.
            foreach (XmlElement xmlMemberElement in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (xmlMemberElement.LocalName)
                {
                    case "Polygon":
                        polygon = new Polygon(xmlMemberElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                        break;
                    case "Surface":
                        surface = new Surface(xmlMemberElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10913), this, "SurfaceMember", xmlMemberElement.Name));
                        break;
                }
        }

        public override void FromWKT(string wkt)
        {
            // Only polygon is replaced; a surface set earlier stays and is hidden behind the new
            // polygon in every accessor.
            polygon = WKTConverter.WKT2Polygon(wkt);
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlSurfaceMemberElement = base.ToXml(xmlDocument, migrateMode);
            // The base element is renamed to gml:surfaceMember in the GML 3.2 namespace before the
            // inner shape is appended.
            xmlSurfaceMemberElement = (XmlElement)xmlSurfaceMemberElement.RenameNode("gml:surfaceMember", "http://www.opengis.net/gml/3.2");
            // The inner shape is written with its default migrate mode; if neither shape is set,
            // the element is left empty.
            if (polygon != null)
                xmlSurfaceMemberElement.AppendChild(polygon.ToXml(xmlDocument));
            else if (surface != null)
                xmlSurfaceMemberElement.AppendChild(surface.ToXml(xmlDocument));
            return xmlSurfaceMemberElement;
        }
    }

    /// <summary>
    /// A list of GM_Surface items, so it can hold Polygon and Surface objects directly as well as
    /// SurfaceMember wrappers.
    /// </summary>
    public class SurfaceMembers : List<GM_Surface>, IToXml
    {
        public SurfaceMembers() { }

        public SurfaceMembers(List<SurfaceMember> surfaceMembers)
        {
            AddRange(surfaceMembers);
        }

        public SurfaceMembers(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            NilReason? nr = null;
            List<Blad> bl = new List<Blad>();
            foreach (XmlElement xmlMemberElement in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (xmlMemberElement.LocalName)
                {
                    case "Polygon":
                        // Polygon and Surface children are added in document order; other children
                        // are recorded as error 10911.
                        Add(new Polygon(xmlMemberElement, ref nr, ref bledy));
                        break;
                    case "Surface":
                        Add(new Surface(xmlMemberElement, ref nr, ref bledy, false, false, false));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10911), this, "PolygonPatch", xmlElement.Name));
                        break;
                }
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // An empty list still yields an empty gml:surfaceMembers element.
            XmlElement xmlSurfaceMembersElement = xmlDocument.CreateElement("gml", "surfaceMembers", "http://www.opengis.net/gml/3.2");
            foreach(GM_Surface sm in this)
                xmlSurfaceMembersElement.AppendChild(sm.ToXml(xmlDocument));
            return xmlSurfaceMembersElement;
        }
    }
}
