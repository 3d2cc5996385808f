/*
 * Stores a fraction as two nullable longs, plus podgrupaRej, rodzajUprawnien, the waznoscOd and
 * waznoscDo dates with their nil reasons, and references to an EGB_Podmiot and an
 * EGB_JednostkaRejestrowa, on top of the common data of EGB_OgolnyObiekt. Instances come from the
 * full constructor or from XML; in the XML case the base constructor reads the common elements and
 * this class reads the rest. CheckConstraints adds presence and range checks to the base checks.
 * ToXml renames the element produced by the base and appends this class's elements to it, and
 * ToString renders the fraction.
 */
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace GMLLib.EGiB.PrawaDoNieruchomosci
{
    public class EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST : EGB_OgolnyObiekt
    {

        /// <summary>
        /// The fraction parts are nullable so that CheckConstraints can detect a missing value. No
        /// reduction or cross-check between the two is done, so 2/4 stays 2/4.
        /// </summary>
        private long? licznikUlamkaOkreslajacegoWartoscUdzialu;
        private long? mianownikUlamkaOkreslajacegoWartoscUdzialu;
        private EGB_PodgrupaRej? podgrupaRej;
        private EGB_RodzajUprawnien? rodzajUprawnien;
        private DateTime? waznoscOd;
        /// <summary>
        /// A nil reason lets a date be absent but still acceptable: the presence checks pass with
        /// either the date or its nil reason.
        /// </summary>
        private NilReason? waznoscOd_nilReason;
        private DateTime? waznoscDo;
        private NilReason? waznoscDo_nilReason;

        private EGB_Podmiot podmiotUdzialuGZ;

        private EGB_JednostkaRejestrowa przedmiotUdzialuGZ1;

        public long? LicznikUlamkaOkreslajacegoWartoscUdzialu { get => licznikUlamkaOkreslajacegoWartoscUdzialu; set => licznikUlamkaOkreslajacegoWartoscUdzialu = value; }
        public long? MianownikUlamkaOkreslajacegoWartoscUdzialu { get => mianownikUlamkaOkreslajacegoWartoscUdzialu; set => mianownikUlamkaOkreslajacegoWartoscUdzialu = value; }
        public EGB_PodgrupaRej? PodgrupaRej { get => podgrupaRej; set => podgrupaRej = value; }
        public EGB_RodzajUprawnien? RodzajUprawnien { get => rodzajUprawnien; set => rodzajUprawnien = value; }
        public DateTime? WaznoscOd { get => waznoscOd; set => waznoscOd = value; }
        public NilReason? WaznoscOd_nilReason { get => waznoscOd_nilReason; set => waznoscOd_nilReason = value; }
        public DateTime? WaznoscDo { get => waznoscDo; set => waznoscDo = value; }
        public NilReason? WaznoscDo_nilReason { get => waznoscDo_nilReason; set => waznoscDo_nilReason = value; }

        public EGB_Podmiot PodmiotUdzialuGZ { get => podmiotUdzialuGZ; set => podmiotUdzialuGZ = value; }
        
        public EGB_JednostkaRejestrowa PrzedmiotUdzialuGZ1 { get => przedmiotUdzialuGZ1; set => przedmiotUdzialuGZ1 = value; }

        /// <summary>
        /// The common fields go to the base constructor. The validity dates and their nil reasons
        /// default to null, which leaves them failing the presence checks unless they are set
        /// later.
        /// </summary>
        public EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, long? licznikUlamkaOkreslajacegoWartoscUdzialu, long? mianownikUlamkaOkreslajacegoWartoscUdzialu, EGB_PodgrupaRej? podgrupaRej, EGB_RodzajUprawnien? rodzajUprawnien, EGB_Podmiot podmiotUdzialuGZ, EGB_JednostkaRejestrowa przedmiotUdzialuGZ1, DateTime? waznoscOd = null, NilReason? waznoscOd_nilReason = null, DateTime? waznoscDo = null, NilReason? waznoscDo_nilReason = null, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.licznikUlamkaOkreslajacegoWartoscUdzialu = licznikUlamkaOkreslajacegoWartoscUdzialu;
            this.mianownikUlamkaOkreslajacegoWartoscUdzialu = mianownikUlamkaOkreslajacegoWartoscUdzialu;
            this.podgrupaRej = podgrupaRej;
            this.rodzajUprawnien = rodzajUprawnien;
            this.podmiotUdzialuGZ = podmiotUdzialuGZ;
            this.przedmiotUdzialuGZ1 = przedmiotUdzialuGZ1;
            this.waznoscOd_nilReason = waznoscOd_nilReason;
            this.waznoscOd = waznoscOd;
            this.waznoscDo_nilReason = waznoscDo_nilReason;
            this.waznoscDo = waznoscDo;
        }

        /// <summary>
        /// The base constructor runs first on the same element. Its element names are skipped
        /// below, so they are neither parsed twice nor reported as unknown.
        /// </summary>
        public EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(XmlElement xmlElement) : base(xmlElement)
        {

            // Holder for the ref parameter of the numeric and enum readers; the nil reasons those
            // readers return are not kept in any field.
            NilReason? licL_nilReason = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        break;

                    case "licznikUlamkaOkreslajacegoWartoscUdzialu":
                        licznikUlamkaOkreslajacegoWartoscUdzialu = element.GetLongFromXml(ref licL_nilReason, ref bledy);
                        break;

                    case "mianownikUlamkaOkreslajacegoWartoscUdzialu":
                        mianownikUlamkaOkreslajacegoWartoscUdzialu = element.GetLongFromXml(ref licL_nilReason, ref bledy);
                        break;

                    case "podgrupaRej":
                        // podgrupaRej is read by value through GetEnumByValueFromXml, which also
                        // receives catalogue code 44000, this object and the field name.
                        // rodzajUprawnien is read by GetEnumFromXml and cast.
                        podgrupaRej = element.GetEnumByValueFromXml<EGB_PodgrupaRej>(ref licL_nilReason, ref this.bledy, 44000, this, "podgrupaRej");
                        break;

                    case "rodzajUprawnien":
                        rodzajUprawnien = (EGB_RodzajUprawnien?)element.GetEnumFromXml(ref licL_nilReason, ref bledy);
                        break;

                    case "waznoscOd":
                        // The date readers write directly into the field's nil reason. A
                        // nil-marked element therefore satisfies the waznoscOd or waznoscDo
                        // presence check even when no date is present.
                        waznoscOd = element.GetDateTimeFromXml(ref waznoscOd_nilReason, ref bledy);
                        break;

                    case "waznoscDo":
                        waznoscDo = element.GetDateTimeFromXml(ref waznoscDo_nilReason, ref bledy);
                        break;

                    case "podmiotUdzialuGZ":
                        // The resulting EGB_Podmiot holds only relations, not party objects. Its
                        // parse errors are appended to this object's bledy through the ref
                        // parameter.
                        podmiotUdzialuGZ = new EGB_Podmiot(element, ref bledy);
                        break;

                    case "przedmiotUdzialuGZ1":
                        przedmiotUdzialuGZ1 = new EGB_JednostkaRejestrowa(element, ref bledy);
                        break;

                    default:
                        // Unknown child elements are reported as catalogue error 44011 with their
                        // qualified name, and parsing continues with the next element.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44011), this, "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", element.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a new list on each call: base errors first, then the results of the checks below
        /// in this fixed order. A missing denominator yields only 44002, while a denominator of 0
        /// yields only 44010.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml: xml));

            CheckConstraint_BrakLicznika(bledy);
            CheckConstraint_BrakMianownika(bledy);
            CheckConstriant_BrakPodgrupyRejestrowej(bledy);
            CheckConstraint_BrakRodzajuUprawnien(bledy);
            CheckConstraint_BrakPrzedmiotuUdzialuGZ(bledy);
            CheckConstraint_BrakPrzedmiotuUdzialuGZ1(bledy);
            CheckConstraint_BrakWaznoscOd(bledy);
            CheckConstraint_BrakWaznoscDo(bledy);
            CheckConstraint_ZakresLicznika(bledy);
            CheckConstraint_ZakresMianownika(bledy);

            return bledy;
        }
        private void CheckConstraint_BrakLicznika(List<Blad> bledy)
        {
            if (licznikUlamkaOkreslajacegoWartoscUdzialu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44001), this, "licznikUlamkaOkreslajacegoWartoscUdzialu", ""));
        }
        private void CheckConstraint_BrakMianownika(List<Blad> bledy)
        {
            if (mianownikUlamkaOkreslajacegoWartoscUdzialu == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44002), this, "mianownikUlamkaOkreslajacegoWartoscUdzialu", ""));
        }

        private void CheckConstriant_BrakPodgrupyRejestrowej(List<Blad> bledy)
        {
            if (podgrupaRej == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44003), this, "podgrupaRej", ""));
        }

        private void CheckConstraint_BrakRodzajuUprawnien(List<Blad> bledy)
        {
            if (rodzajUprawnien == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44004), this, "rodzajUprawnien", ""));
        }

        private void CheckConstraint_BrakPrzedmiotuUdzialuGZ(List<Blad> bledy)
        {
            if (podmiotUdzialuGZ == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44005), this, "podmiotUdzialuGZ", ""));
        }

        private void CheckConstraint_BrakPrzedmiotuUdzialuGZ1(List<Blad> bledy)
        {
            if (przedmiotUdzialuGZ1 == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44006), this, "przedmiotUdzialuGZ1", ""));
        }

        private void CheckConstraint_BrakWaznoscDo(List<Blad> bledy)
        {
            // An error needs both values to be null, so a date without a nil reason passes, and so
            // does a nil reason without a date.
            if (waznoscDo == null && waznoscDo_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44008), this, "waznoscDo", "null"));
        }

        private void CheckConstraint_BrakWaznoscOd(List<Blad> bledy)
        {
            if (waznoscOd == null && waznoscOd_nilReason == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44007), this, "waznoscOd", "null"));
        }

        private void CheckConstraint_ZakresMianownika(List<Blad> bledy)
        {
            // A lifted comparison on a null long? is false, so a missing denominator is reported
            // only by CheckConstraint_BrakMianownika. Zero and negative values, such as 0 or -3,
            // are reported here with the value as text.
            if (mianownikUlamkaOkreslajacegoWartoscUdzialu <= 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44010), this, "mianownikUlamkaOkreslajacegoWartoscUdzialu", mianownikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
        }

        private void CheckConstraint_ZakresLicznika(List<Blad> bledy)
        {
            // Zero is allowed as a numerator, so 0/5 passes, while -1 is reported as 44009 with
            // "-1". A null numerator passes here for the same lifted-comparison reason as in the
            // denominator check.
            if (licznikUlamkaOkreslajacegoWartoscUdzialu < 0)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(44009), this, "licznikUlamkaOkreslajacegoWartoscUdzialu", licznikUlamkaOkreslajacegoWartoscUdzialu.ToString()));
        }

        /// <summary>
        /// Looks for the first element tagged "egb:EGB_OgolnyObiekt" among the descendants of the
        /// base output, renames it to this type in the same namespace and appends this class's
        /// elements to it. The outer node n is returned, not the renamed element.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var n = base.ToXml(xmlDocument, migrateMode);
            XmlElement p = (XmlElement)n.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];

            // p is reassigned to the node that RenameNode returns, so that all the following
            // appends target that node.
            p = (XmlElement)p.RenameNode("egb:EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            p.AppendXmlElement("egb:rodzajUprawnien", rodzajUprawnien);
            p.AppendXmlElement("egb:licznikUlamkaOkreslajacegoWartoscUdzialu", licznikUlamkaOkreslajacegoWartoscUdzialu);
            p.AppendXmlElement("egb:mianownikUlamkaOkreslajacegoWartoscUdzialu", mianownikUlamkaOkreslajacegoWartoscUdzialu);
            // podgrupaRej is written through Dictionaries.GetValue, matching the by-value read in
            // the XML constructor; rodzajUprawnien is passed as the enum value itself.
            p.AppendXmlElement("egb:podgrupaRej", Dictionaries.GetValue(podgrupaRej));
            p.AppendXmlElement("egb:waznoscOd", waznoscOd.Krotka(), nilReason: waznoscOd_nilReason);
            p.AppendXmlElement("egb:waznoscDo", waznoscDo.Krotka(), nilReason: waznoscDo_nilReason);

            // Outside migrate mode the referenced objects are passed as they are. In migrate mode
            // migrateExternalRef is set for both references.
            if (!migrateMode)
            {
                p.AppendXmlElement("egb:przedmiotUdzialuGZ1", przedmiotUdzialuGZ1);
                p.AppendXmlElement("egb:podmiotUdzialuGZ", podmiotUdzialuGZ);
            }
            else
            {
                p.AppendXmlElement("egb:przedmiotUdzialuGZ1", przedmiotUdzialuGZ1, migrateExternalRef: true);
                p.AppendXmlElement("egb:podmiotUdzialuGZ", podmiotUdzialuGZ, migrateExternalRef: true);
            }

            return n;
        }

        /// <summary>
        /// Renders the fraction: 3 and 8 give "3/8", a null numerator with denominator 8 gives
        /// "/8", and both null give an empty string.
        /// </summary>
        public override string ToString()
        {
            var s = "";
            if (LicznikUlamkaOkreslajacegoWartoscUdzialu != null)
                s += LicznikUlamkaOkreslajacegoWartoscUdzialu.ToString();
            if (MianownikUlamkaOkreslajacegoWartoscUdzialu != null)
                s += "/" + MianownikUlamkaOkreslajacegoWartoscUdzialu.ToString();
            return s;
        }
    }
}
