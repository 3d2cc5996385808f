/*
 * Reads a natural person from a GML element, checks the fields against numbered catalogue rules,
 * and writes them back as an EGB_OsobaFizyczna element. The constructor reads each child element
 * by local name. Names, PESEL, sex and status go straight into fields, but addresses are kept only
 * as relations. Problems met while reading go into the base class's bledy list. CheckConstraints
 * builds a fresh list from the base checks, the relation checks and this type's own rules. ToXml
 * extends the base element, and its migrate flag decides whether address links come from the
 * relations or from address objects set through the properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB.Adres;

namespace GMLLib.EGiB.DanePodmiotowe
{
    /// <summary>
    /// Osoba fizyczna: a subject of rights with names, PESEL, sex, status and two addresses.
    /// </summary>
    public class EGB_OsobaFizyczna : EGiB.OgolnyObiekt.EGB_OgolnyObiekt, IPodmiotNazwany
    {
        private string pierwszeImie;
        private string drugieImie;
        private string pierwszyCzlonNazwiska;
        private string drugiCzlonNazwiska;
        private string imieOjca;
        private string imieMatki;
        private string pesel;
        private EGB_Plec? plec;
        private EGB_StatusPodmiotuEwid? status;
        private string informacjaOSmierci;
        /// <summary>
        /// Each address has a pair of fields: the object, which only its property sets, and the
        /// relation, which the constructor reads from GML.
        /// </summary>
        private EGB_Adres adresOsobyFizycznej;
        private Relation adresOsobyFizycznej_relation;
        private EGB_Adres adresDoKoresOsobyFiz;
        private Relation adresDoKoresOsobyFiz_relation;

        /// <summary>
        /// First name and surname, for example "Jan Kowalski-Nowak".
        /// </summary>
        public string Nazwa => string.Join(" ", new[] { pierwszeImie, pierwszyCzlonNazwiska + (string.IsNullOrEmpty(drugiCzlonNazwiska) ? "" : "-" + drugiCzlonNazwiska) }.Where(x => !string.IsNullOrEmpty(x)));

        public string PierwszeImie { get => pierwszeImie; set => pierwszeImie = value; }
        public string DrugieImie { get => drugieImie; set => drugieImie = value; }
        public string PierwszyCzlonNazwiska { get => pierwszyCzlonNazwiska; set => pierwszyCzlonNazwiska = value; }
        public string DrugiCzlonNazwiska { get => drugiCzlonNazwiska; set => drugiCzlonNazwiska = value; }
        public string ImieOjca { get => imieOjca; set => imieOjca = value; }
        public string ImieMatki { get => imieMatki; set => imieMatki = value; }
        public string Pesel { get => pesel; set => pesel = value; }
        public EGB_Plec? Plec { get => plec; set => plec = value; }
        public EGB_StatusPodmiotuEwid? Status { get => status; set => status = value; }
        public string InformacjaOSmierci { get => informacjaOSmierci; set => informacjaOSmierci = value; }
        public EGB_Adres AdresOsobyFizycznej { get => adresOsobyFizycznej; set => adresOsobyFizycznej = value; }
        public Relation AdresOsobyFizycznej_relation { get => adresOsobyFizycznej_relation; set => adresOsobyFizycznej_relation = value; }
        public EGB_Adres AdresDoKoresOsobyFiz { get => adresDoKoresOsobyFiz; set => adresDoKoresOsobyFiz = value; }
        public Relation AdresDoKoresOsobyFiz_relation { get => adresDoKoresOsobyFiz_relation; set => adresDoKoresOsobyFiz_relation = value; }

        public EGB_OsobaFizyczna(XmlElement xmlElement) : base(xmlElement)
        {
            // One nilReason variable is passed by reference to every read, so whatever one read
            // leaves in it is what the next read receives.
            NilReason? nilReason = null;

            // Only element children are visited, so text and comment nodes are ignored. A repeated
            // element overwrites the value read before it.
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // These names are accepted without being read here, so they do not count as
                    // unknown elements. Matching uses the local name, so any prefix is accepted.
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
                    case "pierwszeImie": pierwszeImie = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "drugieImie": drugieImie = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "pierwszyCzlonNazwiska": pierwszyCzlonNazwiska = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "drugiCzlonNazwiska": drugiCzlonNazwiska = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "imieOjca": imieOjca = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "imieMatki": imieMatki = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "pesel": pesel = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "plec": plec = (EGB_Plec?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "status": status = (EGB_StatusPodmiotuEwid?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "informacjaOSmierci": informacjaOSmierci = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    // Only the relation is stored; the address object field stays null until it is
                    // set through its property.
                    case "adresOsobyFizycznej": adresOsobyFizycznej_relation = new Relation(item, ref bledy); break;
                    case "adresDoKoresOsobyFiz": adresDoKoresOsobyFiz_relation = new Relation(item, ref bledy); break;
                    // Any other local name, including a known one written in different letter
                    // case, adds catalogue error 36007 carrying the element's full prefixed name.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(36007), this, nameof(EGB_OsobaFizyczna), item.Name)); break;
                }
            }
        }

        /// <summary>
        /// The local bledy hides the base field of the same name, so this method does not add the
        /// errors gathered while reading to this list.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Relation checks run only for relations that were read; a missing address is not
            // reported.
            if (adresOsobyFizycznej_relation != null) bledy.AddRange(adresOsobyFizycznej_relation.CheckConstraints(xml));
            if (adresDoKoresOsobyFiz_relation != null) bledy.AddRange(adresDoKoresOsobyFiz_relation.CheckConstraints(xml));

            // Null and empty get separate codes: null gives 36001 or 36002, an empty string gives
            // 36005 or 36006, and one field never gets both.
            if (pierwszeImie == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(36001), this, nameof(pierwszeImie), ""));
            if (pierwszyCzlonNazwiska == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(36002), this, nameof(pierwszyCzlonNazwiska), ""));
            if (pierwszeImie == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(36005), this, nameof(pierwszeImie), ""));
            if (pierwszyCzlonNazwiska == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(36006), this, nameof(pierwszyCzlonNazwiska), ""));
            // Sex must be set. A null status also fails the status rule below, because it equals
            // neither allowed value, and it is reported with an empty text.
            if (!plec.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(36003), this, nameof(plec), ""));
            // A natural person has one of the two natural-person statuses.
            if (status != EGB_StatusPodmiotuEwid.osobaFizycznaLegitymujacaSieObywatelstwemPolskim && status != EGB_StatusPodmiotuEwid.osobaFizycznaBezObywatelstwaPolskiego)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(36004), this, nameof(status), status.ToString()));
            // PESEL is eleven digits.
            if (!string.IsNullOrEmpty(pesel) && (pesel.Length != 11 || !pesel.All(char.IsDigit)))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(36008), this, nameof(pesel), pesel));

            // An absent or empty PESEL passes. A present one fails with 36008 unless it is eleven
            // characters that char.IsDigit accepts, such as 12345678901.
            return bledy;
        }

        /// <summary>
        /// The first egb:EGB_OgolnyObiekt element in the base result is renamed. parent takes the
        /// node that RenameNode returns, so the appends below go into the renamed element.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var result = base.ToXml(xmlDocument, migrateMode);
            XmlElement parent = (XmlElement)result.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            parent = parent.RenameNode("egb:EGB_OsobaFizyczna", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // First name, first surname, sex and status are passed even when null. The remaining
            // optional values are appended only when not null, in this order.
            parent.AppendXmlElement("egb:pierwszeImie", pierwszeImie);
            parent.AppendXmlElement("egb:pierwszyCzlonNazwiska", pierwszyCzlonNazwiska);
            if (drugieImie != null) parent.AppendXmlElement("egb:drugieImie", drugieImie);
            if (drugiCzlonNazwiska != null) parent.AppendXmlElement("egb:drugiCzlonNazwiska", drugiCzlonNazwiska);
            if (imieOjca != null) parent.AppendXmlElement("egb:imieOjca", imieOjca);
            if (imieMatki != null) parent.AppendXmlElement("egb:imieMatki", imieMatki);
            if (pesel != null) parent.AppendXmlElement("egb:pesel", pesel);
            parent.AppendXmlElement("egb:plec", plec);
            parent.AppendXmlElement("egb:status", status);
            if (informacjaOSmierci != null) parent.AppendXmlElement("egb:informacjaOSmierci", informacjaOSmierci);
            // Outside migrate mode, links come from the address objects. A person only read from
            // GML, whose objects are still unset, is therefore written without addresses. Migrate
            // mode writes back the relation links as they were read.
            if (!migrateMode)
            {
                if (adresOsobyFizycznej != null) parent.AppendXmlElement("egb:adresOsobyFizycznej", href: adresOsobyFizycznej.Href);
                if (adresDoKoresOsobyFiz != null) parent.AppendXmlElement("egb:adresDoKoresOsobyFiz", href: adresDoKoresOsobyFiz.Href);
            }
            else
            {
                if (adresOsobyFizycznej_relation != null) parent.AppendXmlElement("egb:adresOsobyFizycznej", href: adresOsobyFizycznej_relation.Href);
                if (adresDoKoresOsobyFiz_relation != null) parent.AppendXmlElement("egb:adresDoKoresOsobyFiz", href: adresDoKoresOsobyFiz_relation.Href);
            }

            return result;
        }

        /// <summary>
        /// Returns Nazwa. For example, it gives just Jan when both surname parts are null, and an
        /// empty string when every part is null or empty.
        /// </summary>
        public override string ToString()
        {
            return Nazwa;
        }
    }
}
