/*
 * Holds a curve as an ordered list of segments and derives its coordinates, position list and
 * bounding box by walking the segments in order. It can be built from a Segments collection, a
 * list of segments or line strings, an XML element or WKT; the constructors and the setter replace
 * a null collection with an empty one. Reading XML turns each ArcString, LineStringSegment or
 * CircleByCenterPoint inside gml:segments into a Segment and records a catalog error for any other
 * element. CheckConstraints reports an empty curve, and ToXml writes the base element renamed to
 * gml:Curve with a gml:segments child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    /// <summary>
    /// 4.3.15.1   gml:Curve
    /// 
    /// Tag gml:Curve
    /// Diagram
    /// 
    /// Schema
    /// <xsd:element name="Curve" type="gml:CurveType" substitutionGroup="gml:AbstractCurve"/>
    /// <xsd:complexType name="CurveType">
    ///     <xsd:complexContent>
    ///         <xsd:extension base="gml:AbstractCurveType">
    ///             <xsd:sequence>
    ///                 <xsd:element ref="gml:segments"/>
    ///             </xsd:sequence>
    ///         </xsd:extension>
    ///     </xsd:complexContent>
    /// </xsd:complexType>
    /// </summary>
    public class Curve : GM_Curve
    {
        /// <summary>
        /// Starts as an empty collection, so a curve built through the WKT constructor has a
        /// collection before FromWKT replaces it.
        /// </summary>
        private Segments segments = new Segments();
        public Segments Segments {
            get {
                return segments;
            }
            set {
                // A null value is swapped for an empty collection, so Bound and PosList can
                // iterate without checking for null.
                if (value is null)
                    value = new Segments();
                segments = value;
            }
        }

        public override DirectPositionList Coordinates {
            get {
                DirectPositionList list = new DirectPositionList();
                // With no segments the result is an empty list, not null.
                if (segments != null && segments.Count > 0)
                    foreach (Segment s in segments)
                        list.AddRange(s.Coordinates);

                return list;
            }
        }
        /// <summary>
        /// Same walk as Coordinates, but it collects each segment's AllCoordinates.
        /// </summary>
        public override DirectPositionList AllCoordinates {
            get {
                DirectPositionList list = new DirectPositionList();
                if (segments != null && segments.Count > 0)
                    foreach (Segment s in segments)
                        list.AddRange(s.AllCoordinates);
                return list;
            }
        }
        /// <summary>
        /// The minimums start at double.MaxValue and the maximums at double.MinValue, so the first
        /// position sets all four. For example, positions (1,5) and (3,2) give lower corner (1,2)
        /// and upper corner (3,5). With no positions the corners stay at those start values,
        /// leaving the lower corner above the upper one.
        /// </summary>
        public override Envelope Bound {
            get {
                double minx = double.MaxValue;
                double miny = double.MaxValue;
                double maxx = double.MinValue;
                double maxy = double.MinValue;
                foreach (Segment segment in segments) {
                    foreach (Pos pos in segment.PosList) {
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
        /// Each segment's positions are appended in order with no merging, so a point that two
        /// adjacent segments both list appears twice.
        /// </summary>
        public PosList PosList {
            get {
                PosList posList = new PosList();
                foreach (Segment s in segments)
                    posList.AddRange(s.PosList);

                return posList;
            }
        }

        public Curve(Segments segments, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            if (segments != null)
                this.segments = segments;
            else
                this.segments = new Segments();
        }
        /// <summary>
        /// The list is wrapped in a new Segments collection and is not stored directly.
        /// </summary>
        public Curve(List<Segment> segments, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            if (segments != null)
                this.segments = new Segments(segments);
            else
                this.segments = new Segments();
        }
        public Curve(List<LineString> segments, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            if (segments != null)
                this.segments = new Segments(segments);
            else
                this.segments = new Segments();
        }
        /// <summary>
        /// The base constructor reads the attributes chosen by the three flags, and this loop reads
        /// only the child elements.
        /// </summary>
        public Curve(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension) {
            foreach (XmlElement xe in xmlElement.ChildNodes.OfType<XmlElement>()) {
                switch (xe.LocalName) {
                    case "segments": {
                            // Iterating the segments element itself goes over its child nodes, and
                            // only element nodes are kept.
                            foreach (XmlElement xe2 in xe.OfType<XmlElement>()) {
                                switch (xe2.LocalName) {
                                    case "ArcString":
                                    case "LineStringSegment":
                                    case "CircleByCenterPoint":
                                        // All three segment kinds go through the same Segment
                                        // constructor, which decides how to read each one.
                                        segments.Add(new Segment(xe2, ref bledy));
                                        break;
                                    default:
                                        // Any other child of segments is recorded in the error
                                        // list and skipped, so parsing continues.
                                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10037), this, "segments", xe2.Name));
                                        break;
                                }
                            }
                            break;
                        }
                    default:
                        // Any child of the curve other than segments is recorded as an error, and
                        // reading continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10038), this, "Curve", xe.Name));
                        break;
                }
            }
        }
        /// <summary>
        /// Wczytaj geometrię z formatu OGC WKT.
        /// </summary>
        /// <param name="wkt">Geometria w formacie OGC WKT</param>
        public Curve(string wkt) : base() {
            // FromWKT runs after the base constructor, so it replaces the default empty
            // collection.
            FromWKT(wkt);
        }
        public override void FromWKT(string wkt) {
            // Replaces the whole segment collection rather than appending to it.
            segments = WKTConverter.WKT2Curve(wkt).Segments;
        }
        public override List<Blad> CheckConstraints(bool xml= false){
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            // A curve with zero segments is reported, and any base constraint errors are kept
            // before it.
            if (segments.Count == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10039), this, "segments", ""));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false){
            // The base element is renamed to gml:Curve in the GML 3.2 namespace, and the node
            // returned by the rename is the one used from here on.
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            xmlElement = (XmlElement)xmlElement.RenameNode("gml:Curve", "http://www.opengis.net/gml/3.2");
            // The segments element is always written, so an empty curve still produces an empty
            // gml:segments.
            XmlElement xmlElement2 = xmlDocument.CreateElement("gml", "segments", "http://www.opengis.net/gml/3.2");
            if(segments != null){
                foreach (Segment s in segments)
                    xmlElement2.AppendChild(s.ToXml(xmlDocument));
            }
            xmlElement.AppendChild(xmlElement2);
            return xmlElement;
        }
    }
}
