using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;

namespace GMLLib.BDOT500.Inne
{
    //Klasa BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie
    //Obiekty o znaczeniu orientacyjnym w terenie
    public class BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie : BDZ_ObiektBDOT500, GML.Geometry.IGeom
    {
        /// <summary>
        /// Returns a fresh collection on every call, empty when no geometry is set, so callers
        /// never get null.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {   
                return geometria == null ? new GeometryCollection() 
                                         : new GeometryCollection() { geometria };
            }
        }

        /// <summary>
        /// Always an empty string; this kind carries no attribute to label it with.
        /// </summary>
        public string Label
        {
            get
            {
                string label = "";

                return label;
            }
        }

        /// <summary>
        /// Declared as the general primitive because the allowed geometry type depends on
        /// rodzajObOrient; the CheckErrorGeometria methods enforce the pairing.
        /// </summary>
        private GML.Geometry.GM_Primitive geometria;
        /// <summary>
        /// Właściweści: geometria
        /// 
        /// Geometria reprezentująca dany obiekt. Typ geometrii zależy od rodzaju obiektu. 
        /// 3D jezeli rodzaj geometrii WSPARTY jest odpowiednio POWIERZCHNIOWE i WYSOKOSCIOWE.
        ///         
        /// </summary>
        public GML.Geometry.GM_Primitive Geometria 
        { 
            get => geometria; 
            set => geometria = value; 
        }

        private BDZ_RodzajObOrient? rodzajObOrient;
        /// <summary>
        /// Właściweści: rodzajObOrient
        /// 
        /// Rodzaj obiektu o znaczeniu orientacyjnym w terenie. 
        ///         
        /// </summary>
        public BDZ_RodzajObOrient? RodzajObOrient 
        { 
            get => rodzajObOrient; 
            set => rodzajObOrient = value; 
        }

        /// <summary>
        /// Konstruktor:
        /// C# BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie(string, Identifier, BT_Identyfikator, DateTime?, BT_CyklZyciaInfo, BDZ_Zrodlo?, GM_Primitive, BDZ_RodzajObOrient?, DateTime?, NilReason?, DateTime?, List<string>, List<BT_IdMaterialu>, List<string>, List<BDZ_PunktOOkreslonejWysokosci>)
        /// </summary>
        public BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GML.Geometry.GM_Primitive geometria, BDZ_RodzajObOrient? rodzajObOrient, DateTime? dataPomiaru = default(DateTime?), NilReason? dataPomiaru_nilReason = default(NilReason?), DateTime? koniecObiekt = default(DateTime?), List<string> dokument = null, List<ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) 
            :base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.rodzajObOrient = rodzajObOrient;
        }
        /// <summary>
        /// Konstruktor:
        /// C# BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie(XmlElement)
        /// Format GML
        /// </summary>
        public BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie(XmlElement xmlElement)
            :base(xmlElement)
        {
            // Shared by every parse call in the loop, so a nil reason set by one child can still
            // be set when the next child is read.
            NilReason? nilReason = null; //zmienna pomocnicza

            // Właściwości proste
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // Elements listed with an empty case are read by the base constructor; they
                    // are skipped here only so the default branch does not report them.
                    case "identifier": break;
                    case "idIIP": break;
                    case "startObiekt": break;
                    case "startWersjaObiekt": break;
                    case "koniecObiekt": break;
                    case "koniecWersjaObiekt": break;
                    case "dokument": break;
                    case "idMaterialu": break;
                    case "informacja": break;
                    case "dataPomiaru": break;
                    case "zrodlo": break;
                    case "cyklZyciaObiektu": break;
                    case "rodzajPunkt": break;
                    case "geometria":
                        // Each element child overwrites the previous one, so only the last
                        // primitive is kept; with no child, geometria stays null.
                        foreach (var item2 in item.ChildNodes.OfType<XmlElement>())
                            geometria = GML.Geometry.GM_Primitive.Create(item2, ref nilReason, ref bledy, true, true, false);
                        break;
                    // An unknown name is reported under code 411001 by the helper instead of being
                    // thrown.
                    case "rodzajObOrient": rodzajObOrient = Extension.GetEnumByNameFromXml<BDZ_RodzajObOrient>(item, ref nilReason, ref bledy, 411001, this, "rodzajObOrient"); break;
                    // Nieokreślony błąd
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(411000), this, nameof(BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie), item.Name)); break;
                }

            }
        }
        /// <summary>
        /// The kind-and-geometry checks each do nothing when geometry or kind is missing, so an
        /// empty object gets only the two "not set" errors, not extra type errors.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Właściwości złożone
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajObOrient(bledy);
            // Each kind falls under at most one of these four rules, so a wrong geometry adds
            // exactly one error.
            CheckErrorGeometriaRuinaPomost(bledy);
            CheckErrorGeometriaPomniki(bledy);
            CheckErrorGeometriaMur(bledy);
            CheckErrorGeometriaInny(bledy);

            return bledy;
        }

        /// <summary>
        /// Sprawdź czy kombinacja geometria restricts inny jest spełniona.
        /// </summary>
        protected Blad CheckErrorGeometriaInny(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest jedna z geometrii: GM_Surface,GM_Curve,Point, ale rodzajObOrient inny
            if (geometria != null 
            && rodzajObOrient.HasValue
            && ((this.rodzajObOrient == BDZ_RodzajObOrient.inny)) //rodzajObOrient  inny
            && (!(geometria is GML.Geometry.GM_Surface)
            && !(geometria is GML.Geometry.GM_Curve)
            && !(geometria is GML.Geometry.Point)))
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(411007), this, "geometria", geometria.GetType().Name);
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }
        /// <summary>
        /// Sprawdź czy kombinacja geometria w murHistoryczny restricts liniowy lub powierzchniowy jest spełniona.
        /// </summary>
        protected Blad CheckErrorGeometriaMur(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest jedna z geometrii: GM_Curve,GM_Surface, ale rodzajObOrient w murHistoryczny
            if (geometria != null 
            && rodzajObOrient.HasValue
            && ((this.rodzajObOrient == BDZ_RodzajObOrient.murHistoryczny)) //rodzajObOrient w murHistoryczny
            && !(geometria is GML.Geometry.GM_Curve)
            && !(geometria is GML.Geometry.GM_Surface))
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(411006), this, "geometria", geometria.GetType().Name);
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }
        /// <summary>
        /// Sprawdź czy kombinacja geometria w figuraKapliczkaKrzyzPrzydrozny, pomnik, fontanna restricts powierzchniowy jest spełniona.
        /// </summary>
        protected Blad CheckErrorGeometriaPomniki(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest jedna z geometrii: GM_Surface,Point, ale rodzajObOrient w figuraKapliczkaKrzyzPrzydrozny, pomnik, fontanna
            if (geometria != null 
            && rodzajObOrient.HasValue
            && ((this.rodzajObOrient == BDZ_RodzajObOrient.figuraKapliczkaKrzyzPrzydrozny)||(this.rodzajObOrient == BDZ_RodzajObOrient.pomnik)||(this.rodzajObOrient == BDZ_RodzajObOrient.fontanna)) //rodzajObOrient w figuraKapliczkaKrzyzPrzydrozny, pomnik, fontanna
            && !(geometria is GML.Geometry.GM_Surface)
            && !(geometria is GML.Geometry.Point))
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(411005), this, "geometria", geometria.GetType().Name);
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }
        /// <summary>
        /// Sprawdź czy kombinacja geometria w pomostLubMolo, ruinaZabytkowa restricts powierzchniowy jest spełniona.
        /// </summary>
        protected Blad CheckErrorGeometriaRuinaPomost(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest jedna z geometrii: GM_Surface, ale rodzajObOrient w pomostLubMolo, ruinaZabytkowa
            if (geometria != null 
            && rodzajObOrient.HasValue
            && ((this.rodzajObOrient == BDZ_RodzajObOrient.pomostLubMolo)||(this.rodzajObOrient == BDZ_RodzajObOrient.ruinaZabytkowa)) //rodzajObOrient w pomostLubMolo, ruinaZabytkowa
            && !(geometria is GML.Geometry.GM_Surface))
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(411004), this, "geometria", geometria.GetType().Name);
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }
        /// <summary>
        /// Sprawdź czy rodzaj obiektów o znaczeniu orientacyjnym w terenie jest zawsze ustawiony.
        /// </summary>
        protected Blad CheckErrorPustyRodzajObOrient(IList<Blad> bledy = null)
        {
            // Właściwość rodzajObOrient jest nie jest ustawiona
            if (!this.rodzajObOrient.HasValue)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(411003), this, "rodzajObOrient", "");
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }
        /// <summary>
        /// Sprawdź czy geometria jest zawsze ustawiona.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest nie jest ustawiona
            if (geometria == null)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(411002), this, "geometria", "");
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        } 
        /// <summary>
        /// Tworzy element GML
        /// </summary>
        override public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            var xmlElement = base.ToXml(xmlDocument, migrateMode);

            // The base writes a generic bdz:BDZ_ObiektBDOT500 element; it is renamed to this
            // class's element before the own properties are appended.
            var xmlNodeListTemp = xmlElement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500"); var xmlNodeTemp = (XmlElement)xmlNodeListTemp[0];
            xmlNodeTemp = xmlNodeTemp.RenameNode("bdz:BDZ_ObiektOZnaczeniuOrientacyjnymWTerenie", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            
            xmlNodeTemp.AppendXmlElement("bdz:geometria", this.geometria);
            xmlNodeTemp.AppendXmlElement("bdz:rodzajObOrient", this.rodzajObOrient.GetName());

            return xmlElement;
        }


    }
}
