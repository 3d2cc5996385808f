using System.Xml;
using GMLLib2.GML;
using System;
using System.Linq;
using App.Geometry;
using Temporal;
// EGB_BlokBudynku.cs
//
// Ten plik maszynowo wygenerowany na podstawie schematu GML
namespace GMLLib2.EGiB
{
    /// <summary>
    /// Building block drawn on the map. Its map code and label both depend on the block kind, and
    /// it links to one building.
    /// </summary>
    public class EGB_BlokBudynku : EGB_OgolnyObiekt, IMapFeature
    {
        private PolygonSurface geometria;
        private EGB_RodzajBloku? rodzajBloku = null;
        private string oznaczenieBloku = null;
        private int? numerNajwyzszejKondygnacji = null;
        private int? numerNajnizszejKondygnacji = null;
        private Reference<EGB_BlokBudynku, EGB_Budynek> budynekZBlokiemBud = null;

        public override string NazwaKlasy => Resources.EGB_BlokBudynku_NazwaKlasy;

        /// <summary>
        /// Each block kind has its own map code. A block with no kind set gets null.
        /// </summary>
        public GML.Geometry.KodKarto? KodKarto => rodzajBloku switch
        {
            EGB_RodzajBloku.AboveGroundFloors => GML.Geometry.KodKarto.EGBN,
            EGB_RodzajBloku.UndergroundFloors => GML.Geometry.KodKarto.EGBP,
            EGB_RodzajBloku.Connector => GML.Geometry.KodKarto.EGBL,
            EGB_RodzajBloku.Overhang => GML.Geometry.KodKarto.EGBA,
            EGB_RodzajBloku.DriveThroughPassage => GML.Geometry.KodKarto.EGBZ,
            EGB_RodzajBloku.Other => GML.Geometry.KodKarto.EGBY,
            _ => null,
        };

        /// <summary>
        /// Assigning geometry of any type other than PolygonSurface throws InvalidCastException;
        /// null is accepted.
        /// </summary>
        public Geometry2 Geometry { get => geometria; set => geometria = (PolygonSurface)value; }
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
        /// <summary>
        /// Connector and overhang blocks show both floor numbers through a format string, and an
        /// unset number formats as empty. Above-ground blocks show only the highest floor and
        /// underground blocks only the lowest, giving null when that number is unset. Example: an
        /// above-ground block with highest floor 4 shows "4"; an underground block with lowest
        /// floor -2 shows "-2".
        /// </summary>
        public string Label => rodzajBloku switch
        {
            EGB_RodzajBloku.Connector or EGB_RodzajBloku.Overhang => string.Format(Resources.EGB_BlokBudynku_NumeryKondygnacji, numerNajwyzszejKondygnacji, numerNajnizszejKondygnacji),
            EGB_RodzajBloku.AboveGroundFloors => numerNajwyzszejKondygnacji?.ToString(),
            EGB_RodzajBloku.UndergroundFloors => numerNajnizszejKondygnacji?.ToString(),
            _ => Resources.A,
        };

        /// <summary>
        /// atrybut typu geometria powierzchniowa: powierzchnia rzutu poziomego bloku budynku
        ///  [EGiB] Symbol: "geometria"
        /// </summary>
        public PolygonSurface Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// atrybut typu enumeryczny: określenie rodzaju bloku budynku:    
        ///     n – nadziemny;
        ///     p – podziemny;
        ///     l – łącznik między budynkami;
        ///     a – nawis;
        ///     y – pozostałe;
        ///     z – przejazd.
        ///  [EGiB] Symbol: "rodzajBloku"
        /// </summary>
        public EGB_RodzajBloku? RodzajBloku { get => rodzajBloku; set => rodzajBloku = value; }

        /// <summary>
        /// atrybut typu tekstowy: oznaczenie bloku budynku
        ///  [EGiB] Symbol: "oznaczenieBloku"
        /// </summary>
        public string OznaczenieBloku { get => oznaczenieBloku; set => oznaczenieBloku = value; }

