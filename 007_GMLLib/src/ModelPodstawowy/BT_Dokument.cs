using GMLLib.BDOT500;
using GMLLib.EGiB;
using GMLLib.GESUT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// Obejmuje informacje opisowe o dokumentach powiązanych z obiektem.
    /// </summary>
    public class BT_Dokument : BT_ObiektWersjonowany
    {
        #region Zmienne prywatne
        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje informacje opisowe o dokumentach powiązanych z obiektem.
        /// </summary>
        private List<XmlElement> zasobSieciowy = new List<XmlElement>();
        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje informacje opisowe o dokumentach powiązanych z obiektem.
        /// </summary>
        private List<BT_Dokument> zalacznikDokumentu = new List<BT_Dokument>();
        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje informacje opisowe o dokumentach powiązanych z obiektem.
        /// </summary>
        private List<Relation> zalacznikDokumentu_relation = new List<Relation>();
        #endregion

        #region Pola

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje informacje opisowe o dokumentach powiązanych z obiektem.
        /// </summary>
        public override string Id
        {
            // Requires idIIP to be set. A current version, or one without cyklZycia, gives
            // namespace, colon and local id. An ended version appends WersjaId straight after the
            // local id. With PrzestrzenNazw "PL", LokalnyId "abc" and WersjaId "v1" this yields
            // "PL:abc" or "PL:abcv1".
            get { if (cyklZycia?.KoniecWersjiObiektu == null) return idIIP.PrzestrzenNazw + ":" + idIIP.LokalnyId; else return (idIIP.PrzestrzenNazw + ":" + idIIP.LokalnyId + idIIP.WersjaId); }
        }

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje informacje opisowe o dokumentach powiązanych z obiektem.
        /// </summary>
        public override string Href
        {
            // Uses the same prefix as the attachment links that ToXml writes outside migrate mode,
            // so a document's Href matches the links other documents write to it. For the current
            // version above this gives "urn:pzgik:id:PL:abc".
            get { return "urn:pzgik:id:" + Id; }
        }

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość dataDokumentu typu xsd:date z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Dzień ukazania się dokumentu.<br></br>
        /// Typ elementu xsd:date z przestrzeni "http://xsd.w3.org/2001/XMLSchema".
        /// </summary>
        public DateTime? DataDokumentu { get => dataDokumentu; set => dataDokumentu = value; }
        private DateTime? dataDokumentu;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość dataDokumentu_nilReason typu NilReason z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK". Identyfikuje element XML dataDokumentu jako brakujący (element jest obecny, ale ma atrybut xsi:nill="true") i określa powód, dla którego jest on brakujący.
        /// Najczęściej jest to brak danych dlatego, że nie zostały one pozyskane.
        /// </summary>
        public NilReason? DataDokumentu_nilReason { get => dataDokumentu_nilReason; set => dataDokumentu_nilReason = value; }
        private NilReason? dataDokumentu_nilReason;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość nazwaTworcyDokumentu typu string z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Identyfikacja organu opracowującego dokument.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://xsd.w3.org/2001/XMLSchema".
        /// </summary>
        public string NazwaTworcyDokumentu { get => nazwaTworcyDokumentu; set => nazwaTworcyDokumentu = value; }
        private string nazwaTworcyDokumentu;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość opisDokumentu typu string z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Krótki opis zawartości dokumentu.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://xsd.w3.org/2001/XMLSchema".
        /// </summary>
        public string OpisDokumentu { get => opisDokumentu; set => opisDokumentu = value; }
        private string opisDokumentu;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość oznKancelaryjneDokumentu typu string z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Znak sprawy organu, na mocy którego organ wydał dokument.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://xsd.w3.org/2001/XMLSchema".
        /// </summary>
        public string OznKancelaryjneDokumentu { get => oznKancelaryjneDokumentu; set => oznKancelaryjneDokumentu = value; }
        private string oznKancelaryjneDokumentu;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość oznKancelaryjneDokumentu_nilReason typu NilReason z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK". Identyfikuje element XML oznKancelaryjneDokumentu jako brakujący (element jest obecny, ale ma atrybut xsi:nill="true") i określa powód, dla którego jest on brakujący.
        /// 
        /// Najczęściej jest to brak danych dlatego, że nie zostały one pozyskane.
        /// </summary>
        public NilReason? OznKancelaryjneDokumentu_nilReason { get => oznKancelaryjneDokumentu_nilReason; set => oznKancelaryjneDokumentu_nilReason = value; }
        private NilReason? oznKancelaryjneDokumentu_nilReason;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość rodzajDokumentu typu DC_RodzajDokumentu z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Charakterystyka rodzajowa dokumentu.<br></br>
        /// Typ elementu gmlas:DC_RodzajDokumentu z przestrzeni "urn:talbedex:specyfikacje:gmlas:slownikiGlobalne:1.0".
        /// </summary>
        public DC_RodzajDokumentu? RodzajDokumentu { get => rodzajDokumentu; set => rodzajDokumentu = value; }
        private DC_RodzajDokumentu? rodzajDokumentu;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość sygnaturaDokumentu typu string z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Symbol nadawany odpowiednio przez wydającego dokument, używany do identyfikacji dokumentu.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://xsd.w3.org/2001/XMLSchema".
        /// </summary>
        public string SygnaturaDokumentu { get => sygnaturaDokumentu; set => sygnaturaDokumentu = value; }
        private string sygnaturaDokumentu;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość tytul typu string z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Tytuł dokumentu.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://xsd.w3.org/2001/XMLSchema".
        /// </summary>
        public string Tytul { get => tytul; set => tytul = value; }
        private string tytul;

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Lista właściwości zasobSieciowy typu dowolnego z przestrzeni "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK"
        /// Informacja identyfikująca zasób sieciowy poprzez  adres URI.
        /// 
        /// Reprezentacja UML: (BT_Dokument)
        ///  - {BT.BT_ZasobSieciowy.URI}: anyURI
        /// 
        /// XML: Typ elementu dowolny.
        /// </summary>
        public List<XmlElement> ZasobSieciowy
        {
            get { return zasobSieciowy; }
            // A null assignment becomes an empty list, so ToXml can read Count without a null
            // check.
            set { if (value == null) value = new List<XmlElement>(); zasobSieciowy = value; }
        }

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Lista właściwości zalacznikDokumentu typu BT_Dokument z przestrzeni "urn:geoportal.gov.pl:pzgik:1.0"
        /// Dokumenty powiązane z obiektem. Na przykład uchwała o ustanowieniu obszaru zdegradowanego powiązanego z obiektem.<br></br>
        /// Typ elementu gmlas:BT_Dokument z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0".
        /// </summary>
        public List<BT_Dokument> ZalacznikDokumentu
        {
            get { return zalacznikDokumentu; }
            // A null assignment becomes an empty list. This list is read only when writing outside
            // migrate mode.
            set { if (value == null) value = new List<BT_Dokument>(); zalacznikDokumentu = value; }
        }

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Lista właściwości zalacznikDokumentu typu BT_Dokument z przestrzeni "urn:geoportal.gov.pl:pzgik:1.0"
        /// Dokumenty powiązane z obiektem. Na przykład uchwała o ustanowieniu obszaru zdegradowanego powiązanego z obiektem.<br></br>
        /// Typ elementu gmlas:BT_Dokument z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0".
        /// </summary>
        public List<Relation> ZalacznikDokumentu_relation
        {
            get { return zalacznikDokumentu_relation; }
            // Unlike the list setters above, this one stores null as is. CheckConstraints and
            // ToXml test for null before iterating.
            set { zalacznikDokumentu_relation = value; }
        }

        #endregion

        #region Pola IIP

        /// <summary>
        /// Właściwość wydawca typu string z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0"
        /// Nazwa podmiotu lub jednostki organizacyjnej, która wydała dokument.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://www.w3.org/2001/XMLSchema".
        /// </summary>
        public string Wydawca { get => wydawca; set => wydawca = value; }
        private string wydawca;

        /// <summary>
        /// Właściwość opis typu string z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0"
        /// Krótki opis zawartości dokumentu.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://www.w3.org/2001/XMLSchema".
        /// </summary>
        public string Opis { get => opis; set => opis = value; }
        private string opis;

        /// <summary>
        /// Właściwość rodzaj typu DC_RodzajDokumentuKod z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0"
        /// Charakterystyka rodzajowa dokumentu.<br></br>
        /// Typ elementu gmlas:DC_RodzajDokumentuKod z przestrzeni "urn:talbedex:specyfikacje:gmlas:slownikiGlobalne:1.0".
        /// </summary>
        public DC_RodzajDokumentuKod? Rodzaj { get => rodzaj; set => rodzaj = value; }
        private DC_RodzajDokumentuKod? rodzaj;

        /// <summary>
        /// Właściwość status typu DC_StatusDokumentuKod z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0"
        /// Wyrażenie informujące o aktualności dokumentu.<br></br>
        /// Typ elementu gmlas:DC_StatusDokumentuKod z przestrzeni "urn:talbedex:specyfikacje:gmlas:slownikiGlobalne:1.0".
        /// </summary>
        public DC_StatusDokumentuKod? Status { get => status; set => status = value; }
        private DC_StatusDokumentuKod? status;

        /// <summary>
        /// Właściwość sygnatura typu string z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0"
        /// Symbol nadawany odpowiednio przez wydającego dokument, używany do identyfikacji dokumentu.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://www.w3.org/2001/XMLSchema".
        /// </summary>
        public string Sygnatura { get => sygnatura; set => sygnatura = value; }
        private string sygnatura;

        /// <summary>
        /// Właściwość data typu xsd:date z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0"
        /// Dzień ukazania się dokumentu.<br></br>
        /// Typ elementu xsd:date z przestrzeni "http://www.w3.org/2001/XMLSchema".
        /// </summary>
        public DateTime? Data { get => data; set => data = value; }
        private DateTime? data;

        /// <summary>
        /// Właściwość data_nilReason typu NilReason z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0". Identyfikuje element XML data jako brakujący (element jest obecny, ale ma atrybut xsi:nill="true") i określa powód, dla którego jest on brakujący.
        /// Najczęściej jest to brak danych dlatego, że nie zostały one pozyskane.
        /// </summary>
        public NilReason? Data_nilReason { get => data_nilReason; set => data_nilReason = value; }
        private NilReason? data_nilReason;

        /// <summary>
        /// Właściwość oznKancelaryjne typu string z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0"
        /// Znak sprawy organu, na mocy którego organ wydał dokument.<br></br>
        /// Typ elementu xsd:string z przestrzeni "http://www.w3.org/2001/XMLSchema".
        /// </summary>
        public string OznKancelaryjne { get => oznKancelaryjne; set => oznKancelaryjne = value; }
        private string oznKancelaryjne;

        /// <summary>
        /// Właściwość oznKancelaryjne_nilReason typu NilReason z przestrzeni "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0". Identyfikuje element XML oznKancelaryjne jako brakujący (element jest obecny, ale ma atrybut xsi:nill="true") i określa powód, dla którego jest on brakujący.
        /// 
        /// Najczęściej jest to brak danych dlatego, że nie zostały one pozyskane.
        /// </summary>
        public NilReason? OznKancelaryjne_nilReason { get => oznKancelaryjne_nilReason; set => oznKancelaryjne_nilReason = value; }
        private NilReason? oznKancelaryjne_nilReason;
        #endregion

        #region Konstruktory

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje informacje opisowe o dokumentach powiązanych z obiektem.
        /// </summary>
        public BT_Dokument(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZycia, DC_RodzajDokumentu? rodzajDokumentu = null, DateTime? dataDokumentu = null, NilReason? dataDokumentu_nilReason = null, string oznKancelaryjneDokumentu = null, NilReason? oznKancelaryjneDokumentu_nilReason = null, DateTime? koniecObiekt = null, string nazwaTworcyDokumentu = null, string opisDokumentu = null, string sygnaturaDokumentu = null, string tytul = null, List<XmlElement> zasobSieciowy = null, List<BT_Dokument> zalacznikDokumentu = null, string opis = null, string wydawca = null, DC_RodzajDokumentuKod? rodzaj = null, DC_StatusDokumentuKod? status = null, string sygnatura = null, DateTime? data = null, NilReason? data_nilReason = null, string oznKancelaryjne = null, NilReason? oznKancelaryjne_nilReason = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZycia, koniecObiekt)
        {
            this.dataDokumentu_nilReason = dataDokumentu_nilReason;
            this.dataDokumentu = dataDokumentu;
            this.nazwaTworcyDokumentu = nazwaTworcyDokumentu;
            this.opisDokumentu = opisDokumentu;
            this.oznKancelaryjneDokumentu_nilReason = oznKancelaryjneDokumentu_nilReason;
            this.oznKancelaryjneDokumentu = oznKancelaryjneDokumentu;
            this.rodzajDokumentu = rodzajDokumentu;
            this.sygnaturaDokumentu = sygnaturaDokumentu;
            this.tytul = tytul;
            // Lists passed in are kept by reference, not copied, so later changes by the caller
            // show here. Null becomes an empty list.
            if (zasobSieciowy != null) this.zasobSieciowy = zasobSieciowy; else this.zasobSieciowy = new List<XmlElement>();
            if (zalacznikDokumentu != null) this.zalacznikDokumentu = zalacznikDokumentu; else this.zalacznikDokumentu = new List<BT_Dokument>();

            this.opis = opis;
            this.wydawca = wydawca;
            this.rodzaj = rodzaj;
            this.status = status;
            this.sygnatura = sygnatura;
            this.data_nilReason = data_nilReason;
            this.data = data;
            this.oznKancelaryjne_nilReason = oznKancelaryjne_nilReason;
            this.oznKancelaryjne = oznKancelaryjne;
        }

        /// <summary>
        /// (BT_Dokument) (Klasa abstrakcyjna) "bt:BT_Dokument" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Obejmuje informacje opisowe o dokumentach powiązanych z obiektem.
        /// </summary>
        public BT_Dokument(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared sink for the nil reason of fields that have no nil property of their own. A
            // nil marker on those elements is read and then dropped. Only the two date fields and
            // the two office-mark fields keep theirs.
            NilReason? nilReason = null;

            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // Elements read by the base constructors are listed with empty branches so
                    // that the default branch does not report them as unknown.
                    case "identifier":
                        break;

                    case "idIIP":
                        break;

                    case "startObiekt":
                        break;

                    case "cyklZycia":
                        break;

                    case "koniecObiekt":
                        break;

                    case "zbior":
                        break;

                    case "tytul":
                        this.tytul = item.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "nazwaTworcyDokumentu":
                        this.nazwaTworcyDokumentu = item.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "rodzajDokumentu":
                        this.rodzajDokumentu = (DC_RodzajDokumentu?)item.GetEnumFromXml(ref nilReason, ref bledy);
                        break;

                    case "opisDokumentu":
                        this.opisDokumentu = item.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "sygnaturaDokumentu":
                        this.sygnaturaDokumentu = item.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "zasobSieciowy":
                        // Only the child elements are kept, still as nodes of the source document.
                        // The zasobSieciowy wrapper itself is dropped, and ToXml wraps each child
                        // again.
                        foreach (var itemm in item.ChildNodes.OfType<XmlElement>()) zasobSieciowy.Add(itemm);
                        break;

                    case "dataDokumentu":
                        dataDokumentu = item.GetDateTimeFromXml(ref this.dataDokumentu_nilReason, ref bledy);
                        break;

                    case "oznKancelaryjneDokumentu":
                        oznKancelaryjneDokumentu = item.GetStringFromXml(ref this.oznKancelaryjneDokumentu_nilReason, ref bledy);
                        break;

                    case "zalacznikDokumentu":
                        // Attachments read from XML are kept only as relations, and the
                        // ZalacznikDokumentu list stays empty. Writing them back therefore needs
                        // migrate mode, which reads these relations.
                        zalacznikDokumentu_relation.Add(new Relation(item, ref bledy));
                        break;

                    case "opis":
                        opis = item.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "rodzaj":
                        // rodzaj and status use the by-value enum reader, unlike rodzajDokumentu.
                        // Each passes its own catalogue number, this object and its field name.
                        rodzaj = item.GetEnumByValueFromXml<DC_RodzajDokumentuKod>(ref nilReason, ref bledy, 22014, this, "rodzaj");
                        break;

                    case "status":
                        status = item.GetEnumByValueFromXml<DC_StatusDokumentuKod>(ref nilReason, ref bledy, 22015, this, "status");
                        break;

                    case "sygnatura":
                        sygnatura = item.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "wydawca":
                        wydawca = item.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "data":
                        data = item.GetDateTimeFromXml(ref data_nilReason, ref bledy);
                        break;

                    case "oznKancelaryjne":
                        oznKancelaryjne = item.GetStringFromXml(ref oznKancelaryjne_nilReason, ref bledy);
                        break;

                    default:
                        // Any other child is recorded as error 22009 with its qualified name.
                        // Parsing then continues and nothing is thrown.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22009), this, "BT_Dokument", item.Name));
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Metoda słuzy jako sprawdzenie modelu pod kątem poprawnosci 
        /// </summary>
        /// <param name="xml">Jak parametr nie jest podany lub równy false to pominie sprawdzenie pól typu list</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // The register comes from the first incoming relation whose referrer is an EGB, GES or
            // BDZ reference object. The loop stops there, so at most one flag is set, and a
            // document referenced from several registers is judged by whichever comes first. With
            // no such referrer all three flags stay false. incomingRelations must be filled before
            // this runs.
            bool isEGB = false, isGES = false, isBDZ = false;
            foreach (var item in incomingRelations)
            {
                if (item is EGB_ReferencyjnyObiektPrzestrzenny) { isEGB = true; break; }
                else if (item is GES_ReferencyjnyObiektPrzestrzenny) { isGES = true; break; }
                else if (item is BDZ_ReferencyjnyObiektPrzestrzenny) { isBDZ = true; break; }
            }

            var errors = new List<Blad>();
            errors.AddRange(base.CheckConstraints(xml));
            // Each stored attachment relation adds its own errors.
            if (zalacznikDokumentu_relation != null) { foreach (var item in zalacznikDokumentu_relation) { errors.AddRange(item.CheckConstraints(xml)); } }
            // rodzajDokumentu is required whatever the register.
            if (!rodzajDokumentu.HasValue) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22001), this, "rodzajDokumentu", ""));
            // This check and its counterpart for other registers two lines below report the same
            // error. Every document therefore needs either a date or a nil reason, and a nil
            // reason alone satisfies it. The office mark checks pair up the same way.
            if ((isEGB || isGES) && !dataDokumentu.HasValue && !dataDokumentu_nilReason.HasValue) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22002), this, "dataDokumentu", "null"));
            if ((isEGB || isGES) && oznKancelaryjneDokumentu == null && !oznKancelaryjneDokumentu_nilReason.HasValue) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22003), this, "oznKancelaryjneDokumentu", "null"));
            if (!(isEGB || isGES) && !dataDokumentu.HasValue && !dataDokumentu_nilReason.HasValue) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22002), this, "dataDokumentu", "null"));
            if (!(isEGB || isGES) && oznKancelaryjneDokumentu == null && !oznKancelaryjneDokumentu_nilReason.HasValue) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22003), this, "oznKancelaryjneDokumentu", "null"));
            // Empty strings are reported apart from null. A null optional field means the element
            // is absent, while an empty one would still be written, since ToXml tests only for
            // null.
            if (nazwaTworcyDokumentu != null && nazwaTworcyDokumentu == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22004), this, "nazwaTworcyDokumentu", ""));
            if (opisDokumentu != null && opisDokumentu == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22005), this, "opisDokumentu", ""));
            if (sygnaturaDokumentu != null && sygnaturaDokumentu == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22006), this, "sygnaturaDokumentu", ""));
            if (tytul != null && tytul == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22007), this, "tytul", ""));
            if (oznKancelaryjneDokumentu != null && oznKancelaryjneDokumentu == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22008), this, "oznKancelaryjneDokumentu", ""));
            if (wydawca != null && wydawca == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22016), this, "wydawca", ""));
            if (opis != null && opis == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22017), this, "opis", ""));
            if (sygnatura != null && sygnatura == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22018), this, "sygnatura", ""));
            if (oznKancelaryjne != null && oznKancelaryjne == string.Empty) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22019), this, "oznKancelaryjne", ""));
            // These are register-specific requirements. EGB needs sygnaturaDokumentu. Every
            // register other than EGB needs nazwaTworcyDokumentu, and so does a document with no
            // registered referrer. BDZ needs tytul.
            if (isEGB && sygnaturaDokumentu == null) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22013), this, "sygnaturaDokumentu", ""));
            if (!isEGB && nazwaTworcyDokumentu == null) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22011), this, "nazwaTworcyDokumentu", ""));
            if (isBDZ && tytul == null) errors.Add(new Blad(KatalogBledow.BladKatalogowy(22012), this, "tytul", ""));
            return errors;
        }

        /// <summary>
        /// Patrz IGmlPowiazany.ToXml
        /// </summary>
        /// <param name="xmlDocument">Okreslony dokument XML</param>
        /// <param name="migrateMode">Jak true traktuje wartosci jako metoda Relation w sekcjach typu Relation</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base classes build the element chain, and each level renames the element left by
            // the level below. The name looked up here must match the one
            // BT_ObiektWersjonowany.ToXml gives. The result is reassigned because further children
            // go to the renamed element.
            var root = base.ToXml(xmlDocument, migrateMode);

            var prefixNodeElement = (XmlElement)root.GetElementsByTagName("bt:BT_ObiektWersjonowany")[0];
            prefixNodeElement = (XmlElement)prefixNodeElement.RenameNode("bt:BT_Dokument", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            // Children are appended in this order, which fixes their order in the output. The IIP
            // fields opis, rodzaj, status, sygnatura and wydawca are interleaved with the PZGIK
            // ones.
            if (opis != null) prefixNodeElement.AppendXmlElement("bt:opis", opis);
            if (rodzaj.HasValue) prefixNodeElement.AppendXmlElement("bt:rodzaj", rodzaj);
            if (status.HasValue) prefixNodeElement.AppendXmlElement("bt:status", status);
            if (sygnatura != null) prefixNodeElement.AppendXmlElement("bt:sygnatura", sygnatura);
            if (tytul != null) prefixNodeElement.AppendXmlElement("bt:tytul", tytul);
            if (nazwaTworcyDokumentu != null) prefixNodeElement.AppendXmlElement("bt:nazwaTworcyDokumentu", nazwaTworcyDokumentu);
            if (wydawca != null) prefixNodeElement.AppendXmlElement("bt:wydawca", wydawca);
            if (opisDokumentu != null) prefixNodeElement.AppendXmlElement("bt:opisDokumentu", opisDokumentu);
            if (rodzajDokumentu.HasValue) prefixNodeElement.AppendXmlElement("bt:rodzajDokumentu", rodzajDokumentu);
            if (sygnaturaDokumentu != null) prefixNodeElement.AppendXmlElement("bt:sygnaturaDokumentu", sygnaturaDokumentu);
            if (zasobSieciowy.Count > 0) { foreach (var item in zasobSieciowy) { prefixNodeElement.AppendXmlElement("bt:zasobSieciowy", item); } }
            // The PZGIK date and the IIP date are alternatives. bt:dataDokumentu is written only
            // when data and its nil reason are both unset, and bt:data only when dataDokumentu and
            // its nil reason are both unset. With only data set, just bt:data appears.
            if (!data.HasValue && !data_nilReason.HasValue) prefixNodeElement.AppendXmlElement("bt:dataDokumentu", dataDokumentu.Krotka(), dataDokumentu_nilReason);
            if (!dataDokumentu.HasValue && !dataDokumentu_nilReason.HasValue) prefixNodeElement.AppendXmlElement("bt:data", data.Krotka(), data_nilReason);
            // The office mark alternates the same way. With only oznKancelaryjneDokumentu set,
            // just bt:oznKancelaryjneDokumentu appears.
            if (oznKancelaryjne == null && !oznKancelaryjne_nilReason.HasValue) prefixNodeElement.AppendXmlElement("bt:oznKancelaryjneDokumentu", oznKancelaryjneDokumentu, oznKancelaryjneDokumentu_nilReason);
            if (oznKancelaryjneDokumentu == null && !oznKancelaryjneDokumentu_nilReason.HasValue) prefixNodeElement.AppendXmlElement("bt:oznKancelaryjne", oznKancelaryjne, oznKancelaryjne_nilReason);
            // Outside migrate mode the links are built from the loaded BT_Dokument objects as
            // "urn:pzgik:id:" plus their Id. In migrate mode they come from the relations read
            // from XML.
            if (!migrateMode)
            {
                if (zalacznikDokumentu != null) { foreach (var item in zalacznikDokumentu) { prefixNodeElement.AppendXmlElement("egb:zalacznikDokumentu", null, "xlink:href", "urn:pzgik:id:" + item.Id); } }
            }
            else
            {
                if (zalacznikDokumentu_relation != null) { foreach (var item in zalacznikDokumentu_relation) { prefixNodeElement.AppendXmlElement("egb:zalacznikDokumentu", null, "xlink:href", item.Href); } }
            }
            return root;
        }

        /// <summary>
        /// Zwraca string, który przedstawia bieżący obiekt.
        /// </summary>
        /// <returns>
        /// Ciąg, który reprezentuje bieżący obiekt.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // Returns SygnaturaDokumentu as is, so the result is null when no signature is set.
            return this.SygnaturaDokumentu;
        }
    }
}
