using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// Font settings for a label. Unlike KR_Etykieta, every member is required by CheckConstraints.
    /// </summary>
    public class KR_KrojPisma : IToXml
    {
        #region pola
        /// <summary>Kolor zapisany w modelu RGB.</summary
        private List<int?> kolor = new List<int?>();

        /// <summary>Czy czcionka pochylona.</summary
        private bool? kursywa;

        /// <summary>Nazwa czcionki.</summary
        private string nazwaCzcionki;

        /// <summary>Czy tekst podkreslony.</summary
        private bool? podkreslenie;

        /// <summary>Czy tekst wytłuszczony.</summary
        private bool? pogrubienie;

        /// <summary>Wysokość czcionki.</summary
        private int? wysCzcionki;

        /// <summary>
        /// Kolekcja błędów.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();

        #endregion pola

        #region własności

        /// <summary>Kolor zapisany w modelu RGB.</summary
        public List<int?> Kolor
        {
            // The setter replaces null with a new empty list, so code using this property can
            // iterate without a null check.
            get => kolor;
            set
            {
                if (value == null)
                    value = new List<int?>();
                kolor = value;
            }
        }

        /// <summary>Czy czcionka pochylona.</summary
        public bool? Kursywa { get => kursywa; set => kursywa = value; }

        /// <summary>Nazwa czcionki.</summary
        public string NazwaCzcionki { get => nazwaCzcionki; set => nazwaCzcionki = value; }

        /// <summary>Czy tekst podkreslony.</summary
        public bool? Podkreslenie { get => podkreslenie; set => podkreslenie = value; }

        /// <summary>Czy tekst wytłuszczony.</summary
        public bool? Pogrubienie { get => pogrubienie; set => pogrubienie = value; }

        /// <summary>Wysokość czcionki.</summary
        public int? WysCzcionki { get => wysCzcionki; set => wysCzcionki = value; }

        /// <summary>Kolekcja błędów.</summary>
        public List<Blad> Bledy => bledy;

        #endregion własności

        #region konstruktory

        /// <summary>
        /// Konstruktor KR_KrojPisma.
        /// </summary>
        /// <param name="kolor">Kolor zapisany w modelu RGB.</param>
        /// <param name="kursywa">Czy czcionka pochylona.</param>
        /// <param name="nazwaCzcionki">Nazwa czcionki.</param>
        /// <param name="podkreslenie">Czy tekst podkreslony.</param>
        /// <param name="pogrubienie">Czy tekst wytłuszczony.</param>
        /// <param name="wysCzcionki">Wysokość czcionki.</param>
        public KR_KrojPisma(
            List<int?> kolor,
            bool? kursywa,
            string nazwaCzcionki,
            bool? podkreslenie,
            bool? pogrubienie,
            int? wysCzcionki)
        {
            // The constructor stores the list as given, bypassing the Kolor setter, so kolor may
            // be null after this call.
            this.kolor = kolor;
            this.kursywa = kursywa;
            this.nazwaCzcionki = nazwaCzcionki;
            this.podkreslenie = podkreslenie;
            this.pogrubienie = pogrubienie;
            this.wysCzcionki = wysCzcionki;
        }

        #endregion konstruktory

        #region Generated Code

        /// <summary>
        /// Tworzy obiekt KR_KrojPisma na podstawie danych z pliku XML w tekście wejściowym, zgodnie z regułami określonymi w schemacie.
        /// </summary>
        /// <param name="xmlElement">Wejściowy element XML.</param>
        /// <param name="bledy">Kolekcja wszystkich błędów.</param>
        public KR_KrojPisma(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // One nilReason is shared by every child reader of this element, as in KR_Etykieta.
            NilReason? nilReason = default;
            foreach (var xmlChildNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlChildNode.LocalName)
                {
                    case "kolor":
                        // Each kolor element appends one component, so the colour is built from
                        // repeated elements in document order, for example three elements for R, G
                        // and B. A component that could not be read is still added as null, so the
                        // count used by CheckConstraints stays correct.
                        this.kolor.Add(xmlChildNode.GetIntFromXml(ref nilReason, ref bledy));
                        break;

                    case "kursywa":
                        this.kursywa = xmlChildNode.GetBoolFromXml(ref nilReason, ref bledy);
                        break;

                    case "nazwaCzcionki":
                        this.nazwaCzcionki = xmlChildNode.GetStringFromXml(ref nilReason, ref bledy);
                        break;

                    case "podkreslenie":
                        this.podkreslenie = xmlChildNode.GetBoolFromXml(ref nilReason, ref bledy);
                        break;

                    case "pogrubienie":
                        this.pogrubienie = xmlChildNode.GetBoolFromXml(ref nilReason, ref bledy);
                        break;

                    case "wysCzcionki":
                        this.wysCzcionki = xmlChildNode.GetIntFromXml(ref nilReason, ref bledy);
                        break;

                    default:
                        // An unknown child element is reported with error 10089 and skipped;
                        // reading continues.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10089), this, "KR_KrojPisma", xmlChildNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Sprawdza ograniczenia dla obiektu KR_KrojPisma zgodnie z regułami określonymi w schemacie.
        /// </summary>
        /// <param name="xml">Czy element jest composition? composition jest traktowane jako aggregation w UML.</param>
        /// <returns>Lista błędów</returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            var msg = new List<Blad>();
            // Each required member that is missing gives its own error code, from 10090 to 10095,
            // so one object can report several problems at once.
            if (this.kolor == null)
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10090), this, "kolor", ""));
            if (this.kursywa == null)
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10091), this, "kursywa", ""));
            if (this.nazwaCzcionki is null)
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10092), this, "nazwaCzcionki", ""));
            if (this.podkreslenie == null)
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10093), this, "podkreslenie", ""));
            if (this.pogrubienie == null)
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10094), this, "pogrubienie", ""));
            if (this.wysCzcionki == null)
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10095), this, "wysCzcionki", ""));
            // The colour must have 3 or 4 components, for example RGB or RGB plus one more. The
            // actual count is passed as the error detail. This check is skipped when kolor is null
            // because that case is already reported by 10090.
            if (this.kolor != null && (this.kolor.Count < 3 || this.kolor.Count > 4))
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10096), this, "kolor", this.kolor.Count.ToString()));
            // An empty font name is reported separately from a missing one: null gives 10092,
            // while "" gives 10097.
            if (this.nazwaCzcionki is string t1 && t1 == "")
                msg.Add(new Blad(KatalogBledow.BladKatalogowy(10097), this, "nazwaCzcionki", ""));
            return msg;
        }

        /// <summary>
        /// Tworzy element XML dla obiektu KR_KrojPisma zgodnie z regułami określonymi w schemacie.
        /// </summary>
        /// <param name="xmlDocument">Dokument XML wewnątrz którego będzie tworzony element.</param>
        /// <param name="migrateMode">Czy aktywowac tryb migracji. W trybie migracji pomijane są pola wyliczane.</param>
        /// <returns>Element XmlElement.</returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Unlike KR_Etykieta, every scalar child is written even when null, in the order
            // nazwaCzcionki, wysCzcionki, pogrubienie, kursywa, podkreslenie, then kolor.
            var xmlElement = xmlDocument.CreateElement("bt", "KR_KrojPisma", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            xmlElement.AppendXmlElement("bt:nazwaCzcionki", value: this.nazwaCzcionki);
            xmlElement.AppendXmlElement("bt:wysCzcionki", value: this.wysCzcionki);
            xmlElement.AppendXmlElement("bt:pogrubienie", value: this.pogrubienie);
            xmlElement.AppendXmlElement("bt:kursywa", value: this.kursywa);
            xmlElement.AppendXmlElement("bt:podkreslenie", value: this.podkreslenie);
            if (this.kolor != null)
                foreach (var item in this.kolor)
                    xmlElement.AppendXmlElement("bt:kolor", value: item);
            return xmlElement;
        }

        /// <summary>
        /// Values are joined without separators. For example, kolor 255,0,0, kursywa False, nazwa
        /// "Arial", podkreslenie False, pogrubienie True and wysokosc 10 give
        /// "25500FalseArialFalseTrue10".
        /// </summary>
        public override string ToString()
        {
            string tekst = "";
            if (this.Kolor != null)
            {
                foreach (var item in this.Kolor)
                {
                    tekst += item.ToString();
                }
            }
            if (this.Kursywa != null)
                tekst += this.Kursywa.ToString();
            if (this.NazwaCzcionki != null)
                tekst += this.NazwaCzcionki;
            if (this.Podkreslenie != null)
                tekst += this.Podkreslenie.ToString();
            if (this.Pogrubienie != null)
                tekst += this.Pogrubienie.ToString();
            if (this.WysCzcionki != null)
                tekst += this.WysCzcionki.ToString();
            return tekst;
        }
        #endregion Generated Code
    }
}
