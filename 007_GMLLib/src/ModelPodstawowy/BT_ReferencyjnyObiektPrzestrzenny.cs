/*
 * Abstract base for spatial objects identified by a BT_Identyfikator (`idIIP`). The identity is
 * built from `idIIP`'s namespace and local id. The XML constructor runs the base parsing first,
 * then reads `gml:id` and `idIIP`. CheckConstraints requires `idIIP` when any incoming relation
 * comes from an EGB_ReferencyjnyObiektPrzestrzenny. When `idIIP` is present, it also checks that
 * `identifier` and `gmlId` both agree with it. ToXml renames the base's `bt:BT_ObiektPrzestrzenny`
 * element and appends `idIIP` after the base children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB;
using GMLLib.GESUT;
using GMLLib.GML;
using GMLLib.GML.Geometry;

namespace GMLLib.ModelPodstawowy
{
    public abstract class BT_ReferencyjnyObiektPrzestrzenny : BT_ObiektPrzestrzenny, IReferencyjnyObiektPrzestrzenny
    {
        /// <summary>Informacja o obiekcie przestrzennym w systemie informacji przestrzennej</summary>
        protected BT_Identyfikator idIIP;

        public override String Id
        {
            get
            {
                // Example: PrzestrzenNazw "PL.A" and LokalnyId "12" give the Id "PL.A:12" and the
                // Href "urn:pzgik:id:PL.A:12". This getter reads `idIIP` directly, so `idIIP` must
                // be set before Id or Href is used.
                return this.idIIP.PrzestrzenNazw + ":" + this.idIIP.LokalnyId;
            }
        }

        public override String Href
        {
            get
            {
                return "urn:pzgik:id:" + Id;
            }
        }

        /// <summary>Informacja o obiekcie przestrzennym w systemie informacji przestrzennej</summary>
        public BT_Identyfikator IdIIP
        {
            get { return idIIP; }
            set { idIIP = value; }
        }


        #region Konstruktor
        /// <summary>Kontruktor</summary>
        /// <param name="gmlId">Identyfikator GML obiektu.</param>
        /// <param name="identifier">Identyfikator zgodny z standardem identyfikatorów GML.</param>
        /// <param name="idIIP">Informacja o obiekcie przestrzennym w systemie informacji przestrzennej</param>
        public BT_ReferencyjnyObiektPrzestrzenny(String gmlId, Identifier identifier, BT_Identyfikator idIIP)
            : base(gmlId, identifier)
        {
            this.idIIP = idIIP;
        }

        /// <summary>Kontruktor pusty</summary>
        public BT_ReferencyjnyObiektPrzestrzenny() { }

        /// <summary>Konstruktor z XmlElement</summary>
        public BT_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement)
            : base(xmlElement)
        {
            gmlId = xmlElement.GetAttributeFromXml("gml:id", ref bledy);
            foreach (XmlElement xmlNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (xmlNode.LocalName)
                {
                    case "idIIP":
                        // Only a child whose prefixed name is `bt:BT_Identyfikator` is read, and
                        // other children are skipped without an error. This switch has no default,
                        // so other property elements add nothing to `bledy` here.
                        foreach (XmlElement bledaNazwa in xmlNode.ChildNodes.OfType<XmlElement>())
                            if (bledaNazwa.Name == "bt:BT_Identyfikator") this.IdIIP = new BT_Identyfikator(bledaNazwa, ref bledy);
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
            // Any single incoming relation from an EGB referencing object is enough to make
            // `idIIP` required, which is reported as 10035.
            Boolean hasEGB = false;
            foreach (FeatureMember x in incomingRelations)
                if (x is EGB_ReferencyjnyObiektPrzestrzenny)
                { hasEGB = true; break; }

            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (this.idIIP != null)
                bledy.AddRange(this.idIIP.CheckConstraints(xml));
            if (hasEGB && this.idIIP == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10035), this, "idIIP", ""));
            if (this.idIIP != null && this.identifier != null)
            {
                // The expected identifier is the urn prefix, then namespace ":" local id, plus ":"
                // and the version time when WersjaId is set. The time is formatted yyyy-MM-dd
                // HH:mm:ss with the space turned into "T". Example without a version: "PL.A" and
                // "12" expect "urn:pzgik:id:PL.A:12".
                String wersja = this.IdIIP.WersjaId.HasValue ? (":" + this.idIIP.WersjaId.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T")) : "";
                if (this.identifier.Value != String.Format("urn:pzgik:id:{0}:{1}{2}", this.idIIP.PrzestrzenNazw, this.idIIP.LokalnyId, wersja))
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10161), this, "identifier", ""));
                // The code space must equal the fixed URI. Both this mismatch and the value
                // mismatch use 10161, so one object can receive two 10161 errors.
                if (this.identifier.CodeSpace != "http://iip.gov.pl")
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10161), this, "identifier", ""));
            }
            if (this.idIIP != null && this.gmlId != null)
            {
                // For `gmlId`, the parts are joined by "_" and the colons in the time become "-".
                // Example without a version: "PL.A" and "12" expect "PL.A_12".
                String wersja = this.IdIIP.WersjaId.HasValue ? ("_" + this.idIIP.WersjaId.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T").Replace(":", "-")) : "";
                if (this.gmlId != String.Format("{0}_{1}{2}", this.idIIP.PrzestrzenNazw, this.idIIP.LokalnyId, wersja))
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10162), this, "gmlId", ""));
            }
            return bledy;
        }
        #endregion

        #region Migracja

        public override XmlElement ToXml(XmlDocument xmlDocument, Boolean migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);

            // The base output must contain a `bt:BT_ObiektPrzestrzenny`. Its renamed replacement
            // receives `idIIP` after the base's children.
            XmlElement node = (XmlElement)xmlElement.GetElementsByTagName("bt:BT_ObiektPrzestrzenny")[0];
            node = (XmlElement)node.RenameNode("bt:BT_ReferencyjnyObiektPrzestrzenny", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            node.AppendXmlElement("bt:idIIP", idIIP);

            return xmlElement;

        }

        #endregion
    }
}
