/*
 * Holds one property record and converts it between objects and GML XML. The XmlElement
 * constructor walks the child elements once. It fills the scalar fields with their nil reasons and
 * keeps parcel, building and premises references only as Relation entries. The argument
 * constructor instead takes resolved RCW_OpisDzialki, RCW_OpisBudynku and RCW_OpisLokalu objects.
 * ToXml lets the base chain build the element first, renames that node, then appends this record's
 * children in a fixed order, writing the three reference groups from object Id values or, in
 * migrate mode, from the stored Relation Href values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.RCW
{
    /// <summary>
    /// Alfa: Rekord. Dane dotyczące jednej nieruchomości
    /// </summary>
    public sealed class RCW_Nieruchomosc : RCW_OgolnyObiekt
    {
        /// <summary>
        /// Resolved parcel descriptions, set by the argument constructor or the property; ToXml
        /// reads them only when migrateMode is false, and the XmlElement constructor never fills
        /// them, so they stay empty after reading XML.
        /// </summary>
        private List<RCW_OpisDzialki> opisDzialki1 = new List<RCW_OpisDzialki>();
        /// <summary>
        /// Parcel references collected from opisDzialki1 elements during XML reading; ToXml writes
        /// their Href values only in migrate mode.
        /// </summary>
        public List<Relation> OpisDzialki1_relation { get => opisDzialki1_relation; set => opisDzialki1_relation = value; }
        private List<Relation> opisDzialki1_relation = new List<Relation>();
        
        /// <summary>
        /// Building references follow the same split as the parcel pair: objects for normal output,
        /// Relation entries from XML for migrate mode.
        /// </summary>
        private List<RCW_OpisBudynku> opisBudynku1 = new List<RCW_OpisBudynku>();
        public List<Relation> OpisBudynku1_relation { get => opisBudynku1_relation; set => opisBudynku1_relation = value; }
        private List<Relation> opisBudynku1_relation = new List<Relation>();
        
        /// <summary>
        /// Premises references use the same object-list and Relation-list split as parcels and
        /// buildings.
        /// </summary>
        private List<RCW_OpisLokalu> opisLokalu1 = new List<RCW_OpisLokalu>();
        public List<Relation> OpisLokalu1_relation { get => opisLokalu1_relation; set => opisLokalu1_relation = value; }
        private List<Relation> opisLokalu1_relation = new List<Relation>();
        
        private string opis;

        private Area polePowierzchniNieruchomosciGruntowej;

        /// <summary>
        /// ToXml writes this element unconditionally, so a null value still produces an
        /// rcw:rodzajNieruchomosci element.
        /// </summary>
        private RCW_RodzajNieruchomosci? rodzajNieruchomosci;

        private RCW_RodzajUzytkuGruntowego? rodzajUzytkuGruntowego;

        private double? cenaNieruchomosci;

        /// <summary>
        /// Filled directly by the price read in the XML constructor, not by the shared local, so it
        /// survives until ToXml passes it along with the price.
        /// </summary>
        private NilReason? cenaNieruchomosci_nilreason;

        /// <summary>
        /// One entry per rodzajObciazenia element with non-empty text, kept in document order with
        /// duplicates.
        /// </summary>
        private List<RCW_RodzajObciazenia?> rodzajObciazenia = new List<RCW_RodzajObciazenia?>();

        /// <summary>
        /// Every rodzajObciazenia element passes this same field by ref, so it holds whatever the
        /// last read left in it; ToXml uses it only when the list of charges is empty.
        /// </summary>
        private NilReason? rodzajObciazenia_nilreason;

        private string szczegolyDotObciazenia;

        private NilReason? szczegolyDotObciazenia_nilreason;

        public List<RCW_OpisBudynku> OpisBudynku1 { get => opisBudynku1; set => opisBudynku1 = value; }

        public List<RCW_OpisDzialki> OpisDzialki1 { get => opisDzialki1; set => opisDzialki1 = value; }
        
        public List<RCW_OpisLokalu> OpisLokalu1 { get => opisLokalu1; set => opisLokalu1 = value; }

        /// <summary>
        /// Alfa: Opis nieruchomości.
        /// </summary>
        public string Opis { get => opis; set => opis = value; }

        public Area PolePowierzchniNieruchomosciGruntowej { get => polePowierzchniNieruchomosciGruntowej; set => polePowierzchniNieruchomosciGruntowej = value; }
        public RCW_RodzajNieruchomosci? RodzajNieruchomosci { get => rodzajNieruchomosci; set => rodzajNieruchomosci = value; }
        public RCW_RodzajUzytkuGruntowego? RodzajUzytkuGruntowego { get => rodzajUzytkuGruntowego; set => rodzajUzytkuGruntowego = value; }
        /// <summary>
        /// Alfa: Podaje wartość nieruchomości określoną na dzień sporządzenia operatu szacunkowego w złotych.
        /// </summary>
        public double? CenaNieruchomosci { get => cenaNieruchomosci; set => cenaNieruchomosci = value; }
        public NilReason? CenaNieruchomosci_nilreason { get => cenaNieruchomosci_nilreason; set => cenaNieruchomosci_nilreason = value; }

        public List<RCW_RodzajObciazenia?> RodzajObciazenia { get => rodzajObciazenia; set => rodzajObciazenia = value; }
        public NilReason? RodzajObciazenia_nilreason { get => rodzajObciazenia_nilreason; set => rodzajObciazenia_nilreason = value; }

        /// <summary>
        /// Alfa: Słowne dane dotyczące obciążeń takich jak ograniczone prawa rzeczowe, roszczenia, zobowiązania, klauzul antyspekulacyjna.
        /// </summary>
        public string SzczegolyDotObciazenia { get => szczegolyDotObciazenia; set => szczegolyDotObciazenia = value; }
        public NilReason? SzczegolyDotObciazenia_nilreason { get => szczegolyDotObciazenia_nilreason; set => szczegolyDotObciazenia_nilreason = value; }

        /// <summary>
        /// Konstruktor klasy.
        /// </summary>
        public RCW_Nieruchomosc(string   gmlId,
                              Identifier         identifier,
                              ModelPodstawowy.BT_Identyfikator idIIP,
                              DateTime?          startObiekt,
                              DateTime?          startWersjaObiekt,
                              string             opis,
                              Area               polePowierzchniNieruchomosciGruntowej,
                              RCW_RodzajNieruchomosci? rodzajNieruchomosci,
                              RCW_RodzajUzytkuGruntowego? rodzajUzytkuGruntowego,
                              List<RCW_OpisDzialki>   opisDzialki1,
                              List<RCW_OpisBudynku>   opisBudynku1,
                              List<RCW_OpisLokalu>   opisLokalu1,
                              DateTime?          koniecObiekt       = null,
                              DateTime?          koniecWersjaObiekt = null,
                              double?            cenaNieruchomosci  = null, NilReason? cenaNieruchomosci_nilreason = null,
                              List<RCW_RodzajObciazenia?> rodzajObciazenia = null,
                              NilReason?          rodzajObciazenia_nilreason = null,
                              string             szczegolyDotObciazenia = null,
                              NilReason?          szczegolyDotObciazenia_nilreason = null)
            : base(
                  gmlId,
                  identifier,
                  idIIP,
                  startObiekt,
                  startWersjaObiekt,
                  koniecObiekt,
                  koniecWersjaObiekt)
        {
            this.opis = opis;
            this.polePowierzchniNieruchomosciGruntowej = polePowierzchniNieruchomosciGruntowej;
            this.rodzajNieruchomosci = rodzajNieruchomosci;
            this.rodzajUzytkuGruntowego = rodzajUzytkuGruntowego;
            // List arguments are normalised here: null becomes a fresh empty list, so a caller may
            // pass null and still get an empty collection, and the same applies to
            // rodzajObciazenia below. Scalar values are stored as given.
            this.opisDzialki1 = opisDzialki1 ?? new List<RCW_OpisDzialki>();
            this.opisBudynku1 = opisBudynku1 ?? new List<RCW_OpisBudynku>();
            this.opisLokalu1 = opisLokalu1 ?? new List<RCW_OpisLokalu>();
            this.cenaNieruchomosci = cenaNieruchomosci;
            this.cenaNieruchomosci_nilreason = cenaNieruchomosci_nilreason;
            this.rodzajObciazenia = rodzajObciazenia ?? new List<RCW_RodzajObciazenia?>();
            this.rodzajObciazenia_nilreason = rodzajObciazenia_nilreason;
            this.szczegolyDotObciazenia = szczegolyDotObciazenia;
            this.szczegolyDotObciazenia_nilreason = szczegolyDotObciazenia_nilreason;
        }

        /// <summary>
        /// Builds the record after the base constructor has received the same element; child
        /// elements are matched by LocalName, so the namespace prefix does not affect which branch
        /// is taken.
        /// </summary>
        public RCW_Nieruchomosc(XmlElement xmlElement) : base(xmlElement)
        {
            //Przypisuje wartość do nilReason jeśli nie należy do żadnego elementu schematu aplikacyjnego
            NilReason? nilReason = null;
            // OfType<XmlElement> filters out text, comment and whitespace nodes, so only element
            // children reach the switch.
            foreach (var e in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    // Versioned-object properties are listed only so they do not fall through to
                    // the default branch and get reported as unknown elements.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                        break;
                    case "opis":
                        // Uses the shared local nilReason, so a nil marker on opis is not kept
                        // anywhere after the loop.
                        opis = e.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "polePowierzchniNieruchomosciGruntowej":
                        polePowierzchniNieruchomosciGruntowej = new Area(e, ref nilReason, ref bledy);
                        break;
                    case "rodzajNieruchomosci":
                        // The enum reader reports problems into bledy under catalogue code 601001,
                        // with this object and the property name as context; 601002 below plays
                        // the same role for the land-use value.
                        rodzajNieruchomosci = e.GetEnumByValueFromXml<RCW_RodzajNieruchomosci>(ref nilReason, ref bledy, 601001, this, "rodzajNieruchomosci");
                        break;
                    case "rodzajUzytkuGruntowego":
                        rodzajUzytkuGruntowego = e.GetEnumByValueFromXml<RCW_RodzajUzytkuGruntowego>(ref nilReason, ref bledy, 601002, this, "rodzajUzytkuGruntowego");
                        break;
                    // References are only recorded, not resolved: each element adds one Relation,
                    // and the matching object list stays empty.
                    case "opisDzialki1":
                        opisDzialki1_relation.Add(new Relation(e, ref bledy));
                        break;
                    case "opisBudynku1":
                        opisBudynku1_relation.Add(new Relation(e, ref bledy));
                        break;
                    case "opisLokalu1":
                        opisLokalu1_relation.Add(new Relation(e, ref bledy));
                        break;
                    case "cenaNieruchomosci":
                        // The price's nil reason goes straight into its own field, so ToXml can
                        // write it back.
                        cenaNieruchomosci = e.GetDoubleFromXml(ref cenaNieruchomosci_nilreason, ref bledy);
                        break;
                    case "rodzajObciazenia":
                        // The text is read first; an empty or nil element adds no list entry but
                        // may still set rodzajObciazenia_nilreason through that read.
                        if (!string.IsNullOrEmpty(e.GetStringFromXml(ref rodzajObciazenia_nilreason, ref bledy)))
                        {
                            rodzajObciazenia.Add(e.GetEnumByValueFromXml<RCW_RodzajObciazenia>(ref rodzajObciazenia_nilreason, ref bledy, 601003, this, "rodzajObciazenia"));
                        }
                        
                        break;
                    case "szczegolyDotObciazenia":
                        szczegolyDotObciazenia = e.GetStringFromXml(ref szczegolyDotObciazenia_nilreason, ref bledy);
                        break;
                    // Any other child is reported with catalogue code 601000, the class name and
                    // the element's qualified Name, and the loop carries on with the next child.
                    default:
                        bledy.Add(
                            new Blad(KatalogBledow.BladKatalogowy(
                                            601000),
                                     this,
                                     "RCW_Nieruchomosc",
                                     e.Name));
                        break;
                }
            }
        }

        /// <summary>
        /// Sprawdza ograniczenia na elementach.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Adds no checks of its own; the base results are copied into a new list that the
            // caller owns.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            return bledy;
        }

        /// <summary>
        /// Patrz klasa bazowa GmlFile.
        /// Uwaga: jeśli migrateMode == false, atrybut xlink:href wypełniane 
        /// jest jako "urn:pzgik:id:"+Id, gdzie Id jest wartością z pola Id danego obiektu.
        /// Jeśli migrateMode == true, atrybut xlink:href wypełniane wartością Href odpowiedniego
        /// obiektu Relation (pod warunkiem, że Href jest różne od null)
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base chain runs first, and RCW_OgolnyObiekt.ToXml has already renamed the
            // versioned-object node to rcw:RCW_OgolnyObiekt, which is why this lookup uses that
            // name.
            XmlElement xmlElem = base.ToXml(xmlDocument, migrateMode);


            XmlElement objectElement = (XmlElement)xmlElem.GetElementsByTagName("rcw:RCW_OgolnyObiekt")[0];
            // The element returned by RenameNode is kept, so every later append lands on the
            // renamed node inside xmlElem.
            objectElement = objectElement.RenameNode("rcw:RCW_Nieruchomosc", "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0");

            // Required element, appended even when null; the three optional fields below are
            // skipped when null.
            objectElement.AppendXmlElement(
                "rcw:rodzajNieruchomosci", rodzajNieruchomosci);

            if (polePowierzchniNieruchomosciGruntowej != null)
                objectElement.AppendXmlElement(
                    "rcw:polePowierzchniNieruchomosciGruntowej", polePowierzchniNieruchomosciGruntowej);

            if (rodzajUzytkuGruntowego != null)
                objectElement.AppendXmlElement(
                    "rcw:rodzajUzytkuGruntowego", rodzajUzytkuGruntowego);

            if (opis != null)
                objectElement.AppendXmlElement(
                    "rcw:opis", opis);

            // Price and charge details use the overload that also carries a NilReason, so an
            // absent value can still be written together with its reason.
            objectElement.AppendXmlElement(
                "rcw:cenaNieruchomosci", cenaNieruchomosci, null, null, null, null, cenaNieruchomosci_nilreason);

            // Three cases: one element per listed charge; otherwise a single element carrying the
            // nil reason; otherwise one bare element. For example, an empty list with a nil reason
            // yields exactly one rcw:rodzajObciazenia.
            if (rodzajObciazenia != null && rodzajObciazenia.Count > 0)
            {
                foreach (RCW_RodzajObciazenia? rodzajObc in rodzajObciazenia)
                {
                    objectElement.AppendXmlElement(
                   "rcw:rodzajObciazenia", rodzajObc);
                }
            }
            else
            if (rodzajObciazenia_nilreason != null)
            {
                objectElement.AppendXmlElement(
                   "rcw:rodzajObciazenia", null, null, null, null, null, rodzajObciazenia_nilreason);
            }
            else
                objectElement.AppendXmlElement(
                   "rcw:rodzajObciazenia");

            objectElement.AppendXmlElement(
                "rcw:szczegolyDotObciazenia", szczegolyDotObciazenia, null, null, null, null, szczegolyDotObciazenia_nilreason);

            // Normal mode builds each href from an object's Id. A building with Id 15 gives
            // urn:pzgik:id:15, and empty lists add no elements.
            if (!migrateMode)
            {
                if (opisBudynku1 != null)
                    foreach (RCW_OpisBudynku budynek in opisBudynku1)
                        objectElement.AppendXmlElement(
                            "rcw:opisBudynku1", null, "xlink:href", "urn:pzgik:id:" + budynek.Id);

                if (opisLokalu1 != null)
                    foreach (RCW_OpisLokalu lokal in opisLokalu1)
                        objectElement.AppendXmlElement(
                            "rcw:opisLokalu1", null, "xlink:href", "urn:pzgik:id:" + lokal.Id);

                if (opisDzialki1 != null)
                    foreach (RCW_OpisDzialki dzialka in opisDzialki1)
                        objectElement.AppendXmlElement(
                            "rcw:opisDzialki1", null, "xlink:href", "urn:pzgik:id:" + dzialka.Id);
            }
            else // migrateMode == true
            {
                // Migrate mode writes each stored Relation's Href unchanged, so a record read from
                // XML reproduces the references found in its input.
                if (opisBudynku1_relation != null)
                    foreach (Relation r in opisBudynku1_relation)
                        objectElement.AppendXmlElement(
                            "rcw:opisBudynku1", null, "xlink:href", r.Href);

                if (opisLokalu1_relation != null)
                    foreach (Relation r in opisLokalu1_relation)
                        objectElement.AppendXmlElement(
                            "rcw:opisLokalu1", null, "xlink:href", r.Href);

                if (opisDzialki1_relation != null)
                    foreach (Relation r in opisDzialki1_relation)
                        objectElement.AppendXmlElement(
                            "rcw:opisDzialki1", null, "xlink:href", r.Href);
            }
            // Returns the outer element from the base call, which contains the renamed node and
            // all children appended above.
            return xmlElem;

        }
        
        /// <summary>
        /// Returns a new Blad when any of the three description lists holds at least one entry,
        /// otherwise null; when a list is passed, the same Blad is also appended to it.
        /// </summary>
        private Blad CheckErrorOpisSkladnikowNieruchomosc(List<Blad> bledy = null)
        {
            Blad ret = null;
            if (opisDzialki1 != null && opisDzialki1.Count > 0 ||
                opisBudynku1 != null && opisBudynku1.Count > 0 ||
                opisLokalu1 != null && opisLokalu1.Count > 0)
            {
                ret = new Blad();
                bledy?.Add(ret);
            }
            return ret;
        }
        /// <summary>
        /// Returns a new Blad when a land area is present and its unit is not UOM.ha; a null area
        /// yields null. Passing a list also appends the Blad to it.
        /// </summary>
        private Blad CheckErrorPowierzchnia(List<Blad> bledy = null)
        {
            Blad ret = null;
            if (polePowierzchniNieruchomosciGruntowej != null && polePowierzchniNieruchomosciGruntowej.Uom != UOM.ha)
            {
                ret = new Blad();
                bledy?.Add(ret);
            }
            return ret;
        }
    }

}
