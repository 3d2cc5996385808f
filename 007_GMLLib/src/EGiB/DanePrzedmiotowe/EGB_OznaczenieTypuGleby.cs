using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Klasa reprezentuje obiekt EGB_OznaczenieTypuGleby.
    /// </summary>
    public class EGB_OznaczenieTypuGleby : IToXml
    {
        /// <summary>
        /// Holds one soil classification as up to six optional categories, each stored as a
        /// nullable enum. Two categories, gruntyLesneNaTerGor and gruntyOrneNaTerGor, share the
        /// same enum type, so only the field they sit in tells them apart. Nothing stops several
        /// categories from being set at once.
        /// </summary>
        private EGB_GlebyGruntowOrnychILesnychNaTerGor? gruntyLesneNaTerGor;
        /// <summary>
        /// Kategoria gleby. Grunty leśne na terenach górskich
        /// </summary>
        public EGB_GlebyGruntowOrnychILesnychNaTerGor? GruntyLesneNaTerGor { get => gruntyLesneNaTerGor; set => gruntyLesneNaTerGor = value; }
        private EGB_GlebyGruntowLesnychNaTerNizIWyz? gruntyLesneNaTerNizIWyz;
        /// <summary>
        /// Kategoria gleby. Grunty leśne na terenach nizinnych i wyżynnych
        /// </summary>
        public EGB_GlebyGruntowLesnychNaTerNizIWyz? GruntyLesneNaTerNizIWyz { get => gruntyLesneNaTerNizIWyz; set => gruntyLesneNaTerNizIWyz = value; }
        private EGB_GlebyGruntowOrnychILesnychNaTerGor? gruntyOrneNaTerGor;
        /// <summary>
        /// Kategoria gleby. Grunty orne na terenach górskich
        /// </summary>
        public EGB_GlebyGruntowOrnychILesnychNaTerGor? GruntyOrneNaTerGor { get => gruntyOrneNaTerGor; set => gruntyOrneNaTerGor = value; }
        private EGB_GlebyGruntowOrnychNaTerNizIWyz? gruntyOrneNaTerNizIWyz;
        /// <summary>
        /// Kategoria gleby. Grunty orne na terenach nizinnych i wyżynnych
        /// </summary>
        public EGB_GlebyGruntowOrnychNaTerNizIWyz? GruntyOrneNaTerNizIWyz { get => gruntyOrneNaTerNizIWyz; set => gruntyOrneNaTerNizIWyz = value; }
        private EGB_GlebyLakIPsNaTerGor? lakiIPsNaTerGor;
        /// <summary>
        /// Kategoria gleby. Łąki i pastwiska na terenach górskich
        /// </summary>
        public EGB_GlebyLakIPsNaTerGor? LakiIPsNaTerGor { get => lakiIPsNaTerGor; set => lakiIPsNaTerGor = value; }
        private EGB_GlebyLakIPsNaTerNizIWyz? lakiIPsNaTerNizIWyz;
        /// <summary>
        /// Kategoria gleby. Łąki i pastwiska na terenach nizinnych i wyżynnych
        /// </summary>
        public EGB_GlebyLakIPsNaTerNizIWyz? LakiIPsNaTerNizIWyz { get => lakiIPsNaTerNizIWyz; set => lakiIPsNaTerNizIWyz = value; }
        /// <summary>
        /// Pole używane do przenoszenia błędów powstałych w masowym imporcie.
        /// </summary>
        public List<Blad> Bledy => bledy;
        List<Blad> bledy = new List<Blad>();


        /// <summary>
        /// Konstruktor obiektu EGB_OznaczenieTypuGleby.
        /// </summary>
        /// <param name="gruntyLesneNaTerGor">
        /// Opcjonalny parametr. <br></br>
        /// Kategoria gleby. Grunty leśne na terenach górskich
        /// </param>
        /// <param name="gruntyLesneNaTerNizIWyz">
        /// Opcjonalny parametr. <br></br>
        /// Kategoria gleby. Grunty leśne na terenach nizinnych i wyżynnych
        /// </param>
        /// <param name="gruntyOrneNaTerGor">
        /// Opcjonalny parametr. <br></br>
        /// Kategoria gleby. Grunty orne na terenach górskich
        /// </param>
        /// <param name="gruntyOrneNaTerNizIWyz">
        /// Opcjonalny parametr. <br></br>
        /// Kategoria gleby. Grunty orne na terenach nizinnych i wyżynnych
        /// </param>
        /// <param name="lakiIPsNaTerGor">
        /// Opcjonalny parametr. <br></br>
        /// Kategoria gleby. Łąki i pastwiska na terenach górskich
        /// </param>
        /// <param name="lakiIPsNaTerNizIWyz">
        /// Opcjonalny parametr. <br></br>
        /// Kategoria gleby. Łąki i pastwiska na terenach nizinnych i wyżynnych
        /// </param>
        public EGB_OznaczenieTypuGleby(EGB_GlebyGruntowOrnychILesnychNaTerGor? gruntyLesneNaTerGor = null, EGB_GlebyGruntowLesnychNaTerNizIWyz? gruntyLesneNaTerNizIWyz = null, EGB_GlebyGruntowOrnychILesnychNaTerGor? gruntyOrneNaTerGor = null, EGB_GlebyGruntowOrnychNaTerNizIWyz? gruntyOrneNaTerNizIWyz = null, EGB_GlebyLakIPsNaTerGor? lakiIPsNaTerGor = null, EGB_GlebyLakIPsNaTerNizIWyz? lakiIPsNaTerNizIWyz = null)
        {
            this.gruntyLesneNaTerGor = gruntyLesneNaTerGor;
            this.gruntyLesneNaTerNizIWyz = gruntyLesneNaTerNizIWyz;
            this.gruntyOrneNaTerGor = gruntyOrneNaTerGor;
            this.gruntyOrneNaTerNizIWyz = gruntyOrneNaTerNizIWyz;
            this.lakiIPsNaTerGor = lakiIPsNaTerGor;
            this.lakiIPsNaTerNizIWyz = lakiIPsNaTerNizIWyz;
        }

        /// <summary>
        /// Konstruktor do tworzenia obiektów klasy EGB_OznaczenieTypuGleby na podstawie XmlElement
        /// </summary>
        /// <param name="xmlElement">
        /// Element XML z danymi.
        /// </param>
        /// <param name="bledy">
        /// Lista błędów występujących podczas tworzenia obiektu
        /// </param>
        public EGB_OznaczenieTypuGleby(XmlElement xmlElement, ref NilReason? nilReason, ref List<Blad> bledy)
        {
            List<Blad> bledyKonstruktora = new List<Blad>();

            // If the element carries a nil reason, no children are read and every category stays
            // null. Only the nil reason reaches the caller, through the ref parameter.
            nilReason = Extension.GetNilReasonAttributeFromXml(xmlElement, ref bledyKonstruktora);

            if (nilReason == null)
            {
                NilReason? nilReason_;
                nilReason_ = null;
                // The element passed in is expected to wrap a single child named
                // EGB_OznaczenieTypuGleby, and the categories are that child's children. ToXml
                // produces only the inner element, so the caller supplies the wrapper.
                foreach (var elem in xmlElement.ChildNodes.OfType<XmlElement>())
                {
                    switch (elem.LocalName)
                    {
                        case "EGB_OznaczenieTypuGleby":
                            foreach (var elem2 in elem.ChildNodes.OfType<XmlElement>())
                            {
                                switch (elem2.LocalName)
                                {
                                    case "gruntyLesneNaTerGor":
                                        // Each category has its own error code, 33013 to 33018,
                                        // and its errors go to this.bledy rather than the caller's
                                        // list. nilReason_ is shared by all six reads and is not
                                        // kept afterwards, so a nil reason on a single category is
                                        // dropped.
                                        gruntyLesneNaTerGor = (EGB_GlebyGruntowOrnychILesnychNaTerGor?)Extension.GetEnumByValueFromXml<EGB_GlebyGruntowOrnychILesnychNaTerGor>(elem2, ref nilReason_, ref this.bledy, 33013, this, "gruntyLesneNaTerGor");
                                        break;
                                    case "gruntyLesneNaTerNizIWyz":
                                        gruntyLesneNaTerNizIWyz = (EGB_GlebyGruntowLesnychNaTerNizIWyz?)Extension.GetEnumByValueFromXml<EGB_GlebyGruntowLesnychNaTerNizIWyz>(elem2, ref nilReason_, ref this.bledy, 33014, this, "gruntyLesneNaTerNizIWyz");
                                        break;
                                    case "gruntyOrneNaTerGor":
                                        gruntyOrneNaTerGor = (EGB_GlebyGruntowOrnychILesnychNaTerGor?)Extension.GetEnumByValueFromXml<EGB_GlebyGruntowOrnychILesnychNaTerGor>(elem2, ref nilReason_, ref this.bledy, 33015, this, "gruntyOrneNaTerGor");
                                        break;
                                    case "gruntyOrneNaTerNizIWyz":
                                        gruntyOrneNaTerNizIWyz = (EGB_GlebyGruntowOrnychNaTerNizIWyz?)Extension.GetEnumByValueFromXml<EGB_GlebyGruntowOrnychNaTerNizIWyz>(elem2, ref nilReason_, ref this.bledy, 33016, this, "gruntyOrneNaTerNizIWyz");
                                        break;
                                    case "lakiIPsNaTerGor":
                                        lakiIPsNaTerGor = (EGB_GlebyLakIPsNaTerGor?)Extension.GetEnumByValueFromXml<EGB_GlebyLakIPsNaTerGor>(elem2, ref nilReason_, ref this.bledy, 33017, this, "lakiIPsNaTerGor");
                                        break;
                                    case "lakiIPsNaTerNizIWyz":
                                        lakiIPsNaTerNizIWyz = (EGB_GlebyLakIPsNaTerNizIWyz?)Extension.GetEnumByValueFromXml<EGB_GlebyLakIPsNaTerNizIWyz>(elem2, ref nilReason_, ref this.bledy, 33018, this, "lakiIPsNaTerNizIWyz");
                                        break;
                                    default:
                                        // Unknown elements at either level are reported with 33020
                                        // and skipped. They go straight into the caller's list, so
                                        // in that list they come before the value errors copied at
                                        // the end.
                                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33020), this, "EGB_KonturKlasyfikacyjny", elem2.Name));
                                        break;
                                }
                            }
                            break;
                        default:
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33020), this, "EGB_KonturKlasyfikacyjny", elem.Name));
                            break;
                    }
                }
            }

            // Value errors stay on the object through Bledy and are also copied to the caller, so
            // they appear in both lists. After an early nil reason this.bledy is empty and nothing
            // is added.
            bledy.AddRange(this.bledy);
        }

        /// <summary>
        /// Sprawdza poprawność danych w obiekcie.
        /// </summary>
        /// <param name="xml">Wartość true oznacza, że dane przygotowywane są do zapisu w xml.</param>
        /// <returns>
        /// Lista błędów.
        /// </returns>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            // Returns a new empty list on every call. Errors gathered while reading from XML are
            // available only through Bledy.
            return new List<Blad>();
        }

        /// <summary>
        /// Metoda pozwalająca na uzyskanie struktury XmlElement zawierającej dane pobrane z obiektu.
        /// </summary>
        /// <param name="xmlDocument"> Element XML, z którego skorzystane zostanie wygenerowanie struktury.</param>
        /// <param name="migrateMode"> Domyślnie false. Ustawiony na true powoduje umieszczenie w XML danych nieprawidłowych (do poprawy przy migarcji)</param>
        /// <returns>
        /// Struktura XmlElement zawierająca dane.
        /// </returns>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlRoot = xmlDocument.CreateElement("egb", "EGB_OznaczenieTypuGleby", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // A null category is left out of the output, not written as nil. Every non-null
            // category is written, in this fixed order, whatever the others hold.
            if(gruntyLesneNaTerGor != null)
                xmlRoot.AppendXmlElement("egb:gruntyLesneNaTerGor", Dictionaries.GetValue(gruntyLesneNaTerGor));
            if(gruntyLesneNaTerNizIWyz != null)
                xmlRoot.AppendXmlElement("egb:gruntyLesneNaTerNizIWyz", Dictionaries.GetValue(gruntyLesneNaTerNizIWyz));
            if(gruntyOrneNaTerGor != null)
                xmlRoot.AppendXmlElement("egb:gruntyOrneNaTerGor", Dictionaries.GetValue(gruntyOrneNaTerGor));
            if(gruntyOrneNaTerNizIWyz != null)
                xmlRoot.AppendXmlElement("egb:gruntyOrneNaTerNizIWyz", Dictionaries.GetValue(gruntyOrneNaTerNizIWyz));
            if (lakiIPsNaTerGor != null)
                xmlRoot.AppendXmlElement("egb:lakiIPsNaTerGor", Dictionaries.GetValue(lakiIPsNaTerGor));
            if (lakiIPsNaTerNizIWyz != null)
                xmlRoot.AppendXmlElement("egb:lakiIPsNaTerNizIWyz", Dictionaries.GetValue(lakiIPsNaTerNizIWyz));

            return xmlRoot;
        }
        /// <summary>
        /// Zwraca tekstową reprezentację obiektu.
        /// </summary>
        /// <returns>
        /// Tekst.
        /// </returns>
        public override string ToString()
        {
            string napis = "";
            // Only the first non-null category in this order is shown, even when several are set.
            // Gives an empty string when all are null.
            if (GruntyLesneNaTerGor != null)
                napis += Dictionaries.GetValue(GruntyLesneNaTerGor);
            else if (GruntyLesneNaTerNizIWyz != null)
                napis += Dictionaries.GetValue(GruntyLesneNaTerNizIWyz);
            else if (GruntyOrneNaTerGor != null)
                napis += Dictionaries.GetValue(GruntyOrneNaTerGor);
            else if (GruntyOrneNaTerNizIWyz != null)
                napis += Dictionaries.GetValue(GruntyOrneNaTerNizIWyz);
            else if (LakiIPsNaTerGor != null)
                napis += Dictionaries.GetValue(LakiIPsNaTerGor);
            else if (LakiIPsNaTerNizIWyz != null)
                napis += Dictionaries.GetValue(LakiIPsNaTerNizIWyz);
            return napis;
        }
    }
}
