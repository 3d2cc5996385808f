/*
 * Models the two kinds of register subjects, a natural person and an institution, each read from a
 * GML element, validated and written back. Both build on the same subject base class. The
 * XmlElement constructor lets the base read the common children before picking out this class's
 * own by local name. GetEntries yields the base errors, re-sourced to the object, before its own
 * required-field checks. ToXmlElement renames the EGB_OgolnyObiekt element the base produced and
 * appends the class's fields in a fixed order. Addresses and board members are held as Reference
 * values, and each address setter detaches the reference it replaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// Osoba fizyczna: a natural person registered as a subject of rights.
    /// </summary>
    public class EGB_OsobaFizyczna : EGB_Podmiot, IEntrySource
    {
        private string pierwszeImie;
        private string pierwszyCzlonNazwiska;
        private string drugiCzlonNazwiska;
        private string drugieImie;
        private string imieOjca;
        private string imieMatki;
        private string pesel;
        /// <summary>
        /// Sex and status are nullable so that a missing element can be told apart from a set
        /// value; GetEntries reports only a missing sex, while ToXmlElement writes both either way.
        /// </summary>
        private EGB_Plec? plec;
        private EGB_StatusPodmiotuEwid? status;
        private string informacjaOSmierci;
        private Reference<EGB_OsobaFizyczna, EGB_AdresPodmiotu> adresZameldowania;
        private Reference<EGB_OsobaFizyczna, EGB_AdresPodmiotu> adresStalegoPobytu;

        public override string NazwaKlasy => "EGB_OsobaFizyczna";

        public string PierwszeImie { get => pierwszeImie; set => pierwszeImie = value; }

        public string PierwszyCzlonNazwiska { get => pierwszyCzlonNazwiska; set => pierwszyCzlonNazwiska = value; }

        public string DrugiCzlonNazwiska { get => drugiCzlonNazwiska; set => drugiCzlonNazwiska = value; }

        public string DrugieImie { get => drugieImie; set => drugieImie = value; }

        public string ImieOjca { get => imieOjca; set => imieOjca = value; }

        public string ImieMatki { get => imieMatki; set => imieMatki = value; }

        public string Pesel { get => pesel; set => pesel = value; }

        public EGB_Plec? Plec { get => plec; set => plec = value; }

        public EGB_StatusPodmiotuEwid? Status { get => status; set => status = value; }

        public string InformacjaOSmierci { get => informacjaOSmierci; set => informacjaOSmierci = value; }

        public Reference<EGB_OsobaFizyczna, EGB_AdresPodmiotu> AdresZameldowania
        {
            get => adresZameldowania;
            // The replaced reference, if there is one, is detached before the new one is stored;
            // assigning null detaches the old one and leaves the address empty.
            set { adresZameldowania?.Detach(); adresZameldowania = value; }
        }

        public Reference<EGB_OsobaFizyczna, EGB_AdresPodmiotu> AdresStalegoPobytu
        {
            get => adresStalegoPobytu;
            set { adresStalegoPobytu?.Detach(); adresStalegoPobytu = value; }
        }

        /// <summary>
        /// Fields are assigned directly, so the Detach in the address setters does not run here.
        /// The name parts, sex and status are not checked at construction but only in GetEntries.
        /// </summary>
        public EGB_OsobaFizyczna(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string pierwszeImie, string pierwszyCzlonNazwiska, EGB_Plec? plec, EGB_StatusPodmiotuEwid? status,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            string drugiCzlonNazwiska = null, string drugieImie = null, string imieOjca = null, string imieMatki = null, string pesel = null, string informacjaOSmierci = null,
            Reference<EGB_OsobaFizyczna, EGB_AdresPodmiotu> adresZameldowania = null, Reference<EGB_OsobaFizyczna, EGB_AdresPodmiotu> adresStalegoPobytu = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            this.pierwszeImie = pierwszeImie;
            this.pierwszyCzlonNazwiska = pierwszyCzlonNazwiska;
            this.plec = plec;
            this.status = status;
            this.drugieImie = drugieImie;
            this.drugiCzlonNazwiska = drugiCzlonNazwiska;
            this.imieOjca = imieOjca;
            this.imieMatki = imieMatki;
            this.pesel = pesel;
            this.informacjaOSmierci = informacjaOSmierci;
            this.adresZameldowania = adresZameldowania;
            this.adresStalegoPobytu = adresStalegoPobytu;
        }

        public EGB_OsobaFizyczna(XmlElement element) : base(element)
        {
            // Unknown children are skipped, and a child that appears twice keeps only its last
            // value.
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "pierwszeImie":
                            // An empty element yields an empty string. GetEntries treats it as
                            // missing, yet for the optional strings ToXmlElement still writes it
                            // back because it is not null.
                            pierwszeImie = child.InnerTextOrEmpty();
                            break;
                        case "pierwszyCzlonNazwiska":
                            pierwszyCzlonNazwiska = child.InnerTextOrEmpty();
                            break;
                        case "drugiCzlonNazwiska":
                            drugiCzlonNazwiska = child.InnerTextOrEmpty();
                            break;
                        case "drugieImie":
                            drugieImie = child.InnerTextOrEmpty();
                            break;
                        case "imieOjca":
                            imieOjca = child.InnerTextOrEmpty();
                            break;
                        case "imieMatki":
                            imieMatki = child.InnerTextOrEmpty();
                            break;
                        case "pesel":
                            pesel = child.InnerTextOrEmpty();
                            break;
                        case "plec":
                            plec = child.ParseEnumValue<EGB_Plec>();
                            break;
                        case "status":
                            status = child.ParseEnumValue<EGB_StatusPodmiotuEwid>();
                            break;
                        case "informacjaOSmierci":
                            informacjaOSmierci = child.InnerTextOrEmpty();
                            break;
                        case "adresZameldowania":
                            // Each address element becomes a new Reference built from the element
                            // itself. Parsing does not go through the setter, so nothing is
                            // detached.
                            adresZameldowania = new Reference<EGB_OsobaFizyczna, EGB_AdresPodmiotu>(child);
                            break;
                        case "adresStalegoPobytu":
                            adresStalegoPobytu = new Reference<EGB_OsobaFizyczna, EGB_AdresPodmiotu>(child);
                            break;
                    }
        }

        /// <summary>
        /// First name, surname and sex are required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors are yielded first, re-sourced to this person, followed by codes 100 to
            // 102 in that order. For example, a person with a first name but no surname and no sex
            // yields 101 and then 102.
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            if (string.IsNullOrEmpty(pierwszeImie))
                yield return new ValidationError(100, this, nameof(PierwszeImie), "Brak imienia osoby fizycznej.");
            if (string.IsNullOrEmpty(pierwszyCzlonNazwiska))
                yield return new ValidationError(101, this, nameof(PierwszyCzlonNazwiska), "Brak nazwiska osoby fizycznej.");
            if (!plec.HasValue)
                yield return new ValidationError(102, this, nameof(Plec), "Brak płci osoby fizycznej.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = base.ToXmlElement(document);
            // Takes the first EGB_OgolnyObiekt element in the base output and renames it; the
            // returned node replaces dane because the appends must go into the renamed element.
            XmlElement dane = (XmlElement)element.GetElementsByTagName("EGB_OgolnyObiekt")[0];
            dane = (XmlElement)dane.RenameElement("egb:EGB_OsobaFizyczna", Resources.NS);
            // The order of the appends is the order of the elements in the output: first name,
            // second name, surname parts, parents' names, sex, PESEL, status, death information,
            // then the two addresses.
            dane.AppendGmlElement("egb:pierwszeImie", pierwszeImie);
            if (drugieImie != null)
                dane.AppendGmlElement("egb:drugieImie", drugieImie);
            dane.AppendGmlElement("egb:pierwszyCzlonNazwiska", pierwszyCzlonNazwiska);
            if (drugiCzlonNazwiska != null)
                dane.AppendGmlElement("egb:drugiCzlonNazwiska", drugiCzlonNazwiska);
            if (imieOjca != null)
                dane.AppendGmlElement("egb:imieOjca", imieOjca);
            if (imieMatki != null)
                dane.AppendGmlElement("egb:imieMatki", imieMatki);
            // Sex and status are written even when null, unlike the optional strings around them,
            // which are skipped when null.
            dane.AppendGmlElement("egb:plec", plec);
            if (pesel != null)
                dane.AppendGmlElement("egb:pesel", pesel);
            dane.AppendGmlElement("egb:status", status);
            if (informacjaOSmierci != null)
                dane.AppendGmlElement("egb:informacjaOSmierci", informacjaOSmierci);
            // Each address is written through AppendReference, and only when a reference is set.
            if (adresZameldowania != null)
                dane.AppendReference("egb:adresZameldowania", adresZameldowania);
            if (adresStalegoPobytu != null)
                dane.AppendReference("egb:adresStalegoPobytu", adresStalegoPobytu);
            return element;
        }
    }

    /// <summary>
    /// Instytucja: a legal person or an organisational unit registered as a subject of rights.
    /// </summary>
    public class EGB_Instytucja : EGB_Podmiot, IEntrySource
    {
        private string nazwaPelna;
        private string nazwaSkrocona;
        private string regon;
        private EGB_StatusPodmiotuEwid? status;
        /// <summary>
        /// Created with the object and never replaced, so it is never null; the constructor copies
        /// entries into it and callers change it through CzlonekZarzaduWspolnoty.
        /// </summary>
        private readonly ReferenceList<EGB_Instytucja, EGB_OsobaFizyczna> czlonekZarzaduWspolnoty = new ReferenceList<EGB_Instytucja, EGB_OsobaFizyczna>();
        private Reference<EGB_Instytucja, EGB_AdresPodmiotu> adresSiedziby;

        public override string NazwaKlasy => "EGB_Instytucja";

        public string NazwaPelna { get => nazwaPelna; set => nazwaPelna = value; }

        public string NazwaSkrocona { get => nazwaSkrocona; set => nazwaSkrocona = value; }

        public string Regon { get => regon; set => regon = value; }

        public EGB_StatusPodmiotuEwid? Status { get => status; set => status = value; }

        /// <summary>
        /// Get-only, so members are added or removed on the list itself rather than by assigning a
        /// new list.
        /// </summary>
        public ReferenceList<EGB_Instytucja, EGB_OsobaFizyczna> CzlonekZarzaduWspolnoty => czlonekZarzaduWspolnoty;

        public Reference<EGB_Instytucja, EGB_AdresPodmiotu> AdresSiedziby
        {
            get => adresSiedziby;
            // Detaches the previous seat address before the new one is stored, just as the
            // person's address setters do.
            set { adresSiedziby?.Detach(); adresSiedziby = value; }
        }

        public EGB_Instytucja(EGB_IdentyfikatorIIP identyfikatorIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string nazwaPelna, EGB_StatusPodmiotuEwid? status,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            string nazwaSkrocona = null, string regon = null, ReferenceList<EGB_Instytucja, EGB_OsobaFizyczna> czlonekZarzaduWspolnoty = null, Reference<EGB_Instytucja, EGB_AdresPodmiotu> adresSiedziby = null)
            : base(identyfikatorIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            this.nazwaPelna = nazwaPelna;
            this.status = status;
            this.nazwaSkrocona = nazwaSkrocona;
            this.regon = regon;
            // Assigned directly, so no Detach runs for the seat address during construction.
            this.adresSiedziby = adresSiedziby;
            // The argument's entries are added to this object's own list; the argument list itself
            // is not kept as the field.
            this.czlonekZarzaduWspolnoty.AddRangeIfNotNull(czlonekZarzaduWspolnoty);
        }

        public EGB_Instytucja(XmlElement element) : base(element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "nazwaPelna":
                            nazwaPelna = child.InnerTextOrEmpty();
                            break;
                        case "nazwaSkrocona":
                            nazwaSkrocona = child.InnerTextOrEmpty();
                            break;
                        case "regon":
                            regon = child.InnerTextOrEmpty();
                            break;
                        case "status":
                            status = child.ParseEnumValue<EGB_StatusPodmiotuEwid>();
                            break;
                        case "czlonekZarzaduWspolnoty":
                            // Each czlonekZarzaduWspolnoty child adds one reference, so repeated
                            // elements accumulate. With three such children, the list holds three
                            // references in document order.
                            czlonekZarzaduWspolnoty.Add(new Reference<EGB_Instytucja, EGB_OsobaFizyczna>(child));
                            break;
                        case "adresSiedziby":
                            adresSiedziby = new Reference<EGB_Instytucja, EGB_AdresPodmiotu>(child);
                            break;
                    }
        }

        /// <summary>
        /// The full name and the status are required.
        /// </summary>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base errors come first, re-sourced to this institution, then code 105 for a missing
            // or empty full name and 106 for a missing status.
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);
            if (string.IsNullOrEmpty(nazwaPelna))
                yield return new ValidationError(105, this, nameof(NazwaPelna), "Brak pełnej nazwy instytucji.");
            if (!status.HasValue)
                yield return new ValidationError(106, this, nameof(Status), "Brak statusu instytucji.");
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            XmlElement element = base.ToXmlElement(document);
            // As for a person, the first EGB_OgolnyObiekt element of the base output is renamed,
            // and the returned node receives the appends.
            XmlElement dane = (XmlElement)element.GetElementsByTagName("EGB_OgolnyObiekt")[0];
            dane = (XmlElement)dane.RenameElement("egb:EGB_Instytucja", Resources.NS);
            dane.AppendGmlElement("egb:nazwaPelna", nazwaPelna);
            if (nazwaSkrocona != null)
                dane.AppendGmlElement("egb:nazwaSkrocona", nazwaSkrocona);
            if (regon != null)
                dane.AppendGmlElement("egb:regon", regon);
            // Status is written even when null. Each board member then gets its own
            // egb:czlonekZarzaduWspolnoty element in list order, and an empty list writes none.
            dane.AppendGmlElement("egb:status", status);
            foreach (Reference<EGB_Instytucja, EGB_OsobaFizyczna> czlonek in czlonekZarzaduWspolnoty)
                dane.AppendReference("egb:czlonekZarzaduWspolnoty", czlonek);
            if (adresSiedziby != null)
                dane.AppendReference("egb:adresSiedziby", adresSiedziby);
            return element;
        }
    }
}
