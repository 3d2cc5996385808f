/*
 * Models a reed-bed feature that carries only a surface geometry beyond the common BDOT500 object
 * data. It is built from values or from a GML element. When read from GML, the base constructor
 * runs first; the child loop then keeps the geometria result and flags unknown children with
 * catalogue code 413000. CheckConstraints joins base errors, the surface's own errors and one
 * presence check. ToXml renames the base node to the reed-bed tag and appends the geometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML.Geometry;

namespace GMLLib.BDOT500.Inne
{
    //Klasa BDZ_Szuwary
    //Szuwary
    public class BDZ_Szuwary : BDZ_ObiektBDOT500, GML.Geometry.IGeom
    {
        /// <summary>
        /// Rebuilt on every read: empty without a surface, one member with it.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {   
                return geometria == null ? new GeometryCollection() 
                                         : new GeometryCollection() { geometria };
            }
        }

        public string Label
        {
            get
            {
                // The label is always empty.
                string label = "";

                return label;
            }
        }

        /// <summary>
        /// Null until a constructor or the setter supplies it; CheckErrorPustaGeometria reports
        /// that case with code 413001.
        /// </summary>
        private GML.Geometry.GM_Surface geometria;
        /// <summary>
        /// Właściweści: geometria
        /// 
        /// Geometria 2D powierzchnia zajmowana przez wyrażenie pewnego fragmentu krajobrazu należącego do określonej kategorii tj. szuwary.      
        ///         
        /// </summary>
        public GML.Geometry.GM_Surface Geometria 
        { 
            get => geometria; 
            set => geometria = value; 
        }

        /// <summary>
        /// Konstruktor:
        /// C# BDZ_Szuwary(string, Identifier, BT_Identyfikator, DateTime?, BT_CyklZyciaInfo, BDZ_Zrodlo?, GM_Surface, DateTime?, NilReason?, DateTime?, List<string>, List<BT_IdMaterialu>, List<string>, List<BDZ_PunktOOkreslonejWysokosci>)
        /// </summary>
        public BDZ_Szuwary(string gmlId, Identifier identifier, ModelPodstawowy.BT_Identyfikator idIIP, DateTime? startObiekt, ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu, BDZ_Zrodlo? zrodlo, GML.Geometry.GM_Surface geometria, DateTime? dataPomiaru = default(DateTime?), NilReason? dataPomiaru_nilReason = default(NilReason?), DateTime? koniecObiekt = default(DateTime?), List<string> dokument = null, List<ModelPodstawowy.BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<RzezbaTerenu.BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null) 
            :base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja, rodzajPunkt)
        {
            this.geometria = geometria;
        }
        /// <summary>
        /// Konstruktor:
        /// C# BDZ_Szuwary(XmlElement)
        /// Format GML
        /// </summary>
        public BDZ_Szuwary(XmlElement xmlElement)
            :base(xmlElement)
        {
            // Shared by ref across the parser calls of the loop and not read afterwards here.
            NilReason? nilReason = null; //zmienna pomocnicza

            // Właściwości proste
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                // Matched by LocalName, so any prefix is accepted. The common names listed below
                // pass without action. Only other children reach the default branch, which records
                // the element's full Name.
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
                        // Each element child replaces the previous result, so the last one wins;
                        // an empty geometria element leaves the field null.
                        foreach (var item2 in item.ChildNodes.OfType<XmlElement>())
                            geometria = GML.Geometry.GM_Surface.Create(item2, ref nilReason, ref bledy, true, true, false);
                        break;
                    // Nieokreślony błąd
                    default: bledy.Add(new Blad(KatalogBledow.BladKatalogowy(413000), this, nameof(BDZ_Szuwary), item.Name)); break;
                }

            }
        }
        /// <summary>
        /// The local list is separate from the inherited bledy field the XML constructor writes to.
        /// Base errors come first, then the surface's own errors only when it is set, then the
        /// missing-geometry error.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));

            // Właściwości złożone
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));

            CheckErrorPustaGeometria(bledy);

            return bledy;
        }

        /// <summary>
        /// Sprawdź czy geometria jest zawsze ustawiona.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            // Właściwość geometria jest nie jest ustawiona
            if (geometria == null)
            {
                // Added to the list when one is passed and returned in every case, so a null
                // argument tests the rule alone.
                Blad error = new Blad(KatalogBledow.BladKatalogowy(413001), this, "geometria", "");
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

            // The first descendant tagged bdz:BDZ_ObiektBDOT500 in the base output is the node
            // taken, so the base must produce it.
            var xmlNodeListTemp = xmlElement.GetElementsByTagName("bdz:BDZ_ObiektBDOT500"); var xmlNodeTemp = (XmlElement)xmlNodeListTemp[0];
            // The renamed node is used from here on, while the outer element from the base is what
            // the method returns.
            xmlNodeTemp = xmlNodeTemp.RenameNode("bdz:BDZ_Szuwary", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            
            // Goes after all inherited children, making geometria the last child written.
            xmlNodeTemp.AppendXmlElement("bdz:geometria", this.geometria);

            return xmlElement;
        }


    }
}
