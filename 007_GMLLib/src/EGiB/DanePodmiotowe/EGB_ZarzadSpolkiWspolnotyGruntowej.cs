/*
 * Holds a registry object made of a company name, two EGB_Adres links, one EGB_Instytucja link and
 * a list of EGB_OsobaFizyczna links. It can be built from arguments, which fill the
 * resolved-object fields, or from an XML element, which fills only the paired Relation fields.
 * Nothing in this class copies values between the two sets. The xml flag of CheckConstraints and
 * the migrateMode flag of ToXml pick which set is read: true uses the Relation fields and false
 * uses the resolved objects.
 */
using GMLLib.EGiB.Adres;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.DanePodmiotowe
{
    public class EGB_ZarzadSpolkiWspolnotyGruntowej : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Null and the empty string are reported as different errors, so both states are kept.
        /// </summary>
        private string nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa = null;
        public string NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa { get => nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa; set => nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa = value; }

        private EGB_Adres adresZarzWspolGr = null;
        public EGB_Adres AdresZarzWspolGr { get => adresZarzWspolGr; set => adresZarzWspolGr = value; }
        /// <summary>
        /// Each linked object has a Relation twin that holds only the reference read from XML. The
        /// object and its Relation are filled by different constructors.
        /// </summary>
        private Relation adresZarzWspolGr_relation = null;
        public Relation AdresZarzWspolGr_relation { get => adresZarzWspolGr_relation; set => adresZarzWspolGr_relation = value; }

        private EGB_Adres adresDoKoresZarzWspolGr = null;
        public EGB_Adres AdresDoKoresZarzWspolGr { get => adresDoKoresZarzWspolGr; set => adresDoKoresZarzWspolGr = value; }
        private Relation adresDoKoresZarzWspolGr_relation = null;
        public Relation AdresDoKoresZarzWspolGr_relation { get => adresDoKoresZarzWspolGr_relation; set => adresDoKoresZarzWspolGr_relation = value; }

        private EGB_Instytucja wspolnotaGruntowa = null;
        public EGB_Instytucja WspolnotaGruntowa { get => wspolnotaGruntowa; set => wspolnotaGruntowa = value; }
        private Relation wspolnotaGruntowa_relation = null;
        public Relation WspolnotaGruntowa_relation { get => wspolnotaGruntowa_relation; set => wspolnotaGruntowa_relation = value; }

        private List<EGB_OsobaFizyczna> osobaFizyczna1 = new List<EGB_OsobaFizyczna>();
        /// <summary>
        /// A null assignment becomes an empty list, so the Count checks in CheckRelations and ToXml
        /// do not meet null through this property.
        /// </summary>
        public List<EGB_OsobaFizyczna> OsobaFizyczna1 { get => osobaFizyczna1; set { if (value == null) value = new List <EGB_OsobaFizyczna>(); osobaFizyczna1 = value; } }
        private List<Relation> osobaFizyczna1_relation = new List<Relation>();
        public List<Relation> OsobaFizyczna1_relation { get => osobaFizyczna1_relation; set => osobaFizyczna1_relation = value; }


        public EGB_ZarzadSpolkiWspolnotyGruntowej(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa, EGB_Instytucja wspolnotaGruntowa, List<EGB_OsobaFizyczna> osobaFizyczna1, EGB_Adres adresZarzWspolGr = null, EGB_Adres adresDoKoresZarzWspolGr = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa = nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa;
            this.wspolnotaGruntowa = wspolnotaGruntowa;
            // A null argument is replaced by an empty list so later Count calls work. A missing
            // list then reports 47002 as an empty list rather than failing.
            if (osobaFizyczna1 != null) this.osobaFizyczna1 = osobaFizyczna1; else this.osobaFizyczna1 = new List<EGB_OsobaFizyczna>();
            this.adresZarzWspolGr = adresZarzWspolGr;
            this.adresDoKoresZarzWspolGr = adresDoKoresZarzWspolGr;
        }

        /// <summary>
        /// Only references are recorded here. WspolnotaGruntowa, OsobaFizyczna1 and the address
        /// properties stay null or empty, so this object should be checked and serialised with the
        /// flag set to true unless those objects are assigned later.
        /// </summary>
        public EGB_ZarzadSpolkiWspolnotyGruntowej(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (var child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (child.LocalName)
                {
                    // These element names are skipped here so they do not reach the default branch
                    // and get logged as unknown.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        continue;
                    case "nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa":
                        // A missing or unreadable value leaves the name null or empty, which
                        // CheckErrorBrakNazwy or CheckErrorPustaNazwa later reports.
                        nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa = child.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "adresZarzWspolGr":
                        adresZarzWspolGr_relation = new Relation(child, ref bledy);
                        break;
                    case "adresDoKoresZarzWspolGr":
                        adresDoKoresZarzWspolGr_relation = new Relation(child, ref bledy);
                        break;
                    case "wspolnotaGruntowa":
                        wspolnotaGruntowa_relation = new Relation(child, ref bledy);
                        break;
                    case "osobaFizyczna1":
                        // Each occurrence of the element adds another Relation. For example, three
                        // osobaFizyczna1 children give a list of three in document order.
                        osobaFizyczna1_relation.Add(new Relation(child, ref bledy));
                        break;
                    default:
                        // An unrecognised child does not stop parsing. It is recorded as catalogue
                        // error 47004 with the element's qualified name, and the loop goes on.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(47004), this, nameof(EGB_ZarzadSpolkiWspolnotyGruntowej), child.Name));
                        break;
                }
            }

        }

        /// <summary>
        /// Errors are gathered in a fixed order: base checks, then relation checks, then the two
        /// name checks. The xml flag is passed on only to the base and relation checks.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckRelations(bledy, xml);
            CheckErrorBrakNazwy(bledy);
            CheckErrorPustaNazwa(bledy);
            return bledy;
        }


        // 47003 Błędna nazwa
        // __________________________________________________________________________________________
        private Blad CheckErrorPustaNazwa(List<Blad> bledy)
        {
            // Returns the error as well as adding it to the list, so a caller can pass null and
            // still get the result.
            Blad blad = null;
            // Only the exact empty string matches here; null is left to CheckErrorBrakNazwy. For
            // example, "" gives 47003 alone, and null gives 47000 alone.
            if (nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa != null && nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa == String.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(47003), this, nameof(nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        // __________________________________________________________________________________________

        // 47000 Brak wymaganego atrybutu
        // __________________________________________________________________________________________
        private Blad CheckErrorBrakNazwy(List<Blad> bledy)
        {
            Blad blad = null;
            if (nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(47000), this, nameof(nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa), "");
                bledy?.Add(blad);
            }
            return blad;
        }
        // __________________________________________________________________________________________


        // 47001 Brak wymaganego powiązania
        // 47002 Pusta lista wymaganego powiązania
        private List<Blad> CheckRelations(List<Blad> bledy = null, bool xml = false)
        {
            // Errors from each existing Relation's own checks are collected first, and the
            // required-link errors come after them.
            List<Blad> bledyL = new List<Blad>();
            if (adresZarzWspolGr_relation != null) bledyL.AddRange(adresZarzWspolGr_relation.CheckConstraints(xml));
            if (adresDoKoresZarzWspolGr_relation != null) bledyL.AddRange(adresDoKoresZarzWspolGr_relation.CheckConstraints(xml));
            if (wspolnotaGruntowa_relation != null) bledyL.AddRange(wspolnotaGruntowa_relation.CheckConstraints(xml));
            if (osobaFizyczna1_relation != null) foreach (Relation relation in osobaFizyczna1_relation) bledyL.AddRange(relation.CheckConstraints(xml));

            // With xml set, presence is judged on the Relation fields filled by the XML
            // constructor. Otherwise it is judged on the resolved objects, so the same instance
            // can pass one mode and fail the other.
            if (xml)
            {
                if (wspolnotaGruntowa_relation == null) bledyL.Add(new Blad(KatalogBledow.BladKatalogowy(47001), this, nameof(wspolnotaGruntowa_relation), ""));
                if (osobaFizyczna1_relation.Count == 0) bledyL.Add(new Blad(KatalogBledow.BladKatalogowy(47002), this, nameof(osobaFizyczna1_relation), ""));
            }
            else
            {
                if (wspolnotaGruntowa == null) bledyL.Add(new Blad(KatalogBledow.BladKatalogowy(47001), this, nameof(wspolnotaGruntowa), ""));
                if (osobaFizyczna1.Count == 0) bledyL.Add(new Blad(KatalogBledow.BladKatalogowy(47002), this, nameof(osobaFizyczna1), ""));
            }

            // The collected errors are both appended to the caller's list, when one is given, and
            // returned.
            bledy?.AddRange(bledyL);
            return bledyL;
        }

        // SERIALIZER
        // --------------------------------------------------
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first egb:EGB_OgolnyObiekt element in the base output, and the children
            // below are appended to that renamed node.
            XmlElement xmlEGB_OgolnyObiekt = (XmlElement)xmlElement.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];

            // The renamed node returned here is the one used from now on. The outer element from
            // the base call is what the method returns.
            xmlEGB_OgolnyObiekt = (XmlElement)Extension.RenameNode(xmlEGB_OgolnyObiekt, "egb:EGB_ZarzadSpolkiWspolnotyGruntowej", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");


            xmlEGB_OgolnyObiekt.AppendXmlElement("egb:nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa", nazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa);

            // Outside migrate mode each href is built by prefixing the linked object's Id. For
            // example, an Id of 12 gives "urn:pzgik:id:12".
            if (!migrateMode)
            {

                if (wspolnotaGruntowa != null) xmlEGB_OgolnyObiekt.AppendXmlElement("egb:wspolnotaGruntowa", null, "xlink:href", "urn:pzgik:id:" + wspolnotaGruntowa.Id);
                if (osobaFizyczna1 != null && osobaFizyczna1.Count > 0)
                {
                    foreach (var item in osobaFizyczna1) xmlEGB_OgolnyObiekt.AppendXmlElement("egb:osobaFizyczna1", null, "xlink:href", "urn:pzgik:id:" + ((EGB_OsobaFizyczna)item).Id);
                }
                else xmlEGB_OgolnyObiekt.AppendXmlElement("egb:osobaFizyczna1");
                if (adresDoKoresZarzWspolGr != null) xmlEGB_OgolnyObiekt.AppendXmlElement("egb:adresDoKoresZarzWspolGr", null, "xlink:href", "urn:pzgik:id:" + adresDoKoresZarzWspolGr.Id);
                if (adresZarzWspolGr != null) xmlEGB_OgolnyObiekt.AppendXmlElement("egb:adresZarzWspolGr", null, "xlink:href", "urn:pzgik:id:" + adresZarzWspolGr.Id);
            }
            else
            {
                // In migrate mode the hrefs are copied exactly as they were read into the Relation
                // objects, with no prefix added. The element order matches the non-migrate branch.
                if (wspolnotaGruntowa_relation != null) xmlEGB_OgolnyObiekt.AppendXmlElement("egb:wspolnotaGruntowa", null, "xlink:href", wspolnotaGruntowa_relation.Href);
                if (osobaFizyczna1_relation != null && osobaFizyczna1_relation.Count > 0)
                {
                    foreach (var item in osobaFizyczna1_relation) xmlEGB_OgolnyObiekt.AppendXmlElement("egb:osobaFizyczna1", null, "xlink:href", item.Href);
                }
                else xmlEGB_OgolnyObiekt.AppendXmlElement("egb:osobaFizyczna1");
                if (adresDoKoresZarzWspolGr_relation != null) xmlEGB_OgolnyObiekt.AppendXmlElement("egb:adresDoKoresZarzWspolGr", null, "xlink:href", adresDoKoresZarzWspolGr_relation.Href);
                if (adresZarzWspolGr_relation != null) xmlEGB_OgolnyObiekt.AppendXmlElement("egb:adresZarzWspolGr", null, "xlink:href", adresZarzWspolGr_relation.Href);
            }
            return xmlElement;
        }

        public override string ToString()
        {
            // Returns an empty string instead of null when no name has been set.
            return NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa != null ? NazwaSpolkiPowolanejDoZarzadzaniaWspolnotaGruntowa : "";
        }
    }
}
