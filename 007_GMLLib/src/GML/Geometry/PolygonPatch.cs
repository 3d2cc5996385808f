/*
 * Holds one polygonal patch of a surface: an exterior ring plus interior rings. It has the same
 * construction paths as a polygon: rings, linear rings, an XML element or WKT. Parsed exterior and
 * interior elements receive the caller's gmlId, srsName and srsDimension flags, and unknown
 * children are added to bledy with the PolygonPatch error code. Coordinates and AllCoordinates
 * list the exterior before the interiors. Bound and ToXml read the exterior directly, so they need
 * one to be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class PolygonPatch : Patch
    {
        private Exterior exterior;

        public override DirectPositionList Coordinates
        {
            get
            {
                // Exterior positions come first, then each interior's in list order; a null
                // exterior adds nothing.
                DirectPositionList directPositionList = new DirectPositionList();
                if (exterior != null)
                    directPositionList.AddRange(exterior.Coordinates);
                if (interiors != null && interiors.Count > 0)
                    foreach (Interior interior in interiors)
                        directPositionList.AddRange(interior.Coordinates);
                return directPositionList;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                // Same order as Coordinates, taken from each ring's AllCoordinates.
                DirectPositionList directPositionList = new DirectPositionList();
                if (exterior != null)
                    directPositionList.AddRange(exterior.AllCoordinates);
                if (interiors != null && interiors.Count > 0)
                    foreach (Interior interior in interiors)
                        directPositionList.AddRange(interior.AllCoordinates);
                return directPositionList;
            }
        }

        public override Envelope Bound
        {
            get
            {
                // Only exterior positions count. With exterior points (2,1), (5,1), (5,6), (2,1),
                // minx becomes 2, miny 1, maxx 5 and maxy 6, giving the envelope (2,1)-(5,6). An
                // exterior with no positions leaves the inverted MaxValue/MinValue start values in
                // place.
                double minx = Double.MaxValue, miny = Double.MaxValue, maxx = Double.MinValue, maxy = Double.MinValue;
                foreach (Pos pos in exterior.PosList)
                {
                    minx = Math.Min(minx, pos.X);
                    miny = Math.Min(miny, pos.Y);
                    maxx = Math.Max(maxx, pos.X);
                    maxy = Math.Max(maxy, pos.Y);
                }
                return new Envelope(new Pos(minx, miny), new Pos(maxx, maxy));
            }
        }

        public Exterior Exterior
        {
            get { return exterior; }
            set { exterior = value; }
        }

        /// <summary>
        /// Initialised so the LinearRing constructor can add interiors without creating a list
        /// first.
        /// </summary>
        private List<Interior> interiors = new List<Interior>();

        public List<Interior> Interiors
        {
            get { return interiors; }
            set
            {
                // Null becomes an empty list, which lets ToXml loop over interiors without a null
                // check.
                if (value == null) value = new List<Interior>();
                interiors = value;
            }
        }

        /// <summary>
        /// konstruktor polygon zainicjowany częścią stałą
        /// </summary>
        /// <param name="exterior"></param>
        /// <param name="interiors"></param>
        /// <param name="gmlId"></param>
        /// <param name="srsName"></param>
        /// <param name="srsDimension"></param>
        public PolygonPatch(Exterior exterior, List<Interior> interiors = null, string gmlId = null,
            string srsName = null, int? srsDimension = null) :
            base(gmlId, srsName, srsDimension)
        {
            // The exterior may be null here; CheckConstraints reports it as a missing mandatory
            // element.
            this.exterior = exterior;
            if (interiors != null)
                this.interiors = interiors;
            else
                this.interiors = new List<Interior>();
        }

        /// <summary>
        /// konstruktor polygon z pierscieniem liniowym i interiors jako ringi liniowe
        /// </summary>
        /// <param name="linearRing"></param>
        /// <param name="interiors"></param>
        /// <param name="gmlId"></param>
        /// <param name="srsName"></param>
        /// <param name="srsDimension"></param>
        public PolygonPatch(LinearRing linearRing, List<LinearRing> interiors = null, string gmlId = null,
            string srsName = null, int? srsDimension = null) :
            base(gmlId, srsName, srsDimension)
        {
            // The exterior copies the patch's gmlId, srsName and srsDimension, while interior
            // rings are wrapped with none of them.
            exterior = new Exterior(linearRing, gmlId, srsName, srsDimension);
            if (interiors != null)
                foreach (LinearRing linearRingInterior in interiors)
                    this.interiors.Add(new Interior(linearRingInterior));
            else
                this.interiors = new List<Interior>();
        }

        /// <summary>
        /// konstruktor z elementu xml
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="bledy"></param>
        public PolygonPatch(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false,
            bool srsName = false, bool srsDimension = false)
            : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension)
        {
            // Only element children are read. A second exterior overwrites the first, and
            // interiors are appended in document order.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "exterior":
                        // Unlike Polygon, this forwards the gmlId, srsName and srsDimension flags
                        // to the ring parsers.
                        exterior = new Exterior(element, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                        break;
                    case "interior":
                        interiors.Add(new Interior(element, ref nilReason, ref bledy, gmlId, srsName, srsDimension));
                        break;
                    default:
                        // An unknown child is logged with its qualified name, and parsing
                        // continues with the next one.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.PolygonPatch_nieznanyElement),
                            this, "PolygonPatch", element.Name));
                        break;
                }
            }
        }


        /// <summary>
        /// konstruktor nicjujący geometrią zapisaną w wkt
        /// </summary>
        /// <param name="wkt"></param>
        public PolygonPatch(string wkt) : base(null, null)
        {
            // The base gets null gmlId and srsName; only the rings are read from the text.
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // Parsed into a temporary patch whose exterior and interiors list are taken over by
            // reference. The identifier and reference-system values of this patch are not changed.
            PolygonPatch polygonPatch = WKTConverter.WKT2PolygonPatch(wkt);
            this.exterior = polygonPatch.exterior;
            this.interiors = polygonPatch.interiors;
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // The missing-exterior rule is added after the base errors.
            if (exterior == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.PolygonPatch_brakObowiazkowegoElementu),
                    this, "exterior", ""));
            return bledy;
        }


        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element is renamed to gml:PolygonPatch, and the returned node is the one
            // the rings are appended to.
            var gmlPolygonPatch = base.ToXml(xmlDocument, migrateMode);
            gmlPolygonPatch = (XmlElement)gmlPolygonPatch.RenameNode("gml:PolygonPatch",
                "http://www.opengis.net/gml/3.2");
            // The exterior is written first, then each interior in list order.
            gmlPolygonPatch.AppendChild(exterior.ToXml(xmlDocument));
            foreach (Interior interior in interiors)
                gmlPolygonPatch.AppendChild(interior.ToXml(xmlDocument));
            return gmlPolygonPatch;
        }
    }
}
