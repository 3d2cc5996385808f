using System.Xml;
using GMLLib2.GML;
using System;
using System.Linq;
using System.Collections.Generic;
using App.Geometry;
using Temporal;
// EGB_Budynek.cs
//
// Ten plik maszynowo wygenerowany na podstawie schematu GML
namespace GMLLib2.EGiB
{
    /// <summary>
    /// Building with its register identifier, outline, floor counts, areas and ownership documents,
    /// plus links to parcels, addresses and a building registration unit.
    /// </summary>
    public class EGB_Budynek : EGB_OgolnyObiekt, IMapFeature, ITerytHolder
    {
        /// <summary>
        /// Collections are readonly and exposed without setters, so they are never null and callers
        /// edit them in place.
        /// </summary>
        private readonly List<string> dokumentWlasnosci = new List<string>();
        private readonly List<string> numerKW = new List<string>();
        private string idBudynku;
        private BuildingSurface geometria;
        private EGB_RodzajWgKST? rodzajWgKST = null;
        private int? liczbaKondygnacjiNadziemnych = null;
        private int? liczbaKondygnacjiPodziemnych = null;
        private PrecisionValue powZabudowy;
        private PrecisionValue lacznaPowUzytkowaLokaliWyodrebnionych = null;
        private PrecisionValue lacznaPowUzytkowaLokaliNiewyodrebnionych = null;
        private PrecisionValue lacznaPowUzytkowaPomieszczenPrzynaleznych = null;
        private string dodatkoweInformacje = null;
        private readonly ReferenceList<EGB_Budynek, EGB_DzialkaEwidencyjna> dzialkaZabudowana = new ReferenceList<EGB_Budynek, EGB_DzialkaEwidencyjna>();
        private readonly ReferenceList<EGB_Budynek, EGB_AdresNieruchomosci> adresBudynku = new ReferenceList<EGB_Budynek, EGB_AdresNieruchomosci>();
        private Reference<EGB_Budynek, EGB_JednostkaRejestrowaBudynkow> jrbDlaBudynku = null;

        public override string NazwaKlasy => Resources.EGB_Budynek_NazwaKlasy;

        public GML.Geometry.KodKarto? KodKarto => GML.Geometry.KodKarto.EGBU;

        /// <summary>
        /// Assigning geometry of any type other than BuildingSurface throws InvalidCastException;
        /// null is accepted.
        /// </summary>
        public Geometry2 Geometry { get => geometria; set => geometria = (BuildingSurface)value; }
        public GeometryCollection GeometryCollection
        {
            get
            {
                // Built anew on each read, so it is empty rather than null when no geometry is
                // set.
                var result = new GeometryCollection();
                if (geometria != null) result.Add(geometria);
                return result;
            }
        }
        public string Label
        {
            get
            {
                // The label is the kind text followed by a floor count. A positive above-ground
                // count wins; otherwise a positive underground count is added after the
                // Resources.EGB_Budynek_W prefix. A null kind concatenates to the count alone.
                // Example: 3 above and 1 below gives the kind plus "3"; 0 above and 2 below gives
                // the kind, the prefix and "2". With no positive count the label is the kind
                // alone, or null when the kind is unset.
                var result = rodzajWgKST?.ToString();
                if (liczbaKondygnacjiNadziemnych is int kn && kn > 0) result += liczbaKondygnacjiNadziemnych.ToString();
                else if (liczbaKondygnacjiPodziemnych is int kp && kp > 0) result += $"{Resources.EGB_Budynek_W}{liczbaKondygnacjiPodziemnych}";
                return result;
            }
        }

        /// <summary>
        /// The building identifier is what ITerytHolder callers receive.
        /// </summary>
        public string IdTeryt => idBudynku;

        /// <summary>
        /// atrybut typu tekstowy: identyfikator budynku
        ///  [EGiB] Symbol: "idBudynku"
        /// </summary>
        public string IdBudynku { get => idBudynku; set => idBudynku = value; }

