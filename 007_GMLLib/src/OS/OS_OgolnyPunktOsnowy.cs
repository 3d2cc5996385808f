/*
 * Holds one survey point's attributes and moves them between XML and memory. It can be built
 * directly from values or from an XML element, whose children are matched by local name.
 * CheckConstraints reports missing required lists and conflicting attribute combinations as Blad
 * entries. ToXml renames the element built by the base class and appends the point's children in a
 * fixed order. Links to observations and operat documents exist twice: as Relation lists filled
 * while reading XML, and as object lists (obs1, operatTech). The migrateMode flag of ToXml picks
 * which of the two is written.
 */
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using GMLLib.OS.Obserwacje;
using System;
using System.Linq;
using System.Xml;
using System.Collections.Generic;

namespace GMLLib.OS
{
    public class OS_OgolnyPunktOsnowy : OS_ObiektWersjonowany
    {
        /// <summary>
        /// Has no initializer, and the XML constructor never assigns it, so after reading from XML
        /// it stays null until Obs1 is set. ToXml checks for null before using it.
        /// </summary>
        protected List<OS_Obserwacja> obs1;
        /// <summary>
        /// Filled with one Relation per obs1 child while reading XML. CheckErrorRelations validates
        /// these entries, and ToXml writes them only when migrateMode is true.
        /// </summary>
        protected List<Relation> obs1_relation = new List<Relation>();

        public List<BT_ReferencjaDoObiektu> IdD
        {
            get => idD;
            set => idD = value;
        }

        /// <summary>
        /// Required in practice: CheckErrorBrakIdD reports an empty list, and ToXml writes a single
        /// empty os:idD element when there is nothing to write.
        /// </summary>
        protected List<BT_ReferencjaDoObiektu> idD = new List<BT_ReferencjaDoObiektu>();
        protected string nrPkt;
        protected string nazwaPkt;
        protected OS_OdniesWys? celh;
        protected DateTime? dataOstatniejAkt;
        protected DateTime? waznyOd;
        protected Point geometria;
        protected OS_TypWyznWsp? metFiLa;
        protected string nrGlow;
        /// <summary>
        /// Each stanPkt child with non-empty text adds one entry, so the list keeps the document's
        /// order and any repeats.
        /// </summary>
        protected List<OS_StanStabilizacji?> stanPkt = new List<OS_StanStabilizacji?>();
        protected OS_TypPunktu? typPkt;
        protected OS_TypWyznWys? typPom;
        protected OS_TypStabilizacji? typStab;
        protected OS_TypZabudowy? typZab;
        /// <summary>
        /// Its unit is expected to be UOM.m. CheckErrorUoMwysPkt reports any other unit, and a null
        /// wysPkt passes that check.
        /// </summary>
        protected Distance wysPkt;
        protected List<OS_OperatTech> operatTech = new List<OS_OperatTech>();
        protected List<Relation> operatTech_relation = new List<Relation>();
        protected OS_RodzajPunktu? rodzajPkt;
        protected OS_KlasaOsnowy? klasaOsn;
        protected List<BT_Zbior> foto = new List<BT_Zbior>();
        protected List<BT_ReferencjaDoObiektu> godlo = new List<BT_ReferencjaDoObiektu>();
        protected List<BT_Zbior> szkic = new List<BT_Zbior>();
        /// <summary>
        /// Single-valued: when the XML holds several szkicZesp children, only the last one is kept.
        /// </summary>
        protected BT_Zbior szkicZesp;
        protected Nullable<BT_UkladGeod> ukladGeod;

        public DateTime? DataOstatniejAkt
        {
            get => dataOstatniejAkt;
            set => dataOstatniejAkt = value;
        }

        public DateTime? WaznyOd
        {
            get => waznyOd;
            set => waznyOd = value;
        }

        public Point Geometria
        {
            get => geometria;
            set => geometria = value;
        }


        public string NrGlow
        {
            get => nrGlow;
            set => nrGlow = value;
        }

        public Distance WysPkt
        {
            get => wysPkt;
            set => wysPkt = value;
        }

        public List<BT_Zbior> Foto
        {
            get => foto;
            set => foto = value;
        }

        public List<BT_ReferencjaDoObiektu> Godlo
        {
            get => godlo;
            set => godlo = value;
        }

        public List<BT_Zbior> Szkic
        {
            get => szkic;
            set => szkic = value;
        }

        public BT_Zbior SzkicZesp
        {
            get => szkicZesp;
            set => szkicZesp = value;
        }

