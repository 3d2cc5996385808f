/*
 * Wraps a single curve geometry, either a LineString or a Curve, and forwards bounds, coordinates
 * and positions to whichever one is set. Every getter checks the line string first and returns
 * null when neither is set. XML input fills the field that matches the child element's name, while
 * WKT input always yields a line string. ToXml renames the base element to gml:curveMember and
 * appends the chosen geometry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    /// <summary>
    /// 4.3.15.1   gml:CurveMember
    /// 
    /// Tag gml:CurveMember
    /// 
    /// Schema
    /// <xsd:element name="curveMember" type="gml:CurveMemberType"/>
    /// 
    /// <xsd:attributeGroup ref="gml:AssociationAttributeGroup"/>
    /// <xsd:attributeGroup ref="gml:OwnershipAttributeGroup"/>
    /// <xsd:complexType name="CurveMemberType">
    ///     <xsd:choice minOccurs="0">
    ///         <xsd:element ref="gml:AbstractCurve"/>
    ///    </xsd:choice>
    /// </xsd:complexType>
    /// </summary>
    public class CurveMember : GM_Curve
    {
        #region Properties
        /// <summary>
        /// Both fields can be set at once, for example when XML holds both child kinds. In that
        /// case lineString takes precedence in every getter and in ToXml.
        /// </summary>
        protected LineString lineString;
        protected Curve curve;
        #endregion
        #region Średnie Metadane
        /// <summary>
        /// Returns null when the member holds no geometry, so callers must handle a missing bound.
        /// </summary>
        public override Envelope Bound {
            get {
                if (lineString != null)
                    return lineString.Bound;
                else if (curve != null)
                    return curve.Bound;
                else
                    return null;
            }
        }
        public override DirectPositionList Coordinates {
            get {
                if (lineString != null)
                    return lineString.Coordinates;
                else if (curve != null)
                    return curve.Coordinates;
                else
                    return null;
            }
        }
        public override DirectPositionList AllCoordinates {
            get {
                if (lineString != null)
                    return lineString.AllCoordinates;
                else if (curve != null)
                    return curve.AllCoordinates;
                else
                    return null;
            }
        }
        public PosList PosList {
            get {
                if (lineString != null)
                    return lineString.PosList;
                else if (curve != null)
                    return curve.PosList;
                else
                    return null;
            }
        }

        #endregion
        #region Konstruktory 

        /// <summary>
        /// Wczytaj geometrię z formatu OGC WKT.
        /// </summary>
        /// <param name="wkt">Geometria w formacie OGC WKT</param>
        public CurveMember(string wkt) : base() {
            FromWKT(wkt);
        }
        /// <summary>
        /// Makes an empty member, for which every derived property returns null.
        /// </summary>
        public CurveMember(string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
        }
        public CurveMember(LineString lineString, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            this.lineString = lineString;
        }
        public CurveMember(Curve curve, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            this.curve = curve;
        }

        /// <summary>
        /// The base is built without arguments, and each child geometry is read with all three
        /// attribute flags set to true.
        /// </summary>
        public CurveMember(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base() {
            foreach(XmlElement xe in xmlElement.ChildNodes.OfType<XmlElement>()) {
                switch (xe.LocalName) {
                    // A second LineString child overwrites the first, and the same holds for Curve
                    // below.
                    case "LineString":
                        lineString = new LineString(xe, ref nilReason, ref bledy, true, true, true);
                        break;
                    case "Curve":
                        curve = new Curve(xe, ref nilReason, ref bledy, true, true, true);
                        break;
                    default:
                        // Any other child is recorded as a catalog error and skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10914), this, "CurveMember", xe.Name));
                        break;
                }
            }
        }
        #endregion
        #region Metody
        public override void FromWKT(string wkt) {
            // Only lineString is set. A curve that was already present stays, but the new line
            // string now takes precedence over it.
            lineString = WKTConverter.WKT2LineString(wkt);
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false){
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // The base element is renamed to gml:curveMember in the GML 3.2 namespace.
            xmlElement = (XmlElement)xmlElement.RenameNode("gml:curveMember", "http://www.opengis.net/gml/3.2");
            // At most one child is written, with the line string preferred, which matches the
            // schema's single-choice content.
            if (lineString != null)
                xmlElement.AppendChild(lineString.ToXml(xmlDocument));
            else if(curve!=null)
                xmlElement.AppendChild(curve.ToXml(xmlDocument));
            return xmlElement;
        }
        #endregion
    }
}
