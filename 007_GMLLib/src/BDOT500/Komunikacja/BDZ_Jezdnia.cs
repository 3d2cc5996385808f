/*
 * Models a BDOT500 roadway feature. Its data is a surface geometry, a level, an optional surface
 * material and a list of traffic kinds, and the material and the traffic kinds each have a nil
 * reason. An object is built either from explicit arguments or from an XmlElement, whose child
 * elements are matched by local name and stored in the fields, while read problems go into the
 * error list bledy. CheckConstraints gathers three things into one list: the errors from the base
 * class, the errors from the geometry itself, and this type's own field rules. ToXml renames the
 * element that the base class produced and appends the four properties in a fixed order. The
 * public properties read and write the same fields without any checks, so validation reflects
 * whatever values were set last.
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

    /// <summary>
    /// Implements IGeom through Geom and Label, so a roadway can be handled wherever a geometry
    /// carrier is expected.
    /// </summary>
    public class BDZ_Jezdnia :
        BDZ_ObiektBDOT500, global::GMLLib.GML.Geometry.IGeom
    {
        #region Private Fields

        /// <summary>
        /// Required surface; null is allowed in memory and is reported as error 415004 by
        /// CheckErrorPustaGeometria.
        /// </summary>
        private global::GMLLib.GML.Geometry.GM_Surface geometria;
        private BDZ_Poziom? poziom;
        private BDZ_RodzNaw? materialNaw;
        /// <summary>
        /// Nil reason for materialNaw; when it is present, a missing material passes the 415007
        /// check that CheckConstraints uses.
        /// </summary>
        private NilReason? materialNaw_nilReason;
        /// <summary>
        /// Starts as an empty list so the XML constructor can append entries directly; entries are
        /// nullable.
        /// </summary>
        private global::System.Collections.Generic.List<BDZ_RodzKomun?> rodzajKomun = new List<BDZ_RodzKomun?>();
        private NilReason? rodzajKomun_nilReason;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Passes the common object arguments to the base constructor and stores the four roadway
        /// values; the material and traffic arguments default to absent.
        /// </summary>
        public BDZ_Jezdnia(
            global::System.String gmlId,
            /* BDZ_ObiektBDOT500 */
            global::GMLLib.Identifier identifier,
            global::GMLLib.ModelPodstawowy.BT_Identyfikator idIIP,
            global::System.Nullable<global::System.DateTime> startObiekt,
            global::GMLLib.ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu,
            global::System.Nullable<global::GMLLib.BDOT500.BDZ_Zrodlo> zrodlo,
            global::GMLLib.GML.Geometry.GM_Surface geometria, //MEMBER
            global::System.Nullable<global::GMLLib.BDOT500.BDZ_Poziom> poziom, //MEMBER
            global::System.Nullable<global::GMLLib.BDOT500.BDZ_RodzNaw> materialNaw = null, //MEMBER
            global::System.Nullable<global::GMLLib.NilReason> materialNaw_nilReason = null,
            global::System.Collections.Generic.List<System.Nullable<BDZ_RodzKomun>> rodzajKomun = null, //MEMBER
            global::System.Nullable<global::GMLLib.NilReason> rodzajKomun_nilReason = null,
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
            this.poziom = poziom;
            this.materialNaw_nilReason = materialNaw_nilReason; this.materialNaw = materialNaw;
            // A null traffic list is replaced by an empty one, so this constructor never leaves
            // the field null; only the RodzajKomun setter can do that later.
            this.rodzajKomun_nilReason = rodzajKomun_nilReason; this.rodzajKomun = rodzajKomun ?? new global::System.Collections.Generic.List<BDZ_RodzKomun?>();
        }

        /// <summary>
        /// Создает объект типа BDZ_Jezdnia на основе содержимого атрибутов и/или их значений(в том числе дочерних XML-объектов)
        /// </summary>
        /// <param name="xmlElement">Xml-объект - источник данных</param>
        public BDZ_Jezdnia(System.Xml.XmlElement xmlElement) : base(xmlElement)
        {
            // Shared by the geometry and level reads and not read afterwards, unlike the dedicated
            // nil-reason fields for material and traffic kinds.
            NilReason? nilReason = null;
            foreach (XmlElement xmlEement in
                    xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
            {
                switch (xmlEement.LocalName)
                {
                    // Common object-model elements are accepted without being read here, so they
                    // do not raise the unknown-element error 415000.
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
                        // Each child of geometria is parsed as a surface and overwrites the
                        // previous result, so when there are several children the last one parsed
                        // is kept.
                        foreach (XmlElement mElement in xmlEement.ChildNodes.OfType<System.Xml.XmlElement>()) geometria = GM_Surface.Create(mElement, ref nilReason, ref bledy, true, true, false);
                        break;
                    case "poziom":
                        // Reads the level by enum name, and reading problems are reported under
                        // code 415001.
                        poziom = xmlEement.GetEnumByNameFromXml<BDZ_Poziom>(ref nilReason, ref bledy, 415001, this, xmlEement.LocalName);
                        break;
                    case "materialNaw":
                        // Unlike the level, the material writes its nil reason straight into
                        // materialNaw_nilReason, and that value later decides whether a missing
                        // material is an error.
                        materialNaw = xmlEement.GetEnumByNameFromXml<BDZ_RodzNaw>(ref materialNaw_nilReason, ref bledy, 415002, this, xmlEement.LocalName);
                        break;
                    case "rodzajKomun":
                        // The text is tested first, so an element with empty content adds no
                        // entry; each non-empty rodzajKomun element appends one value, which
                        // builds up the repeated list.
                        if (!System.String.IsNullOrEmpty(xmlEement.GetStringFromXml(ref rodzajKomun_nilReason, ref bledy)))
                        rodzajKomun.Add(xmlEement.GetEnumByNameFromXml<BDZ_RodzKomun>(ref rodzajKomun_nilReason, ref bledy, 415003, this, xmlEement.LocalName));
                        break;
                    default:
                        // Any other child element is recorded as error 415000 with its qualified
                        // name, and reading continues with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(415000), this, "BDZ_Jezdnia", xmlEement.Name));
                        break;
                }
            }
        }

        #endregion Constructors

        /// <summary>
        /// Returns the error it created, or null when a geometry is present, and also adds it to
        /// bledy when a list is passed; every check below follows this pattern.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            if (geometria == null)
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(415004), this, "geometria", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Flags a missing material under code 415006 whatever its nil reason is; CheckConstraints
        /// calls the 415007 variant below instead.
        /// </summary>
        protected Blad CheckErrorPustyMaterialNaw415006(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            if (!materialNaw.HasValue)
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(415006), this, "materialNaw", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Flags the material only when both the value and its nil reason are absent, so a material
        /// given only as a nil reason counts as filled.
        /// </summary>
        protected Blad CheckErrorPustyMaterialNaw415007(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            if (!materialNaw.HasValue
                &&
                !materialNaw_nilReason.HasValue)
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(415007), this, "materialNaw", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// The level has no nil reason, so any missing value is error 415005.
        /// </summary>
        protected Blad CheckErrorPustyPoziom(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            if (!poziom.HasValue)
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(415005), this, "poziom", "");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// A null or empty traffic list passes only when a nil reason is set; the error detail is
        /// the literal text null.
        /// </summary>
        protected Blad CheckErrorPustyRodzajKomun(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            global::GMLLib.Blad blad = null;
            if ((rodzajKomun == null || rodzajKomun.Count == 0) && !rodzajKomun_nilReason.HasValue)
            {
                blad = new global::GMLLib.Blad(global::GMLLib.KatalogBledow.BladKatalogowy(415008), this, "rodzajKomun", "null");
                if (!(bledy == null)) bledy.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Кол-во значений в списке - максимум вариантов перечисления. Линии 1 и 2 - все возможные варианты
        /// </summary>
        protected List<Blad> CheckErrorRodzajKomun(global::System.Collections.Generic.IList<Blad> bledy = null)
        {
            // Returns its 415009 errors in a list of its own and also adds them to bledy. A null
            // list gives no errors. A single value must be ruchDrogowy. Two values that include
            // neither ruchDrogowy nor ruchLotniczy give one error naming both values. For example,
            // ruchDrogowy plus one other value gives one error naming the other value.
            List<Blad> bledyitem = new List<Blad>();
            if (rodzajKomun != null)
            {
                Blad blad = null;
                if (rodzajKomun.Count == 0)
                {
                    // An empty list is flagged here even when rodzajKomun_nilReason is set; when
                    // no nil reason is set, it is flagged alongside 415008.
                    blad = new Blad(KatalogBledow.BladKatalogowy(415009), this, "rodzajKomun", "");
                    if (!(bledy == null)) bledy.Add(blad);
                    bledyitem.Add(blad); 
                }
                else if (rodzajKomun.Count == 1 && !rodzajKomun.Contains(BDZ_RodzKomun.ruchDrogowy))
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(415009), this, "rodzajKomun", rodzajKomun[0].ToString());
                    if (!(bledy == null)) bledy.Add(blad);
                    bledyitem.Add(blad);
                }
            else if (rodzajKomun.Count == 2 
                && !rodzajKomun.Contains(BDZ_RodzKomun.ruchDrogowy) 
                && !rodzajKomun.Contains(BDZ_RodzKomun.ruchLotniczy))
                {
                    // The error detail joins the two values with a semicolon.
                    blad = new Blad(KatalogBledow.BladKatalogowy(415009), this, "rodzajKomun", rodzajKomun[0].ToString()+";"+ rodzajKomun[1].ToString());
                    if (!(bledy == null)) bledy.Add(blad);
                    bledyitem.Add(blad);
                }
                else
                {
                    // Reached for a lone ruchDrogowy, which yields nothing, for two values that
                    // include at least one allowed kind, and for three or more values.
                    foreach (var item in rodzajKomun)
                    {
                        // A null entry also differs from both allowed kinds, so it is flagged as
                        // well.
                        if (item != BDZ_RodzKomun.ruchDrogowy && item != BDZ_RodzKomun.ruchLotniczy)
                        {
                            blad = new Blad(KatalogBledow.BladKatalogowy(415009), this, "rodzajKomun", item.ToString());
                            if (!(bledy == null)) bledy.Add(blad);
                            bledyitem.Add(blad);
                        }
                    }
                }
            }

            return bledyitem;
        }

        //Zwraca informacje o wszystkich niepoprawnych polach obiektu w postaci listy błędów
        public override System.Collections.Generic.List<Blad> CheckConstraints(bool xml = false)
        {
            global::System.Collections.Generic.List<Blad> bledy = new global::System.Collections.Generic.List<Blad>();
            //Bład ogólny dla generalisation
            bledy.AddRange(base.CheckConstraints(xml));
            // Geometry errors are collected only when a geometry exists; a missing geometry is
            // reported by the next call.
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyPoziom(bledy);
            // Uses the nil-aware material rule, so a material given only as a nil reason passes.
            CheckErrorPustyMaterialNaw415007(bledy);
            // Both traffic rules run, so an empty list without a nil reason produces 415008 and
            // 415009 together.
            CheckErrorPustyRodzajKomun(bledy);
            CheckErrorRodzajKomun(bledy);

            return bledy;
        }

        //Tworzy listę obiektów XmlElement o nazwie elementu takim jak nazwa klasy. widok w formie xmla każdego obiektu lub atrybutu jest tworzony poprzez metode ToXml
        public override System.Xml.XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlEement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first bdz:BDZ_ObiektBDOT500 element from the base output, which must be
            // there, and renames it to the roadway type in the BDOT500 namespace; the properties
            // are then appended to the renamed node.
            XmlElement xmlObject = (XmlElement)xmlEement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            xmlObject = xmlObject.RenameNode(
                                                strQualifiedName: "bdz:BDZ_Jezdnia",
                                                strNamespaceURI: "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
            //here my generalised properties
            xmlObject.AppendXmlElement(name: "bdz:geometria", value: geometria);
            // The material is written by its dictionary name, and its nil reason is passed along.
            xmlObject.AppendXmlElement(name: "bdz:materialNaw", value: Dictionaries.GetName(materialNaw), nilReason: materialNaw_nilReason);
            // Each traffic type is written as its own repeated element; an entry left empty by an
            // unreadable value is skipped. With an empty list, one element is written carrying the
            // nil reason if there is one, and a bare element if there is not.
            if (rodzajKomun != null && rodzajKomun.Count > 0) foreach (BDZ_RodzKomun text in rodzajKomun.Where(x => x != null)) xmlObject.AppendXmlElement(name: "bdz:rodzajKomun", value: Dictionaries.GetName(text));
            else if (rodzajKomun_nilReason != null) xmlObject.AppendXmlElement(name: "bdz:rodzajKomun", nilReason: rodzajKomun_nilReason); else xmlObject.AppendXmlElement(name: "bdz:rodzajKomun");
            // The level is written last and carries no nil reason.
            xmlObject.AppendXmlElement(name: "bdz:poziom", value: Dictionaries.GetName(poziom));

            return xmlEement;
        }

        #region SupportProperties

        public global::GMLLib.GML.Geometry.GeometryCollection Geom
        {
            // Builds a new collection on each call, holding the single surface or nothing.
            get { return geometria != null ? new global::GMLLib.GML.Geometry.GeometryCollection() { geometria } : new global::GMLLib.GML.Geometry.GeometryCollection(); }
        }

        public global::System.String Label
        {
            get
            {
                // Always empty; no label text is derived for this type.
                String text = "";
                return text;
            }
        }

        public GM_Surface Geometria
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

        public BDZ_Poziom? Poziom
        {
            get
            {
                return poziom;
            }
            set
            {
                poziom = value;
            }
        }

        public BDZ_RodzNaw? MaterialNaw
        {
            get
            {
                return materialNaw;
            }
            set
            {
                materialNaw = value;
            }
        }

        public NilReason? MaterialNaw_nilReason
        {
            get
            {
                return materialNaw_nilReason;
            }
            set
            {
                materialNaw_nilReason = value;
            }
        }

        /// <summary>
        /// The setter accepts null. CheckErrorPustyRodzajKomun and ToXml treat null like an empty
        /// list, while CheckErrorRodzajKomun skips a null list entirely.
        /// </summary>
        public List<BDZ_RodzKomun?> RodzajKomun
        {
            get
            {
                return rodzajKomun;
            }
            set
            {
                rodzajKomun = value;
            }
        }

        public NilReason? RodzajKomun_nilReason
        {
            get
            {
                return rodzajKomun_nilReason;
            }
            set
            {
                rodzajKomun_nilReason = value;
            }
        }

        #endregion SupportProperties
    }
}
