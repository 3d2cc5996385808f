/*
 * Models a register change that carries its own start date, acceptance and submission dates, a
 * number, a description, and references to technical survey records and documents. Each reference
 * is held in two forms: an object list set from code, and a list of Relation entries read from the
 * href of a parsed element. The XML constructor fills only the Relation lists, while ToXml writes
 * from the object lists unless migrateMode is true, in which case it copies the stored hrefs.
 * CheckConstraints combines the base results with date, text and relation checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.ModelPodstawowy;

namespace GMLLib.EGiB.PodstawaPrawna
{
    public class EGB_Zmiana : EGB_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Kept here rather than in the base, whose constructor receives only the gml id and the
        /// two identifiers.
        /// </summary>
        private DateTime? startObiekt;
        public DateTime? StartObiekt
        {
            get { return startObiekt; }
            set { startObiekt = value; }
        }
        // Name - urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:DataAkceptacjiZmiany, urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:DataAkceptacjiZmianyType
        // Version - 1.0

        private DateTime? dataAkceptacjiZmiany;
        public DateTime? DataAkceptacjiZmiany
        {
            get { return dataAkceptacjiZmiany; }
            set { dataAkceptacjiZmiany = value; }
        }
        // Name - urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:DataPrzyjeciaZgloszeniaZmiany, urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:DataPrzyjeciaZgloszeniaZmianyType
        // Version - 1.0
        
        private DateTime? dataPrzyjeciaZgloszeniaZmiany;
        public DateTime? DataPrzyjeciaZgloszeniaZmiany
        {
            get { return dataPrzyjeciaZgloszeniaZmiany; }
            set { dataPrzyjeciaZgloszeniaZmiany = value; }
        }

        // Name - urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:NrZmiany, urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:NrZmianyType
        // Version - 1.0
        
        private string nrZmiany;
        public string NrZmiany
        {
            get { return nrZmiany; }
            set { nrZmiany = value; }
        }
        // Name - urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:OpisZmiany, urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:OpisZmianyType
        // Version - 1.0
        
        private string opisZmiany;
        public string OpisZmiany
        {
            get { return opisZmiany; }
            set { opisZmiany = value; }
        }
        /// <summary>
        /// The setter replaces null with an empty list, so code that goes through the property
        /// never sees a null object list.
        /// </summary>
        private List<EGB_OperatTechniczny> operatTechniczny = new List<EGB_OperatTechniczny>();
        public List<EGB_OperatTechniczny> OperatTechniczny
        {
            get { return operatTechniczny; }
            set
            {
                if (value == null)
                    value = new List<EGB_OperatTechniczny>();
                operatTechniczny = value;
            }
        }
        /// <summary>
        /// Filled by the XML constructor; the setter accepts null, which is why CheckComplexTypes
        /// and ToXml test for it.
        /// </summary>
        private List<Relation> operatTechniczny_relation = new List<Relation>();
        public List<Relation> OperatTechniczny_relation
        {
            get { return operatTechniczny_relation; }
            set { operatTechniczny_relation = value; }
        }
        private List<BT_Dokument> dokument1 = new List<BT_Dokument>();
        public List<BT_Dokument> Dokument1
        {
            get { return dokument1; }
            set
            {
                if (value == null)
                    value = new List<BT_Dokument>();
                dokument1 = value;
            }
        }
        private List<Relation> dokument1_relation = new List<Relation>();
        public List<Relation> Dokument1_relation
        {
            get { return dokument1_relation; }
            set { dokument1_relation = value; }
        }

        /// <summary>
        /// A null list argument becomes a new empty list, the same rule the property setters apply.
        /// </summary>
        public EGB_Zmiana(DateTime? dataAkceptacjiZmiany, 
            DateTime? dataPrzyjeciaZgloszeniaZmiany, 
            string gmlId, 
            Identifier identifier, 
            BT_Identyfikator idIIP,
            DateTime? startObiekt, 
            string nrZmiany = null, 
            string opisZmiany = null, 
            List<EGB_OperatTechniczny> operatTechniczny = null, 
            List<BT_Dokument> dokument1 = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.dataAkceptacjiZmiany = dataAkceptacjiZmiany;
            this.dataPrzyjeciaZgloszeniaZmiany = dataPrzyjeciaZgloszeniaZmiany;
            this.nrZmiany = nrZmiany;
            this.opisZmiany = opisZmiany;
            if (operatTechniczny != null) this.operatTechniczny = operatTechniczny; else this.operatTechniczny = new List<EGB_OperatTechniczny>();
            if (dokument1 != null) this.dokument1 = dokument1; else this.dokument1 = new List<BT_Dokument>();
        }
        /// <summary>
        /// Only the identifier children are left to the base; startObiekt is read here because this
        /// type stores it itself.
        /// </summary>
        public EGB_Zmiana(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (XmlElement field in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (field.LocalName)
                {
                    case "identifier":
                    case "idIIP":
                        break;
                    // An element that is present but gives no date adds error 10029 at parse time;
                    // a wholly missing element is caught later by 10032 in CheckConstraints.
                    case "startObiekt":
                        startObiekt = field.GetDateTimeFromXml(ref nilReason, ref bledy);
                        if (!startObiekt.HasValue)
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10029), this, nameof(startObiekt), ""));
                        break;
                    case "dataAkceptacjiZmiany":
                        dataAkceptacjiZmiany = field.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "dataPrzyjeciaZgloszeniaZmiany":
                        dataPrzyjeciaZgloszeniaZmiany = field.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "nrZmiany":
                        nrZmiany = field.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "opisZmiany":
                        opisZmiany = field.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    // References are kept as Relation entries only, so after parsing the object
                    // lists dokument1 and operatTechniczny stay empty until a caller fills them.
                    case "dokument1":
                        dokument1_relation.Add(new Relation(field, ref bledy));
                        break;

                    case "operatTechniczny":
                        operatTechniczny_relation.Add(new Relation(field, ref bledy));
                        break;
                    // Unrecognised children add catalogue error 48005 and parsing goes on.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(48005), this, "EGB_Zmiana", field.Name));
                        break;
                }
            }
        }
        /// <summary>
        /// Order of the checks sets the order of errors in the result, with the base errors always
        /// first.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            CheckConstraint_BrakStartObiekt(bledy);
            CheckConstraint_BrakDatyAkceptacjiZmiany(bledy);
            CheckConstraint_BrakDatyPrzyjeciaZgloszeniaZmiany(bledy);
            CheckComplexTypes(xml, bledy);
            CheckConstraint_PustyNrZmiany(bledy);
            CheckConstraint_PustyOpisZmiany(bledy);
            CheckConstraint_DataZakceptacjiADataPrzyjeciaZgloszenia(bledy);

            return bledy;
        }

        /// <summary>
        /// Fires only when both dates are set and acceptance precedes submission; for example,
        /// acceptance on day 5 and submission on day 10 of the same month adds 48004 with the
        /// acceptance date as its value.
        /// </summary>
        private void CheckConstraint_DataZakceptacjiADataPrzyjeciaZgloszenia(List<Blad> bledy)
        {
            if (dataAkceptacjiZmiany != null && 
                dataPrzyjeciaZgloszeniaZmiany != null && 
                dataAkceptacjiZmiany < dataPrzyjeciaZgloszeniaZmiany)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(48004), this, nameof(dataAkceptacjiZmiany), dataAkceptacjiZmiany.ToString()));
        }

        /// <summary>
        /// As with nrZmiany below, only an empty string is an error, since the field is optional
        /// and may be null.
        /// </summary>
        private void CheckConstraint_PustyOpisZmiany(List<Blad> bledy)
        {
            if (opisZmiany != null && opisZmiany == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(48003), this, nameof(opisZmiany), ""));
        }

        private void CheckConstraint_PustyNrZmiany(List<Blad> bledy)
        {
            if (nrZmiany != null && nrZmiany == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(48002), this, nameof(nrZmiany), ""));
        }

        /// <summary>
        /// The submission date has no nil reason, so any missing value adds 48001.
        /// </summary>
        private void CheckConstraint_BrakDatyPrzyjeciaZgloszeniaZmiany(List<Blad> bledy)
        {
            if (!dataPrzyjeciaZgloszeniaZmiany.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(48001), this, nameof(dataPrzyjeciaZgloszeniaZmiany), ""));
        }

        private void CheckConstraint_BrakDatyAkceptacjiZmiany(List<Blad> bledy)
        {
            if (!dataAkceptacjiZmiany.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(48000), this, nameof(dataAkceptacjiZmiany), ""));
        }

        /// <summary>
        /// Repeats the date check on the final state, so an object built in code without a start
        /// date is also reported.
        /// </summary>
        private void CheckConstraint_BrakStartObiekt(List<Blad> bledy)
        {
            if (!startObiekt.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10032), this, nameof(startObiekt), ""));
        }

        /// <summary>
        /// Validates the parsed Relation entries, not the object lists, so references added only as
        /// objects are not checked here.
        /// </summary>
        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            if (operatTechniczny_relation != null)
            {
                foreach (GMLLib.Relation operatTechniczny__ in operatTechniczny_relation)
                    bledy.AddRange(operatTechniczny__.CheckConstraints(xml));
            }
            if (dokument1_relation != null)
            {
                foreach (GMLLib.Relation dokument1__ in dokument1_relation)
                    bledy.AddRange(dokument1__.CheckConstraints(xml));
            }
        }

        /// <summary>
        /// Renames the base element found by its tag and appends this type's fields; the returned
        /// parent wraps it.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement parentElement = base.ToXml(xmlDocument, migrateMode);
            // Expects the base output to contain an element with this exact prefixed tag; the cast
            // and the [0] index rely on it being there.
            XmlElement xmlElement = (XmlElement)parentElement.GetElementsByTagName("egb:EGB_ReferencyjnyObiektPrzestrzenny")[0];
            xmlElement = (XmlElement)xmlElement.RenameNode("egb:EGB_Zmiana", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            xmlElement.AppendXmlElement("egb:startObiekt", startObiekt);
            xmlElement.AppendXmlElement("egb:dataAkceptacjiZmiany", dataAkceptacjiZmiany);
            xmlElement.AppendXmlElement("egb:dataPrzyjeciaZgloszeniaZmiany", dataPrzyjeciaZgloszeniaZmiany.Krotka());
            if (nrZmiany != null) xmlElement.AppendXmlElement("egb:nrZmiany", nrZmiany);
            if (opisZmiany != null) xmlElement.AppendXmlElement("egb:opisZmiany", opisZmiany);

            // Normal mode builds each href from the referenced object's Id, for example Id "X1"
            // gives "urn:pzgik:id:X1"; documents are written before survey records in both
            // branches.
            if (migrateMode == false)
            {
                if (dokument1 != null)
                {
                    foreach (BT_Dokument dokument1__ in dokument1)
                        xmlElement.AppendXmlElement("egb:dokument1", href: "urn:pzgik:id:" + dokument1__.Id);
                }
                if (operatTechniczny != null)
                {
                    foreach (EGB_OperatTechniczny operatTechniczn__ in operatTechniczny)
                        xmlElement.AppendXmlElement("egb:operatTechniczny", href: "urn:pzgik:id:" + operatTechniczn__.Id);
                }
            }
            else
            {
                // Migrate mode copies hrefs exactly as they were parsed, so data read from XML
                // keeps its references even though its object lists are empty.
                if (dokument1_relation != null)
                {
                    foreach (Relation dokument1__ in dokument1_relation)
                        xmlElement.AppendXmlElement("egb:dokument1", href: dokument1__.Href);
                }
                if (operatTechniczny_relation != null)
                {
                    foreach (Relation operatTechniczn__ in operatTechniczny_relation)
                        xmlElement.AppendXmlElement("egb:operatTechniczny", href: operatTechniczn__.Href);
                }
            }

            return parentElement;
        }

        /// <summary>
        /// Uses the change number, or an empty string when it is unset.
        /// </summary>
        public override string ToString()
        {
            return NrZmiany ?? "";
        }
    }
}
