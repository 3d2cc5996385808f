/*
 * Models a classification contour as a land-register object built on EGB_OgolnyObiekt. It can be
 * built from values or parsed from a GML element, checked into a list of Blad entries, and written
 * back to XML. The XML constructor leaves the shared object fields to the base and reads only its
 * own child elements, keeping the district link as a Relation, while the value constructor takes
 * an EGB_ObrebEwidencyjny object instead. CheckConstraints chooses between those two link forms
 * through its xml flag, and ToXml chooses through migrateMode. An object read from XML has only
 * the Relation set, so checking it with xml false reports the link as missing unless
 * LokalizacjaKonturu is assigned. Geom and Label give IGeom callers the surface and the dictionary
 * text of OZK.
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
    /// Kontur klasyfikacyjny stanowi wyodrębniony obszar gruntu o jednakowej klasie i podklasie użytku. 
    /// Nie stanowi on przedmiotu ewidencji gruntów i budynków i nie jest wyodrębniony geodezyjnie. 
    /// Pomimo braku cech stabilności kontur klasyfikacyjny pozwala przedstawić w operacie ewidencyjnym pełną informację o rozkładzie geograficznym i udziale powierzchniowym poszczególnych klas i podklas użytków na obszarze ewidencyjnym.
    public class EGB_KonturKlasyfikacyjny: EGB_OgolnyObiekt, IGeom
    {
        //--------------------------------------------------------------------------------//
        // ATRYBUTY
        //--------------------------------------------------------------------------------//
        GM_Surface geometria;
        /// <summary>
        /// Contour designation. CheckConstraints reports null as 33004, and reports an empty string
        /// as both 33009 and 33010.
        /// </summary>
        string idKonturu;
        /// <summary>
        /// Register group. Null means not given, which CheckConstraints reports as 33006; the OZU
        /// against OZK pairing check is then skipped.
        /// </summary>
        EGB_OZU? ozu;
        /// <summary>
        /// Land class. Null is reported as 33005, and with an OZU of gruntOrny, lakaTrwala or
        /// pastwiskoTrwale a null also fails the pairing check.
        /// </summary>
        EGB_OZK? ozk;
        EGB_OznaczenieTypuGleby oznaczenieTypuGleby;
        /// <summary>
        /// Nil reason for the soil type. When it is set, a null oznaczenieTypuGleby is not reported
        /// as 33008, and ToXml passes it along when writing that element.
        /// </summary>
        NilReason? oznaczenieTypuGleby_nilReason;
        /// <summary>
        /// District as an object, set by the value constructor or the property. It is read by
        /// CheckRelations when xml is false and by ToXml outside migrate mode, where its Id forms
        /// the link.
        /// </summary>
        EGB_ObrebEwidencyjny lokalizacjaKonturu;
        /// <summary>
        /// District link as read by the XML constructor. It is read by CheckRelations when xml is
        /// true and by ToXml in migrate mode, where its Href is copied as it stands.
        /// </summary>
        Relation lokalizacjaKonturu_relation;

        /// <summary>
        /// Builds a new collection on each call: empty when there is no geometry, otherwise holding
        /// the one surface. Adding to or removing from it does not change this object.
        /// </summary>
        public GeometryCollection Geom { get { if (geometria == null) return new GeometryCollection(); var c = new GeometryCollection(); c.Add(geometria); return c; } }
        /// <summary>
        /// Display text is the dictionary value of OZK; what it gives for a null OZK is decided by
        /// Dictionaries.GetValue.
        /// </summary>
        public string Label { get { return Dictionaries.GetValue(ozk); } }

        #region Pola
        /// <summary>
        /// Oznaczenie konturu klasyfikacyjnego w ramach obrębu ewidencyjnego.
        /// </summary>
        public string IdKonturu { get => idKonturu; set => idKonturu = value; }

        /// <summary>
        /// Obręb geodezyjny, którego oznaczenie prawne nadano wyróżnionemu w operacie ewidencyjnym konturowi klasyfikacyjnemu.
        /// </summary>
        public EGB_ObrebEwidencyjny LokalizacjaKonturu { get => lokalizacjaKonturu; set => lokalizacjaKonturu = value; }
        /// <summary>
        /// Relation counterpart of LokalizacjaKonturu. The two are not kept in step, and each is
        /// read only under its own flag in CheckRelations and ToXml.
        /// </summary>
        public Relation LokalizacjaKonturu_relation { get => lokalizacjaKonturu_relation; set => lokalizacjaKonturu_relation = value; }
        #endregion
        #region Właściwości
        /// <summary>
        /// Przestrzeń konturu klasyfikacyjnego odniesiona do układu współrzędnych płaskich prostokątnych.
        /// </summary>
        public GM_Surface Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Oznaczenie grupy rejestrowej OZU stosowane dla konturu klasyfikacyjnego.
        /// </summary>
        public EGB_OZU? Ozu { get => ozu; set => ozu = value; }

        /// <summary>
        /// Oznaczenie klasoużytku OZK stosowane dla konturu klasyfikacyjnego.
        /// </summary>
        public EGB_OZK? Ozk { get => ozk; set => ozk = value; }
        /// <summary>
        /// Oznaczenie typu glebowego stosowane w przypadku konturu klasyfikacyjnego należącego lub zakwalifikowanego na podstawie takiego rozpoznania do III, IV, V i VI klasy gruntów.
        /// </summary>
        public EGB_OznaczenieTypuGleby OznaczenieTypuGleby { get => oznaczenieTypuGleby; set => oznaczenieTypuGleby = value; }
        /// <summary>
        /// Filled by the soil-type parser in the XML constructor or passed to the value
        /// constructor. It is the only nil reason this class stores.
        /// </summary>
        public NilReason? OznaczenieTypuGleby_nilReason { get => oznaczenieTypuGleby_nilReason; set => oznaczenieTypuGleby_nilReason = value; }
        #endregion


        //--------------------------------------------------------------------------------//
        // KONSTRUKTORY
        //--------------------------------------------------------------------------------//
        public EGB_KonturKlasyfikacyjny(string gmlId,
            Identifier identifier,
            BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            //
            GM_Surface geometria,
            string idKonturu,
            EGB_ObrebEwidencyjny lokalizacjaKonturu,
            EGB_OZU? ozu,
            EGB_OZK? ozk,
            EGB_OznaczenieTypuGleby oznaczenieTypuGleby,
            NilReason? oznaczenieTypuGleby_nilReason,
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
            // Stores the values unchecked; gaps and bad OZU with OZK pairs show up only when
            // CheckConstraints runs. The relation field stays null, so ToXml in migrate mode
            // writes an empty lokalizacjaKonturu element for such an object.
            this.geometria = geometria;
            this.idKonturu = idKonturu;
            this.lokalizacjaKonturu = lokalizacjaKonturu;
            this.ozu = ozu;
            this.ozk = ozk;
            this.oznaczenieTypuGleby_nilReason = oznaczenieTypuGleby_nilReason;
            this.oznaczenieTypuGleby = oznaczenieTypuGleby;
        }

        /// <summary>
        /// Runs the base parser first, then walks only the direct child elements by local name, so
        /// the element prefix does not matter. Problems found while parsing are added to bledy.
        /// </summary>
        public EGB_KonturKlasyfikacyjny(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil reason is shared by the idKonturu, geometry, OZU and OZK parsers. It is
            // passed by reference but never stored, so those nil reasons are not kept.
            NilReason? nilReason = null;

            foreach (XmlElement subNode in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (subNode.LocalName)
                {
                    #region NADPISANE W EGB_OgolnyObiekt
                    // Fields already read by the base constructor are listed here so they do not
                    // fall through to the unknown-element error 33019.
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
                    case "idKonturu":
                        idKonturu = subNode.GetStringFromXml(ref nilReason, ref bledy); break;
                    case "lokalizacjaKonturu":
                        // Keeps only the reference as a Relation and looks up no
                        // EGB_ObrebEwidencyjny object, so LokalizacjaKonturu is still null after
                        // parsing.
                        lokalizacjaKonturu_relation = new Relation(subNode, ref bledy); break;
                    #endregion
                    #region WLASCIWOSCI
                    case "geometria":
                        List<Blad> bledygeom = new List<Blad>();
                        // Each child element of geometria is tried in turn, so with several
                        // surfaces the last one wins. An empty geometria element leaves the field
                        // null, and CheckConstraints later reports 33003.
                        foreach (XmlElement gmNode in subNode.ChildNodes.OfType<XmlElement>())
                        {
                            switch (gmNode.LocalName)
                            {
                                case "Surface":
                                    geometria = new Surface(gmNode, ref nilReason, ref bledy); break;
                                case "Polygon":
                                    geometria = new Polygon(gmNode, ref nilReason, ref bledy); break;
                                default:
                                    // Any other child element is recorded as 33000 with its
                                    // qualified name and leaves the current geometry as it was.
                                    bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33000), this, "geometria", gmNode.Name)); // Brak powierzchni
                                    break;
                            }
                        }
                        break;
                    case "OZU":
                        // Maps the element text to an EGB_OZU member by value. An unknown value is
                        // reported under 33001, and what ozu then holds is up to the helper; OZK
                        // below works the same way with 33002.
                        ozu = Extension.GetEnumByValueFromXml<EGB_OZU>(subNode, ref nilReason, ref bledy, 33001, this, "ozu"); break; // Nieprawidłowa wartość OZU
                    case "OZK":
                        ozk = Extension.GetEnumByValueFromXml<EGB_OZK>(subNode, ref nilReason, ref bledy, 33002, this, "ozk"); break; // Nieprawidłowa wartość OZK
                    case "oznaczenieTypuGleby":
                        // Unlike the other children, the soil-type parser writes its nil reason
                        // straight into the field, so it survives for CheckConstraints and ToXml.
                        oznaczenieTypuGleby = new EGB_OznaczenieTypuGleby(subNode, ref oznaczenieTypuGleby_nilReason, ref bledy); break;
                    #endregion
                    default:
                        // Any child element not named above is reported as 33019 with its name and
                        // is otherwise ignored.
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33019), this, "EGB_KonturKlasyfikacyjny", subNode.Name));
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
            // This new list has the same name as the member filled during parsing, so inside this
            // method bledy means only this list.
            List<Blad> bledy = new List<Blad>();
            // Base checks run first, so shared-object errors lead the list; the order of the calls
            // below only sets the order of the entries.
            bledy.AddRange(base.CheckConstraints(xml));
            #region CheckComplexTypes
            CheckComplexTypes(xml, bledy);
            #endregion
            #region CheckRelations
            CheckRelations(xml, bledy);
            #endregion
            #region [Ograniczenie 33003] Brak geometrii
            CheckConstraint_BrakGeometrii(bledy);
            #endregion
            #region [Ograniczenie 33004] Brak IdKonturu
            CheckConstraint_BrakIdKonturu(bledy);
            #endregion
            #region [Ograniczenie 33005] Brak OZK
            CheckConstraint_BrakOZK(bledy);
            #endregion
            #region [Ograniczenie 33006] Brak OZU
            CheckConstriant_BrakOZU(bledy);
            #endregion
            #region [Ograniczenie 33008] Brak oznaczenia typu gleby
            CheckConstraint_BrakOznaczeniaTypuGleby(bledy);
            #endregion
            #region [Ograniczenie 33009][Ograniczenie 33010] Puste IDKonturu
            CheckConstraint_PusteIDKonturu(bledy);
            #endregion
            #region [Ograniczenie 33011][Ograniczenie 33012] Niepoprawne OZU x OZK
            // The pairing check runs last. It can add an entry even when 33005 was already added,
            // because a null OZK fails the allowed-class test.
            CheckConstraint_OZUaOZK(bledy);
            #endregion
            return bledy;
        }

        #region CheckConstraints

        /// <summary>
        /// Checks that the OZK class fits the OZU group. gruntOrny accepts I, II, IIIa, IIIb, IVa,
        /// IVb, V, VI and VIz, otherwise 33012. lakaTrwala and pastwiskoTrwale accept I, II, III,
        /// IV, V and VI, otherwise 33011. Other groups are not checked. For example, lakaTrwala
        /// with IIIa gives 33011, and gruntOrny with III gives 33012.
        /// </summary>
        private void CheckConstraint_OZUaOZK(List<Blad> bledy)
        {
            if (ozu != null)
                switch (ozu)
                {
                    case EGB_OZU.gruntOrny:
                        // A null ozk matches none of these, so it adds 33012 on top of the 33005
                        // from the missing-OZK check. The value recorded is then the ToString of
                        // an empty nullable, which is an empty string.
                        if (!(ozk == EGB_OZK.I || ozk == EGB_OZK.II || ozk == EGB_OZK.IIIa || ozk == EGB_OZK.IIIb || ozk == EGB_OZK.IVa || ozk == EGB_OZK.IVb || ozk == EGB_OZK.V || ozk == EGB_OZK.VI || ozk == EGB_OZK.VIz))
                        {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33012), this, "ozk", ozk.ToString())); // Niewłaściwe wybrane OZU z OZK
                        }
                        break;
                    case EGB_OZU.lakaTrwala:
                    case EGB_OZU.pastwiskoTrwale:
                        // Only the undivided classes III and IV are allowed here, so IIIa, IIIb,
                        // IVa, IVb and VIz are rejected.
                        if (!(ozk == EGB_OZK.I || ozk == EGB_OZK.II || ozk == EGB_OZK.III || ozk == EGB_OZK.IV || ozk == EGB_OZK.V || ozk == EGB_OZK.VI))
                        {
                            bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33011), this, "ozk", ozk.ToString())); // Niewłaściwe wybrane OZU z OZK
                        }
                        break;
                    default:
                        break;
                }
        }
        private void CheckConstraint_PusteIDKonturu(List<Blad> bledy)
        {
            // An empty but non-null idKonturu adds two entries: 33009 with the text null, and
            // 33010 with an empty value. A null idKonturu is left to 33004.
            if (idKonturu != null && idKonturu == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33009), this, "idKonturu", "null")); // Pusty atrybut IdKonturu
            if (idKonturu != null && idKonturu == string.Empty) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33010), this, "idKonturu", "")); // Pusty atrybut IdKonturu
        }

        private void CheckConstraint_BrakOznaczeniaTypuGleby(List<Blad> bledy)
        {
            // A missing soil type is accepted only when a nil reason is given. With both null,
            // 33008 is added.
            if (oznaczenieTypuGleby == null && oznaczenieTypuGleby_nilReason == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33008), this, "oznaczenieTypuGleby", "null")); // Brak wartości dla atrybutu OznaczenieTypuGleby
        }

        private void CheckRelations(bool xml, List<Blad> bledy)
        {
            // With xml true the Relation read from GML is checked, and with xml false the object
            // link is checked. Both report the same code, 33007, with the checked field's name.
            if (xml)
            {
                if (lokalizacjaKonturu_relation == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33007), this, "lokalizacjaKonturu_relation", "")); // Brak wartości dla relacji LokalizacjaKonturu
            }
            else
            {
                if (lokalizacjaKonturu == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33007), this, "lokalizacjaKonturu", "")); // Brak wartości dla relacji LokalizacjaKonturu
            }
        }

        private void CheckConstriant_BrakOZU(List<Blad> bledy)
        {
            if (ozu == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33006), this, "ozu", "")); // Brak wartości dla atrybutu OZU
        }

        private void CheckConstraint_BrakOZK(List<Blad> bledy)
        {
            if (ozk == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33005), this, "ozk", "")); // Brak wartości dla atrybutu OZK
        }

        private void CheckConstraint_BrakIdKonturu(List<Blad> bledy)
        {
            if (idKonturu == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33004), this, "idKonturu", "")); // Brak wartości dla atrybutu IdKonturu
        }

        private void CheckConstraint_BrakGeometrii(List<Blad> bledy)
        {
            if (geometria == null) bledy.Add(new Blad(KatalogBledow.BladKatalogowy(33003), this, "geometria", "")); // Brak wartości dla atrybutu geometria
        }

        private void CheckComplexTypes(bool xml, List<Blad> bledy)
        {
            // Nested values check themselves only when present, and absence is reported by the
            // missing-value checks, so a null field never gets both kinds of entry.
            if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
            if (oznaczenieTypuGleby != null) bledy.AddRange(oznaczenieTypuGleby.CheckConstraints(xml));
            if (lokalizacjaKonturu_relation != null) bledy.AddRange(lokalizacjaKonturu_relation.CheckConstraints(xml));
        }
        #endregion

        //--------------------------------------------------------------------------------//
        // ToXml
        //--------------------------------------------------------------------------------//
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the wrapper and a generic EGB_OgolnyObiekt element holding the
            // shared fields. The first such element is taken and renamed, and the reference is
            // reassigned so later appends go to the renamed element.
            XmlElement featureMemberNode = base.ToXml(xmlDocument, migrateMode);
            XmlElement egbObjectNode = (XmlElement)featureMemberNode.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];

            #region Zmiana na EGB_KonturKlasyfikacyjny
            egbObjectNode = (XmlElement)egbObjectNode.RenameNode("egb:EGB_KonturKlasyfikacyjny", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            #endregion
            #region ATRYBUTY I RELACJE
            // Children follow the base fields in the order appended here. When geometria is null,
            // the next lines remove any xsi:nil attribute found on the object element.
            egbObjectNode.AppendXmlElement("egb:geometria", geometria);

            // Usuwanie zbędnego atrybutu nil
            if (geometria == null && egbObjectNode.Attributes["xsi:nil"] != null)
                egbObjectNode.Attributes.Remove(egbObjectNode.Attributes["xsi:nil"]);

            egbObjectNode.AppendXmlElement("egb:idKonturu", idKonturu);
            // OZU and OZK are written as their dictionary text, the same mapping that Label and
            // ToString use.
            egbObjectNode.AppendXmlElement("egb:OZU", Dictionaries.GetValue(ozu));
            egbObjectNode.AppendXmlElement("egb:OZK", Dictionaries.GetValue(ozk));
            // The stored nil reason goes in with the soil type; the four nulls fill the helper's
            // other optional parameters.
            egbObjectNode.AppendXmlElement("egb:oznaczenieTypuGleby", oznaczenieTypuGleby, null, null, null, null, oznaczenieTypuGleby_nilReason);

            // Outside migrate mode the link is built from the object as a fixed URN prefix plus
            // lokalizacjaKonturu.Id. In migrate mode the Href read from GML is copied instead. If
            // the chosen source is null, the element is still written, empty.
            if (!migrateMode)
            {
                if(lokalizacjaKonturu != null)
                     egbObjectNode.AppendXmlElement("egb:lokalizacjaKonturu", null, "xlink:href", "urn:pzgik:id:" + lokalizacjaKonturu.Id);
                else
                    egbObjectNode.AppendXmlElement("egb:lokalizacjaKonturu");
            }
            else
            {
                if (lokalizacjaKonturu_relation!= null)
                    egbObjectNode.AppendXmlElement("egb:lokalizacjaKonturu", null, "xlink:href", lokalizacjaKonturu_relation.Href);
                else
                    egbObjectNode.AppendXmlElement("egb:lokalizacjaKonturu");
            }
            #endregion

            // Returns the outer wrapper rather than the renamed object element, so callers insert
            // the whole feature member.
            return featureMemberNode;
        }

        /// <summary>
        /// Joins the dictionary text of OZU and OZK with no separator, skipping each one when null.
        /// An object with neither gives an empty string.
        /// </summary>
        public override string ToString()
        {
            string s = "";
            if (Ozu.HasValue)
                s += Dictionaries.GetValue(Ozu);
            if (Ozk.HasValue)
                s += Dictionaries.GetValue(Ozk);
            return s;
        }
    }
}
