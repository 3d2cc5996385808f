/*
 * Models a technical survey record as a versioned object that is built from code or parsed from a
 * GML element, validated, and written back to XML. The XML constructor lets the base type consume
 * the shared identity and lifespan children, then fills this type's fields and adds unknown
 * elements to the object's bledy list. CheckConstraints merges the base results with five local
 * checks. ToXml takes the base element, renames it to this type and appends this type's children
 * in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.ModelPodstawowy;

namespace GMLLib.EGiB.PodstawaPrawna
{
    public class EGB_OperatTechniczny : EGB_ObiektWersjonowany
    {
        /// <summary>
        /// Optional creation date, written to XML only when it has a value.
        /// </summary>
        private DateTime? dataSporzadzenia;
        public DateTime? DataSporzadzenia
        {
            get { return dataSporzadzenia; }
            set { dataSporzadzenia = value; }
        }
        // Name - urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:NazwaTworcy, urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:NazwaTworcyType
        // Version - 1.0

        private string nazwaTworcy;
        public string NazwaTworcy
        {
            get { return nazwaTworcy; }
            set { nazwaTworcy = value; }
        }

        private string opisOperatu;
        public string OpisOperatu
        {
            get { return opisOperatu; }
            set { opisOperatu = value; }
        }
        // Name - urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:DataPrzyjeciaDoPZGIK, urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:DataPrzyjeciaDoPZGIKType
        // Version - 1.0

        private DateTime? dataPrzyjeciaDoPZGIK;
        public DateTime? DataPrzyjeciaDoPZGIK
        {
            get { return dataPrzyjeciaDoPZGIK; }
            set { dataPrzyjeciaDoPZGIK = value; }
        }
        /// <summary>
        /// Records why the PZGIK acceptance date is absent; a set reason makes a missing date valid
        /// and is emitted in its place by ToXml.
        /// </summary>
        private NilReason? dataPrzyjeciaDoPZGIK_nilReason;
        public NilReason? DataPrzyjeciaDoPZGIK_nilReason
        {
            get { return dataPrzyjeciaDoPZGIK_nilReason; }
            set { dataPrzyjeciaDoPZGIK_nilReason = value; }
        }
        // Name - urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:IdentyfikatorOperatuWgPZGIK, urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0:IdentyfikatorOperatuWgPZGIKType
        // Version - 1.0

        private string identyfikatorOperatuWgPZGIK;
        public string IdentyfikatorOperatuWgPZGIK
        {
            get { return identyfikatorOperatuWgPZGIK; }
            set { identyfikatorOperatuWgPZGIK = value; }
        }
        private NilReason? identyfikatorOperatuWgPZGIK_nilReason;
        public NilReason? IdentyfikatorOperatuWgPZGIK_nilReason
        {
            get { return identyfikatorOperatuWgPZGIK_nilReason; }
            set { identyfikatorOperatuWgPZGIK_nilReason = value; }
        }
        /// <summary>
        /// Both PZGIK values are positional but may be null, provided the matching nil reason is
        /// passed instead; CheckConstraints reports a null value with no reason.
        /// </summary>
        public EGB_OperatTechniczny(string gmlId,
            Identifier identifier, 
            BT_Identyfikator idIIP, 
            DateTime? startObiekt, 
            DateTime? startWersjaObiekt, 
            DateTime? dataPrzyjeciaDoPZGIK, 
            string identyfikatorOperatuWgPZGIK, 
            NilReason? dataPrzyjeciaDoPZGIK_nilReason = null,
            NilReason? identyfikatorOperatuWgPZGIK_nilReason = null,
            DateTime? dataSporzadzenia = null, 
            DateTime? koniecObiekt = null, 
            DateTime? koniecWersjaObiekt = null, 
            string nazwaTworcy = null, 
            string opisOperatu = null) 
            : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
        {
            this.dataSporzadzenia = dataSporzadzenia;
            this.nazwaTworcy = nazwaTworcy;
            this.opisOperatu = opisOperatu;
            this.dataPrzyjeciaDoPZGIK_nilReason = dataPrzyjeciaDoPZGIK_nilReason;
            this.dataPrzyjeciaDoPZGIK = dataPrzyjeciaDoPZGIK;
            this.identyfikatorOperatuWgPZGIK_nilReason = identyfikatorOperatuWgPZGIK_nilReason;
            this.identyfikatorOperatuWgPZGIK = identyfikatorOperatuWgPZGIK;
        }
        /// <summary>
        /// The base constructor reads the shared children first, so this loop only skips them and
        /// handles this type's own elements.
        /// </summary>
        public EGB_OperatTechniczny(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared scratch reason for the optional fields; whatever it receives is not stored,
            // so those fields carry no nil reason.
            NilReason? nilReason = null;
            foreach (XmlElement field in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (field.LocalName)
                {
                    // These children belong to the base type; listing them keeps them out of the
                    // default branch, which would report them as unknown.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                        break;
                    case "dataSporzadzenia":
                        dataSporzadzenia = field.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "nazwaTworcy":
                        nazwaTworcy = field.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "opisOperatu":
                        opisOperatu = field.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "dataPrzyjeciaDoPZGIK":
                        // The PZGIK fields take their reason by ref straight into the object's own
                        // fields, so an element marked nil leaves the value null and the reason
                        // set.
                        dataPrzyjeciaDoPZGIK = field.GetDateTimeFromXml(ref dataPrzyjeciaDoPZGIK_nilReason, ref bledy);
                        break;
                    case "identyfikatorOperatuWgPZGIK":
                        identyfikatorOperatuWgPZGIK = field.GetStringFromXml(ref identyfikatorOperatuWgPZGIK_nilReason, ref bledy);
                        break;
                    // Any other child adds catalogue error 40008 with the element's qualified name
                    // and parsing continues.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(40008), this, "EGB_OperatTechniczny", field.Name));
                        break;
                }
            }
        }
        /// <summary>
        /// Runs no checks on referenced objects, only on this object's own fields; it returns a new
        /// list and does not add to bledy.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            CheckConstraint_BrakDatyPrzyjeciaDoPZGIK(bledy);
            CheckConstraint_BrakIdentyfikatoraPZGIK(bledy);
            CheckConstraint_PustaNazwaTworcy(bledy);
            CheckConstraint_PustaNazwaOperatu(bledy);
            CheckConstraint_PustyIdentyfikatorOperatu(bledy);

            return bledy;
        }

        /// <summary>
        /// Reports 40005 only for an empty string; null is left to the missing-identifier check, so
        /// one value never produces both errors.
        /// </summary>
        private void CheckConstraint_PustyIdentyfikatorOperatu(List<Blad> bledy)
        {
            if (identyfikatorOperatuWgPZGIK != null && identyfikatorOperatuWgPZGIK == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(40005), this, nameof(identyfikatorOperatuWgPZGIK), ""));
        }

        private void CheckConstraint_PustaNazwaOperatu(List<Blad> bledy)
        {
            if(opisOperatu != null && opisOperatu == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(40004), this, nameof(opisOperatu), ""));
        }

        private void CheckConstraint_PustaNazwaTworcy(List<Blad> bledy)
        {
            if (nazwaTworcy != null && nazwaTworcy == string.Empty)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(40003), this, nameof(nazwaTworcy), ""));
        }

        /// <summary>
        /// A null identifier passes when a nil reason is set; with neither set, error 40002 is
        /// added with "null" as the value.
        /// </summary>
        private void CheckConstraint_BrakIdentyfikatoraPZGIK(List<Blad> bledy)
        {
            if (identyfikatorOperatuWgPZGIK == null && !identyfikatorOperatuWgPZGIK_nilReason.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(40002), this, nameof(identyfikatorOperatuWgPZGIK), "null"));
        }

        /// <summary>
        /// Same pairing as the identifier check: the date or its nil reason must be present,
        /// otherwise 40001 is added.
        /// </summary>
        private void CheckConstraint_BrakDatyPrzyjeciaDoPZGIK(List<Blad> bledy)
        {
            if (!dataPrzyjeciaDoPZGIK.HasValue && !dataPrzyjeciaDoPZGIK_nilReason.HasValue)
                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(40001), this, nameof(dataPrzyjeciaDoPZGIK), "null"));
        }

        /// <summary>
        /// Returns the parent element from the base call, not the renamed child, so callers receive
        /// the full wrapper with this type's data inside it.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement parentElement = base.ToXml(xmlDocument, migrateMode);
            // Takes the first element with the base type's tag inside the parent; the appends
            // below go to the renamed node that RenameNode returns.
            XmlElement xmlElement = (XmlElement)parentElement.GetElementsByTagName("egb:EGB_ObiektWersjonowany")[0];
            xmlElement = (XmlElement)xmlElement.RenameNode("egb:EGB_OperatTechniczny", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // The three optional fields are skipped entirely when unset.
            if (dataSporzadzenia.HasValue) xmlElement.AppendXmlElement("egb:dataSporzadzenia", dataSporzadzenia.Krotka());
            if (nazwaTworcy != null) xmlElement.AppendXmlElement("egb:nazwaTworcy", nazwaTworcy);
            if (opisOperatu != null) xmlElement.AppendXmlElement("egb:opisOperatu", opisOperatu);
            // The PZGIK fields are appended unconditionally, along with their nil reason, so an
            // absent value is still written as an element.
            xmlElement.AppendXmlElement("egb:dataPrzyjeciaDoPZGIK", dataPrzyjeciaDoPZGIK.Krotka(), nilReason: dataPrzyjeciaDoPZGIK_nilReason);
            xmlElement.AppendXmlElement("egb:identyfikatorOperatuWgPZGIK", identyfikatorOperatuWgPZGIK, nilReason: identyfikatorOperatuWgPZGIK_nilReason);
            return parentElement;
        }

        /// <summary>
        /// Falls back to an empty string, so an unset identifier never yields null.
        /// </summary>
        public override string ToString()
        {
            return IdentyfikatorOperatuWgPZGIK ?? "";
        }
    }
}
