/*
 * Models an engineering structure of the BDOT500 model on top of BDZ_ObiektBDOT500, adding a
 * surface geometry, a structure kind, a construction material and a repeatable list of
 * communication kinds with its own nil reason. An instance comes from constructor arguments or
 * from a GML element, and only the matching children of that element fill these local fields.
 * CheckConstraints merges the base errors, the surface's own errors and three local rules, one of
 * which ties the communication list to the kladka kind. ToXml reuses the base element, renames it
 * and appends the local attributes, writing either one element per communication value or a single
 * nil element.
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
    /// 6.2.4 Obiekt BDZ_BudowlaInzynierska to budowla inżynierska, taka jak most, wiadukt, kładka lub tunel.
    /// </summary>
    public class BDZ_BudowlaInzynierska : BDZ_ObiektBDOT500, IGeom
    {

        /// <summary>
        /// Geometria obiektu BDZ_BudowlaInzynierska 
        /// Stereotyp «fakultatywne»
        /// </summary>      
        private GM_Surface geometria;
        /// <summary>
        /// Builds a new collection on every read, holding the surface alone, or nothing when
        /// geometria is null.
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
        /// Geometria obiektu BDZ_BudowlaInzynierska 
        /// Stereotyp «fakultatywne»
        /// </summary>
        public GM_Surface Geometria
        {
            get { return geometria; }
            set { geometria = value; }
        }   



        /// <summary>
        /// Rodzaj budowli inżynierskiej
        /// Stereotyp «fakultatywne»
        /// </summary>
        private BDZ_RodzajBudInz? rodzajBudInz;

        /// <summary>
        /// Rodzaj budowli inżynierskiej
        /// Stereotyp «fakultatywne»
        /// </summary>
        public BDZ_RodzajBudInz? RodzajBudInz
        {
            get { return rodzajBudInz; }
            set { rodzajBudInz = value; }
        }

        /// <summary>
        /// Rodzaj materiału, z którego wykonana jest część konstrukcyjna budowli inżynierskiej
        /// Stereotyp «fakultatywne»
        /// </summary>
        private BDZ_RodzajInzMat? rodzajMatKonstr;

        /// <summary>
        /// Rodzaj materiału, z którego wykonana jest część konstrukcyjna budowli inżynierskiej
        /// Stereotyp «fakultatywne»
        /// </summary>
        public BDZ_RodzajInzMat? RodzajMatKonstr
        {
            get { return rodzajMatKonstr; }
            set { rodzajMatKonstr = value; }
        }

        /// <summary>
        /// Rodzaj komunikacji, której służy budowla inżynierska
        /// Stereotyp «FC_CodeListDatatype»
        /// Stereotyp «fakultatywne»
        /// </summary>
        private List<BDZ_RodzKomun?> rodzajKomun = new List<BDZ_RodzKomun?>();

        /// <summary>
        /// Rodzaj komunikacji, której służy budowla inżynierska
        /// Stereotyp «FC_CodeListDatatype»
        /// Stereotyp «fakultatywne»
        /// </summary>
        public List<BDZ_RodzKomun?> RodzajKomun
        {
            get { return rodzajKomun; }
            set { rodzajKomun = value; }
        }
        /// <summary>
        /// The nil reason covers the whole rodzajKomun list and counts only when the list has no
        /// entries, both in CheckErrorRodzajKomun and in ToXml.
        /// </summary>
        private NilReason? rodzajKomun_nilReason;

        public NilReason? RodzajKomun_nilReason
        {
            get { return rodzajKomun_nilReason; }
            set { rodzajKomun_nilReason = value; }
        }


        /// <summary>
        /// Konstruktor obiektu BDZ_BudowlaInzynierska.
        /// </summary>
        public BDZ_BudowlaInzynierska(string gmlId, Identifier identifier, 
            BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo,
            GM_Surface geometria, BDZ_RodzajBudInz? rodzajBudInz, BDZ_RodzajInzMat? rodzajMatKonstr = null, List<BDZ_RodzKomun?> rodzajKomun = null, NilReason? rodzajKomun_nilReason = null,
            DateTime? dataPomiaru = null,
            NilReason? dataPomiaru_nilReason = null,
            DateTime? koniecObiekt = null, List<string> dokument = null, List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.rodzajBudInz = rodzajBudInz;
            this.rodzajMatKonstr = rodzajMatKonstr;
            this.rodzajKomun_nilReason = rodzajKomun_nilReason;
            // A null list argument is replaced by an empty one so that later Count and Add calls
            // work.
            this.rodzajKomun = rodzajKomun ?? new List<BDZ_RodzKomun?>();
        }

        /// <summary>
        /// Runs after the base constructor and matches children by local name. Each non-empty
        /// rodzajKomun element adds one entry to the list.
        /// </summary>
        public BDZ_BudowlaInzynierska(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (element.LocalName)
                {
                    // These names are accepted without action here, so they do not trigger the
                    // unknown-element error 402000.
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
                    case "rodzajBudInz":
                        // rodzajBudInz and rodzajMatKonstr share the local nilReason, whose value
                        // is not kept afterwards.
                        rodzajBudInz = element.GetEnumByNameFromXml<BDZ_RodzajBudInz>(ref nilReason, ref bledy, 402001, this, "rodzajBudInz");
                        break;
                    case "rodzajMatKonstr":
                        rodzajMatKonstr = element.GetEnumByNameFromXml<BDZ_RodzajInzMat>(ref nilReason, ref bledy, 402002, this, "rodzajMatKonstr");
                        break;
                    case "rodzajKomun":
                        // The text is read first, with rodzajKomun_nilReason passed by reference
                        // so the read can update the list's nil reason. Empty text adds no entry,
                        // and non-empty text adds the parsed value under code 402003. Example:
                        // three rodzajKomun elements, one of them empty, give two entries.
                        if (!string.IsNullOrEmpty(element.GetStringFromXml(ref rodzajKomun_nilReason, ref bledy)))
                            rodzajKomun.Add(element.GetEnumByNameFromXml<BDZ_RodzKomun>(ref rodzajKomun_nilReason, ref bledy, 402003, this, "rodzajKomun"));
                        break;
                    default:
                        // Any other child name records 402000 with the element's qualified name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(402000), obiekt: this, klasa: "BDZ_BudowlaInzynierska", atrybut: element.Name));
                        break;
                }
            }
        }


        #region CheckConstraints  
        /// <summary>
        /// Sprawdzenie BDZ_BudowlaInzynierska
        /// </summary>       
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors come in this order: base, surface checks when a surface exists, missing
            // geometry 402004, missing kind 402005, then the kladka communication rule 402006.
            // Each helper returns its error and adds it only when a list is passed.
            List<Blad> result = new List<Blad>();
            result.AddRange(base.CheckConstraints(xml));
            if (geometria != null)
                result.AddRange(geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(result);
            CheckErrorPustyRodzajBudInz(result);
            CheckErrorRodzajKomun(result);
            return result;
        }

        protected Blad CheckErrorRodzajKomun(IList<Blad> bledy = null)
        {
            Blad result = null;
            // Applies only to kladka, and fires when the list is null or empty and no nil reason
            // is set. Example: kladka with an empty list and a null rodzajKomun_nilReason gives
            // 402006, while setting a nil reason or adding one value clears it. The error is
            // recorded against rodzajBudInz.
            if (rodzajBudInz != null && rodzajBudInz == BDZ_RodzajBudInz.kladka && (rodzajKomun == null || rodzajKomun.Count == 0) && (rodzajKomun_nilReason == null))
            {
                result = new Blad(KatalogBledow.BladKatalogowy(402006), obiekt: this, atrybut: "rodzajBudInz", wartosc: "");
                bledy?.Add(result);
            }
            return result;
        }

        protected Blad CheckErrorPustyRodzajBudInz(IList<Blad> bledy = null)
        {
            Blad result = null;
            // A null kind is reported as 402005.
            if (rodzajBudInz == null)
            {
                result = new Blad(KatalogBledow.BladKatalogowy(402005), obiekt: this, atrybut: "rodzajBudInz", wartosc: "");
                bledy?.Add(result);
            }
            return result;
        }
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad result = null;
            // A null surface is reported as 402004.
            if (geometria == null)
            {
                result = new Blad(KatalogBledow.BladKatalogowy(402004), obiekt: this, atrybut: "geometria", wartosc: "");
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
            // The first descendant tagged bdz:BDZ_ObiektBDOT500 in the base output is renamed to
            // this class, and the returned node receives every append below.
            XmlElement element = (XmlElement)rootElement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            element = element.RenameNode("bdz:BDZ_BudowlaInzynierska", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            // rodzajBudInz is always written, and rodzajMatKonstr only when it has a value.
            element.AppendXmlElement("bdz:rodzajBudInz", Dictionaries.GetName(rodzajBudInz));
            if (rodzajMatKonstr != null)
                element.AppendXmlElement("bdz:rodzajMatKonstr", Dictionaries.GetName(rodzajMatKonstr));
            // When the list has entries, each non-null value becomes its own rodzajKomun element
            // and the nil reason is ignored. Null entries are skipped, so a list holding only
            // nulls writes no rodzajKomun element at all.
            if (rodzajKomun != null && rodzajKomun.Count > 0)
            {
                foreach (BDZ_RodzKomun? n in rodzajKomun)
                {
                    if (n == null)
                        continue;
                    BDZ_RodzKomun nValue = n.Value;
                    element.AppendXmlElement("bdz:rodzajKomun", Dictionaries.GetName(nValue));
                }
            }
            else if (rodzajKomun_nilReason != null)
                element.AppendXmlElement("bdz:rodzajKomun", null, nilReason: rodzajKomun_nilReason);
            // Geometry is appended last, after all the attribute elements.
            element.AppendXmlElement("bdz:geometria", geometria);
           

            return rootElement;
        }
    }
}
