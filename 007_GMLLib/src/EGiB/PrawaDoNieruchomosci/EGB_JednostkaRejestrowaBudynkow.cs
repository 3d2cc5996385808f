using System;
using System.Collections.Generic;
using System.Linq;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.ModelPodstawowy;
using System.Xml;
using GMLLib.EGiB.DanePrzedmiotowe;
using GMLLib.EGiB.PodstawaPrawna;

namespace GMLLib.EGiB.PrawaDoNieruchomosci
{
    /// <summary>
    /// Jednostka rejestrowa budynków
    /// </summary>
    public class EGB_JednostkaRejestrowaBudynkow : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Identyfikator jednostki rejestrowej budynków (LLLLSSSSZZZZPPPPNNNN)
        /// </summary>
        private string idJednostkiRejestrowej;
        /// <summary>
        /// Lokalizacja jednostki rejestrowej budynków
        /// </summary>
        private EGB_ObrebEwidencyjny lokalizacjaJrb = null;
        /// <summary>
        /// Lokalizacja jednostki rejestrowej budynków
        /// </summary>
        private Relation lokalizacjaJrb_relation = null;
        /// <summary>
        /// Identyfikator jednostki rejestrowej budynków (LLLLSSSSZZZZPPPPNNNN)
        /// </summary>
        public string IdJednostkiRejestrowej
        {
            get { return idJednostkiRejestrowej; }
            set { idJednostkiRejestrowej = value; }
        }
        /// <summary>
        /// Lokalizacja jednostki rejestrowej budynków
        /// </summary>
        public EGB_ObrebEwidencyjny LokalizacjaJRB
        {
            get { return lokalizacjaJrb; }
            set { lokalizacjaJrb = value; }
        }
        /// <summary>
        /// Lokalizacja jednostki rejestrowej budynków
        /// </summary>
        public Relation LokalizacjaJRB_relation
        {
            get { return lokalizacjaJrb_relation; }
            set { lokalizacjaJrb_relation = value; }
        }
        /// <summary>
        /// JRG związana z JRB (BUDYNKI)
        /// </summary>
        private List<EGB_JednostkaRejestrowaGruntow> jrgZwiazanaZJrb = new List<EGB_JednostkaRejestrowaGruntow>();
        /// <summary>
        /// JRG związana z JRB (BUDYNKI)
        /// </summary>
        public List<EGB_JednostkaRejestrowaGruntow> JRGZwiazanaZJRB
        {
            get { return jrgZwiazanaZJrb; }
            set
            {
                if (value == null)
                    value = new List<EGB_JednostkaRejestrowaGruntow>();
                jrgZwiazanaZJrb = value;
            }
        }

        /// <summary>
        /// JRG związana z JRB (BUDYNKI)
        /// </summary>
        private List<Relation> jrgZwiazanaZJrb_relation = new List<Relation>();
        /// <summary>
        /// JRG związana z JRB (BUDYNKI)
        /// </summary>
        public List<Relation> JRGZwiazanaZJRb_relation
        {
            get { return jrgZwiazanaZJrb_relation; }
            set { jrgZwiazanaZJrb_relation = value; }
        }

        /// <summary>
        /// Konstruktor EGB_JednostkaRejestrowaBudynkow.
        /// </summary>
        /// <param name="gmlId">Identyfikator GML jednostki rejestrowej budynków.</param>
        /// <param name="identifier">Identyfikator przestrzenny jednostki rejestrowej budynków.</param>
        /// <param name="idIIP">Identyfikator wersji obiektu BT_Identyfikator.</param>
        /// <param name="startObiekt">Czas zaistnienia obiektu.</param>
        /// <param name="startWersjaObiekt">Czas zaistnienia wersji obiektu.</param>
        /// <param name="koniecObiekt">Czas zakończenia istnienia obiektu.</param>
        /// <param name="koniecWersjaObiekt">Czas zakończenia istnienia wersji obiektu.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">Podstawa prawna utworzenia lub zmiany wersji obiektu.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason">Atrybut nilReason związany z podstawą prawną utworzenia lub zmiany wersji obiektu OgólnyObiekt.</param>
        /// <param name="podstawaPrawnaUsunieciaObiektu">Podstawa prawna usunięcia obiektu.</param>
        /// <param name="dokument2">Dokument powiazany z obiektem OgólnyObiekt. (Do użytku w przypadku migracji pomiędzy zbiorami danych)</param>
        /// <param name="idJednostkiRejestrowej">Identyfikator jednostki rejestrowej budynków (LLLLSSSSZZZZPPPPNNNN)</param>
        /// <param name="lokalizacjaJrb">Lokalizacja jednostki rejestrowej budynków</param>
        /// <param name="jrgZwiazanaZJrb">JRG związana z JRB (BUDYNKI)</param>
        public EGB_JednostkaRejestrowaBudynkow(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt,
            string idJednostkiRejestrowej, EGB_ObrebEwidencyjny lokalizacjaJrb, List<EGB_JednostkaRejestrowaGruntow> jrgZwiazanaZJrb,
            DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null, EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt,
            podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // The resolved location is stored but its relation is left null, so a later
            // migrate-mode write emits an empty lokalizacjaJRB until LokalizacjaJRB_relation is
            // set.
            this.idJednostkiRejestrowej = idJednostkiRejestrowej;
            this.lokalizacjaJrb = lokalizacjaJrb;
            // A null list is replaced with an empty one, so CheckRelations and ToXml can read
            // Count without a null test.
            if (jrgZwiazanaZJrb != null)
                this.jrgZwiazanaZJrb = jrgZwiazanaZJrb;
            else
                this.jrgZwiazanaZJrb = new List<EGB_JednostkaRejestrowaGruntow>();
        }

