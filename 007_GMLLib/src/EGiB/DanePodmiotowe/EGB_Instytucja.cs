using GMLLib.EGiB.Adres;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.DanePodmiotowe
{
    /// <summary>
    /// Klasa reprezentuje obiekt EGB_Instytucja - Dane o instytucjach
    /// </summary>
    public class EGB_Instytucja : EGB_OgolnyObiekt, IPodmiotNazwany
    {
        /// <summary>
        /// Nazwa skrócona instytucji, a gdy jej brak - nazwa pełna.<br></br>
        /// </summary>
		public string Nazwa { get => NazwaSkrocona ?? NazwaPelna; }
        string nazwaPelna;
        EGB_StatusPodmiotuEwid? status;
        string nazwaRejestruOsobPrawnych;
        NilReason? nazwaRejestruOsobPrawnych_nilReason;
        string nazwaSkrocona;
        NilReason? nazwaSkrocona_nilReason;
        string nip;
        NilReason? nip_nilReason;
        string nrRejestruOsobPrawnych;
        NilReason? nrRejestruOsobPrawnych_nilReason;
        string regon;
        NilReason? regon_nilReason;
        EGB_Adres adresInstytucji;
        Relation adresInstytucji_relation;
        EGB_Adres adresDoKoresInstytucji;
        Relation adresDoKoresInstytucji_relation;

        /// <summary>
        /// Pełna nazwa podmiotu ewidencyjnego,
        /// ze wskazaniem formy prawnej, rodzaju spółki prawa handlemwego.
        /// </summary>
        public string NazwaPelna { get => nazwaPelna; set => nazwaPelna = value; }

        /// <summary>
        /// Status podmiotu ewidencyjnego.
        /// </summary>
        public EGB_StatusPodmiotuEwid? Status { get => status; set => status = value; }
        /// <summary>
        /// Nazwa rejestru osób prawnych,
        /// w którym figuruje instytucja.<br></br>
        /// Niepuste.
        /// </summary>
        public string NazwaRejestruOsobPrawnych { get => nazwaRejestruOsobPrawnych; set => nazwaRejestruOsobPrawnych = value; }
        /// <summary>
        /// (Atrybut XML nil)<br></br>
        /// Wymagalność pola NazwaRejestruOsobPrawnych:<br></br>
        /// Optional:false [1]
        /// </summary>
        public NilReason? NazwaRejestruOsobPrawnych_nilReason { get => nazwaRejestruOsobPrawnych_nilReason; set => nazwaRejestruOsobPrawnych_nilReason = value; }
        /// <summary>
        /// Skrócona nazwa instytucji.
        /// </summary>
        public string NazwaSkrocona { get => nazwaSkrocona; set => nazwaSkrocona = value; }
        /// <summary>
        /// (Atrybut XML nil)<br></br>
        /// Wymagalność pola NazwaSkrocona:<br></br>
        /// Optional:false [1]
		/// </summary>
        public NilReason? NazwaSkrocona_nilReason { get => nazwaSkrocona_nilReason; set => nazwaSkrocona_nilReason = value; }
        /// <summary>
        /// Numer Identyfikacji Podatkowej (NIP) instytucji.<br></br>
        /// Niepuste.
        /// </summary>
        public string Nip { get => nip; set => nip = value; }
        /// <summary>
        /// (Atrybut XML nil)<br></br>
        /// Wymagalność pola Nip:<br></br>
        /// Optional:false [1]
        /// </summary>
        public NilReason? Nip_nilReason { get => nip_nilReason; set => nip_nilReason = value; }
        /// <summary>
        /// Numer w rejestrze osób prawnych, w którym figuruje instytucja.
        /// </summary>
        ///  Niepuste.
        public string NrRejestruOsobPrawnych { get => nrRejestruOsobPrawnych; set => nrRejestruOsobPrawnych = value; }
        /// <summary>
        /// (Atrybut XML nil)<br></br>
        /// Wymagalność pola NrRejestruOsobPrawnych:<br></br>
        /// Optional:false [1]
        /// </summary>
        public NilReason? NrRejestruOsobPrawnych_nilReason { get => nrRejestruOsobPrawnych_nilReason; set => nrRejestruOsobPrawnych_nilReason = value; }
        /// <summary>
        /// Numer identyfikacyjny REGON przydzielony 
        /// przez Prezesa Głównego Urzędu Statystycznego.
        /// </summary>
        /// Niepuste.
        public string Regon { get => regon; set => regon = value; }
        /// <summary>
        /// (Atrybut XML nil)<br></br>
        /// Wymagalność pola Regon:<br></br>
        /// Optional:false [1]
        /// </summary>
        public NilReason? Regon_nilReason { get => regon_nilReason; set => regon_nilReason = value; }

        /// <summary>
        /// Relacja do 1 adresu 'Adres instytucji' [EGB_Adres]
        /// </summary>
        public EGB_Adres AdresInstytucji { get => adresInstytucji; set => adresInstytucji = value; }
        /// <summary>
        /// Zarządca relacji do 1 adresu 'Adres instytucji' [EGB_Adres].
        /// </summary>
        public Relation AdresInstytucji_relation { get => adresInstytucji_relation; set => adresInstytucji_relation = value; }
        /// <summary>
        /// Relacja do 1 adresu instytucji używanego do korespondencji.
        /// </summary>
        public EGB_Adres AdresDoKoresInstytucji { get => adresDoKoresInstytucji; set => adresDoKoresInstytucji = value; }
        /// <summary>
        /// Zarządca relacji do 1 adresu instytucji używanego do korespondencji.
        /// </summary>
        public Relation AdresDoKoresInstytucji_relation { get => adresDoKoresInstytucji_relation; set => adresDoKoresInstytucji_relation = value; }

        /// <summary>
        /// Konstruktor obiektu DanePodmiotowe.EGB_Instytucja.
        /// </summary>
        /// <param name="nazwaPelna">
        /// Pełna nazwa podmiotu ewidencyjnego,
        /// ze wskazaniem formy prawnej, rodzaju spółki prawa handlemwego.
        /// </param>
        /// <param name="status"> 
        /// Status podmiotu ewidencyjnego.
        /// </param>
        /// <param name="nazwaRejestruOsobPrawnych">
        /// Nazwa rejestru osób prawnych,
        /// w którym figuruje instytucja.<br></br>
        /// Niepuste.
        /// </param>
        /// <param name="nazwaSkrocona">
        /// Skrócona nazwa instytucji.
        /// </param>
        /// <param name="nip">
        /// Numer Identyfikacji Podatkowej (NIP) instytucji.<br></br>
        /// Niepuste.
        /// </param>
        /// <param name="nrRejestruOsobPrawnych">
        /// Numer w rejestrze osób prawnych, w którym figuruje instytucja.
        /// </param>
        /// <param name="regon">
        /// Numer identyfikacyjny REGON przydzielony 
        /// przez Prezesa Głównego Urzędu Statystycznego.
        /// </param>
        /// <param name="adresInstytucji">
        /// Relacja do 1 adresu 'Adres instytucji' [EGB_Adres]
        /// </param>
        /// <param name="adresDoKoresInstytucji">
        /// Relacja do 1 adresu instytucji używanego do korespondencji.
        /// </param>
        /// <param name="gmlId">
        /// GML Id. Musi być unikatowe. Jest nadawane przez tworzenie obiektów modelu EGB. 
        /// </param>
        /// <param name="identifier">
        /// Identifier obiektu.<br></br>
        /// Opcjonalne, chyba że identyfikator jest wykorzystywany <br></br>
        /// przez inny obiekt EGB jako klucz obcy (FK).  
        /// </param>
        /// <param name="idIIP">
        /// Identyfikator w Ewidencji Gruntów i Budynków (EGiB) ewidencji IIP: 
        /// Identyfikator działki ewidencyjnej |
        /// Identyfikator obrębu ewidencyjnego EGiB.<br></br>
        /// Opcjonalny. Szczegółowe warunki:<br></br>
        /// identyfikator BT_ObiektEGiB, LX_Dzialka ma wartość wypełnioną.
        /// </param>
        /// <param name="startObiekt">
        /// Opcjonalny parametr. Wartość domyślna: null.<br></br>
        /// Data i czas wprowadzenia obiektu EGiB do ewidencji EGiB. <br></br>
        /// Przy podaniu wartości zalecany jest format DateTimeKind.Local.
        /// </param>
        /// <param name="startWersjaObiekt">
        /// Opcjonalny parametr. Wartość domyślna: null.<br></br>
        /// Data i czas wprowadzenia aktualnej interpretacji 
        /// wizualizacji EGiB do ewidencji EGiB.<br></br>
        /// Przy podaniu wartości zalecany jest format DateTimeKind.Local.
        /// </param>
        /// <param name="koniecObiekt">
        /// Data i czas usunięcia obiektu EGiB z ewidencji EGiB. <br></br>
        /// Przy podaniu wartości zalecany jest format DateTimeKind.Local.
        /// </param>
        /// <param name="koniecWersjaObiekt">
        /// Data i czas wprowadzenia nowej interpretacji 
        /// wizualizacji EGiB do ewidencji EGiB.<br></br>
        /// Przy podaniu wartości zalecany jest format DateTimeKind.Local.
        /// </param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">
        /// Relacja do 1 obiektu 'Zmiana' [EGB_Zmiana] - PodstawaPrawnaUtworzeniaWersjiObiektu
        /// </param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason">
        /// Powód braku wartości w polu PodstawaPrawnaUtworzeniaWersjiObiektu.<br></br>
        /// Wymagalność pola 'Podstawa prawna utworzenia wersji obiektu' -
        /// Optional:false
        /// </param>
        /// <param name="podstawaPrawnaUsunieciaObiektu">
        /// Relacja do 1 obiektu 'Zmiana' [EGB_Zmiana] - PodstawaPrawnaUsunieciaObiektu
        /// </param>
        /// <param name="dokument2">
        /// Lista obiektów 'Dokument' [BT_Dokument].<br></br>
        /// Opcjonalny.
        /// </param>
        public EGB_Instytucja(string gmlId, Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt, DateTime? startWersjaObiekt,
            string nazwaPelna, EGB_StatusPodmiotuEwid? status,
            string nazwaRejestruOsobPrawnych, NilReason? nazwaRejestruOsobPrawnych_nilReason,
            string nazwaSkrocona, NilReason? nazwaSkrocona_nilReason,
            string nip, NilReason? nip_nilReason,
            string nrRejestruOsobPrawnych, NilReason? nrRejestruOsobPrawnych_nilReason,
            string regon, NilReason? regon_nilReason,
            EGB_Adres adresInstytucji = null, EGB_Adres adresDoKoresInstytucji = null,
            DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null,
            EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            List<BT_Dokument> dokument2 = null
            )
            : base(gmlId, identifier, idIIP,
            startObiekt, startWersjaObiekt,
            koniecObiekt, koniecWersjaObiekt,
            podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
            podstawaPrawnaUsunieciaObiektu,
            dokument2)
        {
            // Values are stored as given, without validation; CheckConstraints reports problems.
            // The address relation fields stay null here.
            this.nazwaPelna = nazwaPelna;
            this.status = status;
            this.nazwaRejestruOsobPrawnych_nilReason = nazwaRejestruOsobPrawnych_nilReason;
            this.nazwaRejestruOsobPrawnych = nazwaRejestruOsobPrawnych;
            this.nazwaSkrocona_nilReason = nazwaSkrocona_nilReason;
            this.nazwaSkrocona = nazwaSkrocona;
            this.nip_nilReason = nip_nilReason;
            this.nip = nip;
            this.nrRejestruOsobPrawnych_nilReason = nrRejestruOsobPrawnych_nilReason;
            this.nrRejestruOsobPrawnych = nrRejestruOsobPrawnych;
            this.regon_nilReason = regon_nilReason;
            this.regon = regon;
            this.adresInstytucji = adresInstytucji;
            this.adresDoKoresInstytucji = adresDoKoresInstytucji;
        }

        /// <summary>
        /// Konstruktor do tworzenia obiektów klasy DanePodmiotowe.EGB_Instytucja na podstawie XmlElement
        /// </summary>
        /// <param name="xmlElement">
        /// Element XML z danymi.
        /// </param>
        public EGB_Instytucja(XmlElement xmlElement) : base(xmlElement)
        {
            // nazwaPelna and status have no nil-reason field of their own. A nil reason read for
            // either lands in this shared local and is not kept.
            NilReason? nilReason;
            nilReason = null;

            foreach (var elem in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (elem.LocalName)
                {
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

                    // The case labels are the field names through nameof, so renaming a field
                    // changes which XML element name is matched and read.
                    case nameof(nazwaPelna):
                        nazwaPelna = Extension.GetStringFromXml(elem, ref nilReason, ref bledy);
                        break;
                    case nameof(nazwaRejestruOsobPrawnych):
                        nazwaRejestruOsobPrawnych = Extension.GetStringFromXml(elem, ref nazwaRejestruOsobPrawnych_nilReason, ref bledy);
                        break;
                    case nameof(nazwaSkrocona):
                        nazwaSkrocona = Extension.GetStringFromXml(elem, ref nazwaSkrocona_nilReason, ref bledy);
                        break;
                    case nameof(nip):
                        nip = Extension.GetStringFromXml(elem, ref nip_nilReason, ref bledy);
                        break;
                    case nameof(nrRejestruOsobPrawnych):
                        nrRejestruOsobPrawnych = Extension.GetStringFromXml(elem, ref nrRejestruOsobPrawnych_nilReason, ref bledy);
                        break;
                    case nameof(regon):
                        regon = Extension.GetStringFromXml(elem, ref regon_nilReason, ref bledy);
                        break;
                    case nameof(status):
                        status = (EGB_StatusPodmiotuEwid?)Extension.GetEnumFromXml(elem, ref nilReason, ref bledy);
                        break;
                    case nameof(adresInstytucji):
                        // Only the relation, which carries the href, is read from XML. The
                        // adresInstytucji object stays null until set elsewhere, and normal-mode
                        // ToXml writes only that object.
                        adresInstytucji_relation = new Relation(elem, ref bledy);
                        break;
                    case nameof(adresDoKoresInstytucji):
                        adresDoKoresInstytucji_relation = new Relation(elem, ref bledy);
                        break;
                    default:
                        // An unknown child is recorded with 27014 and reading carries on with the
                        // next element.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(27014), this, nameof(EGB_Instytucja), elem.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Sprawdza poprawność danych w obiekcie.
        /// </summary>
        /// <param name="xml">Wartość true oznacza, że dane przygotowywane są do zapisu w xml.</param>
        /// <returns>
        /// Lista błędów.
        /// </returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors are listed in this order: base object, relations, missing values, empty
            // values, status rule. A null value triggers only its missing check and an exact empty
            // string only its empty check, so the two never both fire for one field.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckRelations(bledy, xml);
            CheckErrorBrakNazwyPelnej(bledy);
            CheckErrorBrakStatusu(bledy);
            CheckErrorBrakNazwyRejestruOsobPrawnych(bledy);
            CheckErrorBrakNazwySkroconej(bledy);
            CheckErrorBrakNip(bledy);
            CheckErrorBrakNrRejestruOsobPrawnych(bledy);
            CheckErrorBrakRegon(bledy);
            CheckErrorPustaNazwaPelna(bledy);
            CheckErrorPustaNazwaRejestruOsobPrawnych(bledy);
            CheckErrorPustyNumerRejestruOsobPrawnych(bledy);
            CheckErrorPustaNazwaSkrocona(bledy);
            CheckErrorPustyNip(bledy);
            CheckErrorPustyRegon(bledy);
            CheckErrorStatusyDlaInstytucji(bledy);
            return bledy;
        }
        Blad CheckErrorPustyRegon(List<Blad> bledy)
        {
            Blad blad = null;
            // Only an exact empty string is flagged. Whitespace-only values pass, and null is left
            // to CheckErrorBrakRegon.
            if (regon != null && regon == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27012), this, nameof(regon), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorPustyNip(List<Blad> bledy)
        {
            Blad blad = null;
            if (nip != null && nip == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27011), this, nameof(nip), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorPustaNazwaSkrocona(List<Blad> bledy)
        {
            Blad blad = null;
            if (nazwaSkrocona != null && nazwaSkrocona == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27010), this, nameof(nazwaSkrocona), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorPustyNumerRejestruOsobPrawnych(List<Blad> bledy)
        {
            Blad blad = null;
            if (nrRejestruOsobPrawnych != null && nrRejestruOsobPrawnych == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27009), this, nameof(nrRejestruOsobPrawnych), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorPustaNazwaRejestruOsobPrawnych(List<Blad> bledy)
        {
            Blad blad = null;
            if (nazwaRejestruOsobPrawnych != null && nazwaRejestruOsobPrawnych == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27008), this, nameof(nazwaRejestruOsobPrawnych), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorPustaNazwaPelna(List<Blad> bledy)
        {
            Blad blad = null;
            if (nazwaPelna != null && nazwaPelna == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27007), this, nameof(nazwaPelna), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        /// <summary>
        /// Allowed statuses are decided by the integer values of the enum, from skarbPanstwa to
        /// inne inclusive (every status but the two natural-person ones), minus
        /// three listed exclusions. malzenstwoJedenCudzoziemiec is rejected even if it falls inside
        /// that range. Reordering or renumbering enum members changes which statuses pass. A null
        /// status passes here and is reported only by CheckErrorBrakStatusu.
        /// </summary>
        Blad CheckErrorStatusyDlaInstytucji(List<Blad> bledy)
        {
            Blad blad = null;
            if (status != null &&
                !(
                ((int)status.Value >= (int)EGB_StatusPodmiotuEwid.skarbPanstwa && (int)status.Value <= (int)EGB_StatusPodmiotuEwid.inne) &&
                status != EGB_StatusPodmiotuEwid.podmiotyPozostajaceWeWspolwlasnosciLacznej &&
                status != EGB_StatusPodmiotuEwid.spolkaCywilna &&
                status != EGB_StatusPodmiotuEwid.malzenstwoObywateliPolskich) ||
                status == EGB_StatusPodmiotuEwid.malzenstwoJedenCudzoziemiec)
            {
                // The Blad carries the enum member name of the rejected status.
                blad = new Blad(KatalogBledow.BladKatalogowy(27013), this, nameof(status), status.ToString());
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorBrakRegon(List<Blad> bledy)
        {
            Blad blad = null;
            // A null value is accepted when a nil reason explains it. Only a value and a nil
            // reason that are both null count as missing.
            if (regon == null && regon_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27006), this, nameof(regon), "null");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorBrakNrRejestruOsobPrawnych(List<Blad> bledy)
        {
            Blad blad = null;
            if (nrRejestruOsobPrawnych == null && nrRejestruOsobPrawnych_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27005), this, nameof(nrRejestruOsobPrawnych), "null");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorBrakNip(List<Blad> bledy)
        {
            Blad blad = null;
            if (nip == null && nip_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27004), this, nameof(nip), "null");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorBrakNazwySkroconej(List<Blad> bledy)
        {
            Blad blad = null;
            if (nazwaSkrocona == null && nazwaSkrocona_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27003), this, nameof(nazwaSkrocona), "null");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorBrakNazwyRejestruOsobPrawnych(List<Blad> bledy)
        {
            Blad blad = null;
            if (nazwaRejestruOsobPrawnych == null && nazwaRejestruOsobPrawnych_nilReason == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27002), this, nameof(nazwaRejestruOsobPrawnych), "null");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorBrakStatusu(List<Blad> bledy)
        {
            Blad blad = null;
            // Status has no nil reason, so a null status is always reported.
            if (status == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27001), this, nameof(status), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        Blad CheckErrorBrakNazwyPelnej(List<Blad> bledy)
        {
            
            Blad blad = null;
            // nazwaPelna has no nil reason either, so null is always an error here.
            if (nazwaPelna == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(27000), this, nameof(nazwaPelna), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        List<Blad> CheckRelations(List<Blad> bledy, bool xml)
        {
            // Only the relations read from XML are checked. Address objects assigned directly are
            // not validated here.
            List<Blad> bledyRelacja = new List<Blad>();
            if (adresInstytucji_relation != null)
                bledyRelacja.AddRange(adresInstytucji_relation.CheckConstraints(xml));
            if (adresDoKoresInstytucji_relation != null)
                bledyRelacja.AddRange(adresDoKoresInstytucji_relation.CheckConstraints(xml));
            // The list argument may be null. The relation errors are still returned.
            bledy?.AddRange(bledyRelacja);
            return bledyRelacja;
        }

        /// <summary>
        /// Metoda pozwalająca na uzyskanie struktury XmlElement zawierającej dane pobrane z obiektu.
        /// </summary>
        /// <param name="xmlDocument"> Element XML, z którego skorzystane zostanie wygenerowanie struktury.</param>
        /// <param name="migrateMode"> Domyślnie false. Ustawiony na true powoduje umieszczenie w XML danych nieprawidłowych (do poprawy przy migarcji)</param>
        /// <returns>
        /// Struktura XmlElement zawierająca dane.
        /// </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlOgolnyObiekt = base.ToXml(xmlDocument, migrateMode);
            // Depends on the base output containing an egb:EGB_OgolnyObiekt element. That element
            // is renamed in place, while the outer element from the base is what gets returned.
            XmlElement xml = (XmlElement)xmlOgolnyObiekt.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            xml = (XmlElement)xml.RenameNode("egb:EGB_Instytucja", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // The order of these appends fixes the order of children in the output, so new fields
            // need to be slotted in at the intended position. status and nazwaPelna are written
            // without a nil reason because they have none.
            xml.AppendXmlElement("egb:status", status);
            xml.AppendXmlElement("egb:nazwaPelna", nazwaPelna);
            xml.AppendXmlElement("egb:nazwaSkrocona", nazwaSkrocona, null, null, null, null, nazwaSkrocona_nilReason);
            xml.AppendXmlElement("egb:regon", regon, null, null, null, null, regon_nilReason);
            xml.AppendXmlElement("egb:nip", nip, null, null, null, null, nip_nilReason);
            xml.AppendXmlElement("egb:nazwaRejestruOsobPrawnych", nazwaRejestruOsobPrawnych, null, null, null, null, nazwaRejestruOsobPrawnych_nilReason);
            xml.AppendXmlElement("egb:nrRejestruOsobPrawnych", nrRejestruOsobPrawnych, null, null, null, null, nrRejestruOsobPrawnych_nilReason);

            // In normal mode the href is built from the assigned object's Id, for example Id "X7"
            // gives "urn:pzgik:id:X7". In migrate mode the href read from XML is written back as
            // is. Each mode ignores the other's source, so an address held only as a relation is
            // written only in migrate mode.
            if (!migrateMode)
            {
                if (adresInstytucji != null)
                    xml.AppendXmlElement("egb:adresInstytucji", null, "xlink:href", "urn:pzgik:id:" + adresInstytucji.Id);
                if (adresDoKoresInstytucji != null)
                    xml.AppendXmlElement("egb:adresDoKoresInstytucji", null, "xlink:href", "urn:pzgik:id:" + adresDoKoresInstytucji.Id);
            }
            else
            {
                if (adresInstytucji_relation != null)
                    xml.AppendXmlElement("egb:adresInstytucji", null, "xlink:href", adresInstytucji_relation.Href);
                if (adresDoKoresInstytucji_relation != null)
                    xml.AppendXmlElement("egb:adresDoKoresInstytucji", null, "xlink:href", adresDoKoresInstytucji_relation.Href);
            }
            return xmlOgolnyObiekt;
        }
        /// <summary>
        /// Zwraca tekstową reprezentację obiektu.
        /// </summary>
        /// <returns>
        /// Tekst.
        /// </returns>
        public override string ToString()
        {
            // An empty NazwaSkrocona falls back to NazwaPelna here. Nazwa returns the empty short
            // name, because ?? treats only null as absent.
            if (!string.IsNullOrEmpty(NazwaSkrocona))
                return NazwaSkrocona ?? "";
            else
                return NazwaPelna ?? "";
        }
    }
}
