using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    /// <summary>
    /// 4.3.6   Defined CircleByCenterPoint
    /// 
    /// The element gml:CircleByCenterPoint is of gml:CurveSegmentType. It is an arc that is uniquely defined by a 
    /// center point and a radius, starting at the same point that it ends. Therefore a single DirectPosition is used 
    /// as center point and a “radius” property to specify the radius of the horizontal circle. With each geometric 
    /// construct defined by a gml:CurveSegment, the traversal direction, or orientation, shall increase monotonically 
    /// as positions are encountered within the list. Thus if orientation attributes, or functions such as azimuth, 
    /// were defined with respect to the center point, these values would all be equal within an instance of 
    /// CircleByCenterPoint.
    ///
    /// Tag gml:CircleByCenterPoint
    /// Diagram
    /// 
    /// Schema
    /// <xsd:restriction base="gml:AbstractParametricCurveSurfaceType">
    ///     <xsd:sequence>
    ///        <xsd:element ref="gml:interpolation" minOccurs="0"/>
    ///        <xsd:element ref="gml:pos"/>
    ///        <xsd:sequence>
    ///           <xsd:choice minOccurs="0">
    ///              <xsd:element ref="gml:coordinates"/>
    ///              <xsd:element ref="gml:posList"/>
    ///           </xsd:choice>
    ///           <xsd:element ref="gml:radius"/>
    ///        </xsd:sequence>
    ///    </xsd:sequence>
    /// <xsd:attribute name="numArc" type="xsd:positiveInteger" use="required" fixed="1"/>
    /// </xsd:restriction>
    /// </summary>
    public class CircleByCenterPoint : GM_Curve
    {
        #region Properties
        private Pos pos;
        public Pos Pos {
            get {
                return pos;
            }
            set {
                pos = value;
            }
        }

        public PosList PosList {
            get {
                // Only the centre is held, so the list always has exactly one entry; the setter
                // keeps just its first element.
                return new PosList() { pos }; ;
            }
            set {
                pos = value[0];
            }
        }

        private Radius radius;
        public Radius Radius {
            get {
                return radius;
            }
            set {
                radius = value;
            }
        }
        #endregion
        #region Średnie Metadane
        public override DirectPositionList Coordinates {
            get { return new DirectPositionList() { pos.DirectPosition }; }
        }
        public override DirectPositionList AllCoordinates {
            get { return new DirectPositionList() { pos.DirectPosition }; }
        }
        public override Envelope Bound {
            get {
                // The box is the centre plus or minus the radius on both axes. For example, centre
                // (100, 200) with radius 5 gives (95, 195) to (105, 205).
                double minx = pos.X - (double)radius.Value.Value;
                double miny = pos.Y - (double)radius.Value.Value;
                double maxx = pos.X + (double)radius.Value.Value;
                double maxy = pos.Y + (double)radius.Value.Value;
                return new Envelope(new Pos(minx, miny), new Pos(maxx, maxy));
            }
        }
        #endregion
        #region Konstruktory
        public CircleByCenterPoint(Pos pos, Radius radius) : base() {
            this.pos = pos;
            this.radius = radius;
        }
        public CircleByCenterPoint(XmlElement xmlElement, ref List<Blad> bledy) : base() {
            NilReason? nilReason = null;
            foreach (XmlElement xe in xmlElement.ChildNodes.OfType<XmlElement>()) {
                switch (xe.LocalName) {
                    case "coordinates":
                    case "posList": {
                            PosList posList = new PosList(xe, ref bledy);
                            // Only the first position of a posList or coordinates element is kept
                            // as the centre; later positions are dropped.
                            pos = posList[0];
                            break;
                        }
                    case "pos": {
                            pos = new Pos(xe, ref bledy);
                            break;
                        }
                    case "radius": {
                            // The nil reason found on the radius is kept local and is not passed
                            // on to the caller.
                            radius = new Radius(xe, ref nilReason, ref bledy);
                            break;
                        }
                    default:
                        // An unexpected child is recorded as a catalogued error, and parsing
                        // carries on with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10910), this, "LineStringSegment", xe.Name));
                        break;
                }
            }
        }
        #endregion
        #region Metody
        /// <summary>
        /// Wczytaj geometrię z formatu OGC WKT.
        /// </summary>
        /// <param name="wkt">Geometria w formacie OGC WKT</param>
        public CircleByCenterPoint(string wkt) : base() {
            throw new NotImplementedException("Brak implementacji FromWKT dla CircleByCenterPoint");
        }
        public override void FromWKT(string wkt) {
            throw new NotImplementedException("Brak implementacji FromWKT dla CircleByCenterPoint");
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false){
            // numArc is written as the fixed value 1, following the schema's fixed attribute.
            XmlElement xmlElement = xmlDocument.CreateElement("gml", "CircleByCenterPoint", "http://www.opengis.net/gml/3.2");
            XmlAttribute xmlAttribute = xmlDocument.CreateAttribute("numArc");
            xmlAttribute.Value = "1";
            xmlElement.Attributes.Append(xmlAttribute);
            if(pos != null)
                xmlElement.AppendChild(pos.ToXml(xmlDocument));
            if(radius != null){
                UOM? uom = null;
                if(radius.Uom != null)
                    uom = radius.Uom;
                // When the radius has no uom, the null nullable is formatted as an empty string,
                // so the attribute is written with an empty value.
                xmlElement.AppendXmlElement("gml:radius", radius, "uom", uom.ToString());
            }
            return xmlElement;
        }
        #endregion
    }
}
