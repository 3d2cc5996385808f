/*
 * Models a versioned PRG object: on top of the base identifiers it holds lifecycle info
 * (cyklZycia) and a validity window waznyOd/waznyDo, where a missing waznyDo may carry a nil
 * reason instead. Objects come either from the field constructor or from a GML element.
 * CheckConstraints validates them, and ToXml writes them back by renaming the base element to
 * prg:PRG_ObiektOgolny and then appending this level's children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.PRG
{
    /// <summary>
    /// Stereotyp wersjonowany dla wszystkich obiektów PRG.
    /// </summary>
    public class PRG_ObiektOgolny : PRG_ReferencyjnyObiektPrzestrzenny
    {        
        /// <summary>
        /// GML qualifier for the weakly typed property bt:cyklZycia .
        /// </summary>
        protected ModelPodstawowy.BT_CyklZyciaInfo cyklZycia = new ModelPodstawowy.BT_CyklZyciaInfo();
        public ModelPodstawowy.BT_CyklZyciaInfo CyklZycia { get { return cyklZycia; } set { cyklZycia = value; } }
        
        protected DateTime? waznyOd;
        protected DateTime? waznyDo;
        /// <summary>
        /// Kept beside waznyDo so that an absent end date can still be marked as deliberately
        /// empty; CheckConstraints accepts a null waznyDo only when this is set.
        /// </summary>
        protected NilReason? waznyDo_nilReason;
        public DateTime? WaznyOd { get { return waznyOd; } set { waznyOd = value; } }
        public DateTime? WaznyDo { get { return waznyDo; } set { waznyDo = value; } }
        public NilReason? WazyDo_nilReason { get { return waznyDo_nilReason; } set { waznyDo_nilReason = value; } }

        public PRG_ObiektOgolny(string gmlId
            , Identifier identifier
            , ModelPodstawowy.BT_Identyfikator idIIP
            , ModelPodstawowy.BT_CyklZyciaInfo cyklZycia
            , DateTime? waznyOd, DateTime? waznyDo = null, NilReason? waznyDo_nilReason = null)
            :base  (gmlId, identifier, idIIP)
        {
            this.cyklZycia = cyklZycia;
            this.waznyOd = waznyOd;
            this.waznyDo = waznyDo;
            this.waznyDo_nilReason = waznyDo_nilReason;
        }
        /// <summary>
        /// Builds from a GML element after the base constructor has read gml:id and idIIP, which is
        /// why identifier and idIIP are skipped here. Parsing problems are appended to the object's
        /// bledy list rather than thrown.
        /// </summary>
        public PRG_ObiektOgolny(XmlElement xmlElement):base(xmlElement)
        {
            // Receives the nil reason read for waznyOd, which is then discarded; only waznyDo
            // keeps its reason in a field.
            NilReason? nilReason = null;
            foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    case "identifier":
                        break;
                    case "idIIP":
                        break;
                    case "cyklZycia":
                        // A fresh lifecycle object replaces the default one created by the field
                        // initializer.
                        cyklZycia = new ModelPodstawowy.BT_CyklZyciaInfo(e, ref bledy);
                        break;
                    case "waznyOd":
                        waznyOd = e.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "waznyDo":
                        waznyDo = e.GetDateTimeFromXml(ref waznyDo_nilReason, ref bledy);
                        break;
                    // Any other child element is reported with error 10115 and otherwise ignored.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10115), this, "BT_Dokument", e.Name));
                        break;
                }
            }
        }
        /// <summary>
        /// Collects base-class errors first, then this level's: nested lifecycle errors, or 10116
        /// if cyklZycia is null; 10117 for a missing waznyOd; 10118 when waznyDo is null without a
        /// nil reason. A null waznyDo with a nil reason passes.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (cyklZycia != null) bledy.AddRange(cyklZycia.CheckConstraints(xml));
            if (cyklZycia == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10116), this, "cyklZycia", ""));
            if (waznyOd == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10117), this, "waznyOd", ""));
            if (waznyDo == null && waznyDo_nilReason == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10118), this, "waznyDo", "null"));
            return bledy;
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement featureMember = base.ToXml(xmlDocument, migrateMode);//Nadpisywanie nazwy kolejnych klas na jedyną kontenera                   
            // The base class emits its content under prg:PRG_ReferencyjnyObiektPrzestrzenny. The
            // first such element is renamed so the output carries this class's name, and the node
            // returned by RenameNode is the one the appends below go to.
            XmlElement prnObiektOgolny = (XmlElement)featureMember.GetElementsByTagName("prg:PRG_ReferencyjnyObiektPrzestrzenny")[0];
            prnObiektOgolny = (XmlElement)prnObiektOgolny.RenameNode("prg:PRG_ObiektOgolny", "urn:talbedex:specyfikacje:gmlas:panstwowyRejestrGranic:1.0");
            #region BT_CyklZycia (stereotyp)
            // Child elements are written in call order: cyklZycia, then waznyOd, then waznyDo with
            // its nil reason.
            prnObiektOgolny.AppendXmlElement("bt:cyklZycia", cyklZycia);
            #endregion
            #region OgolnaZawartoscPrzestrzenna (stereotyp)
            prnObiektOgolny.AppendXmlElement("egb:waznyOd", waznyOd.Krotka());
            // The nil reason is passed along so an empty waznyDo can still be written together
            // with its reason.
            prnObiektOgolny.AppendXmlElement("egb:waznyDo", waznyDo.Krotka(), waznyDo_nilReason);
            #endregion
            return featureMember;
        }
    }
}
