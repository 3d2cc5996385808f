using GMLLib.ModelPodstawowy;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.GESUT
{
    /// <summary>
    /// Klasa abstrakcyjna stanowiąca grupę wszystkich klas obiektów mających atrybut idIIP.
    /// </summary>
    public abstract class GES_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Zwraca ścieżkę identyfikacyjną obiektu, która łącznie z numerem wersji jednoznacznie identyfikuje wersję przestrzenno-czasową tego obiektu.
        /// </summary>
        public override string Id
        {
            // When the object is a GES_ObiektGESUT with a life cycle and a set end of version,
            // WersjaId is appended directly after LokalnyId, with no separator. In every other
            // case the id is only namespace:LokalnyId.
            get
            {
                if (this is GES_ObiektGESUT && (this as GES_ObiektGESUT).CyklZyciaObiektu != null)
                {
                    if (!(this as GES_ObiektGESUT).CyklZyciaObiektu.KoniecWersjiObiektu.HasValue)
                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
                    else
                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId + IdIIP.WersjaId.ToString();
                }
                else
                {
                    return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
                }
            }
        }

        public GES_ReferencyjnyObiektPrzestrzenny() : base()
        {}

        /// <summary>
        /// Inicjalizacja obiektu.
        /// </summary>
        public GES_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {
        }
        /// <summary>
        /// Inicjalizuje obiekt na podstawie wezła xml.
        /// </summary>
        /// <param name="xmlElement">węzeł w formacie xml</param> 
        public GES_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // gml:id is read before the child loop, and problems with it go into the same error
            // list as the rest.
            this.gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);
            // Only idIIP is handled here. Every other child is ignored at this level and left to
            // the subclasses.
            foreach (XmlElement childNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (childNode.LocalName)
                {
                    case "identifier": //obsłużona w klasie bazowej
                        break;
                    case "idIIP":
                        // Only a bt:BT_Identyfikator child is read. If there are several, the last
                        // one wins. With none, IdIIP keeps its earlier value.
                        foreach (var node in childNode.ChildNodes.OfType<XmlElement>())
                            if (node.Name == "bt:BT_Identyfikator")
                                IdIIP = new BT_Identyfikator(node, ref bledy);
                        break;
                }
            }
        }

    

        /// <inheritdoc cref="GMLLib.ModelPodstawowy.BT_Obiekt.CheckConstraints"/>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            //Sprawdzenie lokalne
            bledy.AddRange(base.CheckConstraints(xml));
            return bledy;
        }


        /// <summary>
        /// inicjalizuje,zapełnia i zwraca obiekt featureMember z informacjami o instancji obiektu klasy.
        /// </summary>
        /// <param name="xmlDocument">Dokument xml, do któego jest integrowany dany obiekt.</param>
        /// <param name="migrateMode">Tryb ustawiający pomijanie wymaganych parametrów obiektów.</param>
        /// <returns>
        /// Informacje o intancji danej klasy w postaci xml.
        /// </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The wrapper is created in the GML 3.2 namespace. Subclasses find the inner element
            // by its qualified name and rename it.
            var featureMember = xmlDocument.CreateElement("gml", "featureMember", "http://www.opengis.net/gml/3.2");
            // Subclasses look this element up by a fixed tag name, so the tag must match what they
            // search for.
            var gesObiekt = featureMember.AppendXmlElement("ges:GES_ReferencyjnyObiektPrzestrzenny", null, "gml:id", GmlId);

            XmlElement identifier = this.Identifier.ToXml(xmlDocument);
            gesObiekt.AppendChild(identifier);
            gesObiekt.AppendXmlElement("ges:idIIP", IdIIP);

            return featureMember;
        }
    }




}
