/*
 * Models the lifecycle dates of versioned geodetic-control objects and moves them between GML XML
 * and objects. OS_CyklZyciaInfo reads start and end version dates from child elements, collects
 * its errors in its own list and copies them to the caller's list. OS_ObiektWersjonowany adds
 * start, end and lifecycle fields to the referential spatial object, fills them while parsing, and
 * reports a missing start or lifecycle in CheckConstraints. Its ToXml reuses the base output and
 * renames the base element.
 */
using System;
using System.Xml;
using GMLLib.ModelPodstawowy;
using GMLLib.GML;
using System.Collections.Generic;
using System.Linq;

namespace GMLLib.OS
{
    public class OS_CyklZyciaInfo : BT_CyklZyciaInfo
    {
        public OS_CyklZyciaInfo(DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu = null) : base(poczatekWersjiObiektu, koniecWersjiObiektu) { }

        /// <summary>
        /// Parse errors gather in this.bledy first and are copied to the caller's list only after
        /// every child element has been read. Any child element other than the two dates adds
        /// catalog error 10078, naming that element.
        /// </summary>
        public OS_CyklZyciaInfo(XmlElement xmlElement, ref List<Blad> bledy)
        {
            NilReason? nilReason = null;

            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {

                    case "poczatekWersjiObiektu":
                        poczatekWersjiObiektu = element.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                        break;

                    case "koniecWersjiObiektu":
                        koniecWersjiObiektu = element.GetDateTimeFromXml(ref nilReason, ref this.bledy);
                        break;

                    default:
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10078), this, nameof(BT_CyklZyciaInfo), element.Name));
                        break;

                }
            }
            // After this copy, the caller's list and this object's own list hold the same errors.
            bledy.AddRange(this.bledy);

        }

        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement element = xmlDocument.CreateElement("os", "OS_cyklZycia", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");
            element.AppendXmlElement("bt:poczatekWersjiObiektu", poczatekWersjiObiektu);
            // If no end date is set, the end element is left out entirely.
            if (koniecWersjiObiektu != null) element.AppendXmlElement("bt:koniecWersjiObiektu", koniecWersjiObiektu.Krotka());
            return element;
        }
    }
    public abstract class OS_ObiektWersjonowany : OS_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
    {
        protected DateTime? startObiekt = null;
        protected OS_CyklZyciaInfo cyklZyciaObiektu = null;
        protected DateTime? koniecObiekt = null;

        /// <summary>
        /// An object counts as archival if either end date is set. For example, with koniecObiekt
        /// null but a lifecycle end date present, this returns true.
        /// </summary>
        public bool Archiwalny
        { get => koniecObiekt != null || cyklZyciaObiektu?.KoniecWersjiObiektu != null; }

        public DateTime? StartObiekt { get => startObiekt; set => startObiekt = value; }
        public OS_CyklZyciaInfo CyklZyciaObiektu { get => cyklZyciaObiektu; set => cyklZyciaObiektu = value; }
        /// <summary>
        /// Assigning any BT_CyklZyciaInfo that is not an OS_CyklZyciaInfo throws
        /// InvalidCastException. Assigning null is stored as null.
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia { get => cyklZyciaObiektu; set => cyklZyciaObiektu = (OS_CyklZyciaInfo)value; }
        public DateTime? KoniecObiekt { get => koniecObiekt; set => koniecObiekt = value; }

        public OS_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, OS_CyklZyciaInfo cyklZyciaObiektu, DateTime? koniecObiekt = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.cyklZyciaObiektu = cyklZyciaObiektu;
            this.koniecObiekt = koniecObiekt;
        }

        /// <summary>
        /// Unlike the lifecycle constructor, this one silently skips unknown child elements and
        /// idIIP.
        /// </summary>
        public OS_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {

                switch (element.LocalName)
                {
                    case "idIIP":
                        break;
                    case "startObiekt":
                        StartObiekt = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        // A start element that gives no date adds error 500001 during parsing. A
                        // later CheckConstraints call adds 500002 for the same field.
                        if (!StartObiekt.HasValue) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(500001), this, "startObiekt", ""));
                        break;

                    case "cyklZycia":
                        // The lifecycle's parse errors are added to this object's error list
                        // through the ref argument.
                        cyklZyciaObiektu = new OS_CyklZyciaInfo(element,ref bledy);
                        break;
                    case "koniecObiekt":
                        koniecObiekt = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a new list in this order: base errors, lifecycle errors, missing start, missing
        /// lifecycle. Errors gathered while parsing are not included.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));
            if (cyklZyciaObiektu != null) bledy.AddRange(cyklZyciaObiektu.CheckConstraints(xml));
            CheckErrorPustyStartObiekt(bledy);
            CheckErrorPustyCyklZyciaObiektu(bledy);

            return bledy;
        }

        /// <summary>
        /// The error is returned either way, so callers can test for it without passing a list; a
        /// null list is allowed.
        /// </summary>
        protected Blad CheckErrorPustyCyklZyciaObiektu(List<Blad> bledy = null)
        {

            if (cyklZyciaObiektu == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(500003), this, "cyklZyciaObiektu", "");
                bledy?.Add(blad);
                return blad;
            }
            else return null;
        }

        protected Blad CheckErrorPustyStartObiekt(List<Blad> bledy = null)
        {

            if (startObiekt == null)
            {
                Blad blad = new Blad(KatalogBledow.BladKatalogowy(500002), this, "startObiekt", "");
                bledy?.Add(blad);
                return blad;
            }
            else return null;
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement ostatni = base.ToXml(xmlDocument, migrateMode);
            // The base output is searched for the first element with this qualified name. The
            // outer element from the base is returned, not the renamed node.
            XmlElement element = (XmlElement)ostatni.GetElementsByTagName("os:OS_ReferencyjnyObiektPrzestrzenny")[0];
            element = (XmlElement)element.RenameNode("os:OS_ObiektWersjonowany", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            return ostatni;
        }
    }
}
