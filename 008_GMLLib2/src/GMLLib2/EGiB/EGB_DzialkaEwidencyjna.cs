/*
 * Holds one cadastral parcel record that is built from constructor arguments or read from an XML
 * element, validated, and written back out as XML. The XML constructor walks the element's
 * children and fills fields by local name. ToXmlElement starts from the base class output, renames
 * its feature element and appends this class's children in a fixed order, writing placeholders
 * where required members are empty. The two single-reference setters detach the reference they
 * replace, while both constructors assign references directly. GetEntries merges base-class
 * entries, KW-number pattern checks and land-use entries, all attributed to this object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib2.GML;
using App.Geometry;
using App.Localization;
using Temporal;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// Exposes the parcel to map display through IMapFeature, to validation through IEntrySource,
    /// and to TERYT lookups through ITerytHolder; the trailing comments on the fields give each
    /// member's expected multiplicity.
    /// </summary>
    public class EGB_DzialkaEwidencyjna : EGB_OgolnyObiekt, IMapFeature, IEntrySource, ITerytHolder
    {
        #region Pola

        private string idDzialki;                           // 1
        private PolygonSurface geometria;                   // 1
        /// <summary>
        /// The collection fields are readonly and created once, so constructors and callers add to
        /// these instances instead of replacing them.
        /// </summary>
        private readonly List<string> dokumentWlasnosci = new List<string>();// DZS - 0..n 
        private readonly List<string> numerKW = new List<string>(); // DZS.NKW   0..n 
        private PrecisionValue poleEwidencyjne;             // 1
        private EGB_ZapisPowDzialki? dokladnoscReprezentacjiPola;   // DZS.RDP 0..1 Cyfra ograniczona
        private readonly List<EGB_Klasouzytek> klasouzytek = new List<EGB_Klasouzytek>();     // DZS.DKU 1..n || NIL         
        private string dodatkoweInformacje;   // 0...1                  
        /// <summary>
        /// Single-valued reference; replacing it through JRG2 detaches the previous reference
        /// first.
        /// </summary>
        private GML.Reference<EGB_DzialkaEwidencyjna, EGB_JednostkaRejestrowaGruntow> jrg2; // 1                       
        private readonly ReferenceList<EGB_DzialkaEwidencyjna, EGB_AdresNieruchomosci> adresDzialki = new ReferenceList<EGB_DzialkaEwidencyjna, EGB_AdresNieruchomosci>(); // DZS.ADR 0...n     
        private readonly ReferenceList<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny> punktGranicyDzialki = new ReferenceList<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny>();   //DZS.PKT 3..n                                         
        private Reference<EGB_DzialkaEwidencyjna, EGB_ObrebEwidencyjny> lokalizacjaDzialki; // 1   

        #endregion

        #region Właściwości

        public override string NazwaKlasy { get => StringTable.GetCachedText422(); }

        /// <summary>
        /// The code is the same for every parcel and does not depend on the object's state.
        /// </summary>
        public GML.Geometry.KodKarto? KodKarto { get => GML.Geometry.KodKarto.EGDE; }

        /// <summary>
        /// The setter casts to PolygonSurface, so assigning any other Geometry2 type throws
        /// InvalidCastException, while null passes through the cast.
        /// </summary>
        public Geometry2 Geometry { get => this.geometria; set => this.geometria = (PolygonSurface)value; }

        /// <summary>
        /// A new collection is built on every read: empty when there is no geometry, otherwise
        /// holding only the parcel polygon, so adding to it does not change the parcel.
        /// </summary>
        public GeometryCollection GeometryCollection
        {
            get
            {
                GeometryCollection gc;

                if (this.geometria == null)
                    gc = new GeometryCollection();
                else
                {
                    gc = new GeometryCollection();
                    gc.Add(this.geometria);
                }

                return gc;
            }
        }

        /// <summary>
        /// For an id like "A.B.C" the result is "C"; an id with no dot is returned whole, and a
        /// null id gives null because split is then null.
        /// </summary>
        public string Label
        {
            // Zwraca ostatnią część IdDzialki (po ostatniej kropce).
            get
            {
                string returnValue = idDzialki;
                string[] split = (idDzialki?.Split(new char[] { '.' }));

                if (split != null && split.Count() > 0)
                    returnValue = split[split.Count() - 1];

                return returnValue;
            }
        }

        /// <summary>
        /// Returns the full identifier, while NrDzialki returns only the segment after the last
        /// dot.
        /// </summary>
        public string IdTeryt => this.idDzialki;

        public string NrDzialki => Label;

        #region Obsluga zdrzewia

        /// <summary>
        /// Identyfikator działki ewidencyjnej. Stanowi połączenie identyfikatora powiatu oraz TERYTu działki.
        /// </summary>
        public string IdDzialki
        {
            get { return this.idDzialki; }
            set { this.idDzialki = value; }
        }

        /// <summary>
        /// Ujednolicona reprezentacja geometryczna działki ewidencyjnej.
        /// </summary>
        public PolygonSurface Geometria
        {
            get { return this.geometria; }
            set { this.geometria = value; }
        }

        /// <summary>
        /// Odwołanie do obiektu klasy EGB_DokumentWlasnosci opisującego pojedyncze zdarzenie (akt prawny) ,
        /// w oparciu o które wprowadzany jest związany ze zdarzeniem stan prawny działki ewidencyjnej.
        /// </summary>
        public List<string> DokumentWlasnosci { get { return dokumentWlasnosci; } }

        /// <summary>
        /// Kolekcja numerów KW, do których należy obowiązek wpisu niniejszej działki ewidencyjnej, 
        /// stanowiących część jednostki rejestrowej ziemi tej działki.
        /// </summary>
        public List<string> NumerKW { get { return numerKW; } }

        /// <summary>
        /// Wartość powierzchni działki ewidencyjnej. 
        /// </summary>
        public PrecisionValue PoleEwidencyjne
        {
            get { return this.poleEwidencyjne; }
            set { this.poleEwidencyjne = value; }
        }

        /// <summary>
        /// Wskazuje dokładność reprezentacji pola działki ewidencyjnej.
        /// </summary>
        public EGB_ZapisPowDzialki? DokladnoscReprezentacjiPola
        {
            get { return this.dokladnoscReprezentacjiPola; }
            set { this.dokladnoscReprezentacjiPola = value; }
        }

        /// <summary>
        /// Rodzaj użycia gruntu, określony w ewidencji gruntów i budynków. 
        /// Zawiera również informację o klasie jakości dla gruntów ornych i użytków zielonych.
        /// </summary>
        public List<EGB_Klasouzytek> Klasouzytek { get { return klasouzytek; } }

        /// <summary>
        /// Informacje o działce ewidencyjnej, stanowiące dodatkowy komunikat.
        /// </summary>
        public string DodatkoweInformacje
        {
            get { return this.dodatkoweInformacje; }
            set { this.dodatkoweInformacje = value; }
        }
        
        public GML.Reference<EGB_DzialkaEwidencyjna, EGB_JednostkaRejestrowaGruntow> JRG2
        {
            get { return this.jrg2; }
            // Detach() is called on the previous reference before it is replaced; when there was none,
            // it is skipped.
            set { jrg2?.Detach(); this.jrg2 = value; }
        }
        
        /// <summary>
        /// Opis adresu miejsca położenia nieruchomości składającej się na działkę evidencyjną .
        /// </summary>
        public ReferenceList<EGB_DzialkaEwidencyjna, EGB_AdresNieruchomosci> AdresDzialki { get { return adresDzialki; } }

        /// <summary>
        /// Punkt graniczny spostrzeżony w terenie, w przypadku, gdy jest wymagany , zgodnie z art.20 pkt 1 ustawy Prawo geodezyjne i kartograficzne 
        /// </summary>
        public ReferenceList<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny> PunktGranicyDzialki { get { return punktGranicyDzialki; } }

        /// <summary>
        /// Wskazuje obręb ewidencyjny, w którym jest położona działka.
        /// </summary>
        public Reference<EGB_DzialkaEwidencyjna, EGB_ObrebEwidencyjny> LokalizacjaDzialki
        {
            get { return this.lokalizacjaDzialki; }

            // Same pattern as JRG2: the old reference is detached before the new one is stored.
            // The constructors bypass this setter, so nothing is detached there.
            set { lokalizacjaDzialki?.Detach(); this.lokalizacjaDzialki = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Zwraca błędy działki ewidencyjnej: błędy obiektu bazowego, niepoprawne numery KW oraz błędy klasoużytków.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<ValidationError> GetEntries()
        {
            // Base-class entries are re-attributed to this parcel so that they point at the
            // derived object.
            foreach (ValidationError error in base.GetEntries())
                yield return error.WithSource(this);

            // numerKW
            foreach (string nkw in this.numerKW)
                if (!(System.Text.RegularExpressions.Regex.Match(nkw, StringTable.LP()).Value.Equals(nkw)))
                    yield return new ValidationError(40, this, StringTable.it(), nkw, null, null, null, null);

            // Land-use entries come from each EGB_Klasouzytek and are re-attributed to the parcel,
            // so they are reported against it.
            foreach (var kuz in this.klasouzytek)
                foreach (ValidationError pr in kuz?.GetEntries())
                    yield return pr.WithSource(this);

        }
        /// <summary>
        /// Required values come first and optional ones default to null. Items from list arguments
        /// are added to this object's own lists, so a null argument leaves an empty list and the
        /// caller's list instance is not kept.
        /// </summary>
        public EGB_DzialkaEwidencyjna(EGB_IdentyfikatorIIP inspireID, DateTime? poczatekWersjiObiektu, DateTime? poczatekGeometriiObiektu,
                string idDzialki,
                PolygonSurface geometria,
                PrecisionValue poleEwidencyjne,
                EGB_ZapisPowDzialki? dokladnoscReprezentacjiPola,
                List<EGB_Klasouzytek> klasouzytek,
                Reference<EGB_DzialkaEwidencyjna, EGB_JednostkaRejestrowaGruntow> jrg2,
                ReferenceList<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny> punktGranicyDzialki,
                Reference<EGB_DzialkaEwidencyjna, EGB_ObrebEwidencyjny> lokalizacjaDzialki,
                DateTime? koniecWersjiObiektu = null,
                DateTime? koniecGeometriiObiektu = null,
                ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokumenty = null,
                ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> zrodlaDanych = null,
                Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWprowadzajaca = null,
                Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWycofujaca = null,
                List<string> dokumentWlasnosci = null,
                List<string> numerKW = null,
                string dodatkoweInformacje = null,
                ReferenceList<EGB_DzialkaEwidencyjna, EGB_AdresNieruchomosci> adresDzialki = null
            ) : base(inspireID, poczatekWersjiObiektu, poczatekGeometriiObiektu, koniecWersjiObiektu, koniecGeometriiObiektu, dokumenty, zrodlaDanych, zmianaWprowadzajaca, zmianaWycofujaca)
        {

            this.idDzialki = idDzialki;
            this.geometria = geometria;
            this.dokumentWlasnosci.AddRangeIfNotNull(dokumentWlasnosci);
            this.numerKW.AddRangeIfNotNull(numerKW);
            this.poleEwidencyjne = poleEwidencyjne;
            this.dokladnoscReprezentacjiPola = dokladnoscReprezentacjiPola;
            this.klasouzytek.AddRangeIfNotNull(klasouzytek);
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.jrg2 = jrg2;
            this.adresDzialki.AddRangeIfNotNull(adresDzialki);
            this.punktGranicyDzialki.AddRangeIfNotNull(punktGranicyDzialki);
            this.lokalizacjaDzialki = lokalizacjaDzialki;
        }

        /// <summary>
        /// The base constructor parses the shared object fields. With a null node only that base
        /// state is set. Repeated child elements append to list fields, repeated single-valued
        /// elements overwrite the field so the last one wins, and unrecognised names are ignored.
        /// </summary>
        public EGB_DzialkaEwidencyjna(XmlElement node) : base(node)
        {
            if (node != null)
                foreach (XmlElement element in node.ChildNodes.OfType<XmlElement>())
                    switch (element.LocalName)
                    {
                        case var name when name == StringTable.CachedText634():
                            this.idDzialki = element.InnerTextOrEmpty();
                            break;

                        case var name when name == StringTable.CachedText509():
                            // Only the first child is used. If it is not an element, such as
                            // whitespace text, the cast yields null and null is passed to
                            // FromXmlElement.
                            this.geometria = PolygonSurface.FromXmlElement(element.FirstChild as XmlElement);
                            break;

                        case var name when name == StringTable.iT():
                            // Elements without child nodes are skipped so that empty entries are
                            // not added to the list; the same guard applies to the KW and land-use
                            // cases.
                            if (element.FirstChild != null) this.dokumentWlasnosci.Add(element.InnerTextOrEmpty());
                            break;

                        case var name when name == StringTable.it():
                            if (element.FirstChild != null) this.numerKW.Add(element.InnerTextOrEmpty());
                            break;

                        case var name when name == StringTable.jj():
                            this.poleEwidencyjne = new PrecisionValue(element);
                            break;

                        case var name when name == StringTable.jK():
                            this.dokladnoscReprezentacjiPola = element.ParseEnumValue<EGB_ZapisPowDzialki>();
                            break;

                        case var name when name == StringTable.jk():
                            // Only the first child of each land-use element is parsed; any further
                            // children are ignored.
                            if (element.FirstChild != null) this.klasouzytek.Add(new EGB_Klasouzytek(element.FirstChild as XmlElement));
                            break;

                        case var name when name == StringTable.CachedText639():
                            this.dodatkoweInformacje = element.InnerTextOrEmpty();
                            break;

                        case var name when name == StringTable.jL():
                            // The reference is built from the wrapper element itself rather than
                            // from a child node, unlike geometry and land use.
                            this.jrg2 = new Reference<EGB_DzialkaEwidencyjna, EGB_JednostkaRejestrowaGruntow>(element);
                            break;

                        case var name when name == StringTable.CachedText640():
                            this.adresDzialki.Add(new Reference<EGB_DzialkaEwidencyjna, EGB_AdresNieruchomosci>(element));
                            break;

                        case var name when name == StringTable.jl():
                            this.punktGranicyDzialki.Add(new Reference<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny>(element));
                            break;

                        case var name when name == StringTable.jM():
                            this.lokalizacjaDzialki = new Reference<EGB_DzialkaEwidencyjna, EGB_ObrebEwidencyjny>(element);
                            break;

                        default:
                            break;
                    }
        }
        /// <summary>
        /// Relies on the base output containing at least one element with the looked-up tag;
        /// indexing [0] on an empty result throws.
        /// </summary>
        public override System.Xml.XmlElement ToXmlElement(XmlDocument xml)
        {
            XmlElement node = base.ToXmlElement(xml);
            
            var featureElement = (XmlElement)node.GetElementsByTagName(StringTable.CachedText843())[0];
            
            // RenameElement returns a new element, so the variable is reassigned and every later
            // append targets the renamed node.
            featureElement = (XmlElement)featureElement.RenameElement(StringTable.jm() , StringTable.GetCachedText029());
            // Children are appended in a fixed sequence, so reordering these calls changes the
            // element order in the output.
            featureElement.AppendGmlElement(StringTable.jN(), this.idDzialki);
            featureElement.AppendGmlElement(StringTable.CachedText522(), this.geometria);
            foreach (string dw in this.dokumentWlasnosci) 
                featureElement.AppendGmlElement(StringTable.iz(), dw);
            foreach (string nkw in this.numerKW) 
                featureElement.AppendGmlElement(StringTable.JA(), nkw);
            featureElement.AppendGmlElement(StringTable.jn(), this.poleEwidencyjne);
            featureElement.AppendGmlElement(StringTable.jO(), this.dokladnoscReprezentacjiPola);
            
            // With no land-use entries, a single placeholder built from four null values is
            // written so that the element is still present.
            if (this.klasouzytek.Count > 0)
                foreach (EGB_Klasouzytek kuz in this.klasouzytek)
                    featureElement.AppendGmlElement(StringTable.jo(), kuz);
            else
                featureElement.AppendGmlElement(StringTable.jo(), new EGB_Klasouzytek(null, null, null, null));
            
            if (this.dodatkoweInformacje != null)
                featureElement.AppendGmlElement(StringTable.Jc(), this.dodatkoweInformacje);
            
            // A missing JRG reference is written as a reference with a placeholder XLink instead
            // of being left out.
            if (this.jrg2 != null)
                featureElement.AppendReference(StringTable.jP(), this.jrg2);
            else
                featureElement.AppendReference(StringTable.jP(), new Reference<EGB_DzialkaEwidencyjna, EGB_JednostkaRejestrowaGruntow>(new GML.XLink(StringTable.GetCachedText000())));
            
            foreach (var adr in this.adresDzialki)
                featureElement.AppendReference(StringTable.jp(), adr);
            // With no boundary points, exactly three placeholder references are written, matching
            // the 3..n multiplicity noted on the field.
            if (this.punktGranicyDzialki.Count > 0)
                foreach (var pkt in this.punktGranicyDzialki)
                    featureElement.AppendReference(StringTable.jQ(), pkt);
            else
            {
                featureElement.AppendReference(StringTable.jQ(), new Reference<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny>(new GML.XLink(StringTable.GetCachedText000())));
                featureElement.AppendReference(StringTable.jQ(), new Reference<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny>(new GML.XLink(StringTable.GetCachedText000())));
                featureElement.AppendReference(StringTable.jQ(), new Reference<EGB_DzialkaEwidencyjna, EGB_PunktGraniczny>(new GML.XLink(StringTable.GetCachedText000())));
            }

            // A missing locality reference gets the same placeholder XLink treatment as JRG.
            if (this.lokalizacjaDzialki != null)
                featureElement.AppendReference(StringTable.jq(), this.lokalizacjaDzialki);
            else
                featureElement.AppendReference(StringTable.jq(), new Reference<EGB_DzialkaEwidencyjna, EGB_ObrebEwidencyjny>(new GML.XLink(StringTable.GetCachedText000())));
            
            // Returns the outer node built by the base class, not the renamed feature element; the
            // renamed element is reached as a descendant of it.
            return node;
        }
    }
}
