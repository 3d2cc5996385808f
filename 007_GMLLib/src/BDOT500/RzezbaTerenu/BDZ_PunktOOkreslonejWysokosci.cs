/*
 * Models a point of determined height: a point geometry, a point kind and optional lower and upper
 * heights, on top of the shared BDOT500 attributes. As the leaf of the chain, its XML constructor
 * skips the child names handled by the ancestors and reports any name that no level handles.
 * CheckConstraints adds geometry errors and the point rules after the inherited errors. ToXml
 * renames the BDOT500 element to this type and appends the geometry, kind and heights. Through
 * IGeom it exposes its geometry as a collection and its kind as a label.
 */
using GMLLib.GML;
using GMLLib.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.BDOT500.RzezbaTerenu
{
    public class BDZ_PunktOOkreslonejWysokosci : BDZ_ObiektBDOT500, IGeom
    {
        #region atrybuty

        private Point geometria;
        private BDZ_RodzajPunktu? rodzajPunktu;
        private Distance rzednaDolu;
        private Distance rzednaGory;
        #endregion


        #region implementacja IGeom

        /// <summary>
        /// Builds a new collection on every read: one element when a geometry is set, empty
        /// otherwise.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                if (geometria != null)
                    return new GeometryCollection() { geometria };
                else
                    return new GeometryCollection();
            }
        }

        /// <summary>
        /// The enum member name of the point kind, or an empty string when no kind is set.
        /// </summary>
        public string Label
        {
            get
            {
                string label = "";
                if( rodzajPunktu != null )
                    label += rodzajPunktu;
                return label;
            }
        }


        #endregion


        #region właściwości
        public Point Geometria { get => geometria; set => geometria = value; }
        public BDZ_RodzajPunktu? RodzajPunktu { get => rodzajPunktu; set => rodzajPunktu = value; }
        public Distance RzednaDolu { get => rzednaDolu; set => rzednaDolu = value; }
        public Distance RzednaGory { get => rzednaGory; set => rzednaGory = value; }
        #endregion


        #region konstruktory

        /// <summary>
        /// Source, geometry, kind and both heights are non-optional parameters here, though null is
        /// still accepted for each. No rodzajPunkt list is passed to the base, so that list starts
        /// empty.
        /// </summary>
        public BDZ_PunktOOkreslonejWysokosci(string gmlId,
            Identifier identifier,
            ModelPodstawowy.BT_Identyfikator idIIP,
            DateTime? startObiekt,
            ModelPodstawowy.BT_CyklZyciaInfo cyklZyciaObiektu,
            
            BDZ_Zrodlo? zrodlo,
            Point geometria,
            BDZ_RodzajPunktu? rodzajPunktu,
            Distance rzednaDolu,
            Distance rzednaGory,
            DateTime? dataPomiaru = null,
            
            NilReason? dataPomiaru_nilReason = null,
            DateTime? koniecObiekt = null,
            List<string> dokument = null,
            List<ModelPodstawowy.BT_IdMaterialu> idMaterialu = null,
            List<string> informacja = null) : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt, dokument, idMaterialu, informacja)
        {
            this.geometria = geometria;
            this.rodzajPunktu = rodzajPunktu;
            this.rzednaDolu = rzednaDolu;
            this.rzednaGory = rzednaGory;
        }

        /// <summary>
        /// By the time this loop runs, the base constructors have already read the same element.
        /// </summary>
        public BDZ_PunktOOkreslonejWysokosci(XmlElement xmlElement) : base(xmlElement)
        {
            NilReason? nilReason = null;
            foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                
                switch (element.LocalName)
                {
                    // These names are skipped silently, so the default branch reports only names
                    // outside this list.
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
                        // Each child that is not a gml:Point is reported separately. If several
                        // gml:Point children appear, the last one is kept.
                        foreach (XmlElement subelement in element.ChildNodes.OfType<XmlElement>())
                        {
                            if (subelement.Name == "gml:Point")
                                geometria = new Point(subelement, ref nilReason, ref bledy);
                            else
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(427001), this, "geometria", subelement.Name));
                        }
                        break;
                    case "rodzajPunktu":
                        rodzajPunktu = element.GetEnumByNameFromXml<BDZ_RodzajPunktu>(ref nilReason, ref bledy, 427002, this, "rodzajPunktu"); ;
                        break;
                    case "rzednaDolu":
                        // The heights use the local nil-reason scratch, so their nil reasons are
                        // not kept.
                        rzednaDolu = new Distance(element, ref nilReason, ref bledy);
                        break;
                    case "rzednaGory":
                        rzednaGory = new Distance(element, ref nilReason, ref bledy);
                        break;
                    default:
                        // Each unknown child produces one error, carrying the element's qualified
                        // name.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(427000), this, "BDZ_PunktOOkreslonejWysokosci", element.Name));
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Error order: inherited errors, the geometry's own errors, then missing geometry, missing
        /// kind, no heights, missing idIIP or source, and heights in the wrong order.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            if (geometria != null)
                bledy.AddRange(geometria.CheckConstraints(xml));
            CheckErrorPustaGeometria(bledy);
            CheckErrorPustyRodzajPunktu(bledy);
            CheckErrorKrotnoscRzednych(bledy);
            CheckErrorKrotnoscIdIIpZrodlo(bledy);
            CheckErrorWartosciRzednych(bledy);
            return bledy;
        }

        private Blad CheckErrorWartosciRzednych(List<Blad> bledy = null)
        {
            // The flag is true in the failing case: both heights are present and the lower is
            // above the upper. For example, lower 12.5 with upper 10.0 fails, equal values pass,
            // and a missing value on either side skips the comparison.
            bool goodCondition = rzednaDolu?.Value != null && rzednaGory?.Value != null && rzednaDolu.Value > rzednaGory.Value;
            if (goodCondition)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(427007), this, new List<string> { "rzednaDolu", "rzednaGory" }, new List<string> { });
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        private Blad CheckErrorKrotnoscIdIIpZrodlo(List<Blad> bledy = null)
        {
            // Fails when either idIIP or source is missing. A missing source is also reported by
            // the base layer's empty-source check, so it produces two errors.
            bool goodCondition = idIIP == null || zrodlo == null;
            if (goodCondition)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(427006), this, new List<string> { "idIIP", "zrodlo" }, new List<string> { });
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        private Blad CheckErrorKrotnoscRzednych(List<Blad> bledy = null)
        {
            // At least one height is needed; only the case where both are missing fails.
            bool goodCondition = rzednaDolu == null && rzednaGory == null;
            if (goodCondition)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(427005), this, new List<string> { "rzednaDolu", "rzednaGory" }, new List<string> { });
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        /// <summary>
        /// Returns the error, or null when a point geometry is set.
        /// </summary>
        private Blad CheckErrorPustaGeometria(List<Blad> bledy = null)
        {
            if (geometria == null)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(427003), this, "geometria", "");
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        private Blad CheckErrorPustyRodzajPunktu(List<Blad> bledy = null)
        {
            if (rodzajPunktu == null)
            {
                Blad error = new Blad(KatalogBledow.BladKatalogowy(427004), this, "rodzajPunktu", "");
                bledy?.Add(error);
                return error;
            }
            return null;
        }

        /// <summary>
        /// Geometry and kind are always written, and first. The upper height comes before the lower
        /// height, and each is written only when set.
        /// </summary>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            XmlElement xml = base.ToXml(xmlDocument, migrateMode);
            XmlElement feature = (XmlElement)xml.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            feature = (XmlElement)feature.RenameNode("bdz:BDZ_PunktOOkreslonejWysokosci", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");
            feature.AppendXmlElement("bdz:geometria", geometria);
            feature.AppendXmlElement("bdz:rodzajPunktu", Dictionaries.GetName(rodzajPunktu));
            if (rzednaGory != null)
                feature.AppendXmlElement("bdz:rzednaGory", rzednaGory);
            if (rzednaDolu != null)
                feature.AppendXmlElement("bdz:rzednaDolu", rzednaDolu);
            return xml;
        }


    }
}
