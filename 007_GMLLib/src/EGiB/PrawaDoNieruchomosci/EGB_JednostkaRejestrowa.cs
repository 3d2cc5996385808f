/*
 * Holds the object of one share as up to three references to land, building and premises register
 * units. Each reference is kept both as a resolved object and as a Relation read from XML. The XML
 * constructor fills only the Relation fields and reports unknown elements into its own list and
 * the caller's. The other constructor fills only the resolved fields. ToXml chooses which set to
 * write by migrateMode, and CheckConstraints adds no errors.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.PrawaDoNieruchomosci
{
    /// <summary>
    /// The object of a share: exactly one of a land, building or premises register unit, held as
    /// a reference. Like EGB_Podmiot, reading keeps only the references; Manager resolves them.
    /// </summary>
    public class EGB_JednostkaRejestrowa : IToXml
    {
        private EGB_JednostkaRejestrowaGruntow jrg;
        private Relation jrg_relation;
        private EGB_JednostkaRejestrowaBudynkow jrb;
        private Relation jrb_relation;
        private EGB_JednostkaRejestrowaLokali jrl;
        private Relation jrl_relation;
        /// <summary>
        /// Errors from reading this object; the XML constructor also copies them into the caller's
        /// list, so each error appears in both.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();

        public EGB_JednostkaRejestrowaGruntow Jrg { get => jrg; set => jrg = value; }
        public Relation Jrg_relation { get => jrg_relation; set => jrg_relation = value; }
        public EGB_JednostkaRejestrowaBudynkow Jrb { get => jrb; set => jrb = value; }
        public Relation Jrb_relation { get => jrb_relation; set => jrb_relation = value; }
        public EGB_JednostkaRejestrowaLokali Jrl { get => jrl; set => jrl = value; }
        public Relation Jrl_relation { get => jrl_relation; set => jrl_relation = value; }
        public List<Blad> Bledy { get => bledy; }

        /// <summary>
        /// Builds from resolved units only; the Relation fields stay null, so ToXml in migrate mode
        /// writes an element with no children.
        /// </summary>
        public EGB_JednostkaRejestrowa(EGB_JednostkaRejestrowaGruntow jrg = null, EGB_JednostkaRejestrowaBudynkow jrb = null, EGB_JednostkaRejestrowaLokali jrl = null)
        {
            this.jrg = jrg;
            this.jrb = jrb;
            this.jrl = jrl;
        }

        /// <summary>
        /// The reference sits one level below the given element, inside egb:EGB_JednostkaRejestrowa.
        /// </summary>
        public EGB_JednostkaRejestrowa(XmlElement xmlElement, ref List<Blad> bledy)
        {
            // Any child name is accepted at this level and only the grandchildren are matched. A
            // child EGB_JednostkaRejestrowa holding a JRB element with an xlink:href yields
            // jrb_relation. If JRG, JRB or JRL is repeated, the last one is kept.
            foreach (XmlElement xElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                foreach (XmlElement element in xElement.ChildNodes.OfType<XmlElement>())
                {
                    switch (element.LocalName)
                    {
                        case "JRG":
                            // Relation errors go to this.bledy, the field, not to the bledy
                            // parameter that shadows it inside this constructor.
                            this.jrg_relation = new Relation(element, ref this.bledy);
                            break;
                        case "JRB":
                            this.jrb_relation = new Relation(element, ref this.bledy);
                            break;
                        case "JRL":
                            this.jrl_relation = new Relation(element, ref this.bledy);
                            break;
                        default:
                            this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10027), this, "EGB_JednostkaRejestrowa", element.Name));
                            break;
                    }
                }
            }
            // Here bledy is the parameter, so everything collected in the field reaches the caller
            // in one step after both loops.
            bledy.AddRange(this.bledy);
        }

        public List<Blad> CheckConstraints(bool xml = false)
        {
            // Returns a fresh empty list on each call, so this object adds no constraint errors of
            // its own.
            return new List<Blad>();
        }

        /// <summary>
        /// Normal mode writes references to the resolved units; migrate mode writes back the Href
        /// values read from XML.
        /// </summary>
        public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var j = xmlDocument.CreateElement("egb", "EGB_JednostkaRejestrowa", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // Each unit that is set is written, in JRG, JRB, JRL order, as an element that carries
            // only an xlink:href attribute.
            if (!migrateMode)
            {
                if (jrg != null)
                    j.AppendXmlElement("egb:JRG", null, "xlink:href", jrg.Href);
                if (jrb != null)
                    j.AppendXmlElement("egb:JRB", null, "xlink:href", jrb.Href);
                if (jrl != null)
                    j.AppendXmlElement("egb:JRL", null, "xlink:href", jrl.Href);
            }
            else
            {
                if (jrg_relation != null)
                    j.AppendXmlElement("egb:JRG", null, "xlink:href", jrg_relation.Href);
                if (jrb_relation != null)
                    j.AppendXmlElement("egb:JRB", null, "xlink:href", jrb_relation.Href);
                if (jrl_relation != null)
                    j.AppendXmlElement("egb:JRL", null, "xlink:href", jrl_relation.Href);
            }
            return j;
        }
    }
}
