/*
 * Models a group entity that joins several other entities (institutions, marriages, natural
 * persons) and carries names, nip, regon, a status and two address links. It can be built two
 * ways. The parameter constructor fills the object lists and address objects. The XML constructor
 * fills only the parallel Relation fields, which keep the raw links read from the element.
 * CheckConstraints runs the base checks, then this class's relation, presence, emptiness,
 * status-range and member-count rules, and collects one Blad per failed rule. ToXml writes the
 * same data back under a renamed element, taking links from the objects or, in migrate mode, from
 * the stored Relations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB.Adres;
using GMLLib.EGiB.OgolnyObiekt;

namespace GMLLib.EGiB.DanePodmiotowe
{
    /// <summary>
    /// Implements IPodmiotNazwany explicitly, so Nazwa is reachable only through an interface
    /// reference, not as a public member of this class.
    /// </summary>
    public class EGB_PodmiotGrupowy : EGB_OgolnyObiekt, IPodmiotNazwany
    {
        /// <summary>
        /// Each text value has a paired _nilReason field. The Brak checks count a value as present
        /// when either half is non-null, so a null string with a nil reason passes them.
        /// </summary>
        private string nazwaPelna;
        private NilReason? nazwaPelna_nilReason;
        private string nazwaSkrocona;
        private NilReason? nazwaSkrocona_nilReason;
        private string nip;
        private NilReason? nip_nilReason;
        private string regon;
        private NilReason? regon_nilReason;
        /// <summary>
        /// Status has no nil-reason partner. A null here is reported by CheckErrorBrakStatusu, and
        /// any value other than the two allowed ones is reported by CheckErrorZakresStatusow.
        /// </summary>
        private EGB_StatusPodmiotuEwid? status;
        private EGB_Adres adresPodmiotuGrupowego;
        /// <summary>
        /// Each address is kept twice: as an object, set by the parameter constructor or the
        /// property, and as a Relation, set by the XML constructor. ToXml picks between them with
        /// migrateMode.
        /// </summary>
        private Relation adresPodmiotuGrupowego_relation;
        private EGB_Adres adresDoKoresGrupy;
        private Relation adresDoKoresGrupy_relation;

        public string NazwaPelna
        {
            get
            {
                return nazwaPelna;
            }

            set
            {
                nazwaPelna = value;
            }
        }

        public NilReason? NazwaPelna_nilReason
        {
            get
            {
                return nazwaPelna_nilReason;
            }

            set
            {
                nazwaPelna_nilReason = value;
            }
        }

        public EGB_StatusPodmiotuEwid? Status
        {
            get
            {
                return status;
            }

            set
            {
                status = value;
            }
        }

        public string NazwaSkrocona
        {
            get
            {
                return nazwaSkrocona;
            }

            set
            {
                nazwaSkrocona = value;
            }
        }

        public NilReason? NazwaSkrocona_nilReason
        {
            get
            {
                return nazwaSkrocona_nilReason;
            }

            set
            {
                nazwaSkrocona_nilReason = value;
            }
        }

        public string Nip
        {
            get
            {
                return nip;
            }

            set
            {
                nip = value;
            }
        }

        public NilReason? Nip_nilReason
        {
            get
            {
                return nip_nilReason;
            }

            set
            {
                nip_nilReason = value;
            }
        }

        public string Regon
        {
            get
            {
                return regon;
            }

            set
            {
                regon = value;
            }
        }

        public NilReason? Regon_nilReason
        {
            get
            {
                return regon_nilReason;
            }

            set
            {
                regon_nilReason = value;
            }
        }

        /// <summary>
        /// The setter turns null into an empty list to keep the field non-null.
        /// CheckErrorLiczbaPodmiotow reads Count on it with no null check, and the two setters
        /// below guard the same way.
        /// </summary>
        public List<EGB_Instytucja> Instytucja 
        {
            get
            {
                return instytucja;
            }

            set
            {
                if (value == null)
                    value = new List<EGB_Instytucja>();
                instytucja = value;
            }
        }

        /// <summary>
        /// Unlike the object list, this setter stores null as given. CheckRelations and the migrate
        /// branch of ToXml test for null before iterating.
        /// </summary>
        public List<Relation> Instytucja_relation
        {
            get
            {
                return instytucja_relation;
            }

            set
            {
                instytucja_relation = value;
            }
        }

        public List<EGB_Malzenstwo> Malzenstwo3
        {
            get
            {
                return malzenstwo3;
            }

            set
            {
                if (value == null)
                    value = new List<EGB_Malzenstwo>();
                malzenstwo3 = value;
            }
        }

        public List<Relation> Malzenstwo3_relation
        {
            get
            {
                return malzenstwo3_relation;
            }

            set
            {
                malzenstwo3_relation = value;
            }
        }

        public List<EGB_OsobaFizyczna> OsobaFizyczna4
        {
            get
            {
                return osobaFizyczna4;
            }

            set
            {
                if (value == null)
                    value = new List<EGB_OsobaFizyczna>();

                osobaFizyczna4 = value;
            }
        }

        public List<Relation> OsobaFizyczna4_relation
        {
            get
            {
                return osobaFizyczna4_relation;
            }

            set
            {
                osobaFizyczna4_relation = value;
            }
        }

        public EGB_Adres AdresPodmiotuGrupowego
        {
            get
            {
                return adresPodmiotuGrupowego;
            }

            set
            {
                adresPodmiotuGrupowego = value;
            }
        }

        public Relation AdresPodmiotuGrupowego_relation
        {
            get
            {
                return adresPodmiotuGrupowego_relation;
            }

            set
            {
                adresPodmiotuGrupowego_relation = value;
            }
        }

        public EGB_Adres AdresDoKoresGrupy
        {
            get
            {
                return adresDoKoresGrupy;
            }

            set
            {
                adresDoKoresGrupy = value;
            }
        }

        public Relation AdresDoKoresGrupy_relation
        {
            get
            {
                return adresDoKoresGrupy_relation;
            }

            set
            {
                adresDoKoresGrupy_relation = value;
            }
        }

        /// <summary>
        /// Prefers the short name and falls back only when it is null, so an empty short name
        /// yields "". Example: NazwaSkrocona "" and NazwaPelna "A" give "" here, while ToString
        /// gives "A".
        /// </summary>
        string IPodmiotNazwany.Nazwa => NazwaSkrocona ?? NazwaPelna ?? "";

        /// <summary>
        /// Initialised at declaration so every list is non-null even before a constructor body
        /// runs. The XML constructor relies on this when it calls Add on the _relation lists.
        /// </summary>
        private List<EGB_Instytucja> instytucja = new List<EGB_Instytucja>();
        private List<Relation> instytucja_relation = new List<Relation>();
        private List<EGB_OsobaFizyczna> osobaFizyczna4 = new List<EGB_OsobaFizyczna>();
        private List<Relation> osobaFizyczna4_relation = new List<Relation>();
        private List<EGB_Malzenstwo> malzenstwo3 = new List<EGB_Malzenstwo>();
        private List<Relation> malzenstwo3_relation = new List<Relation>();

        /// <summary>
        /// Fills the object-side state only. The _relation lists stay as the empty lists from their
        /// initialisers, so CheckConstraints(xml: true) on an object built here counts zero
        /// members.
        /// </summary>
        public EGB_PodmiotGrupowy(
            string gmlId,
            Identifier identifier,
            ModelPodstawowy.BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            string nazwaPelna,
            NilReason? nazwaPelna_nilReason,
            string nazwaSkrocona,
            NilReason? nazwaSkrocona_nilReason,
            string nip,
            NilReason? nip_nilReason,
            string regon,
            NilReason? regon_nilReason,
            EGB_StatusPodmiotuEwid? status,
            List<EGB_Instytucja> instytucja = null,
            List<EGB_Malzenstwo> malzenstwo3 = null,
            List<EGB_OsobaFizyczna> osobaFizyczna4 = null,
            EGB_Adres adresPodmiotuGrupowego = null,
            EGB_Adres adresDoKoresGrupy = null,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            List<ModelPodstawowy.BT_Dokument> dokument2 = null)
            : base(
                  gmlId,
                  identifier,
                  idIIP,
                  startObiekt,
                  startWersjaObiekt,
                  koniecObiekt,
                  koniecWersjaObiekt,
                  podstawaPrawnaUtworzeniaWersjiObiektu,
                  podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
                  podstawaPrawnaUsunieciaObiektu,
                  dokument2)
        {
            this.nazwaPelna_nilReason = nazwaPelna_nilReason;
            this.nazwaPelna = nazwaPelna;

            this.nazwaSkrocona_nilReason = nazwaSkrocona_nilReason;
            this.nazwaSkrocona = nazwaSkrocona;

            this.nip_nilReason = nip_nilReason;
            this.nip = nip;

            this.regon_nilReason = regon_nilReason;
            this.regon = regon;

            this.status = status;

            // A null list argument becomes a fresh empty list, which keeps the non-null rule the
            // property setters also keep. A non-null list is stored by reference, so later changes
            // by the caller show up here.
            if (instytucja != null)
                this.instytucja = instytucja;
            else
                this.instytucja = new List<EGB_Instytucja>();

            if (malzenstwo3 != null)
                this.malzenstwo3 = malzenstwo3;
            else
                this.malzenstwo3 = new List<EGB_Malzenstwo>();

            if (osobaFizyczna4 != null)
                this.osobaFizyczna4 = osobaFizyczna4;
            else
                this.osobaFizyczna4 = new List<EGB_OsobaFizyczna>();

            // The address objects may stay null; ToXml then writes no element for them in
            // non-migrate mode.
            this.adresPodmiotuGrupowego = adresPodmiotuGrupowego;
            this.adresDoKoresGrupy = adresDoKoresGrupy;
        }

        /// <summary>
        /// Reads child elements by local name in any order; each name maps to one field, so a
        /// repeated single-valued element such as nazwaPelna leaves only the last one read. Members
        /// and addresses are kept only as Relations, and the object lists stay empty.
        /// </summary>
        public EGB_PodmiotGrupowy(XmlElement xmlElement)
            : base(xmlElement)
        {
            // A throwaway for GetEnumFromXml's nil-reason out value. Status has no nil-reason
            // field, so whatever ends up here is dropped.
            NilReason? x = null;
            // OfType<XmlElement> skips text, comment and whitespace nodes, so only element
            // children reach the switch and the default error.
            foreach (var childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childNode.LocalName)
                {
                    // These inherited element names are recognised and left alone here so the
                    // default branch does not report them as unexpected elements.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        break;

                    case "nazwaPelna":
                        // Both the value and its nil reason come back from one call; the nil
                        // reason is passed by ref and read problems go into bledy by ref.
                        nazwaPelna = childNode.GetStringFromXml(ref nazwaPelna_nilReason, ref bledy);
                        break;

                    case "nazwaSkrocona":
                        nazwaSkrocona = childNode.GetStringFromXml(ref nazwaSkrocona_nilReason, ref bledy);
                        break;

                    case "nip":
                        nip = childNode.GetStringFromXml(ref nip_nilReason, ref bledy);
                        break;

                    case "regon":
                        regon = childNode.GetStringFromXml(ref regon_nilReason, ref bledy);
                        break;

                    case "status":
                        // The result is cast to the nullable status enum, so a missing or
                        // unreadable value can leave status null, which CheckErrorBrakStatusu then
                        // reports.
                        status = (EGB_StatusPodmiotuEwid?)childNode.GetEnumFromXml(ref x, ref bledy);
                        break;

                    case "instytucja":
                        // Every occurrence adds one Relation, so three instytucja children give
                        // three entries. These counts feed CheckErrorLiczbaPodmiotow when xml is
                        // true.
                        instytucja_relation.Add(
                            new Relation(childNode, ref bledy));
                        break;

                    case "malzenstwo3":
                        malzenstwo3_relation.Add(
                            new Relation(childNode, ref bledy));
                        break;

                    case "osobaFizyczna4":
                        osobaFizyczna4_relation.Add(
                            new Relation(childNode, ref bledy));
                        break;


                    // Single-valued link: a second adresPodmiotuGrupowego element overwrites the
                    // first Relation instead of adding one.
                    case "adresPodmiotuGrupowego":
                        adresPodmiotuGrupowego_relation = new Relation(childNode, ref bledy);
                        break;

                    case "adresDoKoresGrupy":
                        adresDoKoresGrupy_relation = new Relation(childNode, ref bledy);
                        break;

                    default:
                        // Any element name not listed above is logged as catalogue error 37011
                        // with its qualified name, and parsing carries on with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(37011), this, nameof(EGB_PodmiotGrupowy), childNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a fresh list on each call, so nothing piles up between calls. The local bledy
        /// shadows the inherited field that the XML constructor filled, and those parse errors are
        /// not added here.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // Base errors come first, then relation errors, then this class's rules in a fixed
            // order, so callers see a stable ordering.
            bledy.AddRange(base.CheckConstraints(xml));

            // CheckRelations and every CheckError method add to the given list and also return
            // what they found. Here only the side effect on bledy is used.
            CheckRelations(bledy, xml);
            CheckErrorBrakStatusu(bledy);
            CheckErrorBrakNazwyPelnej(bledy);
            CheckErrorBrakNazwySkroconej(bledy);
            CheckErrorBrakNip(bledy);
            CheckErrorBrakRegon(bledy);
            CheckErrorPustaNazwaPelna(bledy);
            CheckErrorPustaNazwaSkrocona(bledy);
            CheckErrorPustyNip(bledy);
            CheckErrorPustyRegon(bledy);
            CheckErrorZakresStatusow(bledy);
            CheckErrorLiczbaPodmiotow(bledy, xml);
            return bledy;
        }

        /// <summary>
        /// Returns the Blad it created, or null, and adds it only when a list is passed. The same
        /// pattern holds for every CheckError method below, so each can also be called alone for a
        /// yes/no answer.
        /// </summary>
        private Blad CheckErrorBrakStatusu(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37000
            if (!status.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37000), this, nameof(status), "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Fires only when both nazwaPelna and its nil reason are null. Example: nazwaPelna null
        /// with a nil reason set gives no error; both null gives 37001 with the value text "null".
        /// </summary>
        private Blad CheckErrorBrakNazwyPelnej(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37001
            if (nazwaPelna == null && nazwaPelna_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37001), this, nameof(nazwaPelna), "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorBrakNazwySkroconej(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37002
            if (nazwaSkrocona == null && nazwaSkrocona_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37002), this, nameof(nazwaSkrocona), "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorBrakNip(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37003
            if (nip == null && nip_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37003), this, nameof(nip), "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorBrakRegon(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37004
            if (regon == null && regon_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37004), this, nameof(regon), "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Complements the presence check: it fires only for an empty string. Example: nip "" gives
        /// 37007 but not 37003, while nip null with no nil reason gives 37003 but not 37007.
        /// Whitespace-only text such as " " triggers neither.
        /// </summary>
        private Blad CheckErrorPustaNazwaPelna(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37005
            if (nazwaPelna != null && nazwaPelna == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37005), this, nameof(nazwaPelna), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustaNazwaSkrocona(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37006
            if (nazwaSkrocona != null && nazwaSkrocona == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37006), this, nameof(nazwaSkrocona), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyNip(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37007
            if (nip != null && nip == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37007), this, nameof(nip), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyRegon(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37008
            if (regon != null && regon == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37008), this, nameof(regon), "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// A null status is skipped here so it is reported once, by 37000. Any non-null value other
        /// than the two named enum members gives 37009 with the value's name as text.
        /// </summary>
        private Blad CheckErrorZakresStatusow(List<Blad> bledy = null)
        {
            Blad blad = null;
            // 37009
            if (
                status != null &&
                status.Value != EGB_StatusPodmiotuEwid.podmiotyPozostajaceWeWspolwlasnosciLacznej &&
                status.Value != EGB_StatusPodmiotuEwid.spolkaCywilna)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(37009), this, nameof(status), status.ToString());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Gathers every stored Relation's own constraint errors into a local list first, so the
        /// same list can be both appended to bledy and returned.
        /// </summary>
        private List<Blad> CheckRelations(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> tmpBledy = new List<Blad>();

            // sprawdzenie zawartosci linkow
            if (adresPodmiotuGrupowego_relation != null)
                tmpBledy.AddRange(adresPodmiotuGrupowego_relation.CheckConstraints(xml));

            if (instytucja_relation != null)
                foreach (var tmpRel in instytucja_relation)
                {
                    tmpBledy.AddRange(tmpRel.CheckConstraints(xml));
                }

            if (osobaFizyczna4_relation != null)
                foreach (var tmpRel in osobaFizyczna4_relation)
                {
                    tmpBledy.AddRange(tmpRel.CheckConstraints(xml));
                }

            if (malzenstwo3_relation != null)
                foreach (var tmpRel in malzenstwo3_relation)
                {
                    tmpBledy.AddRange(tmpRel.CheckConstraints(xml));
                }

            // With bledy null the errors are only returned, which lets the method be used for
            // inspection without side effects.
            bledy?.AddRange(tmpBledy);
            return tmpBledy;
        }

        /// <summary>
        /// Requires at least two members in total across the three member kinds. The xml flag picks
        /// what is counted: the parsed Relations or the object lists.
        /// </summary>
        private Blad CheckErrorLiczbaPodmiotow(List<Blad> bledy = null, bool xml = false)
        {
            Blad blad = null;
            // 37010

            if (xml)
            {
                // Example: one instytucja link and one osobaFizyczna4 link give 2, so no error; a
                // single malzenstwo3 link gives 1, which is reported as 37010 with text "1".
                int liczbaPodmiotow = instytucja_relation.Count + osobaFizyczna4_relation.Count + malzenstwo3_relation.Count;
                if (liczbaPodmiotow < 2)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(37010), this, "EGB_Podmiot", liczbaPodmiotow.ToString());
                    bledy?.Add(blad);
                }

            }
            else
            {
                // Counts the object lists, which the constructors and setters keep non-null. An
                // object built from XML has these empty, so it reports 0 when checked with xml
                // false.
                int liczbaPodmiotow = instytucja.Count + osobaFizyczna4.Count + malzenstwo3.Count;
                if (liczbaPodmiotow < 2)
                {
                    blad = new Blad(KatalogBledow.BladKatalogowy(37010), this, "EGB_Podmiot", liczbaPodmiotow.ToString());
                    bledy?.Add(blad);
                }
            }

            return blad;
        }


        /// <summary>
        /// Builds the base element, renames the inner base node to this type, then appends this
        /// class's fields and links to that renamed node. It returns the outer element from the
        /// base call, not the renamed child.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first matching descendant. This assumes base.ToXml emitted exactly that
            // qualified name; if it did not, indexing gives null and the cast and rename below
            // fail.
            var childNode = (XmlElement)xmlElement.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            // The returned node is reassigned because every append below must target the renamed
            // element.
            childNode = (XmlElement)childNode.RenameNode("egb:EGB_PodmiotGrupowy", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");


            // Elements are written in this fixed order, which differs from the field order. The
            // XML constructor reads them in any order, so a round trip keeps the values.
            childNode.AppendXmlElement("egb:status", status);
            childNode.AppendXmlElement("egb:nazwaPelna", nazwaPelna, nazwaPelna_nilReason);
            childNode.AppendXmlElement("egb:nazwaSkrocona", nazwaSkrocona, nazwaSkrocona_nilReason);
            childNode.AppendXmlElement("egb:regon", regon, regon_nilReason);
            childNode.AppendXmlElement("egb:nip", nip, nip_nilReason);

            // Normal mode builds each link from the linked object's Id with the "urn:pzgik:id:"
            // prefix. Migrate mode writes back the Href read from the source, so objects parsed
            // from XML keep their links even though their object lists are empty.
            if (!migrateMode)
            {
                if (instytucja != null)
                    foreach (var tmpInstytucja in instytucja)
                        childNode.AppendXmlElement("egb:instytucja", null, "xlink:href", "urn:pzgik:id:" + tmpInstytucja.Id);

                if (malzenstwo3 != null)
                    foreach (var tmpMalzenstwo in malzenstwo3)
                        childNode.AppendXmlElement("egb:malzenstwo3", null, "xlink:href", "urn:pzgik:id:" + tmpMalzenstwo.Id);

                if (osobaFizyczna4 != null)
                    foreach (var tmpOsobaFizyczna in osobaFizyczna4)
                        childNode.AppendXmlElement("egb:osobaFizyczna4", null, "xlink:href", "urn:pzgik:id:" + tmpOsobaFizyczna.Id);

                if (adresPodmiotuGrupowego != null)
                    childNode.AppendXmlElement("egb:adresPodmiotuGrupowego", null, "xlink:href", "urn:pzgik:id:" + adresPodmiotuGrupowego.Id);

                if (adresDoKoresGrupy != null)
                    childNode.AppendXmlElement("egb:adresDoKoresGrupy", null, "xlink:href", "urn:pzgik:id:" + adresDoKoresGrupy.Id);
            }
            else
            {
                // Each stored Relation becomes one link element, so the count and order of parsed
                // member links are kept on output.
                if (instytucja_relation != null)
                    foreach (var tmpRelation in instytucja_relation)
                        childNode.AppendXmlElement("egb:instytucja", null, "xlink:href", tmpRelation.Href);

                if (malzenstwo3_relation != null)
                    foreach (var tmpRelation in malzenstwo3_relation)
                        childNode.AppendXmlElement("egb:malzenstwo3", null, "xlink:href", tmpRelation.Href);

                if (osobaFizyczna4_relation != null)
                    foreach (var tmpRelation in osobaFizyczna4_relation)
                        childNode.AppendXmlElement("egb:osobaFizyczna4", null, "xlink:href", tmpRelation.Href);

                if (adresPodmiotuGrupowego_relation != null)
                    childNode.AppendXmlElement("egb:adresPodmiotuGrupowego", null, "xlink:href", adresPodmiotuGrupowego_relation.Href);

                if (adresDoKoresGrupy_relation != null)
                    childNode.AppendXmlElement("egb:adresDoKoresGrupy", null, "xlink:href", adresDoKoresGrupy_relation.Href);
            }



            return xmlElement;
        }

        /// <summary>
        /// Returns NazwaSkrocona when it is neither null nor empty, otherwise NazwaPelna, or ""
        /// when both are null. Example: NazwaSkrocona "" and NazwaPelna "B" give "B".
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(NazwaSkrocona))
                return NazwaSkrocona ?? "";
            else
                return NazwaPelna ?? "";
        }
    }
}
