/*
 * Holds a list of geometries and combines their coordinates, SRID and bounding box, and converts
 * the whole list to WKT and to gml:GeometryCollection XML. The coordinate properties skip null
 * members and null coordinate lists, while Bound expects every member to have a bound. FromWKT
 * adds parsed members to those already present, and ToString returns the WKT text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    /// <summary>
    /// 7.2.3   gml:GeometryCollection
    /// 
    /// Tag gml:GeometryCollection
    /// 
    /// Schema
    /// <xsd:element name="GeometryCollection" type="gml:GeometryCollectionType" substitutionGroup="gml:AbstractGeometry"/>
    /// <xsd:complexType name="GeometryCollectionType">
    ///     <xsd:complexContent>
    ///         <xsd:extension base="gml:AbstractGeometryCollectionBaseType">
    ///             <xsd:sequence>
    ///                  <xsd:element ref="gml:geometryMember" customAttributes="gml:GeometryUpdate" minOccurs="0" maxOccurs="unbounded"/>
    ///            </xsd:sequence>
    ///         </xsd:extension>
    ///     </xsd:complexContent>
    /// </xsd:complexType>
    /// </summary>
    public class GeometryCollection : List<GM_Object>, IToXml, IToWKT{
        public GeometryCollection() : base() { }
        /// <summary>
        /// Wczytaj geometrię z formatu OGC WKT.
        /// </summary>
        /// <param name="wkt">Geometria w formacie OGC WKT</param>
        /// <returns></returns>
        public GeometryCollection(string wkt) : this() {
            FromWKT(wkt);
        }
        public DirectPositionList Coordinates {
            get {
                DirectPositionList list = new DirectPositionList();
                // Null members and members with no coordinate list are skipped rather than raising
                // an error.
                foreach (GM_Object o in this)
                    if (o?.Coordinates != null)
                        list.AddRange(o.Coordinates);
                return list;
            }
        }
        public DirectPositionList AllCoordinates {
            get {
                DirectPositionList list = new DirectPositionList();
                foreach (GM_Object o in this)
                    if (o?.AllCoordinates != null)
                        list.AddRange(o.AllCoordinates);
                return list;
            }
        }

        /// <summary>
        /// Returns the SRID of the first member whose SRID is not zero, or 0 if there is none; for
        /// example, members with SRIDs 0, 5 and 7 give 5.
        /// </summary>
        public int Srid {
            get {
                foreach (GM_Object g in this)
                    if (g?.Srid != 0)
                        return g.Srid;
                return 0;
            }
        }
        /// <summary>
        /// Merges the members' bounds. For example, (0,0)-(2,2) and (1,-1)-(3,1) give (0,-1)-(3,2).
        /// An empty collection yields lower corner (MaxValue,MaxValue) and upper corner
        /// (MinValue,MinValue).
        /// </summary>
        public Envelope Bound {
            get {
                double maxx = double.MinValue;
                double maxy = double.MinValue;
                double minx = double.MaxValue;
                double miny = double.MaxValue;
                foreach(GM_Object o in this){ 
                    Envelope bound = o.Bound;
                    minx = Math.Min(minx, bound.LowerCorner.X );
                    miny = Math.Min(miny, bound.LowerCorner.Y );
                    maxx = Math.Max(maxx, bound.UpperCorner.X );
                    maxy = Math.Max(maxy, bound.UpperCorner.Y );
                }
                return new Envelope(new Pos(minx, miny), new Pos(maxx, maxy));
            }
        }

        /// <summary>
        /// Parsed members are appended, so calling this on a non-empty collection keeps the earlier
        /// members.
        /// </summary>
        public void FromWKT(string wkt) {
            GeometryCollection gc = WKTConverter.WKT2GeometryCollection(wkt);
            foreach (GM_Object o in gc)
                this.Add(o);
        }

        public string ToWKT(){
            return WKTConverter.ToWKT(this);
        }

        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false){
            XmlElement xmlElement = xmlDocument.CreateElement("gml", "GeometryCollection", "http://www.opengis.net/gml/3.2");
            // An empty collection produces a bare gml:GeometryCollection element with no members.
            if(this.Count > 0){
                foreach (GM_Object geometryCollection in this) {
                    // Each member is wrapped in its own gml:geometryMember element.
                    XmlElement xmlElement2 = xmlDocument.CreateElement("gml", "geometryMember", "http://www.opengis.net/gml/3.2");
                    xmlElement2.AppendChild(geometryCollection.ToXml(xmlDocument));
                    xmlElement.AppendChild(xmlElement2);
                }
            }
            return xmlElement;
        }
        /// <summary>
        /// Returns the same WKT text as ToWKT.
        /// </summary>
        public override string ToString() {
            return ToWKT();
        }
    }
}