        /// <summary>
        /// atrybut typu geometria powierzchniowa: obrys budynku
        ///  [EGiB] Symbol: "geometria"
        /// </summary>
        public BuildingSurface Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// atrybut typu enumeryczny: oznaczenie rodzaju budynku zgodnie z klasyfikacją KŚT
        ///  [EGiB] Symbol: "rodzajWgKST"
        /// </summary>
        public EGB_RodzajWgKST? RodzajWgKST { get => rodzajWgKST; set => rodzajWgKST = value; }

        /// <summary>
        /// atrybut typu liczba całkowita nieujemna: liczba kondygnacji nadziemnych
        ///  [EGiB] Symbol: "liczbaKondygnacjiNadziemnych"
        /// </summary>
        public int? LiczbaKondygnacjiNadziemnych { get => liczbaKondygnacjiNadziemnych; set => liczbaKondygnacjiNadziemnych = value; }

        /// <summary>
        /// atrybut typu liczba całkowita nieujemna: liczba kondygnacji podziemnych
        ///  [EGiB] Symbol: "liczbaKondygnacjiPodziemnych"
        /// </summary>
        public int? LiczbaKondygnacjiPodziemnych { get => liczbaKondygnacjiPodziemnych; set => liczbaKondygnacjiPodziemnych = value; }

        /// <summary>
        /// atrybut typu pole powierzchni: [m2] powierzchnia zabudowy budynku
        ///  [EGiB] Symbol: "powZabudowy"
        /// </summary>
        public PrecisionValue PowZabudowy { get => powZabudowy; set => powZabudowy = value; }

        /// <summary>
        /// atrybut typu pole powierzchni: [m2] łączna powierzchnia użytkowa lokali wyodrębnionych
        ///  [EGiB] Symbol: "lacznaPowUzytkowaLokaliWyodrebnionych"
        /// </summary>
        public PrecisionValue LacznaPowUzytkowaLokaliWyodrebnionych { get => lacznaPowUzytkowaLokaliWyodrebnionych; set => lacznaPowUzytkowaLokaliWyodrebnionych = value; }

        /// <summary>
        /// atrybut typu pole powierzchni: [m2] łączna powierzchnia użytkowa lokali niewyodrębnionych
        ///  [EGiB] Symbol: "lacznaPowUzytkowaLokaliNiewyodrebnionych"
        /// </summary>
        public PrecisionValue LacznaPowUzytkowaLokaliNiewyodrebnionych { get => lacznaPowUzytkowaLokaliNiewyodrebnionych; set => lacznaPowUzytkowaLokaliNiewyodrebnionych = value; }

        /// <summary>
        /// atrybut typu pole powierzchni: [m2] łączna powierzchnia użytkowa pomieszczeń przynależnych
        ///  [EGiB] Symbol: "lacznaPowUzytkowaPomieszczenPrzynaleznych"
        /// </summary>
        public PrecisionValue LacznaPowUzytkowaPomieszczenPrzynaleznych { get => lacznaPowUzytkowaPomieszczenPrzynaleznych; set => lacznaPowUzytkowaPomieszczenPrzynaleznych = value; }

        /// <summary>
        /// atrybut typu tekstowy: dokumenty własności
        ///  [EGiB] Symbol: "dokumentWlasnosci"
        /// </summary>
        public List<string> DokumentWlasnosci => dokumentWlasnosci;

        /// <summary>
        /// atrybut typu tekstowy: numery ksiąg wieczystych
        ///  [EGiB] Symbol: "numerKW"
        /// </summary>
        public List<string> NumerKW => numerKW;

        /// <summary>
        /// atrybut typu tekstowy: informacje dodatkowe
        ///  [EGiB] Symbol: "dodatkoweInformacje"
        /// </summary>
        public string DodatkoweInformacje { get => dodatkoweInformacje; set => dodatkoweInformacje = value; }

