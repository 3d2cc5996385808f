/*
 * Abstract base for PRG reference objects: it supplies the textual Id, reads gml:id and idIIP from
 * GML, and writes the common GML skeleton that subclasses extend. Subclass ToXml methods call this
 * one, then look up the prg:PRG_ReferencyjnyObiektPrzestrzenny element it created and rename it,
 * so that tag name must stay in step with them.
 */
using GMLLib.ModelPodstawowy;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.PRG
{
    /// <summary>
    /// Klasa abstrakcyjna dla wszystkich referencyjnych obiektów Rejestru Granic.    
    /// </summary>
    public abstract class PRG_ReferencyjnyObiektPrzestrzenny: BT_ReferencyjnyObiektPrzestrzenny
    {              
        /// <summary>
        /// Builds namespace:localId from IdIIP. For a PRG_ObiektOgolny whose lifecycle has an
        /// end-of-version value, WersjaId is appended with no separator: namespace A, local id 123
        /// and version v1 give A:123v1.
        /// </summary>
        public override string Id {
            get {
                if (this is PRG_ObiektOgolny ObiektWersjonowany)
                {
                    if (ObiektWersjonowany.CyklZycia?.KoniecWersjiObiektu == null)
                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
                    else
                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId + IdIIP.WersjaId.ToString();
                }
                else
                    return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
            }        
        }        
        public PRG_ReferencyjnyObiektPrzestrzenny() { }
        public PRG_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP)
            : base(gmlId, identifier, idIIP)
        {
            
        }
        public PRG_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement): base(xmlElement)
        {            
            // Reads gml:id into gmlId, reporting problems into bledy.
            gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);
            foreach (XmlElement xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.LocalName)
                {
                    case "idIIP" :
                        // Only a bt:BT_Identyfikator child is parsed, and if several appear the
                        // last one wins; other child elements are left to subclass constructors.
                        foreach (XmlElement e in xmlNode.ChildNodes.OfType<XmlElement>()) //prnIdIIP > "bt:BT_Identyfikator"
                            if (e.Name == "bt:BT_Identyfikator")
                                IdIIP = new BT_Identyfikator(e, ref bledy);
                        break;
                }
            }        
        }
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            return bledy;            
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Output shape: gml:featureMember in the GML 3.2 namespace, containing
            // prg:PRG_ReferencyjnyObiektPrzestrzenny with gml:id, then the identifier element,
            // then prg:idIIP.
            XmlElement featureMember = xmlDocument.CreateElement("gml", "featureMember", "http://www.opengis.net/gml/3.2");
            XmlElement o_prgReferencyjnyObiektPrzestrzenny = featureMember.AppendXmlElement("prg:PRG_ReferencyjnyObiektPrzestrzenny", null, "gml:id", GmlId);            
            o_prgReferencyjnyObiektPrzestrzenny.AppendChild(Identifier.ToXml(xmlDocument));            
            o_prgReferencyjnyObiektPrzestrzenny.AppendXmlElement("prg:idIIP", IdIIP);
            return featureMember;
        }

    }
}
