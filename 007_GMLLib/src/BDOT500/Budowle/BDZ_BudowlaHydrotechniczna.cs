/*
 * Models a hydrotechnical structure of the BDOT500 topographic model as an extension of
 * BDZ_ObiektBDOT500, adding one optional geometry primitive and one optional structure kind. An
 * object is built either from arguments or from a GML element, and this class reads only the
 * geometria and rodzajBudHydro children of that element. CheckConstraints gathers into one list
 * the base errors, the geometry's own errors and three local rules: missing geometry, missing
 * kind, and a kind that does not match its geometry type. ToXml lets the base write the common
 * part, renames the resulting element to this class and appends the two local attributes.
 */
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using static GMLLib.Globals;

namespace GMLLib.BDOT500.Budowle
{
    /// <summary>
    /// 6.2.3 Obiekt BDZ_BudowlaHydrotechniczna to całość lub część liniowej budowli przeciwpowodziowej, portu, portu rybackiego, śluzy, jazu, progu wodnego, ostrogi, nabrzeża, zapory, zbiornika retencyjnego, piętrzenia wodnego, jazu, stopnia wodnego (w tym stopnia energetycznego), otwartego zbiornika wodnego, naturalnego lub sztucznego, przedłużającego się w kierunku pionowym, stanowiącego część obiektu o numerze BDOT10k: Ciek naturalny - rodzaj: rzeka (PTWP01), Zbiornik wodny (PTWP02), Rów (PTWP03) lub Kanał (PTWP04b) wraz z jej umocnieniami.
    /// </summary>
    public class BDZ_BudowlaHydrotechniczna : BDZ_ObiektBDOT500, IGeom
    {
        /// <summary>
        /// Geometria obiektu BDZ_BudowlaHydrotechniczna.
        /// Stereotyp «fakultatywne»
        /// </summary>
        private GM_Primitive geometria;
        /// <summary>
        /// Builds a new collection on every read, holding the primitive when geometria is set and
        /// nothing otherwise, so callers never receive null.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {                
                if (geometria != null)
                    return new GeometryCollection { geometria };
                else
                    return new GeometryCollection();
            }
        }
        public string Label
        {
            get
            {
                string label = "";
                return label;
            }
        }

        /// <summary>
        /// Geometria obiektu BDZ_BudowlaHydrotechniczna.
        /// Stereotyp «fakultatywne»
        /// </summary>
        public GM_Primitive Geometria
        {
            get { return geometria; }
            set { geometria = value; }
        }

        /// <summary>
        /// Rodzaj budowli hydrotechnicznej.
        /// Stereotyp «fakultatywne»
        /// </summary>
        private BDZ_RodzajBudHydro? rodzajBudHydro;

        /// <summary>
        /// Rodzaj budowli hydrotechnicznej.
        /// Stereotyp «fakultatywne»
        /// </summary>
        public BDZ_RodzajBudHydro? RodzajBudHydro
        {
            get { return rodzajBudHydro; }
            set { rodzajBudHydro = value; }
        }

        

        /// <summary>
        /// Konstruktor obiektu BDZ_BudowlaHydrotechniczna.
        /// </summary>
        
        public BDZ_BudowlaHydrotechniczna(string gmlId, Identifier identifier, 
            BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo,
            GM_Primitive geometria, BDZ_RodzajBudHydro? rodzajBudHydro,
            DateTime? dataPomiaru = null,
            NilReason? dataPomiaru_nilReason = null,
            DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {           
            // Both values are stored as given, null included; a missing value is reported later by
            // CheckConstraints, not here.
            this.geometria = geometria;            
            this.rodzajBudHydro = rodzajBudHydro;                        
        }
        

        /// <summary>
        /// Runs after the base constructor and matches children by local name, so any namespace
        /// prefix on a child is ignored.
        /// </summary>
        public BDZ_BudowlaHydrotechniczna(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil-reason slot is shared by the geometry and kind parsers, and its final value
            // is not stored on the object.
            NilReason? nilReason = null;            
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    // These names are accepted without action in this class, so the default branch
                    // does not report them as unknown.
                    case "identifier":                    
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":                    
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "dokument":
                    case "idMaterialu":
                    case "informacja":
                    case "dataPomiaru":
                    case "zrodlo":                                        
                    case "cyklZyciaObiektu":
                    case "rodzajPunkt":
                        break;

                    case "geometria":
                        // Each child element of geometria is passed to GM_Primitive.Create and
                        // overwrites the field, so when there are several children the last one is
                        // kept.
                        foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Primitive.Create(child, ref nilReason, ref bledy);
                        break;
                    case "rodzajBudHydro":
                        // Parsing problems for this attribute go to the shared bledy list, tagged
                        // with catalog code 401001 and the attribute name.
                        rodzajBudHydro = element.GetEnumByNameFromXml<BDZ_RodzajBudHydro>(ref nilReason, ref bledy, 401001, this, "rodzajBudHydro");
                        break;
                    default:
                        // Any other child name adds catalog error 401000 and records the qualified
                        // element name, prefix included, as the attribute.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(401000), obiekt: this, klasa: "BDZ_BudowlaHydrotechniczna", atrybut: element.Name));
                        break;
                }
            }
        }


        #region CheckConstraints
        /// <summary>
        /// Sprawdzenie BDZ_BudowlaHydrotechniczna
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors come in a fixed order: base errors, then the geometry's own checks when a
            // geometry exists, then missing geometry (401002), missing kind (401003) and the
            // kind/geometry-type rule (401004).
            List<Blad> result = new List<Blad>();
            result.AddRange(base.CheckConstraints(xml));
            if (geometria != null)
                result.AddRange(geometria.CheckConstraints(xml));
            // Each helper returns its error and adds it to the list only when a list is passed, so
            // one rule can also be checked on its own.
            CheckErrorPustaGeometria(result);
            CheckErrorPustyRodzajBudHydro(result);
            CheckErrorGeometria(result);
            return result;
        }



         /// <summary>
         /// Only some kinds restrict the geometry type. When either value is null the rule is
         /// skipped, because the empty cases have their own checks.
         /// </summary>
         protected Blad CheckErrorGeometria(IList<Blad> bledy = null)
        {
            Blad result = null;
            // Weirs (jazRuchomyLubZastawkaPietrzaca, jazStaly) and inna accept either a surface or
            // a curve, and any other primitive gives 401004. Example: jazStaly with a GM_Curve
            // passes.
            if (rodzajBudHydro != null && geometria != null && (rodzajBudHydro == BDZ_RodzajBudHydro.jazRuchomyLubZastawkaPietrzaca || rodzajBudHydro == BDZ_RodzajBudHydro.jazStaly || rodzajBudHydro == BDZ_RodzajBudHydro.inna) && (!(geometria is GM_Surface) && !(geometria is GM_Curve)))
                                  {
                                      result = new Blad(KatalogBledow.BladKatalogowy(401004), obiekt: this, atrybut: "rodzajBudHydro", wartosc: "");
                                      bledy?.Add(result);
                                  }   
            else if (rodzajBudHydro != null && geometria != null && (rodzajBudHydro == BDZ_RodzajBudHydro.sluza || rodzajBudHydro == BDZ_RodzajBudHydro.zapora) && (!(geometria is GM_Surface)))
                                  {
                                      result = new Blad(KatalogBledow.BladKatalogowy(401004), obiekt: this, atrybut: "rodzajBudHydro", wartosc: "");
                                      bledy?.Add(result);
                                  }           
            return result;
        }

        protected Blad CheckErrorPustyRodzajBudHydro(IList<Blad> bledy = null)
        {
            Blad result = null;
            // A null kind is reported as 401003 with an empty value.
            if (rodzajBudHydro == null)
            {
                result = new Blad(KatalogBledow.BladKatalogowy(401003), obiekt: this, atrybut: "rodzajBudHydro", wartosc: "");
                bledy?.Add(result);
            }
            return result;
        }
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad result = null;
            // A null geometry is reported as 401002 with an empty value.
            if (geometria == null)
            {
                result = new Blad(KatalogBledow.BladKatalogowy(401002), obiekt: this, atrybut: "geometria", wartosc: "");
                bledy?.Add(result);
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Konwersja do XML
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the shared content, and the first descendant tagged
            // bdz:BDZ_ObiektBDOT500 becomes this object's element.
            XmlElement rootElement = base.ToXml(xmlDocument, migrateMode);
            XmlElement element = (XmlElement)rootElement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            // The node returned by RenameNode is used from here on, so the appends below go to the
            // renamed element.
            element = element.RenameNode("bdz:BDZ_BudowlaHydrotechniczna", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            // Geometry and then the kind's dictionary name are appended after the content the base
            // wrote.
            element.AppendXmlElement("bdz:geometria", geometria);
            element.AppendXmlElement("bdz:rodzajBudHydro", Dictionaries.GetName(rodzajBudHydro));

            return rootElement;
        }

    }
}
