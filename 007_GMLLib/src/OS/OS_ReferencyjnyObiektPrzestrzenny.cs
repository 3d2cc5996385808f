/*
 * Serves as the base for control-network reference objects. It reads gml:id, identifier and idIIP
 * from GML and builds Id from the idIIP namespace and local id. On output it writes only a bare
 * feature element carrying gml:id.
 */
using GMLLib.GML;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.OS
{
    public abstract class OS_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny, IOsnowy
    {
        /// <summary>
        /// Id is namespace:localId. Only for an OS_OgolnyPunktOsnowy whose life cycle has
        /// KoniecWersjiObiektu set is the text of WersjaId appended, straight after the local id
        /// with no separator. Example: namespace ns, local id 12 and a version id printing as W
        /// give ns:12W, while the same point with no end of version gives ns:12.
        /// </summary>
        public override string Id
        {
            get
            {
                if (this is OS_OgolnyPunktOsnowy)
                {
                    if (((OS_OgolnyPunktOsnowy)this).CyklZyciaObiektu != null)
                    {
                        if (((OS_OgolnyPunktOsnowy)this).CyklZyciaObiektu.KoniecWersjiObiektu == null)
                            return this.IdIIP.PrzestrzenNazw + ":" + this.IdIIP.LokalnyId;
                        else
                            return this.IdIIP.PrzestrzenNazw + ":" + this.IdIIP.LokalnyId + this.IdIIP.WersjaId.ToString();
                    }
                    else
                    {
                        return this.IdIIP.PrzestrzenNazw + ":" + this.IdIIP.LokalnyId;
                    }
                }
                else
                {
                    return this.IdIIP.PrzestrzenNazw + ":" + this.IdIIP.LokalnyId;
                }
            }
        }
        public OS_ReferencyjnyObiektPrzestrzenny() : base() { }

        public OS_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP) { }

        public OS_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            // Children other than identifier and idIIP are ignored here without any error.
            this.gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);
            foreach (XmlElement obiektElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (obiektElement.LocalName)
                {
                    case "identifier":
                        this.Identifier = new Identifier(obiektElement, ref bledy);
                        break;
                    case "idIIP":
                        // Only a child named exactly bt:BT_Identyfikator is parsed, and if there
                        // are several the last one wins.
                        foreach (XmlElement x in obiektElement.ChildNodes.OfType<XmlElement>())
                            if (x.Name == "bt:BT_Identyfikator")
                                this.IdIIP = new BT_Identyfikator(x, ref bledy);
                        break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            // Adds no checks of its own; it returns a fresh list holding the base errors.
            bledy.AddRange(base.CheckConstraints(xml));
            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Builds a new GML 3.2 featureMember instead of calling base.ToXml, and writes only
            // the gml:id attribute, with no identifier or idIIP.
            XmlElement featureMemberElement = xmlDocument.CreateElement("gml", "featureMember", "http://www.opengis.net/gml/3.2");
            XmlElement element = featureMemberElement.AppendXmlElement("os:OS_ReferencyjnyObiektPrzestrzenny", null, "gml:id", GmlId);

            return featureMemberElement;
        }
    }
}
