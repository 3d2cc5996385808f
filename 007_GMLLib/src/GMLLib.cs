using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using Microsoft.VisualBasic;
using System.Text.RegularExpressions;

namespace GMLLib
{
    #region ModelPodstawowy

    namespace ModelPodstawowy
    {
        //Kontrola i uzupełnienie na podstawie dokumentu: OIB_Import_GML_220310_2section.docx
        /* lokalnyId;przestrzenNazw;wersjaId    string;string;DateTime
         */
        /// <summary>
        /// Element przechowujący wartości identyfikatora obiektu geograficznego stanowiące przestrzeń nazw i lokalny identyfikator obiektu w przestrzeni nazw. Wersjonowanie obiektów geograficznych nie jest obecnie realizowane. 
        /// </summary>
        public class BT_Identyfikator : IToXml
        {
            /// <summary>
            /// Identyfikator obiektu w postaci "lokalnyId; przestrzenNazw; wersjaId"
            /// </summary>
            public string Id { get { return this.LokalnyId + "; " + this.PrzestrzenNazw + "; " + this.WersjaId.ToString(); } }
            /// <summary>
            /// Unikalny identyfikator obiektu w obrębie jego przestrzeni nazw. 
            /// </summary>
            public string LokalnyId { get { return this.lokalnyId; } set { this.lokalnyId = value; } }
            /// <summary>
            /// Nazwa przestrzeni nazw obiektu nadana w taki sposób, by zapewniał on unikalność obiektu w skali krajowej i globalnej. 
            /// </summary>
            public string PrzestrzenNazw { get { return this.przestrzenNazw; } set { this.przestrzenNazw = value; } }
            /// <summary>
            /// Data i czas utworzenia wersji obiektu.
            /// </summary>
            public DateTime? WersjaId { get { return this.wersjaId; } set { this.wersjaId = value; } }
            /// <summary>
            /// Lista błędów obiektu
            /// </summary>
            public List<Blad> Bledy { get { return this.bledy; } }
            /// <summary>
            /// Identyfikator IIP obiektu: przestrzeń nazw + „:” + lokalny identyfikator obiektu.
            /// </summary>
            public string IdIIPObiektu { get { return this.PrzestrzenNazw + ":" + this.LokalnyId; } }
            /// <summary>
            /// Identyfikator IIP wersji obiektu: przestrzeń nazw + „:” + lokalny identyfikator obiektu + „:” + znacznik czasu kompletnego w formacie XML – zgodnym z typem xsd:dateTime.
            /// UWAGA: Metoda przetwarza należącą do klasy właściwość WersjaId  na ciąg znaków, jeśli WersjaId nie jest „null”. 
            /// </summary>
            public string IdIIPWersjiObiektu
            {
                get
                {
                    // The time is formatted as "yyyy-MM-dd HH:mm:ss" with the space turned into
                    // 'T', giving an xsd:dateTime-like stamp with no fraction or time zone. For
                    // example, 2022-03-10 14:05:00 gives "2022-03-10T14:05:00".
                    string wersja = WersjaId != null ? ((DateTime)WersjaId).ToString("yyyy-MM-dd HH:mm:ss").Replace(' ', 'T') : "";
                    string output = IdIIPObiektu;
                    // The version suffix is added only when a version exists. An identifier with
                    // no version ends at the local id, with no trailing colon.
                    if (!String.IsNullOrEmpty(wersja))
                        output = output + ":" + wersja;

                    return output;
                }
            }
            /// <summary>
            /// Data i czas utworzenia wersji obiektu.
            /// </summary>
            public string GetWersjaId()
            {
                // This uses the same format as IdIIPWersjiObiektu, but a missing version gives an
                // empty string instead of null, so callers can concatenate the result directly.
                return wersjaId?.ToString("yyyy-MM-dd HH:mm:ss").Replace(' ', 'T') ?? "";
            }

            private string lokalnyId;
            private string przestrzenNazw;
            private DateTime? wersjaId;
            private List<Blad> bledy = new List<Blad>();

            /// <summary>
            /// Metoda konstruująca obiekt klasy
            /// </summary>
            /// <param name="lokalnyId">Unikalny identyfikator obiektu w obrębie jego przestrzeni nazw.</param>
            /// <param name="przestrzenNazw">Nazwa przestrzeni nazw obiektu nadana w taki sposób, by zapewniał on unikalność obiektu w skali krajowej i globalnej.</param>
            /// <param name="wersjaId">Data i czas utworzenia wersji obiektu.</param>
            public BT_Identyfikator(string lokalnyId, string przestrzenNazw, DateTime? wersjaId = null)
            {
                this.lokalnyId = lokalnyId;
                this.przestrzenNazw = przestrzenNazw;
                this.wersjaId = wersjaId;
            }

            /// <summary>
            /// Metoda konstruująca obiekt na podstawie XMLElement
            /// </summary>
            /// <param name="xmlElement">XmlElement</param>
            /// <param name="bledy">Przekazanie wszystkich Błedów odczytanego obiektu do Klasy. </param>
            public BT_Identyfikator(System.Xml.XmlElement xmlElement, ref List<Blad> bledy)
            {
                // A single nilReason is shared by all fields read here. Each reader gets the same
                // reference, so a value set while reading one field is still present when the next
                // is read.
                NilReason? nilReason = null;
                // Only element children are visited, so text, comments and whitespace between tags
                // are ignored. A repeated child overwrites the earlier value, because the last
                // occurrence wins.
                foreach (System.Xml.XmlElement element in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
                {
                    switch (element.LocalName)
                    {
                        case "lokalnyId":
                            this.lokalnyId = Extension.GetStringFromXml(element, ref nilReason, ref this.bledy);
                            break;
                        case "przestrzenNazw":
                            this.przestrzenNazw = Extension.GetStringFromXml(element, ref nilReason, ref this.bledy);
                            // The namespace is read with its letter case corrected, so "PZGIK" and
                            // "EGIB" become "PZGiK" and "EGiB". The stored value can therefore
                            // differ from the file text, and ToGmlid and IdIIPObiektu are built
                            // from the corrected form.
                            this.przestrzenNazw = this.przestrzenNazw.Replace("PZGIK", "PZGiK").Replace("EGIB", "EGiB"); //BRAK PODSTAW PRAWNYCH - Korekta wielkości liter
                            break;
                        case "wersjaId":
                            this.wersjaId = Extension.GetDateTimeFromXml(element, ref nilReason, ref this.bledy);
                            break;
                        default:
                            // An unknown child is not fatal. It is recorded in the object's own
                            // errors and reading continues with the next sibling.
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10017), this, "BT_Identyfikator", element.Name));
                            break;
                    }

                }

