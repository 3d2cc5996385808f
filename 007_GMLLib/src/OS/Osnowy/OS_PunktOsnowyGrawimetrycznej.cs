/*
 * Reads a gravimetric control point from a GML element, checks its rules and writes it back as
 * XML. The base constructor reads the shared point attributes first. This constructor then walks
 * the same child elements again, skips the names the base handles, parses the gravity values into
 * nullable fields and collects przesloGraw references as Relation objects. Any other element name
 * is logged as catalogue error 300000 in the inherited bledy list. ToXml reuses the base element,
 * renames its inner point node and appends the gravity elements after the base content.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace GMLLib.OS.Osnowy
{
    /// <summary>
    /// Adds gravity, its mean error, VG, typVG, epoch and gravimetric span links to the general
    /// control point.
    /// </summary>
    public sealed class OS_PunktOsnowyGrawimetrycznej : OS_OgolnyPunktOsnowy
    {
        #region Atrybuty
        private double? przyspieszenieSilyCiezkosci;
        private double? mG;
        private double? vG;
        private string typVG;
        private DateTime? epoka;
        /// <summary>
        /// Starts as an empty list, so the getter returns null only if a caller sets null; ToXml
        /// still checks for null.
        /// </summary>
        private List<OS_PrzesloGrawimetryczne> przesloGraw = new List<OS_PrzesloGrawimetryczne>();
        /// <summary>
        /// Filled by the constructor with one Relation per przesloGraw element, in document order;
        /// ToXml writes it only in migrate mode.
        /// </summary>
        private List<Relation> przesloGraw_relation = new List<Relation>();

        /// <summary>
        /// Przyśpieszenie siły ciężkości
        /// </summary>
        public double? PrzyspieszenieSilyCiezkosci
        {
            get { return przyspieszenieSilyCiezkosci; }
            set { this.przyspieszenieSilyCiezkosci = value; }
        }

        /// <summary>
        /// Błąd średni wyznaczenia przyspieszenia siły ciężkości
        /// </summary>
        public double? MG
        {
            get { return mG; }
            set { this.mG = value; }
        }

        /// <summary>
        /// Ważona odchyłka na ściance czworościanu
        /// </summary>
        public double? VG
        {
            get { return vG; }
            set { this.vG = value; }
        }

        /// <summary>
        /// Słownik TypyVG
        /// </summary>
        public string TypVG
        {
            get { return typVG; }
            set { this.typVG = value; }
        }

        /// <summary>
        /// Epoka pomiaru
        /// </summary>
        public DateTime? Epoka
        {
            get
            {
                return epoka;
            }

            set
            {
                this.epoka = value;
            }
        }

        /// <summary>
        /// Przeslo Grawimetryczne
        /// </summary>
        public List<OS_PrzesloGrawimetryczne> PrzesloGraw
        {
            get { return przesloGraw; }
            set { this.przesloGraw = value; }
        }

        /// <summary>
        /// Relacje Przeslo Grawimetryczne
        /// </summary>
        public List<Relation> PrzesloGraw_relation
        {
            get { return przesloGraw_relation; }
            set { this.przesloGraw_relation = value; }
        }
        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor klasy OS_PunktOsnowyGrawimetrycznej
        /// </summary>
        /// <param name="xmlElement">Rekord OS w postaci xmlElement</param>
        public OS_PunktOsnowyGrawimetrycznej(XmlElement xmlElement) : base(xmlElement)
        {
            // One variable is passed by ref to every parser call, so each call sees whatever the
            // previous one left; the constructor never reads it afterwards.
            Nullable<NilReason> nilReason = null;
            // OfType skips text, whitespace and comment nodes, so only child elements reach the
            // switch.
            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.LocalName)
                {
                    // These names must stay listed here so they do not fall through to the default
                    // branch and get reported as unknown.
                    case "identifier":
                    case "zbior":
                    case "idIIP":
                    case "startObiekt":
                    case "cyklZyciaObiektu":
                    case "koniecObiekt":
                    case "idiip":
                    case "obs1":
                    case "idD":
                    case "celh":
                    case "nrGlow":
                    case "stanPkt":
                    case "typPkt":
                    case "typZab":
                    case "wysPkt":
                    case "rodzajPkt":
                    case "foto":
                    case "godlo":
                    case "szkic":
                    case "szkicZesp":
                    case "dataOstatniejAkt":
                    case "waznyOd":
                    case "geometria":
                    case "metFiLa":
                    case "typStab":
                    case "klasaOsn":
                    case "operatTech":
                    case "ukladGeod":
                        // te właściwości są wczytywane w klasie bazowej
                        break;
                    #region właściwości OS_PunktOsnowyGrawimetrycznej
                    case "przyspieszenieSilyCiezkosci":
                        // Parse problems are added to the inherited bledy list, and the field
                        // keeps what the parser returns.
                        this.przyspieszenieSilyCiezkosci = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "mG":
                        this.mG = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    // Matching is case-sensitive, so only the element name "VG" sets vG; a "vG"
                    // element would be reported as unknown.
                    case "VG":
                        this.vG = node.GetDoubleFromXml(ref nilReason, ref bledy);
                        break;
                    case "typVG":
                        this.typVG = node.GetStringFromXml(ref nilReason, ref bledy);
                        break;
                    case "epoka":
                        this.epoka = node.GetDateTimeFromXml(ref nilReason, ref bledy);
                        break;
                    case "przesloGraw":
                        // Repeated przesloGraw elements accumulate, and each Relation is parsed
                        // with the same error list.
                        this.przesloGraw_relation.Add(new Relation(node, ref bledy));
                        break;
                    #endregion
                    // An unknown element does not stop parsing; the error records node.Name,
                    // including any prefix.
                    default:
                        // nieznana właściwość
                        this.bledy.Add(new Blad(KatalogBledow.BladKatalogowy(300000), this, nameof(OS_OgolnyPunktOsnowy), node.Name));
                        break;
                }
            }
        }
        #endregion

        #region Metody

        /// <summary>
        /// Metoda sprawdzająca obowiązkowe więzy klasy OS_PunktOsnowyGrawimetrycznej
        /// </summary>
        /// <param name="xml">Flaga uzywana podczas sprawdzania więzów obowiązkowych (true) lub wykluczeń (false); należy pamiętać, że istnieją inne warunki niż tylko warunki sprawdzania silnego i słabego</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // This local list hides the inherited bledy field, so the checks below write only to
            // the returned result.
            List<Blad> bledy = new List<Blad>();
            // wszystkie więzy z klasy OS_PunktOsnowyGrawimetrycznej z wyróżnieniem silnych i słabych oraz ew. testu na pustość
            bledy.AddRange(base.CheckConstraints(xml));
            // tutaj metody dla kolejnych więzów
            CheckErrorMG(bledy);
            // Errors come out in this order: base errors, missing mG, missing gravity, class III,
            // then relation errors.
            CheckErrorPrzyspieszenieSilyCiezkosci(bledy);
            CheckErrorKlasaOsnowy(bledy);
            CheckErrorRelations(bledy, xml);
            return bledy;
        }


        /// <summary>
        /// OS_PunktOsnowyGrawimetrycznej 4 Trzeba podawać MG
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorMG(List<Blad> bledy)
        {
            Blad blad = null;
            // Example: a point with no mG element leaves mG null, so error 505001 is created,
            // added when a list is given, and returned.
            if (!mG.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(505001), this, nameof(mG));
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// OS_PunktOsnowyGrawimetrycznej 5 Trzeba podawać PrzyspieszenieSilyCiezkosci
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorPrzyspieszenieSilyCiezkosci(List<Blad> bledy)
        {
            Blad blad = null;
            if (!przyspieszenieSilyCiezkosci.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(505002), this, nameof(przyspieszenieSilyCiezkosci));
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// klasaOsn niezgodne z wymogami (505003)   OS Dokladnosc osnowy nie moze byc typu III
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorKlasaOsnowy(List<Blad> bledy)
        {
            Blad blad = null;
            // Only class Trzecia triggers 505003; a point with no klasaOsn passes this check.
            if (klasaOsn == GMLLib.OS.OS_KlasaOsnowy.Trzecia && klasaOsn.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(505003), this);
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// OS_PunktOsnowyGrawimetrycznej_Sprawdzenie relacji
        /// </summary>
        /// <param name="bledy"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        private List<Blad> CheckErrorRelations(List<Blad> bledy = null, bool xml = false)
        {
            List<Blad> relationErrors = new List<Blad>();
            // Each relation runs its own check with the same xml flag, and all results are
            // gathered before they are added to the caller's list.
            if (this.przesloGraw_relation != null && this.przesloGraw_relation.Count() != 0)
            {
                foreach (Relation relation in przesloGraw_relation)
                {
                    relationErrors.AddRange(relation.CheckConstraints(xml));
                }
            }
            // With a null list the errors are only returned, which lets callers use this check on
            // its own.
            bledy?.AddRange(relationErrors);
            return relationErrors;
        }
        #endregion


        #region Metody związane ze zgodnością ze schematem UML

        /// <summary>
        /// Metoda zwracająca element xml dla klasy OS_PunktOsnowyGrawimetrycznej
        /// </summary>
        /// <param name="xmlDocument">Dokument, do którego ma być wygenerowany węzeł xml</param>
        /// <param name="migrateMode">Zmienna wymagana do zachowania kompatybilności</param>
        /// <returns></returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // base.ToXml returns an outer element; the point node is looked up inside it by its
            // prefixed name, so it must carry the "os" prefix.
            XmlElement _OS_OgolnyPunktOsnowy = base.ToXml(xmlDocument, migrateMode);
            XmlElement operatOS_PunktOsnowyGrawimetrycznej = (XmlElement)_OS_OgolnyPunktOsnowy.GetElementsByTagName("os:OS_OgolnyPunktOsnowy")[0];
            // RenameNode returns a node, and every later append goes to that returned node rather
            // than to the original reference.
            operatOS_PunktOsnowyGrawimetrycznej = (XmlElement)operatOS_PunktOsnowyGrawimetrycznej.RenameNode("os:OS_PunktOsnowyGrawimetrycznej",
                "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");
            // Gravity and mG are written even when null, while VG, typVG and epoka below are
            // skipped when null.
            operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:przyspieszenieSilyCiezkosci", przyspieszenieSilyCiezkosci);   // R  
            operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:mG", mG);  // R
            if (VG != null) operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:VG", VG);  // O
            if (typVG != null) operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:typVG", typVG); // O 
            // Krotka gives the short form of the epoch.
            if (epoka != null) operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:epoka", epoka.Krotka());   // O
            // Outside migrate mode, hrefs come from the resolved OS_PrzesloGrawimetryczne objects;
            // in migrate mode they come from the Relations read from input. In both modes an empty
            // list still produces one empty os:przesloGraw element.
            if (migrateMode == false)
            {
                if (przesloGraw != null && przesloGraw.Count > 0)
                    foreach (OS_PrzesloGrawimetryczne przeslo in przesloGraw) operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:przesloGraw", href: przeslo.Href);
                else operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:przesloGraw");    // O                
            }
            else
            {
                if (przesloGraw_relation != null && przesloGraw_relation.Count > 0)
                    foreach (Relation przeslo in przesloGraw_relation) operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:przesloGraw", href: przeslo.Href);
                else operatOS_PunktOsnowyGrawimetrycznej.AppendXmlElement("os:przesloGraw");    // O 
            }
            // The caller gets the outer element from the base, not the renamed inner node.
            return _OS_OgolnyPunktOsnowy;
        }
        #endregion
    }
}
