/*
 * Reads an accessory room of a premises from its GML element, checks it and writes it back; the
 * base class is given the same element. The constructor skips the shared object elements and fills
 * the room's kind, area, extra notes and the reference to its building. Reading keeps only the
 * Relation for the building, and the resolved EGB_Budynek is filled through its property.
 * CheckConstraints and ToXml both start from the base result and add to it. The xml and
 * migrateMode flags choose whether the reference read from XML or the resolved building is checked
 * and written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Pomieszczenie przynależne do lokalu, located in a building.
    /// </summary>
    public class EGB_PomieszczeniePrzynalezneDoLokalu : EGiB.OgolnyObiekt.EGB_OgolnyObiekt
    {
        private EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu? rodzajPomieszczeniaPrzynaleznego;
        private Area powierzchniaPomieszczeniaPrzynaleznego;
        private string dodatkoweInformacje;
        /// <summary>
        /// Resolved building, set only through its property; the constructor never fills it and
        /// keeps the reference read from XML in the _relation field instead.
        /// </summary>
        private EGB_Budynek lokalizacjaPomieszczeniaPrzynaleznego;
        private Relation lokalizacjaPomieszczeniaPrzynaleznego_relation;

        public EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu? RodzajPomieszczeniaPrzynaleznego { get => rodzajPomieszczeniaPrzynaleznego; set => rodzajPomieszczeniaPrzynaleznego = value; }
        public Area PowierzchniaPomieszczeniaPrzynaleznego { get => powierzchniaPomieszczeniaPrzynaleznego; set => powierzchniaPomieszczeniaPrzynaleznego = value; }
        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }
        public EGB_Budynek LokalizacjaPomieszczeniaPrzynaleznego { get => lokalizacjaPomieszczeniaPrzynaleznego; set => lokalizacjaPomieszczeniaPrzynaleznego = value; }
        public Relation LokalizacjaPomieszczeniaPrzynaleznego_relation { get => lokalizacjaPomieszczeniaPrzynaleznego_relation; set => lokalizacjaPomieszczeniaPrzynaleznego_relation = value; }

        public EGB_PomieszczeniePrzynalezneDoLokalu(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil-reason slot shared by the enum, area and string reads below; its value after
            // reading is not kept anywhere.
            NilReason? nilReason = null;

            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // These names are skipped without an error so they never reach the default
                    // branch; the base constructor receives the same element.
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
                    case "rodzajPomieszczeniaPrzynaleznego": rodzajPomieszczeniaPrzynaleznego = (EGB_RodzajPomieszczeniaPrzynaleznegoDoLokalu?)item.GetEnumFromXml(ref nilReason, ref bledy); break;
                    case "powierzchniaPomieszczeniaPrzynaleznego": powierzchniaPomieszczeniaPrzynaleznego = new Area(item, ref nilReason, ref bledy); break;
                    case "dodatkoweInformacje": dodatkoweInformacje = item.GetStringFromXml(ref nilReason, ref bledy); break;
                    // Only the reference is stored here, so lokalizacjaPomieszczeniaPrzynaleznego
                    // stays null until set from outside.
                    case "lokalizacjaPomieszczeniaPrzynaleznego": lokalizacjaPomieszczeniaPrzynaleznego_relation = new Relation(item, ref bledy); break;
                    default:
                        // Any other child is recorded in the inherited bledy list with its element
                        // name, and reading goes on with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41007), this, nameof(EGB_PomieszczeniePrzynalezneDoLokalu), item.Name)); break;
                }
            }
        }

        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // This local list shadows the inherited bledy field, so constraint results are
            // returned to the caller and not added to the field.
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            if (powierzchniaPomieszczeniaPrzynaleznego != null) bledy.AddRange(powierzchniaPomieszczeniaPrzynaleznego.CheckConstraints(xml));
            if (lokalizacjaPomieszczeniaPrzynaleznego_relation != null) bledy.AddRange(lokalizacjaPomieszczeniaPrzynaleznego_relation.CheckConstraints(xml));

            if (!rodzajPomieszczeniaPrzynaleznego.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41001), this, nameof(rodzajPomieszczeniaPrzynaleznego), ""));
            if (powierzchniaPomieszczeniaPrzynaleznego == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41002), this, nameof(powierzchniaPomieszczeniaPrzynaleznego), ""));
            // The xml flag picks which building reference is required. With xml true, an object
            // read from XML passes once its Relation was read, even with no resolved building.
            // With xml false, the resolved EGB_Budynek must be set even if a Relation exists.
            if (xml ? lokalizacjaPomieszczeniaPrzynaleznego_relation == null : lokalizacjaPomieszczeniaPrzynaleznego == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(41003), this, nameof(lokalizacjaPomieszczeniaPrzynaleznego), ""));

            return bledy;
        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var result = base.ToXml(xmlDocument, migrateMode);
            XmlElement parent = (XmlElement)result.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            // Members are appended to the element that RenameNode returns, which is found inside
            // the base result; the outer result is what the method returns.
            parent = parent.RenameNode("egb:EGB_PomieszczeniePrzynalezneDoLokalu", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            parent.AppendXmlElement("egb:rodzajPomieszczeniaPrzynaleznego", rodzajPomieszczeniaPrzynaleznego);
            parent.AppendXmlElement("egb:powierzchniaPomieszczeniaPrzynaleznego", powierzchniaPomieszczeniaPrzynaleznego);
            if (dodatkoweInformacje != null) parent.AppendXmlElement("egb:dodatkoweInformacje", dodatkoweInformacje);
            // Normal mode writes the resolved building's Href, so an unresolved building writes no
            // location element even when a Relation was read. Migrate mode writes back the Href
            // read from XML.
            if (!migrateMode)
            {
                if (lokalizacjaPomieszczeniaPrzynaleznego != null) parent.AppendXmlElement("egb:lokalizacjaPomieszczeniaPrzynaleznego", href: lokalizacjaPomieszczeniaPrzynaleznego.Href);
            }
            else if (lokalizacjaPomieszczeniaPrzynaleznego_relation != null)
                parent.AppendXmlElement("egb:lokalizacjaPomieszczeniaPrzynaleznego", href: lokalizacjaPomieszczeniaPrzynaleznego_relation.Href);

            return result;
        }
    }
}
