using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB;
using GMLLib.GESUT;
using GMLLib.GML;

namespace GMLLib.ModelPodstawowy
{
    /// <summary>Obiekt zawierający referencję do obiektu należącego do zbioru danych przestrzennych pozyskiwanych i utrzymywanych w ramach PZGiK lub poza nim.</summary>
    public class BT_ZbiorDanychPrzestrzennych : FeatureMember, IToXml
    {

        /// <summary>Identyfikator obiektu zgodny ze standardem w zakresie identyfikatorów obiektów przestrzennych.</summary>
        private Identifier identifier;

        /// <summary>Informacja o obiekcie przestrzennym w systemie informacji przestrzennej</summary>
        private BT_Identyfikator idIIP;

        /// <summary>element pusty</summary>
        private XmlElement metadane;

        /// <summary>Powód braku metadanych</summary>
        private NilReason? metadane_nilReason;

        private List<BT_ObiektPrzestrzenny> obiekt = new List<BT_ObiektPrzestrzenny>();

        /// <summary>
        /// Relations are filled when parsing, but obiekt is not; resolving the relations into
        /// objects happens outside this class.
        /// </summary>
        private List<Relation> obiekt_relation = new List<Relation>(); // tu relacja

        public override string Id
        {
            // Throws when idIIP is null.
            get { return idIIP.PrzestrzenNazw + ":" + idIIP.LokalnyId; }
        }

        public override string Href => "urn:pzgik:id:" + Id;

        /// <summary>Identyfikator obiektu zgodny ze standardem w zakresie identyfikatorów obiektów przestrzennych.</summary>
        public Identifier Identifier
        {
            get { return identifier; }
            set { identifier = value; }
        }

        /// <summary>Informacja o obiekcie przestrzennym w systemie informacji przestrzennej</summary>
        public BT_Identyfikator IdIIP
        {
            get { return idIIP; }
            set { idIIP = value; }
        }

        /// <summary>element pusty</summary>
        public XmlElement Metadane
        {
            get { return metadane; }
            set { metadane = value; }
        }

        /// <summary>Powód braku metadanych</summary>
        public NilReason? Metadane_nilReason
        {
            get { return metadane_nilReason; }
            set { metadane_nilReason = value; }
        }

        public List<BT_ObiektPrzestrzenny> Obiekt
        {
            get { return obiekt; }
            // Null is replaced by an empty list so callers can iterate without a check;
            // Obiekt_relation has no such guard.
            set { obiekt = value ?? new List<BT_ObiektPrzestrzenny>(); }
        }

        public List<Relation> Obiekt_relation
        {
            get { return obiekt_relation; }
            set { obiekt_relation = value; }
        }

        #region Konstruktory
        public BT_ZbiorDanychPrzestrzennych(String gmlId, Identifier identifier, BT_Identyfikator idIIP, XmlElement metadane, NilReason? metadane_nilReason, List<BT_ObiektPrzestrzenny> obiekt = null) : base(gmlId)
        {
            this.identifier = identifier;
            this.idIIP = idIIP;
            this.metadane_nilReason = metadane_nilReason;
            this.metadane = metadane;
            if (obiekt != null) this.obiekt = obiekt;
            else this.obiekt = new List<BT_ObiektPrzestrzenny>();
        }

        /// <summary>Konstruktor z XmlElement</summary>
        public BT_ZbiorDanychPrzestrzennych(XmlElement xmlElement)
        {
            // This constructor does not call a base XML constructor, so gmlId and all children are
            // read here.
            gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);
            foreach (XmlElement xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.LocalName)
                {
                    case "identifier":
                        identifier = new Identifier(xmlNode, ref bledy);
                        break;
                    case "idIIP":
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                            if (bledaNazwa.Name == "bt:BT_Identyfikator") this.IdIIP = new BT_Identyfikator(bledaNazwa, ref bledy);
                        break;
                    case "metadane":
                        if (xmlNode.HasAttribute("nilReason")) this.metadane_nilReason = xmlNode.GetNilReasonAttributeFromXml(ref bledy);
                        foreach (XmlElement x in xmlNode.ChildNodes.OfType<XmlElement>())
                            this.metadane = x;
                        break;
                    case "obiekt":
                        obiekt_relation.Add(new Relation(xmlNode, ref bledy));
                        break;
                    default:
                        // gml:identifier is already handled by the identifier case through
                        // LocalName, so this guard never excludes anything reached here.
                        if (xmlNode.Name != "gml:identifier")
                            bledy.Add(new Blad( KatalogBledow.BladKatalogowy(23002), this, "BT_ZbiorDanychPrzestrzennych", xmlNode.Name));
                        break;
                }

            }
        }
        #endregion

        #region CheckConstraints
        /// <summary>Sprawdza ograniczenia na elementach będących właściwościami tego obiektu, oraz na wielkrotności składowych.
        /// </summary>
        /// <returns>Lista zawierająca błędy (naruszenia ograniczeń) albo listę pustą.</returns>
        public override List<Blad> CheckConstraints(Boolean xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Składowe
            if (this.identifier != null)
                bledy.AddRange(this.identifier.CheckConstraints(xml));
            if (this.identifier == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10141), this, "identifier", ""));
            if (this.idIIP != null)
                bledy.AddRange(idIIP.CheckConstraints(xml));
            // Reuses the catalogue code 10035 used for a missing idIIP on referential objects.
            if (this.idIIP == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10035), this, "idIIP", ""));
            // Właściwości
            if (this.metadane == null && this.metadane_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(23001), this, "metadane", "null"));
            return bledy;
        }
        #endregion

        #region Wyprowadzanie Atrybutow
        /// <summary>Zapisuje zawartość składowych tego obiektu do XML.
        /// </summary>
        /// <param name="xmlDocument">Dokument do którego zapisywany</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, Boolean migrateMode = false)
        {
            // Written as a gml:featureMember with its gml:id, like every other member.
            var featureMember = xmlDocument.CreateElement("gml", "featureMember", "http://www.opengis.net/gml/3.2");
            var xmlElement = featureMember.AppendXmlElement("bt:BT_ZbiorDanychPrzestrzennych", null, "gml:id", GmlId);
            // Throws when identifier is null, so CheckConstraints error 10141 must be resolved
            // before writing.
            xmlElement.AppendChild(this.identifier.ToXml(xmlDocument));
            xmlElement.AppendXmlElement("bt:idIIP", idIIP);
            xmlElement.AppendXmlElement("bt:metadane", metadane, null, null, null, null, metadane_nilReason);
            // Outside migrate mode the links come from the resolved objects. In migrate mode they
            // come from the relations read from XML.
            if (!migrateMode)
            {
                foreach (var item in obiekt) xmlElement.AppendXmlElement("bt:obiekt", null, "xlink:href", item.Href);
            }
            else
            {
                if (obiekt_relation != null) { foreach (var item in obiekt_relation) xmlElement.AppendXmlElement("bt:obiekt", null, "xlink:href", item.Href); }
            }
            return featureMember;
        }
        #endregion
    }
}
