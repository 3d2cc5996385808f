/*
 * Models a GML polygon as one exterior ring and a list of interior rings. It can be built from
 * ready rings, from linear rings, from a parsed XML element or from WKT text. The XML constructor
 * sorts child elements into the exterior or the interiors, and records anything else as an error
 * in the shared bledy list instead of stopping. Coordinates, AllCoordinates and ToXml visit the
 * exterior first and then the interiors in list order, while Bound reads only the exterior. The
 * setter and the non-WKT constructors keep the interiors list non-null, so ToXml can loop over it
 * without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public class Polygon : GM_Surface
    {
        private Exterior exterior;

        public override Exterior Exterior
        {
            get { return exterior; }
            set { exterior = value; }
        }

        /// <summary>
        /// Starts as an empty list so the LinearRing constructor can add interiors straight away.
        /// </summary>
        private List<Interior> interiors = new List<Interior>();

        public override List<Interior> Interiors
        {
            get { return interiors; }
            set
            {
                // Null is swapped for a new empty list, so assigning null clears the interiors and
                // readers never get null back.
                if (value == null) value = new List<Interior>();
                interiors = value;
            }
        }

        public override DirectPositionList Coordinates
        {
            get
            {
                // Takes the exterior's positions and then each interior's, in order. For an
                // exterior of 5 positions and one interior of 4 the result holds 9, with the
                // exterior's 5 first. A missing exterior contributes nothing.
                DirectPositionList directPositionList = new DirectPositionList();
                if (this.Exterior != null)
                    directPositionList.AddRange(this.Exterior.Coordinates);
                if (Interiors != null && Interiors.Count > 0)
                    foreach (Interior interior in Interiors)
                        directPositionList.AddRange(interior.Coordinates);
                return directPositionList;
            }
        }

        public override DirectPositionList AllCoordinates
        {
            get
            {
                // Same order as Coordinates, but gathers each ring's AllCoordinates instead.
                DirectPositionList directPositionList = new DirectPositionList();
                if (this.Exterior != null)
                    directPositionList.AddRange(this.Exterior.AllCoordinates);
                if (Interiors != null && Interiors.Count > 0)
                    foreach (Interior interior in Interiors)
                        directPositionList.AddRange(interior.AllCoordinates);
                return directPositionList;
            }
        }

        public override Envelope Bound
        {
            get
            {
                // Starts inverted at MaxValue/MinValue so the first position sets all four limits;
                // interiors are never read. For exterior points (0,0), (4,0), (4,3), (0,0) the
                // result is (0,0)-(4,3). With no exterior the loop never runs, and the envelope
                // keeps lower corner (MaxValue, MaxValue) and upper corner (MinValue, MinValue).
                double minx = Double.MaxValue, miny = Double.MaxValue, maxx = Double.MinValue, maxy = Double.MinValue;
                if (this.Exterior != null)
                {
                    foreach (Pos pos in Exterior.PosList)
                    {
                        minx = Math.Min(minx, pos.X);
                        miny = Math.Min(miny, pos.Y);
                        maxx = Math.Max(maxx, pos.X);
                        maxy = Math.Max(maxy, pos.Y);
                    }
                }
                return new Envelope(new Pos(minx, miny), new Pos(maxx, maxy));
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
        public Polygon(Exterior exterior, List<Interior> interiors = null, string gmlId = null, string srsName = null,
            int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            // The exterior may be null here; CheckConstraints reports that case.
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
        public Polygon(LinearRing linearRing, List<LinearRing> interiors = null, string gmlId = null,
            string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension)
        {
            // The exterior ring gets the same gmlId, srsName and srsDimension as the polygon,
            // while each interior linear ring is wrapped with no identifier or reference system.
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
        public Polygon(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false,
            bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName
            , srsDimension)
        {
            // Only element children are visited, so text and comment nodes are ignored. A repeated
            // exterior replaces the earlier one, and interiors keep document order.
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "exterior":
                        // The gmlId, srsName and srsDimension flags are not passed on, so the
                        // exterior is parsed with the Exterior constructor's own defaults for
                        // them.
                        exterior = new Exterior(element, ref nilReason, ref bledy);
                        break;
                    case "interior":
                        interiors.Add(new Interior(element, ref nilReason, ref bledy));
                        break;
                    default:
                        // An unknown child is logged with its qualified name, and parsing goes on
                        // with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.Polygon_nieznanyElement), this,
                            "Polygon", element.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// konstruktor nicjujący geometrią zapisaną w wkt
        /// </summary>
        /// <param name="wkt"></param>
        public Polygon(string wkt) : base(null, null)
        {
            // The base gets null for gmlId and srsName; only the rings come from the text.
            FromWKT(wkt);
        }

        public override void FromWKT(string wkt)
        {
            // The WKT is parsed into a temporary Polygon whose rings are taken over, so this
            // object's gmlId, srsName and srsDimension stay as they were. The interiors list
            // object is shared with the parsed polygon, not copied.
            Polygon polygon = WKTConverter.WKT2Polygon(wkt);
            this.exterior = polygon.exterior;
            this.interiors = polygon.interiors;
        }


        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // The base errors are returned along with the missing-exterior rule.
            bledy.AddRange(base.CheckConstraints(xml));
            // Only a missing exterior is checked here; an empty interiors list passes.
            if (exterior == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy((int)EnumBledy.Polygon_brakObowiazkowegoElementu), this,
                    "exterior", ""));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base element carries the shared attributes. The node returned by RenameNode is
            // used from here on, so the rings are appended to the renamed gml:Polygon element in
            // the GML 3.2 namespace.
            var gmlPolygon = base.ToXml(xmlDocument, migrateMode);
            gmlPolygon = (XmlElement)gmlPolygon.RenameNode("gml:Polygon",
                "http://www.opengis.net/gml/3.2");
            // A null exterior is left out of the output, which CheckConstraints separately flags
            // as a missing mandatory element.
            if (exterior != null)
                gmlPolygon.AppendChild(exterior.ToXml(xmlDocument));
            foreach (Interior interior in interiors)
                gmlPolygon.AppendChild(interior.ToXml(xmlDocument));
            return gmlPolygon;
        }
    }
}
