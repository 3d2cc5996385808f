/*
 * Adds object and version lifetimes to an RCW reference object: the start and end of the object,
 * and the start and end of its current version. Values come from the constructor or from GML;
 * CheckConstraints runs five independent rules over them; ToXml renames the base element to
 * rcw:RCW_ObiektWersjonowany and appends the dates. Archiwalny and CyklZycia are computed from
 * these same fields. CyklZycia builds a new object from the version dates on each get, so edits to
 * the returned object are not kept, and its setter copies both dates back and needs a non-null
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.RCW
{
    /// <summary>
    /// Klasa definiująca stereotyp "Obiekt wersjonowany"
    /// </summary>
    public class RCW_ObiektWersjonowany : RCW_ReferencyjnyObiektPrzestrzenny
    {
        /// <summary>
        /// Sprawdza czy obiekt nie jest właściwym obiektem
        /// </summary>
        public bool Archiwalny
        {
            // True as soon as either end date is set; for example, filling only koniecWersjaObiekt
            // gives true.
            get
            {
                if (KoniecObiekt == null && KoniecWersjaObiekt == null) return false;
                else return true;
            }
        }
        /// <summary>
        /// Data wprowadzenia daty obiektu do bazy danych
        /// </summary>
        protected DateTime? startObiekt;
        /// <summary>
        /// Data zakończenia bycia danymi obiektami (lokalna)
        /// </summary>
        protected DateTime? koniecObiekt;
        /// <summary>
        /// Data po której wersja obiektu przestaje być obowiązująca
        /// </summary>
        protected DateTime? koniecWersjaObiekt;
        /// <summary>
        /// Data od której wersja obiektu jest obowiązująca
        /// </summary>
        protected DateTime? startWersjaObiekt;
        public DateTime? StartObiekt { get { return startObiekt; } set { startObiekt = value; } }
        public DateTime? KoniecObiekt { get { return koniecObiekt; } set { koniecObiekt = value; } }
        public DateTime? KoniecWersjaObiekt { get { return koniecWersjaObiekt; } set { koniecWersjaObiekt = value; } }
        public DateTime? StartWersjaObiekt { get { return startWersjaObiekt; } set { startWersjaObiekt = value; } }
        /// <summary>
        /// Aktualny obowiązujący cykl życia obiektu od ostateniego takie zdefiniowania
        /// </summary>
        public ModelPodstawowy.BT_CyklZyciaInfo CyklZycia { get { return new ModelPodstawowy.BT_CyklZyciaInfo(StartWersjaObiekt, KoniecWersjaObiekt); } set { StartWersjaObiekt = value.PoczatekWersjiObiektu; KoniecWersjaObiekt = value.KoniecWersjiObiektu; } }

        public RCW_ObiektWersjonowany(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null)
            : base(gmlId, identifier, idIIP)
        {
            this.startObiekt = startObiekt;
            this.startWersjaObiekt = startWersjaObiekt;
            this.koniecObiekt = koniecObiekt;
            this.koniecWersjaObiekt = koniecWersjaObiekt;
        }
        /// <summary>
        /// Reads the four dates from child elements after the base constructor has run. Unknown
        /// children are ignored silently here, and errors go to the object's bledy list.
        /// </summary>
        public RCW_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared by all four reads and not stored, so any nil reason from the input is
            // dropped.
            NilReason? nilReason = null;
            foreach (XmlElement e in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (e.LocalName)
                {
                    case "startObiekt":
                        startObiekt = e.GetDateTimeFromXml(ref nilReason, ref bledy);
                        // Error 10029 is raised while parsing when the element is present but
                        // yields null or DateTime.MinValue; an absent element is caught instead by
                        // 10032 in CheckConstraints.
                        if (startObiekt == null || DateTime.MinValue==startObiekt) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10029), this, "startObiekt", ""));
                        break;
                    case "startWersjaObiekt":
                        startWersjaObiekt = e.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "koniecObiekt":
                        koniecObiekt = e.GetDateTimeFromXml(ref nilReason, ref bledy);                        
                        break;
                    case "koniecWersjaObiekt":
                        koniecWersjaObiekt = e.GetDateTimeFromXml(ref nilReason, ref bledy);                        
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Starts from the base errors, then applies each rule in turn. Every helper adds at most
        /// one error, so this level contributes zero to five entries.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            CheckErrorBrakStartObiekt(bledy);
            CheckErrorBrakStartWersjaObiekt(bledy);
            CheckErrorChronologiaStartObiekt(bledy);
            CheckErrorChronologiaKoniecWersji(bledy);
            CheckErrorChronologiaKoniecObiekt(bledy);
            return bledy;
        }

        /// <summary>
        /// Each helper returns the error it found or null, and adds it to bledy only when a list is
        /// given, so one rule can also be tested on its own. This one reports 10905 when both end
        /// dates are set and differ: closing the object requires its version to close at the same
        /// moment. A null on either side skips the rule.
        /// </summary>
        private Blad CheckErrorChronologiaKoniecObiekt(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (koniecObiekt != null && koniecWersjaObiekt != null && KoniecObiekt != koniecWersjaObiekt)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(10905), this, "koniecWersjaObiekt", koniecWersjaObiekt.ToString());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Error 10904 when the version ends before it starts, for example koniecWersjaObiekt one
        /// day earlier than startWersjaObiekt. The rule also requires startObiekt to be set, though
        /// it does not compare it.
        /// </summary>
        private Blad CheckErrorChronologiaKoniecWersji(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (koniecWersjaObiekt != null && startObiekt != null && startWersjaObiekt != null && koniecWersjaObiekt < startWersjaObiekt)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(10904), this, "koniecWersjaObiekt", koniecWersjaObiekt.ToString());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Error 10903 when the object starts after its current version, for example startObiekt
        /// one day after startWersjaObiekt. A null on either side, or a startWersjaObiekt of
        /// DateTime.MinValue, skips the rule.
        /// </summary>
        private Blad CheckErrorChronologiaStartObiekt(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (startWersjaObiekt != null && startObiekt != null && startWersjaObiekt != DateTime.MinValue && startObiekt > startWersjaObiekt)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(10903), this, "startObiekt", startObiekt.ToString());
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Error 10032 when startObiekt is null; a DateTime.MinValue value is not caught here.
        /// </summary>
        private Blad CheckErrorBrakStartObiekt(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (startObiekt == null) 
                { 
                blad = new Blad(KatalogBledow.BladKatalogowy(10032), this, "startObiekt", "");
                bledy?.Add(blad);
                }
            return blad;
        }

        /// <summary>
        /// Error 10900 when startWersjaObiekt is null.
        /// </summary>
        private Blad CheckErrorBrakStartWersjaObiekt(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (startWersjaObiekt==null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(10900), this, "startWersjaObiekt", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement featureMember = base.ToXml(xmlDocument, migrateMode);
            // Picks the first rcw:RCW_ReferencyjnyObiektPrzestrzenny element produced by the base
            // class and renames it, then appends the dates in a fixed order.
            XmlElement rcwObiektWersjonowany = (XmlElement)featureMember.GetElementsByTagName("rcw:RCW_ReferencyjnyObiektPrzestrzenny")[0];
            rcwObiektWersjonowany = (XmlElement)rcwObiektWersjonowany.RenameNode("rcw:RCW_ObiektWersjonowany", "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0");
            // Both start dates are appended unconditionally, even when null; the end dates below
            // are written only when set.
            rcwObiektWersjonowany.AppendXmlElement("rcw:startObiekt", startObiekt);
            rcwObiektWersjonowany.AppendXmlElement("rcw:startWersjaObiekt", startWersjaObiekt);
            if (koniecObiekt != null)
                rcwObiektWersjonowany.AppendXmlElement("rcw:koniecObiekt", koniecObiekt);
            if (koniecWersjaObiekt != null)
                rcwObiektWersjonowany.AppendXmlElement("rcw:koniecWersjaObiekt", koniecWersjaObiekt);
            return featureMember;
        }

    }
}
