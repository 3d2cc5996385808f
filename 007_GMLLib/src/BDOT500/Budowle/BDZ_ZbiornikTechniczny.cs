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
    /// Technical tank in the topographic database. Its geometry is typed as a surface, so
    /// validation only checks that the geometry and the tank kind are present.
    /// </summary>
    public class BDZ_ZbiornikTechniczny : BDZ_ObiektBDOT500, IGeom
    {
        #region Konstruktory klasy

        /// <summary>
        /// Konstruktor pozwalający na utworzenie obiektu klasy BDZ_ZbiornikTechniczny. W argumentach występują wszystkie wymagane przez standard atrybuty klasy 
        /// BDZ_ZbiornikTechniczny  oraz te atrybuty, dla których określono w standardzie wartość opcjonalną resztę argumentów można przekazać inicjalizując obiekt na 
        /// podstawie innego obiektu.
        /// </summary>
        /// <param name="gmlId">Unikalny identyfikator obiektu. Identyfikator powina być zbudowany zgodnie z zaleceniami m.in. wg punktu 7.6.2 DIRECTIVE 2007/2/EC of the 
        /// European Parliament and of the Council of 14 March 2007 establishing an Infrastructure for Spatial Information in the European Community (INSPIRE).</param>
        /// <param name="identifier">Identyfikator obiektu nadany w systemie źródłowym. Obiekt klasy <see cref="Identifier"/> .</param>
        /// <param name="idIIP">Identyfikator rolnej jednostki produkcyjnej sąsiadującej z obiektem budowlanym klasy BDZ_ZbiornikTechniczny. . Wartość atrybutu 
        /// wypełniana automatycznie na podstawie przecięcia przestrzennego.</param>
        /// <param name="startObiekt">Początek istnienia obiektu w świecie realnym.</param>    
        /// <param name="cyklZyciaObiektu">Cykl życia obiektu <see cref="BT_CyklZyciaInfo"/>.</param>
        /// <param name="zrodlo">Identyfikator źródła danych <see cref="BDZ_Zrodlo"/>.</param>
        /// <param name="dataPomiaru">Data pomiaru lub data aktualizacji obiektu, w kontekście zweryfikowania danych na miejscu w terenie.</param>
        /// <param name="dataPomiaru_nilReason">Wartość jeżeli obiektowi przypisano wartość atrybutu dataPomiaru o nieznanym zakresie <see cref="NilReason"/></param>
        /// <param name="koniecObiekt">Koniec istnienia obiektu w świecie realnym.</param>
        /// <param name="dokument">Referencja do dokumentów tekstowych i cyfrowych sporządzonych w ramach gromadzenia materiałów PZGiK i związanych z obiektem budowlanym
        /// klasy BDZ_ZbiornikTechniczny. </param>
        /// <param name="idMaterialu">Referencja do materiału zewnętrznego, który zawiera to samo aktualne i właściwe przebieg BDZ_ZbiornikTechniczny <see cref="BT_IdMaterialu"/> </param>
        /// <param name="informacja">Informację ogólna dotycząca obiektu. Stosowane bez górnego ograniczenia liczności, w celu przekazania dodatkowych
        /// informacji, niezbędnych do właściwej interpretacji zawartości pól obiektu. Elementy: nazwa informacji + spacja + wartość informacji; np. {zakres
        /// informacji}waga:24t {data informacji}zakres:2010.</param>
        /// <param name="rodzajPunkt">Punkt o określonej wysokości charakteryzujący obiekt <see cref="BDZ_PunktOOkreslonejWysokosci"/>.</param>
        /// <param name="geometria">Geometria 3d - bryła (powierzchnia zewnętrzna)</param>
        /// <param name="rodzajZbiornika">Wybrana wartość ze słownika<see cref="BDZ_RodzajZbTechn"/> opisuje rodzaj zbiornika.</param>
        public BDZ_ZbiornikTechniczny(string gmlId, Identifier identifier, BT_Identyfikator idIIP, DateTime? startObiekt, BT_CyklZyciaInfo cyklZyciaObiektu,
            BDZ_Zrodlo? zrodlo, GM_Surface geometria, BDZ_RodzajZbTechn? rodzajZbiornika,
            DateTime? dataPomiaru = null, NilReason? dataPomiaru_nilReason = null, DateTime? koniecObiekt = null, List<string> dokument = null,
            List<BT_IdMaterialu> idMaterialu = null, List<string> informacja = null, List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null)
            : base(gmlId, identifier, idIIP, startObiekt, cyklZyciaObiektu, zrodlo, dataPomiaru, dataPomiaru_nilReason, koniecObiekt,
            dokument, idMaterialu, informacja, rodzajPunkt)
        {
            // Nothing is validated here; a null geometry or kind is reported only by
            // CheckConstraints.
            this.geometria = geometria;
            this.rodzajZbiornika = rodzajZbiornika;
        }

        /// <summary>
        /// Konstruktor pozwalający na utworzeniem obiektu klasy BDZ_ZbiornikTechniczny na podstawie Elementu XML.
        /// </summary>
        /// <param name="xmlElement">Element XML na podstawie którego ma zostać utworzony obiekt.</param>
        public BDZ_ZbiornikTechniczny(XmlElement xmlElement) : base(xmlElement)
        {
            // One nil-reason holder is shared by every reader below and is never reset between
            // children.
            NilReason? nilReasonTemp;
            nilReasonTemp = null;

            // Problems are added to bledy rather than thrown, so the caller must inspect them
            // after construction.
            foreach (var child in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (child.LocalName)
                {
                    // These children are handled by the base constructor and are listed only so
                    // the default branch does not report them.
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
                        // Each child element overwrites the field, so with several geometries only
                        // the last is kept.
                        foreach (var childgeometria in child.ChildNodes.OfType<XmlElement>())
                            geometria = GM_Surface.Create(childgeometria, ref nilReasonTemp, ref bledy, true, true, false);
                        break;
                    case "rodzajZbiornika":
                        rodzajZbiornika = child.GetEnumByNameFromXml<BDZ_RodzajZbTechn>(ref nilReasonTemp, ref bledy, 409001, this, "rodzajZbiornika");
                        break;
                    // An unknown child is recorded as catalogue error 409000 and skipped, and
                    // reading continues.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(409000), this, "BDZ_ZbiornikTechniczny", child.Name));
                        break;
                }
            }
        }

        #endregion

        #region Geometry
        /// <summary>
        /// Geometria (powierzchnia zewnętrzna) obiektu <see cref="GM_Surface"/>.
        /// </summary>
        private GM_Surface geometria;

        /// <summary>
        /// Geometria obiektu <see cref="GM_Primitive"/>.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                // A new collection is built per call: one surface, or empty when there is no
                // geometry.
                if (geometria != null)
                    return new GeometryCollection() { geometria };
                else
                    return new GeometryCollection();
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
        /// Geometria (powierzchnia zewnętrzna) obiektu <see cref="GM_Surface"/>.
        /// </summary>
        public GM_Surface Geometria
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
        /// Wybrana wartość ze słownika<see cref="BDZ_RodzajZbTechn"/> opisuje rodzaj zbiornika.
        /// </summary>
        public BDZ_RodzajZbTechn? RodzajZbiornika
        {
            get
            {
                return rodzajZbiornika;
            }

            set
            {
                rodzajZbiornika = value;
            }
        }
        #endregion Properties

        #region Backup variables
        private BDZ_RodzajZbTechn? rodzajZbiornika;
        #endregion


        #region Walidacja
        /// <summary>
        /// Sprawdza czy obiekt spełnia zdefiniowane w standardzie warunki.
        /// </summary>
        /// <returns>Lista błędów</returns>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            // Errors are gathered in a fixed order: base attributes, then the surface's own
            // checks, then the required-attribute rules.
            List<Blad> b = new List<Blad>();
            b.AddRange(base.CheckConstraints(xml));

            // The surface's own checks run only when it exists; a null geometry is reported once,
            // as 409002, below.
            if (geometria != null)
                b.AddRange(geometria.CheckConstraints(xml));

            CheckErrorPustaGeometria(b);
            CheckErrorPustyRodzajZbiornika(b);

            return b;
        }

        /// <summary>
        /// Returns the error, or null if the rule holds, and adds it to bledy only when a list is
        /// given.
        /// </summary>
        protected Blad CheckErrorPustyRodzajZbiornika(IList<Blad> bledy = null)
        {
            Blad blad = null;
            if (!rodzajZbiornika.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(409003), this, "rodzajZbiornika", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        /// <summary>
        /// Same contract as CheckErrorPustyRodzajZbiornika: returns the error or null, and adds it
        /// only when a list is given.
        /// </summary>
        protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
        {
            Blad blad = null;
            if (geometria == null)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(409002), this, "geometria", "");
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
            // The base writes the shared attributes inside bdz:BDZ_ObiektBDOT500, and that element
            // is reused here.
            XmlElement xmlObject = base.ToXml(xmlDocument, migrateMode);

            // Uses the first element with that name. If the base emitted none, the next call fails
            // on null.
            XmlElement objectParentClass = (XmlElement)xmlObject.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
            // RenameNode returns a new node; reassigning keeps the appends below in the element
            // that stays in the tree.
            objectParentClass = (XmlElement)objectParentClass.RenameNode("bdz:BDZ_ZbiornikTechniczny", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

            // geometria is written before rodzajZbiornika, and that order determines the element
            // order in the output.
            objectParentClass.AppendXmlElement("bdz:geometria", geometria);
            objectParentClass.AppendXmlElement("bdz:rodzajZbiornika", rodzajZbiornika.GetName());

            return xmlObject;
        }
        #endregion Wyjście XML
    }
}