        public BT_UkladGeod? UkladGeod
        {
            get => ukladGeod;
            set => ukladGeod = value;
        }

        

        public List<OS_Obserwacja> Obs1 { get => obs1; set => obs1 = value; }
        public OS_OdniesWys? Celh { get => celh; set => celh = value; }
        public OS_TypWyznWsp? MetFiLa { get => metFiLa; set => metFiLa = value; }
        public List<OS_StanStabilizacji?> StanPkt { get => stanPkt; set => stanPkt = value; }
        public OS_TypPunktu? TypPkt { get => typPkt; set => typPkt = value; }
        public OS_TypWyznWys? TypPom { get => typPom; set => typPom = value; }
        public OS_TypStabilizacji? TypStab { get => typStab; set => typStab = value; }
        public OS_TypZabudowy? TypZab { get => typZab; set => typZab = value; }
        public OS_RodzajPunktu? RodzajPkt { get => rodzajPkt; set => rodzajPkt = value; }
        public OS_KlasaOsnowy? KlasaOsn { get => klasaOsn; set => klasaOsn = value; }
        public List<Relation> Obs1_relation { get => obs1_relation; set => obs1_relation = value; }
        public string NrPkt { get => nrPkt; set => nrPkt = value; }
        public string NazwaPkt { get => nazwaPkt; set => nazwaPkt = value; }
        public List<OS_OperatTech> OperatTech { get => operatTech; set => operatTech = value; }
        public List<Relation> OperatTech_relation { get => operatTech_relation; set => operatTech_relation = value; }

        /// <summary>
        /// Used when a point is assembled in code rather than parsed. The relation lists stay
        /// empty, so a later ToXml with migrateMode true writes empty os:obs1 and os:operatTech
        /// elements. The trailing parameters are optional and default to null.
        /// </summary>
        public OS_OgolnyPunktOsnowy(string gmlId,
                                    Identifier identifier,
                                    BT_Identyfikator idIIP,
                                    string nrPkt,
                                    string nazwaPkt,
                                    DateTime? startObiekt,
                                    OS_CyklZyciaInfo cyklZyciaObiektu,
                                    List<OS_Obserwacja> obs1,
                                    List<BT_ReferencjaDoObiektu> idD,
                                    OS_OdniesWys? celh,
                                    string nrGlow,
                                    List<OS_StanStabilizacji?> stanPkt,
                                    OS_TypWyznWys? typPom,
                                    OS_TypZabudowy? typZab,
                                    Distance wysPkt,
                                    OS_RodzajPunktu? rodzajPkt,
                                    List<BT_Zbior> foto,
                                    List<BT_ReferencjaDoObiektu> godlo,
                                    List<BT_Zbior> szkic,
                                    BT_Zbior szkicZesp,
                                    OS_TypStabilizacji? typStab,
                                    OS_KlasaOsnowy? klasaOsn,
                                    OS_TypPunktu? typPkt,
                                    List<OS_OperatTech> OperatTech,
                                    DateTime? koniecObiekt = null,
                                    DateTime? dataOstatniejAkt = null,
                                    DateTime? waznyOd = null,
                                    Point geometria = null,
                                    OS_TypWyznWsp? metFiLa = null,
                                    Nullable<BT_UkladGeod> ukladGeod = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, koniecObiekt)
        {
            this.nrPkt = nrPkt;
            this.nazwaPkt = nazwaPkt;
            // Null list arguments are replaced by empty lists, so the validation and serialisation
            // code can count and enumerate them.
            this.obs1 = obs1 ?? new List<OS_Obserwacja>();
            this.operatTech = OperatTech ?? new List<OS_OperatTech>();
            this.typPom = typPom;
            // Goes through the IdD property, which stores into the same idD field, so the result
            // matches the ?? pattern used for the other lists.
            if (idD != null) this.idD = idD; else IdD = new List<BT_ReferencjaDoObiektu>();
            this.celh = celh;
            this.nrGlow = nrGlow;
            this.stanPkt = stanPkt ?? new List<OS_StanStabilizacji?>();
            this.typPkt = typPkt;
            this.typZab = typZab;
            this.wysPkt = wysPkt;
            this.rodzajPkt = rodzajPkt;
            this.foto = foto ?? new List<BT_Zbior>();
            this.godlo = godlo ?? new List<BT_ReferencjaDoObiektu>();
            this.szkic = szkic ?? new List<BT_Zbior>();
            this.szkicZesp = szkicZesp;
            this.dataOstatniejAkt = dataOstatniejAkt;
            this.waznyOd = waznyOd;
            this.geometria = geometria;
            this.metFiLa = metFiLa;
            this.typStab = typStab;
            this.klasaOsn = klasaOsn;
            this.ukladGeod = ukladGeod;
        }

