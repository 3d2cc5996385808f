/*
 * Maps an RCW_OpisDzialki XML element to and from an object that extends RCW_OgolnyObiekt. The XML
 * constructor walks the child elements once. It skips the base elements, fills the scalars and the
 * enum lists, keeps address links and records unknown children in bledy. The value constructor
 * sets the same state from arguments but never the address links. ToXml takes the base output,
 * renames its RCW_OgolnyObiekt element and appends this type's elements in a fixed order. The
 * migrateMode flag chooses whether addresses come from the EGB_Adres objects or from the stored
 * links, and only the XML constructor fills those links.
 */
using GMLLib.EGiB.Adres;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.RCW
{
    public sealed class RCW_OpisDzialki : RCW_OgolnyObiekt
    {
        #region Pola
        private string dodatkoweInformacje;
        private string idDzialki;
        private Area powierzchniaEwidencyjna;
        /// <summary>
        /// Address objects, filled only by the value constructor; ToXml writes them as xlink:href
        /// elements when migrateMode is false.
        /// </summary>
        private List<EGB_Adres> adresDzialki = new List<EGB_Adres>();
        /// <summary>
        /// Address links, one per adresDzialki element read from XML; ToXml writes their Href
        /// values only when migrateMode is true.
        /// </summary>
        private List<Relation> adresDzialki_relation = new List<Relation>();
        /// <summary>
        /// Each optional value below has a _nilreason partner. The XML reader fills that partner
        /// through ref, and ToXml passes it along with the value.
        /// </summary>
        private double? cenaDzialkiEwidencyjnej;
        private NilReason? cenaDzialkiEwidencyjnej_nilreason;
        /// <summary>
        /// Enum lists take nullable entries, one for each non-empty XML element. The paired nil
        /// reason is written only when the list has no entries.
        /// </summary>
        private List<RCW_PrzeznaczenieWMPZP?> przeznaczenieWMPZP = new List<RCW_PrzeznaczenieWMPZP?>();
        private NilReason? przeznaczenieWMPZP_nilreason;
        private double? stawkaPodatkuVAT;
        private NilReason? stawkaPodatkuVAT_nilreason;
        private List<RCW_UzbrojenieDzialki?> uzbrojenieIstniejace = new List<RCW_UzbrojenieDzialki?>();
        private NilReason? uzbrojenieIstniejace_nilreason;
        private List<RCW_UzbrojenieDzialki?> uzbrojenieMozliweDoPolaczenia = new List<RCW_UzbrojenieDzialki?>();
        private NilReason? uzbrojenieMozliweDoPolaczenia_nilreason;
        private double? wartoscDzialkiEwidencyjnej;
        private NilReason? wartoscDzialkiEwidencyjnej_nilreason;

        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }
        public string IdDzialki { get => idDzialki; set => idDzialki = value; }
        public Area PowierzchniaEwidencyjna { get => powierzchniaEwidencyjna; set => powierzchniaEwidencyjna = value; }
        public List<EGB_Adres> AdresDzialki { get => adresDzialki; set => adresDzialki = value; }
        public List<Relation> AdresDzialki_relation { get => adresDzialki_relation; set => adresDzialki_relation = value; }
        public double? CenaDzialkiEwidencyjnej { get => cenaDzialkiEwidencyjnej; set => cenaDzialkiEwidencyjnej = value; }
        public NilReason? CenaDzialkiEwidencyjnej_nilreason { get => cenaDzialkiEwidencyjnej_nilreason; set => cenaDzialkiEwidencyjnej_nilreason = value; }
        public List<RCW_PrzeznaczenieWMPZP?> PrzeznaczenieWMPZP { get => przeznaczenieWMPZP; set => przeznaczenieWMPZP = value; }
        public NilReason? PrzeznaczenieWMPZP_nilreason { get => przeznaczenieWMPZP_nilreason; set => przeznaczenieWMPZP_nilreason = value; }
        public double? StawkaPodatkuVAT { get => stawkaPodatkuVAT; set => stawkaPodatkuVAT = value; }
        public NilReason? StawkaPodatkuVAT_nilreason { get => stawkaPodatkuVAT_nilreason; set => stawkaPodatkuVAT_nilreason = value; }
        public List<RCW_UzbrojenieDzialki?> UzbrojenieIstniejace { get => uzbrojenieIstniejace; set => uzbrojenieIstniejace = value; }
        public NilReason? UzbrojenieIstniejace_nilreason { get => uzbrojenieIstniejace_nilreason; set => uzbrojenieIstniejace_nilreason = value; }
        public List<RCW_UzbrojenieDzialki?> UzbrojenieMozliweDoPolaczenia { get => uzbrojenieMozliweDoPolaczenia; set => uzbrojenieMozliweDoPolaczenia = value; }
        public NilReason? UzbrojenieMozliweDoPolaczenia_nilreason { get => uzbrojenieMozliweDoPolaczenia_nilreason; set => uzbrojenieMozliweDoPolaczenia_nilreason = value; }
        public double? WartoscDzialkiEwidencyjnej { get => wartoscDzialkiEwidencyjnej; set => wartoscDzialkiEwidencyjnej = value; }
        public NilReason? WartoscDzialkiEwidencyjnej_nilreason { get => wartoscDzialkiEwidencyjnej_nilreason; set => wartoscDzialkiEwidencyjnej_nilreason = value; }
        #endregion Pola

        #region Konstruktor
        /// <summary>
        /// Reads the children in document order. A repeated scalar element overwrites the earlier
        /// value, while repeated list elements accumulate.
        /// </summary>
        public RCW_OpisDzialki(XmlElement xmlElement) : base(xmlElement)
        {
            #region NilReason
            // Shared nil-reason slot for dodatkoweInformacje, idDzialki and
            // powierzchniaEwidencyjna, which have no _nilreason field. Whatever the helpers write
            // into it is not kept.
            NilReason? nilReason;
            nilReason = null;
            #endregion


            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.LocalName)
                {
                    // These names are skipped only so they don't fall into the default error
                    // branch; they match the parameters that the base constructor takes.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                        break;
                    case "dodatkoweInformacje":
                        dodatkoweInformacje = node.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "idDzialki":
                        idDzialki = node.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "powierzchniaEwidencyjna":
                        powierzchniaEwidencyjna = new Area(node, ref nilReason, ref bledy);
                        break;
                    case "adresDzialki":
                        // Only the link is stored, so adresDzialki stays an empty list for an
                        // object read from XML.
                        adresDzialki_relation.Add(new Relation(node, ref bledy));
                        break;
                    case "cenaDzialkiEwidencyjnej":
                        // The helper gets this field's own nil-reason slot, so a nil reason read
                        // here reaches ToXml.
                        cenaDzialkiEwidencyjnej = node.GetDoubleFromXml(ref cenaDzialkiEwidencyjnej_nilreason, ref bledy);
                        break;
                    case "przeznaczenieWMPZP":
                        // The text is read first, and an element with null or empty text adds
                        // nothing. For example, one empty element and one element with a value
                        // give a list of one entry.
                        if (!string.IsNullOrEmpty(node.GetStringFromXml(ref przeznaczenieWMPZP_nilreason, ref bledy)))
                        {
                            // The catalogue number, this object and the field name are passed
                            // along with bledy for the helper's use.
                            przeznaczenieWMPZP.Add(node.GetEnumByValueFromXml<RCW_PrzeznaczenieWMPZP>(
                                                                    ref przeznaczenieWMPZP_nilreason, ref bledy, 603001,
                                                                    this, "przeznaczenieWMPZP"));
                        }
                        break;
                    case "stawkaPodatkuVAT":
                        stawkaPodatkuVAT = node.GetDoubleFromXml(ref stawkaPodatkuVAT_nilreason, ref bledy);
                        break;
                    case "uzbrojenieIstniejace":
                        if (!string.IsNullOrEmpty(node.GetStringFromXml(ref uzbrojenieIstniejace_nilreason, ref bledy)))
                        {
                            uzbrojenieIstniejace.Add(node.GetEnumByValueFromXml<RCW_UzbrojenieDzialki>(
                                                                    ref uzbrojenieIstniejace_nilreason, ref bledy, 603002,
                                                                    this, "uzbrojenieIstniejace"));
                        }
                        break;
                    // The XML element is spelled uzbrojenieMozliweDoPodlaczenia while the field is
                    // uzbrojenieMozliweDoPolaczenia. ToXml writes the same element spelling, so
                    // the case label and ToXml must change together.
                    case "uzbrojenieMozliweDoPodlaczenia":
                        if (!string.IsNullOrEmpty(node.GetStringFromXml(ref uzbrojenieMozliweDoPolaczenia_nilreason, ref bledy)))
                        {
                            uzbrojenieMozliweDoPolaczenia.Add(node.GetEnumByValueFromXml<RCW_UzbrojenieDzialki>(
                                                                    ref uzbrojenieMozliweDoPolaczenia_nilreason, ref bledy, 603003,
                                                                    this, "uzbrojenieMozliweDoPolaczenia"));
                        }
                        break;
                    case "wartoscDzialkiEwidencyjnej":
                        wartoscDzialkiEwidencyjnej = node.GetDoubleFromXml(ref wartoscDzialkiEwidencyjnej_nilreason, ref bledy);
                        break;
                    default:
                        // Any other child adds one error with catalogue code 603000 and the node's
                        // qualified name, and the loop goes on with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(603000), this, nameof(RCW_OpisDzialki), node.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Null lists become empty lists so that ToXml's Count checks and later Add calls have a
        /// list to work on. adresDzialki_relation keeps its empty initial list.
        /// </summary>
        public RCW_OpisDzialki(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
                                string dodatkoweInformacje, string idDzialki, Area powierzchniaEwidencyjna, List<EGB_Adres> adresDzialki,
                                DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null,
                                double? cenaDzialkiEwidencyjnej = null, NilReason? cenaDzialkiEwidencyjnej_nilreason = null,
                                List<RCW_PrzeznaczenieWMPZP?> przeznaczenieWMPZP = null, NilReason? przeznaczenieWMPZP_nilreason = null,
                                double? stawkaPodatkuVAT = null, NilReason? stawkaPodatkuVAT_nilreason = null,
                                List<RCW_UzbrojenieDzialki?> uzbrojenieIstniejace = null, NilReason? uzbrojenieIstniejace_nilreason = null,
                                List<RCW_UzbrojenieDzialki?> uzbrojenieMozliweDoPolaczenia = null, NilReason? uzbrojenieMozliweDoPolaczenia_nilreason = null,
                                double? wartoscDzialkiEwidencyjnej = null, NilReason? wartoscDzialkiEwidencyjnej_nilreason = null
                                ) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.idDzialki = idDzialki;
            this.powierzchniaEwidencyjna = powierzchniaEwidencyjna;
            this.adresDzialki = adresDzialki ?? new List<EGB_Adres>();
            this.cenaDzialkiEwidencyjnej = cenaDzialkiEwidencyjnej;
            this.cenaDzialkiEwidencyjnej_nilreason = cenaDzialkiEwidencyjnej_nilreason;
            this.przeznaczenieWMPZP = przeznaczenieWMPZP ?? new List<RCW_PrzeznaczenieWMPZP?>();
            this.PrzeznaczenieWMPZP_nilreason = przeznaczenieWMPZP_nilreason;
            this.stawkaPodatkuVAT = stawkaPodatkuVAT;
            this.stawkaPodatkuVAT_nilreason = stawkaPodatkuVAT_nilreason;
            this.uzbrojenieIstniejace = uzbrojenieIstniejace ?? new List<RCW_UzbrojenieDzialki?>();
            this.UzbrojenieIstniejace_nilreason = uzbrojenieIstniejace_nilreason;
            this.uzbrojenieMozliweDoPolaczenia = uzbrojenieMozliweDoPolaczenia ?? new List<RCW_UzbrojenieDzialki?>();
            this.uzbrojenieMozliweDoPolaczenia_nilreason = uzbrojenieMozliweDoPolaczenia_nilreason;
            this.wartoscDzialkiEwidencyjnej = wartoscDzialkiEwidencyjnej;
            this.WartoscDzialkiEwidencyjnej_nilreason = wartoscDzialkiEwidencyjnej_nilreason;
        }
        #endregion Konstruktor

        /// <summary>
        /// Adds no checks of its own; it returns a new list holding only the base results.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            return bledy;
        }

        #region ToXml
        /// <summary>
        /// Returns the outer element built by the base, not the renamed node; the renamed node is
        /// reached through singleOgolnyObiekt.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first rcw:RCW_OgolnyObiekt element in the base output, which is the
            // element this type extends.
            XmlElement singleOgolnyObiekt = (XmlElement)xmlElement.GetElementsByTagName("rcw:RCW_OgolnyObiekt")[0];

            // The appends below go to the node that RenameNode returns, which is why the variable
            // is reassigned.
            singleOgolnyObiekt = (XmlElement)singleOgolnyObiekt.RenameNode("rcw:RCW_OpisDzialki", @"urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0");
            // dodatkoweInformacje is left out when null, while idDzialki and the area are always
            // passed on. The order of these calls sets the order of elements in the output.
            if (this.dodatkoweInformacje != null) singleOgolnyObiekt.AppendXmlElement("rcw:dodatkoweInformacje", this.dodatkoweInformacje);
            singleOgolnyObiekt.AppendXmlElement("rcw:idDzialki", this.idDzialki);
            singleOgolnyObiekt.AppendXmlElement("rcw:powierzchniaEwidencyjna", this.powierzchniaEwidencyjna);
            // Nullable numbers are handed over together with their nil reason in one call.
            singleOgolnyObiekt.AppendXmlElement("rcw:cenaDzialkiEwidencyjnej", cenaDzialkiEwidencyjnej, cenaDzialkiEwidencyjnej_nilreason);

            // There are three cases. Each entry becomes its own element, or an empty list with a
            // nil reason gives one element carrying that reason, or else one bare element is
            // written. For example, two entries give two rcw:przeznaczenieWMPZP elements, and an
            // empty list with no reason still gives one.
            if (przeznaczenieWMPZP is object && przeznaczenieWMPZP.Count > 0)
            {
                foreach (RCW_PrzeznaczenieWMPZP? i in przeznaczenieWMPZP)
                {
                    // Entries here are written through GetValue(), unlike the two uzbrojenie
                    // lists, which pass the nullable enum itself.
                    singleOgolnyObiekt.AppendXmlElement("rcw:przeznaczenieWMPZP", i.GetValue());
                }
            }
            else if (przeznaczenieWMPZP_nilreason.HasValue) singleOgolnyObiekt.AppendXmlElement("rcw:przeznaczenieWMPZP", null, null, null, null, przeznaczenieWMPZP_nilreason);
            else singleOgolnyObiekt.AppendXmlElement("rcw:przeznaczenieWMPZP");

            singleOgolnyObiekt.AppendXmlElement("rcw:stawkaPodatkuVAT", stawkaPodatkuVAT, stawkaPodatkuVAT_nilreason);

            // Same three-way choice as for przeznaczenieWMPZP.
            if (uzbrojenieIstniejace is object && uzbrojenieIstniejace.Count > 0)
            {
                foreach (RCW_UzbrojenieDzialki? i in uzbrojenieIstniejace)
                {
                    singleOgolnyObiekt.AppendXmlElement("rcw:uzbrojenieIstniejace", i);
                }
            }
            else if (uzbrojenieIstniejace_nilreason.HasValue) singleOgolnyObiekt.AppendXmlElement("rcw:uzbrojenieIstniejace", null, null, null, null, uzbrojenieIstniejace_nilreason);
            else singleOgolnyObiekt.AppendXmlElement("rcw:uzbrojenieIstniejace");

            // Same three-way choice again, keeping the uzbrojenieMozliweDoPodlaczenia element
            // spelling that the constructor reads.
            if (uzbrojenieMozliweDoPolaczenia is object && uzbrojenieMozliweDoPolaczenia.Count > 0)
            {
                foreach (RCW_UzbrojenieDzialki? i in uzbrojenieMozliweDoPolaczenia)
                {
                    singleOgolnyObiekt.AppendXmlElement("rcw:uzbrojenieMozliweDoPodlaczenia", i);
                }
            }
            else if (uzbrojenieMozliweDoPolaczenia_nilreason.HasValue) singleOgolnyObiekt.AppendXmlElement("rcw:uzbrojenieMozliweDoPodlaczenia", null, null, null, null, uzbrojenieMozliweDoPolaczenia_nilreason);
            else singleOgolnyObiekt.AppendXmlElement("rcw:uzbrojenieMozliweDoPodlaczenia");

            singleOgolnyObiekt.AppendXmlElement("rcw:wartoscDzialkiEwidencyjnej", wartoscDzialkiEwidencyjnej, wartoscDzialkiEwidencyjnej_nilreason);

            // Normal mode builds each href as urn:pzgik:id: followed by the address Id, so an
            // address with Id 12 gives urn:pzgik:id:12. Migrate mode copies the hrefs read from
            // XML unchanged.
            if (!migrateMode)
            {
                if (adresDzialki is object && adresDzialki.Count > 0)
                {
                    foreach (EGB_Adres i in adresDzialki)
                    {
                        singleOgolnyObiekt.AppendXmlElement("rcw:adresDzialki", null, "xlink:href", "urn:pzgik:id:" + i.Id);
                    }
                }
                else
                {
                    // An empty address list still yields one bare rcw:adresDzialki element.
                    singleOgolnyObiekt.AppendXmlElement("rcw:adresDzialki");
                }
            }
            else
            {
                if (adresDzialki_relation is object && adresDzialki_relation.Count > 0)
                {
                    foreach (Relation i in adresDzialki_relation)
                    {
                        singleOgolnyObiekt.AppendXmlElement("rcw:adresDzialki", null, "xlink:href", i.Href);
                    }
                }
                else
                {
                    // As in normal mode, no links still means one bare rcw:adresDzialki element.
                    singleOgolnyObiekt.AppendXmlElement("rcw:adresDzialki");
                }
            }

            return xmlElement;
        }
        #endregion
    }
}
