/*
 * Models one EGB_UdzialDzierzawy: a udzial string, an embedded EGB_Podmiot and a link to the
 * EGB_Dzierzawa it belongs to. The typed constructor sets the object references. The XmlElement
 * constructor builds the EGB_Podmiot inline and keeps the EGB_Dzierzawa only as a Relation.
 * CheckConstraints adds base errors, the Relation's own errors and checks for a missing or empty
 * udzial, a missing podmiot and a missing przedmiot. The xml flag decides whether the przedmiot
 * check looks at the Relation or the object reference. ToXml appends udzial, the przedmiot link
 * and the embedded podmiot to the renamed base element.
 */
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PrawaDoNieruchomosci;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace GMLLib.EGiB.Dzierzawa
{
    public class EGB_UdzialDzierzawy : EGB_OgolnyObiekt
    {
        //
        // UdzialDzierzawy
        //
        private string udzial;

        /// <summary>
        /// Held as a full object on both construction paths, never as a Relation, so its presence
        /// is checked in the same way in both modes.
        /// </summary>
        private EGB_Podmiot podmiotUdzialuDzierzawy;

        private EGB_Dzierzawa przedmiotUdzialuDzierzawy;
        /// <summary>
        /// Set only when reading XML; it is the field checked when xml is true and written when
        /// migrateMode is on.
        /// </summary>
        private Relation przedmiotUdzialuDzierzawy_relation;

        public string Udzial { get => udzial; set => udzial = value; }
        public EGB_Podmiot PodmiotUdzialuDzierzawy { get => podmiotUdzialuDzierzawy; set => podmiotUdzialuDzierzawy = value; }
        public EGB_Dzierzawa PrzedmiotUdzialuDzierzawy { get => przedmiotUdzialuDzierzawy; set => przedmiotUdzialuDzierzawy = value; }
        public Relation PrzedmiotUdzialuDzierzawy_relation { get => przedmiotUdzialuDzierzawy_relation; set => przedmiotUdzialuDzierzawy_relation = value; }

        /// <summary>
        /// The Relation field stays null here, so objects built this way are meant to be checked
        /// with xml false.
        /// </summary>
        public EGB_UdzialDzierzawy(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string udzial, EGB_Podmiot podmiotUdzialuDzierzawy, EGB_Dzierzawa przedmiotUdzialuDzierzawy, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null, EGiB.PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            this.udzial = udzial;
            this.podmiotUdzialuDzierzawy = podmiotUdzialuDzierzawy;
            this.przedmiotUdzialuDzierzawy = przedmiotUdzialuDzierzawy;
        }

        /// <summary>
        /// Names listed first are skipped so that the default branch does not report them; any
        /// other unknown element is added to bledy with its name.
        /// </summary>
        public EGB_UdzialDzierzawy(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (var child in xmlElement.ChildNodes.OfType<XmlElement>())
                switch (child.LocalName)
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
                case "udzial":
                    udzial = child.GetStringFromXml(ref nilReason, ref bledy);
                    break;
                case "podmiotUdzialuDzierzawy":
                    // The subject is parsed from the child element itself rather than kept as a
                    // link.
                    podmiotUdzialuDzierzawy = new EGB_Podmiot(child, ref bledy);
                    break;
                case "przedmiotUdzialuDzierzawy":
                    // Only the Relation is stored; przedmiotUdzialuDzierzawy stays null on this
                    // path.
                    przedmiotUdzialuDzierzawy_relation = new Relation(child, ref bledy);
                    break;
                default:
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(43004), this, "EGB_UdzialDzierzawy", child.Name));
                    break;
                }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // The order of errors is: base, Relation constraints, missing udzial, missing podmiot,
            // missing przedmiot, then empty udzial.
            var r = new List<Blad>();
            r.AddRange(base.CheckConstraints(xml));
            CheckComplexTypes(xml, r);
            CheckConstraint_BrakUdzialu(r);
            CheckConstraint_BrakPodmiotu(r);
            CheckRelations(xml, r);
            // A null udzial is reported by CheckConstraint_BrakUdzialu, so this check fires only
            // for the empty string and the two never fire together.
            if (udzial != null && udzial == string.Empty)
                r.Add(new Blad(KatalogBledow.BladKatalogowy(43003), this, "udzial", ""));

            return r;
        }

        private void CheckConstraint_BrakPodmiotu(List<Blad> bledy)
        {
            if (podmiotUdzialuDzierzawy == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(43001), this, "podmiotUdzialuDzierzawy", ""));
        }

        private void CheckConstraint_BrakUdzialu(List<Blad> bledy)
        {
            if (udzial == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(43000), this, "udzial", ""));
        }

        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            // The Relation's own constraints are checked in both modes, but only when it was read.
            if (przedmiotUdzialuDzierzawy_relation != null)
                bledy.AddRange(przedmiotUdzialuDzierzawy_relation.CheckConstraints(xml));
        }

        private void CheckRelations(bool xml, List<Blad> bledy)
        {
            // The XML path requires the Relation, and the object path requires the reference; both
            // use the same error code with a different field name.
            if (xml)
            {
                if (przedmiotUdzialuDzierzawy_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(43002), this, "przedmiotUdzialuDzierzawy_relation", ""));
            }
            else
            {
                if (przedmiotUdzialuDzierzawy == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(43002), this, "przedmiotUdzialuDzierzawy", ""));
            }
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Finds the first element named egb:EGB_OgolnyObiekt under the base output and renames
            // it, then appends udzial, the przedmiot link and the podmiot, in that order.
            XmlElement r = base.ToXml(xmlDocument, migrateMode);

            XmlElement eroot = (XmlElement)r.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            eroot = (XmlElement)eroot.RenameNode("egb:EGB_UdzialDzierzawy", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            eroot.AppendXmlElement("egb:udzial", udzial, null);

            if (!migrateMode)
            {
                // Outside migrateMode the link is "urn:pzgik:id:" plus the lease's Id, and an
                // element without a link is written when there is none.
                if (przedmiotUdzialuDzierzawy != null)
                {
                    eroot.AppendXmlElement("egb:przedmiotUdzialuDzierzawy", null, "xlink:href", "urn:pzgik:id:" + przedmiotUdzialuDzierzawy.Id);
                }
                else
                {
                    eroot.AppendXmlElement("egb:przedmiotUdzialuDzierzawy", null, null);
                }

                eroot.AppendXmlElement("egb:podmiotUdzialuDzierzawy", podmiotUdzialuDzierzawy, null);
            }
            else
            {
                if (przedmiotUdzialuDzierzawy_relation != null)
                {
                    // In migrateMode the Href read from XML is copied as it stands.
                    eroot.AppendXmlElement("egb:przedmiotUdzialuDzierzawy", null, "xlink:href", przedmiotUdzialuDzierzawy_relation.Href);
                }
                else
                {
                    eroot.AppendXmlElement("egb:przedmiotUdzialuDzierzawy", null, null);
                }

                // The same podmiot element as outside migrateMode, but with the extra true
                // argument passed only in this mode.
                eroot.AppendXmlElement("egb:podmiotUdzialuDzierzawy", podmiotUdzialuDzierzawy, null, null, null, null, null, true);
            }

            return r;
        }
        /// <summary>
        /// Combines the two parts as "przedmiot [podmiot]" using each object's own ToString.
        /// </summary>
        public override string ToString() { return PrzedmiotUdzialuDzierzawy.ToString() + " [" + PodmiotUdzialuDzierzawy.ToString() + "]"; }
    }
}
