using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>
    /// Stanowi nadklasę dla wszystkich obiektów przestrzennych.
    /// </summary>
    public abstract class BT_ObiektPrzestrzenny : GML.FeatureMember, GML.IObiektPrzestrzenny
    {
        #region Zmienne protected
        /// <summary>
        /// Lista właściwości zbior typu BT_ZbiorDanychPrzestrzennych z przestrzeni "urn:geoportal.gov.pl:pzgik:1.0"
        /// Powiązanie obiektu z jego zbiorem danych przestrzennych.
        /// </summary>
        protected List<BT_ZbiorDanychPrzestrzennych> zbior = new List<BT_ZbiorDanychPrzestrzennych>();
        /// <summary>
        /// Lista właściwości zbior typu BT_ZbiorDanychPrzestrzennych z przestrzeni "urn:geoportal.gov.pl:pzgik:1.0"
        /// Powiązanie obiektu z jego zbiorem danych przestrzennych.
        /// </summary>
        protected List<Relation> zbior_relation = new List<Relation>();
        /// <summary>
        /// Właściwość identyfikator typu Idnetyfikator z przestrzeni "urn:geoportal.gov.pl:pzgik:1.0"
        /// Właściwość ta poprzez wzorzec polimorficzny może przyjmować wartość głównego identyfikatora obiektu IIP lub identyfikatora IIP z instytucji zewnętrznej
        /// </summary>
        protected Identifier identifier;
        #endregion

        #region Pola

        /// <summary>
        /// (BT_ObiektPrzestrzenny) (Klasa abstrakcyjna) "bt:BT_ObiektPrzestrzenny".<br></br>
        /// Identyfikator obiektu (gml:id).
        /// </summary>
        public override string Id
        {
            // Returns the gml:id. Versioned subclasses override this with the IIP identifier.
            get { return gmlId; }
        }

        /// <summary>
        /// (BT_ObiektPrzestrzenny) (Klasa abstrakcyjna) "bt:BT_ObiektPrzestrzenny".<br></br>
        /// Odnośnik do obiektu w postaci "urn:pzgik:id:" z identyfikatorem obiektu.
        /// </summary>
        public override string Href
        {
            get { return "urn:pzgik:id:" + Id; }
        }

        /// <summary>
        /// (BT_Identyfikator) (Klasa abstrakcyjna) "bt:BT_Identyfikator" z "http://xsd.geoportal.gov.pl/201809/model_pod_stawowy_PZGIK".<br></br>
        /// Właściwość ta poprzez wzorzec polimorficzny może przyjmować wartość głównego identyfikatora obiektu IIP lub identyfikatora IIP z instytucji zewnętrznej
        /// </summary>
        public Identifier Identifier { get => identifier; set => identifier = value; }

        /// <summary>
        /// (BT_ObiektPrzestrzenny) (Klasa abstrakcyjna) "bt:BT_ObiektPrzestrzenny".<br></br>
        /// Lista właściwości zbior typu BT_ZbiorDanychPrzestrzennych z przestrzeni "urn:geoportal.gov.pl:pzgik:1.0"
        /// Powiązanie obiektu z jego zbiorem danych przestrzennych.
        /// </summary>
        public List<BT_ZbiorDanychPrzestrzennych> Zbior
        {
            get { return zbior; }
            // Null becomes an empty list. Zbior_relation below keeps null, and ToXml tests both.
            set { if (value == null) value = new List<BT_ZbiorDanychPrzestrzennych>(); zbior = value; }
        }

        /// <summary>
        /// (BT_ObiektPrzestrzenny) (Klasa abstrakcyjna) "bt:BT_ObiektPrzestrzenny".<br></br>
        /// Lista powiązań zbior z przestrzeni "urn:geoportal.gov.pl:pzgik:1.0"
        /// Powiązanie obiektu z jego zbiorem danych przestrzennych.
        /// </summary>
        public List<Relation> Zbior_relation
        {
            get { return zbior_relation; }
            set { zbior_relation = value; }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// (BT_ObiektPrzestrzenny) (Klasa abstrakcyjna) "bt:BT_ObiektPrzestrzenny".<br></br>
        /// Stanowi nadklasę dla wszystkich obiektów przestrzennych.
        /// </summary>
        public BT_ObiektPrzestrzenny() : base() { }

        /// <summary>
        /// (BT_ObiektPrzestrzenny) (Klasa abstrakcyjna) "bt:BT_ObiektPrzestrzenny".<br></br>
        /// Stanowi nadklasę dla wszystkich obiektów przestrzennych.
        /// </summary>
        public BT_ObiektPrzestrzenny(string gmlId, Identifier identifier, List<BT_ZbiorDanychPrzestrzennych> zbior = null) : base(gmlId)
        {
            this.identifier = identifier;
            // The list passed in is kept by reference, not copied. Null becomes an empty list.
            if (zbior != null) this.zbior = zbior; else this.zbior = new List<BT_ZbiorDanychPrzestrzennych>();
        }

        /// <summary>
        /// (BT_ObiektPrzestrzenny) (Klasa abstrakcyjna) "bt:BT_ObiektPrzestrzenny".<br></br>
        /// Stanowi nadklasę dla wszystkich obiektów przestrzennych.
        /// </summary>
        public BT_ObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // This base constructor runs before any subclass body, so these two children are read
            // first. Other children are left to subclasses without error.
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    case "identifier":
                        this.Identifier = new Identifier(item, ref bledy);
                        break;

                    case "zbior":
                        zbior_relation.Add(new Relation(item, ref bledy));
                        break;

                    default:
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
            var errors = new List<Blad>();
            errors.AddRange(base.CheckConstraints(xml));
            // identifier is optional at this level, and a null one adds no errors.
            if (identifier != null) errors.AddRange(identifier.CheckConstraints(xml));
            return errors;
        }

        /// <summary>
        /// Patrz IGmlPowiazany.ToXml
        /// </summary>
        /// <param name="xmlDocument">Okreslony dokument XML</param>
        /// <param name="migrateMode">Jak true traktuje wartosci jako metoda Relation w sekcjach typu Relation</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var root = base.ToXml(xmlDocument, migrateMode);
            // The base writes a gml:Obiekt element. It is renamed here to
            // bt:BT_ObiektPrzestrzenny, the name the next level up looks for.
            var prefixNodeElement = (XmlElement)root.GetElementsByTagName("gml:Obiekt")[0];
            prefixNodeElement = (XmlElement)prefixNodeElement.RenameNode("bt:BT_ObiektPrzestrzenny", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            // identifier is optional at this level, and a null one writes no element.
            if (identifier != null) prefixNodeElement.AppendChild(identifier.ToXml(xmlDocument));
            // Outside migrate mode href links are built from the dataset objects, which are written
            // as members of their own. In migrate mode they come from the relations read from XML.
            if (!migrateMode)
            {
                if (zbior != null) { foreach (var item in zbior) { prefixNodeElement.AppendXmlElement("bt:zbior", null, "xlink:href", item.Href); } }
            }
            else
            { 
                if (zbior_relation != null) { foreach (var item in zbior_relation) { prefixNodeElement.AppendXmlElement("bt:zbior", null, "xlink:href", item.Href); } }

            }
            return root;
        }
    }
}
