/*
 * Maps an RCW_OpisLokalu XML element to and from an object that extends RCW_OgolnyObiekt. The XML
 * constructor reads each child once. It skips the base elements, stores scalars, enums, one enum
 * list and a single address link, and logs unknown children in bledy. The value constructor sets
 * the same fields from arguments but never the link. ToXml takes the base output, renames its
 * RCW_OgolnyObiekt element and appends this type's elements in a fixed order. The address is
 * written from the EGB_Adres object normally and from the stored link in migrateMode.
 */
using GMLLib.EGiB.Adres;
using GMLLib.EGiB.DanePrzedmiotowe;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.RCW
{
    public sealed class RCW_OpisLokalu : RCW_OgolnyObiekt
    {
        #region Pola
        private string idLokalu;
        private int? liczbaIzb;
        private Area powUzytkowaLokalu;
        private EGB_RodzajLokalu? rodzajLokalu;
        /// <summary>
        /// Address object, set only by the value constructor and written by ToXml when migrateMode
        /// is false.
        /// </summary>
        private EGB_Adres adresLokalu;
        /// <summary>
        /// Address link read from adresLokalu, where a second such element replaces the first;
        /// ToXml reads its Href only in migrateMode.
        /// </summary>
        private Relation adresLokalu_relation;
        private double? cenaLokalu;
        private NilReason? cenaLokalu_nilreason;
        private RCW_FunkcjaLokalu? funkcjaLokaluNiemieszkalnego;
        private NilReason? funkcjaLokaluNiemieszkalnego_nilreason;
        /// <summary>
        /// Gets one entry per non-empty instalacjeWLokalu element; its nil reason is written only
        /// when the list is empty.
        /// </summary>
        private List<RCW_UzbrojenieBudynkuLokalu?> instalacjeWLokalu = new List<RCW_UzbrojenieBudynkuLokalu?>();
        private NilReason? instalacjeWLokalu_nilreason;
        private int? nrKondygnacji;
        private NilReason? nrKondygnacji_nilreason;
        private double? stawkaPodatkuVAT;
        private NilReason? stawkaPodatkuVAT_nilreason;
        private double? wartoscLokalu;
        private NilReason? wartoscLokalu_nilreason;

        public string IdLokalu { get => idLokalu; set => idLokalu = value; }
        public int? LiczbaIzb { get => liczbaIzb; set => liczbaIzb = value; }
        public Area PowUzytkowaLokalu { get => powUzytkowaLokalu; set => powUzytkowaLokalu = value; }
        public EGB_RodzajLokalu? RodzajLokalu { get => rodzajLokalu; set => rodzajLokalu = value; }
        public EGB_Adres AdresLokalu { get => adresLokalu; set => adresLokalu = value; }
        public Relation AdresLokalu_relation { get => adresLokalu_relation; set => adresLokalu_relation = value; }
        public double? CenaLokalu { get => cenaLokalu; set => cenaLokalu = value; }
        public NilReason? CenaLokalu_nilreason { get => cenaLokalu_nilreason; set => cenaLokalu_nilreason = value; }
        public RCW_FunkcjaLokalu? FunkcjaLokaluNiemieszkalnego { get => funkcjaLokaluNiemieszkalnego; set => funkcjaLokaluNiemieszkalnego = value; }
        public NilReason? FunkcjaLokaluNiemieszkalnego_nilreason { get => funkcjaLokaluNiemieszkalnego_nilreason; set => funkcjaLokaluNiemieszkalnego_nilreason = value; }
        public List<RCW_UzbrojenieBudynkuLokalu?> InstalacjeWLokalu { get => instalacjeWLokalu; set => instalacjeWLokalu = value; }
        public NilReason? InstalacjeWLokalu_nilreason { get => instalacjeWLokalu_nilreason; set => instalacjeWLokalu_nilreason = value; }
        public int? NrKondygnacji { get => nrKondygnacji; set => nrKondygnacji = value; }
        public NilReason? NrKondygnacji_nilreason { get => nrKondygnacji_nilreason; set => nrKondygnacji_nilreason = value; }
        public double? StawkaPodatkuVAT { get => stawkaPodatkuVAT; set => stawkaPodatkuVAT = value; }
        public NilReason? StawkaPodatkuVAT_nilreason { get => stawkaPodatkuVAT_nilreason; set => stawkaPodatkuVAT_nilreason = value; }
        public double? WartoscLokalu { get => wartoscLokalu; set => wartoscLokalu = value; }
        public NilReason? WartoscLokalu_nilreason { get => wartoscLokalu_nilreason; set => wartoscLokalu_nilreason = value; }
        #endregion Pola

        #region Konstruktor
        /// <summary>
        /// Children are read in document order, so a repeated scalar element keeps its last value,
        /// while instalacjeWLokalu entries accumulate.
        /// </summary>
        public RCW_OpisLokalu(XmlElement xmlElement) : base(xmlElement)
        {
            #region NilReason
            // Shared nil-reason slot for idLokalu, liczbaIzb, powUzytkowaLokalu and rodzajLokalu,
            // which have no _nilreason field. What the helpers put into it is dropped.
            NilReason? nilReason;
            nilReason = null;
            #endregion


            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.LocalName)
                {
                    // These names are skipped only so they don't reach the default error branch;
                    // they match the base constructor's parameters.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                        break;
                    case "idLokalu":
                        // Set through the property, which assigns the same field the other cases
                        // set directly.
                        IdLokalu = node.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "liczbaIzb":
                        liczbaIzb = node.GetIntFromXml(ref nilReason, ref bledy);
                        break;
                    case "powUzytkowaLokalu":
                        powUzytkowaLokalu = new Area(node, ref nilReason, ref bledy);
                        break;
                    case "rodzajLokalu":
                        // The catalogue number, this object and the field name go to the helper
                        // with bledy, as in the other enum reads.
                        rodzajLokalu = node.GetEnumByValueFromXml<EGB_RodzajLokalu>(ref nilReason, ref bledy, 604001, this, "rodzajLokalu");
                        break;
                    case "adresLokalu":
                        // Only the link is stored; adresLokalu stays null for an object read from
                        // XML.
                        adresLokalu_relation = new Relation(node, ref bledy);
                        break;
                    case "cenaLokalu":
                        // Numbers get their own nil-reason slot, so a reason read here is passed
                        // back to AppendXmlElement in ToXml.
                        cenaLokalu = node.GetDoubleFromXml(ref cenaLokalu_nilreason, ref bledy);
                        break;
                    case "funkcjaLokaluNiemieszkalnego":
                        funkcjaLokaluNiemieszkalnego = node.GetEnumByValueFromXml<RCW_FunkcjaLokalu>(ref funkcjaLokaluNiemieszkalnego_nilreason, ref bledy, 604002, this, "funkcjaLokaluNiemieszkalnego");
                        break;
                    case "instalacjeWLokalu":
                        // The text is checked first, and an element with null or empty text adds
                        // no entry. Two elements with values give two entries.
                        if (!string.IsNullOrEmpty(node.GetStringFromXml(ref instalacjeWLokalu_nilreason, ref bledy)))
                        {
                            instalacjeWLokalu.Add(node.GetEnumByValueFromXml<RCW_UzbrojenieBudynkuLokalu>(
                                                                        ref instalacjeWLokalu_nilreason, ref bledy, 604003,
                                                                        this, "instalacjeWLokalu"));
                        }
                        break;
                    case "nrKondygnacji":
                        nrKondygnacji = node.GetIntFromXml(ref nrKondygnacji_nilreason, ref bledy);
                        break;
                    case "stawkaPodatkuVAT":
                        stawkaPodatkuVAT = node.GetDoubleFromXml(ref stawkaPodatkuVAT_nilreason, ref bledy);
                        break;
                    case "wartoscLokalu":
                        wartoscLokalu = node.GetDoubleFromXml(ref wartoscLokalu_nilreason, ref bledy);
                        break;
                    default:
                        // Any other child adds one error with catalogue code 604000 and the node's
                        // qualified name, and parsing continues with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(604000), this, nameof(RCW_OpisLokalu), node.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// A null instalacjeWLokalu becomes an empty list for ToXml's Count check.
        /// adresLokalu_relation is not set here, so an object built this way carries its address
        /// only as adresLokalu.
        /// </summary>
        public RCW_OpisLokalu(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
                                string idLokalu, int? liczbaIzb, Area powUzytkowaLokalu, EGB_RodzajLokalu? rodzajLokalu, EGB_Adres adresLokalu,
                                DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null,
                                double? cenaLokalu = null, NilReason? cenaLokalu_nilreason = null, RCW_FunkcjaLokalu? funkcjaLokaluNiemieszkalnego = null,
                                NilReason? funkcjaLokaluNiemieszkalnego_nilreason = null, List<RCW_UzbrojenieBudynkuLokalu?> instalacjeWLokalu = null,
                                NilReason? instalacjeWLokalu_nilreason = null, int? nrKondygnacji = null, NilReason? nrKondygnacji_nilreason = null,
                                double? stawkaPodatkuVAT = null, NilReason? stawkaPodatkuVAT_nilreason = null, double? wartoscLokalu = null,
                                NilReason? wartoscLokalu_nilreason = null
                             ) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            this.idLokalu = idLokalu;
            this.liczbaIzb = liczbaIzb;
            this.powUzytkowaLokalu = powUzytkowaLokalu;
            this.rodzajLokalu = rodzajLokalu;
            this.adresLokalu = adresLokalu;
            this.cenaLokalu = cenaLokalu;
            this.cenaLokalu_nilreason = cenaLokalu_nilreason;
            this.funkcjaLokaluNiemieszkalnego = funkcjaLokaluNiemieszkalnego;
            this.funkcjaLokaluNiemieszkalnego_nilreason = funkcjaLokaluNiemieszkalnego_nilreason;
            this.instalacjeWLokalu = instalacjeWLokalu ?? new List<RCW_UzbrojenieBudynkuLokalu?>();
            this.instalacjeWLokalu_nilreason = instalacjeWLokalu_nilreason;
            this.nrKondygnacji = nrKondygnacji;
            this.nrKondygnacji_nilreason = nrKondygnacji_nilreason;
            this.stawkaPodatkuVAT = stawkaPodatkuVAT;
            this.stawkaPodatkuVAT_nilreason = stawkaPodatkuVAT_nilreason;
            this.wartoscLokalu = wartoscLokalu;
            this.wartoscLokalu_nilreason = wartoscLokalu_nilreason;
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
        /// Returns the base's outer element; the renamed node inside it gets this type's elements.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement singleOgolnyObiekt = (XmlElement)xmlElement.GetElementsByTagName("rcw:RCW_OgolnyObiekt")[0];

            // Later appends go to the node that RenameNode returns, so the variable is reassigned.
            singleOgolnyObiekt = (XmlElement)singleOgolnyObiekt.RenameNode("rcw:RCW_OpisLokalu", @"urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0");

            // These four are passed on every time, without a nil reason. The call order sets the
            // element order in the output.
            singleOgolnyObiekt.AppendXmlElement("rcw:idLokalu", idLokalu);
            singleOgolnyObiekt.AppendXmlElement("rcw:liczbaIzb", liczbaIzb);
            singleOgolnyObiekt.AppendXmlElement("rcw:powUzytkowaLokalu", powUzytkowaLokalu);
            singleOgolnyObiekt.AppendXmlElement("rcw:rodzajLokalu", rodzajLokalu);
            singleOgolnyObiekt.AppendXmlElement("rcw:cenaLokalu", cenaLokalu, cenaLokalu_nilreason);
            // The function element is appended only when a value exists, so a nil reason stored
            // without a value is not written.
            if (funkcjaLokaluNiemieszkalnego.HasValue) singleOgolnyObiekt.AppendXmlElement("rcw:funkcjaLokaluNiemieszkalnego", funkcjaLokaluNiemieszkalnego, FunkcjaLokaluNiemieszkalnego_nilreason);
            // There are three cases. Each entry becomes one element, or an empty list with a nil
            // reason gives one element carrying the reason, or else one bare element is written.
            // For example, an empty list and no reason give one empty rcw:instalacjeWLokalu.
            if (instalacjeWLokalu is object && instalacjeWLokalu.Count > 0)
            {
                foreach (RCW_UzbrojenieBudynkuLokalu? i in instalacjeWLokalu)
                {
                    singleOgolnyObiekt.AppendXmlElement("rcw:instalacjeWLokalu", i);
                }
            }
            else if (instalacjeWLokalu_nilreason.HasValue) singleOgolnyObiekt.AppendXmlElement("rcw:instalacjeWLokalu", null, null, null, null, instalacjeWLokalu_nilreason);
            else singleOgolnyObiekt.AppendXmlElement("rcw:instalacjeWLokalu");
            // Each of these numbers goes out together with its own nil reason.
            singleOgolnyObiekt.AppendXmlElement("rcw:nrKondygnacji", nrKondygnacji, nrKondygnacji_nilreason);
            singleOgolnyObiekt.AppendXmlElement("rcw:stawkaPodatkuVAT", stawkaPodatkuVAT, stawkaPodatkuVAT_nilreason);
            singleOgolnyObiekt.AppendXmlElement("rcw:wartoscLokalu", wartoscLokalu, wartoscLokalu_nilreason);

            // Normal mode hands the EGB_Adres object to AppendXmlElement, while migrate mode
            // writes only an xlink:href copied from the link read from XML.
            if (!migrateMode)
            {
                singleOgolnyObiekt.AppendXmlElement("rcw:adresLokalu", adresLokalu);
            }
            else
            {
                singleOgolnyObiekt.AppendXmlElement("rcw:adresLokalu", null, "xlink:href", adresLokalu_relation.Href);
            }

            return xmlElement;
        }
        #endregion
    }
}
