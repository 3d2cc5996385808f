/*
 * Loads GML feature collections into typed feature objects, links them through their relation ids,
 * checks them and writes them back out. Load and Open read each gml:featureMember, and Create
 * picks a class from the child element's prefix and local name; the prefix is matched against the
 * static Xmlns prefixes read from the root. Once every object is in featureCollection,
 * ResolveRelations turns stored ids into object references and fills each object's
 * OutgoingRelations and IncomingRelations, which CheckRelations and the GetFeatures traversals
 * then walk. CheckForErrors gathers errors into Bledy, and Save and ToXml choose namespace
 * declarations from the Baza flags that SprawdzTypBazy computes.
 */
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using GMLLib.BDOT500;
using GMLLib.BDOT500.Budowle;
using GMLLib.BDOT500.Inne;
using GMLLib.BDOT500.Komunikacja;
using GMLLib.BDOT500.PokrycieTerenu;
using GMLLib.BDOT500.RzezbaTerenu;
using GMLLib.EGiB;
using GMLLib.EGiB.Adres;
using GMLLib.EGiB.Dzierzawa;
using GMLLib.EGiB.DanePrzedmiotowe;
using GMLLib.EGiB.DanePodmiotowe;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.EGiB.PrawaDoNieruchomosci;
using GMLLib.EGiB.PunktGraniczny;
using GMLLib.GESUT;
using GMLLib.GML;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using GMLLib.OS;
using GMLLib.OS.Obserwacje;
using GMLLib.OS.Osnowy;
using GMLLib.RCW;
using System.Reflection;
using System;
using System.Xml;
using System.Xml.Schema;

namespace GMLLib
{
    /// <summary>
    /// Holds one feature collection together with its error lists, file name and domain flags. All
    /// methods share featureCollection and baza, and reading a file also resets the Xmlns prefixes.
    /// Those members are reached through the type, not an instance, so a read in one Manager
    /// changes what Create matches in every other.
    /// </summary>
    public class Manager
    {
        /// <summary>
        /// Receives the progress and summary lines that Load writes when noLog is false. New clears
        /// it.
        /// </summary>
        private readonly Log log = new Log();
        public Log Log { get { return log; } }
        /// <summary>
        /// One instance is reused for every per-object event in Load and Save. Count, Counter and
        /// CurrentFeature are overwritten before each Fire, so a handler that keeps the object sees
        /// its values change later. The status events in ResolveRelations, GetFeatureCount and Load
        /// build fresh ProgressEventArgs instead.
        /// </summary>
        private ProgressEventArgs progressEventArgs = new ProgressEventArgs();  
        public ProgressEventArgs ProgressEventArgsProperty 
        {
            get
            { 
                return progressEventArgs;
            }
            set
            {
                progressEventArgs = value;
            }
        }

        /// <summary>
        /// FeatureReaded carries status texts and, during Load, one event per created object.
        /// FeatureSaved carries one event per object that Save writes.
        /// </summary>
        public event EventHandler<ProgressEventArgs> FeatureReaded;
        public event EventHandler<ProgressEventArgs> FeatureSaved;
        /// <summary>
        /// An event can only be invoked inside its declaring class, so these public methods let
        /// other code raise the two progress events.
        /// </summary>
        public void FireFeatureRead(object sender, ProgressEventArgs e)
        {
            FeatureReaded.Fire(sender, e);
        }
        public void FireFeatureSaved(object sender, ProgressEventArgs e)
        {
            FeatureSaved.Fire(sender, e);
        }
        /// <summary>
        /// Load raises this after objects are read and, unless importMode is set, after relations
        /// are resolved, but before errors are checked. Open does not raise it.
        /// </summary>
        public event EventHandler FileLoaded;

        /// <summary>
        /// Counts every object in memory, with no name filter. Save takes its progress total from
        /// GetFeatureCount(featureNames) instead.
        /// </summary>
        public int FeatureCount 
        { get 
            { 
                return featureCollection.Count; 
            } 
        }

        /// <summary>
        /// Objects are looked up here by Id, so a relation resolves only to an object in this same
        /// collection. Open replaces the instance, Load and AddFeature add to the existing one, and
        /// New clears it. The collection also carries collection-level errors, gml:id,
        /// schemaLocation and BoundedBy.
        /// </summary>
        private GMLLib.GML.FeatureCollection featureCollection = new GML.FeatureCollection();
        public GML.FeatureCollection FeatureCollection
        {
            get
            {
                return featureCollection;
            }
            set
            {
                featureCollection = value;
            }
        }

        /// <summary>
        /// The flat list handed to callers. After CheckForErrors it holds the collection-level
        /// errors first, then each object's errors in collection order. Load run without
        /// checkForErrors fills it with collection-level errors only.
        /// </summary>
        private List<Blad> bledy = new List<Blad>();
        // What the last CheckForErrors call added to the collection's and the objects' lists.
        private HashSet<Blad> bledySprawdzenia = new HashSet<Blad>();
        public List<Blad> Bledy
        {
            get
            {
                return bledy;
            }
            set
            {
                bledy = value;
            }
        }

        /// <summary>
        /// Load and Open set this, and New resets it to empty. Save writes to this path when it is
        /// given no file name.
        /// </summary>
        private string fileName = "";
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// Flags of the domains present, as last computed by SprawdzTypBazy; it starts as Null.
        /// CreateBT, Save and ToXml read it. Of these, only Save always recomputes it first, and
        /// ToXml recomputes it only on request.
        /// </summary>
        private BT_Baza baza = BT_Baza.Null;
        public BT_Baza Baza
        {
            get
            {
                return baza;
            }
            set
            {
                baza = value;
            }
        }

        public Manager()
        {

        }

        /// <summary>
        /// Reads the whole file as a DOM through Open, with no XSD validation, no filtering and no
        /// error check.
        /// </summary>
        public Manager(string fileName) : this()
        {
            Open(fileName);
        }

        /// <summary>
        /// Streams the file through Load with its defaults, so XSD validation and CheckForErrors
        /// both run. A null featureNames loads every object.
        /// </summary>
        public Manager(string fileName, List<string> featureNames) : this()
        {
            Load(fileName, featureNames);
        }

        /// <summary>
        /// Combines, with a bitwise OR, one flag per domain for each object whose class derives
        /// from that domain's reference base class; other objects add nothing. For example, objects
        /// deriving from the EGB and GES bases give EGiB | GESUT, and an empty collection gives
        /// Null. The result replaces baza instead of merging into it, so flags of domains no longer
        /// present are dropped.
        /// </summary>
        public BT_Baza SprawdzTypBazy()
        {
            var typBazy = BT_Baza.Null;
            foreach (var f in FeatureCollection.Values)
            {
                switch (f)
                {
                    case EGB_ReferencyjnyObiektPrzestrzenny egb:
                        typBazy = typBazy | BT_Baza.EGiB;
                        break;
                    case GES_ReferencyjnyObiektPrzestrzenny ges:
                        typBazy = typBazy | BT_Baza.GESUT;
                        break;
                    case BDZ_ReferencyjnyObiektPrzestrzenny bdz:
                        typBazy = typBazy | BT_Baza.BDOT500;
                        break;
                    case OS_ReferencyjnyObiektPrzestrzenny os:
                        typBazy = typBazy | BT_Baza.BDSOG;
                        break;
                    case RCW_ReferencyjnyObiektPrzestrzenny rcw:
                        typBazy = typBazy | BT_Baza.RCiWN;
                        break;
                    default:
                        continue;
                }

            }
            baza = typBazy;
            return typBazy;
        }

