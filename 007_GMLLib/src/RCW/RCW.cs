/*
 * Maps the register's spatial reference objects, transactions and valuations between GML XML
 * elements and C# objects, and back again. Each class is built either from a parsed XmlElement,
 * with problems gathered into the shared bledy error list, or from explicit values. ToXml writes
 * the object back. The transaction and valuation ToXml methods first call the base serializer,
 * then find the rcw:RCW_OgolnyObiekt element it produced, rename it to their own element name and
 * append their fields. References to related objects are written in one of two ways. With
 * migrateMode false, they are built from the linked objects. With migrateMode true, the Relation
 * hrefs read from the input XML are copied through unchanged.
 */
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.RCW
{
    /// <summary>
    /// Klasa reprezentuje referencyjny obiekt przestrzenny.
    /// </summary>
    public class RCW_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Builds the identifier string from IdIIP. A version suffix is added only for an
        /// RCW_OgolnyObiekt instance that has an end date, so an object that is still live keeps a
        /// version-free id.
        /// </summary>
        public override string Id
        {
            get
            {
                if (this is RCW_OgolnyObiekt)
                {
                    // If either KoniecObiekt or KoniecWersjaObiekt is set, WersjaId is appended
                    // straight after LokalnyId with no separator. For example, namespace "ns",
                    // local id "L1" and version "W1" give "ns:L1W1" when an end date exists, and
                    // "ns:L1" when none does.
                    RCW_OgolnyObiekt ogolnyObiekt = (RCW_OgolnyObiekt)this; if (ogolnyObiekt.KoniecObiekt == null && ogolnyObiekt.KoniecWersjaObiekt == null)

                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;

                    else

                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId + IdIIP.WersjaId;
                }
                else
                {
                    // Any instance that is not an RCW_OgolnyObiekt never gets the version suffix,
                    // whatever IdIIP.WersjaId holds.
                    return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
                }
            }
        }

        /// <summary>
        /// Konstruktor bezparametryczny referencyjnego obiektu przestrzennego
        /// </summary>
        public RCW_ReferencyjnyObiektPrzestrzenny() : base()
        {
        }
        /// <summary>
        /// Passes all three values to the base class unchanged and adds no state of its own.
        /// </summary>
        public RCW_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {
        }

        /// <summary>
        /// After the base constructor runs, this reads gml:id again and fills the two identifier
        /// properties from the child elements. Problems are collected in bledy and are not thrown.
        /// </summary>
        public RCW_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // The gml:id attribute is read through the helper, so a missing attribute is reported
            // into bledy by reference and does not stop the parsing.
            gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);

            // Only element children are visited, so text and comment nodes are skipped. There is
            // no default branch, so any element other than identifier or idIIP is ignored
            // silently.
            foreach (XmlElement xmlElem in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlElem.LocalName)
                {
                    case "identifier":
                        {
                            // If identifier appears more than once, each later occurrence replaces
                            // the earlier one.
                            Identifier = new Identifier(xmlElem, ref bledy);
                            break;
                        }
                    case "idIIP":
                        {

                            // The match is on the qualified Name, so the child must use exactly
                            // the bt prefix. When there are several matches, the last one wins. If
                            // there is none, IdIIP keeps whatever value the base constructor left.
                            foreach (XmlElement identyfikator in xmlElem.ChildNodes.OfType<XmlElement>())
                                if (identyfikator.Name == "bt:BT_Identyfikator")
                                    IdIIP = new BT_Identyfikator(identyfikator, ref bledy);

                            break;
                        }
                }
            }

        }

        /// <summary>
        /// Metoda sprawdza poprawność walidacji obiektu.
        /// </summary>
        /// <param name="xml">Parametr opcjonalny, domyślnie 'false', informuje metodę,
        /// czy obiekt będzie serializowany do pliku XML.</param>
        /// <returns>Lista błędów walidacji obiektu, pusta w przypadku braku błędów.</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Adds no rules of its own. It returns a new list holding only the base class errors,
            // so callers may change the list freely.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            return bledy;
        }

        /// <summary>
        /// Metoda serializuje obiekt do formatu Gml.
        /// </summary>
        /// <param name="xmlDocument">Parametr zawiera tymczasowy dokument serializacji Gml</param>
        /// <returns>Wartość zwrócona przez metodę stanowi fragment dokumentu Gml jako obiekt klasy XmlElement</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The result is the gml:featureMember wrapper from the GML 3.2 namespace, not the
            // inner object element. Callers therefore append it directly under the feature
            // collection.
            XmlElement xmlElem = xmlDocument.CreateElement("gml", "featureMember", "http://www.opengis.net/gml/3.2");

            // The object element carries no text content, only the gml:id attribute taken from
            // GmlId.
            XmlElement wrapperObject = xmlElem.AppendXmlElement("rcw:RCW_ReferencyjnyObiektPrzestrzenny", null, "gml:id", GmlId);

            // Identifier must be non-null at this point, because its ToXml is called directly on
            // it.
            wrapperObject.AppendChild(Identifier.ToXml(xmlDocument));

            // The identifier is written after the identifier element, and this child order is the
            // order of the output sequence.
            XmlElement idIIPElem = wrapperObject.AppendXmlElement("rcw:idIIP", IdIIP);

            return xmlElem;
        }
    }

    /// <summary>
    /// Klasa reprezentuje obiekt Transakcja.
    /// </summary>
    public sealed class RCW_Transakcja : RCW_OgolnyObiekt
    {
        /// <summary>
        /// Backing field kept so that the XML constructor can pass it by ref to GetDoubleFromXml. A
        /// C# property cannot be passed by ref.
        /// </summary>
        private NilReason? stawkaPodatkuVat_nilreason;

        public double? CenaTransakcji { get; set; }
        public DateTime? DataZawarciaUmowy { get; set; }
        public string IdTransakcji { get; set; }
        public RCW_RodzajPrawa? RodzajPrawaBedacegoPrzedmiotemTransakcji { get; set; }
        public RCW_RodzajRynku? RodzajRynku { get; set; }
        public RCW_RodzajTransakcji? RodzajTransacji { get; set; }
        public RCW_StronaSprzedajacaKupujaca? StronaKupujaca { get; set; }
        public RCW_StronaSprzedajacaKupujaca? StronaSprzedajaca { get; set; }
        public string UdzialWPrawieBedacymPrzedmiotemTransakcji { get; set; }
        /// <summary>
        /// PodstawaPrawna1 holds a resolved document object, while PodstawaPrawna1_relation holds
        /// only the link read from XML. ToXml picks one of them according to migrateMode.
        /// </summary>
        public BT_Dokument PodstawaPrawna1 { get; set; }
        public Relation PodstawaPrawna1_relation { get; set; }
        /// <summary>
        /// Both lists start empty and not null, so the XML constructor can Add to
        /// Nieruchomosc1_relation without checking first.
        /// </summary>
        public List<RCW_Nieruchomosc> Nieruchomosc1 { get; set; } = new List<RCW_Nieruchomosc>();
        public List<Relation> Nieruchomosc1_relation { get; set; } = new List<Relation>();
        public double? StawkaPodatkuVat { get; set; }
        /// <summary>
        /// Setting the property writes the same field that the XML constructor fills by ref, so
        /// both paths share one value.
        /// </summary>
        public NilReason? StawkaPodatkuVat_nilreason { get => stawkaPodatkuVat_nilreason; set => stawkaPodatkuVat_nilreason = value; }

        /// <summary>
        /// Konstruktor obiektu, który tworzy obiekt na podstawie Xml.
        /// </summary>
        /// <param name="xmlElement">Dokument xml reprezentujący zserializowany obiekt</param>
        public RCW_Transakcja(XmlElement xmlElement) : base(xmlElement)
        {
            // One shared local receives the nil reason for every field that has no nil-reason
            // property of its own. Its value is overwritten on each read and is never stored.
            NilReason? nilreason = null;
            foreach (XmlElement xmlElem in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // The switch is on LocalName, so any namespace prefix is accepted for the known
                // field names.
                switch (xmlElem.LocalName)
                {
                    // These elements belong to the base type. They fall through to break here so
                    // that they do not reach the default branch and get reported as unknown.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                        break;
                    case "cenaTransakcji":
                        {
                            CenaTransakcji = xmlElem.GetDoubleFromXml(ref nilreason, ref bledy);
                            break;
                        }
                    case "dataZawarciaUmowy":
                        {
                            DataZawarciaUmowy = xmlElem.GetDateTimeFromXml(ref nilreason, ref bledy);
                            break;
                        }
                    case "idTransakcji":
                        {
                            IdTransakcji = xmlElem.GetStringFromXml(ref nilreason, ref bledy);
                            break;
                        }
                    case "rodzajPrawaBedacegoPrzedmiotemTransakcji":
                        {
                            // The enum readers receive an error code, this object and a field
                            // label, which let them report a value that does not match the enum
                            // into bledy.
                            RodzajPrawaBedacegoPrzedmiotemTransakcji = xmlElem.GetEnumByValueFromXml<RCW_RodzajPrawa>(ref nilreason, ref bledy, 605001, this, "rodzajPrawaBedacegoPrzedmiotemTransakcji");
                            break;
                        }
                    case "rodzajRynku":
                        {
                            RodzajRynku = xmlElem.GetEnumByValueFromXml<RCW_RodzajRynku>(ref nilreason, ref bledy, 605002, this, "rodzajRynku");
                            break;
                        }
                    case "rodzajTransakcji":
                        {
                            RodzajTransacji = xmlElem.GetEnumByValueFromXml<RCW_RodzajTransakcji>(ref nilreason, ref bledy, 605003, this, "rodzajTransacji");
                            break;
                        }
                    case "stronaKupujaca":
                        {
                            StronaKupujaca = xmlElem.GetEnumByValueFromXml<RCW_StronaSprzedajacaKupujaca>(ref nilreason, ref bledy, 605004, this, "stronaKupujaca");
                            break;
                        }
                    case "stronaSprzedajaca":
                        {
                            StronaSprzedajaca = xmlElem.GetEnumByValueFromXml<RCW_StronaSprzedajacaKupujaca>(ref nilreason, ref bledy, 605005, this, "stronaSprzedajaca");
                            break;
                        }
                    case "udzialWPrawieBedacymPrzedmiotemTransacji":
                        {
                            // The element name uses the spelling
                            // udzialWPrawieBedacymPrzedmiotemTransacji, and ToXml writes that same
                            // spelling. Reading and writing must be changed together to keep the
                            // round trip working.
                            UdzialWPrawieBedacymPrzedmiotemTransakcji = xmlElem.GetStringFromXml(ref nilreason, ref bledy);
                            break;
                        }
                    case "podstawaPrawna1":
                        {
                            // Only the link is kept here. PodstawaPrawna1 stays null after XML
                            // parsing, so the non-migrate ToXml path writes an empty
                            // podstawaPrawna1 element for such an object.
                            PodstawaPrawna1_relation = new Relation(xmlElem, ref bledy);
                            break;
                        }
                    case "nieruchomosc1":
                        {
                            // Every nieruchomosc1 occurrence adds a new Relation, so repeated
                            // elements build a list. The single-valued relations keep only the
                            // last one read.
                            Nieruchomosc1_relation.Add(new Relation(xmlElem, ref bledy));
                            break;
                        }
                    case "stawkaPodatkuVAT":
                        {
                            // Unlike the other fields, the VAT rate keeps its own nil reason,
                            // which ToXml writes back as the nilReason of rcw:stawkaPodatkuVAT.
                            StawkaPodatkuVat = xmlElem.GetDoubleFromXml(ref stawkaPodatkuVat_nilreason, ref bledy);
                            break;
                        }
                    default:
                        {
                            // Any child not listed above is recorded as catalogue error 605000,
                            // with this class name and the element's qualified name. Parsing then
                            // continues with the next child.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(605000), this, "RCW_Transakcja", xmlElem.Name));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Konstruktor obiektu, który tworzy obiekt Transakcja na podstawie podanych wartości.
        /// </summary>
        /// <param name="identifier">Identyfikator obiektu.</param>
        /// <param name="idIIP">Identyfikator iip obiektu.</param>
        /// <param name="startObiekt">Data rozpoczęcia istnienia obiektu, null w przypadku braku daty rozpoczęcia.</param>
        /// <param name="startWersjaObiekt">Data rozpoczęcia istnienia wersji obiektu, null w braku daty rozpoczęcia.</param>
        /// <param name="koniecObiekt">Data zakończenia istnienia obiektu, null w przypadku braku wartości końcowej.</param>
        /// <param name="koniecWersjaObiekt">Data zakończenia istnienia wersji obiektu, null w przypadku braku wartości końcowej.</param>
        /// <param name="cenaTransakcji">Cena transakcji.</param>
        /// <param name="dataZawarciaUmowy">Data zawarcia umowy.</param>
        /// <param name="idTransakcji">Id transakcji.</param>
        /// <param name="rodzajPrawaBedacegoPrzedmiotemTransakcji">Rodzaj prawa będącego przedmiotem transakcji</param>
        /// <param name="rodzajRynku">Rodzaj rynku.</param>
        /// <param name="rodzajTransacji">Rodzaj transakcji.</param>
        /// <param name="stronaKupujaca">Strona kupująca.</param>
        /// <param name="stronaSprzedajaca">Strona sprzedająca.</param>
        /// <param name="udzialWPrawieBedacymPrzedmiotemTransakcji">Udział w prawie będącym przedmiotem transakcji.</param>
        /// <param name="podstawaPrawna1">Podstawa prawna obiektu.</param>
        public RCW_Transakcja(
            string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            double? cenaTransakcji,
            DateTime? dataZawarciaUmowy,
            string idTransakcji,
            RCW_RodzajPrawa? rodzajPrawaBedacegoPrzedmiotemTransakcji,
            RCW_RodzajRynku? rodzajRynku,
            RCW_RodzajTransakcji? rodzajTransacji,
            RCW_StronaSprzedajacaKupujaca? stronaKupujaca,
            RCW_StronaSprzedajacaKupujaca? stronaSprzedajaca,
            string udzialWPrawieBedacymPrzedmiotemTransakcji,
            BT_Dokument podstawaPrawna1,
            List<RCW_Nieruchomosc> nieruchomosc1,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            double? stawkaPodatkuVat = null,
            NilReason? stawkaPodatkuVat_nilreason = null
        ) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            // Only the resolved objects are set. The *_relation properties stay null or empty, so
            // ToXml with migrateMode true writes empty relation elements for an object built this
            // way.
            this.CenaTransakcji = cenaTransakcji;
            this.DataZawarciaUmowy = dataZawarciaUmowy;
            this.IdTransakcji = idTransakcji;
            this.RodzajPrawaBedacegoPrzedmiotemTransakcji = rodzajPrawaBedacegoPrzedmiotemTransakcji;
            this.RodzajRynku = rodzajRynku;
            this.RodzajTransacji = rodzajTransacji;
            this.StronaKupujaca = stronaKupujaca;
            this.StronaSprzedajaca = stronaSprzedajaca;
            this.UdzialWPrawieBedacymPrzedmiotemTransakcji = udzialWPrawieBedacymPrzedmiotemTransakcji;
            this.PodstawaPrawna1 = podstawaPrawna1;
            // A null list is replaced by an empty one, so the Count check in ToXml never meets
            // null for objects built here.
            this.Nieruchomosc1 = nieruchomosc1 ?? new List<RCW_Nieruchomosc>();
            this.StawkaPodatkuVat = stawkaPodatkuVat;
            this.StawkaPodatkuVat_nilreason = stawkaPodatkuVat_nilreason;
        }

        /// <summary>
        /// Metoda sprawdza poprawność walidacji obiektu.
        /// </summary>
        /// <param name="xml">Parametr opcjonalny, domyślnie 'false', informuje metodę,
        /// czy obiekt będzie serializowany do pliku XML.</param>
        /// <returns>Lista błędów walidacji obiektu, pusta w przypadku braku błędów.</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Only the inherited checks run. No transaction-specific rule is added.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base output must contain an rcw:RCW_OgolnyObiekt element. The [0] index takes
            // the first one in document order, and a missing element would make the cast fail with
            // an exception.
            XmlElement xmlElem = base.ToXml(xmlDocument, migrateMode);

            XmlElement ogObiekt = (XmlElement)xmlElem.GetElementsByTagName("rcw:RCW_OgolnyObiekt")[0];

            // RenameNode returns a replacement node, so the variable is reassigned. Later appends
            // must go to the renamed element and not to the old one.
            ogObiekt = (XmlElement)ogObiekt.RenameNode("rcw:RCW_Transakcja", "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0");

            // The append order fixes the child order in the output, after all the fields that
            // base.ToXml wrote.
            ogObiekt.AppendXmlElement("rcw:cenaTransakcji", CenaTransakcji);
            ogObiekt.AppendXmlElement("rcw:dataZawarciaUmowy", DataZawarciaUmowy.Krotka());
            ogObiekt.AppendXmlElement("rcw:idTransakcji", IdTransakcji); 
            ogObiekt.AppendXmlElement("rcw:rodzajPrawaBedacegoPrzedmiotemTransakcji", RodzajPrawaBedacegoPrzedmiotemTransakcji);
            // rodzajRynku is the only field written solely when it has a value. Every other field
            // here is passed on to AppendXmlElement even when it is null.
            if (RodzajRynku.HasValue) ogObiekt.AppendXmlElement("rcw:rodzajRynku", RodzajRynku);
            ogObiekt.AppendXmlElement("rcw:rodzajTransakcji", RodzajTransacji);
            ogObiekt.AppendXmlElement("rcw:stronaKupujaca", StronaKupujaca);
            ogObiekt.AppendXmlElement("rcw:stronaSprzedajaca", StronaSprzedajaca);
            ogObiekt.AppendXmlElement("rcw:udzialWPrawieBedacymPrzedmiotemTransacji", UdzialWPrawieBedacymPrzedmiotemTransakcji);
            // The stored nil reason is passed along so that AppendXmlElement can mark an empty VAT
            // rate with it.
            ogObiekt.AppendXmlElement("rcw:stawkaPodatkuVAT", StawkaPodatkuVat, nilReason: StawkaPodatkuVat_nilreason);
            // The non-migrate branch builds the links from in-memory objects. The migrate branch
            // copies the hrefs read from XML.
            if (!migrateMode)
            {
                // Each linked property becomes one element whose href is the fixed URN prefix plus
                // its Id. For example, two properties give two rcw:nieruchomosc1 elements. An
                // empty list still gives one empty element.
                if (Nieruchomosc1 != null && Nieruchomosc1.Count > 0) { foreach (RCW_Nieruchomosc item in Nieruchomosc1) { ogObiekt.AppendXmlElement("rcw:nieruchomosc1", null, "xlink:href", "urn:pzgik:id:" + item.Id); } }
                else ogObiekt.AppendXmlElement("rcw:nieruchomosc1");
                // Here the document's own Href is used as it is, with no URN prefix added. An
                // absent document gives an empty element.
                if (PodstawaPrawna1 != null) { ogObiekt.AppendXmlElement("rcw:podstawaPrawna1", null, "xlink:href", PodstawaPrawna1.Href); }
                else { ogObiekt.AppendXmlElement("rcw:podstawaPrawna1"); }
            }
            else
            {
                // With migrateMode true, the relations from the input are written back in the
                // order they were read. An empty list again gives one empty element.
                if (Nieruchomosc1_relation != null && Nieruchomosc1_relation.Count > 0) { foreach (Relation item in Nieruchomosc1_relation) { ogObiekt.AppendXmlElement("rcw:nieruchomosc1", null, "xlink:href", item.Href); } }
                else ogObiekt.AppendXmlElement("rcw:nieruchomosc1");
                // A null relation gives an empty podstawaPrawna1 element and never a missing one.
                if (PodstawaPrawna1_relation != null) { ogObiekt.AppendXmlElement("rcw:podstawaPrawna1", null, "xlink:href", PodstawaPrawna1_relation.Href); }
                else { ogObiekt.AppendXmlElement("rcw:podstawaPrawna1"); }
            }

            // Returns the wrapper from the base serializer, which now contains the renamed and
            // extended object element.
            return xmlElem;
        }
    }

    /// <summary>
    /// Klasa reprezentuje obiekt Wycena.
    /// </summary>
    public sealed class RCW_Wycena : RCW_OgolnyObiekt
    {
        /// <summary>
        /// These four backing fields exist so the XML constructor can pass each nil reason by ref.
        /// Each one also backs its public property.
        /// </summary>
        private NilReason? celWyceny_nilreason;
        private NilReason? dataStanuNieruchomosci_nilreason;
        private NilReason? rodzajWartosci_nilreason;
        private NilReason? zastosowanePodejscie_nilreason;

        public DateTime? DataWyceny { get; set; }
        public string IdWyceny { get; set; }
        public double? WartoscNieruchomosci { get; set; }
        public BT_Dokument PodstawaPrawna2 { get; set; }
        public Relation PodstawaPrawna2_relation { get; set; }
        /// <summary>
        /// As in the transaction class, each reference has a resolved object and a Relation link,
        /// and ToXml chooses between them by migrateMode.
        /// </summary>
        public RCW_Nieruchomosc Nieruchomosc2 { get; set; }
        public Relation Nieruchomosc2_relation { get; set; }
        /// <summary>
        /// The explicit null initializers match the defaults of nullable types and have no other
        /// effect.
        /// </summary>
        public RCW_CelWyceny? CelWyceny { get; set; } = null;
        public NilReason? CelWyceny_nilreason { get => celWyceny_nilreason; set => celWyceny_nilreason = value; }
        public DateTime? DataStanuNieruchomosci { get; set; } = null;
        public NilReason? DataStanuNieruchomosci_nilreason { get => dataStanuNieruchomosci_nilreason; set => dataStanuNieruchomosci_nilreason = value; }
        public RCW_RodzajWartosci? RodzajWartosci { get; set; } = null;
        public NilReason? RodzajWartosci_nilreason { get => rodzajWartosci_nilreason; set => rodzajWartosci_nilreason = value; }
        public RCW_ZastosowanePodejscie? ZastosowanePodejscie { get; set; } = null;
        public NilReason? ZastosowanePodejscie_nilreason { get => zastosowanePodejscie_nilreason; set => zastosowanePodejscie_nilreason = value; }

        /// <summary>
        /// Konstruktor obiektu, który tworzy obiekt na podstawie Xml.
        /// </summary>
        /// <param name="xmlElement">Dokument xml reprezentujący zserializowany obiekt</param>
        public RCW_Wycena(XmlElement xmlElement) : base(xmlElement)
        {
            // The shared local takes the nil reasons of dataWyceny, idWyceny and
            // wartoscNieruchomosci, which are then dropped. The last four fields read into their
            // own backing fields.
            NilReason? nilreason = null;
            foreach (XmlElement xmlElem in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlElem.LocalName)
                {
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                        break;
                    case "dataWyceny":
                        {
                            DataWyceny = xmlElem.GetDateTimeFromXml(ref nilreason, ref bledy);
                            break;
                        }
                    case "idWyceny":
                        {
                            IdWyceny = xmlElem.GetStringFromXml(ref nilreason, ref bledy);
                            break;
                        }
                    case "wartoscNieruchomosci":
                        {
                            WartoscNieruchomosci = xmlElem.GetDoubleFromXml(ref nilreason, ref bledy);
                            break;
                        }
                    // Both references keep only their link from XML. If an element repeats, the
                    // later Relation replaces the earlier one.
                    case "podstawaPrawna2":
                        {
                            PodstawaPrawna2_relation = new Relation(xmlElem, ref bledy);
                            break;
                        }
                    case "nieruchomosc2":
                        {
                            Nieruchomosc2_relation = new Relation(xmlElem, ref bledy);
                            break;
                        }
                    case "celWyceny":
                        {
                            // Each of the four optional fields passes its own backing field by
                            // ref, so a nil reason read from XML survives to ToXml.
                            CelWyceny = xmlElem.GetEnumByValueFromXml<RCW_CelWyceny>(ref celWyceny_nilreason, ref bledy, 606001, this, "celWyceny");
                            break;
                        }
                    case "dataStanuNieruchomosci":
                        {
                            DataStanuNieruchomosci = xmlElem.GetDateTimeFromXml(ref dataStanuNieruchomosci_nilreason, ref bledy);
                            break;
                        }
                    case "rodzajWartosci":
                        {
                            RodzajWartosci = xmlElem.GetEnumByValueFromXml<RCW_RodzajWartosci>(ref rodzajWartosci_nilreason, ref bledy, 606002, this, "rodzajWartosci");
                            break;
                        }
                    case "zastosowanePodejscie":
                        {
                            ZastosowanePodejscie = xmlElem.GetEnumByValueFromXml<RCW_ZastosowanePodejscie>(ref zastosowanePodejscie_nilreason, ref bledy, 606003, this, "zastosowanePodejscie");
                            break;
                        }
                    default:
                        {
                            // Unknown children are recorded as catalogue error 606000, with this
                            // class name and the element name, and parsing goes on.
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(606000), this, "RCW_Wycena", xmlElem.Name));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Konstruktor obiektu, który tworzy obiekt Wycena na podstawie podanych wartości.
        /// </summary>
        /// <param name="identifier">Identyfikator obiektu.</param>
        /// <param name="idIIP">Identyfikator iip obiektu.</param>
        /// <param name="startObiekt">Data rozpoczęcia istnienia obiektu, null w przypadku braku daty rozpoczęcia.</param>
        /// <param name="startWersjaObiekt">Data rozpoczęcia istnienia wersji obiektu, null w braku daty rozpoczęcia.</param>
        /// <param name="koniecObiekt">Data zakończenia istnienia obiektu, null w przypadku braku wartości końcowej.</param>
        /// <param name="koniecWersjaObiekt">Data zakończenia istnienia wersji obiektu, null w przypadku braku wartości końcowej.</param>
        /// <param name="dataWyceny">Data wyceny.</param>
        /// <param name="idWyceny">Id wyceny.</param>
        /// <param name="wartoscNieruchomosci">Wartość nieruchomości.</param>
        /// <param name="podstawaPrawna2">Podstawa prawna obiektu.</param>
        /// <param name="nieruchomosc2">Nieruchomość obiektu, null w przypadku braku danych.</param>
        /// <param name="celWyceny">Cel wyceny.</param>
        /// <param name="celWyceny_nilreason">Powód braku przypisania wartości do pola, null w przypadku istnienia celu wyceny.</param>
        /// <param name="dataStanuNieruchomosci">Data stanu nieruchomości.</param>
        /// <param name="dataStanuNieruchomosci_nilreason">Powód braku przypisania wartości do pola, null w przypadku istnienia dataStanuNieruchomosci.</param>
        /// <param name="rodzajWartosci">Rodzaj wartosci.</param>
        /// <param name="rodzajWartosci_nilreason">Powód braku przypisania wartości do pola, null w przypadku istnienia rodzajWartosci.</param>
        /// <param name="zastosowanePodejscie">Zastosowane podejście wyceny.</param>
        /// <param name="zastosowanePodejscie_nilreason">Powód braku przypisania wartości do pola, null w przypadku istnienia zastosowanePodejscie.</param>
        public RCW_Wycena(
            string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            DateTime? dataWyceny,
            string idWyceny,
            double? wartoscNieruchomosci,
            BT_Dokument podstawaPrawna2,
            RCW_Nieruchomosc nieruchomosc2,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            RCW_CelWyceny? celWyceny = null,
            NilReason? celWyceny_nilreason = null,
            DateTime? dataStanuNieruchomosci = null,
            NilReason? dataStanuNieruchomosci_nilreason = null,
            RCW_RodzajWartosci? rodzajWartosci = null,
            NilReason? rodzajWartosci_nilreason = null,
            RCW_ZastosowanePodejscie? zastosowanePodejscie = null,
            NilReason? zastosowanePodejscie_nilreason = null
        ) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            // As with the transaction, only the resolved objects are set and both Relation
            // properties stay null.
            this.DataWyceny = dataWyceny;
            this.IdWyceny = idWyceny;
            this.WartoscNieruchomosci = wartoscNieruchomosci;
            this.PodstawaPrawna2 = podstawaPrawna2;
            this.Nieruchomosc2 = nieruchomosc2;
            this.CelWyceny = celWyceny;
            this.CelWyceny_nilreason = celWyceny_nilreason;
            this.DataStanuNieruchomosci = dataStanuNieruchomosci;
            this.DataStanuNieruchomosci_nilreason = dataStanuNieruchomosci_nilreason;
            this.RodzajWartosci = rodzajWartosci;
            this.RodzajWartosci_nilreason = rodzajWartosci_nilreason;
            this.ZastosowanePodejscie = zastosowanePodejscie;
            this.ZastosowanePodejscie_nilreason = zastosowanePodejscie_nilreason;
        }

        /// <summary>
        /// Metoda sprawdza poprawność walidacji obiektu.
        /// </summary>
        /// <param name="xml">Parametr opcjonalny, domyślnie 'false', informuje metodę,
        /// czy obiekt będzie serializowany do pliku XML.</param>
        /// <returns>Lista błędów walidacji obiektu, pusta w przypadku braku błędów.</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Only the inherited checks run. CheckErrorPodstawaPrawnaWyceny is not called from
            // here.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            return bledy;
        }

        /// <summary>
        /// Returns the error object, or null when the rule holds, and adds the error to the list
        /// only when a list is given.
        /// </summary>
        private Blad CheckErrorPodstawaPrawnaWyceny(List<Blad> bledy = null)
        {
            Blad blad = null;
            // A missing PodstawaPrawna2 passes this check. Only a document with a different
            // RodzajDokumentu than wyciagZOperatuSzacunkowego produces error 504001.
            if (PodstawaPrawna2 != null && PodstawaPrawna2.RodzajDokumentu != DC_RodzajDokumentu.wyciagZOperatuSzacunkowego)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(504001), this, "RodzajDokumentu", "");
                // The null-conditional call lets callers ask for the result without supplying a
                // list.
                bledy?.Add(blad);
            }

            return blad;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Same pattern as the transaction: run the base serializer, locate the first
            // rcw:RCW_OgolnyObiekt element, then rename it and extend it.
            XmlElement xmlElem = base.ToXml(xmlDocument, migrateMode);

            XmlElement ogObiekt = (XmlElement)xmlElem.GetElementsByTagName("rcw:RCW_OgolnyObiekt")[0];

            // Reassigned because RenameNode returns the replacement node that is actually in the
            // tree.
            ogObiekt = (XmlElement)ogObiekt.RenameNode("rcw:RCW_Wycena", "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0");

            // Here idWyceny is written before dataWyceny, which is a different order from the
            // fields in the constructors.
            ogObiekt.AppendXmlElement("rcw:idWyceny", IdWyceny);
            ogObiekt.AppendXmlElement("rcw:dataWyceny", DataWyceny.Krotka());
            ogObiekt.AppendXmlElement("rcw:wartoscNieruchomosci", WartoscNieruchomosci);
            // Each optional field is written with its own nil reason, so an absent value can still
            // carry the reason it is missing.
            ogObiekt.AppendXmlElement("rcw:celWyceny", CelWyceny, nilReason: CelWyceny_nilreason);
            ogObiekt.AppendXmlElement("rcw:zastosowanePodejscie", ZastosowanePodejscie, nilReason: ZastosowanePodejscie_nilreason);
            ogObiekt.AppendXmlElement("rcw:rodzajWartosci", RodzajWartosci, nilReason: RodzajWartosci_nilreason);
            ogObiekt.AppendXmlElement("rcw:dataStanuNieruchomosci", DataStanuNieruchomosci.Krotka(), nilReason: DataStanuNieruchomosci_nilreason);
            // Both reference elements are always written, in both branches.
            if (!migrateMode)
            {
                // A null object gives an empty href string. Otherwise the href is the fixed URN
                // prefix plus the object's Id.
                ogObiekt.AppendXmlElement("rcw:podstawaPrawna2", null, "xlink:href", (PodstawaPrawna2 != null ? "urn:pzgik:id:" + PodstawaPrawna2.Id : ""));
                ogObiekt.AppendXmlElement("rcw:nieruchomosc2", null, "xlink:href", (Nieruchomosc2 != null ? "urn:pzgik:id:" + Nieruchomosc2.Id : ""));
            }
            else
            {
                // With migrateMode true, the stored hrefs are copied through, and a missing
                // relation passes a null href to AppendXmlElement.
                ogObiekt.AppendXmlElement("rcw:podstawaPrawna2", null, "xlink:href", PodstawaPrawna2_relation?.Href);
                ogObiekt.AppendXmlElement("rcw:nieruchomosc2", null, "xlink:href", Nieruchomosc2_relation?.Href);
            }

            // Returns the wrapper element that base.ToXml produced, not the renamed inner element.
            return xmlElem;
        }
    }
}
