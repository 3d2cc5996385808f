/*
 * Holds one share in the holding of a property: a numerator and denominator for the share value, a
 * subgroup, a kind of holding, validity dates each paired with a nil reason, and references to a
 * subject and an object. The object is built either from explicit arguments or by parsing a GML
 * element, in which case the base class takes the common fields and the loop here reads the rest.
 * Neither path validates. CheckConstraints runs afterwards and returns a list of catalogued
 * errors. ToXml writes the base element, renames it to this type and appends the extra fields, and
 * ToString renders the share as a fraction.
 */
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.PrawaDoNieruchomosci
{
    public class EGB_UdzialWeWladaniuNieruchomosciaSPLubJST : EGB_OgolnyObiekt
    {
        /// <summary>
        /// The numerator and denominator are nullable. Null means the value was never supplied, and
        /// CheckConstraints reports it separately from an out-of-range value.
        /// </summary>
        private long? licznikUlamkaOkreslajacegoWartoscUdzialu;
        private long? mianownikUlamkaOkreslajacegoWartoscUdzialu;
        private EGB_PodgrupaRej? podgrupaRej;
        private EGB_RodzajWladania? rodzajWladania;
        private DateTime? waznoscOd;
        /// <summary>
        /// Each validity date has its own nil reason. The date counts as present when either the
        /// value or its nil reason is set.
        /// </summary>
        private NilReason? waznoscOd_nilReason;
        private DateTime? waznoscDo;
        private NilReason? waznoscDo_nilReason;
        private EGB_Podmiot podmiotUdzialuWeWladaniu;
        private EGB_JednostkaRejestrowa przedmiotUdzialuWladania;
        /// <summary>
        /// The properties pass values straight through to the fields without any checks, so invalid
        /// values only show up when CheckConstraints is called.
        /// </summary>
        public long? LicznikUlamkaOkreslajacegoWartoscUdzialu { get => licznikUlamkaOkreslajacegoWartoscUdzialu; set => licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
        public long? MianownikUlamkaOkreslajacegoWartoscUdzialu { get => mianownikUlamkaOkreslajacegoWartoscUdzialu; set => mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
        public EGB_PodgrupaRej? PodgrupaRej { get => podgrupaRej; set => podgrupaRej = value; }
        public EGB_RodzajWladania? RodzajWladania { get => rodzajWladania; set => rodzajWladania = value; }
        public DateTime? WaznoscOd { get => waznoscOd; set => waznoscOd = value; }
        public NilReason? WaznoscOd_nilReason { get => waznoscOd_nilReason; set => waznoscOd_nilReason = value; }
        public DateTime? WaznoscDo { get => waznoscDo; set => waznoscDo = value; }
        public NilReason? WaznoscDo_nilReason { get => waznoscDo_nilReason; set => waznoscDo_nilReason = value; }
        public EGB_Podmiot PodmiotUdzialuWeWladaniu { get => podmiotUdzialuWeWladaniu; set => podmiotUdzialuWeWladaniu = value; }
        public EGB_JednostkaRejestrowa PrzedmiotUdzialuWladania { get => przedmiotUdzialuWladania; set => przedmiotUdzialuWladania = value; }

        /// <summary>
        /// The common versioning and identity arguments go to the base constructor, and only the
        /// share-specific ones are stored here. The dates, nil reasons and legal-basis arguments
        /// are optional and default to null.
        /// </summary>
        public EGB_UdzialWeWladaniuNieruchomosciaSPLubJST(string gmlId,
                                                          Identifier identifier,
                                                          BT_Identyfikator idIIP,
                                                          DateTime? startObiekt,
                                                          DateTime? startWersjaObiekt,
                                                          long? licznikUlamkaOkreslajacegoWartoscUdzialu,
                                                          long? mianownikUlamkaOkreslajacegoWartoscUdzialu,
                                                          EGB_PodgrupaRej? podgrupaRej,
                                                          EGB_RodzajWladania? rodzajWladania,
                                                          EGB_Podmiot podmiotUdzialuWeWladaniu,
                                                          EGB_JednostkaRejestrowa przedmiotUdzialuWladania,
                                                          DateTime? waznoscOd = null,
                                                          NilReason? waznoscOd_nilReason = null,
                                                          DateTime? waznoscDo = null,
                                                          NilReason? waznoscDo_nilReason = null,
                                                          DateTime? koniecObiekt = null,
                                                          DateTime? koniecWersjaObiekt = null,
                                                          EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
                                                          NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
                                                          EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
                                                          List<BT_Dokument> dokument2 = null)
                                                          : base(gmlId,
                                                                 identifier,
                                                                 idIIP,
                                                                 startObiekt,
                                                                 startWersjaObiekt,
                                                                 koniecObiekt,
                                                                 koniecWersjaObiekt,
                                                                 podstawaPrawnaUtworzeniaWersjiObiektu,
                                                                 podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
                                                                 podstawaPrawnaUsunieciaObiektu,
                                                                 dokument2)
        {
            // These are plain assignments with no validation, so a zero denominator or a null
            // subject is accepted until CheckConstraints is run.
            this.licznikUlamkaOkreslajacegoWartoscUdzialu = licznikUlamkaOkreslajacegoWartoscUdzialu;
            this.mianownikUlamkaOkreslajacegoWartoscUdzialu = mianownikUlamkaOkreslajacegoWartoscUdzialu;
            this.podgrupaRej = podgrupaRej;
            this.rodzajWladania = rodzajWladania;
            this.podmiotUdzialuWeWladaniu = podmiotUdzialuWeWladaniu;
            this.przedmiotUdzialuWladania = przedmiotUdzialuWladania;
            this.waznoscOd_nilReason = waznoscOd_nilReason;
            this.waznoscOd = waznoscOd;
            this.waznoscDo_nilReason = waznoscDo_nilReason;
            this.waznoscDo = waznoscDo;
        }

        public EGB_UdzialWeWladaniuNieruchomosciaSPLubJST(XmlElement xmlElement) : base(xmlElement)
        {
            // This single local receives the nil reason from each numeric and enum field in turn
            // and is overwritten on each read. Only the two dates keep their nil reasons, through
            // their own ref fields.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    // The base constructor already consumed these elements. Listing them here
                    // stops the default branch from reporting them as unknown.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2": break;
                    // The element is parsed as a long, and any parse problem is added to the
                    // inherited error list passed by reference.
                    case "licznikUlamkaOkreslajacegoWartoscUdzialu": licznikUlamkaOkreslajacegoWartoscUdzialu = element.GetLongFromXml(ref nilReason, ref bledy); break;
                    case "mianownikUlamkaOkreslajacegoWartoscUdzialu": mianownikUlamkaOkreslajacegoWartoscUdzialu = element.GetLongFromXml(ref nilReason, ref bledy); break;
                    // The subgroup is resolved by its stored value rather than its name. The
                    // parser receives a catalogue code, this object and the field name so it can
                    // report its own error.
                    case "podgrupaRej": podgrupaRej = element.GetEnumByValueFromXml<EGB_PodgrupaRej>(ref nilReason, ref bledy, 45000, this, "podgrupaRej"); break;
                    // The kind of holding goes through the untyped enum reader and is then cast to
                    // the nullable enum.
                    case "rodzajWladania": rodzajWladania = (EGB_RodzajWladania?)element.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "waznoscOd": waznoscOd = element.GetDateTimeFromXml(ref waznoscOd_nilReason, ref bledy); break;
                    case "waznoscDo": waznoscDo = element.GetDateTimeFromXml(ref waznoscDo_nilReason, ref bledy); break;
                    case "podmiotUdzialuWeWladaniu": podmiotUdzialuWeWladaniu = new EGB_Podmiot(element, ref bledy); break;
                    case "przedmiotUdzialuWladania": przedmiotUdzialuWladania = new EGB_JednostkaRejestrowa(element, ref bledy); break;
                    // Any child not listed above is recorded as an error with its qualified name,
                    // and parsing continues with the next child.
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45011), this, nameof(EGB_UdzialWeWladaniuNieruchomosciaSPLubJST), element.Name)); break;
                }
            }
        }

        /// <summary>
        /// A fresh list starts with the base class errors, followed by the errors from each check
        /// in the order called. The xml flag is passed only to the base class.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckConstraint_BrakLicznika(bledy);
            CheckConstraint_BrakMianownika(bledy);
            CheckConstraint_BrakPodgrupy(bledy);
            CheckConstraint_BrakRodzajuWladania(bledy);
            CheckConstraint_BrakPodmiotuWladania(bledy);
            CheckConstraint_BrakPrzedmiotuWladania(bledy);
            CheckConstraint_BrakWaznoscOd(bledy);
            CheckConstraint_BrakWaznoscDo(bledy);
            CheckConstraint_ZakresLicznika(bledy);
            CheckConstraint_ZakresMianownika(bledy);
            return bledy;
        }

        /// <summary>
        /// Lifted comparison on a null denominator gives false, so a missing value is reported only
        /// by the missing-denominator check. For example, 0 or -3 are reported here and 5 is not.
        /// </summary>
        private void CheckConstraint_ZakresMianownika(List<Blad> bledy)
        {
            if (mianownikUlamkaOkreslajacegoWartoscUdzialu <= 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(450101), this, nameof(mianownikUlamkaOkreslajacegoWartoscUdzialu), mianownikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
        }

        /// <summary>
        /// Unlike the denominator, a numerator of 0 passes. Only negative values such as -1 are
        /// reported, and null is left to the missing-numerator check.
        /// </summary>
        private void CheckConstraint_ZakresLicznika(List<Blad> bledy)
        {
            if (licznikUlamkaOkreslajacegoWartoscUdzialu < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45009), this, nameof(licznikUlamkaOkreslajacegoWartoscUdzialu), licznikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
        }

        /// <summary>
        /// The error is raised only when both the date and its nil reason are absent. A nil reason
        /// with no date satisfies this check.
        /// </summary>
        private void CheckConstraint_BrakWaznoscDo(List<Blad> bledy)
        {
            if (!waznoscDo.HasValue && !waznoscDo_nilReason.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45008), this, nameof(waznoscDo), "null"));
        }
        private void CheckConstraint_BrakWaznoscOd(List<Blad> bledy)
        {
            if (!waznoscOd.HasValue && !waznoscOd_nilReason.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45007), this, nameof(waznoscOd), "null"));
        }

        /// <summary>
        /// The check only tests that the reference is set. It does not validate the referenced
        /// object.
        /// </summary>
        private void CheckConstraint_BrakPrzedmiotuWladania(List<Blad> bledy)
        {
            if (przedmiotUdzialuWladania == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45006), this, nameof(przedmiotUdzialuWladania), string.Empty));
        }

        private void CheckConstraint_BrakPodmiotuWladania(List<Blad> bledy)
        {
            if (podmiotUdzialuWeWladaniu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45005), this, nameof(podmiotUdzialuWeWladaniu), string.Empty));
        }

        private void CheckConstraint_BrakRodzajuWladania(List<Blad> bledy)
        {
            if (!rodzajWladania.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45004), this, nameof(rodzajWladania), string.Empty));
        }

        private void CheckConstraint_BrakPodgrupy(List<Blad> bledy)
        {
            if (!podgrupaRej.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45003), this, nameof(podgrupaRej), string.Empty));
        }

        private void CheckConstraint_BrakMianownika(List<Blad> bledy)
        {
            if (!mianownikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45002), this, nameof(mianownikUlamkaOkreslajacegoWartoscUdzialu), string.Empty));
        }

        private void CheckConstraint_BrakLicznika(List<Blad> bledy)
        {
            if (!licznikUlamkaOkreslajacegoWartoscUdzialu.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(45001), this, nameof(licznikUlamkaOkreslajacegoWartoscUdzialu), string.Empty));
        }

        /// <summary>
        /// The base class builds the outer element, and the fields of this type are then added to
        /// the first descendant tagged egb:EGB_OgolnyObiekt.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement xmlElement1 = (XmlElement)xmlElement.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            // The rename returns the node that replaces the original, so it is assigned back and
            // every following append targets the renamed node. The namespace URI is passed with
            // the qualified name.
            xmlElement1 = (XmlElement)xmlElement1.RenameNode("egb:EGB_UdzialWeWladaniuNieruchomosciaSPLubJST", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // The order of these appends sets the order of the child elements in the output, which
            // differs from the order the fields are declared in.
            xmlElement1.AppendXmlElement("egb:rodzajWladania", rodzajWladania);
            xmlElement1.AppendXmlElement("egb:licznikUlamkaOkreslajacegoWartoscUdzialu", licznikUlamkaOkreslajacegoWartoscUdzialu);
            xmlElement1.AppendXmlElement("egb:mianownikUlamkaOkreslajacegoWartoscUdzialu", mianownikUlamkaOkreslajacegoWartoscUdzialu);
            // The subgroup is written through the dictionary lookup, which matches the by-value
            // reading in the XML constructor.
            xmlElement1.AppendXmlElement("egb:podgrupaRej", Dictionaries.GetValue(podgrupaRej));
            // Both dates pass through Krotka and are written together with their own nil reasons.
            xmlElement1.AppendXmlElement("egb:waznoscOd", waznoscOd.Krotka(), waznoscOd_nilReason);
            xmlElement1.AppendXmlElement("egb:waznoscDo", waznoscDo.Krotka(), waznoscDo_nilReason);
            // The two branches differ only in whether migrateMode is passed on to the nested
            // subject and object elements.
            if (!migrateMode)
            {
                xmlElement1.AppendXmlElement("egb:podmiotUdzialuWeWladaniu", podmiotUdzialuWeWladaniu);
                xmlElement1.AppendXmlElement("egb:przedmiotUdzialuWladania", przedmiotUdzialuWladania);
            }
            else
            {
                xmlElement1.AppendXmlElement("egb:podmiotUdzialuWeWladaniu", podmiotUdzialuWeWladaniu, migrateMode: true);
                xmlElement1.AppendXmlElement("egb:przedmiotUdzialuWladania", przedmiotUdzialuWladania, migrateMode: true);
            }
            // The outer element is returned, which still contains the renamed node.
            return xmlElement;
        }
        /// <summary>
        /// A null numerator with a denominator of 4 gives "/4". A numerator of 1 with a null
        /// denominator gives "1", and both null give an empty string. With 1 and 2 the result is
        /// "1/2".
        /// </summary>
        public override string ToString()
        {
            var wartosc = "";
            if (this.LicznikUlamkaOkreslajacegoWartoscUdzialu != null)
                wartosc += this.LicznikUlamkaOkreslajacegoWartoscUdzialu.ToString();
            if (this.MianownikUlamkaOkreslajacegoWartoscUdzialu != null)
                wartosc += "/" + this.MianownikUlamkaOkreslajacegoWartoscUdzialu.ToString();
            return wartosc;
        }
    }
}
