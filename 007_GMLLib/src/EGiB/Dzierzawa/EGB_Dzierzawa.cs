/*
 * Models a lease record with an identifier, an optional description, a land area, a validity
 * period, and links to the buildings, premises, parcels and parts of parcels it covers. The record
 * can be built in two ways: from values, where the linked objects are given as lists, or by
 * parsing an XML element, where the links are kept only as href relations. CheckConstraints
 * gathers catalogue errors from the base class, the area, the relations and this class's own field
 * rules. ToXml extends the base element with the lease fields and writes links from either the
 * object lists or the relation lists, chosen by migrateMode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.Dzierzawa
{
    /// <summary>
    /// Dzierżawa
    /// </summary>
    public class EGB_Dzierzawa : EGiB.OgolnyObiekt.EGB_OgolnyObiekt
    {
        #region Konstruktory

        /// <summary>
        /// Konstruktor dla EGB_Dzierzawa klasy
        /// </summary>
        public EGB_Dzierzawa(
            string gmlId,
            Identifier identifier,
            ModelPodstawowy.BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            string idDzierzawy,
            Area powGruntowDzierzawy,
            DateTime? waznoscOd,
            DateTime? waznoscDo,
            NilReason? waznoscDo_nilReason,
            string opisPrzedmiotuDzierzawy = null,
            List<DanePrzedmiotowe.EGB_Budynek> budynekObjetyDzierzawa = null,
            List<DanePrzedmiotowe.EGB_LokalSamodzielny> lokalObjetyDzierzawa = null,
            List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna> dzialkaObjetaDzierzawa = null,
            List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna> czescDzialkiObjetaDzierzawa = null,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            PodstawaPrawna.EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            PodstawaPrawna.EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            List<ModelPodstawowy.BT_Dokument> dokument2 = null
            )
            : base(
                  gmlId,
                  identifier,
                  idIIP,
                  startObiekt,
                  startWersjaObiekt,
                  koniecObiekt,
                  koniecWersjaObiekt,
                  podstawaPrawnaUtworzeniaWersjiObiektu,
                  podstawaPrawnaUtworzeniaWersjiObiektu_nilReason,
                  podstawaPrawnaUsunieciaObiektu,
                  dokument2
                  )
        {
            // Passing null for the four covered-object lists gives each one a fresh empty list, so
            // the getters and CheckRelations never see null there; a list that is passed in is
            // stored as the same reference, not copied.
            this.idDzierzawy = idDzierzawy;
            this.opisPrzedmiotuDzierzawy = opisPrzedmiotuDzierzawy;
            this.powGruntowDzierzawy = powGruntowDzierzawy;
            this.waznoscOd = waznoscOd;
            // Both the end date and its nil reason are stored, because
            // CheckConstraint_BrakWaznoscDo accepts a missing end date only when a nil reason is
            // present.
            this.waznoscDo_nilReason = waznoscDo_nilReason;
            this.waznoscDo = waznoscDo;
            if (budynekObjetyDzierzawa != null)
                this.budynekObjetyDzierzawa = budynekObjetyDzierzawa;
            else
                this.budynekObjetyDzierzawa = new List<DanePrzedmiotowe.EGB_Budynek>();
            if (lokalObjetyDzierzawa != null)
                this.lokalObjetyDzierzawa = lokalObjetyDzierzawa;
            else
                this.lokalObjetyDzierzawa = new List<DanePrzedmiotowe.EGB_LokalSamodzielny>();
            if (dzialkaObjetaDzierzawa != null)
                this.dzialkaObjetaDzierzawa = dzialkaObjetaDzierzawa;
            else
                this.dzialkaObjetaDzierzawa = new List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
            if (czescDzialkiObjetaDzierzawa != null)
                this.czescDzialkiObjetaDzierzawa = czescDzialkiObjetaDzierzawa;
            else
                this.czescDzialkiObjetaDzierzawa = new List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
        }

        /// <summary>
        /// Konstruktor dla EGB_Dzierzawa z XML
        /// </summary>
        public EGB_Dzierzawa(XmlElement xmlElement)
            : base(xmlElement)
        {
            // Several scalar fields share this local for their nil reason, and it is never stored;
            // only waznoscDo keeps its nil reason, which is read straight into the field.
            NilReason? nilReason = null;
            // elementy dziedziczone po EGB_OgolnyObiekt
            foreach (XmlElement childElement in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Children are matched by LocalName, so the namespace prefix is ignored. Every
                // child is visited, so if an element repeats, a scalar field keeps the last value
                // while a relation list gets one entry for each occurrence.
                switch (childElement.LocalName)
                {
                    // The inherited elements are skipped here only so that they do not reach the
                    // default branch and get reported as unknown.
                    case "identifier": break; // rozwiązano w klasie wyżej
                    case "idIIP": break; // rozwiązano w klasie wyżej
                    case "startObiekt": break; // rozwiązano w klasie wyżej
                    case "startWersjaObiekt": break; // rozwiązano w klasie wyżej
                    case "koniecObiekt": break; // rozwiązano w klasie wyżej
                    case "koniecWersjaObiekt": break; // rozwiązano w klasie wyżej
                    case "podstawaPrawnaUtworzeniaWersjiObiektu": break; // rozwiązano w klasie wyżej
                    case "podstawaPrawnaUsunieciaObiektu": break; // rozwiązano w klasie wyżej
                    case "dokument2": break; // rozwiązano w klasie wyżej

                    // Parse problems go into the inherited bledy list, by ref, and do not stop the
                    // loop, so one bad child does not block the fields after it.
                    case "idDzierzawy":
                        this.idDzierzawy = childElement.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "opisPrzedmiotuDzierzawy":
                        this.opisPrzedmiotuDzierzawy = childElement.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "powGruntowDzierzawy":
                        // Area reads the value and its unit from the child itself, and
                        // CheckConstraint_FormatPowierzchniaDzierzawy later checks that unit and
                        // the precision.
                        this.powGruntowDzierzawy = new Area(childElement, ref nilReason, ref bledy);
                        break;
                    case "waznoscOd":
                        this.waznoscOd = childElement.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "waznoscDo":
                        // The nil reason is written straight into the field, so an XML element
                        // that has only a nil reason and no date leaves waznoscDo null yet still
                        // passes CheckConstraint_BrakWaznoscDo.
                        this.waznoscDo = childElement.GetDateTimeFromXml(ref waznoscDo_nilReason, ref bledy);
                        break;
                    case "budynekObjetyDzierzawa":
                        // The XML path stores only link relations and never fills
                        // budynekObjetyDzierzawa, so CheckRelations must be called with xml set to
                        // true for records built this way. The relation lists are already non-null
                        // here because field initializers run before the base constructor.
                        this.budynekObjetyDzierzawa_relation.Add(new Relation(childElement, ref bledy));
                        break;
                    case "lokalObjetyDzierzawa":
                        this.lokalObjetyDzierzawa_relation.Add(new Relation(childElement, ref bledy));
                        break;
                    case "dzialkaObjetaDzierzawa":
                        this.dzialkaObjetaDzierzawa_relation.Add(new Relation(childElement, ref bledy));
                        break;
                    case "czescDzialkiObjetaDzierzawa":
                        this.czescDzialkiObjetaDzierzawa_relation.Add(new Relation(childElement, ref bledy));
                        break;
                    default:
                        // Any child not listed above is recorded as catalogue error 26009, with
                        // the element's qualified name, and parsing goes on.
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26009), this, "EGB_Dzierzawa", childElement.Name));
                        break;
                }
            }
        }


        #endregion

        #region Sprawdzenie poprawności

        /// <summary>
        /// The xml flag chooses which form of the links is checked: the relation lists filled by
        /// the XML constructor when true, or the object lists filled by the other constructor or
        /// the setters when false. The base class receives the same flag.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // This local list shadows the inherited bledy field, so parse errors stored in that
            // field are not added here by this method.
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            // The area and each relation check themselves first, so their errors come before this
            // class's own field rules in the returned list.
            CheckComplexTypes(xml, bledy);

            // The missing-value checks and the empty-string checks test the same fields but never
            // both fire: null gives 26000 or 26001, while an empty string gives 26004 or 26005.
            CheckConstraint_BrakIDDzierzawy(bledy);
            CheckConstraint_BrakPowierzhcniGruntowDzierzawy(bledy);
            CheckConstraint_BrakWaznosciOd(bledy);
            CheckConstraint_BrakWaznoscDo(bledy);
            CheckConstraint_PusteIdDzierzawy(bledy);
            CheckConstraint_PustyOpisPrzedmiotuDzierzawy(bledy);
            CheckConstraint_FormatPowierzchniaDzierzawy(bledy);
            CheckRelations(xml, bledy);

            return bledy;
        }

        /// <summary>
        /// Checks the unit and the precision of the area separately, so one area can produce both
        /// errors.
        /// </summary>
        private void CheckConstraint_FormatPowierzchniaDzierzawy(List<Blad> bledy)
        {
            // A null unit passes; only a unit that is set to something other than hectares is
            // reported, and the unit's text is passed into the error.
            if (this.powGruntowDzierzawy != null && ((this.powGruntowDzierzawy.Uom != null) && this.powGruntowDzierzawy.Uom != UOM.ha))
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26006), this, "powGruntowDzierzawy", this.powGruntowDzierzawy.Uom.ToString()));
            }
            // Runs only when the area has a value. Precision must be two or four decimal places;
            // an area whose precision is three places, for example, gets error 26007.
            if (this.powGruntowDzierzawy != null && (this.powGruntowDzierzawy.Value.HasValue && this.powGruntowDzierzawy.Precyzja != Precyzja.dwaMiejscaPoPrzecinku && this.powGruntowDzierzawy.Precyzja != Precyzja.czteryMiejscaPoPrzecinku))
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26007), this, "powGruntowDzierzawy", this.powGruntowDzierzawy.ToString()));
            }
        }

        private void CheckConstraint_PustyOpisPrzedmiotuDzierzawy(List<Blad> bledy)
        {
            // Only an exact empty string is reported. A null value is left to
            // CheckConstraint_BrakIDDzierzawy and its kind, and whitespace such as " " passes.
            if (this.opisPrzedmiotuDzierzawy != null && this.opisPrzedmiotuDzierzawy == String.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26005), this, "opisPrzedmiotuDzierzawy", ""));
            }
        }

        private void CheckConstraint_PusteIdDzierzawy(List<Blad> bledy)
        {
            // Complements CheckConstraint_BrakIDDzierzawy: null is reported there as missing, and
            // "" is reported here as empty.
            if (this.idDzierzawy != null && this.idDzierzawy == String.Empty)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26004), this, "idDzierzawy", ""));
            }
        }

        private void CheckConstraint_BrakWaznoscDo(List<Blad> bledy)
        {
            // An end date may be absent only when a nil reason explains it. For example, waznoscDo
            // null with a nil reason set passes, while both null gives error 26003.
            if (this.waznoscDo == null && this.waznoscDo_nilReason == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26003), this, "waznoscDo", "null"));
            }
        }

        private void CheckConstraint_BrakWaznosciOd(List<Blad> bledy)
        {
            // Unlike the end date, the start date has no nil-reason escape, so null is always
            // reported.
            if (this.waznoscOd == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26002), this, "waznoscOd", ""));
            }
        }

        private void CheckConstraint_BrakPowierzhcniGruntowDzierzawy(List<Blad> bledy)
        {
            // Only a missing area is reported here; its unit and precision are checked in
            // CheckConstraint_FormatPowierzchniaDzierzawy.
            if (this.powGruntowDzierzawy == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26001), this, "powGruntowDzierzawy", ""));
            }
        }

        private void CheckConstraint_BrakIDDzierzawy(List<Blad> bledy)
        {
            // Reports only null; an empty identifier is left to CheckConstraint_PusteIdDzierzawy.
            if (this.idDzierzawy == null)
            {
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26000), this, "idDzierzawy", ""));
            }
        }

        /// <summary>
        /// Passes the xml flag down unchanged and adds each nested object's errors after one
        /// another, in the order: area, buildings, premises, parcels, parcel parts.
        /// </summary>
        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            if(this.powGruntowDzierzawy != null)
            {
                bledy.AddRange(this.powGruntowDzierzawy.CheckConstraints(xml));
            }
            // Relation setters accept null, unlike the object-list setters, so each relation list
            // is null-checked before it is iterated.
            if (this.budynekObjetyDzierzawa_relation != null)
            {
                foreach(Relation r in this.budynekObjetyDzierzawa_relation)
                {
                    bledy.AddRange(r.CheckConstraints(xml));
                }
            }
            if (this.lokalObjetyDzierzawa_relation != null)
            {
                foreach (Relation r in this.lokalObjetyDzierzawa_relation)
                {
                    bledy.AddRange(r.CheckConstraints(xml));
                }
            }
            if (this.dzialkaObjetaDzierzawa_relation != null)
            {
                foreach (Relation r in this.dzialkaObjetaDzierzawa_relation)
                {
                    bledy.AddRange(r.CheckConstraints(xml));
                }
            }
            if (this.czescDzialkiObjetaDzierzawa_relation != null)
            {
                foreach (Relation r in this.czescDzialkiObjetaDzierzawa_relation)
                {
                    bledy.AddRange(r.CheckConstraints(xml));
                }
            }
        }

        /// <summary>
        /// A lease must cover at least one object of any of the four kinds; one entry in any list
        /// is enough to pass.
        /// </summary>
        private void CheckRelations(bool xml, List<Blad> bledy)
        {
            // Relation lists are filled only by the XML constructor, and object lists only by the
            // other constructor or the setters, so the xml flag must match how the instance was
            // built or this check misreports.
            if (xml)
            {
                if (this.budynekObjetyDzierzawa_relation.Count == 0 &&
                    this.lokalObjetyDzierzawa_relation.Count == 0 &&
                    this.dzialkaObjetaDzierzawa_relation.Count == 0 &&
                    this.czescDzialkiObjetaDzierzawa_relation.Count == 0)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26008), this, new List<string> { "budynekObjetyDzierzawa_relation", "lokalObjetyDzierzawa_relation", "dzialkaObjetaDzierzawa_relation", "czescDzialkiObjetaDzierzawa_relation" }, new List<string> { "null", "null", "null", "null" }));
                }
            }
            else
            {
                // The object lists cannot be null, because the constructor and the setters replace
                // null with an empty list, so Count is read without a null check.
                if (this.budynekObjetyDzierzawa.Count == 0 &&
                    this.lokalObjetyDzierzawa.Count == 0 &&
                    this.dzialkaObjetaDzierzawa.Count == 0 &&
                    this.czescDzialkiObjetaDzierzawa.Count == 0)
                {
                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(26008), this, new List<string> { "budynekObjetyDzierzawa", "lokalObjetyDzierzawa", "dzialkaObjetaDzierzawa", "czescDzialkiObjetaDzierzawa" }, new List<string> { "null", "null", "null", "null" }));
                }
            }
        }
        #endregion

        #region Zapis do XML

        /// <summary>
        /// migrateMode chooses the source of the links: false writes them from the object lists
        /// using each object's Id, while true writes the href stored in each parsed relation, so
        /// the links read from XML are written out as they were read.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
            // The base class builds its output around an inner element with this tag, and the
            // first match is taken as the node that receives the lease fields.
            XmlElement obiekt = (XmlElement)xmlElement.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            // The renamed node is reassigned because the appends below must target the node that
            // is returned, not the old one.
            obiekt = (XmlElement)obiekt.RenameNode("egb:EGB_Dzierzawa", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

            // The appends run in this fixed order, which sets the order of the children in the
            // output: identifier, description, area, the start and end dates, then the links.
            obiekt.AppendXmlElement("egb:idDzierzawy", this.idDzierzawy, null, null, null, null, null, false);
            if (this.opisPrzedmiotuDzierzawy != null)
                obiekt.AppendXmlElement("egb:opisPrzedmiotuDzierzawy", this.opisPrzedmiotuDzierzawy, null, null, null, null, null, false);
            // The unit attribute is taken from the area when one exists; when there is no area,
            // uom stays null.
            UOM? uom = null;
            if (this.powGruntowDzierzawy != null)
                uom = this.powGruntowDzierzawy.Uom;
            obiekt.AppendXmlElement("egb:powGruntowDzierzawy", this.powGruntowDzierzawy, "uom", uom.ToString(), null, null, null, false);
            obiekt.AppendXmlElement("egb:waznoscOd", Extension.Krotka(this.waznoscOd), null, null, null, null, null, false);
            // The end date's nil reason is passed along with its value, so an absent date can
            // still be written together with its reason.
            obiekt.AppendXmlElement("egb:waznoscDo", Extension.Krotka(this.waznoscDo), null, null, null, null, this.waznoscDo_nilReason, false);

            // These null checks cannot fail here, because the object-list setters and the
            // constructor never store null.
            if (!migrateMode)
            {
                if (this.budynekObjetyDzierzawa != null)
                {
                    // Each link href is built from the fixed prefix followed by the object's Id.
                    foreach (DanePrzedmiotowe.EGB_Budynek budynek in this.budynekObjetyDzierzawa)
                        obiekt.AppendXmlElement("egb:budynekObjetyDzierzawa", null, "xlink:href", "urn:pzgik:id:" + budynek.Id, null, null, null, false);
                }
                if (this.lokalObjetyDzierzawa != null)
                {
                    foreach (DanePrzedmiotowe.EGB_LokalSamodzielny lokal in this.lokalObjetyDzierzawa)
                        obiekt.AppendXmlElement("egb:lokalObjetyDzierzawa", null, "xlink:href", "urn:pzgik:id:" + lokal.Id, null, null, null, false);
                }
                if (this.dzialkaObjetaDzierzawa != null)
                {
                    foreach (DanePrzedmiotowe.EGB_DzialkaEwidencyjna dzialka in this.dzialkaObjetaDzierzawa)
                        obiekt.AppendXmlElement("egb:dzialkaObjetaDzierzawa", null, "xlink:href", "urn:pzgik:id:" + dzialka.Id, null, null, null, false);
                }
                if (this.czescDzialkiObjetaDzierzawa != null)
                {
                    foreach (DanePrzedmiotowe.EGB_DzialkaEwidencyjna dzialka in this.czescDzialkiObjetaDzierzawa)
                        obiekt.AppendXmlElement("egb:czescDzialkiObjetaDzierzawa", null, "xlink:href", "urn:pzgik:id:" + dzialka.Id, null, null, null, false);
                }
            }
            else
            {
                // The relation lists can be null if a caller set them to null, so each one is
                // checked before use.
                if (this.budynekObjetyDzierzawa_relation != null)
                {
                    // The href stored on the relation is written as it is, without adding the
                    // prefix used in the other branch.
                    foreach (Relation r in this.budynekObjetyDzierzawa_relation)
                        obiekt.AppendXmlElement("egb:budynekObjetyDzierzawa", null, "xlink:href", r.Href, null, null, null, false);
                }
                if (this.lokalObjetyDzierzawa_relation != null)
                {
                    foreach (Relation r in this.lokalObjetyDzierzawa_relation)
                        obiekt.AppendXmlElement("egb:lokalObjetyDzierzawa", null, "xlink:href", r.Href, null, null, null, false);
                }
                if (this.dzialkaObjetaDzierzawa_relation != null)
                {
                    foreach (Relation r in this.dzialkaObjetaDzierzawa_relation)
                        obiekt.AppendXmlElement("egb:dzialkaObjetaDzierzawa", null, "xlink:href", r.Href, null, null, null, false);
                }
                if (this.czescDzialkiObjetaDzierzawa_relation != null)
                {
                    foreach (Relation r in this.czescDzialkiObjetaDzierzawa_relation)
                        obiekt.AppendXmlElement("egb:czescDzialkiObjetaDzierzawa", null, "xlink:href", r.Href, null, null, null, false);
                }
            }

            return xmlElement;
        }

        /// <summary>
        /// Describes the lease by the first non-empty kind of covered object, in this order:
        /// parcels, parcel parts, buildings, premises. The kinds after the first non-empty one are
        /// ignored.
        /// </summary>
        public override string ToString()
        {
            // Stays empty when all four lists are empty, so the method returns an empty string in
            // that case.
            string opis = "";
            if (this.DzialkaObjetaDzierzawa != null && this.DzialkaObjetaDzierzawa.Count > 0)
            {
                foreach (DanePrzedmiotowe.EGB_DzialkaEwidencyjna dzialka in this.DzialkaObjetaDzierzawa)
                    opis = opis + dzialka.ToString() + "; ";
            }
            else if (this.CzescDzialkiObjetaDzierzawa != null && this.CzescDzialkiObjetaDzierzawa.Count > 0)
            {
                foreach (DanePrzedmiotowe.EGB_DzialkaEwidencyjna dzialka in this.CzescDzialkiObjetaDzierzawa)
                    opis = opis + dzialka.ToString() + "; ";
            }
            else if (this.BudynekObjetyDzierzawa != null && this.BudynekObjetyDzierzawa.Count > 0)
            {
                foreach (DanePrzedmiotowe.EGB_Budynek budynek in this.BudynekObjetyDzierzawa)
                    opis = opis + budynek.ToString() + "; ";
            }
            else if (this.LokalObjetyDzierzawa != null && this.LokalObjetyDzierzawa.Count > 0)
            {
                foreach (DanePrzedmiotowe.EGB_LokalSamodzielny lokal in this.LokalObjetyDzierzawa)
                    opis = opis + lokal.ToString() + "; ";
            }
            // For example, two parcels A and B give "A; B; ", and trimming removes the trailing
            // separator to leave "A; B". Any ';' or ' ' at the end of the last object's own text
            // is trimmed as well.
            return opis.TrimEnd(';', ' ');
        }

        #endregion

        #region Metody dostępu

        /// <summary>
        /// Checked in CheckConstraints as two separate cases: null, error 26000, and empty, error
        /// 26004.
        /// </summary>
        private string idDzierzawy;

        public string IdDzierzawy
        {
            get { return this.idDzierzawy; }
            set { this.idDzierzawy = value; }
        }

        private string opisPrzedmiotuDzierzawy;

        public string OpisPrzedmiotuDzierzawy
        {
            get { return this.opisPrzedmiotuDzierzawy; }
            set { this.opisPrzedmiotuDzierzawy = value; }
        }

        /// <summary>
        /// Null means no area was given, which is error 26001; when set, its unit must be hectares
        /// or null, and its precision two or four places.
        /// </summary>
        private Area powGruntowDzierzawy;

        public Area PowGruntowDzierzawy
        {
            get { return this.powGruntowDzierzawy; }
            set { this.powGruntowDzierzawy = value; }
        }


        private DateTime? waznoscOd;

        public DateTime? WaznoscOd
        {
            get { return this.waznoscOd; }
            set { this.waznoscOd = value; }
        }
        private DateTime? waznoscDo;

        public DateTime? WaznoscDo
        {
            get { return this.waznoscDo; }
            set { this.waznoscDo = value; }
        }
        /// <summary>
        /// Lets waznoscDo be null without an error and is written beside the date in ToXml; only
        /// the end date has a nil reason stored on this object.
        /// </summary>
        private NilReason? waznoscDo_nilReason;

        public NilReason? WaznoscDo_nilReason
        {
            get { return this.waznoscDo_nilReason; }
            set { this.waznoscDo_nilReason = value; }
        }

        /// <summary>
        /// Filled by the constructor or the setter, and used by CheckRelations when xml is false
        /// and by ToXml when migrateMode is false.
        /// </summary>
        private List<DanePrzedmiotowe.EGB_Budynek> budynekObjetyDzierzawa = new List<DanePrzedmiotowe.EGB_Budynek>();
        /// <summary>
        /// Filled only by the XML constructor, and used by CheckRelations when xml is true and by
        /// ToXml when migrateMode is true.
        /// </summary>
        private List<Relation> budynekObjetyDzierzawa_relation = new List<Relation>();

        public List<DanePrzedmiotowe.EGB_Budynek> BudynekObjetyDzierzawa
        {
            get { return this.budynekObjetyDzierzawa; }
            // The setter replaces null with an empty list, so the list can be iterated and counted
            // without a null check. The other three object-list setters work the same way.
            set
            {
                if (value == null)
                    value = new List<DanePrzedmiotowe.EGB_Budynek>();
                this.budynekObjetyDzierzawa = value;
            }
        }
        /// <summary>
        /// Unlike the object-list setter, this one stores null as it is, which is why the relation
        /// lists are null-checked before use in CheckComplexTypes and ToXml.
        /// </summary>
        public List<Relation> BudynekObjetyDzierzawa_relation
        {
            get { return this.budynekObjetyDzierzawa_relation; }
            set
            {
                this.budynekObjetyDzierzawa_relation = value;
            }
        }

        /// <summary>
        /// Premises follow the same pair pattern: an object list for the value path and a relation
        /// list for the XML path.
        /// </summary>
        private List<DanePrzedmiotowe.EGB_LokalSamodzielny> lokalObjetyDzierzawa = new List<DanePrzedmiotowe.EGB_LokalSamodzielny>();
        private List<Relation> lokalObjetyDzierzawa_relation = new List<Relation>();

        public List<DanePrzedmiotowe.EGB_LokalSamodzielny> LokalObjetyDzierzawa
        {
            get { return this.lokalObjetyDzierzawa; }
            set 
            {
                if (value == null)
                    value = new List<DanePrzedmiotowe.EGB_LokalSamodzielny>();
                this.lokalObjetyDzierzawa = value; 
            }
        }
        public List<Relation> LokalObjetyDzierzawa_relation
        {
            get { return this.lokalObjetyDzierzawa_relation; }
            set
            {
                this.lokalObjetyDzierzawa_relation = value;
            }
        }

        /// <summary>
        /// Parcels are listed first when ToString builds its description.
        /// </summary>
        private List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna> dzialkaObjetaDzierzawa = new List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
        private List<Relation> dzialkaObjetaDzierzawa_relation = new List<Relation>();

        public List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna> DzialkaObjetaDzierzawa
        {
            get { return this.dzialkaObjetaDzierzawa; }
            set 
            {
                if (value == null)
                    value = new List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
                this.dzialkaObjetaDzierzawa = value; 
            }
        }
        public List<Relation> DzialkaObjetaDzierzawa_relation
        {
            get { return this.dzialkaObjetaDzierzawa_relation; }
            set
            {
                this.dzialkaObjetaDzierzawa_relation = value;
            }
        }

        /// <summary>
        /// Uses the same element type as dzialkaObjetaDzierzawa but is kept as a separate list and
        /// written under its own element name, so a parcel covered in part stays distinct from one
        /// covered in full.
        /// </summary>
        private List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna> czescDzialkiObjetaDzierzawa = new List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
        private List<Relation> czescDzialkiObjetaDzierzawa_relation = new List<Relation>();

        public List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna> CzescDzialkiObjetaDzierzawa
        {
            get { return this.czescDzialkiObjetaDzierzawa; }
            set
            {
                if (value == null)
                    value = new List<DanePrzedmiotowe.EGB_DzialkaEwidencyjna>();
                this.czescDzialkiObjetaDzierzawa = value;
            }
        }
        public List<Relation> CzescDzialkiObjetaDzierzawa_relation
        {
            get { return this.czescDzialkiObjetaDzierzawa_relation; }
            set
            {
                this.czescDzialkiObjetaDzierzawa_relation = value;
            }
        }
        #endregion
    }
}
