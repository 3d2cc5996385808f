/*
 * Holds one registration unit record (an identifier, a numerator and denominator of a share in
 * common property, and links to a precinct, to land units and to buildings), reads it from a GML
 * element, validates it and writes it back to XML. Links exist in two forms: object references,
 * set by the value constructor or by the properties, and Relation entries, filled only by the
 * XmlElement constructor. The xml flag of CheckConstraints and the migrateMode flag of ToXml pick
 * which of the two forms is checked or written. The inherited part of the object is handled by the
 * EGB_OgolnyObiekt base in each of these paths.
 */
using GMLLib.EGiB.DanePrzedmiotowe;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.PrawaDoNieruchomosci
{
    /// <summary>
    /// Typ danych reprezentujący jednostkę rejestrową lokali
    /// </summary>
    public class EGB_JednostkaRejestrowaLokali : EGB_OgolnyObiekt
    {
        /// <summary>
        /// Returned by ToString; null and empty string are reported as two separate errors by
        /// CheckConstraints.
        /// </summary>
        private string idJednostkiRejestrowej;
        /// <summary>
        /// Numerator of the share; null is reported as missing and a negative value as out of
        /// range, while zero passes.
        /// </summary>
        private long? licznikUdzialuWNieruchomosciWspolnej;
        /// <summary>
        /// Denominator of the share; it must be greater than zero, so 0 and negatives are both
        /// reported.
        /// </summary>
        private long? mianownikUdzialuWNieruchomosciWspolnej;
        private EGB_ObrebEwidencyjny lokalizacjaJrl;
        /// <summary>
        /// Relation fields are filled only when reading XML; after the value constructor they stay
        /// null or empty.
        /// </summary>
        private Relation lokalizacjaJrl_relation;
        /// <summary>
        /// Initialised here so the XmlElement constructor, which never assigns the object lists,
        /// still leaves them non-null for Count checks.
        /// </summary>
        private List<EGB_JednostkaRejestrowaGruntow> jrgZwiazanaZJrl = new List<EGB_JednostkaRejestrowaGruntow>();
        /// <summary>
        /// Receives one Relation per JRGZwiazanaZJRL child, in document order.
        /// </summary>
        private List<Relation> jrgZwiazanaZJrl_relation = new List<Relation>();
        private List<EGB_Budynek> nieruchomoscWspolnaDlaLokalu = new List<EGB_Budynek>();
        private List<Relation> nieruchomoscWspolnaDlaLokalu_relation = new List<Relation>();

        /// <summary>
        /// Value constructor: inherited arguments go straight to the base, and only the object
        /// links are set, so the three relation fields keep their initial null or empty state.
        /// </summary>
        public EGB_JednostkaRejestrowaLokali(

          // Dziedziczone z typu danych: EGB_OgolnyObiekt
          string gmlId,                                        /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          Identifier identifier,                               /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          BT_Identyfikator idIIP,                              /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          DateTime? startObiekt,                               /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          DateTime? startWersjaObiekt,                         /* Dziedziczone z typu danych: EGB_OgolnyObiekt */

          // Atrybuty klasy EGB_JednostkaRejestrowaLokali
          string idJednostkiRejestrowej,
          long? licznikUdzialuWNieruchomosciWspolnej,
          long? mianownikUdzialuWNieruchomosciWspolnej,
          EGB_ObrebEwidencyjny lokalizacjaJrl,
          List<EGB_JednostkaRejestrowaGruntow> jrgZwiazanaZJrl,
          List<EGB_Budynek> nieruchomoscWspolnaDlaLokalu,

          // Dziedziczone z typu danych: EGB_OgolnyObiekt
          DateTime? koniecObiekt = null,                       /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          DateTime? koniecWersjaObiekt = null,                 /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = (NilReason?)null, /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,    /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
          List<BT_Dokument> dokument2 = null                   /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
        ) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {

            this.idJednostkiRejestrowej = idJednostkiRejestrowej;
            this.licznikUdzialuWNieruchomosciWspolnej = licznikUdzialuWNieruchomosciWspolnej;
            this.mianownikUdzialuWNieruchomosciWspolnej = mianownikUdzialuWNieruchomosciWspolnej;
            this.lokalizacjaJrl = lokalizacjaJrl;
            // A null list argument is replaced by an empty list so that Count checks and the ToXml
            // loops never meet a null list.
            if (jrgZwiazanaZJrl != null)
                this.jrgZwiazanaZJrl = jrgZwiazanaZJrl;
            else
                this.jrgZwiazanaZJrl = new List<EGB_JednostkaRejestrowaGruntow>();
            if (nieruchomoscWspolnaDlaLokalu != null)
                this.nieruchomoscWspolnaDlaLokalu = nieruchomoscWspolnaDlaLokalu;
            else
                this.nieruchomoscWspolnaDlaLokalu = new List<EGB_Budynek>();

        }
        /// <summary>
        /// XML constructor: the base parses the inherited children, and this loop reads the
        /// remaining children into the scalar fields and the relation fields, recording problems in
        /// bledy instead of throwing.
        /// </summary>
        public EGB_JednostkaRejestrowaLokali(XmlElement xmlElement) : base(xmlElement)
        {
            // Passed by ref to every Get...FromXml call, so each call may overwrite what the
            // previous one left; the value is not stored on the object.
            NilReason? pNilReason = null;

            // Deserializacja z XmlElement - tworzenie instancji klasy 'EGB_JednostkaRejestrowaLokali'
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Matching uses LocalName, so the namespace prefix of a child is ignored, but the
                // comparison is case sensitive.
                switch (element.LocalName)
                {
                    // Dziedziczone z typu danych: EGB_OgolnyObiekt
                    case "identifier":              /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                    // These children are read by base(xmlElement); listing them here keeps them
                    // out of the default branch, which would otherwise report them as unknown.
                    case "idIIP":                   /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                    case "startObiekt":             /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                    case "startWersjaObiekt":       /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                    case "koniecObiekt":            /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                    case "koniecWersjaObiekt":      /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                    case "podstawaPrawnaUtworzeniaWersjiObiektu": /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                    case "podstawaPrawnaUsunieciaObiektu": /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                    case "dokument2":               /* Dziedziczone z typu danych: EGB_OgolnyObiekt */
                        break;
                    // Dziedziczone z typu danych: EGB_OgolnyObiekt

                    // Atrybuty klasy EGB_JednostkaRejestrowaLokali
                    case "idJednostkiRejestrowej":
                        // A repeated idJednostkiRejestrowej element overwrites the earlier value,
                        // so the last one wins; the same holds for the two share elements below.
                        this.idJednostkiRejestrowej = element.GetStringFromXml(ref pNilReason, ref bledy);
                        break;
                    case "licznikUdzialuWNieruchomosciWspolnej":
                        this.licznikUdzialuWNieruchomosciWspolnej = element.GetLongFromXml(ref pNilReason, ref bledy);
                        break;
                    case "mianownikUdzialuWNieruchomosciWspolnej":
                        this.mianownikUdzialuWNieruchomosciWspolnej = element.GetLongFromXml(ref pNilReason, ref bledy);
                        break;
                    // The XML name uses upper-case JRL while the field uses Jrl; a second
                    // lokalizacjaJRL child replaces the first Relation.
                    case "lokalizacjaJRL":
                        lokalizacjaJrl_relation = new Relation(element, ref bledy);
                        break;
                    // Unlike the single location link, every occurrence is added, so several land
                    // unit references are kept.
                    case "JRGZwiazanaZJRL":
                        jrgZwiazanaZJrl_relation.Add(new Relation(element, ref bledy));
                        break;
                    case "nieruchomoscWspolnaDlaLokalu":
                        nieruchomoscWspolnaDlaLokalu_relation.Add(new Relation(element, ref bledy));
                        break;
                    // Atrybuty klasy EGB_JednostkaRejestrowaLokali

                    default:
                        // An unknown child adds catalogue error 31007 with the element's qualified
                        // name, and reading continues with the next child.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31007), this, nameof(EGB_JednostkaRejestrowaLokali), element.Name));
                        break;
                }
            }

        }


        #region  CheckConstraints()  // Walidacja wszystkich ograniczeń i powiązań (ZŁOŻENIE)

        /// <summary>
        /// Builds a new list on each call: base errors come first, then the Relation checks,
        /// missing values, missing links, empty identifier and the share ranges, so the order of
        /// entries in the result follows this order of calls. Passing xml = true checks the
        /// Relation form of the links; false checks the object form.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            var bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckComplexTypes(xml, bledy);
            CheckConstraint_BrakIDJR(bledy);
            CheckConstraint_BrakLicznikaUdzialu(bledy);
            CheckConstraint_BrakMianownikaUdzialu(bledy);
            CheckRelations(xml, bledy);
            CheckConstraint_PusteIDJR(bledy);
            CheckConstraint_ZakresLicznikUdzialu(bledy);
            CheckConstraint_ZakresMianownikUdzialu(bledy);
            return bledy;
        }

        #region  CheckConstraint_...()  // Sprawdzenie poszczególnych ograniczeń (AGREGACJA)

        /// <summary>
        /// A null denominator fails the comparison and adds nothing here, because
        /// BrakMianownikaUdzialu already reports it. Example: 0 gives error 31000 with text "0",
        /// and 4 gives none.
        /// </summary>
        private void CheckConstraint_ZakresMianownikUdzialu(List<Blad> bledy)
        {
            if (mianownikUdzialuWNieruchomosciWspolnej <= 0 && mianownikUdzialuWNieruchomosciWspolnej != null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31000), this, nameof(mianownikUdzialuWNieruchomosciWspolnej), mianownikUdzialuWNieruchomosciWspolnej.ToString()));
            }
        }

        /// <summary>
        /// Only negative values fail. Example: -1 gives error 31000 with text "-1", while 0 and 3
        /// pass.
        /// </summary>
        private void CheckConstraint_ZakresLicznikUdzialu(List<Blad> bledy)
        {
            if (licznikUdzialuWNieruchomosciWspolnej < 0 && licznikUdzialuWNieruchomosciWspolnej != null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31000), this, nameof(licznikUdzialuWNieruchomosciWspolnej), licznikUdzialuWNieruchomosciWspolnej.ToString()));
            }
        }

        /// <summary>
        /// Covers only the exact empty string; null is left to BrakIDJR, and a string of spaces is
        /// not reported.
        /// </summary>
        private void CheckConstraint_PusteIDJR(List<Blad> bledy)
        {
            if (idJednostkiRejestrowej != null && idJednostkiRejestrowej.Equals(string.Empty))
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31006), this, nameof(idJednostkiRejestrowej), ""));
        }

        /// <summary>
        /// Reports a missing denominator; its range is checked separately in
        /// ZakresMianownikUdzialu.
        /// </summary>
        private void CheckConstraint_BrakMianownikaUdzialu(List<Blad> bledy)
        {
            if (mianownikUdzialuWNieruchomosciWspolnej == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31002), this, nameof(mianownikUdzialuWNieruchomosciWspolnej), ""));
        }

        /// <summary>
        /// Reports a missing numerator; its range is checked separately in ZakresLicznikUdzialu.
        /// </summary>
        private void CheckConstraint_BrakLicznikaUdzialu(List<Blad> bledy)
        {
            if (licznikUdzialuWNieruchomosciWspolnej == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31001), this, nameof(licznikUdzialuWNieruchomosciWspolnej), ""));
        }

        /// <summary>
        /// Reports a missing identifier with code 31000, the same catalogue code the two range
        /// checks use.
        /// </summary>
        private void CheckConstraint_BrakIDJR(List<Blad> bledy)
        {
            if (idJednostkiRejestrowej == null)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31000), this, nameof(idJednostkiRejestrowej), ""));
        }

        #endregion  CheckConstraint_...()  // Sprawdzenie poszczególnych ograniczeń (AGREGACJA)

        #region  CheckRelations_*()  // Sprawdzenie powiązań (AGREGACJA)

        /// <summary>
        /// Both branches apply the same three rules with the same codes: 31003 for the location,
        /// 31004 for the buildings and 31005 for an empty land unit list. Only the field checked
        /// differs, the Relation form when xml is true and the object form otherwise.
        /// </summary>
        private void CheckRelations(bool xml, List<Blad> bledy)
        {
            if (xml)
            {
                if (lokalizacjaJrl_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31003), this, nameof(lokalizacjaJrl_relation), ""));
                if (nieruchomoscWspolnaDlaLokalu_relation == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31004), this, nameof(nieruchomoscWspolnaDlaLokalu_relation), ""));
                // An empty relation list means the element had no JRGZwiazanaZJRL child.
                if (jrgZwiazanaZJrl_relation.Count == 0)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31005), this, nameof(jrgZwiazanaZJrl_relation), ""));
            }
            else
            {
                if (lokalizacjaJrl == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31003), this, nameof(lokalizacjaJrl), ""));
                if (nieruchomoscWspolnaDlaLokalu == null)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31004), this, nameof(nieruchomoscWspolnaDlaLokalu), ""));
                // The constructors and the setter keep this list non-null, so Count can be read
                // without a null test.
                if (jrgZwiazanaZJrl.Count == 0)
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(31005), this, nameof(jrgZwiazanaZJrl), ""));
            }
        }

        #endregion  CheckRelations_*()  // Sprawdzenie powiązań (AGREGACJA)

        #region  CheckComplexTypes()  // Kompleksowe sprawdzenie elementów typu złożonego (AGREGACJA)

        // Sprawdzanie złożonych typów danych
        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            // Each Relation runs its own CheckConstraints with the same xml flag. For an object
            // built by the value constructor the relation fields are null or empty, so nothing is
            // added.
            if (lokalizacjaJrl_relation != null)
                bledy.AddRange(lokalizacjaJrl_relation.CheckConstraints(xml));
            if (jrgZwiazanaZJrl_relation != null)
            {
                foreach (var jrgZwiazanaZJrl in jrgZwiazanaZJrl_relation)
                    bledy.AddRange(jrgZwiazanaZJrl.CheckConstraints(xml));
            }
            if (nieruchomoscWspolnaDlaLokalu_relation != null)
            {
                foreach (var nieruchomoscWspolnaDlaLokalu in nieruchomoscWspolnaDlaLokalu_relation)
                    bledy.AddRange(nieruchomoscWspolnaDlaLokalu.CheckConstraints(xml));
            }
        }

        #endregion  CheckComplexTypes()  // Kompleksowe sprawdzenie elementów typu złożonego (AGREGACJA)

        #endregion  CheckConstraints()  // Walidacja wszystkich ograniczeń i powiązań (ZŁOŻENIE)

        #region  Atrybuty dla klasy EGB_JednostkaRejestrowaLokali

        /// <summary>
        /// The scalar properties read and write the fields directly with no validation; errors show
        /// up only when CheckConstraints runs.
        /// </summary>
        public string IdJednostkiRejestrowej
        {
            get { return idJednostkiRejestrowej; }
            set { idJednostkiRejestrowej = value; }
        }

        public long? LicznikUdzialuWNieruchomosciWspolnej
        {
            get { return licznikUdzialuWNieruchomosciWspolnej; }
            set { licznikUdzialuWNieruchomosciWspolnej = value; }
        }

        public long? MianownikUdzialuWNieruchomosciWspolnej
        {
            get { return mianownikUdzialuWNieruchomosciWspolnej; }
            set { mianownikUdzialuWNieruchomosciWspolnej = value; }
        }

        public EGB_ObrebEwidencyjny LokalizacjaJRL
        {
            get { return lokalizacjaJrl; }
            set { lokalizacjaJrl = value; }
        }
        /// <summary>
        /// In migrate mode ToXml writes this Relation's Href, so replacing it changes the exported
        /// location reference.
        /// </summary>
        public Relation LokalizacjaJRL_relation
        {
            get { return lokalizacjaJrl_relation; }
            set { lokalizacjaJrl_relation = value; }
        }

        /// <summary>
        /// A null assignment is replaced by an empty list, which keeps the same non-null rule as
        /// the constructor.
        /// </summary>
        public List<EGB_JednostkaRejestrowaGruntow> JRGZwiazanaZJRL
        {
            get { return jrgZwiazanaZJrl; }
            set
            {
                if (value == null)
                    value = new List<EGB_JednostkaRejestrowaGruntow>();
                jrgZwiazanaZJrl = value;
            }
        }
        /// <summary>
        /// The setter accepts null; ToXml and CheckComplexTypes both test for null before using the
        /// list.
        /// </summary>
        public List<Relation> JRGZwiazanaZJRL_relation
        {
            get { return jrgZwiazanaZJrl_relation; }
            set { jrgZwiazanaZJrl_relation = value; }
        }

        public List<EGB_Budynek> NieruchomoscWspolnaDlaLokalu
        {
            get { return nieruchomoscWspolnaDlaLokalu; }
            set
            {
                if (value == null)
                    value = new List<EGB_Budynek>();
                nieruchomoscWspolnaDlaLokalu = value;
            }
        }
        /// <summary>
        /// Like the other relation list, it is filled by the XML constructor and written by ToXml
        /// only in migrate mode.
        /// </summary>
        public List<Relation> NieruchomoscWspolnaDlaLokalu_relation
        {
            get { return nieruchomoscWspolnaDlaLokalu_relation; }
            set { nieruchomoscWspolnaDlaLokalu_relation = value; }
        }

        #endregion  Atrybuty dla klasy EGB_JednostkaRejestrowaLokali

        #region  ToXml(...) z zewnętrzną strukturą nadrzędną

        /// <summary>
        /// Extends the base output instead of building a new tree: the base writes the inherited
        /// children under an egb:EGB_OgolnyObiekt element, which is renamed here, and this type's
        /// children are appended after them.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlDocumentElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with this tag name; the renamed node returned below replaces
            // it as the target for the appended children.
            XmlElement xmlElement = (XmlElement)xmlDocumentElement.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];

            // Zmiana nazwy elementu w drzewie XML
            xmlElement = (XmlElement)xmlElement.RenameNode("egb:EGB_JednostkaRejestrowaLokali", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // Atrybuty klasy w relacji wiele-do-jeden (encja-atrybut, wiele atrybutów-do-wielu atrybutów)
            xmlElement.AppendXmlElement("egb:idJednostkiRejestrowej", idJednostkiRejestrowej);
            // The two share values are appended after the identifier; the three-element order is
            // the same in both modes.
            xmlElement.AppendXmlElement("egb:licznikUdzialuWNieruchomosciWspolnej", licznikUdzialuWNieruchomosciWspolnej);
            xmlElement.AppendXmlElement("egb:mianownikUdzialuWNieruchomosciWspolnej", mianownikUdzialuWNieruchomosciWspolnej);
            // Outside migrate mode, references are built from each linked object's Id with the
            // prefix urn:pzgik:id:, so an Id of abc becomes urn:pzgik:id:abc. In migrate mode the
            // Href read from the source XML is written unchanged.
            if (migrateMode == false)
            {
                // Atrybuty klasy w relacji wiele-do-wielu (lub klasy po stronie docelowej takiej relacji)
                if (jrgZwiazanaZJrl != null && jrgZwiazanaZJrl.Count > 0)
                {
                    // One element per linked land unit; an empty list instead produces a single
                    // empty JRGZwiazanaZJRL element, so the element is always present.
                    foreach (var ogr in jrgZwiazanaZJrl)
                        xmlElement.AppendXmlElement("egb:JRGZwiazanaZJRL", null, "xlink:href", "urn:pzgik:id:" + ogr.Id);
                }
                else
                    xmlElement.AppendXmlElement("egb:JRGZwiazanaZJRL", null);
                // Without a location object, an empty lokalizacjaJRL element is written in its
                // place.
                if (lokalizacjaJrl != null)
                    xmlElement.AppendXmlElement("egb:lokalizacjaJRL", null, "xlink:href", "urn:pzgik:id:" + lokalizacjaJrl.Id);
                else
                    xmlElement.AppendXmlElement("egb:lokalizacjaJRL", null);
                // Buildings follow the same rule as land units: one element each, or one empty
                // element when there are none.
                if (nieruchomoscWspolnaDlaLokalu != null && nieruchomoscWspolnaDlaLokalu.Count > 0)
                {
                    foreach (var ogr in nieruchomoscWspolnaDlaLokalu)
                        xmlElement.AppendXmlElement("egb:nieruchomoscWspolnaDlaLokalu", null, "xlink:href", "urn:pzgik:id:" + ogr.Id);
                }
                else
                    xmlElement.AppendXmlElement("egb:nieruchomoscWspolnaDlaLokalu", null);
            }
            else
            {
                // Migrate branch: it has the same element order and the same empty-element
                // fallbacks, but uses the stored Href values.
                if (jrgZwiazanaZJrl_relation != null && jrgZwiazanaZJrl_relation.Count > 0)
                {
                    foreach (var ogr in jrgZwiazanaZJrl_relation)
                        xmlElement.AppendXmlElement("egb:JRGZwiazanaZJRL", null, "xlink:href", ogr.Href);
                }
                else
                    xmlElement.AppendXmlElement("egb:JRGZwiazanaZJRL", null);
                if (lokalizacjaJrl_relation != null)
                    xmlElement.AppendXmlElement("egb:lokalizacjaJRL", null, "xlink:href", lokalizacjaJrl_relation.Href);
                else
                    xmlElement.AppendXmlElement("egb:lokalizacjaJRL", null);
                if (nieruchomoscWspolnaDlaLokalu_relation != null && nieruchomoscWspolnaDlaLokalu_relation.Count > 0)
                {
                    foreach (var ogr in nieruchomoscWspolnaDlaLokalu_relation)
                        xmlElement.AppendXmlElement("egb:nieruchomoscWspolnaDlaLokalu", null, "xlink:href", ogr.Href);
                }
                else
                    xmlElement.AppendXmlElement("egb:nieruchomoscWspolnaDlaLokalu", null);
            }
            // Returns the outer element from the base rather than the renamed node, so the caller
            // receives the whole structure.
            return xmlDocumentElement;
        }

        #endregion  ToXml(...) z zewnętrzną strukturą nadrzędną
        #region  ToString() z wybranego atrybutu lub nazwy klasy

        /// <summary>
        /// Returns the identifier, which may be null if it was never set or read.
        /// </summary>
        public override string ToString()
        {
            return idJednostkiRejestrowej;
        }

        #endregion  ToString() z wybranego atrybutu lub nazwy klasy

    }
}
