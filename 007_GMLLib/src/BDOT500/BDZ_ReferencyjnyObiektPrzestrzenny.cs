/*
 * Derives the object's textual Id from its IIP identifier and reads gml:id and idIIP from XML. It
 * also starts the XML output by creating the gml:featureMember wrapper, which each subclass's
 * ToXml then renames and extends.
 */
using GMLLib.GML;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.BDOT500
{
    public abstract class BDZ_ReferencyjnyObiektPrzestrzenny : ModelPodstawowy.BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Builds namespace:localId, and appends the version id only for a BDZ_ObiektBDOT500 whose
        /// lifecycle info has a version end, with no separator. Example: namespace "ns", local id
        /// "abc" and version "v2" give "ns:abc" for a current object and "ns:abcv2" for an ended
        /// version.
        /// </summary>
        public override string Id
        {
            get
            {
                if ((this is BDZ_ObiektBDOT500) && (this as BDZ_ObiektBDOT500).CyklZyciaObiektu != null)
                {
                    if ((this as BDZ_ObiektBDOT500).CyklZyciaObiektu.KoniecWersjiObiektu == null)
                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
                    else
                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId + IdIIP.WersjaId;
                }
                else
                {
                    return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
                }
            }
        }
        public BDZ_ReferencyjnyObiektPrzestrzenny() : base()
        {
        }

        public BDZ_ReferencyjnyObiektPrzestrzenny(string gmlId,
            Identifier identifier,
            ModelPodstawowy.BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {
        }

        public BDZ_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "idIIP":
                        // Matches on the qualified name, so only a child with the bt prefix is
                        // accepted; if several match, the last one wins.
                        foreach (XmlElement subelement in element.ChildNodes.OfType<XmlElement>())
                            if (subelement.Name == "bt:BT_Identyfikator")
                                IdIIP = new ModelPodstawowy.BT_Identyfikator(subelement, ref bledy);
                        break;
                    default:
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
            // Wrapper element in the GML 3.2 namespace; every ToXml level returns this element.
            var gmlFeatureMemberElement = xmlDocument.CreateElement("gml", "featureMember", "http://www.opengis.net/gml/3.2");

            //obiekt
            XmlElement feature = gmlFeatureMemberElement.AppendXmlElement("bdz:BDZ_ReferencyjnyObiektPrzestrzenny", null, "gml:id", GmlId);
            // The feature's children begin with the identifier and idIIP; every subclass appends
            // its elements after these.
            feature.AppendChild(Identifier.ToXml(xmlDocument));
            feature.AppendXmlElement("bdz:idIIP", IdIIP);
            return gmlFeatureMemberElement;
        }
    }
}
