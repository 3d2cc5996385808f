/*
 * Models a property address feature that is read from GML XML, written back to it, and also shown
 * as a map feature with at most one point. The XML constructor fills the address fields and the
 * point from child elements. ToXmlElement lets the base class build the common element tree, finds
 * a nested element in it, renames it and appends the address fields and the point in a fixed
 * order. The Geometry and Geometria properties share one point field, so both views always agree,
 * and assigning a value that is not a Temporal.Point through Geometry throws InvalidCastException.
 */
using System;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using App.Localization;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// EGB_AdresNieruchomosci. Wersja obiektu: C3CCC5A9-0D8E-424E-9498-19E1ED4DFE5A
    /// </summary>
    public class EGB_AdresNieruchomosci : EGB_OgolnyObiekt, IMapFeature
    {
        private string nazwaMiejscowosci;

        private string idMiejscowosci;

        private string nazwaUlicy;

        private string idNazwyUlicy;

        private string numerPorzadkowy;

        private string numerLokalu;

        private Temporal.Point geometria;

        public override string NazwaKlasy { get => StringTable.GetCachedText421(); }

        /// <summary>
        /// Every instance reports the same cartographic code, whatever its data.
        /// </summary>
        public KodKarto? KodKarto => GMLLib2.GML.Geometry.KodKarto.EGAN;

        /// <summary>
        /// Geometria Fizyczna (np. Point, MultiPoint)
        /// </summary>
        public Geometry2 Geometry { get => geometria; set => geometria = (Temporal.Point)value; }

        /// <summary>
        /// Builds a new collection on each read: it is empty when no point is set, otherwise it
        /// holds only that point, so changing the returned collection does not change which point
        /// this object holds.
        /// </summary>
        public GeometryCollection GeometryCollection
        {
            get
            {
                GeometryCollection collection;
                if (geometria == null)
                    collection = new GeometryCollection();
                else
                {
                    collection = new GeometryCollection();
                    collection.Add(geometria);
                }
                return collection;
            }
        }


        /// <summary>
        /// The map label is the house number alone, so it is null when numerPorzadkowy was never
        /// set.
        /// </summary>
        public string Label => numerPorzadkowy;

        /// <summary>
        /// Geometria. Lokalizacja x,y punktu adresowego.
        /// </summary>
        public Temporal.Point Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Nazwa miejscowości
        /// </summary>
        public string NazwaMiejscowosci { get => nazwaMiejscowosci; set => nazwaMiejscowosci = value; }

        /// <summary>
        /// Identyfikator miejscowości
        /// </summary>
        public string IdMiejscowosci { get => idMiejscowosci; set => idMiejscowosci = value; }

        /// <summary>
        /// Nazwa ulicy
        /// </summary>
        public string NazwaUlicy { get => nazwaUlicy; set => nazwaUlicy = value; }

        /// <summary>
        /// Identyfikator nazwy ulicy
        /// </summary>
        public string IdNazwyUlicy { get => idNazwyUlicy; set => idNazwyUlicy = value; }

        /// <summary>
        /// Numer porządkowy
        /// </summary>
        public string NumerPorzadkowy { get => numerPorzadkowy; set => numerPorzadkowy = value; }


        /// <summary>
        /// Numer lokalu
        /// </summary>
        public string NumerLokalu { get => numerLokalu; set => numerLokalu = value; }


        /// <summary>
        /// nazwaMiejscowosci is the only required address argument; every other argument defaults
        /// to null, and ToXmlElement leaves out each null field except nazwaMiejscowosci.
        /// </summary>
        public EGB_AdresNieruchomosci(EGB_IdentyfikatorIIP idIIP, DateTime? poczatekWersjiObiektu, DateTime? waznoscOd, string nazwaMiejscowosci, DateTime? waznoscDo = null, DateTime? zakonczenieWersjiObiektu = null, ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> daneZrodlowe = null, ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> operaty = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zdarzenieZrodlowePowstania = null, Reference<EGB_OgolnyObiekt, EGB_Zmiana> zdarzenieZrodloweLikwidacji = null, string idMiejscowosci = null, string nazwaUlicy = null, string idNazwyUlicy = null, string numerPorzadkowy = null, string numerLokalu = null, Temporal.Point geometria = null)
            : base(idIIP, poczatekWersjiObiektu, waznoscOd, waznoscDo, zakonczenieWersjiObiektu, daneZrodlowe, operaty, zdarzenieZrodlowePowstania, zdarzenieZrodloweLikwidacji)
        {
            this.nazwaMiejscowosci = nazwaMiejscowosci;
            this.idMiejscowosci = idMiejscowosci;
            this.nazwaUlicy = nazwaUlicy;
            this.idNazwyUlicy = idNazwyUlicy;
            this.numerPorzadkowy = numerPorzadkowy;
            this.numerLokalu = numerLokalu;
            this.geometria = geometria;
        }

        /// <summary>
        /// Base parsing runs first on the same element. Then each direct child element is matched
        /// by local name, so namespace prefixes do not matter, unknown children are ignored and
        /// fields with no matching child stay null; if a name occurs twice, the later value wins.
        /// </summary>
        public EGB_AdresNieruchomosci(XmlElement xe)
            : base(xe)
        {
            if (xe != null)
                foreach (var item in xe.ChildNodes.OfType<XmlElement>())
                    switch (item.LocalName)
                    {
                        // The names matched while reading come from different string-table entries
                        // than the names written by ToXmlElement, so changing an element name
                        // means editing both lists.
                        case string name when name == StringTable.CachedText875():
                            nazwaMiejscowosci = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText876():
                            idMiejscowosci = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText877():
                            nazwaUlicy = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText878():
                            idNazwyUlicy = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText684():
                            numerPorzadkowy = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText879():
                            numerLokalu = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText509():
                            // Only the first child node of the wrapper is parsed, and it is cast
                            // to XmlElement, so the point must be the first node inside the
                            // wrapper with no text before it; an empty wrapper leaves geometria
                            // null.
                            if (item.FirstChild != null)
                                geometria = new Temporal.Point((XmlElement)item.FirstChild);
                            break;
                        default:
                            break;
                    }
        }

        /// <summary>
        /// Depends on the base ToXmlElement producing an element with the CachedText843 name, and
        /// uses only the first such descendant in document order.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var xe = base.ToXmlElement(document);
            var daneAdresowe = (XmlElement)xe.GetElementsByTagName(StringTable.CachedText843())[0];
            // RenameElement returns the element to use from here on, so the result is assigned
            // back and every later append targets it rather than the old reference.
            daneAdresowe = (XmlElement)GmlXmlExtensions.RenameElement(daneAdresowe, StringTable.CachedText880(), StringTable.GetCachedText029());
            // The town name is appended even when null, while the fields below are appended only
            // when non-null; this append order fixes the child order in the output, whatever order
            // the input had.
            GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText881(), nazwaMiejscowosci);

            if (idMiejscowosci != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText882(), idMiejscowosci);

            if (nazwaUlicy != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText883(), nazwaUlicy);

            if (idNazwyUlicy != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText884(), idNazwyUlicy);

            if (numerPorzadkowy != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText885(), numerPorzadkowy);

            if (numerLokalu != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText886(), numerLokalu);

            if (geometria != null)
                GmlXmlExtensions.AppendGmlElement(daneAdresowe, StringTable.CachedText522(), geometria);

            return xe;
        }
    }
}