        /// <summary>
        /// Konstruktor EGB_JednostkaRejestrowaBudynkow
        /// </summary>
        /// <param name="xmlElement">Element XML, z którego budowany jest obiekt klasy EGB_JednostkaRejestrowaBudynkow.</param>
        public EGB_JednostkaRejestrowaBudynkow(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared across child elements and passed by ref to the parse helpers, which may set
            // it for any element read.
            NilReason? nilReason = null;
            // Only element children are visited, so text, whitespace and comment nodes between
            // elements are ignored. Children are handled in document order.
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {

                switch (item.LocalName)
                {
                    // These elements belong to the base object and are read by the base
                    // constructor, so they are skipped here and not reported as unknown.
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
                    case "idJednostkiRejestrowej":
                        this.idJednostkiRejestrowej = item.GetStringFromXml(ref nilReason, ref this.bledy);
                        break;
                    case "lokalizacjaJRB":
                        // The XML path fills only the relation fields and never the resolved
                        // objects, so a freshly parsed object should be checked with xml = true.
                        // With xml = false it reports missing location and land units even when
                        // the XML had them.
                        this.lokalizacjaJrb_relation = new Relation(item, ref this.bledy);
                        break;
                    case "JRGZwiazanaZJRB":
                        // Each occurrence is appended, so three JRGZwiazanaZJRB elements give
                        // three relations in document order.
                        this.jrgZwiazanaZJrb_relation.Add(new Relation(item, ref this.bledy));
                        break;
                    default:
                        // An unrecognised child is recorded as error 30004 naming the element, and
                        // parsing carries on with the rest.
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(30004), this, nameof(EGB_JednostkaRejestrowaBudynkow), item.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Metoda pozwalająca sprawdzić, czy obiekt spełnia reguły obowiązkowe dla obiektów klasy EGB_JednostkaRejestrowaBudynkow.
        /// </summary>
        /// <returns>Lista błędów.</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors are collected into a new list, so repeated calls don't accumulate. Parse
            // errors stored in this.bledy are not included here.
            var bledy = new List<Blad>();

            // Base-class errors come first, then this class's checks in a fixed order, which sets
            // the order of the returned list.
            bledy.AddRange(base.CheckConstraints(xml));

            CheckComplexTypes(xml, bledy);
            // A null identifier and an empty one give different errors (30000 and 30003). The two
            // checks exclude each other, so at most one of them fires.
            CheckConstraint_BrakIDJednostkiRejestrowej(bledy);
            CheckRelations(xml, bledy);
            CheckConstraint_PusteIdJednostkiRejestrowej(bledy);

            return bledy;
        }

        private void CheckConstraint_PusteIdJednostkiRejestrowej(List<Blad> bledy)
        {
            if(idJednostkiRejestrowej != null && idJednostkiRejestrowej == String.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(30003), this, nameof(idJednostkiRejestrowej), ""));
        }

        private void CheckConstraint_BrakIDJednostkiRejestrowej(List<Blad> bledy)
        {
            if(idJednostkiRejestrowej == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(30000), this, nameof(idJednostkiRejestrowej), ""));
        }

