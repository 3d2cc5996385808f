/*
 * Represents a BDOT500 pedestrian-and-cycle path object as a surface geometry plus level, path
 * type, surface material and a list of traffic kinds, and moves it between GML XML and memory.
 * Objects are built either from explicit values or by walking an XML element's children. Errors
 * found while parsing go into the shared `bledy` list. `CheckConstraints` runs the base checks,
 * then the geometry's own checks, then this class's presence and consistency rules. `ToXml` lets
 * the base class build the element, renames it to this type and appends the specific attributes in
 * a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.BDOT500.RzezbaTerenu;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;

namespace GMLLib.BDOT500.Komunikacja
{
    public class BDZ_CiagRuchuPieszegoIRowerowego : BDZ_ObiektBDOT500, IGeom
    {
        private GM_Surface geometria;
        private BDZ_Poziom? poziom;
        private BDZ_RodzajCRPIR? rodzajCiagu;
        private BDZ_RodzNaw? materialNaw;
        /// <summary>
        /// Holds the reason `materialNaw` has no value; `CheckErrorPustyMaterialNaw` accepts either
        /// a value or this reason.
        /// </summary>
        private NilReason? materialNaw_nilReason;
        /// <summary>
        /// Nil reason for the traffic-kind list; an empty list counts as filled only when this has
        /// a value (error 414009).
        /// </summary>
        private NilReason? rodzajKomun_nilReason;

        public BDZ_CiagRuchuPieszegoIRowerowego(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_Poziom? poziom, BDZ_RodzajCRPIR? rodzajCiagu, BDZ_RodzNaw? materialNaw = null, NilReason? materialNaw_nilReason = null, List<BDZ_RodzKomun?> rodzajKomun = null, NilReason? rodzajKomun_nilReason = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.poziom = poziom;
            this.rodzajCiagu = rodzajCiagu;
            this.materialNaw_nilReason = materialNaw_nilReason;
            this.materialNaw = materialNaw;
            this.rodzajKomun_nilReason = rodzajKomun_nilReason;
            // A null argument becomes an empty list, so the checks and `ToXml` see an empty list
            // rather than null.
            this.rodzajKomun = rodzajKomun ?? new List<BDZ_RodzKomun?>();
        }
        public BDZ_CiagRuchuPieszegoIRowerowego(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason shared by the geometry, `poziom` and `rodzajCiagu` parsers;
            // whatever they write into it is not kept on the object.
            NilReason? nr = null;
            var elementList = xmlElement.ChildNodes.OfType<XmlElement>();
            foreach (XmlElement element in elementList)
            {
                switch (element.LocalName)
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
                        // These names are skipped by this loop, so they never reach the default
                        // branch and are not reported as unknown elements.
                        continue;
                    case "geometria":
                        // Every child element is parsed, and each result overwrites `geometria`,
                        // so with several children only the last one stays.
                        foreach (XmlElement x in element.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(x, ref nr, ref bledy, true, true, false);
                        break;
                    case "poziom":
                        // 414001 is the catalogue error code passed to the enum parser for this
                        // attribute; 414002 to 414004 below do the same for the other attributes.
                        poziom = element.GetEnumByNameFromXml<BDZ_Poziom>(ref nr, ref bledy, 414001, this, nameof(poziom));
                        break;
                    case "rodzajCiagu":
                        rodzajCiagu = element.GetEnumByNameFromXml<BDZ_RodzajCRPIR>(
                            ref nr, ref bledy, 414002, this, nameof(rodzajCiagu));
                        break;
                    case "materialNaw":
                        materialNaw = element.GetEnumByNameFromXml<BDZ_RodzNaw>(ref materialNaw_nilReason, ref bledy,
                            414003, this, nameof(materialNaw));
                        break;
                    case "rodzajKomun":
                        // The text is read first, and an enum value is added only when that text
                        // is non-empty, so an empty or nil-marked element adds no entry to the
                        // list. A repeated element adds one entry per occurrence.
                        if (!string.IsNullOrEmpty(element.GetStringFromXml(ref rodzajKomun_nilReason, ref bledy)))
                        rodzajKomun.Add(element.GetEnumByNameFromXml<BDZ_RodzKomun>(
                            ref rodzajKomun_nilReason, ref bledy, 414004, this, nameof(rodzajKomun)));
                        break;
                    default:
                        //nieprawidł. element, nie można przypisać do składowych? XmlElement, nie można przypisać do składowych? XmlElement, (no inner text nor elements) itd.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(414000), this,
                            nameof(BDZ_CiagRuchuPieszegoIRowerowego), element.Name));
                        continue;
                }
            }
        }

        /// <summary>
        /// Returns a one-item collection holding the surface, or an empty collection when no
        /// geometry is set, so callers never get null.
        /// </summary>
        public GeometryCollection Geom => geometria != null ?
            new GeometryCollection() {geometria} : new GeometryCollection();
        public string Label => "";

        /// <summary>
        /// Geometria może być jednym z obiektów dziedziczących po GM_Surface. 
        /// </summary>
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

        /// <summary>
        /// Kod numeryczny poziomu, na którym przebiega szlak drogowy.  Atrybut obowiązkowy z wartościami wyliczeniowymi.
        /// Słownik „Wartość poziomu” stanowi załącznik nr 2 do specyfikacji.
        /// </summary>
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

        /// <summary>
        /// Rodzaj ciągu. Atrybut obowiązkowy z wartościami wyliczeniowymi.
        /// Słownik „Rodzaj ciągu” stanowi załącznik nr 2 do specyfikacji.
        /// </summary>
        public BDZ_RodzajCRPIR? RodzajCiagu
        {
            get
            {
                return rodzajCiagu;
            }
            set
            {
                rodzajCiagu = value;
            }
        }

        /// <summary>
        /// Rodzaj nawierzchni, z której jest wykonany ciąg 
        /// </summary>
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
        /// Rodzaj komunikacji, na którą jest przeznaczony ciąg 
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

        /// <summary>
        /// Initialised here so the XML constructor can `Add` parsed values without creating the
        /// list first.
        /// </summary>
        private List<BDZ_RodzKomun?> rodzajKomun = new List<BDZ_RodzKomun?>();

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

        /// <summary>
        /// Each check adds to `bledy` itself, so their return values are ignored here. An empty
        /// traffic list on a `chodnik` path with no nil reason produces both 414009 and 414010.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if(geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyPoziom(bledy);
            CheckErrorPustyRodzajCiagu(bledy);
            CheckErrorPustyMaterialNaw(bledy);
            CheckErrorPustyRodzajKomun(bledy);
            CheckErrorRodzajKomun414010(bledy);
            CheckErrorRodzajKomun414011(bledy);

            return bledy;
        }
        /// <summary>
        /// For a `chodnik` path, an empty list gives one 414010 error, and every entry other than
        /// `ruchPieszy` gives one more, null entries included. For example, [ruchPieszy,
        /// ruchRowerowy, ruchRowerowy] gives two errors. Each error goes to both the optional
        /// `bledy` and the returned list.
        /// </summary>
        protected List<Blad> CheckErrorRodzajKomun414010(IList<Blad> bledy = null)
        {
            var l = new List<Blad>();

            if (rodzajCiagu != null && rodzajKomun != null && rodzajCiagu == BDZ_RodzajCRPIR.chodnik)

            {
                if (rodzajKomun.Count == 0)
                {
                    var b = new Blad(KatalogBledow.BladKatalogowy(414010), this, nameof(rodzajKomun), "");
                    bledy?.Add(b);
                    l.Add(b);
                }
                else
                {
                    foreach (var rk in rodzajKomun)
                    {
                        if (rk != BDZ_RodzKomun.ruchPieszy)
                        {
                            var b = new Blad(KatalogBledow.BladKatalogowy(414010), this, nameof(rodzajKomun), "");
                            bledy?.Add(b);
                            l.Add(b);
                        }
                    }
                }

            }

            return l;
        }
        /// <summary>
        /// For a `sciezka` path, entries must be `ruchRowerowy` or `ruchPieszyIRowerowy`. An empty
        /// list gives one 414011 error, and each other entry gives one more: [ruchPieszy,
        /// ruchRowerowy] gives one error, for `ruchPieszy`.
        /// </summary>
        protected List<Blad> CheckErrorRodzajKomun414011(IList<Blad> bledy = null)
        {
            var l = new List<Blad>();

            if (rodzajCiagu != null && rodzajKomun != null && rodzajCiagu == BDZ_RodzajCRPIR.sciezka)

            {
                if (rodzajKomun.Count == 0)
                {
                    var b = new Blad(KatalogBledow.BladKatalogowy(414011), this, nameof(rodzajKomun), "");
                    bledy?.Add(b);
                    l.Add(b);
                }
                else
                {
                    foreach (var rk in rodzajKomun)
                    {
                        if (rk != BDZ_RodzKomun.ruchRowerowy && rk != BDZ_RodzKomun.ruchPieszyIRowerowy)
                        {
                            var b = new Blad(KatalogBledow.BladKatalogowy(414011), this, nameof(rodzajKomun), "");
                            bledy?.Add(b);
                            l.Add(b);
                        }
                    }
                }
            }

            return l;
        }
        /// <summary>
        /// Error 414009 is raised when the list is null or empty and no nil reason was given. Any
        /// entries at all, even null ones, satisfy this check.
        /// </summary>
        protected Blad CheckErrorPustyRodzajKomun(IList<Blad> bledy = null)
        {
            Blad b = null;

            if ((rodzajKomun == null || rodzajKomun.Count == 0) && !rodzajKomun_nilReason.HasValue)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(414009), this, nameof(rodzajKomun), "null");
                bledy?.Add(b);
            }

            return b;
        }
        /// <summary>
        /// Error 414008 is raised only when both the material and its nil reason are absent.
        /// </summary>
        protected Blad CheckErrorPustyMaterialNaw(IList<Blad> bledy = null)
        {
            Blad b = null;

            if (!materialNaw.HasValue &&
                !materialNaw_nilReason.HasValue)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(414008), this, nameof(materialNaw), "null");
                bledy?.Add(b);
            }

            return b;
        }
        /// <summary>
        /// Unlike the material, the level has no nil-reason alternative, so a missing value always
        /// gives error 414006.
        /// </summary>
        protected Blad CheckErrorPustyPoziom(IList<Blad> bledy = null)
        {
            Blad b = null;

            if (!poziom.HasValue)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(414006), this, nameof(poziom), "");
                bledy?.Add(b);
            }

            return b;
        }
        protected Blad CheckErrorPustyRodzajCiagu(IList<Blad> bledy = null)
        {
            Blad b = null;

            if (!rodzajCiagu.HasValue)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(414007), this, nameof(rodzajCiagu), "");
                bledy?.Add(b);
            }

            return b;
        }
        /// <summary>
        /// Error 414005 covers only a missing surface; problems inside the surface are reported by
        /// `geometria.CheckConstraints` in `CheckConstraints`.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad b = null;

            if (geometria == null)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(414005), this, nameof(geometria), "");
                bledy?.Add(b);
            }

            return b;
        }
        /// <summary>
        /// Attributes are appended in this order: geometry, path type, material, traffic kinds,
        /// level. Reordering these calls changes the element sequence in the output.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xml = base.ToXml(xmlDocument, migrateMode);
            var xmlNameSpace = "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0";
            // Takes the first element with the base type's tag name from what the base produced,
            // then renames it to this class's name in the BDOT500 namespace. The node returned by
            // the rename is used for all further appends.
            XmlElement obiekt = (XmlElement)xml.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];

            obiekt = (XmlElement)obiekt.RenameNode("bdz:" + nameof(BDZ_CiagRuchuPieszegoIRowerowego), xmlNameSpace);
            
            obiekt.AppendXmlElement("bdz:" + nameof(geometria), geometria);
            obiekt.AppendXmlElement("bdz:" + nameof(rodzajCiagu), rodzajCiagu.GetName());
            obiekt.AppendXmlElement("bdz:" + nameof(materialNaw), materialNaw.GetName(), nilReason: materialNaw_nilReason);
            // One `rodzajKomun` element is written per non-null entry; null entries are skipped.
            if (rodzajKomun != null && rodzajKomun.Count > 0)
            {
                foreach (var rodzaj in rodzajKomun)
                {
                    if (!rodzaj.HasValue)
                        continue;
                    var r = rodzaj.Value;
                    obiekt.AppendXmlElement("bdz:" + nameof(rodzajKomun), r.GetName());
                }

            }
            else if (rodzajKomun_nilReason.HasValue)
                obiekt.AppendXmlElement("bdz:" + nameof(rodzajKomun), null, nilReason: rodzajKomun_nilReason);
            else
                obiekt.AppendXmlElement("bdz:" + nameof(rodzajKomun), null);
            obiekt.AppendXmlElement("bdz:" + nameof(poziom), poziom.GetName());

            return xml;
        }
    }
}
