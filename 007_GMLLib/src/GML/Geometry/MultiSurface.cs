/*
 * Collection of surface members treated as one geometry, built from a member list, a
 * SurfaceMembers collection, a GML element or WKT. Coordinates, AllCoordinates and Bound combine
 * the members in list order, and ToXml writes each member as a child of gml:MultiSurface after the
 * shared attributes. The setter and the list-taking constructors turn null into an empty list, and
 * the field also starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class MultiSurface : GM_Object
    {
        List<SurfaceMember> surfaceMembers = new List<SurfaceMember>();

        public override DirectPositionList Coordinates
        {
            get
            {
                // Concatenates each member's Coordinates in list order, so positions shared by
                // adjacent members appear more than once; no members gives an empty list.
                DirectPositionList coordinates = new DirectPositionList();
                if(surfaceMembers != null && surfaceMembers.Count > 0)
                {
                    foreach(SurfaceMember member in surfaceMembers)
                        coordinates.AddRange(member.Coordinates);
                }
                return coordinates;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                // Same concatenation over AllCoordinates, so any closing positions each member
                // includes are kept.
                DirectPositionList coordinates = new DirectPositionList();
                if(surfaceMembers != null && surfaceMembers.Count > 0)
                {
                    foreach(SurfaceMember member in surfaceMembers)
                        coordinates.AddRange(member.AllCoordinates);
                }
                return coordinates;
            }
        }

        public override Geometry.Envelope Bound
        {
            get
            {
                // Merges the members' own boxes, skipping members whose Bound is null. Boxes
                // (0,0)-(2,2) and (1,-1)-(5,1) merge to (0,-1)-(5,2); with no members the corners
                // keep the MaxValue and MinValue seeds.
                double dMinX = double.MaxValue, dMinY = double.MaxValue, dMaxX = double.MinValue, dMaxY = double.MinValue;

                foreach(SurfaceMember surface in surfaceMembers)
                {
                    if(surface.Bound != null)
                    {
                        dMinX = Math.Min(dMinX, surface.Bound.LowerCorner.X);
                        dMinY = Math.Min(dMinY, surface.Bound.LowerCorner.Y);
                        dMaxX = Math.Max(dMaxX, surface.Bound.UpperCorner.X);
                        dMaxY = Math.Max(dMaxY, surface.Bound.UpperCorner.Y);
                    }
                }

                Pos posLowerCorner = new Pos(dMinX, dMinY);
                Pos posUpperCorner = new Pos(dMaxX, dMaxY);

                return new Envelope(posLowerCorner, posUpperCorner);
            }
        }

        public List<SurfaceMember> SurfaceMembers
        {
            get
            {
                return surfaceMembers;
            }
            set
            {
                if(value == null)
                    value = new List<SurfaceMember>();

                surfaceMembers = value;
            }
        }

        /// <summary>
        /// Stores the caller's list itself rather than a copy, so later changes to that list show
        /// in this geometry.
        /// </summary>
        public MultiSurface(List<SurfaceMember> surfaceMembers, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            if(surfaceMembers != null)
                this.surfaceMembers = surfaceMembers;
            else
                this.surfaceMembers = new List<SurfaceMember>();
        }

        public MultiSurface(SurfaceMembers surfaceMembers, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {

            // Copies each element of the SurfaceMembers collection into the field's own list.
            if(surfaceMembers != null)
            {
                foreach(SurfaceMember surface in surfaceMembers)
                    this.surfaceMembers.Add(surface);
            }
            else
                this.surfaceMembers = new List<SurfaceMember>();
        }
        public MultiSurface(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // A separate nil reason is shared by all members, so member nil reasons never reach
            // the caller's nilReason.
            NilReason? smNilReason = null;
            foreach(XmlElement gmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch(gmlElement.LocalName)
                {
                    case "surfaceMember":
                        // The gmlId flag is passed on so a member reads gml:id when the
                        // multi-surface did; the srsName and srsDimension flags are not.
                        surfaceMembers.Add(new SurfaceMember(gmlElement, ref smNilReason, ref bledy, gmlId));
                        break;
                    case "surfaceMembers":
                        SurfaceMembers sms = new SurfaceMembers(gmlElement, ref smNilReason, ref bledy);
                        // Each surface is wrapped by type: a Polygon uses the Polygon constructor,
                        // anything else is cast to Surface, and a GM_Surface that is neither makes
                        // the cast throw InvalidCastException.
                        foreach(GM_Surface sm in sms)
                            surfaceMembers.Add(sm is Polygon polygon ? new SurfaceMember(polygon) : new SurfaceMember((Surface)sm));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10054), this, "MultiSurface", gmlElement.Name));
                        break;
                }
            }
        }
        public MultiSurface(string wkt) : base(null, null, null)
        {
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Takes over the list of the MultiSurface returned by WKT2MultiSurface as this
            // instance's list; id and SRS values stay unchanged.
            surfaceMembers = WKTConverter.WKT2MultiSurface(wkt).surfaceMembers;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if(surfaceMembers == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10055), this, "surfaceMembers", ""));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = base.ToXml(xmlDocument, migrateMode);
            element = (XmlElement)element.RenameNode("gml:MultiSurface", "http://www.opengis.net/gml/3.2");
            // Members are written in list order after the attributes from the base chain; no
            // members gives an element with no member children.
            if(surfaceMembers.Count > 0)
            {
                foreach(SurfaceMember surfaceMember in surfaceMembers)
                    element.AppendChild(surfaceMember.ToXml(xmlDocument));
            }
            return element;
        }

    }
}