                // Errors first collect in the object's own list and are then copied into the
                // caller's list. Both lists hold the same Blad instances after construction.
                bledy.AddRange(this.bledy);
            }

            /// <summary>
            /// Metoda tworzące unikalny klucz identyfikujący geometrię
            /// </summary>
            public String ToGmlid()
            {
                // The colons in the time stamp become hyphens, so the key holds only the
                // underscore separators. For example, "PL.PZGiK.123.EGiB", "abc" and
                // 2022-03-10T14:05:00 give "PL.PZGiK.123.EGiB_abc_2022-03-10T14-05-00". With no
                // version, the key ends in "_".
                return this.przestrzenNazw + "_" + this.lokalnyId + "_" + this.GetWersjaId().Replace(":", "-");
            }

            /// <summary>
            /// Metoda sprawdzająca, czy obiekt posiada wszystkie wymagane atrybuty, w odpowiednim formacie i zgodne z zdefiniowaną listą dostępnych wartości.
            /// </summary>
            /// <param name="xml">Parametr oznacza, czy ma być sprawdzona zgodność z modelem pliku xml. Przyjmuje domyślnie wartość false</param>
            /// <returns>Lista błędów</returns> 
            public List<Blad> CheckConstraints(bool xml = false)
            {
                // Errors are built fresh on each call and are not added to Bledy, so calling this
                // twice does not duplicate stored errors.
                List<Blad> errors = new List<Blad>();

                // A missing value and an empty value are reported as separate catalogue errors.
                // The empty checks run only when the value is not null, so a null value never
                // produces both errors.
                if (this.lokalnyId == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10073), this, "lokalnyId", ""));
                if (this.przestrzenNazw == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10074), this, "przestrzenNazw", ""));
                if (this.lokalnyId != null && this.lokalnyId == String.Empty)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10075), this, "lokalnyId", ""));
                // The pattern is not anchored, so a longer string that contains a GUID-shaped part
                // (8-4-4-4-12 alphanumerics) still passes. An empty local id fails here as well as
                // in the empty check above, so it reports two errors.
                if (this.lokalnyId != null && !Regex.IsMatch(this.lokalnyId, "[A-Za-z0-9]{8}-[A-Za-z0-9]{4}-[A-Za-z0-9]{4}-[A-Za-z0-9]{4}-[A-Za-z0-9]{12}"))
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10076), this, "lokalnyId", this.lokalnyId));
                // This pattern is also unanchored. It requires "PL.", 1–6 letters, a dot, 1–6
                // digits, a dot, and 1–8 alphanumerics somewhere in the value.
                if (this.przestrzenNazw != null && !Regex.IsMatch(this.przestrzenNazw, @"PL\.[A-Za-z]{1,6}\.\d{1,6}\.[A-Za-z0-9]{1,8}"))
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10077), this, "przestrzenNazw", this.przestrzenNazw));

                return errors;
            }

            /// <summary>
            /// Metoda tworzy XmlElement z klasy
            /// </summary>
            /// <param name="xmlDocument">Dokument xml</param>
            /// <returns>Element xml bt:BT_Identyfikator</returns>
            public XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
            {
                // All the building blocks are written in the modelPodstawowy namespace with the
                // "bt" prefix, and the child element names used below rely on the same prefix.
                System.Xml.XmlElement xmlElementIdentyfikator = xmlDocument.CreateElement("bt", "BT_Identyfikator", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");

                xmlElementIdentyfikator.AppendXmlElement("bt:lokalnyId", this.lokalnyId);
                xmlElementIdentyfikator.AppendXmlElement("bt:przestrzenNazw", this.przestrzenNazw);

                // wersjaId is optional in the output and is written only when set. lokalnyId and
                // przestrzenNazw are always appended, even when null.
                if (this.wersjaId != null)
                    xmlElementIdentyfikator.AppendXmlElement("bt:wersjaId", this.wersjaId);
                return xmlElementIdentyfikator;
            }

            /// <summary>
            /// Przesłonięta metoda ToString(), zwraca właściwość Id
            /// </summary>
            public override string ToString()
            {
                return this.Id;
            }

            /// <summary>
            /// Metoda tworzy głęboką kopię obiektu
            /// </summary>
            /// <returns>Obiekt kopii</returns>
            public BT_Identyfikator Klonuj()
            {
                // DateTime? is a value type and strings are immutable, so a new object with the
                // same three values is enough for a copy. The error list is not carried over.
                return new BT_Identyfikator(lokalnyId, przestrzenNazw, wersjaId);
            }
        }

        //Kontrola i uzupełnienie na podstawie dokumentu: OIB_Import_GML_220310_2section.docx
        /* pierwszyCzlon;drugiCzlon;trzeciCzlon;czwartyCzlon      enum : BT_OznaczenieZasobu;string;int;int
         */
        /// <summary>
        /// Element składający się z czterech sekcji. Pierwszy podaje rodzaj zasobu obiektu, drugi z kodem państw członkowski, trzeci z oznaczeniem jednostki organizacyjnej, czwarty z wewnętrznym numeratorem materiału.
        /// </summary>
        public class BT_IdMaterialu : IToXml
        {
            /// <summary>
            /// Rodzaj zasobu obiektu
            /// Centralny - Ewidencja centralna. 
            /// Powiatowy − Ewidencja powiatowa.
            /// Gminny − Ewidencja gminna.
            /// Miejski − Ewidencja miejska.
            /// Wojewodzki− Ewidencja wojewódzka.
            /// Lokalny− Ewidencja lokalna.
            /// </summary>
            public BT_OznaczenieZasobu? PierwszyCzlon { get { return this.pierwszyCzlon; } set { this.pierwszyCzlon = value; } }
            /// <summary>
            /// Kod państwa członkowskiego, zgodny z normą PN-EN ISO 3166-1:2008.
            /// </summary>
            public string DrugiCzlon { get { return this.drugiCzlon; } set { this.drugiCzlon = value; } }
            /// <summary>
            /// Oznaczenie jednostki organizacyjnej TERYT – (4 cyfry) z urzędu właściwego do sporządzenia dokumentu.
            /// </summary>
            public int? TrzeciCzlon { get { return this.trzeciCzlon; } set { this.trzeciCzlon = value; } }
            /// <summary>
            /// Numer w ramach serii materiałów.
            /// </summary>
            public int? CzwartyCzlon { get { return this.czwartyCzlon; } set { this.czwartyCzlon = value; } }
            /// <summary>
            /// Lista błędów obiektu
            /// </summary>
            public List<Blad> Bledy { get { return this.bledy; } }

            private BT_OznaczenieZasobu? pierwszyCzlon;
            private string drugiCzlon;
            private int? trzeciCzlon;
            private int? czwartyCzlon;
            private List<Blad> bledy = new List<Blad>();

            /// <summary>
            /// Metoda konstruująca pusty obiekt klasy
            /// </summary>
            public BT_IdMaterialu()
            {
            }

            /// <summary>
            /// Metoda konstruująca obiekt klasy
            /// </summary>
            /// <param name="pierwszyCzlon">Rodzaj zasobu obiektu</param>
            /// <param name="drugiCzlon">Kod państwa członkowskiego, zgodny z normą PN-EN ISO 3166-1:2008</param>
            /// <param name="trzeciCzlon">Oznaczenie jednostki organizacyjnej TERYT – (4 cyfry) z urzędu właściwego do sporządzenia dokumentu</param>
            /// <param name="czwartyCzlon">Numer w ramach serii materiałów</param>
            public BT_IdMaterialu(BT_OznaczenieZasobu? pierwszyCzlon, string drugiCzlon, int? trzeciCzlon, int? czwartyCzlon)
            {
                this.pierwszyCzlon = pierwszyCzlon;
                this.drugiCzlon = drugiCzlon;
                this.trzeciCzlon = trzeciCzlon;
                this.czwartyCzlon = czwartyCzlon;
            }

            /// <summary>
            /// Metoda konstruująca obiekt na podstawie XMLElement
            /// </summary>
            /// <param name="xmlElement">XmlElement</param>
            /// <param name="bledy">Przekazanie wszystkich Błedów odczytanego obiektu do Klasy. </param>
            public BT_IdMaterialu(System.Xml.XmlElement xmlElement, ref List<Blad> bledy)
            {
                NilReason? nilReason = null;
                foreach (System.Xml.XmlElement element in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
                {
                    switch (element.LocalName)
                    {
                        // The identifier's fields are expected inside a nested bt:BT_IdMaterialu
                        // element under the property element. Any other direct child is reported
                        // as error 10159, and nothing is read from it.
                        case "BT_IdMaterialu":
                            foreach (System.Xml.XmlElement childElement in element.ChildNodes.OfType<System.Xml.XmlElement>())
                            {
                                switch (childElement.LocalName)
                                {
                                    case "pierwszyCzlon":
                                        // The resource kind is matched by its XML value, not by
                                        // the enum member name. A value that does not match is
                                        // reported under catalogue code 10160 against
                                        // "pierwszyCzlon".
                                        this.pierwszyCzlon = Extension.GetEnumByValueFromXml<BT_OznaczenieZasobu>(childElement, ref nilReason, ref this.bledy, 10160, this, "pierwszyCzlon");
                                        break;
                                    case "drugiCzlon":
                                        this.drugiCzlon = Extension.GetStringFromXml(childElement, ref nilReason, ref this.bledy);
                                        break;
                                    case "trzeciCzlon":
                                        // trzeciCzlon and czwartyCzlon are read as integers, so
                                        // leading zeros in the file are not kept on the object.
                                        this.trzeciCzlon = Extension.GetIntFromXml(childElement, ref nilReason, ref this.bledy);
                                        break;
                                    case "czwartyCzlon":
                                        this.czwartyCzlon = Extension.GetIntFromXml(childElement, ref nilReason, ref this.bledy);
                                        break;
                                    default:
                                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10082), this, "BT_IdMaterialu", childElement.Name));
                                        break;
                                }
                            }
                            break;
                        default:
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10159), this, "BT_IdMaterialu", element.Name));
                            break;
                    }

                }

                bledy.AddRange(this.bledy);
            }

            /// <summary>
            /// Metoda sprawdzająca, czy obiekt posiada wszystkie wymagane atrybuty, w odpowiednim formacie i zgodne z zdefiniowaną listą dostępnych wartości.
            /// </summary>
            /// <param name="xml">Parametr oznacza, czy ma być sprawdzona zgodność z modelem pliku xml. Przyjmuje domyślnie wartość false</param>
            /// <returns>Lista błędów</returns> 
            public List<Blad> CheckConstraints(bool xml = false)
            {
                List<Blad> errors = new List<Blad>();

                if (this.pierwszyCzlon == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10083), this, "pierwszyCzlon", ""));
                if (this.drugiCzlon == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10084), this, "drugiCzlon", ""));
                if (this.trzeciCzlon == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10085), this, "trzeciCzlon", ""));
                if (this.czwartyCzlon == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10086), this, "czwartyCzlon", ""));
                if (this.drugiCzlon != null && this.drugiCzlon == String.Empty)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10087), this, "drugiCzlon", ""));
                // The country code is checked only for the central resource kind, where it must be
                // exactly "PL" (case-sensitive). For other kinds, any non-empty code is accepted.
                if (this.pierwszyCzlon == BT_OznaczenieZasobu.centralny && this.drugiCzlon != null && this.drugiCzlon != "PL")
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10088), this, "drugiCzlon", this.drugiCzlon));

                return errors;
            }

            /// <summary>
            /// Metoda tworzy XmlElement z klasy
            /// </summary>
            /// <param name="xmlDocument">Dokument xml</param>
            /// <returns>Element xml bt:BT_IdMaterialu</returns>
            public XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
            {
                System.Xml.XmlElement xmlElementIdentyfikator = xmlDocument.CreateElement("bt", "BT_IdMaterialu", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");

                // The enum is written through its dictionary value, which mirrors how it is read
                // by value in the XML constructor.
                xmlElementIdentyfikator.AppendXmlElement("bt:pierwszyCzlon", Dictionaries.GetValue(this.pierwszyCzlon));
                xmlElementIdentyfikator.AppendXmlElement("bt:drugiCzlon", this.drugiCzlon);
                xmlElementIdentyfikator.AppendXmlElement("bt:trzeciCzlon", this.trzeciCzlon);
                xmlElementIdentyfikator.AppendXmlElement("bt:czwartyCzlon", this.czwartyCzlon);

                return xmlElementIdentyfikator;
            }

            /// <summary>
            /// Przesłonięta metoda ToString(), łączy właściwości PierwszyCzlon, DrugiCzlon, TrzeciCzlon i CzwartyCzlon znakiem separatora (kropka)
            /// </summary>
            public override string ToString()
            {
                // Only present parts are joined, with dots between them. For example, the resource
                // value, "PL", 1465 and 12 give "<value>.PL.1465.12". When the first part is null,
                // the result starts with a dot.
                string output = "";
                if (PierwszyCzlon != null)
                    output += Dictionaries.GetValue(PierwszyCzlon);
                if (DrugiCzlon != null) output += "." + DrugiCzlon.ToString();
                if (TrzeciCzlon != null) output += "." + TrzeciCzlon.ToString();
                if (CzwartyCzlon != null) output += "." + czwartyCzlon.ToString();

                return output;
            }
        }

        //Kontrola i uzupełnienie na podstawie dokumentu: OIB_Import_GML_220310_2section.docx
        /* idIIP;obiekt;referencjaDoUslugiOblugi                  BT_Identyfikator;[BT_ReferencyjnyObiektPrzestrzenny];BT_ReferencjaDoUslugiOblugi
         */
        /// <summary>
        /// Element zawierający atrybuty umożliwiające odniesienie do innych wersji tego samego obiektu, obiektów logicznie lub geometrycznie powiązanych, obiektów zbiorów kartograficznych oraz odniesienie do usług obsługi.
        /// </summary>
        public class BT_ReferencjaDoObiektu : IToXml
        {
            /// <summary>
            /// Identyfikator poprzednich lub późniejszych wersji tego samego obiektu.
            /// </summary>
            public BT_Identyfikator IdIIP { get { return this.idIIP; } set { this.idIIP = value; } }
            /// <summary>
            /// Referencja do geometrycznie lub logicznie spójnych raster i wektor
            /// </summary>
            public List<BT_ReferencyjnyObiektPrzestrzenny> Obiekt { get { return this.obiekt; } set { this.obiekt = value; } }
            ///<inheritdoc cref="Obiekt"/>
            public List<Relation> Obiekt_relation { get { return this.obiekt_relation; } set { this.obiekt_relation = value; } }
            /// <summary>
            /// Geometryczne powiązania kartograficzne - obsolete.
            /// </summary>
            public List<KR_ObiektKarto> ObiektKarto { get { return this.obiektKarto; } set { this.obiektKarto = value; } }
            /// <summary>
            /// Geometryczne powiązania kartograficzne - trójwymiarowa.
            /// </summary>
            public KR_PktWys PktWysKarto { get { return this.pktWysKarto; } set { this.pktWysKarto = value; } }
            /// <summary>
            /// Geometryczne powiązania kartograficzne - dwuwymiarowa.
            /// </summary>
            public List<KR_LiniaWys> LiniaWysKarto { get { return this.liniaWysKarto; } set { this.liniaWysKarto = value; } }
            /// <summary>
            /// Lista błędów obiektu
            /// </summary>
            public List<Blad> Bledy { get { return this.bledy; } }

            private BT_Identyfikator idIIP;
            private List<BT_ReferencyjnyObiektPrzestrzenny> obiekt = new List<BT_ReferencyjnyObiektPrzestrzenny>();
            private List<Relation> obiekt_relation = new List<Relation>();
            private List<KR_ObiektKarto> obiektKarto = new List<KR_ObiektKarto>();
            private KR_PktWys pktWysKarto;
            private List<KR_LiniaWys> liniaWysKarto = new List<KR_LiniaWys>();
            private List<Blad> bledy = new List<Blad>();

            /// <summary>
            /// Metoda konstruująca obiekt klasy
            /// </summary>
            /// <param name="idIIP">Identyfikator poprzednich lub późniejszych wersji tego samego obiektu.</param>
            /// <param name="obiekt">Referencja do geometrycznie lub logicznie spójnych raster i wektor</param>
            /// <param name="obiekt_relation">Referencje do obiektów w postaci relacji</param>
            /// <param name="obiektKarto">Geometryczne powiązania kartograficzne - obsolete.</param>
            /// <param name="pktWysKarto">Geometryczne powiązania kartograficzne</param>
            /// <param name="liniaWysKarto">Geometryczne powiązania kartograficzne</param>
            public BT_ReferencjaDoObiektu(BT_Identyfikator idIIP = null, List<BT_ReferencyjnyObiektPrzestrzenny> obiekt = null, List<Relation> obiekt_relation = null, List<KR_ObiektKarto> obiektKarto = null, KR_PktWys pktWysKarto = null, List<KR_LiniaWys> liniaWysKarto = null)
            {
                this.idIIP = idIIP;
                // Null list arguments are replaced with empty lists, so the list properties are
                // non-null right after construction.
                if (obiekt != null)
                    this.obiekt = obiekt;
                else this.obiekt = new List<BT_ReferencyjnyObiektPrzestrzenny>();
                if (obiekt_relation != null)
                    this.obiekt_relation = obiekt_relation;
                else this.obiekt_relation = new List<Relation>();
                if (obiektKarto != null)
                    this.obiektKarto = obiektKarto;
                else this.obiektKarto = new List<KR_ObiektKarto>();
                this.pktWysKarto = pktWysKarto;
                if (liniaWysKarto != null)
                    this.liniaWysKarto = liniaWysKarto;
                else this.liniaWysKarto = new List<KR_LiniaWys>();
            }

            /// <summary>
            /// Metoda konstruująca obiekt na podstawie XMLElement
            /// </summary>
            /// <param name="xmlElement">XmlElement</param>
            /// <param name="bledy">Przekazanie wszystkich Błedów odczytanego obiektu do Klasy. </param>
            public BT_ReferencjaDoObiektu(System.Xml.XmlElement xmlElement, ref List<Blad> bledy)
            {
                // The constructor does not track a nilReason, because its children are wrappers
                // around nested objects, and each nested object reads its own values.
                foreach (System.Xml.XmlElement element in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
                {
                    switch (element.LocalName)
                    {
                        case "idIIP":
                            // Only a child named exactly "bt:BT_Identyfikator" is read, which
                            // depends on the "bt" prefix. If several match, the last one wins, and
                            // a non-matching child is skipped without an error.
                            foreach (System.Xml.XmlElement childElement in element.ChildNodes.OfType<System.Xml.XmlElement>())
                                if (childElement.Name == "bt:BT_Identyfikator")
                                    this.idIIP = new BT_Identyfikator(childElement, ref this.bledy);

                            break;
                        case "obiekt":
                            // Each "obiekt" element is stored as a Relation in Obiekt_relation,
                            // not in Obiekt. The lists grow by one entry per occurrence.
                            this.obiekt_relation.Add(new Relation(element, ref this.bledy));
                            break;
                        case "obiektKarto":
                            foreach (System.Xml.XmlElement childElement in element.ChildNodes.OfType<System.Xml.XmlElement>())
                            {
                                switch (childElement.LocalName)
                                {
                                    case "KR_ObiektKarto":
                                        // Each KR_ObiektKarto adds one entry, and a wrapper may
                                        // hold several. Other children are reported under code
                                        // 10177.
                                        this.obiektKarto.Add(new KR_ObiektKarto(childElement, this.bledy));
                                        break;
                                    default:
                                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10177), this, "obiektKarto", childElement.Name));
                                        break;
                                }
                            }
                            break;
                        case "liniaWysKarto":
                            foreach (System.Xml.XmlElement childElement in element.ChildNodes.OfType<System.Xml.XmlElement>())
                            {
                                switch (childElement.LocalName)
                                {
                                    case "KR_LiniaWys":
                                        // Each KR_LiniaWys adds one entry. Other children are
                                        // reported under code 10178.
                                        this.liniaWysKarto.Add(new KR_LiniaWys(childElement, this.bledy));
                                        break;
                                    default:
                                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10178), this, "liniaWysKarto", childElement.Name));
                                        break;
                                }
                            }
                            break;
                        case "pktWysKarto":
                            foreach (System.Xml.XmlElement childElement in element.ChildNodes.OfType<System.Xml.XmlElement>())
                            {
                                switch (childElement.LocalName)
                                {
                                    // pktWysKarto holds a single value, so if more than one
                                    // KR_PktWys appears, only the last one is kept.
                                    case "KR_PktWys":
                                        this.pktWysKarto = new KR_PktWys(childElement, bledy);
                                        break;
                                    default:
                                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10179), this, "pktWysKarto", childElement.Name));
                                        break;
                                }
                            }
                            break;
                        default:
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10180), this, "BT_ReferencjaDoObiektu", element.Name));
                            break;
                    }

                }

                bledy.AddRange(this.bledy);
            }

            /// <summary>
            /// Metoda sprawdzająca, czy obiekt posiada wszystkie wymagane atrybuty, w odpowiednim formacie i zgodne z zdefiniowaną listą dostępnych wartości.
            /// </summary>
            /// <param name="xml">Parametr oznacza, czy ma być sprawdzona zgodność z modelem pliku xml. Przyjmuje domyślnie wartość false</param>
            /// <returns>Lista błędów</returns> 
            public List<Blad> CheckConstraints(bool xml = false)
            {
                List<Blad> errors = new List<Blad>();

                // The reference counts as empty only when every kind is absent. Any one of idIIP,
                // obiekt, obiektKarto, pktWysKarto or liniaWysKarto is enough to pass.
                // Obiekt_relation is not part of this test.
                if (this.idIIP == null && (this.obiekt == null || this.obiekt.Count == 0) && (this.obiektKarto == null || this.obiektKarto.Count == 0) && (this.pktWysKarto == null) && (this.liniaWysKarto == null || this.liniaWysKarto.Count == 0))
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(10181), this, "referencjaDoObiektu", ""));

                return errors;
            }

            /// <summary>
            /// Metoda tworzy XmlElement z klasy
            /// </summary>
            /// <param name="xmlDocument">Dokument xml</param>
            /// <returns>Element xml bt:BT_ReferencjaDoObiektu</returns>
            public XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
            {
                System.Xml.XmlElement xmlElementIdentyfikator = xmlDocument.CreateElement("bt", "BT_ReferencjaDoObiektu", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");

                xmlElementIdentyfikator.AppendXmlElement("bt:idIIP", this.idIIP);
                // Outside migrate mode the links come from the resolved objects. In migrate mode they
                // come from the relations read from XML.
                if (!migrateMode)
                {
                    if (obiekt != null) { foreach (var item in obiekt) xmlElementIdentyfikator.AppendXmlElement("bt:obiekt", null, "xlink:href", item.Href); }
                }
                else
                {
                    if (obiekt_relation != null) { foreach (var item in obiekt_relation) xmlElementIdentyfikator.AppendXmlElement("bt:obiekt", null, "xlink:href", item.Href); }
                }
                // A cartographic object is written as a member, so only its inner element is nested.
                if (obiektKarto != null) { foreach (var item in obiektKarto) xmlElementIdentyfikator.AppendXmlElement("bt:obiektKarto").AppendChild(item.ToXml(xmlDocument, migrateMode).FirstChild); }
                if (pktWysKarto != null) xmlElementIdentyfikator.AppendXmlElement("bt:pktWysKarto", pktWysKarto);
                if (liniaWysKarto != null) { foreach (var item in liniaWysKarto) xmlElementIdentyfikator.AppendXmlElement("bt:liniaWysKarto", item); }

                return xmlElementIdentyfikator;
            }

            /// <summary>
            /// Przesłonięta metoda ToString(), łączy właściwości LokalnyId, PrzestrzenNazw i WersjaId identyfikatora IdIIP
            /// </summary>
            public override string ToString()
            {
                string output = "";
                // The parts are appended with no separator between them. Each part that is null is
                // skipped.
                if (this.IdIIP != null)
                {
                    if (this.IdIIP.LokalnyId != null)
                        output += this.IdIIP.LokalnyId;
                    if (this.IdIIP.PrzestrzenNazw != null)
                        output += this.IdIIP.PrzestrzenNazw;
                    if (this.IdIIP.WersjaId != null)
                        output += this.IdIIP.WersjaId.ToString();
                }

                return output;
            }
        }

        //Kontrola i uzupełnienie na podstawie dokumentu: OIB_Import_GML_220310_2section.docx
        /* autor;dataUtworzenia;postacElektroniczna;rodzajZawartosci;tytul;dataAktualizacji;format;opis;rozszerzenie;zasobSieciowy     [CI_ResponsibleParty];DateTime;boolean;BT_RodzajElementu;string;DateTime;BT_FormatDanych;string;string;CI_OnlineResource
         */
        /// <summary>
        /// Element zawierający informacje służące opisaniu zbioru danych właściwego dla EGiB.
        /// </summary>
        public class BT_Zbior : IToXml
        {
            /// <summary>
            /// Nazwa jednostki administracyjnej, która włącza dane do OIB.
            /// </summary>
            public List<XmlElement> Autor { get { return this.autor; } set { if (value == null) value = new List<XmlElement>(); this.autor = value; } }
            /// <summary>
            /// Data aktualizacji zbioru danych.
            /// </summary>
            public DateTime? DataAktualizacji { get { return this.dataAktualizacji; } set { this.dataAktualizacji = value; } }
            /// <summary>
            /// Data utworzenia zbioru danych.
            /// </summary>
            public DateTime? DataUtworzenia { get { return this.dataUtworzenia; } set { this.dataUtworzenia = value; } }
            /// <summary>
            /// Opis danych dostarczonych w formie elektronicznej.
            /// </summary>
            public string Opis { get { return this.opis; } set { this.opis = value; } }
            /// <summary>
            /// Określenie, czy materiał jest w formie elektronicznej.
            /// </summary>
            public bool? PostacElektroniczna { get { return this.postacElektroniczna; } set { this.postacElektroniczna = value; } }
            /// <summary>
            /// Określenie charakteru danych składających się na zbiór
            /// physicalMeasurement – Dane uzyskane na drodze pomiarów fizycznych
            /// image - Dane uzyskane z obrazu
            /// thematicClassification - Dane sklasyfikowane tematycznie
            /// Nie wszystkie podane wartości są obecnie używane w EGiB.
            /// </summary>
            public List<BT_RodzajElementu?> RodzajZawartosci { get { return this.rodzajZawartosci; } set { this.rodzajZawartosci = value; } }
            /// <summary>
            /// Rozszerzenie pliku
            /// </summary>
            public List<string> Rozszerzenie { get { return this.rozszerzenie; } set { this.rozszerzenie = value; } }
            /// <summary>
            /// Tytuł opracowania, dzienników, albumu, map itd. nadany przez wydawcę, bądź jako przyjęty wewnątrz organizacji.
            /// Konstrukcja tytułu zbioru.
            /// Tytuł zbioru danych składa się z członów: ODGiK + „ – „ + miejscowość przyjęcia danych do obrobki + „ – „ + nr kolejny zbioru danych + „ – „ oznaczenia identyfikujące wykonawcę (numer zezwolenia zawodowego wykonawcy lub numer zamówienia z rozdzielnika.
            /// </summary>
            public string Tytul { get { return this.tytul; } set { this.tytul = value; } }
            ///<inheritdoc cref="Autor"/>
            public List<XmlElement> ZasobSieciowy { get { return this.zasobSieciowy; } set { if (value == null) value = new List<XmlElement>(); this.zasobSieciowy = value; } }
            /// <summary>
            /// Lista błędów obiektu
            /// </summary>
            public List<Blad> Bledy { get { return this.bledy; } }

            private List<XmlElement> autor = new List<XmlElement>();
            private DateTime? dataAktualizacji;
            private DateTime? dataUtworzenia;
            private string opis;
            private bool? postacElektroniczna;
            private List<BT_RodzajElementu?> rodzajZawartosci = new List<BT_RodzajElementu?>();
            private List<string> rozszerzenie = new List<string>();
            private string tytul;
            private List<XmlElement> zasobSieciowy = new List<XmlElement>();
            private List<Blad> bledy = new List<Blad>();

            /// <summary>
            /// Metoda konstruująca pusty obiekt klasy
            /// </summary>
            public BT_Zbior()
            { }

            /// <summary>
            /// Metoda konstruująca obiekt klasy
            /// </summary>
            /// <param name="autor">Nazwa jednostki administracyjnej, która włącza dane do OIB.</param>
            /// <param name="dataUtworzenia">Data utworzenia zbioru danych.</param>
            /// <param name="postacElektroniczna">Określenie, czy materiał jest w formie elektronicznej.</param>
            /// <param name="rodzajZawartosci">Określenie charakteru danych składających się na zbiór.</param>
            /// <param name="tytul">Tytuł opracowania, dzienników, albumu, map itd. nadany przez wydawcę, bądź jako przyjęty wewnątrz organizacji.</param>
            /// <param name="dataAktualizacji">Data aktualizacji zbioru danych.</param>
            /// <param name="opis">Opis danych dostarczonych w formie elektronicznej.</param>
            /// <param name="rozszerzenie">Rozszerzenie pliku</param>
            /// <param name="zasobSieciowy">Odwołanie do zasobu sieciowego.</param>
            public BT_Zbior(List<System.Xml.XmlElement> autor, DateTime? dataUtworzenia, bool? postacElektroniczna, List<BT_RodzajElementu?> rodzajZawartosci, string tytul, DateTime? dataAktualizacji = null, string opis = null, List<string> rozszerzenie = null, List<XmlElement> zasobSieciowy = null)
            {
                // A null argument keeps the field's initial empty list, so the list fields are
                // non-null after construction. RodzajZawartosci and Rozszerzenie can still be set
                // to null later through their setters.
                if (autor != null)
                    this.autor = autor;
                this.dataUtworzenia = dataUtworzenia;
                this.postacElektroniczna = postacElektroniczna;
                if (rodzajZawartosci != null)
                    this.rodzajZawartosci = rodzajZawartosci;
                this.tytul = tytul;
                this.dataAktualizacji = dataAktualizacji;
                this.opis = opis;
                if (rozszerzenie != null)
                    this.rozszerzenie = rozszerzenie;
                if (zasobSieciowy != null)
                    this.zasobSieciowy = zasobSieciowy;
            }

            /// <summary>
            /// Metoda konstruująca obiekt na podstawie XMLElement
            /// </summary>
            /// <param name="xmlElement">XmlElement</param>
            /// <param name="bledy">Przekazanie wszystkich Błedów odczytanego obiektu do Klasy. </param>
            public BT_Zbior(System.Xml.XmlElement xmlElement, ref List<Blad> bledy)
            {
                NilReason? nilReason = null;
                foreach (System.Xml.XmlElement element in xmlElement.ChildNodes.OfType<System.Xml.XmlElement>())
                {
                    switch (element.LocalName)
                    {
                        // The dataset fields are expected inside a nested bt:BT_Zbior element. Any
                        // other direct child is reported under catalogue code 0.
                        case "BT_Zbior":
                            foreach (System.Xml.XmlElement childElement in element.ChildNodes.OfType<System.Xml.XmlElement>())
                            {
                                switch (childElement.LocalName)
                                {
                                    case "autor":
                                        // The author children are kept as raw XmlElements from the
                                        // source document, not parsed. They still belong to that
                                        // document.
                                        foreach (System.Xml.XmlElement xmlAutorElement in childElement.ChildNodes.OfType<System.Xml.XmlElement>())
                                            this.autor.Add(xmlAutorElement);
                                        break;
                                    case "dataAktualizacji":
                                        this.dataAktualizacji = Extension.GetDateTimeFromXml(childElement, ref nilReason, ref this.bledy);
                                        break;
                                    case "dataUtworzenia":
                                        this.dataUtworzenia = Extension.GetDateTimeFromXml(childElement, ref nilReason, ref this.bledy);
                                        break;
                                    case "opis":
                                        this.opis = Extension.GetStringFromXml(childElement, ref nilReason, ref this.bledy);
                                        break;
                                    case "postacElektroniczna":
                                        this.postacElektroniczna = Extension.GetBoolFromXml(childElement, ref nilReason, ref this.bledy);
                                        break;
                                    case "rodzajZawartosci":
                                        if (!String.IsNullOrEmpty(Extension.GetStringFromXml(childElement, ref nilReason, ref bledy)))
                                            this.rodzajZawartosci.Add(Extension.GetEnumByNameFromXml<BT_RodzajElementu>(childElement, ref nilReason, ref bledy, 22100, this, "rodzajZawartosci"));
                                        break;
                                    case "rozszerzenie":
                                        // Each "rozszerzenie" adds one entry, so several
                                        // extensions are allowed. An empty element adds whatever
                                        // the reader returns, which CheckConstraints then checks.
                                        this.rozszerzenie.Add(Extension.GetStringFromXml(childElement, ref nilReason, ref bledy));
                                        break;
                                    case "tytul":
                                        this.tytul = Extension.GetStringFromXml(childElement, ref nilReason, ref this.bledy);
                                        break;
                                    case "zasobSieciowy":
                                        // Network resource children are also kept as raw
                                        // XmlElements from the source document.
                                        foreach (XmlElement childZasobElement in childElement.ChildNodes.OfType<XmlElement>())
                                            this.zasobSieciowy.Add(childZasobElement);
                                        break;
                                    default:
                                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22101), this, "BT_Zbior", childElement.Name));
                                        break;
                                }
                            }

                            break;
                        default:
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(0), this, "BT_Zbior", element.Name));
                            break;
                    }

                }

                bledy.AddRange(this.bledy);
            }

            /// <summary>
            /// Metoda sprawdzająca, czy obiekt posiada wszystkie wymagane atrybuty, w odpowiednim formacie i zgodne z zdefiniowaną listą dostępnych wartości.
            /// </summary>
            /// <param name="xml">Parametr oznacza, czy ma być sprawdzona zgodność z modelem pliku xml. Przyjmuje domyślnie wartość false</param>
            /// <returns>Lista błędów</returns> 
            public List<Blad> CheckConstraints(bool xml = false)
            {
                List<Blad> errors = new List<Blad>();

                // autor, dataUtworzenia, postacElektroniczna, rodzajZawartosci and tytul are
                // required. Each missing one is reported on its own.
                if (this.autor == null || this.autor.Count == 0)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22107), this, "autor", ""));
                if (this.dataUtworzenia == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22108), this, "dataUtworzenia", ""));
                if (this.postacElektroniczna == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22109), this, "postacElektroniczna", ""));
                if (this.rodzajZawartosci == null || this.rodzajZawartosci.Count == 0)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22110), this, "rodzajZawartosci", ""));
                if (this.tytul == null)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22111), this, "tytul", ""));
                // An electronic dataset must also name at least one network resource and one file
                // extension. When postacElektroniczna is false or null, these two checks are
                // skipped.
                if (this.postacElektroniczna == true && (this.zasobSieciowy == null || this.zasobSieciowy.Count == 0))
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22102), this, "postacElektroniczna", ""));
                if (this.postacElektroniczna == true && (this.rozszerzenie == null || this.rozszerzenie.Count == 0))
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22103), this, "rozszerzenie", ""));
                if (this.opis != null && this.opis == String.Empty)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22104), this, "opis", ""));
                if (this.tytul != null && this.tytul == String.Empty)
                    errors.Add(new Blad(KatalogBledow.BladKatalogowy(22105), this, "tytul", ""));
                // Every empty extension is reported, so two empty entries give two errors. This
                // loop requires Rozszerzenie to be non-null.
                foreach (string item in this.rozszerzenie)
                    if (item == String.Empty)
                        errors.Add(new Blad(KatalogBledow.BladKatalogowy(22106), this, "rozszerzenie", ""));

                return errors;
            }

            /// <summary>
            /// Metoda tworzy XmlElement z klasy
            /// </summary>
            /// <param name="xmlDocument">Dokument xml</param>
            /// <returns>Element xml bt:BT_Zbior</returns>
            public XmlElement ToXml(System.Xml.XmlDocument xmlDocument, bool migrateMode = false)
            {
                System.Xml.XmlElement xmlElementZbior = xmlDocument.CreateElement("bt", "BT_Zbior", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");

                // dataAktualizacji is optional and written only when set. dataUtworzenia is always
                // written, in the short form from Extension.Krotka.
                if (this.dataAktualizacji != null)
                    xmlElementZbior.AppendXmlElement("bt:dataAktualizacji", Extension.Krotka(this.dataAktualizacji));
                xmlElementZbior.AppendXmlElement("bt:dataUtworzenia", Extension.Krotka(this.dataUtworzenia));
                if (this.opis != null)
                    xmlElementZbior.AppendXmlElement("bt:opis", this.opis);
                xmlElementZbior.AppendXmlElement("bt:postacElektroniczna", this.postacElektroniczna);
                if (this.rozszerzenie != null)
                    foreach (string item in this.rozszerzenie)
                        xmlElementZbior.AppendXmlElement("bt:rozszerzenie", item);
                // When there are no authors, a single empty bt:autor is still written, so the
                // required element is present. Otherwise, one bt:autor is written per stored
                // element.
                if (this.autor != null && this.autor.Count > 0)
                {
                    foreach (XmlElement item in this.autor)
                        xmlElementZbior.AppendXmlElement("bt:autor", item);
                }
                else
                    xmlElementZbior.AppendXmlElement("bt:autor", null);
                xmlElementZbior.AppendXmlElement("bt:tytul", this.tytul);
                if (this.zasobSieciowy != null)
                    foreach (XmlElement item in this.zasobSieciowy)
                        xmlElementZbior.AppendXmlElement("bt:zasobSieciowy", item);
                // Content kinds are written by enum name, matching how they are read by name. With
                // no entries, one empty bt:rodzajZawartosci is written in their place.
                if (this.rodzajZawartosci != null && this.rodzajZawartosci.Count > 0)
                {
                    foreach (BT_RodzajElementu? item in this.rodzajZawartosci)
                        
                    xmlElementZbior.AppendXmlElement("bt:rodzajZawartosci", Dictionaries.GetName(item));
                }
                else
                    xmlElementZbior.AppendXmlElement("bt:rodzajZawartosci", null);

                return xmlElementZbior;
            }

            /// <summary>
            /// Przesłonięta metoda ToString(), zwraca wartość właściwości Tytul lub pusty ciąg znaków gdy jest null
            /// </summary>
            public override string ToString()
            {
                string output = "";
                // A null title gives an empty string, not null.
                if (this.Tytul != null)
                    output += this.Tytul.ToString();

                return output;
            }
        }
    }

    #endregion
}
