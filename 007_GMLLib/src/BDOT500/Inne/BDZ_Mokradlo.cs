/*
 * Models a wetland feature that holds one surface geometry and an optional wetland kind, on top of
 * the common BDOT500 object data. It can be built from values or read from a GML element. When
 * read from GML, the base constructor runs first; this class then walks the child elements, fills
 * only the geometry and the kind, and records an error for any unknown child. CheckConstraints
 * gathers base errors, the surface's own errors and two presence checks. ToXml lets the base build
 * the element, renames the base node to the wetland tag and appends the geometry and the kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;

namespace GMLLib.BDOT500.Inne
{
    //Klasa BDZ_Mokradlo
    //Mokradla
    public class BDZ_Mokradlo : BDZ_ObiektBDOT500, GML.Geometry.IGeom
    {
        /// <summary>
        /// A new collection is built on every read: it is empty when no surface is set and has
        /// exactly one member otherwise, so changes to the returned collection do not reach the
        /// object.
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
        /// Always yields an empty string; no property of the object goes into it.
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
        /// Stays null until a constructor or the setter supplies it; CheckErrorPustaGeometria
        /// reports that case, and Geom then yields an empty collection.
        /// </summary>
        private GML.Geometry.GM_Surface geometria;
        /// <summary>
        /// Właściweści: geometria
        /// 
        /// Geometria 2D powierzchnia zajmowana przez mokradło wyrażona przez granicę powierzchni.
        ///         
        /// </summary>
        public GML.Geometry.GM_Surface Geometria 
        { 
            get => geometria; 
            set => geometria = value; 
        }

        /// <summary>
        /// Nullable so that a missing or unparsed kind stays apart from every enum value; HasValue
        /// is what the presence check tests.
        /// </summary>
        private BDZ_RodzajMokradla? rodzajMokradla;
        /// <summary>
        /// Właściweści: rodzajMokradla
        /// 
        /// Charakter siedliskowy mokradła, np. bagno. 
        ///         
        /// </summary>
        public BDZ_RodzajMokradla? RodzajMokradla 
        { 
            get => rodzajMokradla; 
            set => rodzajMokradla = value; 
        }

        /// <summary>
        /// Konstruktor:
        /// C# BDZ_Mokradlo(string, Identifier, BT_Identyfikator, DateTime?, BT_CyklZyciaInfo, BDZ_Zrodlo?, GM_Surface, BDZ_RodzajMokradla?, DateTime?, NilReason?, DateTime?, List<string>, List<BT_IdMaterialu>, List<string>, List<BDZ_PunktOOkreslonejWysokosci>)
        /// </summary>
        public BDZ_Mokradlo(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GML.Geometry.GM_Surface geometria, BDZ_RodzajMokradla? rodzajMokradla, DateTime? dataPomiaru = default(DateTime?), NilReason? dataPomiaru_nilReason = default(NilReason?), DateTime? koniecObiekt = default(DateTime?), List<string> dokument = null, List<ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) 
            :base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
            this.rodzajMokradla = rodzajMokradla;
        }
        /// <summary>
        /// Konstruktor:
        /// C# BDZ_Mokradlo(XmlElement)
        /// Format GML
        /// </summary>
        public BDZ_Mokradlo(XmlElement xmlElement)
            :base(xmlElement)
        {
            // One variable is passed by ref to every parser call in the loop, so whatever one call
            // writes is still there for the next; this constructor does not read it afterwards.
            NilReason? nilReason = null; //zmienna pomocnicza

            // Właściwości proste
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Matching uses LocalName, so a child's prefix does not matter. The listed common
                // names pass without action. Any other child goes to the default branch, which
                // adds catalogue error 410000 with the element's full Name.
                switch (item.LocalName)
                {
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
                        // Each element child of geometria is parsed in turn and each result
                        // replaces the previous one, so with two children only the second is kept;
                        // with none the field stays null.
                        foreach (var item2 in item.ChildNodes.OfType<XmlElement>())
                            geometria = GML.Geometry.GM_Surface.Create(item2, ref nilReason, ref bledy, true, true, false);
                        break;
                    // Parse problems go to the inherited error list passed by ref, tagged with
                    // catalogue code 410001 and the property name.
                    case "rodzajMokradla": rodzajMokradla = Extension.GetEnumByNameFromXml<BDZ_RodzajMokradla>(item, ref nilReason, ref bledy, 410001, this, "rodzajMokradla"); break;
                    // Nieokreślony błąd
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(410000), this, nameof(BDZ_Mokradlo), item.Name)); break;
                }

            }
        }
        /// <summary>
        /// The local list below is separate from the inherited bledy field the XML constructor
        /// writes to. Order: base errors, then the surface's own errors only when it is set, then
        /// missing geometry, then missing kind. Example: an object read without geometria and
        /// rodzajMokradla gets the base errors followed by 410002 and 410003.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Właściwości złożone
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajMokradla(bledy);

            return bledy;
        }

        /// <summary>
        /// Sprawdź czy rodzaj mokradła jest zawsze ustawiony.
        /// </summary>
        protected Blad CheckErrorPustyRodzajMokradla(IList<Blad> bledy = null)
        {
            // Właściwość rodzajMokradla jest nie jest ustawiona
            if (!this.rodzajMokradla.HasValue)
            {
                // The error is added to the caller's list when one is given and is returned in
                // every case, so passing null tests this rule alone.
                Blad error = new Blad(KatalogBledow.BladKatalogowy(410003), this, "rodzajMokradla", "");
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
                Blad error = new Blad(KatalogBledow.BladKatalogowy(410002), this, "geometria", "");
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
            // The first descendant tagged bdz:BDZ_ObiektBDOT500 in the base output is the node
            // taken below, so the base must produce it.
            var xmlElement = base.ToXml(xmlDocument, migrateMode);

            var xmlNodeListTemp = xmlElement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500"); var xmlNodeTemp = (XmlElement)xmlNodeListTemp[0];
            // The renamed node is used from here on, while the method still returns the outer
            // element built by the base.
            xmlNodeTemp = xmlNodeTemp.RenameNode("bdz:BDZ_Mokradlo", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            
            // Appended after all inherited children, geometry before kind; this sequence sets the
            // child order in the written GML.
            xmlNodeTemp.AppendXmlElement("bdz:geometria", this.geometria);
            xmlNodeTemp.AppendXmlElement("bdz:rodzajMokradla", this.rodzajMokradla.GetName());

            return xmlElement;
        }


    }
}