        /// <summary>
        /// atrybut typu liczba całkowita: numer najwyższej kondygnacji należącej do bloku budynku
        ///  [EGiB] Symbol: "numerNajwyzszejKondygnacji"
        /// </summary>
        public int? NumerNajwyzszejKondygnacji { get => numerNajwyzszejKondygnacji; set => numerNajwyzszejKondygnacji = value; }

        /// <summary>
        /// atrybut typu liczba całkowita: numer najniższej kondygnacji należącej do bloku budynku
        ///  [EGiB] Symbol: "numerNajnizszejKondygnacji"
        /// </summary>
        public int? NumerNajnizszejKondygnacji { get => numerNajnizszejKondygnacji; set => numerNajnizszejKondygnacji = value; }

        /// <summary>
        /// atrybut typu hiperłącze do: EGB_Budynek polegający na wskazywaniu obiektów przez te obiekty
        ///  [EGiB] Symbol: "budynekZBlokiemBud"
        /// </summary>
        public Reference<EGB_BlokBudynku, EGB_Budynek> BudynekZBlokiemBud
        {
            get => budynekZBlokiemBud;
            set
            {
                // The old reference drops its reverse link before being replaced, even when the
                // same instance is assigned again. The constructors set the field directly and
                // skip this step.
                budynekZBlokiemBud?.Detach();
                budynekZBlokiemBud = value;
            }
        }

        /// <summary>
        /// konstruktor klasy EGB_BlokBudynku ustalający wartości atrybutów na podstawie przekazanych parametrów
        /// </summary>
        public EGB_BlokBudynku(EGB_IdentyfikatorIIP idIIP, DateTime? startObiekt, DateTime? startWersjaObiekt, PolygonSurface geometria, EGB_RodzajBloku? rodzajBloku, Reference<EGB_BlokBudynku, EGB_Budynek> budynekZBlokiemBud,
            DateTime? koniecWersjaObiekt = null, DateTime? koniecObiekt = null,
            ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> dokument = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operatTechniczny = null,
            Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaUtworzenia = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWygaszenia = null,
            string oznaczenieBloku = null, int? numerNajwyzszejKondygnacji = null, int? numerNajnizszejKondygnacji = null)
            : base(idIIP, startObiekt, startWersjaObiekt, koniecWersjaObiekt, koniecObiekt, dokument, operatTechniczny, zmianaUtworzenia, zmianaWygaszenia)
        {
            this.geometria = geometria;
            this.rodzajBloku = rodzajBloku;
            this.oznaczenieBloku = oznaczenieBloku;
            this.numerNajwyzszejKondygnacji = numerNajwyzszejKondygnacji;
            this.numerNajnizszejKondygnacji = numerNajnizszejKondygnacji;
            this.budynekZBlokiemBud = budynekZBlokiemBud;
        }