        /// <summary>
        /// The base constructor runs first, then each element child is dispatched on its LocalName.
        /// Children whose names are not listed are ignored without an error. For single-valued
        /// fields a repeated child overwrites the earlier value, while list fields append.
        /// </summary>
        public OS_OgolnyPunktOsnowy(XmlElement xmlElement)
                : base(xmlElement)
        {
            {
                // One nilReason is shared by every reader call in the loop and is dropped
                // afterwards, so it only passes state between the helper calls.
                NilReason? nilReason = null;
                foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
                {
                    switch (childNode.LocalName)
                    {
                        case "nrPkt": nrPkt = childNode.GetStringFromXml(ref nilReason, ref bledy); break;
                        // Only the reference is stored as a Relation. No OS_Obserwacja object is
                        // created here, so Obs1 does not change.
                        case "obs1": obs1_relation.Add(new Relation(childNode, ref bledy)); break;
                        // idD and godlo hold a bt:BT_ReferencjaDoObiektu, which is read from that
                        // child; an empty element adds nothing. BT_Zbior reads its wrapper itself.
                        case "idD": foreach (XmlElement x in childNode.ChildNodes.OfType<XmlElement>()) idD.Add(new BT_ReferencjaDoObiektu(x, ref bledy)); break;
                        case "nazwaPkt": nazwaPkt = childNode.GetStringFromXml(ref nilReason, ref bledy); break;
                        case "celh": celh = childNode.GetEnumByNameFromXml<OS_OdniesWys>(ref nilReason, ref bledy, 500013, this, nameof(celh)); break;
                        case "dataOstatniejAkt": dataOstatniejAkt = childNode.GetDateTimeFromXml(ref nilReason, ref bledy); break;
                        case "waznyOd": waznyOd = childNode.GetDateTimeFromXml(ref nilReason, ref bledy); break;
                        // Unlike the outer switch, this test uses the qualified Name. A Point
                        // written under a prefix other than gml is therefore reported as an
                        // unexpected element rather than read.
                        case "geometria":
                            foreach (XmlElement childChildNode in childNode.ChildNodes.OfType<XmlElement>())
                            {
                                // The last gml:Point child wins if there are several. Every other
                                // element child adds one catalogue error naming that element.
                                if (childChildNode.Name == "gml:Point") geometria = new Point(childChildNode, ref nilReason, ref bledy, true, true, true);
                                else bledy.Add(new Blad(KatalogBledow.BladKatalogowy(500004), this, nameof(geometria), childChildNode.Name));
                            }
                            break;
                        case "metFiLa": metFiLa = childNode.GetEnumByNameFromXml<OS_TypWyznWsp>(ref nilReason, ref bledy, 500009, this, nameof(metFiLa)); break;
                        case "nrGlow": nrGlow = childNode.GetStringFromXml(ref nilReason, ref bledy); break;
                        // The text is read first so that an empty stanPkt element is skipped
                        // without an enum-parsing error. Only non-empty values are parsed and
                        // added.
                        case "stanPkt": string _stanPkt = childNode.GetStringFromXml(ref nilReason, ref bledy); if (!string.IsNullOrEmpty(_stanPkt)) stanPkt.Add(childNode.GetEnumByNameFromXml<OS_StanStabilizacji>(ref nilReason, ref bledy, 500003, this, nameof(stanPkt))); break;
                        case "typPkt": typPkt = childNode.GetEnumByNameFromXml<OS_TypPunktu>(ref nilReason, ref bledy, 500008, this, nameof(typPkt)); break;
                        case "typPom": typPom = childNode.GetEnumByNameFromXml<OS_TypWyznWys>(ref nilReason, ref bledy, 500021, this, nameof(typPom)); break;
                        case "typStab": typStab = childNode.GetEnumByNameFromXml<OS_TypStabilizacji>(ref nilReason, ref bledy, 500010, this, nameof(typStab)); break;
                        case "typZab": typZab = childNode.GetEnumByNameFromXml<OS_TypZabudowy>(ref nilReason, ref bledy, 500007, this, nameof(typZab)); break;
                        case "wysPkt": wysPkt = new Distance(childNode, ref nilReason, ref bledy); break;
                        case "rodzajPkt": rodzajPkt = childNode.GetEnumByNameFromXml<OS_RodzajPunktu>(ref nilReason, ref bledy, 500006, this, nameof(rodzajPkt)); break;
                        case "klasaOsn": klasaOsn = childNode.GetEnumByNameFromXml<OS_KlasaOsnowy>(ref nilReason, ref bledy, 500011, this, nameof(klasaOsn)); break;
                        // Each foto child becomes its own BT_Zbior. The same holds for szkic
                        // below, while szkicZesp keeps one.
                        case "foto": foto.Add(new BT_Zbior(childNode, ref bledy)); break;
                        case "godlo": foreach (XmlElement x in childNode.ChildNodes.OfType<XmlElement>()) godlo.Add(new BT_ReferencjaDoObiektu(x, ref bledy)); break;
                        case "szkic": szkic.Add(new BT_Zbior(childNode, ref bledy)); break;
                        case "szkicZesp": szkicZesp = new BT_Zbior(childNode, ref bledy); break;
                        case "ukladGeod": ukladGeod = childNode.GetEnumByNameFromXml<BT_UkladGeod>(ref nilReason, ref bledy, 500012, this, nameof(ukladGeod)); break;
                        // Stored as a Relation, like obs1, leaving the OperatTech object list
                        // unchanged.
                        case "operatTech": operatTech_relation.Add(new Relation (childNode, ref bledy)); break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a fresh list that starts with the base class's results. The checks below then
        /// append to it in a fixed order, so the order of entries follows the order of the calls.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            CheckErrorRelations(bledy, xml);
            CheckErrorBrakGodlo(bledy);
            CheckErrorBrakIdD(bledy);
            CheckErrorBrakStanPkt(bledy);
            CheckErrorUoMwysPkt(bledy);
            CheckErrorKlasaOsnowy(bledy);
            CheckErrorUkladGeod(bledy);
            return bledy;
        }

        /// <summary>
        /// For checking in the inside of the class element
        /// </summary>
        private List<Blad> CheckErrorRelations(List<Blad> bledy = null, bool xml = false)
        {
            // Results are gathered locally, then appended to the caller's list when one is given,
            // and also returned. The operatTech relations come before the obs1 relations. Only the
            // Relation lists are validated here, not the resolved Obs1 and OperatTech objects.
            List<Blad> bledy2 = new List<Blad>();
            if (operatTech_relation != null && operatTech_relation.Count() != 0)
            {
                foreach (Relation o in operatTech_relation)
                {
                    bledy2.AddRange(o.CheckConstraints(xml));
                }
            }
            if (obs1_relation != null && obs1_relation.Count() != 0)
            {
                foreach (Relation o in obs1_relation)
                {
                    bledy2.AddRange(o.CheckConstraints(xml));
                }
            }

            bledy?.AddRange(bledy2);
            return bledy2;
        }

        /// <summary>
        /// For checking in the inside of the class element
        /// </summary>
        private Blad CheckErrorBrakGodlo(List<Blad> bledy)
        {
            Blad blad = null;
            // A null or empty godlo yields one error with empty detail text. ToXml still writes an
            // empty os:godlo element in that case.
            if (godlo == null || godlo.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500014), this, nameof(godlo), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// For checking in the inside of the class element
        /// </summary>
        private Blad CheckErrorBrakIdD(List<Blad> bledy)
        {
            Blad blad = null;
            // Tests through the IdD property, so a list assigned through it is the one checked.
            if (IdD == null || IdD.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500015), this, nameof(IdD), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// For checking in the inside of the class element
        /// </summary>
        private Blad CheckErrorBrakStanPkt(List<Blad> bledy)
        {
            Blad blad = null;
            // Counts entries only: a list holding a single null value passes this test.
            if (stanPkt == null || stanPkt.Count == 0)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500016), this, nameof(stanPkt), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// For checking in the inside of the class element
        /// </summary>
        private Blad CheckErrorUoMwysPkt(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Because Uom is nullable, a Distance whose unit is null also differs from UOM.m and
            // is reported. The detail text then becomes empty instead of a unit name.
            if (wysPkt != null && wysPkt.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500017), this, nameof(wysPkt), wysPkt.Uom?.ToString() ?? "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// For checking in the inside of the class element
        /// </summary>
        private Blad CheckErrorKlasaOsnowy(List<Blad> bledy = null)
        {
            Blad blad = null;
            // The test fails when klasaOsn is null, because null never equals Trzecia. Example:
            // klasaOsn Trzecia with rodzajPkt null passes, but with any rodzajPkt value one error
            // names that value.
            if (klasaOsn == OS_KlasaOsnowy.Trzecia && rodzajPkt != null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500018), this, nameof(rodzajPkt), Dictionaries.GetName(rodzajPkt));
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// For checking in the inside of the class element
        /// </summary>
        private Blad CheckErrorUkladGeod(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Only the pair of klasaOsn Trzecia and ukladGeod PUWPBG is reported. Any other
            // system, or a null klasaOsn, passes.
            if (klasaOsn == OS_KlasaOsnowy.Trzecia && ukladGeod == BT_UkladGeod.PUWPBG)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(500019), this, nameof(ukladGeod), Dictionaries.GetName(ukladGeod));
                bledy?.Add(blad);
            }
            return blad;
        }


        private Blad CheckErrorKlasaOsnPods(List<Blad> bledy = null)
        {
            Blad blad = null;
            return blad;
        }

        private Blad CheckErrorKlasaOsnSzcz(List<Blad> bledy = null)
        {
            Blad blad = null;
            return blad;
        }

        /// <summary>
        /// The base class must produce an element named os:OS_ObiektWersjonowany somewhere inside
        /// its result. The first such element becomes this point's element and receives every child
        /// below, in the order of the append calls.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument,migrateMode);

            XmlElement xmlElement2 = (XmlElement)xmlElement.GetElementsByTagName("os:OS_ObiektWersjonowany")[0];
            // The element is renamed and the returned node is used from here on, so appends go to
            // the renamed element.
            xmlElement2 = (XmlElement)xmlElement2.RenameNode("os:OS_OgolnyPunktOsnowy", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");
            xmlElement2.AppendChild(this.Identifier.ToXml(xmlDocument));
            xmlElement2.AppendXmlElement("os:idIIP", idIIP);
            xmlElement2.AppendXmlElement("os:nrPkt", nrPkt);
            // Null entries are skipped. Example: [null, r1] writes one os:idD for r1, while an
            // empty list or [null] writes a single empty os:idD.
            if (idD != null && idD.Count() != 0 && idD.Any(x => x != null))
            {
                foreach (BT_ReferencjaDoObiektu p in idD.Where(x => x != null))
                {
                    xmlElement2.AppendXmlElement("os:idD", p);
                }
            }
            else
            {
                xmlElement2.AppendXmlElement("os:idD");
            }
            // Optional values such as nazwaPkt, celh and the dates are omitted when null.
            // Geometria, metFiLa, typPkt, typStab, klasaOsn and ukladGeod are appended
            // unconditionally, and AppendXmlElement decides how a null value is rendered.
            if (NazwaPkt != null) xmlElement2.AppendXmlElement("os:nazwaPkt", NazwaPkt);
            if (celh != null) xmlElement2.AppendXmlElement("os:celh", Dictionaries.GetName(celh));
            if (dataOstatniejAkt != null) xmlElement2.AppendXmlElement("os:dataOstatniejAkt", dataOstatniejAkt.Krotka());
            if (waznyOd != null) xmlElement2.AppendXmlElement("os:waznyOd", waznyOd.Krotka());
            xmlElement2.AppendXmlElement("os:geometria", geometria);
            xmlElement2.AppendXmlElement("os:metFiLa", Dictionaries.GetName(metFiLa));
            if (nrGlow != null) xmlElement2.AppendXmlElement("os:nrGlow", nrGlow);
            // Each entry becomes its own os:stanPkt element. An empty list still yields one empty
            // element, matching the way idD and godlo are handled.
            if (stanPkt != null && stanPkt.Count > 0)
            {
                foreach (OS_StanStabilizacji? stanSTab in stanPkt)
                    xmlElement2.AppendXmlElement("os:stanPkt", Dictionaries.GetName(stanSTab));
            }
            else
                xmlElement2.AppendXmlElement("os:stanPkt");

            xmlElement2.AppendXmlElement("os:typPkt", Dictionaries.GetName(typPkt));
            if (typPom != null) xmlElement2.AppendXmlElement("os:typPom", Dictionaries.GetName(typPom));
            xmlElement2.AppendXmlElement("os:typStab", Dictionaries.GetName(typStab));
            if (typZab != null) xmlElement2.AppendXmlElement("os:typZab", Dictionaries.GetName(typZab));
            // Works out the uom attribute. When wysPkt or its unit is null, uOM ends up without a
            // value, and Nullable ToString gives an empty string. Example: a unit of UOM.m gives
            // "m", and no unit gives uom="".
            UOM? nullable = wysPkt?.Uom;
            UOM? uOM;
            if (!nullable.HasValue)
            {
                uOM = default;
                nullable = uOM;
            }
            uOM = nullable;
            xmlElement2.AppendXmlElement("os:wysPkt", wysPkt, "uom", uOM.ToString());
            if (rodzajPkt != null) xmlElement2.AppendXmlElement("os:rodzajPkt", Dictionaries.GetName(rodzajPkt));
            xmlElement2.AppendXmlElement("os:klasaOsn", Dictionaries.GetName(klasaOsn));
            // Unlike godlo and stanPkt, an empty foto or szkic list writes nothing at all, with no
            // placeholder.
            if (foto != null)
            {
                foreach (BT_Zbior bT_Zbior in foto)
                {
                    xmlElement2.AppendXmlElement("os:foto", bT_Zbior);
                }
            }
            if (godlo != null && godlo.Count > 0)
            {
                foreach (BT_ReferencjaDoObiektu bT_ReferencjaDoObiektu in godlo)
                {
                    xmlElement2.AppendXmlElement("os:godlo", bT_ReferencjaDoObiektu);
                }
            }
            else
                xmlElement2.AppendXmlElement("os:godlo");
            if (szkic != null)
            {
                foreach (BT_Zbior bT_Zbior in szkic)
                {
                    xmlElement2.AppendXmlElement("os:szkic", bT_Zbior);
                }
            }
            if (szkicZesp != null) xmlElement2.AppendXmlElement("os:szkicZesp", szkicZesp);
            xmlElement2.AppendXmlElement("os:ukladGeod", Dictionaries.GetName(ukladGeod));
            // Start and end dates are nested under one os:cyklZycia element. The end date is added
            // only when CyklZycia.KoniecWersjiObiektu is set.
            if (cyklZyciaObiektu != null)
            {
                XmlElement xmlElement3 = xmlElement2.AppendXmlElement("os:cyklZycia");
                xmlElement3.AppendXmlElement("bt:poczatekWersjiObiektu", cyklZyciaObiektu.PoczatekWersjiObiektu);
                if (CyklZycia.KoniecWersjiObiektu != null) xmlElement3.AppendXmlElement("bt:koniecWersjiObiektu", cyklZyciaObiektu.KoniecWersjiObiektu.Krotka());
            }

            // With migrateMode false, the links come from the resolved OperatTech and Obs1
            // objects. With true, they come from the Relation lists filled while reading XML. A
            // point read from XML and written with false therefore gets empty os:operatTech and
            // os:obs1 elements unless those object lists were assigned.
            if (migrateMode == false)
            {
                if (operatTech != null && operatTech.Count > 0)
                {
                    foreach (OS_OperatTech bT_Obserwacja in operatTech)
                    {
                        // Each link is written as an element with no content, carrying only an
                        // xlink:href attribute copied from the object's Href.
                        xmlElement2.AppendXmlElement("os:operatTech", null, "xlink:href", bT_Obserwacja.Href);
                    }
                }
                else
                    xmlElement2.AppendXmlElement("os:operatTech");

                if (obs1 != null && obs1.Count > 0)
                {
                    foreach (OS_Obserwacja bT_Obserwacja in obs1)
                    {
                        xmlElement2.AppendXmlElement("os:obs1", null, "xlink:href", bT_Obserwacja.Href);
                    }
                }
                else
                    xmlElement2.AppendXmlElement("os:obs1");
            }
            else
            {
                if (operatTech_relation != null && operatTech_relation.Count > 0)
                {
                    foreach (Relation bT_Obserwacja in operatTech_relation)
                    {
                        xmlElement2.AppendXmlElement("os:operatTech", null, "xlink:href", bT_Obserwacja.Href);
                    }
                }
                else
                    xmlElement2.AppendXmlElement("os:operatTech");

                if (obs1_relation != null && obs1_relation.Count > 0)
                {
                    foreach (Relation bT_Obserwacja in obs1_relation)
                    {
                        xmlElement2.AppendXmlElement("os:obs1", null, "xlink:href", bT_Obserwacja.Href);
                    }
                }
                else
                    xmlElement2.AppendXmlElement("os:obs1");
            }
            // Returns the outer element built by the base class, which now contains the renamed
            // and filled child, rather than the child itself.
            return xmlElement;
        }
    }
}
