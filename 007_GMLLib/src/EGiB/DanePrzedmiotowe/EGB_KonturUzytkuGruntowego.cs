/*
 * Models a land-use contour as a land-register object on top of EGB_OgolnyObiekt, with a surface,
 * an identifier, an OFU class and a district link. The XML constructor leaves the shared fields to
 * the base, reads its own children, and keeps the district link as a Relation, while the value
 * constructor takes an EGB_ObrebEwidencyjny object instead. CheckConstraints picks between those
 * two link forms through its xml flag, and ToXml picks through migrateMode. Which form is set
 * therefore decides whether the link is found and what href is written. All findings are Blad
 * entries with codes from 34000 to 34007.
 */
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
    /// <summary>
    /// Only presence, emptiness and nested values are checked here; there is no check tying OFU to
    /// another field.
    /// </summary>
    public class EGB_KonturUzytkuGruntowego : EGB_OgolnyObiekt, IGeom
    {
        //--------------------------------------------------------------------------------//
        // ATRYBUTY
        //--------------------------------------------------------------------------------//
        GM_Surface geometria;
        /// <summary>
        /// Contour designation. Null gives 34003, and an empty string gives 34006.
        /// </summary>
        string idUzytku;
        /// <summary>
        /// Use class. Null gives 34004, and Label and ToString then depend on how
        /// Dictionaries.GetValue treats null.
        /// </summary>
        EGB_OFU? ofu;
        /// <summary>
        /// District object from the value constructor or the property. It is checked when xml is
        /// false and written by its Id outside migrate mode.
        /// </summary>
        EGB_ObrebEwidencyjny lokalizacjaUzytku;
        /// <summary>
        /// District link read by the XML constructor. It is checked when xml is true, and its Href
        /// is copied in migrate mode.
        /// </summary>
        Relation lokalizacjaUzytku_relation;
        /// <summary>
        /// Returns a fresh collection on every call: empty without geometry, otherwise holding the
        /// one surface.
        /// </summary>
        public GeometryCollection Geom { get { if (geometria == null) return new GeometryCollection(); var c = new GeometryCollection(); c.Add(geometria); return c; } }

        //--------------------------------------------------------------------------------//
        // Właściwości
        //--------------------------------------------------------------------------------//
        public string Label { get { return Dictionaries.GetValue(ofu); } }

        #region Pola
        /// <summary>
        /// Oznaczenie konturu (wyspy) użytku gruntowego w ramach obrębu ewidencyjnego.
        /// </summary>
        public string IdUzytku { get => idUzytku; set => idUzytku = value; }
        /// <summary>
        /// Informacja o lokalizacji konturu użytku (wyspy) gruntowego. W przypadku, gdy dany kontur użytku (wyspa) ma nadane oznaczenie prawne, informacja jest wyrażona za pomocą klasy EGB_ObrebEwidencyjny przez oznaczenie obrębu geodezyjnego.
        /// </summary>
        public EGB_ObrebEwidencyjny LokalizacjaUzytku { get => lokalizacjaUzytku; set => lokalizacjaUzytku = value; }
        /// <summary>
        /// This is not derived from LokalizacjaUzytku, nor the reverse, so setting one leaves the
        /// other unchanged.
        /// </summary>
        public Relation LokalizacjaUzytku_relation { get => lokalizacjaUzytku_relation; set => lokalizacjaUzytku_relation = value; }
        #endregion
        #region Właściwości
        /// <summary>
        /// Przestrzeń konturu użytku (wyspy) gruntowego odniesiona do układu współrzędnych płaskich prostokątnych.
        /// </summary>
        public GM_Surface Geometria { get => geometria; set => geometria = value; }
        /// <summary>
        /// Oznaczenie klasy i podklasy użytku gruntowego OFU stosowane dla konturu użytku (wyspy) gruntowego.
        /// </summary>
        public EGB_OFU? Ofu { get => ofu; set => ofu = value; }
        #endregion

        //--------------------------------------------------------------------------------//
        // Konstruktor
        //--------------------------------------------------------------------------------//
        public EGB_KonturUzytkuGruntowego(string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            //
            GM_Surface geometria,
            string idUzytku,
            EGB_ObrebEwidencyjny lokalizacjaUzytku,
            EGB_OFU? ofu,
            //
            EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            List<BT_Dokument> dokument2 = null
            ) :
            base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // Values are stored unchecked and the relation stays null, so migrate-mode output for
            // such an object has an empty lokalizacjaUzytku element.
            this.geometria = geometria;
            this.idUzytku = idUzytku;
            this.lokalizacjaUzytku = lokalizacjaUzytku;
            this.ofu = ofu;
        }

        /// <summary>
        /// Runs the base parser first, then reads the direct child elements by local name. Problems
        /// are added to bledy instead of stopping the loop.
        /// </summary>
        public EGB_KonturUzytkuGruntowego(XmlElement xmlElement) : base(xmlElement)
        {
            // Shared by the idUzytku, geometry and OFU parsers. It is passed by reference but
            // never stored, so their nil reasons are dropped.
            NilReason? nilReason = null;

            foreach (XmlElement subNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (subNode.LocalName)
                {
                    #region NADPISANE W EGB_OgolnyObiekt
                    // Read by the base constructor already; listed so they are not reported as
                    // unknown under 34007.
                    case "identifier":
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        break;
                    #endregion
                    #region ATRYBUTY I RELACJE
                    case "idUzytku":
                        idUzytku = subNode.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "lokalizacjaUzytku":
                        // Keeps only the reference, so LokalizacjaUzytku stays null after parsing.
                        lokalizacjaUzytku_relation = new Relation(subNode, ref bledy); break;
                    #endregion
                    #region WLASCIWOSCI
                    case "geometria":
                        List<Blad> bledygeom = new List<Blad>();
                        // The last Surface or Polygon child wins. An empty geometria element
                        // leaves the field null, and CheckConstraints later reports 34002.
                        foreach (XmlElement gmNode in subNode.ChildNodes.OfType<XmlElement>())
                        {
                            switch (gmNode.LocalName)
                            {
                                case "Surface":
                                    geometria = new Surface(gmNode, ref nilReason, ref bledy); break;
                                case "Polygon":
                                    geometria = new Polygon(gmNode, ref nilReason, ref bledy); break;
                                default:
                                    // Any other child element is recorded as 34000 with its
                                    // qualified name and does not replace the geometry.
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34000), this, "geometria", gmNode.Name)); // Brak powierzchni
                                    break;
                            }
                        }
                        break;
                    case "OFU":
                        // Maps the text to an EGB_OFU member by value; an unknown value is
                        // reported under 34001.
                        ofu = Extension.GetEnumByValueFromXml<EGB_OFU>(subNode, ref nilReason, ref bledy, 34001, this, "ofu"); break; // Nieprawidłowa wartość OFU
                    #endregion
                    default:
                        // Any child element not named above is reported as 34007 with its name and
                        // is otherwise skipped.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34007), this, "EGB_KonturUzytkuGruntowego", subNode.Name));
                        break;
                }
            }
        }
        //--------------------------------------------------------------------------------//
        // CheckConstraints
        //--------------------------------------------------------------------------------//
        /// <summary>
        /// Sprawdza ograniczenia i zwraca listę Błędów
        /// </summary>
        /// <param name="xml">Sprawdzanie z użyciem atrybutów z Xml</param>
        /// <returns></returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // The local list has the same name as the member filled during parsing, so here bledy
            // means only this new list.
            List<Blad> bledy = new List<Blad>();
            bledy.AddRange(base.CheckConstraints(xml));
            #region CheckComplexTypes
            CheckComplexTypes(xml, bledy);
            #endregion
            #region [Ograniczenie 34002] Brak geometrii
            CheckConstraint_BrakGeometrii(bledy);
            #endregion
            #region [Ograniczenie 34003] Brak IdUzytku
            CheckConstraint_BrakIdUzytku(bledy);
            #endregion
            #region [Ograniczenie 34004] Brak OFU
            CheckConstraint_BrakOFU(bledy);
            #endregion
            #region CheckRelations
            // Here the relation check runs after the missing-value checks, so a 34005 entry
            // follows any 34002 to 34004 entries.
            CheckRelations(xml, bledy);
            #endregion
            #region [Ograniczenie 34006] Pusty IdUzytku
            CheckConstraint_PusteIdUzytku(bledy);
            #endregion
            return bledy;
        }

        #region CheckConstraints

        private void CheckConstraint_PusteIdUzytku(List<Blad> bledy)
        {
            // Only an empty non-null string triggers 34006; null is left to 34003.
            if (idUzytku != null && idUzytku == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34006), this, "idUzytku", ""));
        }

        private void CheckRelations(bool xml, List<Blad> bledy)
        {
            // xml true checks the Relation read from GML, and xml false checks the object link;
            // both report 34005.
            if (xml)
            {
                if (lokalizacjaUzytku_relation == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34005), this, "lokalizacjaUzytku_relation", ""));
            }
            else
            {
                if (lokalizacjaUzytku == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34005), this, "lokalizacjaUzytku", ""));
            }
        }

        private void CheckConstraint_BrakOFU(List<Blad> bledy)
        {
            if (ofu == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34004), this, "ofu", ""));
        }

        private void CheckConstraint_BrakIdUzytku(List<Blad> bledy)
        {
            if (idUzytku == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34003), this, "idUzytku", ""));
        }

        private void CheckConstraint_BrakGeometrii(List<Blad> bledy)
        {
            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(34002), this, "geometria", ""));
        }

        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            // Nested values are checked only when present; absence is reported by the
            // missing-value checks.
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (lokalizacjaUzytku_relation != null) bledy.AddRange(lokalizacjaUzytku_relation.CheckConstraints(xml));
        }
        #endregion

        //--------------------------------------------------------------------------------//
        // ToXml
        //--------------------------------------------------------------------------------//
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // Takes the first EGB_OgolnyObiekt element the base produced and renames it. The
            // reference is reassigned so the appends below land on the renamed element.
            XmlElement featureMemberNode = base.ToXml(xmlDocument, migrateMode);
            XmlElement egbObjectNode = (XmlElement)featureMemberNode.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];

            #region Zmiana na EGB_KonturUzytkuGruntowego
            egbObjectNode = (XmlElement)egbObjectNode.RenameNode("egb:EGB_KonturUzytkuGruntowego", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            #endregion
            #region ATRYBUTY I RELACJE
            // Children are appended after the base fields in this order. When geometria is null,
            // the following lines remove any xsi:nil attribute from the object element.
            egbObjectNode.AppendXmlElement("egb:geometria", geometria);

            // Usuwanie zbędnego atrybutu nil
            if (geometria == null && egbObjectNode.Attributes["xsi:nil"] != null)
                egbObjectNode.Attributes.Remove(egbObjectNode.Attributes["xsi:nil"]);

            egbObjectNode.AppendXmlElement("egb:idUzytku", idUzytku);
            // OFU is written as its dictionary text, the same value Label returns.
            egbObjectNode.AppendXmlElement("egb:OFU", Dictionaries.GetValue(ofu));

            // Outside migrate mode the link is built from a fixed URN prefix and
            // lokalizacjaUzytku.Id. In migrate mode the parsed Href is copied. An empty element is
            // written when the chosen source is null.
            if (!migrateMode)
            {
                if(lokalizacjaUzytku != null)
                     egbObjectNode.AppendXmlElement("egb:lokalizacjaUzytku", null, "xlink:href", "urn:pzgik:id:" + lokalizacjaUzytku.Id);
                else
                    egbObjectNode.AppendXmlElement("egb:lokalizacjaUzytku");
            }
            else
            {
                if (lokalizacjaUzytku_relation!= null)
                    egbObjectNode.AppendXmlElement("egb:lokalizacjaUzytku", null, "xlink:href", lokalizacjaUzytku_relation.Href);
                else
                    egbObjectNode.AppendXmlElement("egb:lokalizacjaUzytku");
            }
            #endregion

            // Returns the outer wrapper so callers insert the whole feature member.
            return featureMemberNode;
        }
        /// <summary>
        /// Dictionary text of OFU, or an empty string when OFU is null.
        /// </summary>
        public override string ToString()
        {
            string s = "";
            if (Ofu.HasValue)
                s += Dictionaries.GetValue(Ofu);
            return s;
        }
    }
}
