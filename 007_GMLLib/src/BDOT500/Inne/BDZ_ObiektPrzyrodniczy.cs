using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;

namespace GMLLib.BDOT500.Inne
{
    //Klasa BDZ_ObiektPrzyrodniczy
    //Obiekty przyrodnicze
    public class BDZ_ObiektPrzyrodniczy : BDZ_ObiektBDOT500, GML.Geometry.IGeom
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
        /// rodzajObPrzyrodn; the kind checks enforce the pairing.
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

        private bool? pomnikPrzyr;
        /// <summary>
        /// Właściweści: pomnikPrzyr
        /// 
        /// Atrybut informuje, czy powierzchniowy lub wysokościowy obiekt punktowy, liniowy lub powierzchniowy stanowi pomnik przyrody.    
        ///         
        /// </summary>
        public bool? PomnikPrzyr 
        { 
            get => pomnikPrzyr; 
            set => pomnikPrzyr = value; 
        }

        private BDZ_RodzajObPrzyrodn? rodzajObPrzyrodn;
        /// <summary>
        /// Właściweści: rodzajObPrzyrodn
        /// 
        /// Atrybut informuje o rodzaju obiektu przyrodniczego. 
        ///
        /// Dziedzina wartości: słownik BDZ_RodzajObPrzyrodn.
        ///         
        /// </summary>
        public BDZ_RodzajObPrzyrodn? RodzajObPrzyrodn 
        { 
            get => rodzajObPrzyrodn; 
            set => rodzajObPrzyrodn = value; 
        }

        /// <summary>
        /// Konstruktor:
        /// C# BDZ_ObiektPrzyrodniczy(string, Identifier, BT_Identyfikator, DateTime?, BT_CyklZyciaInfo, BDZ_Zrodlo?, GM_Primitive, BDZ_RodzajObPrzyrodn?, bool?, DateTime?, NilReason?, DateTime?, List<string>, List<BT_IdMaterialu>, List<string>, List<BDZ_PunktOOkreslonejWysokosci>)
        /// </summary>
        public BDZ_ObiektPrzyrodniczy(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GML.Geometry.GM_Primitive geometria, BDZ_RodzajObPrzyrodn? rodzajObPrzyrodn, bool? pomnikPrzyr = default(bool?), DateTime? dataPomiaru = default(DateTime?), NilReason? dataPomiaru_nilReason = default(NilReason?), DateTime? koniecObiekt = default(DateTime?), List<string> dokument = null, List<ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) 
            :base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.pomnikPrzyr = pomnikPrzyr;
            this.rodzajObPrzyrodn = rodzajObPrzyrodn;
        }
        /// <summary>
        /// Konstruktor:
        /// C# BDZ_ObiektPrzyrodniczy(XmlElement)
        /// Format GML
        /// </summary>
        public BDZ_ObiektPrzyrodniczy(XmlElement xmlElement)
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
                    // pomnikPrzyr is optional and has no "not set" check of its own.
                    case "pomnikPrzyr": pomnikPrzyr = Extension.GetBoolFromXml(item, ref nilReason, ref bledy); break;
                    // An unknown name is reported under code 412001 by the helper instead of being
                    // thrown.
                    case "rodzajObPrzyrodn": rodzajObPrzyrodn = Extension.GetEnumByNameFromXml<BDZ_RodzajObPrzyrodn>(item, ref nilReason, ref bledy, 412001, this, "rodzajObPrzyrodn"); break;
                    // Nieokreślony błąd
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(412000), this, nameof(BDZ_ObiektPrzyrodniczy), item.Name)); break;
                }

            }
        }
        /// <summary>
        /// The kind checks do nothing when geometry or kind is missing, so an empty object gets
        /// only the two "not set" errors.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Właściwości złożone
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajObPrzyrodn(bledy);
            CheckErrorPustaGeometriaDrzew(bledy);
            CheckErrorPustaGeometriaWodospad(bledy);
            CheckErrorPustaGeometriaInny(bledy);

            return bledy;
        }

        /// <summary>
        /// Sprawdź czy kombinacja geometrii i rodzaju inny jest spełniona.
        /// </summary>
        protected Blad CheckErrorPustaGeometriaInny(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest jedna z geometrii: GM_Surface,GM_Curve,Point, ale rodzajObPrzyrodn w inny
            if (geometria != null && rodzajObPrzyrodn.HasValue
                && ((this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.inny)) //rodzajObPrzyrodn w inny
                && !(geometria is GML.Geometry.GM_Curve) && !(geometria is GML.Geometry.GM_Surface | geometria is GML.Geometry.Point))
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(412006), this, "geometria", geometria.GetType().Name);
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }
        /// <summary>
        /// Sprawdź czy kombinacja geometrii wodospadu jest spełniona.
        /// </summary>
        protected Blad CheckErrorPustaGeometriaWodospad(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest jedna z geometrii: GM_Curve, ale rodzajObPrzyrodn w wodospad
            if (geometria != null && rodzajObPrzyrodn.HasValue
                && ((this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.wodospad)) //rodzajObPrzyrodn w wodospad
                && !(geometria is GML.Geometry.GM_Curve))
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(412005), this, "geometria", geometria.GetType().Name);
                if (bledy != null) bledy.Add(error);
                return error;
            }
            return null;
        }
        /// <summary>
        /// Sprawdź czy kombinacja geometrii drzew jest spełniona.
        /// </summary>
        protected Blad CheckErrorPustaGeometriaDrzew(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest jedna z geometrii: Point, ale rodzajObPrzyrodn w drzewoLisciaste, zrodlo, drzewoIglaste
            if (geometria != null && rodzajObPrzyrodn.HasValue
                && ((this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.drzewoLisciaste)||(this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.zrodlo)||(this.rodzajObPrzyrodn == BDZ_RodzajObPrzyrodn.drzewoIglaste))) //rodzajObPrzyrodn w drzewoLisciaste, zrodlo, drzewoIglaste
            {
                if (!(geometria is GML.Geometry.Point)) {
                    Blad error = new Blad(KatalogBledow.BladKatalogowy(412004), this, "geometria", geometria.GetType().Name);
                    if (bledy != null) bledy.Add(error);
                    return error;
                }
            }
            return null;
        }
        /// <summary>
        /// Sprawdź czy rodzaj obiektu przyrodniczego jest zawsze ustawiony.
        /// </summary>
        protected Blad CheckErrorPustyRodzajObPrzyrodn(IList<Blad> bledy = null)
        {
            // Właściwość rodzajObPrzyrodn jest nie jest ustawiona
            if (!this.rodzajObPrzyrodn.HasValue)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(412003), this, "rodzajObPrzyrodn", "");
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
                Blad error = new Blad(KatalogBledow.BladKatalogowy(412002), this, "geometria", "");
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
            xmlNodeTemp = xmlNodeTemp.RenameNode("bdz:BDZ_ObiektPrzyrodniczy", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            
            xmlNodeTemp.AppendXmlElement("bdz:geometria", this.geometria);
            xmlNodeTemp.AppendXmlElement("bdz:rodzajObPrzyrodn", this.rodzajObPrzyrodn.GetName());
            // Unlike the required properties, pomnikPrzyr is written only when set, so an unset
            // value leaves no element.
            if (this.pomnikPrzyr.HasValue)
                xmlNodeTemp.AppendXmlElement("bdz:pomnikPrzyr", this.pomnikPrzyr);

            return xmlElement;
        }


    }
}