        /// <summary>
        /// atrybut typu hiperłącze do: EGB_DzialkaEwidencyjna wskazujący działki ewidencyjne, na których posadowiony jest budynek
        ///  [EGiB] Symbol: "dzialkaZabudowana"
        /// </summary>
        public ReferenceList<EGB_Budynek, EGB_DzialkaEwidencyjna> DzialkaZabudowana => dzialkaZabudowana;

        /// <summary>
        /// atrybut typu hiperłącze do: EGB_AdresNieruchomosci polegający na wskazywaniu obiektów przez te obiekty.
        ///  [EGiB] Symbol: "adresBudynku"
        /// </summary>
        public ReferenceList<EGB_Budynek, EGB_AdresNieruchomosci> AdresBudynku => adresBudynku;

        /// <summary>
        /// atrybut typu hiperłącze do: EGB_JednostkaRejestrowaBudynkow polegający na wskazywaniu obiektów przez te obiekty
        ///  [EGiB] Symbol: "JRBdlaBudynku"
        /// </summary>
        public Reference<EGB_Budynek, EGB_JednostkaRejestrowaBudynkow> JRBdlaBudynku
        {
            get => jrbDlaBudynku;
            set
            {
                // The old reference drops its reverse link before being replaced, even when the
                // same instance is assigned again. The constructors set the field directly and
                // skip this step.
                jrbDlaBudynku?.Detach();
                jrbDlaBudynku = value;
            }
        }

        /// <summary>
        /// konstruktor klasy EGB_Budynek ustalający wartości atrybutów na podstawie przekazanych parametrów
        /// </summary>
        public EGB_Budynek(EGB_IdentyfikatorIIP idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, string idBudynku, EGB_RodzajWgKST? rodzajWgKST,
            int? liczbaKondygnacjiNadziemnych, int? liczbaKondygnacjiPodziemnych, PrecisionValue powZabudowy, ReferenceList<EGB_Budynek, EGB_DzialkaEwidencyjna> dzialkaZabudowana,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null,
            ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            BuildingSurface geometria = null, PrecisionValue lacznaPowUzytkowaLokaliWyodrebnionych = null, PrecisionValue lacznaPowUzytkowaLokaliNiewyodrebnionych = null,
            PrecisionValue lacznaPowUzytkowaPomieszczenPrzynaleznych = null, List<string> dokumentWlasnosci = null, List<string> numerKW = null,
            string dodatkoweInformacje = null, ReferenceList<EGB_Budynek, EGB_AdresNieruchomosci> adresBudynku = null,
            Reference<EGB_Budynek, EGB_JednostkaRejestrowaBudynkow> jrbDlaBudynku = null)
            : base(idIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            this.idBudynku = idBudynku;
            this.geometria = geometria;
            this.rodzajWgKST = rodzajWgKST;
            this.liczbaKondygnacjiNadziemnych = liczbaKondygnacjiNadziemnych;
            this.liczbaKondygnacjiPodziemnych = liczbaKondygnacjiPodziemnych;
            this.powZabudowy = powZabudowy;
            this.lacznaPowUzytkowaLokaliWyodrebnionych = lacznaPowUzytkowaLokaliWyodrebnionych;
            this.lacznaPowUzytkowaLokaliNiewyodrebnionych = lacznaPowUzytkowaLokaliNiewyodrebnionych;
            this.lacznaPowUzytkowaPomieszczenPrzynaleznych = lacznaPowUzytkowaPomieszczenPrzynaleznych;
            // The object keeps its own list instances. The arguments are passed to
            // AddRangeIfNotNull and are never stored as the fields.
            this.dokumentWlasnosci.AddRangeIfNotNull(dokumentWlasnosci);
            this.numerKW.AddRangeIfNotNull(numerKW);
            this.dodatkoweInformacje = dodatkoweInformacje;
            this.dzialkaZabudowana.AddRangeIfNotNull(dzialkaZabudowana);
            this.adresBudynku.AddRangeIfNotNull(adresBudynku);
            // Assigned directly, so no reverse link is removed here as the JRBdlaBudynku setter
            // would do.
            this.jrbDlaBudynku = jrbDlaBudynku;
        }