        /// <summary>
        /// konstruktor klasy EGB_BlokBudynku wykorzystujący klasę XmlElement. Konstruktor nie weryfikuje nagłówka dokumentu XML ani jego przestrzeni nazw, a jedynie ustala wartości parametrów zgodnie z zawartością poszczególnych elementów wywodzących się z obszaru aplikacji
        /// </summary>
        /// <param name="xe">Element XML dokumentu klasy EGB_BlokBudynku</param>
        public EGB_BlokBudynku(XmlElement xe) : base(xe)
        {
            // With a null element every field keeps its default value.
            if (xe != null)
            {
                // Only element children are read, matched by local name, so the namespace prefix
                // does not matter and unknown names are skipped. If an element repeats, the last
                // one wins.
                foreach (var xeChild in xe.ChildNodes.OfType<XmlElement>())
                {
                    switch (xeChild.LocalName)
                    {
                        case Resources.EGB_BlokBudynku_geometria:
                            // The first child node must be the geometry element itself. A text or
                            // comment node in that position makes the cast throw.
                            geometria = PolygonSurface.FromXmlElement((XmlElement)xeChild.FirstChild);
                            break;
                        case Resources.EGB_BlokBudynku_rodzajBloku:
                            rodzajBloku = xeChild.ParseEnumValue<EGB_RodzajBloku>();
                            break;
                        case Resources.EGB_BlokBudynku_oznaczenieBloku:
                            oznaczenieBloku = xeChild.InnerTextOrEmpty();
                            break;
                        case Resources.EGB_BlokBudynku_numerNajwyzszejKondygnacji:
                            numerNajwyzszejKondygnacji = xeChild.InnerTextAsInt();
                            break;
                        case Resources.EGB_BlokBudynku_numerNajnizszejKondygnacji:
                            numerNajnizszejKondygnacji = xeChild.InnerTextAsInt();
                            break;
                        case Resources.EGB_BlokBudynku_budynekZBlokiemBud:
                            budynekZBlokiemBud = new Reference<EGB_BlokBudynku, EGB_Budynek>((XmlElement)xeChild);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// tworzenie nowego elementu dokumentu XML o nazwie EGB_BlokBudynku na podstawie danych z poszczególnych atrybutów oraz danych dziedziczonych z klas bazowych. Poszczególne atrybuty przed wywołaniem tej metody muszą być zainicjowane
        /// </summary>
        /// <param name="xd">dokument XML dla którego tworzony jest element</param>
        /// <returns>Nowo utworzony element XML</returns>
        public override XmlElement ToXmlElement(XmlDocument xd)
        {
            // The base builds the element tree, and the first descendant named Resources.BT is
            // then renamed for this class. The base output must contain such an element.
            XmlElement xe = base.ToXmlElement(xd);
            XmlElement xeEGB_BlokBudynku = (XmlElement)xe.GetElementsByTagName(Resources.BT)[0];

            // RenameElement returns the replacement node, so the variable is reassigned and every
            // append below targets the renamed element.
            xeEGB_BlokBudynku = (XmlElement)GmlXmlExtensions.RenameElement(xeEGB_BlokBudynku, Resources.EGB_BlokBudynku_Name, Resources.NS);
            // Append order fixes the child order in the output. Geometry and kind are written even
            // when unset; the fields after them only when non-null.
            xeEGB_BlokBudynku.AppendGmlElement(Resources.EGB_BlokBudynku_geometria, geometria);
            xeEGB_BlokBudynku.AppendGmlElement(Resources.EGB_BlokBudynku_rodzajBloku, rodzajBloku?.ToString());
            if (oznaczenieBloku != null) xeEGB_BlokBudynku.AppendGmlElement(Resources.EGB_BlokBudynku_oznaczenieBloku, oznaczenieBloku);
            if (numerNajwyzszejKondygnacji != null) xeEGB_BlokBudynku.AppendGmlElement(Resources.EGB_BlokBudynku_numerNajwyzszejKondygnacji, numerNajwyzszejKondygnacji);
            if (numerNajnizszejKondygnacji != null) xeEGB_BlokBudynku.AppendGmlElement(Resources.EGB_BlokBudynku_numerNajnizszejKondygnacji, numerNajnizszejKondygnacji);
            // The building link is always written. When it is unset, a reference holding an XLink
            // made from Resources.A is written in its place.
            if (budynekZBlokiemBud != null) xeEGB_BlokBudynku.AppendReference(Resources.EGB_BlokBudynku_budynekZBlokiemBud, budynekZBlokiemBud);
            else xeEGB_BlokBudynku.AppendReference(Resources.EGB_BlokBudynku_budynekZBlokiemBud, new Reference<EGB_BlokBudynku, EGB_Budynek>(new XLink(Resources.A)));
            // The outer element from the base is returned, not the renamed inner one.
            return xe;
        }
    }
}
