/*
 * Holds one address as a feature with an optional point geometry and string parts, several of
 * which carry a paired nil reason, and moves it to and from GML XML. An instance is built either
 * from arguments or from an XmlElement. In the XML case each child element is dispatched by local
 * name into a field, and parse problems are appended to the inherited bledy list. CheckConstraints
 * runs the base checks, the geometry checks and then a fixed series of private checks that all
 * append catalogue errors to one shared list. Some of those checks depend on which objects point
 * at this address through incomingRelations. ToXml reuses the base element, renames it and appends
 * the address children in a fixed order, while ToString joins the main parts into one display
 * line.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using GMLLib.GML.Geometry;
using GMLLib.EGiB.DanePodmiotowe;
using GMLLib.EGiB.PodstawaPrawna;

namespace GMLLib.EGiB.Adres
{
    /// <summary>
    /// Extends the base register object with address fields and implements IGeom, so geometry-aware
    /// code can read the point through Geom without knowing this type.
    /// </summary>
    public class EGB_Adres: OgolnyObiekt.EGB_OgolnyObiekt, IGeom
    {
        #region Fields

        /// <summary>
        /// Single point location; null means the address has no geometry, and then it is left out
        /// of both Geom and the XML output.
        /// </summary>
        private Point geometria;
        private string gmina;
        private string kodPocztowy;
        /// <summary>
        /// Each NilReason? field sits next to the string it qualifies and records why that value is
        /// absent; null here means no reason was given, and the checks treat a nil reason as a
        /// valid replacement for a required value.
        /// </summary>
        private NilReason? kodPocztowy_nilReason;
        private string kraj;
        private string miejscowosc;
        private NilReason? miejscowosc_nilReason;
        private string nazwaWlasna;
        private string nrLokalu;
        private NilReason? nrLokalu_nilReason;
        private string numerPorzadkowy;
        private NilReason? numerPorzadkowy_nilReason;
        private string powiat;
        private string terytMiejscowosci;
        private NilReason? terytMiejscowosci_nilReason;
        private string terytUlicy;
        private NilReason? terytUlicy_nilReason;
        private string ulica;
        private NilReason? ulica_nilReason;
        private string wojewodztwo;

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new collection on every read, so adding to the returned collection never
        /// changes this object; it is empty when geometria is null and holds exactly the one point
        /// otherwise.
        /// </summary>
        public GeometryCollection Geom
        {
            get
            {
                GeometryCollection geom;
                if (geometria == null)
                    geom = new GeometryCollection();
                else
                {
                    geom = new GeometryCollection();
                    geom.Add(geometria);
                }
                return geom;
            }
        }

        public Point Geometria
        {
            get => geometria;
            set => geometria = value;
        }

        /// <summary>
        /// Read-only label taken from numerPorzadkowy as it stands, so it is null when no building
        /// number was set.
        /// </summary>
        public string Label => numerPorzadkowy;

        public string Gmina
        {
            get => gmina;
            set => gmina = value;
        }

        public string KodPocztowy
        {
            get => kodPocztowy;
            set => kodPocztowy = value;
        }

        public NilReason? KodPocztowy_nilReason
        {
            get => kodPocztowy_nilReason;
            set => kodPocztowy_nilReason = value;
        }

        public string Kraj
        {
            get => kraj;
            set => kraj = value;
        }

        public string Miejscowosc
        {
            get => miejscowosc;
            set => miejscowosc = value;
        }

        public NilReason? Miejscowosc_nilReason
        {
            get => miejscowosc_nilReason;
            set => miejscowosc_nilReason = value;
        }

        public string NazwaWlasna
        {
            get => nazwaWlasna;
            set => nazwaWlasna = value;
        }

        public string NrLokalu
        {
            get => nrLokalu;
            set => nrLokalu = value;
        }

        public NilReason? NrLokalu_nilReason
        {
            get => nrLokalu_nilReason;
            set => nrLokalu_nilReason = value;
        }

        public string NumerPorzadkowy
        {
            get => numerPorzadkowy;
            set => numerPorzadkowy = value;
        }

        public NilReason? NumerPorzadkowy_nilReason
        {
            get => numerPorzadkowy_nilReason;
            set => numerPorzadkowy_nilReason = value;
        }

        public string Powiat
        {
            get => powiat;
            set => powiat = value;
        }

        public string TerytMiejscowosci
        {
            get => terytMiejscowosci;
            set => terytMiejscowosci = value;
        }

        public NilReason? TerytMiejscowosci_nilReason
        {
            get => terytMiejscowosci_nilReason;
            set => terytMiejscowosci_nilReason = value;
        }

        public string TerytUlicy
        {
            get => terytUlicy;
            set => terytUlicy = value;
        }

        public NilReason? TerytUlicy_nilReason
        {
            get => terytUlicy_nilReason;
            set => terytUlicy_nilReason = value;
        }

        public string Ulica
        {
            get => ulica;
            set => ulica = value;
        }

        public NilReason? Ulica_nilReason
        {
            get => ulica_nilReason;
            set => ulica_nilReason = value;
        }

        public string Wojewodztwo
        {
            get => wojewodztwo;
            set => wojewodztwo = value;
        }
        #endregion

        #region Constructors
        
        /// <summary>
        /// Creates an instance of EGB_Adres class without XmlElement object.
        /// </summary>
        /// <param name="gmlId">Geography Markup Language identifier.</param>
        /// <param name="identifier">EGiB standard identifier string.</param>
        /// <param name="idIIP">Identifier of the spatial object.</param>
        /// <param name="startObiekt">The date of the beginning of the existence of the spatial object.</param>
        /// <param name="startWersjaObiekt">The date for which the given version of the data for the spatial object is valid.</param>
        /// <param name="miejscowosc">Name of the city.</param>
        /// <param name="terytMiejscowosci">Identifier of the city (SIMC).</param>
        /// <param name="geometria">The geometric representation of an address object.</param>
        /// <param name="gmina">Name of the municipality.</param>
        /// <param name="kodPocztowy">Postal code.</param>
        /// <param name="kraj">Name of the Country.</param>
        /// <param name="nazwaWlasna">The proper name of the place.</param>
        /// <param name="nrLokalu">Number of the residential premises.</param>
        /// <param name="numerPorzadkowy">Number of the administrative building (building number).</param>
        /// <param name="powiat">Name of the district.</param>
        /// <param name="terytUlicy">Identifier of the street (ULIC).</param>
        /// <param name="ulica">Name of the street.</param>
        /// <param name="wojewodztwo">Name of the voivodeship.</param>
        /// <param name="koniecObiekt">The date of the end of the existence of a spatial object.</param>
        /// <param name="koniecWersjaObiekt">The date at which the validity of a given version of the data of a spatial object ends.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu">The legal basis for the system stating the creation or modification of a given spatial object.</param>
        /// <param name="podstawaPrawnaUtworzeniaWersjiObiektu_nilReason">NilReason type of podstawaPrawnaUtworzeniaWersjiObiektu parameter</param>
        /// <param name="podstawaPrawnaUsunieciaObiektu">The legal basis for the system stating the removal of the spatial object.</param>
        /// <param name="dokument2">Contains information about a document or its part related to the spatial object</param>
        public EGB_Adres(
            string gmlId,
            Identifier identifier,
            ModelPodstawowy.BT_Identyfikator idIIP,
            DateTime? startObiekt,
            DateTime? startWersjaObiekt,
            string miejscowosc,
            NilReason? miejscowosc_nilReason,
            string terytMiejscowosci,
            NilReason? terytMiejscowosci_nilReason,
            Point geometria = null,
            string gmina = null,
            string kodPocztowy = null,
            NilReason? kodPocztowy_nilReason = null,
            string kraj = null,
            string nazwaWlasna = null,
            string nrLokalu = null,
            NilReason? nrLokalu_nilReason = null,
            string numerPorzadkowy = null,
            NilReason? numerPorzadkowy_nilReason = null,
            string powiat = null,
            string terytUlicy = null,
            NilReason? terytUlicy_nilReason = null,
            string ulica = null,
            NilReason? ulica_nilReason = null,
            string wojewodztwo = null,
            DateTime? koniecObiekt = null,
            DateTime? koniecWersjaObiekt = null,
            EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null,
            NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
            EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null,
            List<ModelPodstawowy.BT_Dokument> dokument2 = null
        ) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
        {
            // Copies the arguments without any validation; empty strings, missing required values
            // and inconsistent street data are only reported later by CheckConstraints.
            // miejscowosc and terytMiejscowosci come before the defaulted parameters because they
            // are required, either as a value or as a nil reason.
            this.geometria = geometria;
            this.gmina = gmina;
            this.kodPocztowy = kodPocztowy;
            this.kodPocztowy_nilReason = kodPocztowy_nilReason;
            this.kraj = kraj;
            this.miejscowosc = miejscowosc;
            this.miejscowosc_nilReason = miejscowosc_nilReason;
            this.nazwaWlasna = nazwaWlasna;
            this.nrLokalu = nrLokalu;
            this.nrLokalu_nilReason = nrLokalu_nilReason;
            this.numerPorzadkowy = numerPorzadkowy;
            this.numerPorzadkowy_nilReason = numerPorzadkowy_nilReason;
            this.powiat = powiat;
            this.terytMiejscowosci = terytMiejscowosci;
            this.terytMiejscowosci_nilReason = terytMiejscowosci_nilReason;
            this.terytUlicy = terytUlicy;
            this.terytUlicy_nilReason = terytUlicy_nilReason;
            this.ulica = ulica;
            this.ulica_nilReason = ulica_nilReason;
            this.wojewodztwo = wojewodztwo;
        }

        /// <summary>
        /// Creates an instance of EGB_Adres class using the XmlElement object.
        /// </summary>
        /// <param name="xmlElement">The XmlElement object containing the full information about attributes in properties of the created class.</param>
        public EGB_Adres(XmlElement xmlElement) : base(xmlElement)
        {
            // Throwaway target for the nil reasons of fields that have no NilReason field of their
            // own; whatever GetStringFromXml writes into it is never stored.
            NilReason? nil = null;
            // Only element children are visited, so text, comments and whitespace between them are
            // ignored; if a child name repeats, the later element overwrites the earlier value.
            foreach (var item in xmlElement.ChildNodes.OfType<XmlElement>())
            {
                switch (item.LocalName)
                {
                    // Jeżeli to pole z klasy bazowej
                    case "identifier":
                    // These names are handled by the base constructor, so they are skipped here;
                    // without these cases they would fall through to the unknown-element error in
                    // the default branch.
                    case "idIIP":
                    case "startObiekt":
                    case "startWersjaObiekt":
                    case "koniecObiekt":
                    case "koniecWersjaObiekt":
                    case "podstawaPrawnaUtworzeniaWersjiObiektu":
                    case "podstawaPrawnaUsunieciaObiektu":
                    case "dokument2":
                        break;
                    // Each element child of geometria is examined; a gml:Point is parsed into the
                    // field, so with several points the last one wins, and any other child adds
                    // catalogue error 21000 with its name.
                    case "geometria":
                        foreach (var item2 in item.ChildNodes.OfType<XmlElement>())
                        {
                            // The test uses the qualified name including the gml prefix, not the
                            // local name as the outer switch does.
                            if (item2.Name == "gml:Point")
                                geometria = new Point(item2, ref nil, ref bledy, true, true, true);
                            else
                                bledy.Add(new Blad(KatalogBledow.BladKatalogowy(21000), this, $"geometria", item2.Name));
                        }
                        break;
                    // gmina, kraj, nazwaWlasna, powiat and wojewodztwo pass the shared nil
                    // variable, so a nil reason found in their XML is read but not kept.
                    case "gmina":
                        gmina = item.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case "kodPocztowy":
                        // Fields that have their own nil reason pass it by ref, so an element
                        // carrying only a nil reason leaves the string null but sets the reason,
                        // which later satisfies the required-value checks.
                        kodPocztowy = item.GetStringFromXml(ref kodPocztowy_nilReason, ref bledy);
                        break;
                    case "kraj":
                        kraj = item.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case "miejscowosc":
                        miejscowosc = item.GetStringFromXml(ref miejscowosc_nilReason, ref bledy);
                        break;
                    case "terytMiejscowosci":
                        terytMiejscowosci = item.GetStringFromXml(ref terytMiejscowosci_nilReason, ref bledy);
                        break;
                    case "nazwaWlasna":
                        nazwaWlasna = item.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case "nrLokalu":
                        nrLokalu = item.GetStringFromXml(ref nrLokalu_nilReason, ref bledy);
                        break;
                    case "numerPorzadkowy":
                        numerPorzadkowy = item.GetStringFromXml(ref numerPorzadkowy_nilReason, ref bledy);
                        break;
                    case "powiat":
                        powiat = item.GetStringFromXml(ref nil, ref bledy);
                        break;
                    case "terytUlicy":
                        terytUlicy = item.GetStringFromXml(ref terytUlicy_nilReason, ref bledy);
                        break;
                    case "ulica":
                        ulica = item.GetStringFromXml(ref ulica_nilReason, ref bledy);
                        break;
                    case "wojewodztwo":
                        wojewodztwo = item.GetStringFromXml(ref nil, ref bledy);
                        break;
                    // Any element name not listed above is kept out of the object and reported as
                    // catalogue error 21020, together with the element's qualified name.
                    default:
                        bledy.Add(new Blad(KatalogBledow.BladKatalogowy(21020), this, "EGB_Adres", item.Name));
                        break;
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Builds a fresh list on each call, so repeated calls do not pile up errors, and returns
        /// base, geometry and address errors together in that order; the xml flag is only passed on
        /// to the base and to the geometry.
        /// </summary>
        public override List<Blad> CheckConstraints(bool xml = false)
        {
            List<Blad> bledy = new List<Blad>();

            bledy.AddRange(base.CheckConstraints(xml));

            // Geometry is optional, so only a present point is validated.
            if (this.geometria != null)
            {
                bledy.AddRange(this.geometria.CheckConstraints(xml));
            }

            // The two required-field checks come first; they test for null with no nil reason,
            // while the later PustyString checks test for an empty string, so "" and null never
            // produce the same error.
            CheckErrorPustaMiejscowosc(bledy);
            CheckErrorPustyTerytMiejscowosc(bledy);
            CheckErrorPustyStringGmina(bledy);
            CheckErrorPustyStringKodPocztowy(bledy);
            CheckErrorPustyStringKraj(bledy);
            CheckErrorPustyStringMiejscowosc(bledy);
            CheckErrorPustyStringNazwaWlasna(bledy);
            CheckErrorPustyStringNrLokalu(bledy);
            CheckErrorPustyStringNumerPorzadkowy(bledy);
            CheckErrorPustyStringPowiat(bledy);
            CheckErrorPustyStringTerytMiejscowosci(bledy);
            CheckErrorPustyStringTerytUlicy(bledy);
            CheckErrorPustyStringUlica(bledy);
            CheckErrorPustyStringWojewodztwo(bledy);
            // The street pair checks are complementary: with ulica "A" and terytUlicy null only
            // 21015 fires, with ulica null and terytUlicy "T" only 21016 fires, and with both set
            // or both missing neither fires.
            CheckErrorTerytDlaNazwanychUlic(bledy);
            CheckErrorBrakNazwyDlaUlicZTerytem(bledy);
            // Runs last and depends on incomingRelations, so the result also changes with
            // whichever objects reference this address, not only with its own fields.
            CheckErrorsObiektyAdresowane(bledy);

            return bledy;
        }

        /// <summary>
        /// Treats null and "" alike as a missing street name, but the TERYT street value must have
        /// text for the error to fire.
        /// </summary>
        private Blad CheckErrorBrakNazwyDlaUlicZTerytem(List<Blad> bledy)
        {
            Blad blad = null;
            if ((this.ulica == null || this.ulica == string.Empty) && this.terytUlicy != null && this.terytUlicy != string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21016), this, "ulica", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Mirror of the previous check: a street name with text but a null or empty TERYT street
        /// value adds 21015 against terytUlicy.
        /// </summary>
        private Blad CheckErrorTerytDlaNazwanychUlic(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.ulica != null && this.ulica != string.Empty 
                && (this.terytUlicy == null || this.terytUlicy == string.Empty))
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21015), this, "terytUlicy", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Checks each referencing object separately, so an address used by two objects can report
        /// the same rule twice, each time with a different id. The errors go first into the local
        /// list bl, which is both appended to the caller's list and returned.
        /// </summary>
        private List<Blad> CheckErrorsObiektyAdresowane(List<Blad> bledy = null)
        {
            List<Blad> bl = new List<Blad>();
            foreach (GML.FeatureMember fm in this.incomingRelations)
            {
                // Because && binds tighter than ||, each status test is paired with its own
                // empty-country test. A foreign natural person, a foreign company, another foreign
                // legal person or a marriage with one foreign spouse referencing an address
                // without kraj adds 21017.
                if (fm is EGB_OsobaFizyczna && ((EGB_OsobaFizyczna)fm).Status == EGB_StatusPodmiotuEwid.osobaFizycznaBezObywatelstwaPolskiego
                    && (this.kraj == null || this.kraj == string.Empty)
                    || fm is EGB_Instytucja && ((EGB_Instytucja)fm).Status == EGB_StatusPodmiotuEwid.spolkaHandlowaBedacaCudzoziemcem
                    && (this.kraj == null || this.kraj == string.Empty)
                    || fm is EGB_Instytucja && ((EGB_Instytucja)fm).Status == EGB_StatusPodmiotuEwid.osobaPrawnaInnaNizSpolkaHandlowaBedacaCudzoziemcem
                    && (this.kraj == null || this.kraj == string.Empty)
                    || fm is EGB_Malzenstwo && ((EGB_Malzenstwo)fm).Status == EGB_StatusPodmiotuEwid.malzenstwoJedenCudzoziemiec && (this.kraj == null || this.kraj == string.Empty)
                    )
                {
                    // Every error in this method is attached to numerPorzadkowy, whatever rule
                    // fired, and its details get the referencing object's GmlId appended so the
                    // user can find the source.
                    Blad b = new Blad(KatalogBledow.BladKatalogowy(21017), this, "numerPorzadkowy", "");
                            b.SzczegolyBledu += "; Adres dotyczy obiektu o id: " + fm.GmlId;
                            bl.Add(b);
                }
                // A referencing EGB_LokalSamodzielny requires a unit number; null and "" both
                // count as missing.
                if (fm is DanePrzedmiotowe.EGB_LokalSamodzielny && (this.nrLokalu == null || this.nrLokalu == string.Empty))
                {
                    Blad b = new Blad(KatalogBledow.BladKatalogowy(21018), this, "numerPorzadkowy", "");
                    b.SzczegolyBledu += "; Adres dotyczy obiektu o id: " + fm.GmlId;
                    bl.Add(b);
                }
                // A natural person or institution requires a postal code; with kodPocztowy "" both
                // 21019 and the separate empty-string error 21004 are reported.
                if ((fm is EGB_OsobaFizyczna || fm is EGB_Instytucja)
                    && (this.kodPocztowy == null || this.kodPocztowy == string.Empty))
                {
                    Blad b = new Blad(KatalogBledow.BladKatalogowy(21019), this, "numerPorzadkowy", "");
                    b.SzczegolyBledu += "; Adres dotyczy obiektu o id: " + fm.GmlId;
                    bl.Add(b);
                }
                // Building number is required for persons, institutions and units; for example, a
                // unit referencing an address with nrLokalu null and numerPorzadkowy null gets
                // both 21018 and 21021.
                if ((fm is EGB_OsobaFizyczna || fm is EGB_Instytucja || fm is DanePrzedmiotowe.EGB_LokalSamodzielny)
                    && (this.numerPorzadkowy == null || this.numerPorzadkowy == string.Empty))
                {
                    Blad b = new Blad(KatalogBledow.BladKatalogowy(21021), this, "numerPorzadkowy", "");
                    b.SzczegolyBledu += "; Adres dotyczy obiektu o id: " + fm.GmlId;
                    bl.Add(b);
                }
            }

            bledy.AddRange(bl);
            return bl;
        }

        /// <summary>
        /// Each PustyString check fires only for a value that is present but empty; null means the
        /// element was absent and is left to the required-value checks. All of them add the error
        /// when a list is passed and also return it, or null when nothing fired.
        /// </summary>
        private Blad CheckErrorPustyStringUlica(List<Blad> bledy)
        {
            Blad blad = null;
            // The null test is implied by the equality with string.Empty, which is false for null.
            if (this.ulica != null && this.ulica == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21013), this, "ulica", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringTerytUlicy(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.terytUlicy != null && this.terytUlicy == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21012), this, "terytUlicy", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringTerytMiejscowosci(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.terytMiejscowosci != null && this.terytMiejscowosci == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21011), this, "terytMiejscowosci", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringPowiat(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.powiat != null && this.powiat == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21010), this, "powiat", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringNumerPorzadkowy(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.numerPorzadkowy != null && this.numerPorzadkowy == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21009), this, "numerPorzadkowy", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringNrLokalu(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.nrLokalu != null && this.nrLokalu == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21008), this, "nrLokalu", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringNazwaWlasna(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.nazwaWlasna != null && this.nazwaWlasna == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21007), this, "nazwaWlasna", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringMiejscowosc(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.miejscowosc != null && this.miejscowosc == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21006), this, "miejscowosc", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringKraj(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.kraj != null && this.kraj == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21005), this, "kraj", "");
                bledy?.Add(blad);
            }

            return blad;
        }

        private Blad CheckErrorPustyStringKodPocztowy(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.kodPocztowy != null && this.kodPocztowy == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21004), this, "kodPocztowy", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyStringGmina(List<Blad> bledy)
        {
            Blad blad = null;
            if (this.gmina != null && this.gmina == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21003), this, "gmina", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Same pattern as the other empty-string checks, reported as 21014 against wojewodztwo.
        /// </summary>
        private Blad CheckErrorPustyStringWojewodztwo(List<Blad> bledy = null)
        {
            Blad blad = null;
            if (this.wojewodztwo != null && this.wojewodztwo == string.Empty)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21014), this, "wojewodztwo", "");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// A missing place name is accepted only when a nil reason was recorded; with both absent
        /// it adds 21001 with "null" as the reported value.
        /// </summary>
        private Blad CheckErrorPustaMiejscowosc(List<Blad> bledy = null)
        {
            Blad blad = null;
            // miejscowosc "" passes this test because it is not null; the empty value is reported
            // separately as 21006.
            if (this.miejscowosc == null && !this.miejscowosc_nilReason.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21001), this, "miejscowosc", "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        private Blad CheckErrorPustyTerytMiejscowosc(List<Blad> bledy = null)
        {
            Blad blad = null;
            // Same rule as the place name check for the TERYT locality code, reported as 21002.
            if (this.terytMiejscowosci == null && !this.terytMiejscowosci_nilReason.HasValue)
            {
                blad = new Blad(KatalogBledow.BladKatalogowy(21002), this, "terytMiejscowosci", "null");
                bledy?.Add(blad);
            }
            return blad;
        }

        /// <summary>
        /// Creates a XML element from an object using the given XmlDocument.
        /// </summary>
        /// <param name="xmlDocument">A valid XmlDocument object in which the created XML element will be the part.</param>
        /// <returns>XML element corresponding to the object.</returns>
        public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
        {
            // The base builds the whole element tree, including its common fields, inside an
            // EGB_OgolnyObiekt element, which is then taken over for the address.
            var xmlElement = base.ToXml(xmlDocument, migrateMode);

            // Takes the first matching descendant; the address children are appended to this
            // element, but the method returns the outer base element that contains it.
            var xmlElement2 = (XmlElement)xmlElement.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];
            // The renamed element returned by RenameNode is kept in xmlElement2, so all later
            // appends go to the renamed node.
            xmlElement2 = xmlElement2.RenameNode("egb:EGB_Adres", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");
            // The append order fixes the order of child elements in the output and differs from
            // the field declaration order, so moving lines here changes the XML that is produced.
            if (this.geometria != null) xmlElement2.AppendXmlElement("egb:geometria", this.geometria);
            if (this.kraj != null) xmlElement2.AppendXmlElement("egb:kraj", this.kraj);
            if (this.wojewodztwo != null) xmlElement2.AppendXmlElement("egb:wojewodztwo", this.wojewodztwo);
            if (this.powiat != null) xmlElement2.AppendXmlElement("egb:powiat", this.powiat);
            if (this.gmina != null) xmlElement2.AppendXmlElement("egb:gmina", this.gmina);
            if (this.nazwaWlasna != null) xmlElement2.AppendXmlElement("egb:nazwaWlasna", this.nazwaWlasna);
            // Optional fields with a nil reason are written when either the value or the reason is
            // present, so a reason alone still produces an element carrying that nil reason.
            if (this.kodPocztowy != null || this.kodPocztowy_nilReason != null) xmlElement2.AppendXmlElement("egb:kodPocztowy", this.kodPocztowy, null, null, null, null, kodPocztowy_nilReason);
            // miejscowosc and terytMiejscowosci are written unconditionally, even when both value
            // and nil reason are null, because they are required elements.
            xmlElement2.AppendXmlElement("egb:miejscowosc", this.miejscowosc, null, null, null, null, miejscowosc_nilReason);
            if (this.nrLokalu != null || this.nrLokalu_nilReason != null) xmlElement2.AppendXmlElement("egb:nrLokalu", this.nrLokalu, null, null, null, null, nrLokalu_nilReason);
            if (this.numerPorzadkowy != null || this.numerPorzadkowy_nilReason != null) xmlElement2.AppendXmlElement("egb:numerPorzadkowy", this.numerPorzadkowy, null, null, null, null, numerPorzadkowy_nilReason);
            xmlElement2.AppendXmlElement("egb:terytMiejscowosci", this.terytMiejscowosci, null, null, null, null, terytMiejscowosci_nilReason);
            if (this.terytUlicy != null || this.terytUlicy_nilReason != null) xmlElement2.AppendXmlElement("egb:terytUlicy", this.terytUlicy, null, null, null, null, terytUlicy_nilReason);
            if (this.ulica != null || this.ulica_nilReason != null) xmlElement2.AppendXmlElement("egb:ulica", this.ulica, null, null, null, null, ulica_nilReason);
            // Returns the outer element from the base call rather than the renamed inner one.
            return xmlElement;
        }

        /// <summary>
        /// Joins the parts in the order street, building number, unit, postal code, place; null and
        /// empty parts are both skipped. With Ulica "A", NumerPorzadkowy "5", NrLokalu "2",
        /// KodPocztowy "K" and Miejscowosc "B" it returns "A 5/2 K B".
        /// </summary>
        public override string ToString()
        {
            string s = string.Empty;
            if (!string.IsNullOrEmpty(this.Ulica))
            {
                s = this.Ulica;
            }
            // Without a street the result starts with a space, for example " 5/2 K B"; without a
            // building number the unit follows directly, for example "A/2".
            if (!string.IsNullOrEmpty(this.NumerPorzadkowy))
            {
                s += " " + this.NumerPorzadkowy;
            }
            if (!string.IsNullOrEmpty(this.NrLokalu))
            {
                s += "/" + this.NrLokalu;
            }
            if (!string.IsNullOrEmpty(this.KodPocztowy))
            {
                s += " " + this.KodPocztowy;
            }
            if (!string.IsNullOrEmpty(this.Miejscowosc))
            {
                s += " " + this.Miejscowosc;
            }

            return s;
        }

        #endregion

    }
}
