/*
 * Base for EGiB spatial objects. It builds the object's Id from its IIP identifier and reads
 * gml:id and idIIP from XML on top of the base parse. It also writes the gml:featureMember
 * skeleton that subclasses look up, rename and extend.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.GML;
using GMLLib.ModelPodstawowy;

namespace GMLLib.EGiB
{
    public abstract class EGB_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// For an EGB_OgolnyObiekt with either end date set, the version is appended straight after
        /// the local id with no separator. With namespace ns, local id abc and version V, that
        /// gives ns:abcV instead of ns:abc. Every other object uses the short form.
        /// </summary>
        public override string Id
        {
            get
            {
                if (this is EGB_OgolnyObiekt)
                {
                    if (!((EGB_OgolnyObiekt)this).KoniecObiekt.HasValue && !((EGB_OgolnyObiekt)this).KoniecWersjaObiekt.HasValue)
                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
                    else
                        return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId + IdIIP.WersjaId.ToString();
                }
                else
                    return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
            }
        }

        public EGB_ReferencyjnyObiektPrzestrzenny()
        {
        }

        public EGB_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier, BT_Identyfikator idIIP) : base(gmlId, identifier, idIIP)
        {
        }

        /// <summary>
        /// The identifier is matched by qualified Name, so only a child written exactly as
        /// bt:BT_Identyfikator is read. If several appear, the last one wins.
        /// </summary>
        public EGB_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
        {
            gmlId = GMLLib.Extension.GetAttributeFromXml(xmlElement, "gml:id", ref bledy);
            foreach (var xml in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (xml.LocalName)
                {
                    case "idIIP":
                        foreach (var xmlE in xml.ChildNodes.OfType<XmlElement>())
                            {
                                if (xmlE.Name == "bt:BT_Identyfikator")
                                    IdIIP = new BT_Identyfikator(xmlE, ref bledy);
                            }
                        break;
                }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            return bledy;
        }

        /// <summary>
        /// Creates featureMember in the GML 3.2 namespace with an inner element carrying gml:id,
        /// followed by the identifier and idIIP. EGB_ObiektWersjonowany finds that inner element by
        /// its exact name.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement gml_featureMember = xmlDocument.CreateElement("gml", "featureMember", "http://www.opengis.net/gml/3.2");
            XmlElement egb_referencyjnyObiektPrzestrzenny = GMLLib.Extension.AppendXmlElement(gml_featureMember, "egb:EGB_ReferencyjnyObiektPrzestrzenny", null, "gml:id", GmlId);
            egb_referencyjnyObiektPrzestrzenny.AppendChild(Identifier.ToXml(xmlDocument));
            GMLLib.Extension.AppendXmlElement(egb_referencyjnyObiektPrzestrzenny, "egb:idIIP", IdIIP);

            return gml_featureMember;
        }
    }
}
