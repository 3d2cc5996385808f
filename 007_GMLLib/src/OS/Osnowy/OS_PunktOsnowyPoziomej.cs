/*
 * Reads a horizontal control point from a GML element, checks its mean position error and writes
 * it back as XML. The base constructor reads the shared attributes. This constructor then reads mP
 * as a Distance, a single pktKier Relation and any number of wektorGNSS2 Relations, and reports
 * any other element as error 300000. CheckConstraints adds two mP checks to the base errors. ToXml
 * renames the base point node and appends mP and the links, taking the links from resolved objects
 * or from the parsed relations, depending on migrateMode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;

namespace GMLLib.OS.Osnowy
{
    public sealed class OS_PunktOsnowyPoziomej : OS_OgolnyPunktOsnowy
    {
        #region Atrybuty
        private Distance mP;
        private OS_PunktKierunkowy pktKier;
        /// <summary>
        /// Holds one reference; if the input has several pktKier elements, the last one wins.
        /// </summary>
        private Relation pktKier_relation;
        private List<OS_WektorGNSS> wektorGNSS2 = new List<OS_WektorGNSS>();
        /// <summary>
        /// Filled by the constructor with one Relation per wektorGNSS2 element; ToXml writes it
        /// only in migrate mode.
        /// </summary>
        private List<Relation> wektorGNSS2_relation = new List<Relation>();

        /// <summary>
        /// Błąd średni położenia punktu
        /// </summary>
        public Distance MP
        {
            get { return mP; }
            set { this.mP = value; }
        }

        /// <summary>
        /// Punkt kierunkowy
        /// </summary>
        public OS_PunktKierunkowy PktKier
        {
            get { return pktKier; }
            set { this.pktKier = value; }
        }

        /// <summary>
        /// Relacja Punkt kierunkowy
        /// </summary>
        public Relation PktKier_relation
        {
            get { return pktKier_relation; }
            set { this.pktKier_relation = value; }
        }

        /// <summary>
        /// Wektor GNSS2
        /// </summary>
        public List<OS_WektorGNSS> WektorGNSS2
        {
            get { return wektorGNSS2; }
            set { this.wektorGNSS2 = value; }
        }

        /// <summary>
        /// Relacje wektorGNSS2
        /// </summary>
        public List<Relation> WektorGNSS2_relation
        {
            get { return wektorGNSS2_relation; }
            set { this.wektorGNSS2_relation = value; }
        }
        #endregion

        #region Konstruktory

        /// <summary>
        /// Konstruktor klasy OS_PunktOsnowyPoziomej
        /// </summary>
        /// <param name="xmlElement">Rekord OS w postaci xmlElement</param>
        public OS_PunktOsnowyPoziomej(XmlElement xmlElement) : base(xmlElement)
        {
            Nullable<NilReason> nilReason = null;

            foreach (XmlElement node in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (node.LocalName)
                {
                    // This skip list differs from the other point types: it includes nrPkt,
                    // nazwaPkt and typPom but not zbior or idIIP, so those two are reported as
                    // unknown here.
                    case "identifier":
                    case "startObiekt":
                    case "cyklZyciaObiektu":
                    case "koniecObiekt":
                    case "idiip":
                    case "nrPkt":
                    case "idD":
                    case "nazwaPkt":
                    case "celh":
                    case "dataOstatniejAkt":
                    case "waznyOd":
                    case "geometria":
                    case "metFiLa":
                    case "nrGlow":
                    case "stanPkt":
                    case "typPkt":
                    case "typPom":
                    case "typStab":
                    case "typZab":
                    case "wysPkt":
                    case "rodzajPkt":
                    case "klasaOsn":
                    case "foto":
                    case "godlo":
                    case "szkic":
                    case "szkicZesp":
                    case "ukladGeod":
                    case "operatTech":
                    case "obs1":
                        // te właściwości są wczytywane w klasie bazowej
                        break;
                    #region właściwości OS_PunktOsnowyPoziomej
                    case "mP":
                        // Distance parsing errors go to the inherited bledy list; mP is null until
                        // an mP element is seen.
                        this.mP = new Distance(node, ref nilReason, ref bledy);
                        break;
                    case "wektorGNSS2":
                        // Repeated wektorGNSS2 elements accumulate in document order.
                        this.wektorGNSS2_relation.Add(new Relation(node, ref bledy));
                        break;
                    case "pktKier":
                        // Each pktKier element replaces the previous Relation.
                        this.pktKier_relation = new Relation(node, ref bledy);
                        break;
                    #endregion
                    // Parsing continues after an unknown element, and the error records its
                    // prefixed name.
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
        /// Metoda sprawdzająca obowiązkowe więzy klasy OS_PunktOsnowyPoziomej
        /// </summary>
        /// <param name="xml">Flaga uzywana podczas sprawdzania więzów obowiązkowych (true) lub wykluczeń (false); należy pamiętać, że istnieją inne warunki niż tylko warunki sprawdzania silnego i słabego</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // This local list hides the inherited bledy field, so only the returned result
            // receives these checks.
            List<Blad> bledy = new List<Blad>();
            // wszystkie więzy z klasy OS_PunktOsnowyPoziomej z wyróżnieniem silnych i słabych oraz ew. testu na pustość
            bledy.AddRange(base.CheckConstraints(xml));
            // tutaj metody dla kolejnych więzów
            CheckErrorMP(bledy);
            CheckErrorUomMP(bledy);
            return bledy;
        }

        /// <summary>
        /// OS_PunktOsnowyPoziomej 1 Trzeba podawać MP
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorMP(List<Blad> bledy)
        {
            Blad blad = null;
            // A missing mP gives 507001 only, because the unit check below skips null.
            if (mP == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(507001), this, nameof(mP));
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// OS_PunktOsnowyPoziomej 2 Nieprawidłowe uom dla wartości mP
        /// </summary>
        /// <param name="bledy"></param>
        /// <returns></returns>
        private Blad CheckErrorUomMP(List<Blad> bledy)
        {
            Blad blad = null;
            // Example: mP with unit m passes; any other unit gives 507002.
            if (mP != null && mP.Uom != UOM.m)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(507002), this, nameof(mP));
                bledy?.Add(blad);
            }
            return blad;
        }
        #endregion

        #region Metody związane ze zgodnością ze schematem UML

        /// <summary>
        /// Metoda zwracająca element xml dla klasy OS_PunktOsnowyPoziomej
        /// </summary>
        /// <param name="xmlDocument">Dokument, do którego ma być wygenerowany węzeł xml</param>
        /// <param name="migrateMode">Zmienna wymagana do zachowania kompatybilności</param>
        /// <returns></returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement _OS_OgolnyPunktOsnowy = base.ToXml(xmlDocument, migrateMode);
            XmlElement operatOS_PunktOsnowyPoziomej = (XmlElement)_OS_OgolnyPunktOsnowy.GetElementsByTagName("os:OS_OgolnyPunktOsnowy")[0];
            operatOS_PunktOsnowyPoziomej = (XmlElement)operatOS_PunktOsnowyPoziomej.RenameNode("os:OS_PunktOsnowyPoziomej",
                "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");
            // mP is always written; when it is null, the nullable Uom prints as an empty string,
            // so the uom attribute is empty.
            operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:mP", mP, "uom", (mP?.Uom).ToString());    // R
            // Outside migrate mode, links come from the resolved wektorGNSS2 and pktKier objects;
            // in migrate mode they come from the relations read from input.
            if (migrateMode == false)
            {
                if (wektorGNSS2 != null && wektorGNSS2.Count > 0)
                    foreach (OS_WektorGNSS wektor2 in wektorGNSS2) operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:wektorGNSS2", href: wektor2.Href); //wektorGNSS2
                else operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:wektorGNSS2");      // O 0..1 
                // This href is built by putting the fixed prefix before the Id, unlike the vector
                // hrefs, which are taken as they are.
                if (pktKier != null) operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:pktKier", href: "urn:pzgik:id:" + pktKier.Id);  // O
                else operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:pktKier");    // O                    
            }
            else
            {
                if (wektorGNSS2_relation != null && wektorGNSS2_relation.Count > 0)
                    foreach (Relation wektor2 in wektorGNSS2_relation) operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:wektorGNSS2", href: wektor2.Href); //wektorGNSS2
                else operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:wektorGNSS2");      // O 0..1 
                // When no pktKier relation was read, an empty os:pktKier element is still written.
                if (pktKier_relation != null) operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:pktKier", href: pktKier_relation.Href);  // O
                else operatOS_PunktOsnowyPoziomej.AppendXmlElement("os:pktKier");    // O 
            }
            // The caller gets the base's outer element, with the renamed node inside it.
            return _OS_OgolnyPunktOsnowy;
        }
        #endregion
    }
}
