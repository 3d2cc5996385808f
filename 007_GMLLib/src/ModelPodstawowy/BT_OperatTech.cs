/*
 * Holds a technical survey record ("operat") and moves it between XML and objects. It can be built
 * from values or from an XML element. In the XML case, each child element is matched by local name
 * and fills one field, and problems are added to the inherited `bledy` list. CheckConstraints
 * reads the same fields to report missing or empty properties and checks each nested BT_Zbior.
 * ToXml depends on base.ToXml producing a `gml:Obiekt` element. It renames that element and
 * appends the children in a fixed order, which becomes the element order in the output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>Ewidencja zmian w bazie danych EGiB i GESUT (BT_OperatTech)</summary>
    public class BT_OperatTech : FeatureMember, IToXml
    {
        /// <summary>Data powstania obiektu.</summary>
        protected DateTime? dataUtworzenia;

        /// <summary>element pusty</summary>
        protected XmlElement metadane;

        /// <summary>źródło referencji (nie używane)</summary>
        protected XmlElement wykonawca;

        /// <summary>Obszar geograficzny, którego dotyczyło zgłoszenie</summary>
        protected GML.Geometry.LinearRing zasiegRoboty;

        /// <summary>Źródło referencji (nie używane)</summary>
        protected String idZgloszenia;

        /// <summary>Źródło referencji (nie używane)</summary>
        protected NilReason? idZgloszenia_nilReason;

        /// <summary>źródło referencji (nie używane)</summary>
        protected XmlElement zleceniodawca;

        /// <summary>Źródło referencji (nie używane)</summary>
        protected NilReason? zleceniodawca_nilReason;

        public override String Id
        {
            // The identity is the plain GML id, with no IIP identifier involved.
            get { return GmlId; }
        }

        public override String Href
        {
            get
            {
                // Example: a gmlId of "op1" gives the Href "urn:pzgik:id:op1".
                return "urn:pzgik:id:" + Id;
            }
        }


        /// <summary>Data powstania obiektu.</summary>
        public DateTime? DataUtworzenia
        {
            get { return dataUtworzenia; }
            set { dataUtworzenia = value; }
        }

        /// <summary>Identyfikatory opracowania.</summary>
        protected List<String> idOpracowania = new List<String>();
        public List<String> IdOpracowania
        {
            get { return idOpracowania; }
            set { idOpracowania = value; }
        }

        /// <summary>element pusty</summary>
        public XmlElement Metadane
        {
            get { return metadane; }
            set { metadane = value; }
        }

        /// <summary>Bazy danych, których dotyczy operat.</summary>
        protected List<BT_Baza?> odniesienieDoBazy = new List<BT_Baza?>();
        public List<BT_Baza?> OdniesienieDoBazy
        {
            get { return odniesienieDoBazy; }
            set { odniesienieDoBazy = value; }
        }
        /// <summary>Źródło referencji (nie używane)</summary>
        public XmlElement Wykonawca
        {
            get { return wykonawca; }
            set { wykonawca = value; }
        }

        /// <summary>Obszar geograficzny, którego dotyczyło zgłoszenie</summary>
        public GMLLib.GML.Geometry.LinearRing ZasiegRoboty
        {
            get { return zasiegRoboty; }
            set { zasiegRoboty = value; }
        }


        /// <summary>Adres zasobu sieciowego</summary>
        protected List<XmlElement> zasobSieciowy = new List<XmlElement>();
        public List<XmlElement> ZasobSieciowy
        {
            get { return zasobSieciowy; }
            // A null assignment is turned into an empty list, so ToXml can read
            // `zasobSieciowy.Count` with no null check. The other list setters in this class store
            // null as given.
            set { zasobSieciowy = value ?? new List<XmlElement>(); }
        }

        /// <summary>Źródło referencji (nie używane)</summary>
        public String IdZgloszenia
        {
            get { return idZgloszenia; }
            set { idZgloszenia = value; }
        }

        /// <summary>Źródło referencji (nie używane)</summary>
        public NilReason? IdZgloszenia_nilReason
        {
            get { return idZgloszenia_nilReason; }
            set { idZgloszenia_nilReason = value; }
        }

        /// <summary>Źródło referencji (nie używane)</summary>
        public XmlElement Zleceniodawca
        {
            get { return zleceniodawca; }
            set { zleceniodawca = value; }
        }

        /// <summary>Źródło referencji (nie używane)</summary>
        public NilReason? Zleceniodawca_nilReason
        {
            get { return zleceniodawca_nilReason; }
            set { zleceniodawca_nilReason = value; }
        }


        /// <summary>
        /// Has no public property, so it is filled only by the constructors. CheckConstraints
        /// validates each entry and ToXml writes each entry.
        /// </summary>
        protected List<BT_Zbior> zawartosc = new List<BT_Zbior>();

        #region Konstruktor
        /// <summary>Konstruktor</summary>
        /// <param name="dataUtworzenia">Data powstania obiektu.</param>
        /// <param name="idOpracowania">Identyfikatory opracowania.</param>
        /// <param name="metadane">element pusty</param>
        /// <param name="odniesienieDoBazy">Bazy danych, których dotyczy operat.</param>
        /// <param name="wykonawca">Źródło referencji (nie używane)</param>
        /// <param name="zasiegRoboty">Obszar geograficzny, którego dotyczyło zgłoszenie</param>
        /// <param name="idZgloszenia">Źródło referencji (nie używane)</param>
        /// <param name="zleceniodawca">Źródło referencji (nie używane)</param>
        /// <param name="zasobSieciowy">Adres zasobu sieciowego</param>
        public BT_OperatTech(DateTime? dataUtworzenia, List<String> idOpracowania, XmlElement metadane, List<BT_Baza?> odniesienieDoBazy, XmlElement wykonawca, GML.Geometry.LinearRing zasiegRoboty, List<BT_Zbior> zawartosc, String idZgloszenia, NilReason? idZgloszenia_nilReason, XmlElement zleceniodawca, NilReason? zleceniodawca_nilReason, List<XmlElement> zasobSieciowy = null)
        {
            this.dataUtworzenia = dataUtworzenia;
            // A null argument leaves the field initializer's empty list in place, so after this
            // constructor the lists are empty rather than null. CheckConstraints then reports them
            // as empty (22204, 22206, 22209).
            if (idOpracowania != null) this.idOpracowania = idOpracowania;
            this.metadane = metadane;
            if (odniesienieDoBazy != null) this.odniesienieDoBazy = odniesienieDoBazy;
            this.wykonawca = wykonawca;
            this.zasiegRoboty = zasiegRoboty;
            if (zawartosc != null) this.zawartosc = zawartosc;
            this.idZgloszenia = idZgloszenia;
            this.idZgloszenia_nilReason = idZgloszenia_nilReason;
            this.zleceniodawca_nilReason = zleceniodawca_nilReason;
            this.zleceniodawca = zleceniodawca;
            if (zasobSieciowy != null) this.zasobSieciowy = zasobSieciowy;
        }


        /// <summary>Konstruktor z XmlElement</summary>
        public BT_OperatTech(XmlElement xmlElement)
            : base(xmlElement)
        {
            // One local nil reason is passed by reference to most helper calls. `idZgloszenia` is
            // read into its own field instead, so its nil reason survives for CheckConstraints and
            // ToXml.
            NilReason? nilReason = null;

            // Only element children are visited. A repeated element of a single-valued property
            // overwrites the earlier one, while a repeated list property appends another entry.
            foreach (XmlElement xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.LocalName)
                {
                    case "dataUtworzenia":
                        dataUtworzenia = xmlNode.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "idOpracowania":
                        idOpracowania.Add(xmlNode.GetStringFromXml(ref nilReason, ref bledy));
                        break;
                    case "metadane":
                        // Only the last element child is kept. If `metadane` has no element child,
                        // the field stays null and CheckConstraints reports 22205.
                        foreach (XmlElement x in xmlNode.ChildNodes.OfType<XmlElement>())
                            metadane = x;
                        break;
                    case "odniesienieDoBazy":
                        // The text is read first, and an enum parse is attempted only when that
                        // text is non-empty. An empty `odniesienieDoBazy` element therefore adds
                        // no entry, and 22200 is the error code handed to the enum parser.
                        if (!String.IsNullOrEmpty(xmlNode.GetStringFromXml(ref nilReason, ref bledy)))
                            odniesienieDoBazy.Add(xmlNode.GetEnumByValueFromXml<BT_Baza>(ref nilReason, ref bledy, 22200, this, "odniesienieDoBazy"));
                        break;
                    case "wykonawca":
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                            wykonawca = bledaNazwa;
                        break;
                    case "zasiegRoboty":
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                        {
                            // The comparison uses the prefixed name, so a ring written under
                            // another prefix is reported as 22201. If several rings appear, the
                            // last one is kept.
                            if (bledaNazwa.Name == "gml:LinearRing")
                                zasiegRoboty = new GML.Geometry.LinearRing(bledaNazwa, ref nilReason, ref bledy, true, true, true);
                            else
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22201), this, "zasiegRoboty", bledaNazwa.Name));
                        }
                        break;
                    case "zasobSieciowy":
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                            zasobSieciowy.Add(bledaNazwa);
                        break;
                    case "zawartosc":
                        // Each `zawartosc` element becomes one BT_Zbior, so two such elements give
                        // two entries.
                        zawartosc.Add(new BT_Zbior(xmlNode, ref bledy));
                        break;
                    case "idZgloszenia":
                        idZgloszenia = xmlNode.GetStringFromXml(ref idZgloszenia_nilReason, ref bledy);
                        break;
                    case "zleceniodawca":
                        // The nil-reason reader gets a list of its own. Anything it adds there is
                        // not copied into `bledy`.
                        List<Blad> bledaNazwa2 = new List<Blad>();
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                        {
                            zleceniodawca_nilReason = bledaNazwa.GetNilReasonAttributeFromXml(ref bledaNazwa2);
                            // The child element is stored, and it is set only when at least one
                            // child element exists.
                            zleceniodawca = bledaNazwa;
                        }
                        break;
                    default:
                        // An unmatched child is reported as 22202 with its qualified name, and
                        // parsing continues with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22202), this, "BT_OperatTech", xmlNode.Name));
                        break;
                }
            }
        }
        #endregion


        #region CheckContraints
        /// <summary>Sprawdza ograniczenia na elementach będących właściwościami tego obiektu, oraz na wielkrotności składowych.
        /// </summary>
        /// <returns>Lista zawierająca błędy (naruszenia ograniczeń) albo listę pustą.</returns>
        public override List<Blad> CheckConstraints(Boolean xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            // Errors from the base are listed first, then those from the nested BT_Zbior sets,
            // then this object's own property checks.
            bledy.AddRange(base.CheckConstraints(xml));

            // Składowe
            if (zawartosc != null)
            {
                foreach (BT_Zbior x in zawartosc)
                    bledy.AddRange(x.CheckConstraints(xml));
            }

            // Właściwości
            if (dataUtworzenia == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22203), this, "dataUtworzenia", ""));
            // Each required property adds its own error, so an object built with all nulls gets
            // 22203 through 22209.
            if (idOpracowania == null || idOpracowania.Count == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22204), this, "idOpracowania", ""));
            if (metadane == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22205), this, "metadane", ""));
            if (odniesienieDoBazy == null || odniesienieDoBazy.Count == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22206), this, "odniesienieDoBazy", ""));
            if (wykonawca == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22207), this, "wykonawca", ""));
            if (zasiegRoboty == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22208), this, "zasiegRoboty", ""));
            if (zawartosc == null || zawartosc.Count == 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22209), this, "zawartosc", ""));
            // `idZgloszenia` and `zleceniodawca` may be missing only when a nil reason is set. An
            // error is raised only when both the value and the nil reason are absent.
            if (idZgloszenia == null && !idZgloszenia_nilReason.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22210), this, "idZgloszenia", "null"));
            if (zleceniodawca == null && !zleceniodawca_nilReason.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22211), this, "zleceniodawca", "null"));

            // An empty string is not null, so it passes the check above. It is reported separately
            // as 22212, even when a nil reason is present.
            if (idZgloszenia != null && idZgloszenia == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22212), this, "idZgloszenia", ""));

            // Each empty id is reported on its own. Example: ["a", "", ""] adds two 22213 errors.
            foreach (String id in idOpracowania)
                if (id == String.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(22213), this, "idOpracowania", ""));

            return bledy;
        }
        #endregion

        #region Migracja

        public override XmlElement ToXml(XmlDocument xmlDocument, Boolean migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);

            // The first `gml:Obiekt` in the base output is renamed. RenameNode returns the
            // replacing node, so appending continues on that returned node, while the outer
            // element from the base is what gets returned.
            XmlElement node = (XmlElement)xmlElement.GetElementsByTagName("gml:Obiekt")[0];
            node = (XmlElement)node.RenameNode("bt:BT_OperatTech", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            // The order of these appends fixes the child order in the written element.
            node.AppendXmlElement("bt:dataUtworzenia", dataUtworzenia.Krotka());
            // An empty or null list writes one empty `bt:idOpracowania` element, so the element is
            // still present. The same applies to `odniesienieDoBazy` below.
            if (idOpracowania != null && idOpracowania.Count > 0)
            {
                foreach (String x in idOpracowania)
                    node.AppendXmlElement("bt:idOpracowania", x);
            }
            else
                node.AppendXmlElement("bt:idOpracowania");
            node.AppendXmlElement("bt:metadane", metadane);
            if (odniesienieDoBazy != null && odniesienieDoBazy.Count > 0)
            {
                foreach (BT_Baza? x in odniesienieDoBazy)
                    node.AppendXmlElement("bt:odniesienieDoBazy", Dictionaries.GetValue(x));
            }
            else
                node.AppendXmlElement("bt:odniesienieDoBazy");
            node.AppendXmlElement("bt:wykonawca", wykonawca);
            node.AppendXmlElement("bt:zasiegRoboty", zasiegRoboty);
            // `zasobSieciowy` and `zawartosc` are written only when non-empty, so an empty list
            // leaves no placeholder element, unlike `idOpracowania`.
            if (zasobSieciowy.Count > 0)
            {
                foreach (XmlElement xmlNode in zasobSieciowy.ToArray())
                    node.AppendXmlElement("bt:zasobSieciowy", xmlNode);
            }
            if (zawartosc.Count > 0)
            {
                foreach (BT_Zbior xmlNode in zawartosc)
                    node.AppendXmlElement("bt:zawartosc", xmlNode);
            }
            // The nil reason is passed together with the value, so a null `idZgloszenia` can still
            // be written along with its reason.
            node.AppendXmlElement("bt:idZgloszenia", idZgloszenia, null, null, null, null, idZgloszenia_nilReason);
            node.AppendXmlElement("bt:zleceniodawca", zleceniodawca, null, null, null, null, zleceniodawca_nilReason);

            return xmlElement;
        }

        #endregion

        #region Reszta
        public override String ToString()
        {
            // The string form is `idZgloszenia`, which can be null when only a nil reason was
            // read.
            return idZgloszenia;
        }
        #endregion // Reszta    
    }
}
