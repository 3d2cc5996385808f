/*
 * Represents a BDOT500 surface-water object as a surface geometry, a water-kind enum and an
 * optional name with a nil reason, and converts it to and from GML XML. The XML constructor walks
 * child elements, fills the fields and records unknown elements in the shared `bledy` list.
 * `CheckConstraints` runs the base and geometry checks, then checks that the geometry and water
 * kind are present and that the name is either set and non-empty or marked nil. `ToXml` renames
 * the element built by the base class and appends geometry, water kind and name in that order.
 */
using GMLLib.BDOT500.RzezbaTerenu;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.BDOT500.PokrycieTerenu
{
    public class BDZ_WodaPowierzchniowa : BDZ_ObiektBDOT500, IGeom
    {
        private GM_Surface geometria;
        private BDZ_RodzajWodyPow? rodzajWodyPow;
        private string nazwa;
        /// <summary>
        /// Reason the name is missing; it stands in for a null `nazwa` in `CheckErrorPustaNazwa`.
        /// </summary>
        private NilReason? nazwa_nilReason;

        public BDZ_WodaPowierzchniowa(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzajWodyPow? rodzajWodyPow, string nazwa = null, NilReason? nazwa_nilReason = null, DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.rodzajWodyPow = rodzajWodyPow;
            this.nazwa = nazwa;
            this.nazwa_nilReason = nazwa_nilReason;
        }
        public BDZ_WodaPowierzchniowa(XmlElement xmlElement) : base(xmlElement)
        {
            // Scratch nil reason for the geometry and water-kind parsers; values written into it
            // are not stored on the object.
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
                        continue;
                    case "geometria":
                        // Each child overwrites `geometria`, so when there are several, the last
                        // one parsed is kept.
                        foreach (XmlElement x in element.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(x, ref nr, ref bledy, true, true, false);
                        break;
                    case "rodzajWodyPow":
                        rodzajWodyPow = element.GetEnumByNameFromXml<BDZ_RodzajWodyPow>(ref nr, ref bledy, 426001, this, nameof(rodzajWodyPow));
                        break;
                    case "nazwa":
                        // The name's nil reason is written straight into the field, so a
                        // nil-marked `nazwa` element passes the missing-name check.
                        nazwa = element.GetStringFromXml(ref nazwa_nilReason, ref bledy);
                        break;
                    default:
                        //nieprawidł. element, nie można przypisać do składowych? XmlElement, nie można przypisać do składowych? XmlElement, (no inner text nor elements) itd.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(426000), this, nameof(BDZ_WodaPowierzchniowa), element.Name));
                        continue;
                }
            }
        }
        /// <summary>
        /// Wraps the surface in a one-item collection, or returns an empty collection when no
        /// geometry is set.
        /// </summary>
        public GeometryCollection Geom => geometria != null ?
            new GeometryCollection() { geometria } : new GeometryCollection();
        public string Label => "";


        /// <summary>
        /// Geometria powierzchni, która dla poszczególnych klas opisuje obwiednię obiektu.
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
        /// Rodzaj wody powierzchniowej. Atrybut opcjonalny z wartościami wyliczeniowymi. Słownik „Rodzaj wody powierzchniowej” stanowi załącznik nr 2 do specyfikacji.
        /// </summary>
        public BDZ_RodzajWodyPow? RodzajWodyPow
        {
            get
            {
                return rodzajWodyPow;
            }
            set
            {
                rodzajWodyPow = value;
            }
        }
        
        /// <summary>
        /// Nazwa wody powierzchniowej. Atrybut opcjonalny. Przykład wartości atrybutu: Panieńskie Oczko, Bemowskie Błota.
        /// </summary>
        public string Nazwa
        {
            get
            {
                return nazwa;
            }
            set
            {
                nazwa = value;
            }
        }

        public NilReason? Nazwa_nilReason
        {
            get
            {
                return nazwa_nilReason;
            }
            set
            {
                nazwa_nilReason = value;
            }
        }
        
        /// <summary>
        /// The checks add to `bledy` themselves, so their returned `Blad` values are not used here.
        /// A missing water kind is reported as error 426003 even though the property documentation
        /// calls it optional.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajWodyPow(bledy);
            CheckErrorPustaNazwa(bledy);
            CheckErrorNazwa(bledy);

            return bledy;
        }
        /// <summary>
        /// Error 426005 covers a name that is present but empty. For example, `nazwa = ""` gives
        /// 426005, while `nazwa = null` falls to `CheckErrorPustaNazwa` instead, so the two checks
        /// never both fire.
        /// </summary>
        protected Blad CheckErrorNazwa(IList<Blad> bledy = null)
        {
            Blad b = null;

            if (nazwa != null && nazwa == string.Empty)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(426005), this, nameof(nazwa), "");
                bledy?.Add(b);
            }

            return b;
        }
        protected Blad CheckErrorPustaNazwa(IList<Blad> bledy = null)
        {
            Blad b = null;

            // Error 426004 is raised only when the name is null and no nil reason is set.
            if (nazwa == null && !nazwa_nilReason.HasValue)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(426004), this, nameof(nazwa), "null");
                bledy?.Add(b);
            }

            return b;
        }
        protected Blad CheckErrorPustyRodzajWodyPow(IList<Blad> bledy = null)
        {
            Blad b = null;

            if (!rodzajWodyPow.HasValue)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(426003), this, nameof(rodzajWodyPow), "");
                bledy?.Add(b);
            }

            return b;
        }
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad b = null;

            if (geometria == null)

            {
                b = new Blad(KatalogBledow.BladKatalogowy(426002), this, nameof(geometria), "");
                bledy?.Add(b);
            }

            return b;
        }
        /// <summary>
        /// The base output's first `bdz:BDZ_ObiektBDOT500` element is renamed to this class's name
        /// in the BDOT500 namespace. The attributes are then appended after the base content; their
        /// order here sets their order in the XML.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xml = base.ToXml(xmlDocument, migrateMode);
            var xmlNameSpace = "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0";
            XmlElement obiekt = (XmlElement)xml.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];

            obiekt = (XmlElement)obiekt.RenameNode("bdz:" + nameof(BDZ_WodaPowierzchniowa), xmlNameSpace);

            obiekt.AppendXmlElement("bdz:" + nameof(geometria), geometria);
            obiekt.AppendXmlElement("bdz:" + nameof(rodzajWodyPow), rodzajWodyPow.GetName());
            // The name is written together with its nil reason, so a null name can still produce
            // an element that carries that reason.
            obiekt.AppendXmlElement("bdz:" + nameof(nazwa), nazwa, nilReason: nazwa_nilReason);

            return xml;
        }
    }
    }
