/*
 * Models a BDOT500 feature linked to traffic routes. It has three values: a geometry of any GML
 * object type, an optional curve poliliniaKierunkowa, and a rodzajObKomun kind that decides which
 * geometry types are valid. An object is built from explicit arguments or from an XmlElement that
 * is parsed child by child, with unknown elements logged as 417000. CheckConstraints adds the base
 * errors and the geometry errors, then applies six rules. Two rules report a missing geometry or
 * kind. The four kind-specific rules run only when both are present, so each gap produces a single
 * error. ToXml writes the geometry, then the kind, then the polyline only when there is one.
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

    public class BDZ_ObiektZwiazanyZKomunikacja :
        BDZ_ObiektBDOT500, global::GMLLib.GML.Geometry.IGeom
    {
        #region Private Fields

        /// <summary>
        /// Declared as the general GM_Object so that any geometry type can be held; the kind rules
        /// test its runtime type.
        /// </summary>
        private GM_Object geometria; //MEMBER

        /// <summary>
        /// Optional curve; it is required only for the schodyWCiaguKomunikacyjnym kind (417007).
        /// </summary>
        private GM_Curve poliliniaKierunkowa; //MEMBER

        /// <summary>
        /// The kind is required (417003) and every geometry-type rule depends on it.
        /// </summary>
        private BDZ_RodzajObKomun? rodzajObKomun;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Stores the three values of its own unchanged; none of them has a default, so each must
        /// be passed, even if as null.
        /// </summary>
        public BDZ_ObiektZwiazanyZKomunikacja(
            global::System.String gmlId,
            /* BT_ObiektPodstawowy */
            global::GMLLib.Identifier identifier,
            global::GMLLib.ModelPodstawowy.BT_Identyfikator idIIP,
            global::System.Nullable<global::System.DateTime> startObiekt,
            global::GMLLib.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu,
            global::System.Nullable<global::GMLLib.BDOT500.BDZ_Zrodlo> zrodlo,
            global::GMLLib.GML.Geometry.GM_Object geometria, //MEMBER
            global::GMLLib.GML.Geometry.GM_Curve poliliniaKierunkowa, //MEMBER
            global::System.Nullable<global::GMLLib.BDOT500.BDZ_RodzajObKomun> rodzajObKomun, //MEMBER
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
            this.poliliniaKierunkowa = poliliniaKierunkowa;
            this.rodzajObKomun = rodzajObKomun;
        }

        /// <summary>
        /// Создает объект типа BDZ_ObiektZwiazanyZKomunikacja на основе содержимого атрибутов и/или их значений(в том числе дочерних XML-объектов)
        /// </summary>
        /// <param name="xmlElement">Xml-объект - источник данных</param>
        public BDZ_ObiektZwiazanyZKomunikacja(System.Xml.XmlElement xmlElement) : base(xmlElement)
        {
            // Shared by all three reads and not read afterwards.
            NilReason? nilReason = null;
            foreach (XmlElement xmlEement in
                    xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
            {
                switch (xmlEement.LocalName)
                {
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
                        // Uses GM_Object.Create so that any geometry type can be read; if
                        // geometria has several children, the last one is kept.
                        foreach (XmlElement mElement in xmlEement.ChildNodes.OfType<System.Xml.XmlElement>()) geometria = GM_Object.Create(mElement, ref nilReason, ref bledy, true, true, false);
                        break;
                    case "poliliniaKierunkowa":
                        // The polyline is always parsed as a curve, and its last child is kept.
                        foreach (XmlElement mElement in xmlEement.ChildNodes.OfType<System.Xml.XmlElement>()) poliliniaKierunkowa = GM_Curve.Create(mElement, ref nilReason, ref bledy, true, true, false);
                        break;
                    case "rodzajObKomun":
                        // Reads the kind by enum name, with reading problems reported as 417001.
                        rodzajObKomun = xmlEement.GetEnumByNameFromXml<BDZ_RodzajObKomun>(ref nilReason, ref bledy, 417001, this, xmlEement.LocalName);
                        break;
                    default:
                        // Unknown child elements become error 417000 with their qualified name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(417000), this, "BDZ_ObiektZwiazanyZKomunikacja", xmlEement.Name));
                        break;
                }
            }
        }

        #endregion Constructors

        //Zwraca informacje o wszystkich niepoprawnych polach obiektu w postaci listy błędów
        public override System.Collections.Generic.List<Blad> CheckConstraints(bool xml = false)
        {
            global::System.Collections.Generic.List<Blad> bledy = new global::System.Collections.Generic.List<Blad>();
            //Bład ogólny dla generalisation
            bledy.AddRange(base.CheckConstraints(xml));
            // Errors from each geometry are collected only for the geometries that are present.
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (poliliniaKierunkowa != null) bledy.AddRange(poliliniaKierunkowa.CheckConstraints(xml));
            // The missing-value checks run first; the four type rules after them stay silent when
            // the geometry or the kind is missing.
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajObKomuna(bledy);
            CheckErrorGeometriaOgrodzenia(bledy);
            CheckErrorGeometriaLiniowa(bledy);
            CheckErrorGeometriaSchody(bledy);
            CheckErrorPoliliniaKierunkowaSchody(bledy);

            return bledy;
        }

        protected Blad CheckErrorPoliliniaKierunkowaSchody(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            // For schodyWCiaguKomunikacyjnym with a geometry present, a missing polyline is error
            // 417007.
            if (geometria != null && rodzajObKomun.HasValue && rodzajObKomun == BDZ_RodzajObKomun.schodyWCiaguKomunikacyjnym && poliliniaKierunkowa==null)

            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(417007), this, "poliliniaKierunkowa", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;

        }
        protected Blad CheckErrorGeometriaSchody(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            // The same kind requires a surface, and any other geometry type gives error 417006.
            if (geometria != null && rodzajObKomun.HasValue && rodzajObKomun == BDZ_RodzajObKomun.schodyWCiaguKomunikacyjnym && !(geometria is GM_Surface))

            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(417006), this, "geometria", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;

        }
        protected Blad CheckErrorGeometriaLiniowa(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            // For brama, ekranAkustyczny, barieraDrogowaOchronna and furtka the geometry must be a
            // curve. For example, a brama with a GM_Surface yields 417005 with the detail
            // GM_Surface, which is the runtime type name.
            if (geometria != null 
                && rodzajObKomun.HasValue 
                && (rodzajObKomun == BDZ_RodzajObKomun.brama || rodzajObKomun == BDZ_RodzajObKomun.ekranAkustyczny || RodzajObKomun == BDZ_RodzajObKomun.barieraDrogowaOchronna || rodzajObKomun == BDZ_RodzajObKomun.furtka)
                && !(geometria is GM_Curve ))

            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(417005), this, "geometria", geometria.GetType().Name);
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;

        }

        protected Blad CheckErrorGeometriaOgrodzenia(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            // ogrodzenieTrwale accepts either a curve or a surface; any other geometry type gives
            // 417004 naming that runtime type.
            if (geometria!=null && rodzajObKomun.HasValue && rodzajObKomun == BDZ_RodzajObKomun.ogrodzenieTrwale 
                && ! (geometria is GM_Curve || geometria is GM_Surface))
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(417004), this, "geometria", geometria.GetType().Name);
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// The kind has no nil reason, so any missing value is error 417003.
        /// </summary>
        protected Blad CheckErrorPustyRodzajObKomuna(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            if (!rodzajObKomun.HasValue)
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(417003), this, "rodzajObKomun", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Returns the 417002 error, or null when a geometry exists, and also adds it to bledy when
        /// a list is given.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            if (geometria == null)
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(417002), this, "geometria", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        //Tworzy listę obiektów XmlElement o nazwie elementu takim jak nazwa klasy. widok w formie xmla każdego obiektu lub atrybutu jest tworzony poprzez metode ToXml
        public override System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlEement = base.ToXml(xmlDocument, migrateMode);
            // The first bdz:BDZ_ObiektBDOT500 element from the base output is renamed to this type
            // and receives the values.
            XmlElement xmlObject = (XmlElement)xmlEement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            xmlObject = xmlObject.RenameNode(
                                                strQualifiedName: "bdz:BDZ_ObiektZwiazanyZKomunikacja",
                                                strNamespaceURI: "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
            //here my generalised properties
            xmlObject.AppendXmlElement(name: "bdz:geometria", value: geometria);
            // The kind is written by its dictionary name, after the geometry.
            xmlObject.AppendXmlElement(name: "bdz:rodzajObKomun", value: Dictionaries.GetName(rodzajObKomun));
            // The polyline is written only when present, so an absent polyline leaves no empty
            // element.
            if (poliliniaKierunkowa != null) xmlObject.AppendXmlElement(name: "bdz:poliliniaKierunkowa", value: poliliniaKierunkowa);
            return xmlEement;
        }

        #region SupportProperties

        public global::GMLLib.GML.Geometry.GeometryCollection Geom
        {
            // Builds a new collection on each call, adding geometria first and then the polyline,
            // and skipping whichever is null.
            get { var geom = new GeometryCollection(); if (geometria != null) geom.Add(geometria); if (poliliniaKierunkowa != null) geom.Add(poliliniaKierunkowa); return geom; }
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

        /// <summary>
        /// The setter accepts any GM_Object subtype; whether it fits the kind is checked only by
        /// CheckConstraints.
        /// </summary>
        public GM_Object Geometria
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

        public GM_Curve PoliliniaKierunkowa
        {
            get
            {
                return poliliniaKierunkowa;
            }
            set
            {
                poliliniaKierunkowa = value;
            }
        }

        public BDZ_RodzajObKomun? RodzajObKomun
        {
            get
            {
                return rodzajObKomun;
            }
            set
            {
                rodzajObKomun = value;
            }
        }

        #endregion SupportProperties
    }
}
