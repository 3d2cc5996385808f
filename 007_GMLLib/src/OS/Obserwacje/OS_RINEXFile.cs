using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.ModelPodstawowy;

namespace GMLLib.OS.Obserwacje
{
    /// <summary>
    /// Klasa RINEXFile
    /// </summary>
    public class OS_RINEXFile : OS_Obserwacja
    {
        /// <summary>
        /// Referencja do zasobu z danymi pomiarowymi
        /// </summary>
        public List<BT_Zbior> ORINEX { get => oRINEX; set => oRINEX = value; }

        private List<BT_Zbior> oRINEX = new List<BT_Zbior>();

        /// <summary>
        /// Konstruktor OS_RINEXFile
        /// </summary>
        public OS_RINEXFile(string gmlid,
            OS_OgolnyPunktOsnowy wskazujeStanowisko,
            List<BT_Zbior> oRINEX
            ) : base(gmlid, wskazujeStanowisko)
        {
            // The list is stored as given. Unlike in the distance observation, a null argument is
            // not replaced, so the list can stay null.
            this.oRINEX = oRINEX;
        }

        /// <summary>
        /// OS_RINEXFile From XmlElement
        /// </summary>
        public OS_RINEXFile(XmlElement xmlElement) : base(xmlElement)
        {
            // Only element children are visited, so text and comment nodes between them are
            // ignored.
            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childNode.LocalName)
                {
                    // The station reference is left to the base constructor. It is matched here so
                    // it is not reported as error 518000.
                    case "wskazujeStanowisko":
                        break;
                    case "oRINEX":
                        // Every oRINEX child adds one BT_Zbior in document order, and its parse
                        // errors go into the shared bledy list.
                        oRINEX.Add(new BT_Zbior((XmlElement)childNode, ref bledy));
                        break;
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(518000), this, "OS_RINEXFile", childNode.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia wszystkich atrybutów klasy OS_RINEXFile i klas dziedziczących
        /// </summary>
        /// <param name="xml">Typ XML</param>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // Base errors come first, then each file reference's own errors, then the
            // missing-reference rule.
            bledy.AddRange(base.CheckConstraints(xml));

            CheckErrorRinex(bledy, xml);

            CheckErrorBrakoRINEX(bledy);

            return bledy;
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia atrybutu BT_Zbior w klasie OS_RINEXFile i przypisuje do listy błędów
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        /// <param name="xml">Typ XML</param>
        private List<Blad> CheckErrorRinex(List<Blad> bledy, bool xml = false)
        {
            List<Blad> bledy2 = new List<Blad>();
            if (oRINEX != null && oRINEX.Count() > 0)
            {
                // Null entries are not skipped, so every element of oRINEX is expected to be a
                // BT_Zbior instance.
                foreach (BT_Zbior x in oRINEX) bledy2.AddRange(x.CheckConstraints(xml));
            }
            bledy?.AddRange(bledy2);
            return bledy2;
        }

        /// <summary>
        /// Metoda sprawdza ograniczenia atrybutu oRINEX w klasie OS_RINEXFile i przypisuje do listy błędów
        /// </summary>
        /// <param name="bledy">Lista błędów</param>
        private Blad CheckErrorBrakoRINEX(List<Blad> bledy)
        {
            Blad bladTMP = null;
            // Both a null list and an empty list produce error 518001.
            if (oRINEX == null || oRINEX.Count() == 0)
            {
                bladTMP = new Blad(KatalogBledow.BladKatalogowy(518001), this, "oRINEX");
                bledy?.Add(bladTMP);
            }
            return bladTMP;
        }

        /// <summary>
        /// Metoda tworzy element XmlElement z obiektu OS_RINEXFile
        /// </summary>
        /// <param name="xmlDocument">Obiekt typu XmlDocument</param>
        /// <param name="migrateMode">True, kiedy jesteśmy w trybie migracji atrybutu xml:id na gml:id</param>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement temp = base.ToXml(xmlDocument, migrateMode);
            XmlElement xmlElement = (XmlElement)temp.GetElementsByTagName("os:OS_Obserwacja")[0];
            xmlElement = (XmlElement)xmlElement.RenameNode("os:OS_RINEXFile", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            // An empty list writes no oRINEX element at all. Only a null list takes the null
            // branch.
            if (oRINEX != null)
            {
                foreach (BT_Zbior z in oRINEX)
                {
                    xmlElement.AppendXmlElement("os:oRINEX", z);
                }
            }
            else { xmlElement.AppendXmlElement("os:oRINEX", null); }

            return (XmlElement)temp;
        }
    }
}
