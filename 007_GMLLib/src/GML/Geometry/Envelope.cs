/*
 * Represents an axis-aligned box by two DirectPosition corners. The coordinate properties return
 * new copies of the two corners, and Bound returns the envelope itself. It is built from Pos
 * corners (values copied), DirectPosition corners (stored as given), four numbers, gml:lowerCorner
 * and gml:upperCorner XML elements, or a WKT polygon whose bound supplies the corners.
 * CheckConstraints reports a missing corner, and ToXml writes both corners as space-separated
 * text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GML.Geometry
{
    /// <summary>
    /// 6.4.3.8   gml:Envelope
    /// 
    /// Tag gml:Envelope
    /// Diagram
    /// 
    /// 
    /// Schema
    /// <xsd:element name="Envelope" type="gml:EnvelopeType" substitutionGroup="gml:AbstractGeometry"/>
    /// <xsd:complexType name="EnvelopeType">
    ///     <xsd:complexContent>
    ///         <xsd:restriction base="gml:AbstractGeometryType">
    ///             <xsd:sequence>
    ///                 <xsd:element name="lowerCorner" type="gml:DirectPositionType"/>
    ///                 <xsd:element name="upperCorner" type="gml:DirectPositionType"/>
    ///             </xsd:sequence>
    ///         </xsd:restriction>
    ///     </xsd:complexContent>
    /// </xsd:complexType>
    /// </summary>
    public class Envelope : GM_Object
    {
        #region Properties
        /// <summary>
        /// Nothing enforces that this corner is below the upper one; each constructor stores the
        /// corners exactly as given.
        /// </summary>
        private DirectPosition lowerCorner;
        public DirectPosition LowerCorner {
            get {
                return lowerCorner;
            }
            set {
                lowerCorner = value;
            }
        }
        private DirectPosition upperCorner;
        public DirectPosition UpperCorner {
            get {
                return upperCorner;
            }
            set {
                upperCorner = value;
            }
        }
        #endregion

        #region Średnie Metadane

        /// <summary>
        /// Both corners must be set. New DirectPosition objects are created, so editing the
        /// returned list leaves this envelope unchanged.
        /// </summary>
        public override DirectPositionList Coordinates {
            get {
                return new DirectPositionList(
                new List<DirectPosition>{
                    new DirectPosition(lowerCorner.X,lowerCorner.Y),
                    new DirectPosition(upperCorner.X,upperCorner.Y),
                });
            }
        }
        public override DirectPositionList AllCoordinates {
            get {
                return new DirectPositionList(
                new List<DirectPosition>{
                    new DirectPosition(lowerCorner.X,lowerCorner.Y),
                    new DirectPosition(upperCorner.X,upperCorner.Y),
                });
            }
        }
        /// <summary>
        /// Returns this same instance, so changing the returned envelope's corners changes this
        /// envelope.
        /// </summary>
        public override Envelope Bound {
            get {
                return this;
            }
        }
        #endregion
        #region Konstruktory
        public Envelope(Pos lowerCorner, Pos upperCorner, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            // Only X and Y are copied from the Pos arguments into new DirectPosition objects.
            this.lowerCorner = new DirectPosition(lowerCorner.X, lowerCorner.Y);
            this.upperCorner = new DirectPosition(upperCorner.X, upperCorner.Y);
        }
        public Envelope(DirectPosition lowerCorner, DirectPosition upperCorner, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            // The arguments are stored by reference, so later changes to them show in this
            // envelope.
            this.lowerCorner = lowerCorner;
            this.upperCorner = upperCorner;
        }
        /// <summary>
        /// (x1,y1) becomes the lower corner and (x2,y2) the upper corner, with no reordering; for
        /// example (5,5,1,1) keeps (5,5) as the lower corner.
        /// </summary>
        public Envelope(double x1, double y1, double x2, double y2, string gmlId = null, string srsName = null, int? srsDimension = null) : base(gmlId, srsName, srsDimension) {
            lowerCorner = new DirectPosition(x1, y1);
            upperCorner = new DirectPosition(x2, y2);
        }

        /// <summary>
        /// The base reads the flagged attributes. A repeated corner element overwrites the earlier
        /// one, and a missing corner stays null until CheckConstraints reports it.
        /// </summary>
        public Envelope(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy, bool gmlId = false, bool srsName = false, bool srsDimension = false) : base(xmlElement, ref nilReason, ref bledy, gmlId, srsName, srsDimension) {
            foreach (XmlElement xe in xmlElement.ChildNodes.OfType<XmlElement>()) {
                switch (xe.LocalName) {
                    case "lowerCorner": {
                            // DirectPosition reads the first two whitespace-separated numbers of
                            // the corner text as X and Y.
                            lowerCorner = new DirectPosition(xe, ref bledy);
                            break;
                        }
                    case "upperCorner": {
                            upperCorner = new DirectPosition(xe, ref bledy);
                            break;
                        }
                    default:
                        // Any child other than the two corners is recorded as a catalog error and
                        // skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10040), this, "Envelope", xe.Name));
                        break;
                }
            }
        }
        /// <summary>
        /// Wczytaj geometrię z formatu OGC WKT.
        /// </summary>
        /// <param name="wkt">Geometria w formacie OGC WKT</param>
        public Envelope(string wkt) : base() {
            // FromWKT fills both corners after the base constructor has run.
            FromWKT(wkt);
        }
        #endregion
        public override void FromWKT(string wkt) {
            // The WKT is parsed as a polygon, and the corners are taken from the polygon's Bound.
            Polygon polygon = WKTConverter.WKT2Polygon(wkt);
            lowerCorner = polygon.Bound.LowerCorner;
            upperCorner = polygon.Bound.UpperCorner;
        }

        public override List<Blad> CheckConstraints(bool xml = false) {
            List<Blad> bledy = new List<Blad>();
            // The base result is kept, and the two corner checks are added to it.
            bledy.AddRange(base.CheckConstraints(xml));
            // The two corners are checked independently, so a box missing both gets two errors.
            if (lowerCorner == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10042), this, "lowerCorner", ""));
            if (upperCorner == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10043), this, "upperCorner", ""));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false) {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            xmlElement = (XmlElement)xmlElement.RenameNode("gml:Envelope", "http://www.opengis.net/gml/3.2");
            XmlElement lowerCorner = xmlDocument.CreateElement("gml", "lowerCorner", "http://www.opengis.net/gml/3.2");
            // Corner text is "X Y" with any decimal comma turned into a dot; for example (1.5, 2)
            // gives "1.5 2". Both corners must be set before this runs.
            lowerCorner.InnerText = this.lowerCorner.ToString();
            XmlElement upperCorner = xmlDocument.CreateElement("gml", "upperCorner", "http://www.opengis.net/gml/3.2");
            upperCorner.InnerText = this.upperCorner.ToString();
            // Lower is appended before upper because the schema sequence requires that order.
            xmlElement.AppendChild(lowerCorner);
            xmlElement.AppendChild(upperCorner);
            return xmlElement;
        }


    }

}
