/*
 * Holds the lifecycle span of an object version as an optional start and an optional end time. It
 * reads both from an XML element, checks them, and writes them back as a bt:BT_CyklZyciaInfo
 * element. Parse-time errors go into the instance's own Bledy list and are also copied into the
 * caller's list. CheckConstraints builds a new list on each call, so checking does not touch
 * Bledy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    ///     Typ informacji wspomagającej określenie cyklu życia danego obiektu
    /// </summary>
    public class BT_CyklZyciaInfo: IToXml
    {
        /// <summary>
        /// Both ends are nullable. CheckConstraints requires only the start, and compares the two
        /// only when both are set.
        /// </summary>
        protected DateTime? koniecWersjiObiektu;
        protected DateTime? poczatekWersjiObiektu;

        /// <summary>
        /// A null DateTime? turns into an empty string, so an open-ended version yields the start
        /// text followed by "; " and nothing after it. The same string is returned by ToString.
        /// </summary>
        public string Id => PoczatekWersjiObiektu.ToString() + "; " + KoniecWersjiObiektu.ToString();

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu koniecWersjiObiektu typu DateTime? klasy BT_CyklZyciaInfo
        /// </summary>
        public DateTime? KoniecWersjiObiektu
        {
            get { return koniecWersjiObiektu; }
            set { koniecWersjiObiektu = value; }
        }

        /// <summary>
        ///     Właściwość, która określa wartość atrybutu poczatekWersjiObiektu typu DateTime? klasy BT_CyklZyciaInfo
        /// </summary>
        public DateTime? PoczatekWersjiObiektu
        {
            get { return poczatekWersjiObiektu; }
            set { poczatekWersjiObiektu = value; }
        }
        /// <summary>
        /// Collects problems found while parsing XML. Only the constructors fill it;
        /// CheckConstraints returns its findings separately.
        /// </summary>
        protected List<Blad> bledy = new List<Blad>();
        public List<Blad> Bledy
        {
            get { return bledy; }
        }

        /// <summary>
        ///     Konstruktor domyśly potrzebny przy dziedziczeniu
        /// </summary>
        public BT_CyklZyciaInfo()
        {
        }
        /// <summary>
        ///     Konstruktor klasy z podanymi parametrami poczatekWersjiObiektu i koniecWersjiObiektu
        /// </summary>
        public BT_CyklZyciaInfo(DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu = null)
        {
            this.poczatekWersjiObiektu = poczatekWersjiObiektu;
            this.koniecWersjiObiektu = koniecWersjiObiektu;
        }

        #region XML
        /// <summary>
        /// Looks for a wrapping BT_CyklZyciaInfo child and reads poczatekWersjiObiektu and
        /// koniecWersjiObiektu from inside it. Each unexpected name is recorded as an error and the
        /// loop goes on, so one bad child does not stop parsing.
        /// </summary>
        public BT_CyklZyciaInfo(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nil = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "BT_CyklZyciaInfo":
                        foreach (XmlElement element2 in element.ChildNodes.OfType<XmlElement>())
                            switch (element2.LocalName)
                            {
                                case "poczatekWersjiObiektu":
                                    // If the same date element appears twice, the later one
                                    // overwrites the earlier value.
                                    poczatekWersjiObiektu = Extension.GetDateTimeFromXml(element2, ref nil,
                                        ref this.bledy);
                                    break;
                                case "koniecWersjiObiektu":
                                    koniecWersjiObiektu = Extension.GetDateTimeFromXml(element2, ref nil,
                                        ref this.bledy);
                                    break;
                                default:
                                    // Catalogue entry 10078 is used for an unknown element inside
                                    // the wrapper. Entry 10079 below is used for an unknown
                                    // element at the outer level.
                                    this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10078), this, "BT_CyklZyciaInfo",
                                        element2.Name));
                                    break;
                            }
                        break;
                    default:
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10079), this, "BT_CyklZyciaInfo",
                            element.Name));
                        break;
                }
            }
            // Errors are gathered in the instance first and then appended to the caller's list, so
            // both lists end up holding the same Blad objects.
            bledy.AddRange(this.bledy);
        }

        /// <summary>
        /// The xml flag is not read here. It is part of the shared signature used by the other
        /// CheckConstraints overrides.
        /// </summary>
        public List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            if (!poczatekWersjiObiektu.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10080), this, "poczatekWersjiObiektu", ""));
            // Equal times are allowed. Only an end strictly earlier than the start is reported;
            // for example, a start at 12:00 with an end at 09:00 on the same day adds entry 10081.
            if (poczatekWersjiObiektu.HasValue && koniecWersjiObiektu.HasValue &&
                (koniecWersjiObiektu < poczatekWersjiObiektu))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10081), this, "koniecWersjiObiektu",
                    koniecWersjiObiektu.ToString()));

            return bledy;
        }
        /// <summary>
        /// The start element is always appended, even when it is null. The end is written only when
        /// it has a value, and it goes through Extension.Krotka before it is appended.
        /// </summary>
        public virtual XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var element = xmlDocument.CreateElement("bt", "BT_CyklZyciaInfo",
                "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            element.AppendXmlElement("bt:poczatekWersjiObiektu", poczatekWersjiObiektu);
            if (koniecWersjiObiektu.HasValue)
                element.AppendXmlElement("bt:koniecWersjiObiektu", Extension.Krotka(koniecWersjiObiektu));
            return element;
        }
        #endregion XML

        /// <summary>
        ///     Wbudowana metoda służąca prezentacji tekstu. Override służy ustawieniu poczatekWersjiObiektu +; + koniecWersjiObiektu jako domyślnej treści wyświetlanej.
        /// </summary>
        public override string ToString()
        {
            return Id;
        }
    }
}
