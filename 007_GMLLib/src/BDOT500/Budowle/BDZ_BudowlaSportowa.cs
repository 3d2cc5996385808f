/*
 * Models a sports or recreation structure of the BDOT500 model as an extension of
 * BDZ_ObiektBDOT500, adding a surface geometry, a structure kind and a roofing kind that has its
 * own nil reason. An object is built from arguments or from a GML element, and the matching
 * children of that element fill these fields. CheckConstraints adds the base errors, the surface's
 * own errors and three local rules, the last of which requires roofing for pools and tennis
 * courts. ToXml reuses and renames the base element, then appends the local attributes, writing
 * roofing only when it has a value.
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
    /// 6.2.2 Obiekt BDZ_BudowlaSportowa to obiekt architektury o charakterze rekreacyjno-sportowym, taki jak boisko, stadion lub hala sportowa
    /// </summary>
    public class BDZ_BudowlaSportowa : BDZ_ObiektBDOT500, IGeom
    {
        /// <summary>
        /// Geometria obiektu BDZ_BudowlaSportowa.
        /// Stereotyp «fakultatywne»
        /// </summary>
        private GM_Surface geometria;
        /// <summary>
        /// Builds a new collection on every read, holding the surface, or nothing when geometria is
        /// null.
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
        /// Geometria obiektu BDZ_BudowlaSportowa.
        /// Stereotyp «fakultatywne»
        /// </summary>
        public GM_Surface Geometria
        {
            get { return geometria; }
            set { geometria = value; }
        }

              

        /// <summary>
        /// Rodzaj budowli sportowej lub rekreacyjnej stanowiącej pojedynczy obiekt lub część obszaru sportu i rekreacji
        /// Stereotyp «fakultatywne»
        /// </summary>
        private BDZ_RodzajBudSport? rodzajBudSport;

        /// <summary>
        /// Rodzaj budowli sportowej lub rekreacyjnej stanowiącej pojedynczy obiekt lub część obszaru sportu i rekreacji
        /// Stereotyp «fakultatywne»
        /// </summary>
        public BDZ_RodzajBudSport? RodzajBudSport
        {
            get { return rodzajBudSport; }
            set { rodzajBudSport = value; }
        }

        
        
        /// <summary>
        /// Rodzaj zadaszenia budowli sportowej lub rekreacyjnej
        /// Stereotyp «fakultatywne»
        /// </summary>
        private BDZ_RodzajZadasz? rodzajZadaszenia;

        /// <summary>
        /// Rodzaj zadaszenia budowli sportowej lub rekreacyjnej
        /// Stereotyp «fakultatywne»
        /// </summary>
        public BDZ_RodzajZadasz? RodzajZadaszenia
        {
            get { return rodzajZadaszenia; }
            set { rodzajZadaszenia = value; }
        }

        /// <summary>
        /// Holds the nil reason for rodzajZadaszenia, filled by the XML parser and written by ToXml
        /// only together with a non-null roofing value.
        /// </summary>
        private NilReason? rodzajZadaszenia_nilReason;

        public NilReason? RodzajZadaszenia_nilReason
        {
            get { return rodzajZadaszenia_nilReason; }
            set { rodzajZadaszenia_nilReason = value; }
        }


        /// <summary>
        /// Konstruktor obiektu BDZ_BudowlaSportowa.
        /// </summary>
        public BDZ_BudowlaSportowa(string gmlId, Identifier identifier, 
            BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo,             
            GM_Surface geometria, BDZ_RodzajBudSport? rodzajBudSport, BDZ_RodzajZadasz? rodzajZadaszenia = null, NilReason? rodzajZadaszenia_nilReason = null,
            DateTime? dataPomiaru = null,
            NilReason? dataPomiaru_nilReason = null,
            DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.rodzajBudSport = rodzajBudSport;            
            this.rodzajZadaszenia_nilReason = rodzajZadaszenia_nilReason;
            // Both values are stored as given. A nil reason with no roofing value is kept, but it
            // does not satisfy CheckErrorZadaszenie and does not reach the XML output.
            this.rodzajZadaszenia = rodzajZadaszenia;
        }

       /// <summary>
       /// Runs after the base constructor and matches children by local name, ignoring any prefix.
       /// </summary>
       public BDZ_BudowlaSportowa(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    // These names are accepted without action, so the default branch does not
                    // report them.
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
                        // Every child of geometria is parsed as a surface and overwrites the
                        // field, so the last child is kept.
                        foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(child, ref nilReason, ref bledy);
                        break;
                    case "rodzajBudSport":
                        // The kind uses the local nilReason, whose value is not kept afterwards.
                        rodzajBudSport = element.GetEnumByNameFromXml<BDZ_RodzajBudSport>(ref nilReason, ref bledy, 403001, this, "rodzajBudSport");
                        break;
                    case "rodzajZadaszenia":
                        // Roofing is read with the rodzajZadaszenia_nilReason field passed by
                        // reference, so whatever the helper writes to it stays on the object.
                        // Errors for this attribute carry code 403002.
                        rodzajZadaszenia = element.GetEnumByNameFromXml<BDZ_RodzajZadasz>(ref rodzajZadaszenia_nilReason, ref bledy, 403002, this, "rodzajZadaszenia");
                        break;
                    default:
                        // Any other child name records 403000 with the element's qualified name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(403000), obiekt: this, klasa: "BDZ_BudowlaSportowa", atrybut: element.Name));
                        break;
                }
            }
        }


        #region CheckConstraints       
        /// <summary>
        /// Sprawdzenie BDZ_BudowlaSportowa
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors come in this order: base, surface checks when a surface exists, missing
            // geometry 403003, missing kind 403004, then the roofing rule 403005. Each helper
            // returns its error and adds it only when a list is passed.
            List<Blad> result = new List<Blad>();
            result.AddRange(base.CheckConstraints(xml));
            if (geometria != null)
                result.AddRange(geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(result);
            CheckErrorPustyRodzajBudSport(result);
            CheckErrorZadaszenie(result);
            return result;
        }
        protected Blad CheckErrorZadaszenie(IList<Blad> bledy = null)
        {
            Blad result = null;
            // Pools (basen) and tennis courts (kortTenisowy) need a roofing value, and the nil
            // reason is not consulted. Example: basen with rodzajZadaszenia null and a nil reason
            // set still gives 403005. Any other kind, or a null kind, skips this rule.
            if (rodzajBudSport != null && (rodzajBudSport == BDZ_RodzajBudSport.basen || rodzajBudSport == BDZ_RodzajBudSport.kortTenisowy) && rodzajZadaszenia == null)
            {
                result = new Blad(KatalogBledow.BladKatalogowy(403005), obiekt: this, atrybut: "rodzajZadaszenia", wartosc: "");
                bledy?.Add(result);
            }
            return result;
        }

        protected Blad CheckErrorPustyRodzajBudSport(IList<Blad> bledy = null)
        {
            Blad result = null;
            // A null kind is reported as 403004.
            if (rodzajBudSport == null)
            {
                result = new Blad(KatalogBledow.BladKatalogowy(403004), obiekt: this, atrybut: "rodzajBudSport", wartosc: "");
                bledy?.Add(result);
            }
            return result;
        }
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad result = null;
            // A null surface is reported as 403003.
            if (geometria == null)
            {
                result = new Blad(KatalogBledow.BladKatalogowy(403003), obiekt: this, atrybut: "geometria", wartosc: "");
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
            XmlElement rootElement = base.ToXml(xmlDocument, migrateMode);
            // The first descendant tagged bdz:BDZ_ObiektBDOT500 becomes this object's element, and
            // the node returned by RenameNode receives the appends below.
            XmlElement element = (XmlElement)rootElement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            element = element.RenameNode("bdz:BDZ_BudowlaSportowa", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            // Geometry is appended first, then the kind's dictionary name.
            element.AppendXmlElement("bdz:geometria", geometria);
            element.AppendXmlElement("bdz:rodzajBudSport", Dictionaries.GetName(rodzajBudSport));
            // The roofing element is written only when a value exists and carries the nil reason
            // along with it, so a nil reason on its own produces no element.
            if (rodzajZadaszenia != null)
                element.AppendXmlElement("bdz:rodzajZadaszenia", Dictionaries.GetName(rodzajZadaszenia), nilReason: rodzajZadaszenia_nilReason);

            return rootElement;
        }

    }
}
