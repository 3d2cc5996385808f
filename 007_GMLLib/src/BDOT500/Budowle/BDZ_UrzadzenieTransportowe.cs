using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.BDOT500.RzezbaTerenu;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
namespace GMLLib.BDOT500.Budowle
{
    /// <summary>
    /// Transport device in the topographic database. Its geometry may be a point, curve or surface;
    /// which one is allowed depends on rodzajUrzTransp, and CheckConstraints enforces that.
    /// </summary>
    public class BDZ_UrzadzenieTransportowe: BDZ_ObiektBDOT500, IGeom
    {
        #region Konstruktory klasy

        /// <summary>
        /// Konstruktor pozwalający na utworzenie obiektu klasy BDZ_UrzadzenieTransportowe. W argumentach występują wszystkie wymagane przez standard atrybuty klasy 
        /// BDZ_UrzadzenieTransportowe  oraz te atrybuty, dla których określono w standardzie wartość opcjonalną resztę argumentów można przekazać inicjalizując obiekt na 
        /// podstawie innego obiektu.
        /// </summary>
        /// <param name="gmlId">Unikalny identyfikator obiektu. Identyfikator powina być zbudowany zgodnie z zaleceniami m.in. wg punktu 7.6.2 DIRECTIVE 2007/2/EC of the 
        /// European Parliament and of the Council of 14 March 2007 establishing an Infrastructure for Spatial Information in the European Community (INSPIRE).</param>
        /// <param name="identifier">Identyfikator obiektu nadany w systemie źródłowym. Obiekt klasy <see cref="Identifier"/> .</param>
        /// <param name="idIIP">Identyfikator rolnej jednostki produkcyjnej sąsiadującej z obiektem budowlanym klasy BDZ_UrzadzenieTransportowe. . Wartość atrybutu 
        /// wypełniana automatycznie na podstawie przecięcia przestrzennego.</param>
        /// <param name="startObiekt">Początek istnienia obiektu w świecie realnym.</param>    
        /// <param name="cyklZyciaObiektu">Cykl życia obiektu <see cref="BT_CyklZyciaInfo"/>.</param>
        /// <param name="zrodlo">Identyfikator źródła danych <see cref="BDZ_Zrodlo"/>.</param>
        /// <param name="dataPomiaru">Data pomiaru lub data aktualizacji obiektu, w kontekście zweryfikowania danych na miejscu w terenie.</param>
        /// <param name="dataPomiaru_nilReason">Wartość jeżeli obiektowi przypisano wartość atrybutu dataPomiaru o nieznanym zakresie <see cref="NilReason"/></param>
        /// <param name="koniecObiekt">Koniec istnienia obiektu w świecie realnym.</param>
        /// <param name="dokument">Referencja do dokumentów tekstowych i cyfrowych sporządzonych w ramach gromadzenia materiałów PZGiK i związanych z obiektem budowlanym
        /// klasy BDZ_UrzadzenieTransportowe. </param>
        /// <param name="idMaterialu">Referencja do materiału zewnętrznego, który zawiera to samo aktualne i właściwe przebieg urządzenia transportowego <see cref="BT_IdMaterialu"/> </param>
        /// <param name="informacja">Informację ogólna dotycząca obiektu. Stosowane bez górnego ograniczenia liczności, w celu przekazania dodatkowych
        /// informacji, niezbędnych do właściwej interpretacji zawartości pól obiektu. Elementy: nazwa informacji + spacja + wartość informacji; np. {zakres
        /// informacji}waga:24t {data informacji}zakres:2010.</param>
        /// <param name="rodzajPunkt">Punkt o określonej wysokości charakteryzujący obiekt <see cref="BDZ_PunktOOkreslonejWysokosci"/>.</param>
        /// <param name="geometria">Geometria 3d - suwnica (powierzchnia)</param>
        /// <param name="poliliniaKierunkowa">Polilinia pozioma przebiegająca zgodnie z ciągiem baszt kolejki linowej. W przypadku wyciągu narcissskiego linia przechodzi 
        /// przez przejący po niej obiekt. Atrybut z lewej strony obowiązkowości - obowiązkowy, gdy geometria jest typu GM_Curve, geometria jest typu 
        /// point,  lub geometria jest typu GM_ Surface i rodzajUrzTransp  przyjmuje wartość tasmociag lub suwnica ; inaczej brak.</param>
        /// <param name="rodzajUrzTransp">Wybrana wartość ze słownika<see cref="BDZ_RodzajUrzTransp"/> opisuje rodzaj urzadzenia transportowego.</param>
        public BDZ_UrzadzenieTransportowe(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu,
            BDZ_Zrodlo? zrodlo, GM_Primitive geometria, BDZ_RodzajUrzTransp? rodzajUrzTransp, GM_Curve poliliniaKierunkowa = null,
            DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null,
            List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt,
            dokument, idMaterialu, informacja, rodzajPunkt)
        {
            // No validation happens here, so a geometry type that does not match rodzajUrzTransp
            // is accepted and only reported later by CheckConstraints.
            this.geometria = geometria;
            this.poliliniaKierunkowa = poliliniaKierunkowa;
            this.rodzajUrzTransp = rodzajUrzTransp;
        }

