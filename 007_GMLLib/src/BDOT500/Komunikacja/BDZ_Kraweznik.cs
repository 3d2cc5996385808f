/*
 * Models a BDOT500 curb feature whose only attribute of its own is a curve geometry. An object is
 * built from explicit arguments or from an XmlElement whose child elements are matched by local
 * name. Unknown child elements are recorded in the error list bledy under code 416000.
 * CheckConstraints combines three things: the errors from the base class, the curve's own errors,
 * and a missing-geometry check (416001). ToXml renames the base element to bdz:BDZ_Kraweznik and
 * appends the geometry, and Geom and Label expose the curve through IGeom.
 */
namespace GMLLib.BDOT500.Komunikacja
{
    using global::GMLLib;
    using global::GMLLib.BDOT500.RzezbaTerenu;
    using global::GMLLib.GML.Geometry;
    using global::GMLLib.ModelPodstawowy;
    using global::GMLLib.Properties;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;

    public class BDZ_Kraweznik :
        BDZ_ObiektBDOT500, global::GMLLib.GML.Geometry.IGeom
    {
        #region Private Fields

        /// <summary>
        /// Required curve; null is allowed in memory and is reported by CheckErrorPustaGeometria.
        /// </summary>
        private global::GMLLib.GML.Geometry.GM_Curve geometria;
        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Passes every common argument to the base constructor and keeps only the curve here.
        /// </summary>
        public BDZ_Kraweznik(
            global::System.String gmlId,
            /* BT_ObiektPodstawowy */
            global::GMLLib.Identifier identifier,
            global::GMLLib.ModelPodstawowy.BT_Identyfikator idIIP,
            global::System.Nullable<global::System.DateTime> startObiekt,
            global::GMLLib.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu,
            global::System.Nullable<global::GMLLib.BDOT500.BDZ_Zrodlo> zrodlo,
            global::GMLLib.GML.Geometry.GM_Curve geometria, //MEMBER
            /* BDZ_Zrodlo */
            global::System.Nullable<global::System.DateTime> dataPomiaru = null,
            global::System.Nullable<global::GMLLib.NilReason> dataPomiaru_nilReason = null,
            /* ZrodloInfo */
            global::System.Nullable<global::System.DateTime> koniecObiekt = null,
            /* ObiektSpoza */
            global::System.Collections.Generic.List<System.String> dokument = null,
            global::System.Collections.Generic.List<BT_IdMaterialu> idMaterialu = null,
            global::System.Collections.Generic.List<System.String> informacja = null,
            global::System.Collections.Generic.List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) :
            base(
                gmlId: gmlId,
                identifier: identifier,
                idIIP: idIIP,
                startObiekt: startObiekt,
                cyklZyciaObiektu: cyklZyciaObiektu,
                zrodlo: zrodlo,
                dataPomiaru: dataPomiaru,
                dataPomiaru_nilReason: dataPomiaru_nilReason,
                koniecObiekt: koniecObiekt,
                dokument: dokument,
                idMaterialu: idMaterialu,
                informacja: informacja,
                rodzajPunkt: rodzajPunkt)
        {
            this.geometria = geometria;
        }

        /// <summary>
        /// Создает объект типа BDZ_Kraweznik на основе содержимого атрибутов и/или их значений(в том числе дочерних XML-объектов)
        /// </summary>
        /// <param name="xmlElement">Xml-объект - источник данных</param>
        public BDZ_Kraweznik(System.Xml.XmlElement xmlElement) : base(xmlElement)
        {
            // Receives the nil reason from curve parsing and is not read afterwards.
            NilReason? nilReason = null;
            foreach (XmlElement xmlEement in
                    xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
            {
                switch (xmlEement.LocalName)
                {
                    // Common object-model elements are accepted without being read here, so they
                    // are not counted as unknown.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "dokument":
                    case "idMaterialu":
                    case "informacja":
                    case "dataPomiaru":
                    case "zrodlo":
                    case "cyklZyciaObiektu":
                    case "rodzajPunkt":
                        break;
                    case "geometria":
                        // Each child of geometria is parsed as a curve and replaces the previous
                        // one, so the last child is kept.
                        foreach (XmlElement mElement in xmlEement.ChildNodes.OfType<System.Xml.XmlElement>()) geometria = GM_Curve.Create(mElement, ref nilReason, ref bledy, true, true, false);
                        break;
                    default:
                        // Any other child element becomes error 416000 carrying its qualified
                        // name, and reading goes on.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(416000), this, "BDZ_Kraweznik", xmlEement.Name));
                        break;
                }
            }
        }

        #endregion Constructors

        /// <summary>
        /// Returns the new 416001 error, or null when a curve is present, and also adds it to bledy
        /// when a list is given.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            if (geometria == null)
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(416001), this, "geometria", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        //Zwraca informacje o wszystkich niepoprawnych polach obiektu w postaci listy błędów
        public override System.Collections.Generic.List<Blad> CheckConstraints(bool xml = false)
        {
            global::System.Collections.Generic.List<Blad> bledy = new global::System.Collections.Generic.List<Blad>();
            //Bład ogólny dla generalisation
            bledy.AddRange(base.CheckConstraints(xml));
            // The curve's own errors are gathered only when a curve exists; a missing curve is
            // reported by the call that follows.
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(bledy);

            return bledy;
        }

        //Tworzy listę obiektów XmlElement o nazwie elementu takim jak nazwa klasy. widok w formie xmla każdego obiektu lub atrybutu jest tworzony poprzez metode ToXml
        public override System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlEement = base.ToXml(xmlDocument, migrateMode);
            // Depends on the base output containing a bdz:BDZ_ObiektBDOT500 element; the first one
            // found is renamed and receives the geometry.
            XmlElement xmlObject = (XmlElement)xmlEement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            xmlObject = xmlObject.RenameNode(
                                                strQualifiedName: "bdz:BDZ_Kraweznik",
                                                strNamespaceURI: "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
            //here my generalised properties
            xmlObject.AppendXmlElement(name: "bdz:geometria", value: geometria);

            return xmlEement;
        }

        #region SupportProperties

        public global::GMLLib.GML.Geometry.GeometryCollection Geom
        {
            // Builds a new collection on each call, holding the curve or nothing.
            get { return geometria != null ? new global::GMLLib.GML.Geometry.GeometryCollection() { geometria } : new global::GMLLib.GML.Geometry.GeometryCollection(); }
        }

        public global::System.String Label
        {
            get
            {
                // Label is always empty for this type.
                String text = "";
                return text;
            }
        }

        public GM_Curve Geometria
        {
            get
            {
                return geometria;
            }
            set
            {
                geometria = value;
            }
        }

        #endregion SupportProperties
    }
}
