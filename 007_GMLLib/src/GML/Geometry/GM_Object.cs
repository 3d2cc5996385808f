/*
 * Root of the geometry model: it holds the gml:id, srsName and srsDimension shared by every
 * geometry and declares the coordinate, bounding-box and WKT members each subclass supplies.
 * Objects come from plain values, from a GML element whose attributes are read only when the
 * matching flag is set, or from WKT through CreateFromWKT. Create picks the subclass by local name
 * and reports unknown names into the caller's error list instead of throwing. ToXml writes a
 * gml:GM_Object with the non-null attributes; subclasses call it first and then rename the element
 * and add children, so the attribute output is shared by the whole chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    public abstract class GM_Object : IToXml, IToWKT
    {
        private string gmlId = null;
        private string srsName = null;
        private int? srsDimension = null;
        public abstract DirectPositionList Coordinates { get; }
        public abstract DirectPositionList AllCoordinates { get; }
        public abstract Envelope Bound { get; }

        public string GmlId
        {
            get
            {
                return gmlId;
            }

            set
            {
                gmlId = value;
            }
        }

        public string SrsName
        {
            get
            {
                return srsName;
            }

            set
            {
                srsName = value;
            }
        }

        public int? SrsDimension
        {
            get
            {
                return srsDimension;
            }

            set
            {
                srsDimension = value;
            }
        }

        /// <summary>
        /// Returns the instance's own list; the XML constructor reports into the caller's ref list,
        /// not into this one.
        /// </summary>
        public List<Blad> Bledy
        {
            get
            {
                return bledy;
            }
        }

        internal List<Blad> bledy = new List<Blad>();
        public int Srid
        {
            get
            {
                // Strips the EPSG URN prefix and parses the rest; null or unparsable names give 0.
                // For example "urn:ogc:def:crs:EPSG::4326" gives 4326, while "EPSG:4326" keeps its
                // text, fails TryParse and gives 0.
                int result = 0;
                if(srsName != null)
                    int.TryParse(srsName.Replace("urn:ogc:def:crs:EPSG::", ""), out result);
                return result;
            }
        }


        public GM_Object(string gmlId = null, string srsName = null, int? srsDimension = null)
        {
            this.gmlId = gmlId;
            this.srsName = srsName;
            this.srsDimension = srsDimension;
        }

        /// <summary>
        /// Attribute reads go through GetAttributeFromXml with the caller's error list for gml:id
        /// and srsName; nilReason is passed down the chain but not set here.
        /// </summary>
        public GM_Object(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            List<Blad> lBledy = new List<Blad>();

            if(gmlId)
                this.gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);

            if(srsName)
                this.srsName = xmlElement.GetAttributeFromXml("srsName", ref bledy);

            if(srsDimension)
            {
                string sSrsDimension = xmlElement.GetAttributeFromXml("srsDimension", ref lBledy);
                // Empty or missing text leaves srsDimension null; non-numeric text makes int.Parse
                // throw FormatException.
                if(!string.IsNullOrEmpty(sSrsDimension))
                    this.srsDimension = int.Parse(sSrsDimension);
            }
        }

        public static GM_Object CreateFromWKT(string wkt)
        {
            // Matching is on the upper-cased prefix, so keyword case does not matter but leading
            // spaces give null, and a null string throws on ToUpper. MULTILINESTRING and
            // MULTIPOLYGON do not match the LINESTRING or POLYGON tests because those look only at
            // the start; MULTILINESTRING yields a Curve and POLYGON a Surface, not a Polygon.
            if(wkt.ToUpper().StartsWith("POINT"))
                return new GMLLib.GML.Geometry.Point(wkt);
            else if(wkt.ToUpper().StartsWith("LINESTRING"))
                return new GMLLib.GML.Geometry.LineString(wkt);
            else if(wkt.ToUpper().StartsWith("MULTILINESTRING"))
                return new GMLLib.GML.Geometry.Curve(wkt);
            else if(wkt.ToUpper().StartsWith("POLYGON"))
                return new GMLLib.GML.Geometry.Surface(wkt);
            else if(wkt.ToUpper().StartsWith("MULTIPOLYGON"))
                return new GMLLib.GML.Geometry.MultiSurface(wkt);
            else
                return null;
        }

        public virtual string ToWKT()
        {
            return WKTConverter.ToWKT(this);
        }
        public abstract void FromWKT(string wkt);

        public virtual List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // Only empty strings are flagged; a null gmlId or srsName passes, and ToXml simply
            // omits it. Subclasses add their own checks to the list this returns.
            if(gmlId != null && gmlId == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10045), this, "gmlId", ""));

            if(srsName != null && srsName == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10046), this, "srsName", ""));

            return bledy;
        }

        public static GM_Object Create(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false)
        {
            GM_Object Result = null;
            // Covers more names than GM_Primitive.Create, including Envelope, MultiSurface and
            // PolygonPatch; an unknown name appends a Blad and returns null, so callers must check
            // the result.
            switch(xmlElement.LocalName)
            {
                case "Point":
                    Result = new Point(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "LineString":
                    Result = new LineString(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "LinearRing":
                    Result = new LinearRing(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Envelope":
                    Result = new Envelope(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Surface":
                    Result = new Surface(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "MultiSurface":
                    Result = new MultiSurface(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "PolygonPatch":
                    Result = new PolygonPatch(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Polygon":
                    Result = new Polygon(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                case "Curve":
                    Result = new Curve(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10047), xmlElement, xmlElement.Name, xmlElement.Name));
                    break;
            }
            return Result;

        }

        /// <summary>
        /// https://www.gdal.org/gdal_datamodel.html
        /// </summary>
        public virtual XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode=false)
        {
            // Subclasses replace this element name through RenameNode; attributes are added only
            // for non-null values, and gml:id uses the GML namespace while srsName and
            // srsDimension are unqualified.
            XmlElement element = xmlDocument.CreateElement("gml", "GM_Object", "http://www.opengis.net/gml/3.2");
            if(gmlId != null)
            {
                XmlAttribute atGmlId = xmlDocument.CreateAttribute("gml", "id", "http://www.opengis.net/gml/3.2");
                atGmlId.InnerText = gmlId;
                element.Attributes.Append(atGmlId);
            }
            if(srsName != null)
            {
                XmlAttribute atSrsName = xmlDocument.CreateAttribute("srsName");
                atSrsName.InnerText = srsName;
                element.Attributes.Append(atSrsName);
            }
            if(srsDimension != null)
            {
                XmlAttribute atSrsDimension = xmlDocument.CreateAttribute("srsDimension");
                atSrsDimension.InnerText = srsDimension.ToString();
                element.Attributes.Append(atSrsDimension);
            }

            return element;
        }

        public override string ToString()
        {
            // ToString gives the WKT text, so string conversion and debugging output depend on
            // WKTConverter.
            return ToWKT();
        }
    }
}