        /// <summary>
        /// Konstruktor pozwalający na utworzeniem obiektu klasy BDZ_UrzadzenieTransportowe na podstawie Elementu XML.
        /// </summary>
        /// <param name="xmlElement">Element XML na podstawie którego ma zostać utworzony obiekt.</param>
        public BDZ_UrzadzenieTransportowe(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil-reason holder is shared by every Create and enum read below and is never
            // reset between children, so each reader sees whatever the previous one left in it.
            NilReason? nilReasonTemp;
            nilReasonTemp = null;

            // Problems in the element are added to bledy instead of being thrown, so a malformed
            // element still yields an object and the caller must inspect the errors.
            foreach (var child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (child.LocalName)
                {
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
                        // Every child element is parsed, but each one overwrites the field, so
                        // with several geometries only the last is kept.
                        foreach (var childgeometria in child.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Primitive.Create(childgeometria, ref nilReasonTemp, ref bledy, true, true, false);
                        break;
                    case "poliliniaKierunkowa":
                        // Same rule as geometria: only the last child element is kept.
                        foreach (var childpoliliniaKierunkowa in child.ChildNodes.OfType<XmlElement>())
                            poliliniaKierunkowa = GM_Curve.Create(childpoliliniaKierunkowa, ref nilReasonTemp, ref bledy, true, true, false);
                        break;
                    case "rodzajUrzTransp":
                        rodzajUrzTransp = child.GetEnumByNameFromXml<BDZ_RodzajUrzTransp>(ref nilReasonTemp, ref bledy, 407001, this, "rodzajUrzTransp");
                        break;
                    // An unknown child is recorded as catalogue error 407000 with its qualified
                    // name and then skipped, and reading continues.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(407000), this, "BDZ_UrzadzenieTransportowe", child.Name));
                        break;
                }
            }
        }
        #endregion

        #region Geometry
        /// <summary>
        /// Geometria obiektu <see cref="GM_Primitive"/>.
        /// </summary>
        private GM_Primitive geometria;

        /// <summary>
        /// Polilinia pozioma przebiegająca zgodnie z ciągiem baszt kolejki linowej. W przypadku wyciągu narcissskiego linia przechodzi przez przejący po niej obiekt. 
        /// </summary>
        private GM_Curve poliliniaKierunkowa;

        /// <summary>
        /// Geometria obiektu <see cref="GM_Primitive"/>.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built on every call, so changes to it never reach the
                // object. The main geometry always comes before the directional polyline, and the
                // collection is empty when both are null.
                GeometryCollection geom = new GeometryCollection();

                if (geometria != null)
                    geom.Add(geometria);
                if (poliliniaKierunkowa != null)
                    geom.Add(poliliniaKierunkowa);

                return geom;
            }
        }
        #endregion Geometry

        #region Labels
        /// <summary>
        /// Opis obiektu na mapie.
        /// </summary>
        public string Label
        {
            // Always an empty string; this type has no map label.
            get
            {
                string label = "";
                return label;
            }
        }
        #endregion Labels

        #region Properties
        /// <summary>
        /// Obiekt klasy <see cref="GM_Primitive"/>.
        /// </summary>
        public GM_Primitive Geometria
        {
            get
            {
                return geometria;
            }

            set
            {
                geometria = value;
            }
        }

        /// <summary>
        /// Obiekt klasy <see cref="GM_Curve"/>.
        /// </summary>
        public GM_Curve PoliliniaKierunkowa
        {
            get
            {
                return poliliniaKierunkowa;
            }

            set
            {
                poliliniaKierunkowa = value;
            }
        }

        /// <summary>
        /// Wybrana wartość ze słownika<see cref="BDZ_RodzajUrzTransp"/> opisuje rodzaj urzadzenia transportowego.
        /// </summary>
        public BDZ_RodzajUrzTransp? RodzajUrzTransp
        {
            get
            {
                return rodzajUrzTransp;
            }

            set
            {
                rodzajUrzTransp = value;
            }
        }
        #endregion Properties

        #region Backup variables
        private BDZ_RodzajUrzTransp? rodzajUrzTransp;
        #endregion


        #region Walidacja
        /// <summary>
        /// Sprawdza czy obiekt spełnia zdefiniowane w standardzie warunki.
        /// </summary>
        /// <returns>Lista błędów</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors are gathered in a fixed order: base attributes, then the geometries' own
            // checks, then the rules of this class.
            List<Blad> b = new List<Blad>();
            b.AddRange(base.CheckConstraints(xml));

            if (geometria != null)
                b.AddRange(geometria.CheckConstraints(xml));
            if (poliliniaKierunkowa != null)
                b.AddRange(poliliniaKierunkowa.CheckConstraints(xml));

            // Every type rule below is skipped when geometria or rodzajUrzTransp is missing. An
            // object lacking either therefore gets only the matching "empty" error, not also a
            // type error.
            CheckErrorPustaGeometria(b);
            CheckErrorPustyRodzajUrzTransp(b);
            CheckErrorGeometriaDalby(b);
            CheckErrorGeometriaKolejLiniowa(b);
            CheckErrorGeometriaSuwnica(b);
            CheckErrorGeometriaTasmociag(b);
            CheckErrorPoliliniaKierunkowa(b);