        private void CheckRelations(bool xml, List<Blad> bledy)
        {
            // The xml flag chooses which representation must be present: raw relations read from
            // XML or resolved objects set in code. The other one is not checked.
            if (xml)
            {
                if (lokalizacjaJrb_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(30001), this, nameof(lokalizacjaJrb_relation), ""));
                // At least one related land register unit is required. An empty list gives error
                // 30002.
                if (jrgZwiazanaZJrb_relation.Count == 0)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(30002), this, nameof(jrgZwiazanaZJrb_relation), ""));
            }
            else
            {
                if (lokalizacjaJrb == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(30001), this, nameof(lokalizacjaJrb), ""));
                if (jrgZwiazanaZJrb.Count == 0)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(30002), this, nameof(jrgZwiazanaZJrb), ""));
            }
        }

        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            // Each relation's own constraints are added only when it exists. A missing location is
            // reported separately by CheckRelations.
            if(lokalizacjaJrb_relation != null)
                bledy.AddRange(lokalizacjaJrb_relation.CheckConstraints(xml));
            if(jrgZwiazanaZJrb_relation != null)
            {
                foreach (var item in jrgZwiazanaZJrb_relation)
                {
                    bledy.AddRange(item.CheckConstraints(xml));
                }
            }
        }



        /// <summary>
        /// Metoda konwertujaca obiekt klasy EGB_JednostkaRejestrowaBudynkow do postaci XmlElement.
        /// </summary>
        /// <param name="xmlDocument">Wewnętrzny dokument XML, z którym związany jest budowany element.</param>
        /// <param name="migrateMode">Czy element ma być budowany do migracji.</param>
        /// <returns>Element XML typu XmlElement, zbudowany na podstawie właściwości obiektu klasy EGB_JednostkaRejestrowaBudynkow.</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // The base builds an EGB_OgolnyObiekt element. It is looked up by its prefixed tag
            // name, so the egb prefix must match what the base writes.
            XmlElement ogolnyObiektXmlElement = (XmlElement)xmlElement.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            // RenameNode returns a replacement node, so the variable is reassigned and all later
            // children go onto the renamed element.
            ogolnyObiektXmlElement = (XmlElement)ogolnyObiektXmlElement.RenameNode("egb:EGB_JednostkaRejestrowaBudynkow", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // The identifier is written before the links, which fixes the child element order in
            // the output.
            ogolnyObiektXmlElement.AppendXmlElement("egb:idJednostkiRejestrowej", idJednostkiRejestrowej, null, null, null, null);
            // Normal mode builds links from the resolved objects as "urn:pzgik:id:" plus Id.
            // Migrate mode copies the stored Href values unchanged.
            if (!migrateMode)
            {
                if (jrgZwiazanaZJrb != null && jrgZwiazanaZJrb.Count > 0)
                    foreach (var jrg in jrgZwiazanaZJrb)
                        ogolnyObiektXmlElement.AppendXmlElement("egb:JRGZwiazanaZJRB", null, "xlink:href", "urn:pzgik:id:" + jrg.Id);
                else
                    ogolnyObiektXmlElement.AppendXmlElement("egb:JRGZwiazanaZJRB", null, null, null);
                if (lokalizacjaJrb != null)
                    ogolnyObiektXmlElement.AppendXmlElement("egb:lokalizacjaJRB", null, "xlink:href", "urn:pzgik:id:" + lokalizacjaJrb.Id);
                else
                    ogolnyObiektXmlElement.AppendXmlElement("egb:lokalizacjaJRB", null, null, null);
            }
            else
            {
                if (jrgZwiazanaZJrb_relation != null && jrgZwiazanaZJrb_relation.Count > 0)
                    foreach (var jrg in jrgZwiazanaZJrb_relation)
                        ogolnyObiektXmlElement.AppendXmlElement("egb:JRGZwiazanaZJRB", null, "xlink:href", jrg.Href);
                else
                    ogolnyObiektXmlElement.AppendXmlElement("egb:JRGZwiazanaZJRB", null, null, null);
                if (lokalizacjaJrb_relation != null)
                    ogolnyObiektXmlElement.AppendXmlElement("egb:lokalizacjaJRB", null, "xlink:href", lokalizacjaJrb_relation.Href);
                else
                    ogolnyObiektXmlElement.AppendXmlElement("egb:lokalizacjaJRB", null, null, null);
            }
            return xmlElement;
        }

        /// <summary>
        /// Metoda przekształcająca obiekt klasy EGB_JednostkaRejestrowaBudynkow do typu tekstowego.
        /// </summary>
        /// <returns>Wartość pola IdJednostkiRejestrowej typu String.</returns>
        public override string ToString()
        {
            // Returns null when the identifier was never set.
            return IdJednostkiRejestrowej;
        }
    }
}
