using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    /// <summary>
    /// 4.6.2   The Polygon element
    /// 
    /// The required gml:exterior element references or contains a surface boundary component, which is required to be a 
    /// linear ring, in accordance with the Polygon constraints above (Table 7-2).
    /// 
    /// Tag gml:exterior
    /// 
    /// Schema
    /// <xsd:element name="exterior" type="gml:AbstractRingPropertyType">
    ///     <xsd:annotation>
    ///         <xsd:documentation>
    ///             A ring is normally not a closed element, but an exterior ring shall be represented
    ///             as a closed element in GML. A GML application may choose to use or disregard  closed
    ///             properties in CurveType and SurfaceType as constructs to indicate begin and
    ///             end of rings.
    ///         </xsd:documentation>
    ///     </xsd:annotation>
    /// </xsd:element>
    /// </summary>
    public class Exterior : AbstractRing
    {
        /// <summary>
        /// At most one of linearRing and ring is used. Wherever both are set, linearRing takes
        /// precedence.
        /// </summary>
        protected LinearRing linearRing;
        protected Ring ring;
        public override Envelope Bound {
            get {
                if (linearRing != null)
                    return linearRing.Bound;
                else if (ring != null)
                    return ring.Bound;
                else
                    return null;
            }
        }

        public override PosList PosList {
            get {
                if (linearRing != null)
                    return linearRing.PosList;
                else if (ring != null)
                    return ring.PosList;
                else
                    return null;
            }
            // If neither ring is set, the assigned list is silently ignored.
            set {
                if (linearRing != null)
                    linearRing.PosList = value;
                else if (ring != null)
                    ring.PosList = value;
            }
        }


        public override DirectPositionList Coordinates {
            get {
                if (linearRing != null)
                    return linearRing.Coordinates;
                else if (ring != null)
                    return ring.Coordinates;
                else
                    return null;
            }
        }
        public override DirectPositionList AllCoordinates {
            get {
                if (linearRing != null)
                    return linearRing.AllCoordinates;
                else if (ring != null)
                    return ring.AllCoordinates;
                else
                    return null;
            }
        }

        public LinearRing LinearRing { get => linearRing; set => linearRing = value; }
        public Ring Ring { get => ring; set => ring = value; }

        /// <summary>
        /// Wczytaj geometrię z formatu OGC WKT.
        /// </summary>
        /// <param name="wkt">Geometria w formacie OGC WKT</param>
        public Exterior(string wkt) : base() {
            FromWKT(wkt);
        }

        public Exterior(LinearRing linearRing, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            this.linearRing = linearRing;
        }
        public Exterior(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension) {
            // A separate nil reason is used for the child ring, so its nil state is not passed to
            // the caller.
            NilReason? nilReason2 = null;
            foreach (XmlElement xe in xmlElement.ChildNodes.OfType<XmlElement>()) {
                switch (xe.LocalName) {
                    case "LinearRing":
                        // When both ring kinds appear, both are kept, but readers and ToXml use
                        // only linearRing.
                        linearRing = new LinearRing(xe, ref nilReason2, ref bledy);
                        break;
                    case "Ring":
                        ring = new Ring(xe, ref nilReason2, ref bledy);
                        break;
                    default:
                        // Any child other than LinearRing or Ring is logged as a catalogued error.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10058), this, "AbstractRing", xe.Name));
                        break;
                }
            }
        }

        public override void FromWKT(string wkt) {
            // The WKT input always becomes a LinearRing built from the parsed posList.
            linearRing = new LinearRing(WKTConverter.WKT2LinearRing(wkt).PosList);
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // The base element is renamed to gml:exterior before the ring is appended.
            xmlElement = (XmlElement)xmlElement.RenameNode("gml:exterior", "http://www.opengis.net/gml/3.2");
            if (linearRing != null)
                xmlElement.AppendChild(linearRing.ToXml(xmlDocument));
            else if (ring != null)
                xmlElement.AppendChild(ring.ToXml(xmlDocument));
            return xmlElement;
        }
    }
}
