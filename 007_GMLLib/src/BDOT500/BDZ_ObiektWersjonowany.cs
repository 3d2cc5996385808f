/*
 * Adds version-lifecycle data between the reference-object base and the BDOT500 layer: object
 * start, lifecycle info and object end. The XML constructor reads only its own child elements,
 * after the base constructor has run. CheckConstraints appends its errors after the inherited
 * ones. ToXml renames the parent's element to this type and appends its own children.
 */
using GMLLib.GML;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.BDOT500
{
    public abstract class BDZ_ObiektWersjonowany : BDZ_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
    {
        protected DateTime? startObiekt;
        protected BT_CyklZyciaInfo cyklZyciaObiektu;
        protected DateTime? koniecObiekt;

        /// <summary>
        /// An object is archival when it has an object end date or when its life-cycle has a
        /// version end.
        /// </summary>
        public bool Archiwalny { get => koniecObiekt != null || cyklZyciaObiektu?.KoniecWersjiObiektu != null; }
        public DateTime? StartObiekt { get => startObiekt; set => startObiekt = value; }
        public BT_CyklZyciaInfo CyklZyciaObiektu { get => cyklZyciaObiektu; set => cyklZyciaObiektu = value; }
        /// <summary>
        /// Second name for the same field as CyklZyciaObiektu; both read and write
        /// cyklZyciaObiektu.
        /// </summary>
        public BT_CyklZyciaInfo CyklZycia { get => cyklZyciaObiektu; set => cyklZyciaObiektu = value; }
        public DateTime? KoniecObiekt { get => koniecObiekt; set => koniecObiekt = value; }

        public BDZ_ObiektWersjonowany(string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            BT_CyklZyciaInfo cyklZyciaObiektu,
            DateTime? koniecObiekt = null) : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.cyklZyciaObiektu = cyklZyciaObiektu;
            this.koniecObiekt = koniecObiekt;
        }

        /// <summary>
        /// Reads only startObiekt, cyklZyciaObiektu and koniecObiekt; every other child is left to
        /// the base or derived constructors.
        /// </summary>
        public BDZ_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared nil-reason scratch that is dropped at the end, so no nil reason is kept for
            // these dates.
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    case "startObiekt":
                        StartObiekt = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        // A start element that is present but yields no date is reported here,
                        // while parsing. An absent element is caught later by
                        // CheckErrorPustyStartObiekt.
                        if (StartObiekt == null)
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(400001), this, "startObiekt", ""));
                        break;
                    case "cyklZyciaObiektu":
                        cyklZyciaObiektu = new BT_CyklZyciaInfo(element, ref bledy);
                        break;
                    case "koniecObiekt":
                        koniecObiekt = element.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Lifecycle-info errors come first, then the missing-start and missing-lifecycle errors,
        /// all after the inherited ones.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (cyklZyciaObiektu != null)
                bledy.AddRange(cyklZyciaObiektu.CheckConstraints(xml));
            CheckErrorPustyStartObiekt(bledy);
            CheckErrorPustyCyklZyciaObiektu(bledy);
            return bledy;
        }

        /// <summary>
        /// Returns the error, or null when lifecycle info is present. The optional list lets the
        /// caller collect the error in place.
        /// </summary>
        protected Blad CheckErrorPustyCyklZyciaObiektu(List<Blad> bledy = null)
        {
            if (cyklZyciaObiektu == null)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(400003), this, "cyklZyciaObiektu", "");
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        protected Blad CheckErrorPustyStartObiekt(List<Blad> bledy = null)
        {
            if (startObiekt == null)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(400002), this, "startObiekt", "");
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        /// <summary>
        /// Expects the base to have produced bdz:BDZ_ReferencyjnyObiektPrzestrzenny. Start,
        /// lifecycle and end are appended in that order, each only when present.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = base.ToXml(xmlDocument, migrateMode);
            XmlElement feature = (XmlElement)xml.GetElementsByTagName("bdz:BDZ_ReferencyjnyObiektPrzestrzenny")[0];
            feature = (XmlElement)feature.RenameNode("bdz:BDZ_ObiektWersjonowany", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
            // Dates go through Krotka, the same formatter the BDOT500 layer uses for dataPomiaru.
            if (startObiekt != null)
                feature.AppendXmlElement("bdz:startObiekt", startObiekt.Krotka());
            if (cyklZyciaObiektu != null)
                feature.AppendXmlElement("bdz:cyklZyciaObiektu", cyklZyciaObiektu);
            if (koniecObiekt != null)
                feature.AppendXmlElement("bdz:koniecObiekt", koniecObiekt.Krotka());
            return xml;
        }
    }
}