            return b;
        }

        /// <summary>
        /// Returns the error, or null if the rule holds, and adds it to bledy only when a list is
        /// given. The same contract applies to every CheckError method here.
        /// </summary>
        protected Blad CheckErrorPoliliniaKierunkowa(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // The polyline is demanded only for a surface of kind tasmociag or suwnica. A curve, a
            // point, or any other kind passes without a polyline.
            if (geometria != null && rodzajUrzTransp.HasValue &&
                (rodzajUrzTransp == BDZ_RodzajUrzTransp.tasmociag || rodzajUrzTransp == BDZ_RodzajUrzTransp.suwnica) &&
                geometria is GM_Surface &&
                poliliniaKierunkowa == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(407008), this, "poliliniaKierunkowa", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        protected Blad CheckErrorGeometriaTasmociag(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // tasmociag and inne accept a curve or a surface, so for these kinds only a point, or
            // another primitive, is rejected.
            if (geometria != null && rodzajUrzTransp.HasValue &&
                (rodzajUrzTransp == BDZ_RodzajUrzTransp.tasmociag || rodzajUrzTransp == BDZ_RodzajUrzTransp.inne) &&
                !(geometria is GM_Curve) && !(geometria is GM_Surface))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(407007), this, "geometria", geometria.GetType().Name);
                bledy?.Add(blad);
            }
            return blad;
        }

        protected Blad CheckErrorGeometriaSuwnica(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // suwnica accepts only a surface. A suwnica given as a curve fails here but passes the
            // tasmociag rule above, because that rule does not cover suwnica.
            if (geometria != null && rodzajUrzTransp.HasValue &&
                rodzajUrzTransp == BDZ_RodzajUrzTransp.suwnica &&
                !(geometria is GM_Surface))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(407006), this, "geometria", geometria.GetType().Name);
                bledy?.Add(blad);
            }
            return blad;
        }

        protected Blad CheckErrorGeometriaKolejLiniowa(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // Cable railways and ski lifts must be curves.
            if (geometria != null && rodzajUrzTransp.HasValue &&
                (rodzajUrzTransp == BDZ_RodzajUrzTransp.kolejLinowa || rodzajUrzTransp == BDZ_RodzajUrzTransp.wyciagNarciarski) &&
                !(geometria is GM_Curve))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(407005), this, "geometria", geometria.GetType().Name);
                bledy?.Add(blad);
            }
            return blad;
        }

        protected Blad CheckErrorGeometriaDalby(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // Fenders, dolphins and bollards must be points.
            if (geometria != null && rodzajUrzTransp.HasValue &&
                (rodzajUrzTransp == BDZ_RodzajUrzTransp.odbojLubDalba || rodzajUrzTransp == BDZ_RodzajUrzTransp.poler) &&
                !(geometria is Point))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(407004), this, "geometria", geometria.GetType().Name);
                bledy?.Add(blad);
            }
            return blad;
        }

        protected Blad CheckErrorPustyRodzajUrzTransp(IList<Blad> bledy = null)
        {
            Blad blad = null;
            // A kind that is missing is the only condition; any enum value passes.
            if (!rodzajUrzTransp.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(407003), this, "rodzajUrzTransp", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad blad = null;
            if (geometria == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(407002), this, "geometria", "");
                bledy?.Add(blad);
            }
            return blad;
        }
        #endregion Walidacja

        #region Wyjście XML
        /// <summary>
        /// Metoda tworzy obiekt klasy XmlElement, oraz uzupełnia jej zawartość na podstawie atrybutów obiektu.
        /// </summary>
        /// <returns>Obiekt klasy XmlElement z atrybutami obiektu </returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base writes the shared attributes inside an element named bdz:BDZ_ObiektBDOT500.
            // This class takes it over instead of building its own element.
            XmlElement xmlObject = base.ToXml(xmlDocument, migrateMode);

            // Takes the first descendant with that name. If the base emitted none, indexing
            // returns null and the cast and the next call fail.
            XmlElement objectParentClass = (XmlElement)xmlObject.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            // RenameNode returns a new node, so the result must be reassigned. Appending to the
            // old reference would write into a node that is no longer in the tree.
            objectParentClass = (XmlElement)objectParentClass.RenameNode("bdz:BDZ_UrzadzenieTransportowe", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            // Appends run in this order, geometria, rodzajUrzTransp, then the optional
            // poliliniaKierunkowa, and that order determines the element order in the output.
            objectParentClass.AppendXmlElement("bdz:geometria", geometria);
            objectParentClass.AppendXmlElement("bdz:rodzajUrzTransp", rodzajUrzTransp.GetName());
            // The polyline is written only when present; geometria and the kind are appended
            // without a null check.
            if (poliliniaKierunkowa != null)
                objectParentClass.AppendXmlElement("bdz:poliliniaKierunkowa", poliliniaKierunkowa);

            return xmlObject;
        }
        #endregion Wyjście XML
    }
}