        /// <summary>
        /// konstruktor klasy EGB_Budynek wykorzystujący klasę XmlElement. Konstruktor nie weryfikuje nagłówka dokumentu XML ani jego przestrzeni nazw, a jedynie ustala wartości parametrów zgodnie z zawartością poszczególnych elementów wywodzących się z obszaru aplikacji
        /// </summary>
        /// <param name="xe">Element XML dokumentu klasy EGB_Budynek</param>
        public EGB_Budynek(XmlElement xe) : base(xe)
        {
            // With a null element every field keeps its default and every collection stays empty.
            if (xe != null)
            {
                // Only element children are read, matched by local name, so the namespace prefix
                // does not matter and unknown names are skipped. Single-valued fields keep the
                // last occurrence. List elements add one entry per occurrence, in document order.
                foreach (var xeChild in xe.ChildNodes.OfType<XmlElement>())
                {
                    switch (xeChild.LocalName)
                    {
                        case Resources.EGB_Budynek_idBudynku:
                            idBudynku = xeChild.InnerTextOrEmpty();
                            break;
                        case Resources.EGB_Budynek_geometria:
                            // The first child node must be the geometry element itself. A text or
                            // comment node in that position makes the cast throw.
                            geometria = BuildingSurface.FromXmlElement((XmlElement)xeChild.FirstChild);
                            break;
                        case Resources.EGB_Budynek_rodzajWgKST:
                            rodzajWgKST = xeChild.ParseEnumValue<EGB_RodzajWgKST>();
                            break;
                        case Resources.EGB_Budynek_liczbaKondygnacjiNadziemnych:
                            liczbaKondygnacjiNadziemnych = xeChild.InnerTextAsInt();
                            break;
                        case Resources.EGB_Budynek_liczbaKondygnacjiPodziemnych:
                            liczbaKondygnacjiPodziemnych = xeChild.InnerTextAsInt();
                            break;
                        case Resources.EGB_Budynek_powZabudowy:
                            // Area values are read from the whole child element, unlike geometry,
                            // which is read from its first child.
                            powZabudowy = new PrecisionValue((XmlElement)xeChild);
                            break;
                        case Resources.EGB_Budynek_lacznaPowUzytkowaLokaliWyodrebnionych:
                            lacznaPowUzytkowaLokaliWyodrebnionych = new PrecisionValue((XmlElement)xeChild);
                            break;
                        case Resources.EGB_Budynek_lacznaPowUzytkowaLokaliNiewyodrebnionych:
                            lacznaPowUzytkowaLokaliNiewyodrebnionych = new PrecisionValue((XmlElement)xeChild);
                            break;
                        case Resources.EGB_Budynek_lacznaPowUzytkowaPomieszczenPrzynaleznych:
                            lacznaPowUzytkowaPomieszczenPrzynaleznych = new PrecisionValue((XmlElement)xeChild);
                            break;
                        case Resources.EGB_Budynek_dokumentWlasnosci:
                            // An element with no child nodes, such as an empty tag, adds nothing,
                            // so empty entries never enter the list. numerKW below follows the
                            // same rule.
                            if (xeChild.FirstChild != null) dokumentWlasnosci.Add(xeChild.InnerTextOrEmpty());
                            break;
                        case Resources.EGB_Budynek_numerKW:
                            if (xeChild.FirstChild != null) numerKW.Add(xeChild.InnerTextOrEmpty());
                            break;
                        case Resources.EGB_Budynek_dodatkoweInformacje:
                            dodatkoweInformacje = xeChild.InnerTextOrEmpty();
                            break;
                        case Resources.EGB_Budynek_dzialkaZabudowana:
                            // Each occurrence adds one reference, so several parcels or addresses
                            // accumulate in document order.
                            dzialkaZabudowana.Add(new Reference<EGB_Budynek, EGB_DzialkaEwidencyjna>((XmlElement)xeChild));
                            break;
                        case Resources.EGB_Budynek_adresBudynku:
                            adresBudynku.Add(new Reference<EGB_Budynek, EGB_AdresNieruchomosci>((XmlElement)xeChild));
                            break;
                        case Resources.EGB_Budynek_JRBdlaBudynku:
                            jrbDlaBudynku = new Reference<EGB_Budynek, EGB_JednostkaRejestrowaBudynkow>((XmlElement)xeChild);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// tworzenie nowego elementu dokumentu XML o nazwie EGB_Budynek na podstawie danych z poszczególnych atrybutów oraz danych dziedziczonych z klas bazowych. Poszczególne atrybuty przed wywołaniem tej metody muszą być zainicjowane
        /// </summary>
        /// <param name="xd">dokument XML dla którego tworzony jest element</param>
        /// <returns>Nowo utworzony element XML</returns>
        public override XmlElement ToXmlElement(XmlDocument xd)
        {
            // The base builds the element tree, and the first descendant named Resources.BT is
            // then renamed for this class. The base output must contain such an element.
            XmlElement xe = base.ToXmlElement(xd);
            XmlElement xeEGB_Budynek = (XmlElement)xe.GetElementsByTagName(Resources.BT)[0];

            // RenameElement returns the replacement node, so the variable is reassigned and every
            // append below targets the renamed element.
            xeEGB_Budynek = (XmlElement)GmlXmlExtensions.RenameElement(xeEGB_Budynek, Resources.EGB_Budynek_Name, Resources.NS);
            // Append order fixes the child order in the output. Identifier, kind, both floor
            // counts and built-up area are written even when unset. Geometry and the three
            // optional areas are written only when non-null.
            xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_idBudynku, idBudynku);
            if (geometria != null) xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_geometria, geometria);
            xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_rodzajWgKST, rodzajWgKST?.ToString());
            xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_liczbaKondygnacjiNadziemnych, liczbaKondygnacjiNadziemnych);
            xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_liczbaKondygnacjiPodziemnych, liczbaKondygnacjiPodziemnych);
            xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_powZabudowy, powZabudowy);
            if (lacznaPowUzytkowaLokaliWyodrebnionych != null) xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_lacznaPowUzytkowaLokaliWyodrebnionych, lacznaPowUzytkowaLokaliWyodrebnionych);
            if (lacznaPowUzytkowaLokaliNiewyodrebnionych != null) xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_lacznaPowUzytkowaLokaliNiewyodrebnionych, lacznaPowUzytkowaLokaliNiewyodrebnionych);
            if (lacznaPowUzytkowaPomieszczenPrzynaleznych != null) xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_lacznaPowUzytkowaPomieszczenPrzynaleznych, lacznaPowUzytkowaPomieszczenPrzynaleznych);
            // One element per entry, in list order. An empty list writes nothing.
            foreach (var l in dokumentWlasnosci) xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_dokumentWlasnosci, l);
            foreach (var l in numerKW) xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_numerKW, l);
            if (dodatkoweInformacje != null) xeEGB_Budynek.AppendGmlElement(Resources.EGB_Budynek_dodatkoweInformacje, dodatkoweInformacje);
            // At least one parcel link is always written. An empty list produces a single
            // reference holding an XLink made from Resources.A.
            if (dzialkaZabudowana.Count > 0)
                foreach (var l in dzialkaZabudowana) xeEGB_Budynek.AppendReference(Resources.EGB_Budynek_dzialkaZabudowana, l);
            else xeEGB_Budynek.AppendReference(Resources.EGB_Budynek_dzialkaZabudowana, new Reference<EGB_Budynek, EGB_PunktGraniczny>(new XLink(Resources.A)));
            foreach (var l in adresBudynku) xeEGB_Budynek.AppendReference(Resources.EGB_Budynek_adresBudynku, l);
            // The registration unit link is left out when unset, unlike the parcel link, which is
            // always written.
            if (jrbDlaBudynku != null) xeEGB_Budynek.AppendReference(Resources.EGB_Budynek_JRBdlaBudynku, jrbDlaBudynku);
            // The outer element from the base is returned, not the renamed inner one.
            return xe;
        }
    }
}