        /// <summary>
        /// Maps the element's local name, without its prefix, to the class whose constructor parses
        /// the element. On a match the new object goes into featureMember and the method returns
        /// true. An unknown name returns false and leaves featureMember as it was, which Create
        /// relies on. The GES, BT, BDZ, OS and RCW variants below follow the same pattern.
        /// </summary>
        public bool CreateEGB(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            switch (xmlElementChild.LocalName)
            {
                case "EGB_JednostkaEwidencyjna":
                    featureMember = new EGB_JednostkaEwidencyjna(xmlElementChild);
                    return true;
                case "EGB_ObrebEwidencyjny":
                    featureMember = new EGB_ObrebEwidencyjny(xmlElementChild);
                    return true;
                case "EGB_ArkuszEwidencyjny":
                    featureMember = new EGB_ArkuszEwidencyjny(xmlElementChild);
                    return true;
                case "EGB_PunktGraniczny":
                    featureMember = new EGB_PunktGraniczny(xmlElementChild);
                    return true;
                case "EGB_Zmiana":
                    featureMember = new EGB_Zmiana(xmlElementChild);
                    return true;
                case "EGB_OperatTechniczny":
                    featureMember = new EGB_OperatTechniczny(xmlElementChild);
                    return true;
                case "EGB_Adres":
                    featureMember = new EGB_Adres(xmlElementChild);
                    return true;
                case "EGB_KonturUzytkuGruntowego":
                    featureMember = new EGB_KonturUzytkuGruntowego(xmlElementChild);
                    return true;
                case "EGB_KonturKlasyfikacyjny":
                    featureMember = new EGB_KonturKlasyfikacyjny(xmlElementChild);
                    return true;
                case "EGB_Klasouzytek":
                    featureMember = new EGB_Klasouzytek(xmlElementChild);
                    return true;
                case "EGB_OsobaFizyczna":
                    featureMember = new EGB_OsobaFizyczna(xmlElementChild);
                    return true;
                case "EGB_Instytucja":
                    featureMember = new EGB_Instytucja(xmlElementChild);
                    return true;
                case "EGB_Malzenstwo":
                    featureMember = new EGB_Malzenstwo(xmlElementChild);
                    return true;
                case "EGB_PodmiotGrupowy":
                    featureMember = new EGB_PodmiotGrupowy(xmlElementChild);
                    return true;
                case "EGB_ZarzadSpolkiWspolnotyGruntowej":
                    featureMember = new EGB_ZarzadSpolkiWspolnotyGruntowej(xmlElementChild);
                    return true;
                case "EGB_JednostkaRejestrowaGruntow":
                    featureMember = new EGB_JednostkaRejestrowaGruntow(xmlElementChild);
                    return true;
                case "EGB_JednostkaRejestrowaBudynkow":
                    featureMember = new EGB_JednostkaRejestrowaBudynkow(xmlElementChild);
                    return true;
                case "EGB_JednostkaRejestrowaLokali":
                    featureMember = new EGB_JednostkaRejestrowaLokali(xmlElementChild);
                    return true;
                case "EGB_UdzialWeWladaniuNieruchomosciaSPLubJST":
                    featureMember = new EGB_UdzialWeWladaniuNieruchomosciaSPLubJST(xmlElementChild);
                    return true;
                case "EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST":
                    featureMember = new EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST(xmlElementChild);
                    return true;
                case "EGB_UdzialWlasnosci":
                    featureMember = new EGB_UdzialWlasnosci(xmlElementChild);
                    return true;
                case "EGB_UdzialDzierzawy":
                    featureMember = new EGB_UdzialDzierzawy(xmlElementChild);
                    return true;
                case "EGB_Dzierzawa":
                    featureMember = new EGB_Dzierzawa(xmlElementChild);
                    return true;
                case "EGB_DzialkaEwidencyjna":
                    featureMember = new EGB_DzialkaEwidencyjna(xmlElementChild);
                    return true;
                case "EGB_BlokBudynku":
                    featureMember = new EGB_BlokBudynku(xmlElementChild);
                    return true;
                case "EGB_PomieszczeniePrzynalezneDoLokalu":
                    featureMember = new EGB_PomieszczeniePrzynalezneDoLokalu(xmlElementChild);
                    return true;
                case "EGB_ObiektTrwaleZwiazanyZBudynkiem":
                    featureMember = new EGB_ObiektTrwaleZwiazanyZBudynkiem(xmlElementChild);
                    return true;
                case "EGB_LokalSamodzielny":
                    featureMember = new EGB_LokalSamodzielny(xmlElementChild);
                    return true;
                case "EGB_Budynek":
                    featureMember = new EGB_Budynek(xmlElementChild);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the listed GESUT classes are built from a file. Any other name under the GES prefix
        /// returns false, and Load records error 11004 for the member if no other child matched.
        /// </summary>
        public bool CreateGES(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            switch (xmlElementChild.LocalName)
            {
                case "GES_KorytarzPrzesylowy":
                    featureMember = new GES_KorytarzPrzesylowy(xmlElementChild);
                    return true;
                case "GES_PunktOOkreslonejWysokosci":
                    featureMember = new GES_PunktOOkreslonejWysokosci(xmlElementChild);
                    return true;
                case "GES_BudowlaPodziemna":
                    featureMember = new GES_BudowlaPodziemna(xmlElementChild);
                    return true;
                case "GES_UrzadzenieTechniczneZwiazaneZSiecia":
                    featureMember = new GES_UrzadzenieTechniczneZwiazaneZSiecia(xmlElementChild);
                    return true;
                case "GES_ObudowaPrzewodu":
                    featureMember = new GES_ObudowaPrzewodu(xmlElementChild);
                    return true;
                case "GES_SlupIMaszt":
                    featureMember = new GES_SlupIMaszt(xmlElementChild);
                    return true;
                case "GES_PrzewodBenzynowy":
                    featureMember = new GES_PrzewodBenzynowy(xmlElementChild);
                    return true;
                case "GES_PrzewodCieplowniczy":
                    featureMember = new GES_PrzewodCieplowniczy(xmlElementChild);
                    return true;
                case "GES_PrzewodElektroenergetyczny":
                    featureMember = new GES_PrzewodElektroenergetyczny(xmlElementChild);
                    return true;
                case "GES_PrzewodGazowy":
                    featureMember = new GES_PrzewodGazowy(xmlElementChild);
                    return true;
                case "GES_PrzewodKanalizacyjny":
                    featureMember = new GES_PrzewodKanalizacyjny(xmlElementChild);
                    return true;
                case "GES_PrzewodNaftowy":
                    featureMember = new GES_PrzewodNaftowy(xmlElementChild);
                    return true;
                case "GES_PrzewodWodociagowy":
                    featureMember = new GES_PrzewodWodociagowy(xmlElementChild);
                    return true;
                case "GES_PrzewodNiezidentyfikowany":
                    featureMember = new GES_PrzewodNiezidentyfikowany(xmlElementChild);
                    return true;
                case "GES_PrzewodInny":
                    featureMember = new GES_PrzewodInny(xmlElementChild);
                    return true;
                case "GES_PrzewodTelekomunikacyjny":
                    featureMember = new GES_PrzewodTelekomunikacyjny(xmlElementChild);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// KR_ cartographic classes share the model prefix with the BT_ classes, so they are
        /// dispatched here as well.
        /// </summary>
        public bool CreateBT(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            switch (xmlElementChild.LocalName)
            {
                case "BT_Dokument":
                    featureMember = new BT_Dokument(xmlElementChild);
                    return true;
                case "BT_OperatTech":
                    // The class chosen for BT_OperatTech depends on Baza at the moment of the
                    // call, or on whether the file being read declares the survey-control prefix.
                    // Baza is only recomputed by SprawdzTypBazy, which Load runs after all objects
                    // are created. During a load, Baza therefore holds the flags left by whatever
                    // ran SprawdzTypBazy before.
                    if (baza.HasFlag(BT_Baza.BDSOG) || !string.IsNullOrEmpty(Xmlns.os))
                        featureMember = new OS_OperatTech(xmlElementChild);
                    else
                        featureMember = new BT_OperatTech(xmlElementChild);                                       
                    return true;
                case "BT_ZbiorDanychPrzestrzennych":
                    featureMember = new BT_ZbiorDanychPrzestrzennych(xmlElementChild);
                    return true;
                case "KR_Opis":
                    featureMember = new KR_Opis(xmlElementChild);
                    return true;
                case "KR_ObiektKarto":
                    featureMember = new KR_ObiektKarto(xmlElementChild);
                    return true;
                case "KR_LiniaWys":
                    featureMember = new KR_LiniaWys(xmlElementChild);
                    return true;
                case "KR_PktWys":
                    featureMember = new KR_PktWys(xmlElementChild);
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// BDZ_PunktOOkreslonejWysokosci objects built here are the targets that
        /// ResolveRelations(BDZ_ObiektBDOT500) later links from every BDOT500 object's RodzajPunkt.
        /// </summary>
        public bool CreateBDZ(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            switch (xmlElementChild.LocalName)
            {
                case "BDZ_BudowlaHydrotechniczna":
                    featureMember = new BDZ_BudowlaHydrotechniczna(xmlElementChild);
                    return true;
                case "BDZ_BudowlaInzynierska":
                    featureMember = new BDZ_BudowlaInzynierska(xmlElementChild);
                    return true;
                case "BDZ_BudowlaSportowa":
                    featureMember = new BDZ_BudowlaSportowa(xmlElementChild);
                    return true;
                case "BDZ_BudowlaZiemna":
                    featureMember = new BDZ_BudowlaZiemna(xmlElementChild);
                    return true;
                case "BDZ_InnaBudowla":
                    featureMember = new BDZ_InnaBudowla(xmlElementChild);
                    return true;
                case "BDZ_UmocnienieDrogoweKolejoweLubWodne":
                    featureMember = new BDZ_UmocnienieDrogoweKolejoweLubWodne(xmlElementChild);
                    return true;
                case "BDZ_UrzadzenieTransportowe":
                    featureMember = new BDZ_UrzadzenieTransportowe(xmlElementChild);
                    return true;
                case "BDZ_WysokaBudowlaTechniczna":
                    featureMember = new BDZ_WysokaBudowlaTechniczna(xmlElementChild);
                    return true;
                case "BDZ_ZbiornikTechniczny":
                    featureMember = new BDZ_ZbiornikTechniczny(xmlElementChild);
                    return true;
                case "BDZ_Mokradlo":
                    featureMember = new BDZ_Mokradlo(xmlElementChild);
                    return true;
                case "BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie":
                    featureMember = new BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie(xmlElementChild);
                    return true;
                case "BDZ_ObiektPrzyrodniczy":
                    featureMember = new BDZ_ObiektPrzyrodniczy(xmlElementChild);
                    return true;
                case "BDZ_Szuwary":
                    featureMember = new BDZ_Szuwary(xmlElementChild);
                    return true;
                case "BDZ_CiagRuchuPieszegoIRowerowego":
                    featureMember = new BDZ_CiagRuchuPieszegoIRowerowego(xmlElementChild);
                    return true;
                case "BDZ_Jezdnia":
                    featureMember = new BDZ_Jezdnia(xmlElementChild);
                    return true;
                case "BDZ_Kraweznik":
                    featureMember = new BDZ_Kraweznik(xmlElementChild);
                    return true;
                case "BDZ_ObiektZwiazanyZKomunikacja":
                    featureMember = new BDZ_ObiektZwiazanyZKomunikacja(xmlElementChild);
                    return true;
                case "BDZ_Plac":
                    featureMember = new BDZ_Plac(xmlElementChild);
                    return true;
                case "BDZ_Przeprawa":
                    featureMember = new BDZ_Przeprawa(xmlElementChild);
                    return true;
                case "BDZ_Tor":
                    featureMember = new BDZ_Tor(xmlElementChild);
                    return true;
                case "BDZ_Ulica":
                    featureMember = new BDZ_Ulica(xmlElementChild);
                    return true;
                case "BDZ_Cmentarz":
                    featureMember = new BDZ_Cmentarz(xmlElementChild);
                    return true;
                case "BDZ_Row":
                    featureMember = new BDZ_Row(xmlElementChild);
                    return true;
                case "BDZ_TerenLesnyZadrzewionyLubZakrzewiony":
                    featureMember = new BDZ_TerenLesnyZadrzewionyLubZakrzewiony(xmlElementChild);
                    return true;
                case "BDZ_TerenUprawTrwalychITrawnik":
                    featureMember = new BDZ_TerenUprawTrwalychITrawnik(xmlElementChild);
                    return true;
                case "BDZ_WodaPowierzchniowa":
                    featureMember = new BDZ_WodaPowierzchniowa(xmlElementChild);
                    return true;
                case "BDZ_PunktOOkreslonejWysokosci":
                    featureMember = new BDZ_PunktOOkreslonejWysokosci(xmlElementChild);
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// OS_OperatTech is not in this list, because CreateBT turns a BT_OperatTech element into
        /// OS_OperatTech when survey-control data is present.
        /// </summary>
        public bool CreateOS(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            switch (xmlElementChild.LocalName)
            {
                case "OS_OdcinekLiniiNiwelacyjnej":
                    featureMember = new OS_OdcinekLiniiNiwelacyjnej(xmlElementChild);
                    return true;
                case "OS_LiniaNiwelacyjna":
                    featureMember = new OS_LiniaNiwelacyjna(xmlElementChild);
                    return true;
                case "OS_PrzesloGrawimetryczne":
                    featureMember = new OS_PrzesloGrawimetryczne(xmlElementChild);
                    return true;
                case "OS_PunktKierunkowy":
                    featureMember = new OS_PunktKierunkowy(xmlElementChild);
                    return true;
                case "OS_PunktOsnowyGrawimetrycznej":
                    featureMember = new OS_PunktOsnowyGrawimetrycznej(xmlElementChild);
                    return true;
                case "OS_PunktOsnowyMagnetycznej":
                    featureMember = new OS_PunktOsnowyMagnetycznej(xmlElementChild);
                    return true;
                case "OS_PunktOsnowyPoziomej":
                    featureMember = new OS_PunktOsnowyPoziomej(xmlElementChild);
                    return true;
                case "OS_PunktOsnowyWysokosciowej":
                    featureMember = new OS_PunktOsnowyWysokosciowej(xmlElementChild);
                    return true;
                case "OS_WektorGNSS":
                    featureMember = new OS_WektorGNSS(xmlElementChild);
                    return true;
                case "OS_ObserwacjaAzymutu":
                    featureMember = new OS_ObserwacjaAzymutu(xmlElementChild);
                    return true;
                case "OS_ObserwacjaGrawimetrycznaPrzeslo":
                    featureMember = new OS_ObserwacjaGrawimetrycznaPrzeslo(xmlElementChild);
                    return true;
                case "OS_ObserwacjaGrawimetrycznaPunkt":
                    featureMember = new OS_ObserwacjaGrawimetrycznaPunkt(xmlElementChild);
                    return true;
                case "OS_ObserwacjaKata":
                    featureMember = new OS_ObserwacjaKata(xmlElementChild);
                    return true;
                case "OS_ObserwacjaKierunku":
                    featureMember = new OS_ObserwacjaKierunku(xmlElementChild);
                    return true;
                case "OS_ObserwacjaMagnetyczna":
                    featureMember = new OS_ObserwacjaMagnetyczna(xmlElementChild);
                    return true;
                case "OS_ObserwacjaOdleglosci":
                    featureMember = new OS_ObserwacjaOdleglosci(xmlElementChild);
                    return true;
               default:
                    return false;
            }
        }

        /// <summary>
        /// Addresses named by RCW descriptions are resolved as EGB_Adres objects, so these links
        /// succeed only when the addresses are in the same collection.
        /// </summary>
        public bool CreateRCW(XmlElement xmlElementChild, ref FeatureMember featureMember)
        {
            switch (xmlElementChild.LocalName)
            {
                case "RCW_Nieruchomosc":
                    featureMember = new RCW_Nieruchomosc(xmlElementChild);
                    return true;
                case "RCW_OpisBudynku":
                    featureMember = new RCW_OpisBudynku(xmlElementChild);
                    return true;
                case "RCW_OpisDzialki":
                    featureMember = new RCW_OpisDzialki(xmlElementChild);
                    return true;
                case "RCW_OpisLokalu":
                    featureMember = new RCW_OpisLokalu(xmlElementChild);
                    return true;
                case "RCW_Transakcja":
                    featureMember = new RCW_Transakcja(xmlElementChild);
                    return true;
                case "RCW_Wycena":
                    featureMember = new RCW_Wycena(xmlElementChild);
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Scans every child element of one gml:featureMember and dispatches it by prefix. A
        /// successful Create* call overwrites featureMember and a failed one leaves it, so when
        /// several children are recognised the last one wins. With no recognised child the result
        /// is null, which Load reports as error 11004 and Open skips. The prefixes compared are
        /// those read from the file's root, so a file that binds a namespace to another prefix
        /// still maps correctly.
        /// </summary>
        public FeatureMember Create(XmlElement xmlElement)
        {
            FeatureMember featureMember = null;
            foreach (var xmlElementChild in xmlElement.OfType<XmlElement>())
            {
                // When a namespace was not declared in the root, its Xmlns entry is an empty
                // string. A child element with no prefix then compares equal to the first such
                // empty entry in this chain.
                if (xmlElementChild.Prefix == Xmlns.bt)
                {
                    CreateBT(xmlElementChild, ref featureMember);
                }
                else if (xmlElementChild.Prefix == Xmlns.egb)
                {
                    CreateEGB(xmlElementChild, ref featureMember);
                }
                else if (xmlElementChild.Prefix == Xmlns.ges)
                {
                    CreateGES(xmlElementChild, ref featureMember);
                }
                else if (xmlElementChild.Prefix == Xmlns.bdz)
                {
                    CreateBDZ(xmlElementChild, ref featureMember);
                }
                else if (xmlElementChild.Prefix == Xmlns.rcw)
                {
                    CreateRCW(xmlElementChild, ref featureMember);
                }
                else if (xmlElementChild.Prefix == Xmlns.os)
                { 
                    CreateOS(xmlElementChild, ref featureMember);
                }
            }

            return featureMember;
        }

        /// <summary>
        /// Turns one stored relation into an object reference. A null relation or a null Href
        /// counts as absent and returns null without an error. Otherwise the target is looked up by
        /// relation.Id. If it exists and is a T, the link is recorded both ways and returned: the
        /// target goes into the source's OutgoingRelations and the source into the target's
        /// IncomingRelations. A missing target, or one of another class, adds error 11003 to the
        /// source object's own Bledy and returns null.
        /// </summary>
        private T ResolveRelation<T>(FeatureMember sourceObject, string relationPropertyName, Relation relation) where T : FeatureMember
        {
            T newRelation = null;
            if (relation != null && relation.Href != null)
            {
                T selectedObject;

                if (featureCollection.ContainsKey(relation.Id))
                {
                    selectedObject = featureCollection[relation.Id] as T;
                    if (selectedObject != null)
                    {
                        sourceObject.OutgoingRelations.Add(selectedObject);
                        selectedObject.IncomingRelations.Add(sourceObject);
                        newRelation = selectedObject;
                    }
                    else
                    {
                        // The Manager itself is passed as the faulty object. CheckForErrors later
                        // replaces any faulty object that is not a FeatureMember with the feature
                        // whose Bledy list holds the error.
                        sourceObject.Bledy.Add(new Blad(11003, this, relationPropertyName, relation.Id, KategoriaBledu.brakObiektu, WagaBledu.krytyczny, "Brak obiektu na który wskazuje relacja"));
                    }
                }
                else
                {
                    sourceObject.Bledy.Add(new Blad(11003, this, relationPropertyName, relation.Id, KategoriaBledu.brakObiektu, WagaBledu.krytyczny, "Brak obiektu na który wskazuje relacja"));
                }
            }

            return newRelation;
        }

        /// <summary>
        /// Uses the same lookup and error rules as the overload above. In addition, when there is
        /// no Href but the relation carries a NilReason, that reason comes back through nilreason.
        /// The out value stays null whenever a target was resolved, the relation was null, or an
        /// error was recorded.
        /// </summary>
        private T ResolveRelation<T>(FeatureMember sourceObject, string relationPropertyName, Relation relation, out NilReason? nilreason) where T : FeatureMember
        {
            T newRelation = null;
            nilreason = null;
            if (relation != null && relation.Href != null)
            {
                T selectedObject;

                if (featureCollection.Contains(relation.Id))
                {
                    selectedObject = featureCollection[relation.Id] as T;
                    if (selectedObject != null)
                    {
                        sourceObject.OutgoingRelations.Add(selectedObject);
                        selectedObject.IncomingRelations.Add(sourceObject);
                        newRelation = selectedObject;
                    }
                    else
                    {
                        sourceObject.Bledy.Add(new Blad(11003, this, relationPropertyName, relation.Id, KategoriaBledu.brakObiektu, WagaBledu.krytyczny, "Brak obiektu na który wskazuje relacja"));
                    }
                }
                else
                {
                    sourceObject.Bledy.Add(new Blad(11003, this, relationPropertyName, relation.Id, KategoriaBledu.brakObiektu, WagaBledu.krytyczny, "Brak obiektu na który wskazuje relacja"));
                }
            }
            else if (relation != null && relation.NilReason.HasValue)
            {
                nilreason = relation.NilReason;
            }

            return newRelation;

        }

        /// <summary>
        /// Resolves each entry on its own and keeps only those that resolved, so the result can be
        /// shorter than the input and its positions need not match. Each failed entry adds its own
        /// 11003 error. The list must not be null, because a foreach over null throws.
        /// </summary>
        private List<T> ResolveRelation<T>(FeatureMember sourceObject, string relationPropertyName, List<Relation> relations) where T : FeatureMember
        {
            var relations_ = new List<T>();
            foreach (var relation in relations)
            {
                var rel = ResolveRelation<T>(sourceObject, relationPropertyName, relation);
                if (rel != null)
                    relations_.Add(rel);
            }
            return relations_;
        }

        /// <summary>
        /// Collects resolved targets in order and keeps nil reasons in a separate list. When
        /// krotnoscOd &gt; 1, an entry that neither resolves nor carries a nil reason adds one null
        /// for each nil reason gathered so far. Trace with krotnoscOd 3 and entries [A resolves, B
        /// nil r1, C missing]: A gives [A], B adds r1 to nilReasons, and C adds one null and an
        /// 11003 error, ending with [A, null] and [r1]. With krotnoscOd 0 or 1, C is dropped.
        /// </summary>
        private List<T> ResolveRelation<T>(FeatureMember sourceObject, string relationPropertyName, List<Relation> relations, out List<NilReason?> nilReasons, int krotnoscOd = 0) where T : FeatureMember
        {
            var relations_ = new List<T>();
            nilReasons = new List<NilReason?>();
            foreach (var relation in relations)
            {
                NilReason? nilreason = null;
                var rel = ResolveRelation<T>(sourceObject, relationPropertyName, relation, out nilreason);
                if (rel != null)
                    relations_.Add(rel);
                else if (nilreason != null)
                    nilReasons.Add(nilreason);
                else if (krotnoscOd > 1)
                    relations_.AddRange(nilReasons.Select(x => default(T)));
            }
            return relations_;
        }

        /// <summary>
        /// Resolves the EGiB relation fields of one object, with each link and 11003 error recorded
        /// on that object. Objects derived from EGB_OgolnyObiekt first resolve the version and
        /// document links they all share, then the fields of their concrete class. EGB_Zmiana has
        /// its own case. Because the compiler rejects a case that an earlier case already covers,
        /// EGB_Zmiana cannot be an EGB_OgolnyObiekt.
        /// </summary>
        private void ResolveRelation(EGB_ReferencyjnyObiektPrzestrzenny featureMember)
        {
            switch (featureMember)
            {
                // Wszystkie EGiB mają EGB_OgolnyObiekt jako klasę nadrzędną
                case EGB_OgolnyObiekt f:
                    // Wersja obiektu
                    var nilReasons = new List<NilReason?>();

                    //PodstawaPrawnaUtworzeniaWersjiObiektu (O..1)      
                    NilReason? nilReasonWersji;
                    // Keeping the nil reason beside the reference lets a link marked nil be told
                    // apart from one left out, since both leave the reference null.
                    f.PodstawaPrawnaUtworzeniaWersjiObiektu = ResolveRelation<EGB_Zmiana>(f, "PodstawaPrawnaUtworzeniaWersjiObiektu_relation", f.PodstawaPrawnaUtworzeniaWersjiObiektu_relation, out nilReasonWersji);
                    f.PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason = nilReasonWersji;

                    //PodstawaPrawnaUsunieciaObiektu (0..1)
                    f.PodstawaPrawnaUsunieciaObiektu = ResolveRelation<EGB_Zmiana>(f, "PodstawaPrawnaUsunieciaObiektu_relation", f.PodstawaPrawnaUsunieciaObiektu_relation);

                    //Dokument2 (O..*)
                    f.Dokument2 = ResolveRelation<BT_Dokument>(f, "Dokument2_relation", f.Dokument2_relation);

                    // Reguła nr 7
                    switch (featureMember)
                    {
                        case EGB_ObrebEwidencyjny obreb:{
                                //LokalizacjaObrebu (O..1)
                                obreb.LokalizacjaObrebu = ResolveRelation<EGB_JednostkaEwidencyjna>(f, "LokalizacjaObrebu_relation", obreb.LokalizacjaObrebu_relation);

                                //PunktGranicyObrebu
                                nilReasons = new List<NilReason?>();
                                // Boundary points are resolved with krotnoscOd 3, so entries that
                                // name a missing point can leave null placeholders in
                                // PunktGranicyObrebu, one for each nil reason gathered before
                                // them. Code that iterates these lists must expect null items. The
                                // reasons themselves go to PunktGranicyObrebu_nilReason.
                                obreb.PunktGranicyObrebu = ResolveRelation<EGB_PunktGraniczny>(f, "PunktGranicyObrebu_relation", obreb.PunktGranicyObrebu_relation, out nilReasons, 3);
                                obreb.PunktGranicyObrebu_nilReason = nilReasons;

                                break;
                            }
                        case EGB_JednostkaEwidencyjna jednostka:{
                                //PunktGranicyJednostkiEwidencyjnej (O..*)
                                nilReasons = new List<NilReason?>();
                                jednostka.PunktGranicyJednostkiEwidencyjnej = ResolveRelation<EGB_PunktGraniczny>(f, "PunktGranicyJednostkiEwidencyjnej_relation", jednostka.PunktGranicyJednostkiEwidencyjnej_relation, out nilReasons, 3);
                                jednostka.PunktGranicyJednostkiEwidencyjnej_nilReason = nilReasons;

                                break;
                            }
                        case EGB_ArkuszEwidencyjny arkusz:{
                                //LokalizacjaArkusza (O..1)
                                arkusz.LokalizacjaArkusza = ResolveRelation<EGB_ObrebEwidencyjny>(f, "LokalizacjaArkusza_relation", arkusz.LokalizacjaArkusza_relation);

                                //PunktGranicyArkusza (O..3)
                                nilReasons = new List<NilReason?>();
                                arkusz.PunktGranicyArkusza = ResolveRelation<EGB_PunktGraniczny>(f, "PunktGranicyArkusza_relation", arkusz.PunktGranicyArkusza_relation, out nilReasons, 3);
                                arkusz.PunktGranicyArkusza_nilReason = nilReasons;

                                break;
                            }
                        case EGB_KonturUzytkuGruntowego kontur:{
                                // LokalizacjaUzytku (O..1)
                                kontur.LokalizacjaUzytku = ResolveRelation<EGB_ObrebEwidencyjny>(f, "LokalizacjaUzytku_relation", kontur.LokalizacjaUzytku_relation);

                                break;
                            }
                        case EGB_KonturKlasyfikacyjny kontur:{
                                // LokalizacjaKonturu (O..1)
                                kontur.LokalizacjaKonturu = ResolveRelation<EGB_ObrebEwidencyjny>(f, "LokalizacjaKonturu_relation", kontur.LokalizacjaKonturu_relation);

                                break;
                            }
                        case EGB_OsobaFizyczna osoba:{
                                //AdresOsobyFizycznej(0..1)
                                osoba.AdresOsobyFizycznej = ResolveRelation<EGB_Adres>(f, "AdresOsobyFizycznej_relation", osoba.AdresOsobyFizycznej_relation);
                                //AdresDoKoresOsobyFiz(0..1)
                                osoba.AdresDoKoresOsobyFiz = ResolveRelation<EGB_Adres>(f, "AdresDoKoresOsobyFiz_relation", osoba.AdresDoKoresOsobyFiz_relation);

                                break;
                            }
                        case EGB_Instytucja instytucja:{
                                //AdresInstytucji (0..1)
                                instytucja.AdresInstytucji = ResolveRelation<EGB_Adres>(f, "AdresInstytucji_relation", instytucja.AdresInstytucji_relation);
                                //AdresDoKoresInstytucji(0..1)
                                instytucja.AdresDoKoresInstytucji = ResolveRelation<EGB_Adres>(f, "AdresDoKoresInstytucji_relation", instytucja.AdresDoKoresInstytucji_relation);

                                break;
                            }
                        case EGB_Malzenstwo malzenstwo:{
                                //OsobaFizyczna2(0..1) 
                                malzenstwo.OsobaFizyczna2 = ResolveRelation<EGB_OsobaFizyczna>(f, "OsobaFizyczna2_relation", malzenstwo.OsobaFizyczna2_relation);
                                //OsobaFizyczna3(0..1)
                                malzenstwo.OsobaFizyczna3 = ResolveRelation<EGB_OsobaFizyczna>(f, "OsobaFizyczna3_relation", malzenstwo.OsobaFizyczna3_relation);

                                break;
                            }
                        case EGB_PodmiotGrupowy podmiot:{
                                //Instytucja(0..1)
                                podmiot.Instytucja = ResolveRelation<EGB_Instytucja>(f, "Instytucja_relation", podmiot.Instytucja_relation);
                                //OsobaFizyczna4(0..1)
                                podmiot.OsobaFizyczna4 = ResolveRelation<EGB_OsobaFizyczna>(f, "OsobaFizyczna4_relation", podmiot.OsobaFizyczna4_relation);
                                //Malzenstwo3(0..1)
                                podmiot.Malzenstwo3 = ResolveRelation<EGB_Malzenstwo>(f, "Malzenstwo3_relation", podmiot.Malzenstwo3_relation);
                                //AdresPodmiotuGrupowego(0..1)
                                podmiot.AdresPodmiotuGrupowego = ResolveRelation<EGB_Adres>(f, "AdresPodmiotuGrupowego_relation", podmiot.AdresPodmiotuGrupowego_relation);
                                //AdresDoKoresGrupy(0..1)
                                podmiot.AdresDoKoresGrupy = ResolveRelation<EGB_Adres>(f, "AdresDoKoresGrupy_relation", podmiot.AdresDoKoresGrupy_relation);

                                break;
                            }
                        case EGB_ZarzadSpolkiWspolnotyGruntowej zarzad:{
                                //WspolnotaGruntowa(0..1)
                                zarzad.WspolnotaGruntowa = ResolveRelation<EGB_Instytucja>(f, "WspolnotaGruntowa_relation", zarzad.WspolnotaGruntowa_relation);
                                //OsobaFizyczna1(0..1)
                                zarzad.OsobaFizyczna1 = ResolveRelation<EGB_OsobaFizyczna>(f, "OsobaFizyczna1_relation", zarzad.OsobaFizyczna1_relation);
                                //AdresZarzWspolGr(0..1)
                                zarzad.AdresZarzWspolGr = ResolveRelation<EGB_Adres>(f, "AdresZarzWspolGr_relation", zarzad.AdresZarzWspolGr_relation);
                                //AdresDoKoresZarzWspolGr(0..1)
                                zarzad.AdresDoKoresZarzWspolGr = ResolveRelation<EGB_Adres>(f, "AdresDoKoresZarzWspolGr_relation", zarzad.AdresDoKoresZarzWspolGr_relation);

                                break;
                            }
                        case EGB_JednostkaRejestrowaGruntow jrg:{
                                // LokalizacjaJRG (O..1)
                                jrg.LokalizacjaJRG = ResolveRelation<EGB_ObrebEwidencyjny>(f, "LokalizacjaJRG_relation", jrg.LokalizacjaJRG_relation);

                                break;
                            }
                        case EGB_JednostkaRejestrowaBudynkow jrb:{
                                //LokalizacjaJRB (O..1)
                                jrb.LokalizacjaJRB = ResolveRelation<EGB_ObrebEwidencyjny>(f, "LokalizacjaJRB_relation", jrb.LokalizacjaJRB_relation);
                                //JRGZwiazanaZJRB (1)
                                jrb.JRGZwiazanaZJRB = ResolveRelation<EGB_JednostkaRejestrowaGruntow>(f, "JRGZwiazanaZJRb_relation", jrb.JRGZwiazanaZJRb_relation);

                                break;
                            }
                        case EGB_JednostkaRejestrowaLokali jrl:{
                                // LokalizacjaJRL (O..1)
                                jrl.LokalizacjaJRL = ResolveRelation<EGB_ObrebEwidencyjny>(f, "LokalizacjaJRL_relation", jrl.LokalizacjaJRL_relation);
                                //JRGZwiazanaZJRL (1)
                                jrl.JRGZwiazanaZJRL = ResolveRelation<EGB_JednostkaRejestrowaGruntow>(f, "JRGZwiazanaZJRL_relation", jrl.JRGZwiazanaZJRL_relation);
                                //NieruchomoscWspolnaDlaLokalu(0..1)
                                jrl.NieruchomoscWspolnaDlaLokalu = ResolveRelation<EGB_Budynek>(f, "NieruchomoscWspolnaDlaLokalu_relation", jrl.NieruchomoscWspolnaDlaLokalu_relation);

                                break;
                            }
                        // The subject fields are resolved only when the subject block was read.
                        // The object-of-share fields are resolved only when the object block
                        // was read.
                        case EGB_UdzialWeWladaniuNieruchomosciaSPLubJST udzial:{
                               // PodmiotUdzialuWeWladaniu
                                if (udzial.PodmiotUdzialuWeWladaniu != null)
                                {
                                    //OsobaFizyczna5(0..1)
                                    udzial.PodmiotUdzialuWeWladaniu.OsobaFizyczna5 = ResolveRelation<EGB_OsobaFizyczna>(f, "OsobaFizyczna5_relation", udzial.PodmiotUdzialuWeWladaniu.OsobaFizyczna5_relation);
                                    //Malzenstwo4(0..1)
                                    udzial.PodmiotUdzialuWeWladaniu.Malzenstwo4 = ResolveRelation<EGB_Malzenstwo>(f, "Malzenstwo4_relation", udzial.PodmiotUdzialuWeWladaniu.Malzenstwo4_relation);
                                    //PodmiotGrupowy1(0..1)
                                    udzial.PodmiotUdzialuWeWladaniu.PodmiotGrupowy1 = ResolveRelation<EGB_PodmiotGrupowy>(f, "PodmiotGrupowy1_relation", udzial.PodmiotUdzialuWeWladaniu.PodmiotGrupowy1_relation);
                                    //Instytucja3(0..1)
                                    udzial.PodmiotUdzialuWeWladaniu.Instytucja3 = ResolveRelation<EGB_Instytucja>(f, "Instytucja3_relation", udzial.PodmiotUdzialuWeWladaniu.Instytucja3_relation);
                                }
                                // The nested subject and object blocks are not looked up
                                // themselves. Their relations are resolved with f as the source,
                                // so the links and any 11003 error are recorded on the share
                                // object.
                                if (udzial.PrzedmiotUdzialuWladania != null)
                                {
                                    //Jrg(0..1)
                                    udzial.PrzedmiotUdzialuWladania.Jrg = ResolveRelation<EGB_JednostkaRejestrowaGruntow>(f, "Jrg_relation", udzial.PrzedmiotUdzialuWladania.Jrg_relation);
                                    //Jrb(0..1)
                                    udzial.PrzedmiotUdzialuWladania.Jrb = ResolveRelation<EGB_JednostkaRejestrowaBudynkow>(f, "Jrb_relation", udzial.PrzedmiotUdzialuWladania.Jrb_relation);
                                    //Jrl(0..1)
                                    udzial.PrzedmiotUdzialuWladania.Jrl = ResolveRelation<EGB_JednostkaRejestrowaLokali>(f, "Jrl_relation", udzial.PrzedmiotUdzialuWladania.Jrl_relation);
                                }

                                break;
                            }
                        case EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST udzial:{
                                // PodmiotUdzialuGZ
                                if (udzial.PodmiotUdzialuGZ != null)
                                {
                                    //OsobaFizyczna5(0..1)
                                    udzial.PodmiotUdzialuGZ.OsobaFizyczna5 = ResolveRelation<EGB_OsobaFizyczna>(f, "OsobaFizyczna5_relation", udzial.PodmiotUdzialuGZ.OsobaFizyczna5_relation);
                                    //Malzenstwo4(0..1)
                                    udzial.PodmiotUdzialuGZ.Malzenstwo4 = ResolveRelation<EGB_Malzenstwo>(f, "Malzenstwo4_relation", udzial.PodmiotUdzialuGZ.Malzenstwo4_relation);
                                    //PodmiotGrupowy1(0..1)
                                    udzial.PodmiotUdzialuGZ.PodmiotGrupowy1 = ResolveRelation<EGB_PodmiotGrupowy>(f, "PodmiotGrupowy1_relation", udzial.PodmiotUdzialuGZ.PodmiotGrupowy1_relation);
                                    //Instytucja3(0..1)
                                    udzial.PodmiotUdzialuGZ.Instytucja3 = ResolveRelation<EGB_Instytucja>(f, "Instytucja3_relation", udzial.PodmiotUdzialuGZ.Instytucja3_relation);
                                }
                                if (udzial.PrzedmiotUdzialuGZ1 != null)
                                {
                                    //Jrg(O..1)
                                    udzial.PrzedmiotUdzialuGZ1.Jrg = ResolveRelation<EGB_JednostkaRejestrowaGruntow>(f, "Jrg_relation", udzial.PrzedmiotUdzialuGZ1.Jrg_relation);
                                    //Jrb(O..1)
                                    udzial.PrzedmiotUdzialuGZ1.Jrb = ResolveRelation<EGB_JednostkaRejestrowaBudynkow>(f, "Jrb_relation", udzial.PrzedmiotUdzialuGZ1.Jrb_relation);
                                    //Jrl(O..1)
                                    udzial.PrzedmiotUdzialuGZ1.Jrl = ResolveRelation<EGB_JednostkaRejestrowaLokali>(f, "Jrl_relation", udzial.PrzedmiotUdzialuGZ1.Jrl_relation);
                                }

                                break;
                            }
                        case EGB_UdzialWlasnosci udzial:{
                                //PodmiotUdzialuWlasnosci
                                if (udzial.PodmiotUdzialuWlasnosci != null)
                                {
                                    //OsobaFizyczna5(0..1)
                                    udzial.PodmiotUdzialuWlasnosci.OsobaFizyczna5 = ResolveRelation<EGB_OsobaFizyczna>(f, "OsobaFizyczna5_relation", udzial.PodmiotUdzialuWlasnosci.OsobaFizyczna5_relation);
                                    //Malzenstwo4(0..1)
                                    udzial.PodmiotUdzialuWlasnosci.Malzenstwo4 = ResolveRelation<EGB_Malzenstwo>(f, "Malzenstwo4_relation", udzial.PodmiotUdzialuWlasnosci.Malzenstwo4_relation);
                                    //PodmiotGrupowy1(0..1)
                                    udzial.PodmiotUdzialuWlasnosci.PodmiotGrupowy1 = ResolveRelation<EGB_PodmiotGrupowy>(f, "PodmiotGrupowy1_relation", udzial.PodmiotUdzialuWlasnosci.PodmiotGrupowy1_relation);
                                    //Instytucja3(0..1)
                                    udzial.PodmiotUdzialuWlasnosci.Instytucja3 = ResolveRelation<EGB_Instytucja>(f, "Instytucja3_relation", udzial.PodmiotUdzialuWlasnosci.Instytucja3_relation);
                                }
                                //PrzedmiotUdzialuWlasnosci
                                if (udzial.PrzedmiotUdzialuWlasnosci != null)
                                {
                                    //Jrg(O..1)
                                    udzial.PrzedmiotUdzialuWlasnosci.Jrg = ResolveRelation<EGB_JednostkaRejestrowaGruntow>(f, "Jrg_relation", udzial.PrzedmiotUdzialuWlasnosci.Jrg_relation);
                                    //Jrb(O..1)
                                    udzial.PrzedmiotUdzialuWlasnosci.Jrb = ResolveRelation<EGB_JednostkaRejestrowaBudynkow>(f, "Jrb_relation", udzial.PrzedmiotUdzialuWlasnosci.Jrb_relation);
                                    //Jrl(O..1)
                                    udzial.PrzedmiotUdzialuWlasnosci.Jrl = ResolveRelation<EGB_JednostkaRejestrowaLokali>(f, "Jrl_relation", udzial.PrzedmiotUdzialuWlasnosci.Jrl_relation);
                                }
                                //UdzialWNieruchomosciWspolnej(0..1)
                                NilReason? nilreason = null;
                                // Only UdzialWNieruchomosciWspolnej and UdzialZwiazany keep nil
                                // reasons here. CheckRelations later counts how many
                                // EGB_UdzialWlasnosci objects point at each management or
                                // possession share through UdzialGospNierSPLubJST and
                                // UdzialWeWladaniuGruntem, the two links resolved below.
                                udzial.UdzialWNieruchomosciWspolnej = ResolveRelation<EGB_UdzialWlasnosci>(f, "UdzialWNieruchomosciWspolnej_relation", udzial.UdzialWNieruchomosciWspolnej_relation, out nilreason);
                                udzial.UdzialWNieruchomosciWspolnej_nilReason = nilreason;

                                nilreason = null;
                                udzial.UdzialZwiazany = ResolveRelation<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(f, "UdzialZwiazany_relation", udzial.UdzialZwiazany_relation, out nilreason);
                                udzial.UdzialZwiazany_nilReason = nilreason;

                                //UdzialWeWladaniuGruntem(0..1)
                                udzial.UdzialWeWladaniuGruntem = ResolveRelation<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST>(f, "UdzialWeWladaniuGruntem_relation", udzial.UdzialWeWladaniuGruntem_relation);
                                //UdzialGospNierSPLubJST(0..1)
                                udzial.UdzialGospNierSPLubJST = ResolveRelation<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST>(f, "UdzialGospNierSPLubJST_relation", udzial.UdzialGospNierSPLubJST_relation);

                                break;
                            }
                        case EGB_UdzialDzierzawy udzial:{
                                //PodmiotUdzialuDzierzawy
                                if (udzial.PodmiotUdzialuDzierzawy != null)
                                {
                                    //OsobaFizyczna5(0..1)
                                    udzial.PodmiotUdzialuDzierzawy.OsobaFizyczna5 = ResolveRelation<EGB_OsobaFizyczna>(f, "OsobaFizyczna5_relation", udzial.PodmiotUdzialuDzierzawy.OsobaFizyczna5_relation);
                                    //Malzenstwo4(0..1)
                                    udzial.PodmiotUdzialuDzierzawy.Malzenstwo4 = ResolveRelation<EGB_Malzenstwo>(f, "Malzenstwo4_relation", udzial.PodmiotUdzialuDzierzawy.Malzenstwo4_relation);
                                    //PodmiotGrupowy1(0..1)
                                    udzial.PodmiotUdzialuDzierzawy.PodmiotGrupowy1 = ResolveRelation<EGB_PodmiotGrupowy>(f, "PodmiotGrupowy1_relation", udzial.PodmiotUdzialuDzierzawy.PodmiotGrupowy1_relation);
                                    //Instytucja3(0..1)
                                    udzial.PodmiotUdzialuDzierzawy.Instytucja3 = ResolveRelation<EGB_Instytucja>(f, "Instytucja3_relation", udzial.PodmiotUdzialuDzierzawy.Instytucja3_relation);
                                }
                                //PrzedmiotUdzialuDzierzawy(0..1)
                                udzial.PrzedmiotUdzialuDzierzawy = ResolveRelation<EGB_Dzierzawa>(f, "PrzedmiotUdzialuDzierzawy_relation", udzial.PrzedmiotUdzialuDzierzawy_relation);

                                break;
                            }
                        // CzescDzialkiObjetaDzierzawa also targets EGB_DzialkaEwidencyjna, so both
                        // parcel links can put the lease into a parcel's IncomingRelations.
                        // CheckRelations, however, counts only DzialkaObjetaDzierzawa for the
                        // parcel.
                        case EGB_Dzierzawa dzierzawa:{
                                //BudynekObjetyDzierzawa
                                dzierzawa.BudynekObjetyDzierzawa = ResolveRelation<EGB_Budynek>(f, "BudynekObjetyDzierzawa_relation", dzierzawa.BudynekObjetyDzierzawa_relation);
                                //LokalObjetyDzierzawa
                                dzierzawa.LokalObjetyDzierzawa = ResolveRelation<EGB_LokalSamodzielny>(f, "LokalObjetyDzierzawa_relation", dzierzawa.LokalObjetyDzierzawa_relation);
                                //DzialkaObjetaDzierzawa
                                dzierzawa.DzialkaObjetaDzierzawa = ResolveRelation<EGB_DzialkaEwidencyjna>(f, "DzialkaObjetaDzierzawa_relation", dzierzawa.DzialkaObjetaDzierzawa_relation);
                                //CzescDzialkiObjetaDzierzawa
                                dzierzawa.CzescDzialkiObjetaDzierzawa = ResolveRelation<EGB_DzialkaEwidencyjna>(f, "CzescDzialkiObjetaDzierzawa_relation", dzierzawa.CzescDzialkiObjetaDzierzawa_relation);

                                break;
                            }
                        case EGB_DzialkaEwidencyjna dzialka:{
                                //LokalizacjaDzialki1(O..1)
                                dzialka.LokalizacjaDzialki1 = ResolveRelation<EGB_ArkuszEwidencyjny>(f, "LokalizacjaDzialki1_relation", dzialka.LokalizacjaDzialki1_relation);
                                //LokalizacjaDzialki2(O..1)
                                dzialka.LokalizacjaDzialki2 = ResolveRelation<EGB_ObrebEwidencyjny>(f, "LokalizacjaDzialki2_relation", dzialka.LokalizacjaDzialki2_relation);
                                //Jrg2(O..1)
                                dzialka.Jrg2 = ResolveRelation<EGB_JednostkaRejestrowaGruntow>(f, "Jrg2_relation", dzialka.Jrg2_relation);
                                //KlasouzytekWGranicachDzialki(O..sk)
                                dzialka.KlasouzytekWGranicachDzialki = ResolveRelation<EGB_Klasouzytek>(f, "KlasouzytekWGranicachDzialki_relation", dzialka.KlasouzytekWGranicachDzialki_relation);
                                //AdresDzialki(O..sk)
                                dzialka.AdresDzialki = ResolveRelation<EGB_Adres>(f, "AdresDzialki_relation", dzialka.AdresDzialki_relation);
                                //PunktGranicyDzialki(O..sk)
                                nilReasons = new List<NilReason?>();
                                // Uses the same padding as the obreb and unit point lists.
                                // GetFeatureMembers therefore tests each point for null before
                                // adding it to its result.
                                dzialka.PunktGranicyDzialki = ResolveRelation<EGB_PunktGraniczny>(f, "PunktGranicyDzialki_relation", dzialka.PunktGranicyDzialki_relation, out nilReasons, 3);
                                dzialka.PunktGranicyDzialki_nilReason = nilReasons;

                                break;
                            }
                        case EGB_BlokBudynku blokBudynku:{
                                //BudynekZWyodrebnionymBlokiemBudynku(O..1)
                                blokBudynku.BudynekZWyodrebnionymBlokiemBudynku = ResolveRelation<EGB_Budynek>(f, "BudynekZWyodrebnionymBlokiemBudynku_relation", blokBudynku.BudynekZWyodrebnionymBlokiemBudynku_relation);

                                break;
                            }
                        case EGB_PomieszczeniePrzynalezneDoLokalu pomieszczeniePrzynalezne:{
                                //LokalizacjaPomieszczeniaPrzynaleznego(O..1)
                                pomieszczeniePrzynalezne.LokalizacjaPomieszczeniaPrzynaleznego = ResolveRelation<EGB_Budynek>(f, "LokalizacjaPomieszczeniaPrzynaleznego_relation", pomieszczeniePrzynalezne.LokalizacjaPomieszczeniaPrzynaleznego_relation);

                                break;
                            }
                        case EGB_ObiektTrwaleZwiazanyZBudynkiem obiektTrwaleZwiazany:{
                                //BudynekZElementamiTrwaleZwiazanymi(O..1)
                                obiektTrwaleZwiazany.BudynekZElementamiTrwaleZwiazanymi = ResolveRelation<EGB_Budynek>(f, "BudynekZElementamiTrwaleZwiazanymi_relation", obiektTrwaleZwiazany.BudynekZElementamiTrwaleZwiazanymi_relation);

                                break;
                            }
                        case EGB_LokalSamodzielny lokal:{
                                //AdresLokalu(O..1)
                                lokal.AdresLokalu = ResolveRelation<EGB_Adres>(f, "AdresLokalu_relation", lokal.AdresLokalu_relation);
                                //JRdlaLokalu(O..1)
                                lokal.JRdlaLokalu = ResolveRelation<EGB_JednostkaRejestrowaLokali>(f, "JRdlaLokalu_relation", lokal.JRdlaLokalu_relation);
                                //BudynekZWyodrebnionymLokalem(O..1)
                                lokal.BudynekZWyodrebnionymLokalem = ResolveRelation<EGB_Budynek>(f, "BudynekZWyodrebnionymLokalem_relation", lokal.BudynekZWyodrebnionymLokalem_relation);
                                //PomieszczeniePrzynalezne2(O..*)
                                lokal.PomieszczeniePrzynalezne2 = ResolveRelation<EGB_PomieszczeniePrzynalezneDoLokalu>(f, "PomieszczeniePrzynalezne2_relation", lokal.PomieszczeniePrzynalezne2_relation);

                                break;
                            }
                        // AdresBudynku is a list. GetFeatureMembers later adds every address on it
                        // to the package it builds around a land register unit.
                        case EGB_Budynek budynek:{
                                //AdresBudynku(O..*)
                                budynek.AdresBudynku = ResolveRelation<EGB_Adres>(f, "AdresBudynku_relation", budynek.AdresBudynku_relation);
                                //DzialkaZabudowanaBudynkiem(O..1)
                                budynek.DzialkaZabudowanaBudynkiem = ResolveRelation<EGB_DzialkaEwidencyjna>(f, "DzialkaZabudowanaBudynkiem_relation", budynek.DzialkaZabudowanaBudynkiem_relation);
                                //JRdlaBudynku(O..1)
                                budynek.JRdlaBudynku = ResolveRelation<EGB_JednostkaRejestrowaBudynkow>(f, "JRdlaBudynku_relation", budynek.JRdlaBudynku_relation);

                                break;
                            }
                        default:
                            break;
                    }
                    break;

                // CheckRelations requires each BT_Dokument to be named through Dokument1 by at
                // least one EGB_Zmiana (error 11022). It likewise requires each
                // EGB_OperatTechniczny to be named through OperatTechniczny by at least one change
                // (error 11033).
                case EGB_Zmiana zmiana:
                    //Dokument1 (O..*)
                    zmiana.Dokument1 = ResolveRelation<BT_Dokument>(zmiana, "Dokument1_relation", zmiana.Dokument1_relation);
                    // Zmiana - OperatTechniczny
                    zmiana.OperatTechniczny = ResolveRelation<EGB_OperatTechniczny>(zmiana, "OperatTechniczny_relation", zmiana.OperatTechniczny_relation);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Resolves both links on every GES_ObiektGESUT. An object whose stored relation is null
        /// gets a null reference and no error.
        /// </summary>
        private void ResolveRelations(GES_ObiektGESUT gES_ObiektGESUT)
        {
            // Z GES_ObiektGESUT wynikają relacje, ale nie jest wymagane ich rozwiązanie
            // GES_PrzewodKopulujacy.KorytarzPrzesylowy
            gES_ObiektGESUT.KorytarzPrzesylowy = ResolveRelation<GES_KorytarzPrzesylowy>(gES_ObiektGESUT, "KorytarzPrzesylowy_relation", gES_ObiektGESUT.KorytarzPrzesylowy_relation);
            // GES_ObiektPowierzchniowy.RodzajPunkt, GES_PrzewodPowietrzny.RodzajPunkt, GES_WlaczeniePrzewodow.RodzajPunkt
            gES_ObiektGESUT.RodzajPunkt = ResolveRelation<GES_PunktOOkreslonejWysokosci>(gES_ObiektGESUT, "RodzajPunkt_relation", gES_ObiektGESUT.RodzajPunkt_relation);

            // GES_UrzadzenieTechniczneZwiazaneZSiecia.WlazKomora
            switch (gES_ObiektGESUT)
            {
                case GES_UrzadzenieTechniczneZwiazaneZSiecia urzadzenie:
                    // CheckRelations(FeatureMember) requires exactly one device to name each
                    // underground structure: 11200 for none, 11201 for more. CheckRelations() then
                    // adds its own 11201 count through the structure's outgoing links.
                    urzadzenie.WlazKomora = ResolveRelation<GES_BudowlaPodziemna>(urzadzenie, "WlazKomora_relation", urzadzenie.WlazKomora_relation);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Every BDOT500 object resolves the single RodzajPunkt link declared on BDZ_ObiektBDOT500.
        /// CheckRelations then flags a BDZ_PunktOOkreslonejWysokosci that more than one object
        /// names (11201).
        /// </summary>
        private void ResolveRelations(BDZ_ObiektBDOT500 bDZ_ObiektBDOT500)
        {
            // Reguła nr 7
            // BDZ_BudowlaHydrotechniczna
            // BDZ_BudowlaInzynierska
            // BDZ_BudowlaSportowa
            // BDZ_BudowlaZiemna
            // BDZ_Mokradlo
            // BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie
            // BDZ_ObiektPrzyrodniczy
            // BDZ_Szuwary
            // BDZ_CiagRuchuPieszegoIRowerowego
            // BDZ_Jezdnia
            // BDZ_Kraweznik
            // BDZ_ObiektZwiazanyZKomunikacja
            // BDZ_Plac
            // BDZ_Przeprawa
            // BDZ_Tor
            // BDZ_Ulica
            // BDZ_Cmentarz
            // BDZ_Row
            // BDZ_TerenLesnyZadrzewionyLubZakrzewiony
            // BDZ_TerenUprawTrwalychITrawnik
            // BDZ_TerenZurbanizowany
            // BDZ_WodaPowierzchniowa
            // BDZ_BudowlaHydrotechniczna
            // BDZ_HyBudowlaInna
            // BDZ_BudowlaInzynierska
            // BDZ_InBudowlaInna
            // BDZ_BudowlaSportowa
            // BDZ_SpBudowlaInna
            // BDZ_BudowlaTransportowa
            // BDZ_TrBudowlaInna
            // BDZ_BudowlaZiemna
            // BDZ_UmocnienieDrogoweKolejoweLubWodne
            // BDZ_UrzadzenieTransportowe
            // BDZ_WysokaBudowlaTechniczna
            // BDZ_ZbiornikTechniczny
            bDZ_ObiektBDOT500.RodzajPunkt = ResolveRelation<BDZ_PunktOOkreslonejWysokosci>(bDZ_ObiektBDOT500, "RodzajPunkt_relation", bDZ_ObiektBDOT500.RodzajPunkt_relation);
        }

        /// <summary>
        /// Dispatches survey-control objects by class. The cases after OS_OgolnyPunktOsnowy are
        /// classes that do not derive from it, since an earlier type case covering a later one is
        /// rejected by the compiler. The cases for other classes pass featureMember as
        /// FeatureMember as the source, so links and errors again land on the object itself.
        /// </summary>
        private void ResolveRelations(IOsnowy featureMember)
        {
            switch (featureMember)
            {
                // Wszystkie OS mają OS_OgolnyPunktOsnowy jako klasę nadrzędną
                case OS_OgolnyPunktOsnowy f:
                    //OS_OgolnyPunktOsnowy.Obs1(O..*)
                    f.Obs1 = ResolveRelation<OS_Obserwacja>(f, "Obs1_relation", f.Obs1_relation);
                    //OS_OgolnyPunktOsnowy.OperatTech(O..1)
                    f.OperatTech = ResolveRelation<OS_OperatTech>(f, "OperatTech_relation", f.OperatTech_relation);
                    // Point classes then add their own links. A point class not listed here keeps
                    // only Obs1 and OperatTech.
                    switch (featureMember)
                    {
                        case OS_PunktOsnowyWysokosciowej pkwys:
                            //OS_PunktOsnowyWysokosciowej.OdcinekLiniiNiw2(O..*)
                            pkwys.OdcinekLiniiNiw2 = ResolveRelation<OS_OdcinekLiniiNiwelacyjnej>(f, "OdcinekLiniiNiw2_relation", pkwys.OdcinekLiniiNiw2_relation);
                            //OS_PunktOsnowyWysokosciowej.WektorGNSS1(O..*)
                            pkwys.WektorGNSS1 = ResolveRelation<OS_WektorGNSS>(f, "WektorGNSS1_relation", pkwys.WektorGNSS1_relation);
                            break;

                        case OS_PunktOsnowyPoziomej pkpoz:
                            //OS_PunktOsnowyPoziomej.WektorGNSS2(O..*)
                            pkpoz.WektorGNSS2 = ResolveRelation<OS_WektorGNSS>(f, "WektorGNSS2_relation", pkpoz.WektorGNSS2_relation);
                            //OS_PunktOsnowyPoziomej.PktKier(O..*)
                            pkpoz.PktKier = ResolveRelation<OS_PunktKierunkowy>(f, "PktKier_relation", pkpoz.PktKier_relation);
                            break;

                        case OS_PunktOsnowyGrawimetrycznej pkgraw:
                            //OS_PunktOsnowyGrawimetrycznej.PrzesloGraw(O..1)
                            pkgraw.PrzesloGraw = ResolveRelation<OS_PrzesloGrawimetryczne>(f, "PrzesloGraw_relation", pkgraw.PrzesloGraw_relation);
                            break;

                        default:
                            break;
                    }
                    break;

                // OS_LiniaNiwelacyjna.OdcinekLiniNiw1
                case OS_LiniaNiwelacyjna liniaNiwelacyjna:
                    liniaNiwelacyjna.OdcinekLiniNiw1 = ResolveRelation<OS_OdcinekLiniiNiwelacyjnej>(featureMember as FeatureMember, "OdcinekLiniNiw1_relation", liniaNiwelacyjna.OdcinekLiniNiw1_relation);
                    break;

                // OS_OdcinekLiniiNiwelacyjnej.PktOsnWys1, OS_OdcinekLiniiNiwelacyjnej.LiniaNiw
                case OS_OdcinekLiniiNiwelacyjnej odcinekNiwelacyjny:
                    odcinekNiwelacyjny.PktOsnWys1 = ResolveRelation<OS_PunktOsnowyWysokosciowej>(featureMember as FeatureMember, "PktOsnWys1_relation", odcinekNiwelacyjny.PktOsnWys1_relation);
                    odcinekNiwelacyjny.LiniaNiw = ResolveRelation<OS_LiniaNiwelacyjna>(featureMember as FeatureMember, "LiniaNiw_relation", odcinekNiwelacyjny.LiniaNiw_relation);
                    break;

                // OS_PrzesloGrawimetryczne.PktOsnowyGraw(1)
                case OS_PrzesloGrawimetryczne przesloGraw:
                    przesloGraw.PktOsnowyGraw = ResolveRelation<OS_PunktOsnowyGrawimetrycznej>(featureMember as FeatureMember, "PktOsnowyGraw_relation", przesloGraw.PktOsnowyGraw_relation);
                    break;

                // OS_PunktKierunkowy.PktOsnPoz2(1)
                case OS_PunktKierunkowy pktKier:
                    pktKier.PktOsnPoz2 = ResolveRelation<OS_PunktOsnowyPoziomej>(featureMember as FeatureMember, "PktOsnPoz2_relation", pktKier.PktOsnPoz2_relation);
                    break;

                // OS_WektorGNSS.PktOsnWys2
                // OS_WektorGNSS.PktOsnPoz1
                case OS_WektorGNSS wektorGNSS:
                    wektorGNSS.PktOsnWys2 = ResolveRelation<OS_PunktOsnowyWysokosciowej>(featureMember as FeatureMember, "PktOsnWys2_relation", wektorGNSS.PktOsnWys2_relation);
                    wektorGNSS.PktOsnPoz1 = ResolveRelation<OS_PunktOsnowyPoziomej>(featureMember as FeatureMember, "PktOsnPoz1_relation", wektorGNSS.PktOsnPoz1_relation);
                    break;

                // OS_Obserwacja.WskazujeStanowisko(1)
                case OS_Obserwacja obserwacja:
                    // WskazujeStanowisko targets any OS_OgolnyPunktOsnowy, so observations of
                    // every point class resolve through this one field. Gravimetric point
                    // observations also resolve the span observation they belong to.
                    obserwacja.WskazujeStanowisko = ResolveRelation<OS_OgolnyPunktOsnowy>(featureMember as FeatureMember, "WskazujeStanowisko_relation", obserwacja.WskazujeStanowisko_relation);
                    switch (obserwacja)
                    {
                        case OS_ObserwacjaGrawimetrycznaPunkt obsGrawPunk:
                            obsGrawPunk.ObsGrawPrzeslo = ResolveRelation<OS_ObserwacjaGrawimetrycznaPrzeslo>(obsGrawPunk, "ObsGrawPrzeslo_relation", obsGrawPunk.ObsGrawPrzeslo_relation);
                            break;
                        default:
                            break;
                    }
                    break;

                // OS_ObserwacjaGrawimetrycznaPrzeslo.ObsGrawPunkt(O..*)
                case OS_ObserwacjaGrawimetrycznaPrzeslo obsGrawPrzeslo:
                    obsGrawPrzeslo.ObsGrawPunkt = ResolveRelation<OS_ObserwacjaGrawimetrycznaPunkt>(featureMember as FeatureMember, "ObsGrawPunkt_relation", obsGrawPrzeslo.ObsGrawPunkt_relation);
                    break;

                // OS_OperatTech.OgPktOsnowy2(O..*)
                case OS_OperatTech operat:
                    // OS_OperatTech objects reach this case because CreateBT builds them from
                    // BT_OperatTech elements when Baza already has BDSOG or the file declares the
                    // survey-control prefix.
                    operat.OgPktOsnowy2 = ResolveRelation<OS_OgolnyPunktOsnowy>(featureMember as FeatureMember, "OgPktOsnowy2_relation", operat.OgPktOsnowy2_relation);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Each RCW class resolves its own lists. A missing target gives an 11003 error on the RCW
        /// object, and the single Nieruchomosc1 and Nieruchomosc2 links come back null in that
        /// case.
        /// </summary>
        private void ResolveRelations(RCW_OgolnyObiekt rCW_OgolnyObiekt)
        {
            switch (rCW_OgolnyObiekt)
            {
                case RCW_Nieruchomosc nieruchomosc:
                    // RCW_Nieruchomosc.OpisBudynku1 (O..*)
                    nieruchomosc.OpisBudynku1 = ResolveRelation<RCW_OpisBudynku>(nieruchomosc, "OpisBudynku1_relation", nieruchomosc.OpisBudynku1_relation);
                    // RCW_Nieruchomosc.OpisDzialki1 (O..*)
                    nieruchomosc.OpisDzialki1 = ResolveRelation<RCW_OpisDzialki>(nieruchomosc, "OpisDzialki1_relation", nieruchomosc.OpisDzialki1_relation);
                    // RCW_Nieruchomosc.OpisLokalu1 (O..*)
                    nieruchomosc.OpisLokalu1 = ResolveRelation<RCW_OpisLokalu>(nieruchomosc, "OpisLokalu1_relation", nieruchomosc.OpisLokalu1_relation);
                    break;
                case RCW_OpisBudynku opisBudynku:
                    //Relacje RCW_OpisBudynku.AdresBudynku (O..*) 
                    opisBudynku.AdresBudynku = ResolveRelation<EGB_Adres>(opisBudynku, "AdresBudynku_relation", opisBudynku.AdresBudynku_relation);
                    break;
                case RCW_OpisDzialki opisDzialki:
                    //Relacje RCW_OpisDzialki.AdresDzialki (O..*)
                    opisDzialki.AdresDzialki = ResolveRelation<EGB_Adres>(opisDzialki, "AdresDzialki_relation", opisDzialki.AdresDzialki_relation);
                    break;
                case RCW_OpisLokalu opisLokalu:
                    //Relacje RCW_OpisLokalu.AdresLokalu (O..*)
                    opisLokalu.AdresLokalu = ResolveRelation<EGB_Adres>(opisLokalu, "AdresLokalu_relation", opisLokalu.AdresLokalu_relation);
                    break;
                case RCW_Transakcja transakcja:
                    //Relacje RCW_Transakcja.PodstawaPrawna1 (O..*)
                    transakcja.PodstawaPrawna1 = ResolveRelation<BT_Dokument>(transakcja, "PodstawaPrawna1_relation", transakcja.PodstawaPrawna1_relation);
                    //Relacje RCW_Transakcja.Nieruchomosc1 (1)
                    transakcja.Nieruchomosc1 = ResolveRelation<RCW_Nieruchomosc>(transakcja, "Nieruchomosc1_relation", transakcja.Nieruchomosc1_relation);
                    break;

                case RCW_Wycena wycena:
                    //Relacje RCW_Wycena.PodstawaPrawna2 (O..*)
                    wycena.PodstawaPrawna2 = ResolveRelation<BT_Dokument>(wycena, "PodstawaPrawna2_relation", wycena.PodstawaPrawna2_relation);

                    //Relacje RCW_Wycena.Nieruchomosc2 (1)
                    wycena.Nieruchomosc2 = ResolveRelation<RCW_Nieruchomosc>(wycena, "Nieruchomosc2_relation", wycena.Nieruchomosc2_relation);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Walks every object once and resolves its relation fields against featureCollection, so
        /// it must run after all objects are added; Load (unless importMode is set) and Open call
        /// it last. The BT and cartographic checks are separate ifs, so one object can pass several
        /// of them before the domain switch. Nothing here clears OutgoingRelations,
        /// IncomingRelations or earlier errors, so running it again adds links and 11003 errors
        /// again.
        /// </summary>
        public void ResolveRelations()
        {
            // Raises one status event before the walk; no per-object progress is reported during
            // resolution.
            FeatureReaded.Fire(this, new ProgressEventArgs(null,1,1,"Rozwiązywanie relacji..."));

            foreach (FeatureMember featureMember in featureCollection.Values)
            {
                if (featureMember is BT_Dokument)
                {
                    var zalacznikDokumentu_ = (BT_Dokument)featureMember;
                    zalacznikDokumentu_.ZalacznikDokumentu = ResolveRelation<BT_Dokument>(zalacznikDokumentu_, "ZalacznikDokumentu_relation", zalacznikDokumentu_.ZalacznikDokumentu_relation);
                }

                if (featureMember is BT_ObiektPrzestrzenny)
                {
                    var obiektPrzestrzenny = (BT_ObiektPrzestrzenny)featureMember;
                    obiektPrzestrzenny.Zbior = ResolveRelation<BT_ZbiorDanychPrzestrzennych>(obiektPrzestrzenny, "Zbior_relation", obiektPrzestrzenny.Zbior_relation);
                }

                if (featureMember is BT_ZbiorDanychPrzestrzennych)
                {
                    var zbiorDanych = (BT_ZbiorDanychPrzestrzennych)featureMember;
                    zbiorDanych.Obiekt = ResolveRelation<BT_ObiektPrzestrzenny>(zbiorDanych, "Obiekt_relation", zbiorDanych.Obiekt_relation);
                }

                // Cartographic objects point at any BT_ReferencyjnyObiektPrzestrzenny. The
                // property name passed below is only the label stored in an error, and here it
                // lacks the _relation suffix used elsewhere.
                if (featureMember is IKarto)
                {
                    if (featureMember is KR_ObiektKarto)
                    {
                        var obiektKarto = (KR_ObiektKarto)featureMember;
                        if (obiektKarto.ObiektPrzedstawiany != null)
                        {
                            foreach (var obiant in obiektKarto.ObiektPrzedstawiany)
                            {
                                obiant.Obiekt = ResolveRelation<BT_ReferencyjnyObiektPrzestrzenny>(obiektKarto, "ObiektPrzedstawiany", obiant.Obiekt_relation);
                            }
                        }
                        if (obiektKarto.ObiektPrzedstawiany1 != null)
                        {
                            obiektKarto.ObiektPrzedstawiany1.Obiekt = ResolveRelation<BT_ReferencyjnyObiektPrzestrzenny>(obiektKarto, "ObiektPrzedstawiany1", obiektKarto.ObiektPrzedstawiany1.Obiekt_relation);
                        }
                    }

                    if (featureMember is KR_PktWys)
                    {
                        var pktWys = (KR_PktWys)featureMember;
                        if (pktWys.ObiektPrzedstawiany2 != null)
                        {
                            foreach (var obiant in pktWys.ObiektPrzedstawiany2)
                            {
                                obiant.Obiekt = ResolveRelation<BT_ReferencyjnyObiektPrzestrzenny>(pktWys, "ObiektPrzedstawiany2", obiant.Obiekt_relation);
                            }
                        }
                    }

                    if (featureMember is KR_LiniaWys)
                    {
                        var liniaWys = (KR_LiniaWys)featureMember;
                        if (liniaWys.ObiektyReferencyjne != null)
                        {
                            foreach (var obiant in liniaWys.ObiektyReferencyjne)
                            {
                                obiant.Obiekt = ResolveRelation<BT_ReferencyjnyObiektPrzestrzenny>(liniaWys, "ObiektyReferencyjne", obiant.Obiekt_relation);
                            }
                        }
                    }
                }

                // Dispatches by domain base class. An object that fits none of these cases gets
                // only the BT-level links resolved above.
                switch (featureMember)
                {
                    case EGB_ReferencyjnyObiektPrzestrzenny egb:
                        ResolveRelation(egb);
                        break;
                    case GES_ObiektGESUT ges:
                        ResolveRelations(ges);
                        break;
                    case BDZ_ObiektBDOT500 bdz500:
                        ResolveRelations(bdz500);
                        break;
                    case IOsnowy os:
                        ResolveRelations(os);
                        break;
                    case RCW_OgolnyObiekt rCW:
                        ResolveRelations(rCW);
                        break;
                }
            }
        }

        /// <summary>
        /// Adapts a single-valued selector to the list form by wrapping its result in a one-item
        /// list. A null reference becomes [null], which never equals featureMember.
        /// </summary>
        private void CheckRelation<T, K>(T featureMember, Func<K, T> selektorRelacji, string blednyAtrybut, (int min, int blad) dolnaGranica = default((int, int)), (int max, int blad) gornaGranica = default((int, int))) where T : FeatureMember where K : FeatureMember
        {
            CheckRelation<T, K>(featureMember, x => new List<T>() { selektorRelacji(x) }, blednyAtrybut, dolnaGranica, gornaGranica);
        }

        /// <summary>
        /// Counts the objects of class K that refer to featureMember through the selected field.
        /// Each K in IncomingRelations is asked for its selected value or values, and one count is
        /// added per entry equal to featureMember. A bound left at the default (0, 0) is switched
        /// off. The lower bound is tested first, and the upper bound only when the lower one
        /// passes. Errors go to featureCollection.Bledy, not to the object.
        /// </summary>
        private void CheckRelation<T, K>(T featureMember, Func<K, IEnumerable<T>> selektorRelacji, string blednyAtrybut, (int min, int blad) dolnaGranica = default((int,int)), (int max, int blad) gornaGranica = default((int,int))) where T : FeatureMember where K : FeatureMember
        {
            var outgoingRelations = new List<K>();
            var incomingRelations = featureMember.IncomingRelations.Where(x => x is K);
            foreach (var incomingRelation in incomingRelations)
            {
                var relation = (K)incomingRelation;
                var incomingRelationSelectorRelation = selektorRelacji(relation);
                if (incomingRelationSelectorRelation != null)
                {
                    foreach (var relationSelectorRelation in incomingRelationSelectorRelation.Where(x => x == featureMember))
                    {
                        outgoingRelations.Add(relation);
                    }
                }
            }
            // Example with (1, 11007) and (1, 11008): no referrers gives 0 < 1 and one 11007
            // error. Two referrers pass the lower test but fail 2 > 1, giving one 11008 error for
            // featureMember and one for each referrer, three in all.
            if ((dolnaGranica.min != 0 || dolnaGranica.blad != 0) && outgoingRelations.Count < dolnaGranica.min)
            {
                featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(dolnaGranica.blad), featureMember, blednyAtrybut, outgoingRelations.Count.ToString()));
            }
            else
                if ((gornaGranica.max != 0 || gornaGranica.blad != 0) && outgoingRelations.Count > gornaGranica.max)
            {
                featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(gornaGranica.blad), featureMember, blednyAtrybut, outgoingRelations.Count.ToString()));
                foreach (var outgoingRelation in outgoingRelations)
                {
                    featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(gornaGranica.blad), outgoingRelation, blednyAtrybut, outgoingRelations.Count.ToString()));
                }
            }

        }

        /// <summary>
        /// A table of multiplicity rules with one case per checked class. The first tuple is
        /// (minimum, catalogue code) and the second (maximum, code); default((int,int)) leaves that
        /// side unchecked. Only referrers linked by ResolveRelation count, because CheckRelation
        /// reads IncomingRelations.
        /// </summary>
        private void CheckRelations(FeatureMember featureMember)
        {
            switch (featureMember)
            {
                case EGB_JednostkaRejestrowaLokali jrl:
                    CheckRelation<EGB_JednostkaRejestrowaLokali, EGB_LokalSamodzielny>(jrl, x => x.JRdlaLokalu, "JRdlaLokalu", (1, 11007), (1, 11008));
                    break;
                case EGB_PomieszczeniePrzynalezneDoLokalu ppdl:
                    CheckRelation<EGB_PomieszczeniePrzynalezneDoLokalu, EGB_LokalSamodzielny>(ppdl, x => x.PomieszczeniePrzynalezne2, "PomieszczeniePrzynalezne2", (1, 11009), (1, 11010));
                    break;
                case EGB_JednostkaRejestrowaGruntow jrg:
                    CheckRelation<EGB_JednostkaRejestrowaGruntow, EGB_JednostkaRejestrowaBudynkow>(jrg, x => x.JRGZwiazanaZJRB, "JRGZwiazanaZJRB",default((int,int)), (1, 11006));
                    CheckRelation<EGB_JednostkaRejestrowaGruntow, EGB_DzialkaEwidencyjna>(jrg, x => x.Jrg2, "Jrg2", (1, 11024), default((int, int)));
                    break;
                case EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST ugn:
                    CheckRelation<EGB_UdzialGospodarowaniaNieruchomosciaSPLubJST, EGB_UdzialWlasnosci>(ugn, x => x.UdzialGospNierSPLubJST, "UdzialGospNierSPLubJST", (1, 11011), (1, 11012));
                    break;
                case EGB_UdzialWeWladaniuNieruchomosciaSPLubJST ugn:
                    CheckRelation<EGB_UdzialWeWladaniuNieruchomosciaSPLubJST, EGB_UdzialWlasnosci>(ugn, x => x.UdzialWeWladaniuGruntem, "UdzialWeWladaniuGruntem", (1, 11013), (1, 11014));
                    break;
                case EGB_Adres adres_:
                    CheckRelation<EGB_Adres, EGB_LokalSamodzielny>(adres_, x => x.AdresLokalu, "AdresLokalu", default((int, int)), (1, 11019));
                    break;
                case BT_Dokument dokument:
                    CheckRelation<BT_Dokument, EGB_OgolnyObiekt>(dokument, x => x.Dokument2, "Dokument2", default((int, int)), (1, 11021));
                    // This rule has only a lower bound, so a document that no EGB_Zmiana names
                    // through Dokument1 gets 11022 whatever else refers to it.
                    CheckRelation<BT_Dokument, EGB_Zmiana>(dokument, x => x.Dokument1, "Dokument1", (1, 11022));
                    break;
                case EGB_JednostkaEwidencyjna jednEwid:
                    CheckRelation<EGB_JednostkaEwidencyjna, EGB_ObrebEwidencyjny>(jednEwid, x => x.LokalizacjaObrebu, "LokalizacjaObrebu", (1, 11023));
                    break;
                case EGB_ArkuszEwidencyjny arkuszEwidencyjny:
                    CheckRelation<EGB_ArkuszEwidencyjny, EGB_DzialkaEwidencyjna>(arkuszEwidencyjny, x => x.LokalizacjaDzialki1, "LokalizacjaDzialki1", (1, 11025));
                    break;
                case EGB_ObrebEwidencyjny obrebEwidencyjny:
                    CheckRelation<EGB_ObrebEwidencyjny, EGB_DzialkaEwidencyjna>(obrebEwidencyjny, x => x.LokalizacjaDzialki2, "LokalizacjaDzialki2", (1, 11026));
                    // In this second rule, a parcel without LokalizacjaDzialki2 is judged by the
                    // obreb of its sheet instead. Only parcels already in this obreb's
                    // IncomingRelations are asked at all.
                    CheckRelation<EGB_ObrebEwidencyjny, EGB_DzialkaEwidencyjna>(obrebEwidencyjny, x => x.LokalizacjaDzialki2 == null ? x.LokalizacjaDzialki1?.LokalizacjaArkusza : x.LokalizacjaDzialki2, "LokalizacjaDzialki", (1, 11026));
                    CheckRelation<EGB_ObrebEwidencyjny, EGB_JednostkaRejestrowaGruntow>(obrebEwidencyjny, x => x.LokalizacjaJRG, "LokalizacjaDzialki2", (1, 11028));
                    break;
                case EGB_JednostkaRejestrowaBudynkow jrb:
                    CheckRelation<EGB_JednostkaRejestrowaBudynkow, EGB_Budynek>(jrb, x => x.JRdlaBudynku, "JRdlaBudynku", (1, 11027));
                    break;
                case EGB_OperatTechniczny opTech:
                    CheckRelation<EGB_OperatTechniczny, EGB_Zmiana>(opTech, x => x.OperatTechniczny, "OperatTechniczny", (1, 11033));
                    break;
                case EGB_Dzierzawa dzierzawa:
                    CheckRelation<EGB_Dzierzawa, EGB_UdzialDzierzawy>(dzierzawa, x => x.PrzedmiotUdzialuDzierzawy, "PrzedmiotUdzialuDzierzawy", (1, 11034));
                    break;
                case EGB_DzialkaEwidencyjna dzialkaEwidencyjna:
                    CheckRelation<EGB_DzialkaEwidencyjna, EGB_Dzierzawa>(dzialkaEwidencyjna, x => x.DzialkaObjetaDzierzawa, "DzialkaObjetaDzierzawa", default((int, int)), (1, 11035));
                    break;
                case GES_BudowlaPodziemna budowlaPodziemna:
                    CheckRelation<GES_BudowlaPodziemna, GES_UrzadzenieTechniczneZwiazaneZSiecia>(budowlaPodziemna, x => x.WlazKomora, "WlazKomora", (1, 11200), (1, 11201));
                    break;
                case GES_PunktOOkreslonejWysokosci punktOOkreslonejWysokosci:
                    // Each GES height point must be named by exactly one GESUT object. None gives
                    // 11202; more than one gives 11203 on the point and on every referrer.
                    CheckRelation<GES_PunktOOkreslonejWysokosci, GES_ObiektGESUT>(punktOOkreslonejWysokosci, x => x.RodzajPunkt, "RodzajPunkt", (1, 11202), (1, 11203));
                    break;
                case GES_KorytarzPrzesylowy korytarzPrzesylowy:
                    CheckRelation<GES_KorytarzPrzesylowy, GES_ObiektGESUT>(korytarzPrzesylowy, x => x.KorytarzPrzesylowy, "KorytarzPrzesylowy", default((int, int)), (1, 11204));
                    break;
                case BDZ_PunktOOkreslonejWysokosci punkt:
                    CheckRelation<BDZ_PunktOOkreslonejWysokosci, BDZ_ObiektBDOT500>(punkt, x => x.RodzajPunkt, "RodzajPunkt", default((int, int)), (1, 11201));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// For every object, runs the per-class rules and then two counts that CheckRelation cannot
        /// express. Each JRG, JRB or JRL must be the object of at least one ownership share. An
        /// underground structure must not be the WlazKomora of more than one device. Relations must
        /// be resolved first; CheckForErrors calls this unless migrateMode is set.
        /// </summary>
        public void CheckRelations()
        {
            foreach (var feature in FeatureCollection.Values)
            {
                CheckRelations(feature);
                if (feature is EGB_JednostkaRejestrowaGruntow || feature is EGB_JednostkaRejestrowaBudynkow || feature is EGB_JednostkaRejestrowaLokali)
                {
                    // Each of jrg, jrb and jrl is set only when the feature is of that class. The
                    // != null guards below stop a null variable from matching a share whose
                    // corresponding field is also null.
                    EGB_UdzialWlasnosci udzialWlasnosci = null;
                    var count = 0;
                    EGB_JednostkaRejestrowaGruntow jrg = null;
                    EGB_JednostkaRejestrowaBudynkow jrb = null;
                    EGB_JednostkaRejestrowaLokali jrl = null;
                    if (feature is EGB_JednostkaRejestrowaGruntow)
                        jrg = (EGB_JednostkaRejestrowaGruntow)feature;
                    if (feature is EGB_JednostkaRejestrowaBudynkow)
                        jrb = (EGB_JednostkaRejestrowaBudynkow)feature;
                    if (feature is EGB_JednostkaRejestrowaLokali)
                        jrl = (EGB_JednostkaRejestrowaLokali)feature;
                    var ogolnyObiekt = (EGB_OgolnyObiekt)feature;
                    foreach (var incomingRelation in ogolnyObiekt.IncomingRelations)
                    {
                        if (incomingRelation is EGB_UdzialWlasnosci)
                        {
                            udzialWlasnosci = (EGB_UdzialWlasnosci)incomingRelation;
                            if (udzialWlasnosci.PrzedmiotUdzialuWlasnosci != null) 
                            {
                                //        PrzedmiotUdzialuWlasnosci(1)

                                if (udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrg != null && udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrg == jrg)
                                    count++;
                                if (udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrb != null && udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrb == jrb)
                                    count++;
                                if (udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrl != null && udzialWlasnosci.PrzedmiotUdzialuWlasnosci.Jrl == jrl)
                                    count++;
                            }
                        }

                    }
                    // Example: a JRB named as Jrb by two ownership shares ends with count 2 and
                    // gets no error. With no such share, error 11029 is added once for the unit.
                    if (count == 0)
                        featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11029), ogolnyObiekt, "przedmiotUdzialuWlasnosci", count.ToString()));

                }
                if (feature is GES_BudowlaPodziemna gES_BudowlaPodziemna)
                {
                    GES_UrzadzenieTechniczneZwiazaneZSiecia gES_UrzadzenieTechniczneZwiazaneZSiecia = null;
                    var count = 0;
                    // The loop walks the structure's own OutgoingRelations and counts the devices
                    // among them whose WlazKomora is this structure. The second error names the
                    // last device of that class the loop met.
                    foreach(var incomingRelation in gES_BudowlaPodziemna.OutgoingRelations)
                    {
                        if (incomingRelation is GES_UrzadzenieTechniczneZwiazaneZSiecia)
                        {
                            gES_UrzadzenieTechniczneZwiazaneZSiecia = (GES_UrzadzenieTechniczneZwiazaneZSiecia)incomingRelation;
                            if (gES_UrzadzenieTechniczneZwiazaneZSiecia.WlazKomora != null)
                                if (gES_UrzadzenieTechniczneZwiazaneZSiecia.WlazKomora == gES_BudowlaPodziemna)
                                    count++;
                        }
                    }
                    if (count > 1)
                    {
                        featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11201), gES_BudowlaPodziemna, "WlazKomora", count.ToString()));
                        featureCollection.Bledy.Add(new Blad(KatalogBledow.BladKatalogowy(11201), gES_UrzadzenieTechniczneZwiazaneZSiecia, "WlazKomora", count.ToString()));
                    }
                }
 
            }
        }

        /// <summary>
        /// Counts objects already in memory by name. The private overloads below count elements in
        /// a file instead.
        /// </summary>
        public int GetFeatureCount(List<string> featureNames) { return FeatureCollection.GetFeatureCount(featureNames); }

        /// <summary>
        /// A null or empty featureNames counts every gml:featureMember. Otherwise only members
        /// whose first child has a listed qualified name, such as 'egb:EGB_Budynek', are counted,
        /// so the names must carry the file's own prefix.
        /// </summary>
        private int GetFeatureCount(string fileName, List<string> featureNames = null)
        {
            FeatureReaded.Fire(this, new ProgressEventArgs(null, 0, 0, "Zliczanie liczby obiektów..."));

            using (var xmlStreamReader = new StreamReader(fileName))
            {
                return featureNames == null || featureNames.Count == 0 ? GetFeatureCount(xmlStreamReader) : GetFeatureCount(xmlStreamReader, featureNames);
            }
        }

        /// <summary>
        /// ReadToFollowing matches the qualified name, so the count depends on the file using the
        /// prefix gml for featureMember.
        /// </summary>
        private int GetFeatureCount(StreamReader stream)
        {
            var count = 0;
            using (var xmlTextReader = new XmlTextReader(stream))
            {
                while (xmlTextReader.ReadToFollowing("gml:featureMember"))
                    count++;
            }

            return count;
        }

        private int GetFeatureCount(StreamReader stream, List<string> featureNames)
        {
            var count = 0;
            using (var xmlTextReader = new XmlTextReader(stream))
            {
                // One XmlDocument is reused, and LoadXml replaces its content each time.
                // Whitespace is not preserved, so FirstChild is the feature element unless the
                // member starts with a comment or a processing instruction.
                var xmlDocument = new XmlDocument();
                while (xmlTextReader.ReadToFollowing("gml:featureMember"))
                {
                    xmlDocument.LoadXml(xmlTextReader.ReadOuterXml());
                    var name = xmlDocument.DocumentElement.FirstChild.Name;
                    if (featureNames.Contains(name))
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// SetValidateXSD installs this handler. Warnings become non-critical errors and everything
        /// else becomes critical, all with code 0, no object, and the line and position of the
        /// schema exception. Load's summary counts code-0 entries as XSD errors.
        /// </summary>
        private void BladWalidacji(object sender, ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Warning)
                featureCollection.Bledy.Add(new Blad(0, null, "", "", KategoriaBledu.bladWalidacjiXSD, WagaBledu.niekrytyczny, args.Message, "Błąd walidacji XSD", "nr linii - " + args.Exception.LineNumber + "; pozycja w linii - " + args.Exception.LinePosition));
            else
                featureCollection.Bledy.Add(new Blad(0, null, "", "", KategoriaBledu.bladWalidacjiXSD, WagaBledu.krytyczny, args.Message, "Błąd walidacji XSD", "nr linii - " + args.Exception.LineNumber + "; pozycja w linii - " + args.Exception.LinePosition));

        }

        /// <summary>
        /// Rebuilds bledy from scratch. Errors recorded while reading, such as XSD errors, 11003
        /// and 11004, stay in their lists. The relation counts (skipped when migrateMode is set)
        /// and each object's CheckConstraints then run, and their new entries are remembered for
        /// the next call.
        /// </summary>
        public void CheckForErrors(bool migrateMode = false)
        {
            bledy.Clear();
            // What the last call added is taken back first, so a new call does not repeat it.
            featureCollection.bledy.RemoveAll(bledySprawdzenia.Contains);
            foreach (var fm in featureCollection.Values) fm.Bledy.RemoveAll(bledySprawdzenia.Contains);
            bledySprawdzenia.Clear();
            // Example: 5 errors remain from reading and CheckRelations appends 3, so Skip(5) below
            // remembers exactly those 3. This holds only because CheckRelations appends and never
            // removes.
            var odczytane = featureCollection.bledy.Count;

            if (!migrateMode)
                CheckRelations();
            bledySprawdzenia.UnionWith(featureCollection.bledy.Skip(odczytane));

            bledy.AddRange(featureCollection.bledy);

            foreach (var fm in featureCollection.Values)
            {
                var wyniki = fm.CheckConstraints(migrateMode);
                bledySprawdzenia.UnionWith(wyniki);
                fm.Bledy.AddRange(wyniki);

                // Covers every error in the object's list, including those recorded while reading,
                // such as the 11003 errors whose faulty object is the Manager.
                foreach (var blad in fm.Bledy)
                {
                    if (blad.BlednyObiekt == null || !(blad.BlednyObiekt is FeatureMember))
                        blad.BlednyObiekt = fm;
                    if (blad.BlednyAtrybut != null)
                    {
                        for (var i = 0; i < blad.BlednyAtrybut.Count; i++)
                        {
                            // Strips the namespace prefix from each attribute name up to the last
                            // colon, so 'egb:idDzialki' becomes 'idDzialki' and 'a:b:c' becomes
                            // 'c'. A colon at index 0 stays, because the test is index > 0. Names
                            // are changed in place, and a second pass finds no colon left.
                            var index = blad.BlednyAtrybut[i].LastIndexOf(":");
                            if (index > 0) blad.BlednyAtrybut[i] = blad.BlednyAtrybut[i].Substring(index + 1);
                        }
                    }
                }

                bledy.AddRange(fm.Bledy);
            }
        }

        /// <summary>
        /// Builds reader settings that validate against five schemas, each loaded from an xsd
        /// folder next to the executing assembly and bound to its namespace URN. Compile throws
        /// when a file is missing or invalid, and inside Load that ends the load. Each call creates
        /// a new schema set and a new settings object.
        /// </summary>
        public XmlReaderSettings SetValidateXSD()
        {
            var xmlSchemaSet = new XmlSchemaSet();

            // CodeBase is a file URI; its LocalPath is the local path that Path can split, on
            // Windows and under Mono alike.
            string executingAssemblyShortName = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            
            xmlSchemaSet.Add("urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0", Path.Combine(executingAssemblyShortName, "xsd", "EGB_OgolnyObiekt.xsd"));
            xmlSchemaSet.Add("urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0", Path.Combine(executingAssemblyShortName, "xsd", "GESUT.xsd"));
            xmlSchemaSet.Add("urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0", Path.Combine(executingAssemblyShortName, "xsd", "BDOT500.xsd"));
            xmlSchemaSet.Add("urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0", Path.Combine(executingAssemblyShortName, "xsd", "OS_Osnowa.xsd"));
            xmlSchemaSet.Add("urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0", Path.Combine(executingAssemblyShortName, "xsd", "RCW_RCiWN.xsd"));
            xmlSchemaSet.Compile();

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.Schemas = xmlSchemaSet;
            settings.ValidationType = ValidationType.Schema;
            // Inline schemas are processed and warnings are reported, so both reach BladWalidacji.
            // Without ReportValidationWarnings, only errors would be raised.
            settings.ValidationFlags |= XmlSchemaValidationFlags.ProcessInlineSchema;
            settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            settings.ValidationEventHandler += new ValidationEventHandler(BladWalidacji);

            return settings;
        }

        /// <summary>
        /// Reads a GML file by streaming it in three passes: one counts members, one reads the root
        /// and boundedBy, and one builds objects. Objects are added to the current
        /// featureCollection, which is not cleared first. With importMode the collection adds them
        /// in import mode and relations are not resolved. Any exception is caught and discarded,
        /// which keeps what was read so far and skips the closing SprawdzTypBazy.
        /// </summary>
        public void Load(string fileName, List<string> featureNames = null, bool noLog = false, bool importMode = false, bool validateXSD = true, bool checkForErrors = true, bool checkLicense = true)
        {
            this.fileName = fileName;
            try
            {
                if (!noLog)
                    log.WriteLine("Ładownanie pliku GML: " + fileName);

                // This pass opens the file without validation. Its result is used only as Count in
                // progress events.
                var count = GetFeatureCount(fileName, featureNames);
                var xmlReaderSettings = new XmlReaderSettings();
                if (validateXSD)
                {
                    FeatureReaded.Fire(this, new ProgressEventArgs(null, 0, 0, "Wczytywanie schematów XSD..."));
                    xmlReaderSettings = SetValidateXSD();
                }

                FeatureReaded.Fire(this, new ProgressEventArgs(null, 0, 0, "Czytanie obiektów..."));

                var i = 0;

                using (var xmlStreamReader = new StreamReader(fileName))
                {
                    // This pass reads only the root element, its namespace declarations and a
                    // leading gml:boundedBy. Schema errors are reported for the part it reads.
                    using (XmlReader xmlReader = XmlReader.Create(xmlStreamReader, xmlReaderSettings))

                    {
                        // Positions the reader on the root element by qualified name, so its
                        // attributes can be read directly.
                        xmlReader.ReadToFollowing("gml:FeatureCollection");
                        featureCollection.GmlId = xmlReader.GetAttribute("gml:id");
                        featureCollection.SchemaLocation = xmlReader.GetAttribute("xsi:schemaLocation");

                        // The prefixes are reset before scanning, so a namespace this file does
                        // not declare leaves an empty entry instead of keeping the prefix from an
                        // earlier file.
                        Xmlns.bt = "";
                        Xmlns.egb = "";
                        Xmlns.bdz = "";
                        Xmlns.ges = "";
                        Xmlns.rcw = "";
                        Xmlns.os = "";

                        // An attribute whose value is one of the six URNs gives that domain's
                        // prefix once 'xmlns:' is stripped from its name. For example, xmlns:e
                        // bound to the EGB URN makes Xmlns.egb equal to 'e'.
                        for (int j = 0; j < xmlReader.AttributeCount; j++)
                        {
                            xmlReader.MoveToAttribute(j);
                            if (xmlReader.Value == "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0")
                                Xmlns.bt = xmlReader.Name.Replace("xmlns:", "");
                            if (xmlReader.Value == "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0")
                                Xmlns.egb = xmlReader.Name.Replace("xmlns:", "");
                            if (xmlReader.Value == "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0")
                                Xmlns.bdz = xmlReader.Name.Replace("xmlns:", "");
                            if (xmlReader.Value == "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")
                                Xmlns.ges = xmlReader.Name.Replace("xmlns:", "");
                            if (xmlReader.Value == "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0")
                                Xmlns.rcw = xmlReader.Name.Replace("xmlns:", "");
                            if (xmlReader.Value == "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0")
                                Xmlns.os = xmlReader.Name.Replace("xmlns:", "");
                        }

                        var boundedByParsedXml = new XmlDocument();
                        XmlElement firstChild = null;

                        // Stops at the first gml:boundedBy or gml:featureMember, so a boundedBy
                        // that comes after the first member is not read.
                        while (xmlReader.Read())
                        {
                            if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "gml:boundedBy")
                            {
                                boundedByParsedXml.LoadXml(xmlReader.ReadOuterXml());
                                firstChild = boundedByParsedXml.DocumentElement;

                                if (firstChild.HasChildNodes)
                                {
                                    NilReason? nl = null;
                                    // The Envelope constructor receives featureCollection.bledy by
                                    // ref. First throws when boundedBy has children but no
                                    // gml:Envelope, and the catch at the end of Load then ends the
                                    // load.
                                    featureCollection.BoundedBy = new Envelope(firstChild.ChildNodes.OfType<XmlElement>().First(x => x.Name == "gml:Envelope"), ref nl, ref featureCollection.bledy);
                                }
                                break;
                            }
                            else
                                if (xmlReader.NodeType == XmlNodeType.Element && xmlReader.Name == "gml:featureMember")
                            {
                                break;
                            }
                        }
                    
                        xmlReader.Close();
                        xmlStreamReader.Close();
                    }
                }

                i = 0;

                // The file is reopened so that the third pass starts at the beginning, with the
                // same validation settings.
                using (var xmlStreamReader = new StreamReader(fileName))
                {
                    using (XmlReader xmlReader = XmlReader.Create(xmlStreamReader, xmlReaderSettings))
                    {
                        var xmlDocument = new XmlDocument();
                        // Whitespace inside each member is kept in the element handed to the
                        // feature constructors.
                        xmlDocument.PreserveWhitespace = true;

                        while (xmlReader.ReadToFollowing("gml:featureMember"))
                        {
                            var outerXml = xmlReader.ReadOuterXml();
                            var nodeType = xmlReader.NodeType;
                            var value = xmlReader.Value;

                            xmlDocument.LoadXml(outerXml);
                            var featureMemberElement = xmlDocument.DocumentElement;
                            string el = "";

                            // el ends as the qualified name of the member's last child element. It
                            // is used only for the name filter and the 11004 message; Create
                            // examines every child.
                            foreach (var childNode in featureMemberElement.ChildNodes.OfType<XmlElement>()) el = childNode.Name;

                            HashSet<string> featureNames_;
                            if (featureNames != null)
                                featureNames_ = new HashSet<string>(featureNames);
                            else
                                featureNames_ = new HashSet<string>();

                            // A null featureNames admits every member. A non-null list admits only
                            // the qualified names it holds, so an empty list admits none.
                            if (featureNames == null || 
                                (featureNames != null && featureNames_.Contains(el)))
                            {
                                var fm = Create(featureMemberElement);
                                if (fm != null)
                                {
                                    // importMode is passed on to the collection's Add. Counter
                                    // advances only for created objects, so it can end below Count
                                    // when some members fail in Create.
                                    featureCollection.Add(fm, importMode);
                                    ProgressEventArgsProperty.Count = count;
                                    ProgressEventArgsProperty.Counter = ++i;
                                    ProgressEventArgsProperty.CurrentFeature = fm;


                                    FeatureReaded.Fire(this, ProgressEventArgsProperty);
                                }
                                else
                                {
                                    // A member with no recognised child records error 11004 at
                                    // collection level, with the Manager as the faulty object and
                                    // el as the value.
                                    featureCollection.Bledy.Add(new Blad(11004, this, "featureCollection", el, KategoriaBledu.nieznanyAtrybut, WagaBledu.krytyczny, "Nieprawidłowa nazwa klasy obiektów"));
                                    if (!noLog)
                                        log.WriteLine("Nieprawidłowa nazwa klasy obiektów: " + el);
                                }

                            }
                        }
                        xmlReader.Close();
                        xmlStreamReader.Close();
                    }
                }

                // Relations are resolved only after every object has been added, because targets
                // are looked up by Id in the finished collection.
                if (!importMode)
                {
                    if (!noLog)
                        log.Write("Rozwiązywanie relacji... ");

                    ResolveRelations();

                    if (!noLog)
                        log.WriteLine("OK");
                }

                // Handlers see the loaded objects but not yet the errors that the check below
                // adds.
                FileLoaded.Fire(this);
                if (!noLog)
                    log.WriteLine("Wczytano " + i + " obiektów.");

                // Without checkForErrors, bledy gets only the collection-level errors, so 11003
                // errors held in each object's Bledy stay out of the flat list.
                if (checkForErrors)
                    CheckForErrors();
                else
                {
                    bledy.Clear();
                    bledy.AddRange(featureCollection.bledy);
                }

                if (!noLog)
                {
                    // Errors are counted by weight, and code 0 is counted separately as a
                    // validation error, so one XSD error adds both to KRYTYCZNE or NIEKRYTYCZNE
                    // and to WALIDACJI.
                    int bledyXML = 0;
                    int bledyKrytyczne = 0;
                    int bledyNieKrytyczne = 0;
                    foreach (Blad blad in bledy)
                    {
                        if (blad.WagaBledu == WagaBledu.krytyczny)
                            bledyKrytyczne++;
                        else if (blad.WagaBledu == WagaBledu.niekrytyczny)
                            bledyNieKrytyczne++;
                        if (blad.NrBledu == 0)
                            bledyXML++;
                    }

                    if (validateXSD || checkForErrors)
                    {
                        log.WriteLine(Environment.NewLine + "BŁĘDY: ");

                        if (validateXSD)
                            log.WriteLine("WALIDACJI: " + bledyXML);

                        if (checkForErrors)
                        {
                            log.WriteLine("KRYTYCZNE: " + bledyKrytyczne);
                            log.WriteLine("NIEKRYTYCZNE: " + bledyNieKrytyczne);
                        }
                        log.WriteLine();
                    }
                }

                // Baza is recomputed from the whole collection, including objects that were
                // already there before this load.
                SprawdzTypBazy();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the GML text by hand: a fixed header with namespace declarations, an optional
        /// boundedBy, then each object's XML. listaObrebow narrows the output to objects gathered
        /// around the listed obreb ids, and featureNames narrows it further by prefixed class name.
        /// Without fileName, the path last set by Load or Open is overwritten.
        /// </summary>
        public void Save(string fileName = null, List<string> featureNames = null, List<string> listaObrebow = null, bool migrateMode = false)
        {
            var writeFeatureCollection = featureCollection;
            if (listaObrebow != null && listaObrebow.Count > 0) 
                writeFeatureCollection = GetFeatures(listaObrebow);

            if (string.IsNullOrEmpty(fileName)) 
                fileName = this.fileName;

            // Baza is computed from the whole collection, not the filtered one, so the
            // declarations cover every domain in memory even when only some objects are written.
            SprawdzTypBazy();

            using (var xmlWriter = new StreamWriter(fileName))
            {
                xmlWriter.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
                // The prefixes written here are fixed (egb, bt, ges, bdz, os, rcw) and do not
                // follow the prefixes of the file that was read. Each domain namespace is declared
                // only when its Baza flag is set.
                xmlWriter.Write(@"<gml:FeatureCollection " +
             @"xmlns:gss=""http://www.isotc211.org/2005/gss"" " +
             @"xmlns:bt=""urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0"" " +
             @"xmlns:gts=""http://www.isotc211.org/2005/gts"" " +
             @"xmlns:gsr=""http://www.isotc211.org/2005/gsr"" " +
             @"xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" " +
             @"xmlns:gco=""http://www.isotc211.org/2005/gco"" " +
             @"xmlns:gmd=""http://www.isotc211.org/2005/gmd"" " +
             @"xmlns:xlink=""http://www.w3.org/1999/xlink"" " +
             @"xmlns:gml=""http://www.opengis.net/gml/3.2"" " +

             (baza.HasFlag(BT_Baza.EGiB) ? @"xmlns:egb=""urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0"" " : "") +

             (baza.HasFlag(BT_Baza.GESUT) ? @"xmlns:ges=""urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0"" " : "") +

             (baza.HasFlag(BT_Baza.BDOT500) ? @"xmlns:bdz =""urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0"" " : "") +

             (baza.HasFlag(BT_Baza.BDSOG) ? @"xmlns:os =""urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0"" " : "") +

             (baza.HasFlag(BT_Baza.RCiWN) ? @"xmlns:rcw=""urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0"" " : ""));

                // A filtered collection from GetFeatures(listaObrebow) carries only GmlId. Its
                // schemaLocation and boundedBy therefore come from the new collection, not the
                // loaded one.
                xmlWriter.WriteLine(@"gml:id=""" + writeFeatureCollection.GmlId + @""" xsi:schemaLocation=""" +
                  writeFeatureCollection.SchemaLocation + @""" >");
                var xmlDocument = new XmlDocument();
                if (writeFeatureCollection.BoundedBy != null)
                {
                    xmlWriter.WriteLine("<gml:boundedBy>");
                    xmlWriter.WriteLine(writeFeatureCollection.BoundedBy.ToXml(xmlDocument, false).ToXml());
                    xmlWriter.WriteLine("</gml:boundedBy>");
                }

                int f = 0;
                // The progress total counts the whole in-memory collection with the same name
                // filter, so with listaObrebow it can exceed the number of objects written.
                var count = GetFeatureCount(featureNames);

                string featureMemberType;
                foreach (var featureMember in writeFeatureCollection.Values)
                {
                    // Each type name gets its domain prefix: EGB_Budynek becomes
                    // 'egb:EGB_Budynek', KR_Opis becomes 'bt:KR_Opis' and OS_OperatTech becomes
                    // 'os:OS_OperatTech'. Entries in featureNames must use this form. A name with
                    // none of these starts stays bare.
                    featureMemberType = featureMember.GetType().Name;

                    if (featureMemberType.StartsWith("EGB_"))
                        featureMemberType = "egb:" + featureMemberType;
                    if (featureMemberType.StartsWith("BT_") || featureMemberType.StartsWith("KR_"))
                        featureMemberType = "bt:" + featureMemberType;
                    if (featureMemberType.StartsWith("GES_"))
                        featureMemberType = "ges:" + featureMemberType;
                    if (featureMemberType.StartsWith("BDZ_"))
                        featureMemberType = "bdz:" + featureMemberType;
                    if (featureMemberType.StartsWith("OS_"))
                        featureMemberType = "os:" + featureMemberType;
                    if (featureMemberType.StartsWith("RCW_"))
                        featureMemberType = "rcw:" + featureMemberType;

                    if (featureNames == null ||
                        (featureNames != null && featureNames.Contains(featureMemberType)))
                    {
                        // Each object writes itself into the shared xmlDocument, and migrateMode
                        // is passed through.
                        xmlWriter.WriteLine(featureMember.ToXml(xmlDocument, migrateMode).ToXml());
                        ProgressEventArgsProperty.Count = count;
                        ProgressEventArgsProperty.Counter = ++f;
                        ProgressEventArgsProperty.CurrentFeature = featureMember;
                        FeatureSaved.Fire(this, ProgressEventArgsProperty);
                    }
                }

                xmlWriter.WriteLine("</gml:FeatureCollection>");
                xmlWriter.Flush();
                xmlWriter.Close();
            }
        }
        
        /// <summary>
        /// Builds the whole collection as an in-memory document: an XML declaration plus the
        /// collection element from featureCollection.ToXml. Unlike Save, it writes every object,
        /// and Baza is recomputed only when sprawdzTypBazy is true.
        /// </summary>
        public XmlDocument ToXml(bool sprawdzTypBazy = false)
        {
            if (sprawdzTypBazy)
                SprawdzTypBazy();

            var doc = new XmlDocument();
            var nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("gss", "http:// www.isotc211.org/2005/gss");
            nsmgr.AddNamespace("bt", "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0");
            nsmgr.AddNamespace("gts", "http:// www.isotc211.org/2005/gts");
            nsmgr.AddNamespace("gsr", "http:// www.isotc211.org/2005/gsr");
            nsmgr.AddNamespace("xsi", "http:// www.w3.org/2001/XMLSchema-instance");
            nsmgr.AddNamespace("gco", "http:// www.isotc211.org/2005/gco");
            nsmgr.AddNamespace("gmd", "http:// www.isotc211.org/2005/gmd");
            nsmgr.AddNamespace("xlink", "http:// www.w3.org/1999/xlink");
            nsmgr.AddNamespace("gml", "http:// www.opengis.net/gml/3.2");
            if (Baza.HasFlag(BT_Baza.EGiB))
                nsmgr.AddNamespace("egb", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            if (Baza.HasFlag(BT_Baza.GESUT))
            {
                nsmgr.AddNamespace("ges", "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0");
            }
            if (Baza.HasFlag(BT_Baza.BDOT500))
            {
                nsmgr.AddNamespace("bdz", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            }
            nsmgr.AddNamespace("mua", "urn:talbedex:specyfikacje:gmlas:ewidencjaMiejscowosciUlicAdresow:1.0");
            if (Baza.HasFlag(BT_Baza.PRG))
                nsmgr.AddNamespace("prg", "urn:talbedex:specyfikacje:gmlas:panstwowyRejestrGranic:1.0");
            if (Baza.HasFlag(BT_Baza.PRNG))
                nsmgr.AddNamespace("rng", "urn:talbedex:specyfikacje:gmlas:panstwowyRejestrNazwGeograficznych:1.0");
            if (Baza.HasFlag(BT_Baza.BDSOG))
                nsmgr.AddNamespace("os", "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0");

            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "UTF-8", null));
            doc.AppendChild(featureCollection.ToXml(doc, false));

            return doc;
        }

        /// <summary>
        /// Empties the log, the collection, the error list and the file name. Baza, the Xmlns
        /// prefixes and the remembered check results stay until the next SprawdzTypBazy, read or
        /// CheckForErrors.
        /// </summary>
        public void New()
        {
            log.Clear();
            featureCollection.Clear();
            bledy.Clear();
            fileName = "";
        }

        /// <summary>
        /// Adds the object without resolving its relations; call ResolveRelations afterwards to
        /// fill its links.
        /// </summary>
        public void AddFeature(FeatureMember featureMember)
        {
            featureCollection.Add(featureMember);
        }

        public void AddFeatures(params FeatureMember[] features)
        {
            foreach (FeatureMember featureMember in features)
            {
                AddFeature(featureMember);
            }
        }

        /// <summary>
        /// Removes by Id only. References and relation lists in other objects that point at the
        /// removed object are not touched here.
        /// </summary>
        public void RemoveFeature(FeatureMember featureMember)
        {
            featureCollection.Remove(featureMember.Id);
        }

        public FeatureMember GetFeatureMember(string id)
        {
            return (FeatureMember)featureCollection[id];
        }
        
        /// <summary>
        /// Returns the live collection, so changes made through it affect this Manager.
        /// </summary>
        public FeatureCollection GetFeatures()
        {
            return featureCollection;
        }

        /// <summary>
        /// For each current EGB_JednostkaEwidencyjna, gathers the current obreb objects linked to
        /// it. For each obreb whose Id is listed, it adds every object that points into that obreb,
        /// directly or through chains of incoming links, and adds the unit itself once. Of the
        /// loaded collection's own attributes, only GmlId is copied.
        /// </summary>
        public FeatureCollection GetFeatures(List<string> listaObrebow)
        {
            var writeFeatureCollection_ = new FeatureCollection();
            var wojewodztwa = GetFeatures<EGB_JednostkaEwidencyjna>();
            foreach (EGB_JednostkaEwidencyjna wojewodztwo in wojewodztwa.Values)
            {
                var powiaty = GetFeatures<EGB_ObrebEwidencyjny>(wojewodztwo);
                foreach (EGB_ObrebEwidencyjny powiat in powiaty.Values)
                {
                    if (listaObrebow.Contains(powiat.Id))
                    {
                        var features = GetFeatures<FeatureMember>(powiat);
                        writeFeatureCollection_.AddRange(features);
                        if (!writeFeatureCollection_.ContainsKey(wojewodztwo.Id))
                            writeFeatureCollection_.Add(wojewodztwo);
                    }
                }
            }
            writeFeatureCollection_.GmlId = featureCollection.GmlId;
            return writeFeatureCollection_;
        }

        /// <summary>
        /// Filters by class. With aktualne true, versioned objects marked Archiwalny are left out;
        /// unversioned objects always pass.
        /// </summary>
        public FeatureCollection GetFeatures<T>(bool aktualne = true) where T : FeatureMember
        {
            var writeFeatureCollection_ = new FeatureCollection();
            foreach (DictionaryEntry kvp in featureCollection)
            {
                var feature = (FeatureMember)kvp.Value;
                if (feature is T)
                {
                    if (feature is IObiektWersjonowany obiektWersjonowany)
                    {
                        if (!aktualne || (aktualne && !obiektWersjonowany.Archiwalny))
                            writeFeatureCollection_.Add(feature);
                    }
                    else
                    {
                        writeFeatureCollection_.Add(feature);
                    }
                }
            }
            return writeFeatureCollection_;
        }

        /// <summary>
        /// Starts a depth-first walk along IncomingRelations with an empty visited set.
        /// </summary>
        private void GetPointingObjectsFrom<T>(FeatureMember featureMember, FeatureCollection featureCollection, bool aktualne = true) where T : FeatureMember
        {
            GetPointingObjectsFrom<T>(featureMember, featureCollection, aktualne, new HashSet<FeatureMember>());
        }

        /// <summary>
        /// Collects every T that reaches featureMember through a chain of references, and the
        /// visited set stops cycles and repeat visits. The Archiwalny test applies to the object
        /// being expanded: with aktualne true, an archival object is still added if it is a T, but
        /// its referrers are not followed. Example: parcel P points at unit J and building B points
        /// at P. Starting from J with T = EGB_Budynek visits J, P and B, and adds only B.
        /// </summary>
        private void GetPointingObjectsFrom<T>(FeatureMember featureMember, FeatureCollection featureCollection, bool aktualne, HashSet<FeatureMember> odwiedzone) where T : FeatureMember
        {
            if (featureMember == null || !odwiedzone.Add(featureMember))
                return;
            if (featureMember is T)
            {
                if (!featureCollection.ContainsValue((T)featureMember))
                    featureCollection.Add(featureMember);
            }
            foreach (var incomingRelation in featureMember.IncomingRelations)
            {
                if (featureMember is IObiektWersjonowany _obiektWersjonowany)
                {
                    if (!aktualne || (aktualne && !_obiektWersjonowany.Archiwalny))
                        GetPointingObjectsFrom<T>(incomingRelation, featureCollection, aktualne, odwiedzone);
                }
                else
                {
                    GetPointingObjectsFrom<T>(incomingRelation, featureCollection, aktualne, odwiedzone);
                }
            }
        }


        /// <summary>
        /// Walks OutgoingRelations depth-first, adding T objects, and keeps no visited set. For a
        /// versioned object that passes the Archiwalny test, each target is explored with
        /// GetPointingObjectsFrom, that is, by incoming links from then on. The targets of an
        /// archival object are not followed when aktualne is true.
        /// </summary>
        private void GetPointingObjectsTo<T>(FeatureMember featureMember, FeatureCollection featureCollection, bool aktualne = true) where T : FeatureMember
        {
            if (featureMember == null)
                return;
            if (featureMember is T)
            {
                if (!featureCollection.ContainsValue((T)featureMember))
                    featureCollection.Add(featureMember);
            }
            foreach (var outgoingRelation in featureMember.OutgoingRelations)
            {
                if (featureMember is IObiektWersjonowany obiektWersjonowany)
                {
                    if (!aktualne || (aktualne && !obiektWersjonowany.Archiwalny))
                        GetPointingObjectsFrom<T>(outgoingRelation, featureCollection, aktualne);
                }
                else
                {
                    GetPointingObjectsTo<T>(outgoingRelation, featureCollection, aktualne);
                }
            }
        }

        /// <summary>
        /// First collects the T objects found by walking incoming links from featureMember, then
        /// widens the result in passes. In each pass, any T in the whole collection that is not yet
        /// included but has an incoming link from an included object is added. A pass that meets
        /// any such candidate sets endLoop, so passes repeat until one meets none. The Archiwalny
        /// test here checks the starting object, not the candidate.
        /// </summary>
        public FeatureCollection GetFeatures<T>(FeatureMember featureMember, bool aktualne = true) where T : FeatureMember
        {
            var writeFeatureCollection_ = new FeatureCollection();

            GetPointingObjectsFrom<T>(featureMember, writeFeatureCollection_, aktualne);

            var obrebyEwidencyjne = FeatureCollection.GetFeatures<EGB_ObrebEwidencyjny>();

            var endLoop = true;
            while (endLoop)
            {
                endLoop = false;
                foreach (var feature in featureCollection.Values)
                {
                    if (feature is T)
                    {
                        foreach (var incomingRelation in feature.IncomingRelations)
                        {
                            if (writeFeatureCollection_.ContainsValue(incomingRelation) && !writeFeatureCollection_.ContainsValue(feature))
                            {
                                if (featureMember is IObiektWersjonowany _obiektWersjonowany)
                                {
                                    if (!aktualne || (aktualne && !_obiektWersjonowany.Archiwalny))
                                        writeFeatureCollection_.Add(feature);
                                }
                                else
                                {
                                    writeFeatureCollection_.Add(feature);
                                }
                                endLoop = true;
                            }
                        }
                    }
                }
            }
            return writeFeatureCollection_;
        }

        /// <summary>
        /// Selects T objects that have a geometry whose bounding box overlaps bound, edges
        /// included; for example, bound (0,0)-(10,10) and a box (10,5)-(20,8) overlap at x = 10.
        /// Add is called once per overlapping geometry, so an object with several matching
        /// geometries reaches Add more than once.
        /// </summary>
        public FeatureCollection GetFeatures<T>(Envelope bound, bool aktualne = true) where T : IGeom
        {
            var writeFeatureCollection_ = new FeatureCollection();
            foreach (var feature in featureCollection.Values)
            {
                if (feature is IGeom geomFeature && feature is T)
                {
                    foreach (var geometry in geomFeature.Geom)
                    {
                        if (bound.UpperCorner.X >= geometry.Bound.LowerCorner.X && bound.UpperCorner.Y >= geometry.Bound.LowerCorner.Y &&
                            bound.LowerCorner.X <= geometry.Bound.UpperCorner.X && bound.LowerCorner.Y <= geometry.Bound.UpperCorner.Y)
                        {
                            if (feature is IObiektWersjonowany _obiektWersjonowany)
                            {
                                if (!aktualne || (aktualne && !_obiektWersjonowany.Archiwalny))
                                    writeFeatureCollection_.Add(feature);
                            }
                            else
                            {
                                writeFeatureCollection_.Add(feature);
                            }
                        }
                    }
                }

            }
            return writeFeatureCollection_;
        }

        /// <summary>
        /// Assembles the package around one JRG. It holds the parcels found from the JRG through
        /// incoming-link chains and further parcels found the same way from their boundary points.
        /// It adds buildings that point at any of these parcels and contours whose boxes overlap a
        /// parcel box. It also adds the sheet, obreb and unit of one parcel, and the addresses and
        /// boundary points of the buildings and parcels.
        /// </summary>
        public FeatureCollection GetFeatureMembers(EGB_JednostkaRejestrowaGruntow jrg)
        {
            var writeFeatureCollection_ = new FeatureCollection();

            var egbDzialkaEwidencyjna = GetFeatures<EGB_DzialkaEwidencyjna>(jrg, true);

            foreach (EGB_DzialkaEwidencyjna egbDzialkaEwidencyjna_ in egbDzialkaEwidencyjna.Values)
            {
                writeFeatureCollection_.Add(egbDzialkaEwidencyjna_);
            }

            var punktyGraniczne = new FeatureCollection();
            foreach (EGB_DzialkaEwidencyjna dzialka in egbDzialkaEwidencyjna.Values)
            {
                // For each boundary point, parcels that reach the point through incoming-link
                // chains are collected, which includes the parcels listing it as a boundary point.
                // New ones go both into the result and into the parcel set that the later steps
                // iterate.
                foreach (var punktGraniczny in dzialka.PunktGranicyDzialki)
                    punktyGraniczne.AddRange(GetFeatures<EGB_DzialkaEwidencyjna>(punktGraniczny, true));
            }

            foreach (EGB_DzialkaEwidencyjna egbDzialkaEwidencyjna_ in punktyGraniczne.Values)
            {
                if (!writeFeatureCollection_.Contains(egbDzialkaEwidencyjna_))
                {
                    writeFeatureCollection_.Add(egbDzialkaEwidencyjna_);
                    egbDzialkaEwidencyjna.Add(egbDzialkaEwidencyjna_);
                }
            }


            foreach (EGB_DzialkaEwidencyjna egbDzialkaEwidencyjna_ in egbDzialkaEwidencyjna.Values)
            {
                var egbBudynek = GetFeatures<EGB_Budynek>(egbDzialkaEwidencyjna_, true);
                foreach (EGB_Budynek egbBudynek_ in egbBudynek.Values)
                {
                    if (!writeFeatureCollection_.Contains(egbBudynek_))
                        writeFeatureCollection_.Add(egbBudynek_);
                }
            }

            var konturyKlasyfikacyjne = new FeatureCollection();

            foreach (EGB_DzialkaEwidencyjna egbDzialkaEwidencyjna_ in egbDzialkaEwidencyjna.Values)
            {
                foreach (var geom in egbDzialkaEwidencyjna_.Geom)
                {
                    // Matching uses bounding boxes only, so a contour near a corner of the
                    // parcel's box can be included without sharing any area with the parcel.
                    konturyKlasyfikacyjne.AddRange(GetFeatures<EGB_KonturKlasyfikacyjny>(geom.Bound, true));
                }
            }

            foreach (EGB_KonturKlasyfikacyjny egbKonturKlasyfikacyjny in konturyKlasyfikacyjne.Values)
            {
                if (!writeFeatureCollection_.Contains(egbKonturKlasyfikacyjny))
                    writeFeatureCollection_.Add(egbKonturKlasyfikacyjny);
            }

            var konturyUzytkuGruntowego = new FeatureCollection();

            foreach (EGB_DzialkaEwidencyjna egbDzialkaEwidencyjna_ in egbDzialkaEwidencyjna.Values)
            {
                foreach (var geom in egbDzialkaEwidencyjna_.Geom)
                {
                    konturyUzytkuGruntowego.AddRange(GetFeatures<EGB_KonturUzytkuGruntowego>(geom.Bound, true));
                }
            }

            foreach (EGB_KonturUzytkuGruntowego egbKonturUzytkuGruntowego in konturyUzytkuGruntowego.Values)
            {
                if (!writeFeatureCollection_.Contains(egbKonturUzytkuGruntowego))
                    writeFeatureCollection_.Add(egbKonturUzytkuGruntowego);
            }


            // Only the parcel that First returns decides the obreb. The obreb of its sheet is
            // taken first, and a direct LokalizacjaDzialki2 overrides it.
            var feature = egbDzialkaEwidencyjna.First<EGB_DzialkaEwidencyjna>(null);
            EGB_ObrebEwidencyjny obreb = null;

            if (feature != null && feature.LokalizacjaDzialki1 != null && feature.LokalizacjaDzialki1.LokalizacjaArkusza != null)
            {
                obreb = feature.LokalizacjaDzialki1.LokalizacjaArkusza;
                writeFeatureCollection_.Add(feature.LokalizacjaDzialki1);
            }
            if (feature != null && feature.LokalizacjaDzialki2 != null)
                obreb = feature.LokalizacjaDzialki2;
            if (obreb != null)
                writeFeatureCollection_.Add(obreb);
            if (obreb != null && obreb.LokalizacjaObrebu != null)
                writeFeatureCollection_.Add(obreb.LokalizacjaObrebu);

            var adresy = new FeatureCollection();
            foreach (var featureMember in writeFeatureCollection_.Values)
            {
                if (featureMember is EGB_Budynek budynek) 
                    if (budynek.AdresBudynku != null)
                    {
                        foreach (var adr in budynek.AdresBudynku)
                            adresy.Add(adr);
                    }
            }

            // Building addresses are gathered after the building steps, so they cover every
            // building added above.
            writeFeatureCollection_.AddRange(adresy);

            foreach (EGB_DzialkaEwidencyjna dzialka in egbDzialkaEwidencyjna.Values)
                if (dzialka.AdresDzialki != null)
                {
                    foreach (var adr in dzialka.AdresDzialki)
                        writeFeatureCollection_.Add(adr);
                }

            foreach (EGB_DzialkaEwidencyjna dzialka in egbDzialkaEwidencyjna.Values)
                if (dzialka.PunktGranicyDzialki != null)
                {
                    foreach (var pkt in dzialka.PunktGranicyDzialki)
                        if (pkt != null)
                            writeFeatureCollection_.Add(pkt);
                }

            return writeFeatureCollection_;
        }

        /// <summary>
        /// Matches the runtime class name without a prefix, such as 'EGB_Budynek'. Pass
        /// StringComparison.OrdinalIgnoreCase to ignore case.
        /// </summary>
        public FeatureCollection GetFeatures(string name, StringComparison stringComparison = StringComparison.Ordinal)
        {
            var writeFeatureCollection_ = new FeatureCollection();
            foreach (var fm in featureCollection.Values)
                if (fm.GetType().Name.Equals(name, stringComparison))
                    writeFeatureCollection_.Add(fm);
            return writeFeatureCollection_;
        }

        /// <summary>
        /// Reads the whole file into an XmlDocument and builds a fresh featureCollection from it,
        /// with no XSD validation, filtering or error check, then resolves relations. Baza is not
        /// recomputed, so CreateBT sees the flags from before. Members of unknown classes are
        /// skipped without an error entry.
        /// </summary>
        public void Open(string fileName)
        {
            var xmlDocument = new XmlDocument();
            featureCollection = new FeatureCollection();
            this.fileName = fileName;

            try
            {
                xmlDocument.Load(fileName);
            }
            catch (Exception ex)
            {
                // The cleanup path runs only when the exception message contains this text. Any
                // other failure is rethrown with the original message appended and the original
                // exception as inner exception.
                if (ex.Message.Contains("jest nieprawidłowym znakiem"))
                {
                    using (var msstr = new MemoryStream())
                    {
                        using (var streamWriterTemp = new StreamWriter(msstr))
                        {
                            using (var streamReader = new StreamReader(fileName))
                            {
                                while (!streamReader.EndOfStream)
                                {
                                    var sw = streamReader.ReadLine();
                                    // Each line is copied with every listed character code
                                    // replaced by a space. The list covers 0 to 31 except 9, 10
                                    // and 13, plus 127. ReadLine drops the line ends and WriteLine
                                    // writes new ones.
                                    streamWriterTemp.WriteLine(sw.Replace(Convert.ToChar(0), ' ').Replace(Convert.ToChar(1), ' ').Replace(Convert.ToChar(2), ' ').Replace(Convert.ToChar(3), ' ').Replace(Convert.ToChar(4), ' ').Replace(Convert.ToChar(5), ' ')
                                        .Replace(Convert.ToChar(6), ' ').Replace(Convert.ToChar(7), ' ').Replace(Convert.ToChar(8), ' ').Replace(Convert.ToChar(11), ' ').Replace(Convert.ToChar(12), ' ').Replace(Convert.ToChar(14), ' ')
                                        .Replace(Convert.ToChar(15), ' ').Replace(Convert.ToChar(16), ' ').Replace(Convert.ToChar(17), ' ').Replace(Convert.ToChar(18), ' ').Replace(Convert.ToChar(19), ' ').Replace(Convert.ToChar(20), ' ')
                                        .Replace(Convert.ToChar(21), ' ').Replace(Convert.ToChar(26), ' ').Replace(Convert.ToChar(26), ' ').Replace(Convert.ToChar(27), ' ').Replace(Convert.ToChar(28), ' ').Replace(Convert.ToChar(29), ' ')
                                        .Replace(Convert.ToChar(30), ' ').Replace(Convert.ToChar(31), ' ').Replace(Convert.ToChar(22), ' ').Replace(Convert.ToChar(23), ' ').Replace(Convert.ToChar(24), ' ').Replace(Convert.ToChar(25), ' ')
                                        .Replace(Convert.ToChar(127), ' '));

                                }
                            }
                            streamWriterTemp.Flush();
                            msstr.Position = 0;
                            // The cleaned text is read back from the memory stream. If it still
                            // fails, the exception is not caught here and leaves Open.
                            xmlDocument.Load(msstr);
                        }
                    }

                }
                else
                    throw new Exception("Nieprawidłowy plik GML: " + ex.Message, ex);
            }

            var documentElement = xmlDocument.DocumentElement;
            featureCollection.GmlId = documentElement?.Attributes["gml:id"]?.Value;
            featureCollection.SchemaLocation = documentElement?.Attributes["xsi:schemaLocation"]?.Value;
            // Line breaks in schemaLocation become spaces, and one pass merges double spaces, so
            // 'a\r\nb' turns into 'a  b' and then into 'a b'.
            featureCollection.SchemaLocation = featureCollection.SchemaLocation?.Replace("\r", " ").Replace("\n", " ").Replace("  ", " ");

            Xmlns.bt = "";
            Xmlns.egb = "";
            Xmlns.bdz = "";
            Xmlns.ges = "";
            Xmlns.rcw = "";
            Xmlns.os = "";

            // Uses the same URN-to-prefix mapping as Load; Create compares element prefixes with
            // these values.
            foreach (XmlAttribute attribute in documentElement.Attributes)
            {
                if (attribute.Value == "urn:talbedex:specyfikacje:gmlas:modelPodstawowy:1.0")
                    Xmlns.bt = attribute.Name.Replace("xmlns:", "");
                if (attribute.Value == "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0")
                    Xmlns.egb = attribute.Name.Replace("xmlns:", "");
                if (attribute.Value == "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0")
                    Xmlns.bdz = attribute.Name.Replace("xmlns:", "");
                if (attribute.Value == "urn:talbedex:specyfikacje:gmlas:geodezyjnaEwidencjaSieciUzbrojeniaTerenu:1.0")
                    Xmlns.ges = attribute.Name.Replace("xmlns:", "");
                if (attribute.Value == "urn:talbedex:specyfikacje:gmlas:rejestrCenIWartosciNieruchomosci:1.0")
                    Xmlns.rcw = attribute.Name.Replace("xmlns:", "");
                if (attribute.Value == "urn:talbedex:specyfikacje:gmlas:osnowaGeodezyjna:1.0")
                    Xmlns.os = attribute.Name.Replace("xmlns:", "");
            }

            // FeatureMembers
            foreach (XmlElement nodeFeatureMember in documentElement.GetElementsByTagName("gml:featureMember"))
            {
                // GetElementsByTagName above matches the qualified name 'gml:featureMember' at any
                // depth, so the file must bind GML to the prefix gml.
                var featureMember = Create(nodeFeatureMember);
                if (featureMember != null)
                    featureCollection.Add(featureMember);
            }

            // Relations are resolved once every member is in the fresh collection. Unlike Load, no
            // error check follows, so Bledy keeps its earlier content until CheckForErrors runs.
            ResolveRelations();
        }
    }
}
