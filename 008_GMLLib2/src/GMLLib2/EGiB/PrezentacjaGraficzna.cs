/*
 * Holds a graphic presentation record: an object code, any number of geometries, an optional
 * rotation and scale, labels, and a reference to the presented object. It is read from GML XML and
 * written back through ToXmlElement. As a map feature it draws both its geometries and its labels'
 * geometries. GetEntries reports an out-of-range rotation and forwards each label's own errors.
 * ToXmlElement builds on EGB_ObiektReferencyjny: it finds the element that class appended, renames
 * it and fills it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using App.Localization;

namespace GMLLib2.EGiB
{
    /// <summary>
    /// Klasa przechowująca elementy prezentacji graficznej obiektów bazy danych. Wersja obiektu: D60291E2-3510-4C26-87D5-18D48CF9908B
    /// </summary>
    public class PrezentacjaGraficzna : EGB_ObiektReferencyjny, IEntrySource, IMapFeature
    {
        private string kodObiektu;

        /// <summary>
        /// Starts as an empty list so the constructors and XML parsing can append without null
        /// checks; the Geometria and Etykieta setters can still replace the list.
        /// </summary>
        private List<Geometry2> geometria = new List<Geometry2>();

        private double? katObrotu;

        private double? parametrPrzeskalowania;

        private List<Etykieta> etykieta = new List<Etykieta>();

        private Reference<PrezentacjaGraficzna, EGB_OgolnyObiekt> obiektPrzedstawiany;

        /// <summary>
        /// Nazwa klasy
        /// </summary>
        public override string NazwaKlasy { get => StringTable.CachedText723(); }

        /// <summary>
        /// Always null for this class, unlike the fixed code of the address feature.
        /// </summary>
        public KodKarto? KodKarto => null;

        /// <summary>
        /// Geometria Fizyczna (np. Point, MultiPoint)
        /// </summary>
        public Geometry2 Geometry { get => geometria.FirstOrDefault(); set => geometria = new List<Geometry2> { value }; }

        /// <summary>
        /// Returns a fresh collection: all geometries first, then the geometry of every non-null
        /// label, in list order.
        /// </summary>
        public GeometryCollection GeometryCollection
        {
            get
            {
                GeometryCollection collection = new GeometryCollection();

                if (geometria.Count > 0)
                    collection.AddRange(geometria);

                if (etykieta.Count > 0)
                    collection.AddRange(etykieta.Where(label => label != null).Select(label => label.Geometria));

                return collection;
            }
        }

        /// <summary>
        /// Uses the first label's text when it is non-empty, otherwise kodObiektu; an empty list or
        /// a null first entry also falls back. Example: labels with texts "" and "A" give
        /// kodObiektu, because only the first label is checked.
        /// </summary>
        public string Label => !string.IsNullOrEmpty(etykieta.FirstOrDefault()?.Tekst) ? etykieta.FirstOrDefault()?.Tekst : kodObiektu;

        /// <summary>
        /// Kod obiektu, który jest prezentowany.
        /// </summary>
        public string KodObiektu { get => kodObiektu; set => kodObiektu = value; }

        /// <summary>
        /// Geometria prezentacji graficznej.
        /// </summary>
        public List<Geometry2> Geometria { get => geometria; set => geometria = value; }

        /// <summary>
        /// Kąt obrotu symbolu w radianach.
        /// </summary>
        public double? KatObrotu { get => katObrotu; set => katObrotu = value; }

        /// <summary>
        /// Parametr przeskalowania symbolu.
        /// </summary>
        public double? ParametrPrzeskalowania { get => parametrPrzeskalowania; set => parametrPrzeskalowania = value; }

        /// <summary>
        /// Etykiety prezentacji graficznej.
        /// </summary>
        public List<Etykieta> Etykieta { get => etykieta; set => etykieta = value; }

        /// <summary>
        /// Wskazanie obiektu przedstawianego w postaci prezentacji graficznej.
        /// </summary>
        public Reference<PrezentacjaGraficzna, EGB_OgolnyObiekt> ObiektPrzedstawiany
        {
            get => obiektPrzedstawiany;
            // The old reference is detached before the new one is stored; the constructors assign
            // the field directly, so Detach runs only when this property replaces a value.
            set
            {
                obiektPrzedstawiany?.Detach();
                obiektPrzedstawiany = value;
            }
        }

        #region .ctor

        /// <summary>
        /// Konstruktor Klasy PrezentacjaGraficzna
        /// </summary>
        public PrezentacjaGraficzna(string gmlId, Reference<PrezentacjaGraficzna, EGB_OgolnyObiekt> obiektPrzedstawiany, string kodObiektu = null, List<Geometry2> geometria = null, double? katObrotu = null, double? parametrPrzeskalowania = null, List<Etykieta> etykieta = null)
            : base(gmlId)
        {
            this.kodObiektu = kodObiektu;
            // The items are copied into this object's own lists, so later changes to the caller's
            // lists are not seen here, unlike assigning through the Geometria or Etykieta setters.
            this.geometria.AddRangeIfNotNull(geometria);
            this.katObrotu = katObrotu;
            this.parametrPrzeskalowania = parametrPrzeskalowania;
            this.etykieta.AddRangeIfNotNull(etykieta);
            this.obiektPrzedstawiany = obiektPrzedstawiany;
        }

        /// <summary>
        /// Konstruktor Klasy PrezentacjaGraficzna, pobiera dane ze standardowego XmlElement
        /// </summary>
        public PrezentacjaGraficzna(XmlElement xe)
            : base(xe)
        {
            // Children are matched by local name. Geometry and label elements may repeat and each
            // one adds an entry in document order, while scalar elements overwrite, so the last
            // one wins.
            if (xe != null)
                foreach (var item in xe.ChildNodes.OfType<XmlElement>())
                    switch (item.LocalName)
                    {
                        case string name when name == StringTable.CachedText715():
                            kodObiektu = GmlXmlExtensions.InnerTextOrEmpty(item);

                            break;

                        case string name when name == StringTable.CachedText509():
                            // Only the first child node of the wrapper is parsed, and it must be
                            // an element; an empty wrapper is skipped. Labels below follow the
                            // same rule.
                            if (item.FirstChild != null)
                                geometria.Add(Geometry2.FromXmlElement((XmlElement)item.FirstChild));

                            break;

                        case string name when name == StringTable.CachedText511():
                            katObrotu = GmlXmlExtensions.InnerTextAsDouble(item);

                            break;

                        case string name when name == StringTable.CachedText513():
                            parametrPrzeskalowania = GmlXmlExtensions.InnerTextAsDouble(item);

                            break;

                        case string name when name == StringTable.CachedText716():
                            if (item.FirstChild != null)
                                etykieta.Add(new Etykieta((XmlElement)item.FirstChild));

                            break;

                        case string name when name == StringTable.CachedText717():
                            // The reference is built from the whole child element and bypasses the
                            // setter, so nothing is detached here.
                            obiektPrzedstawiany = new Reference<PrezentacjaGraficzna, EGB_OgolnyObiekt>(item);
                            break;

                        default:
                            break;
                    }
        }

        #endregion .ctor

        #region IEntrySource

        /// <summary>
        /// zwraca kolekcje elementów rysunkowych z klasy
        /// </summary>
        public IEnumerable<ValidationError> GetEntries()
        {
            // The upper bound 6.2832 is 2π rounded to four decimals, matching an angle in radians.
            // A null katObrotu compares false both ways and reports nothing; 7.0 yields error 170
            // carrying the value as text.
            if (this.katObrotu < 0 || this.katObrotu > 6.2832)
                yield return new ValidationError(170, this, StringTable.CachedText511(), this.katObrotu.ToString());

            // Null labels fall back to an empty sequence; each label error is passed through
            // WithSource(this) before being yielded.
            foreach (var item in etykieta)
                foreach (var item2 in item?.GetEntries() ?? Enumerable.Empty<ValidationError>())
                    yield return item2.WithSource(this);
        }

        /// <summary>
        /// Returns the arithmetic mean of all coordinates, each axis rounded to two decimals, as a
        /// new point with the source's SRS name and dimension. Example: (0,0), (2,0), (2,3) give x
        /// = 4/3 → 1.33 and y = 3/3 → 1.00. A coordinate repeated in the input is counted each
        /// time.
        /// </summary>
        public static Temporal.Point CentroidOf(Geometry2 geometry)
        {
            if (geometry == null)
                return null;

            var count = geometry.Coordinates.Count();
            var x = Math.Round(geometry.Coordinates.Select(p => p.X).Sum() / count, 2);
            var y = Math.Round(geometry.Coordinates.Select(p => p.Y).Sum() / count, 2);

            // Guid.NewGuid makes the identifier differ on every call, even for the same geometry.
            var gmlId = $"{StringTable.GetCachedText114()}{Guid.NewGuid().ToString()}";

            return new Temporal.Point(x, y, gmlId, geometry.SrsName, geometry.SrsDimension);
        }

        #endregion IEntrySource

        /// <summary>
        /// Must run after the base call: it looks up, by the CachedText600 name that
        /// EGB_ObiektReferencyjny.ToXmlElement uses for the child it appends, the first such
        /// element in document order.
        /// </summary>
        public override XmlElement ToXmlElement(XmlDocument document)
        {
            var xe = base.ToXmlElement(document);
            var daneZObiektu = (XmlElement)xe.GetElementsByTagName(StringTable.CachedText600())[0];

            // The element returned by RenameElement is used for every append that follows.
            daneZObiektu = (XmlElement)GmlXmlExtensions.RenameElement(daneZObiektu, StringTable.CachedText724(), StringTable.GetCachedText029());

            if (kodObiektu != null)
                GmlXmlExtensions.AppendGmlElement(daneZObiektu, StringTable.CachedText725(), kodObiektu);

            // Each geometry and each label gets its own element; the optional numbers are written
            // only when they have a value, and kodObiektu only when it is non-null.
            foreach (Geometry2 item in geometria)
                GmlXmlExtensions.AppendGmlElement(daneZObiektu, StringTable.CachedText522(), item);

            if (katObrotu.HasValue)
                GmlXmlExtensions.AppendGmlElement(daneZObiektu, StringTable.CachedText524(), katObrotu);

            if (parametrPrzeskalowania.HasValue)
                GmlXmlExtensions.AppendGmlElement(daneZObiektu, StringTable.CachedText526(), parametrPrzeskalowania);

            foreach (Etykieta item in etykieta)
                GmlXmlExtensions.AppendGmlElement(daneZObiektu, StringTable.CachedText726(), item);

            // The reference is appended last, with no null check in this method.
            GmlXmlExtensions.AppendReference(daneZObiektu, StringTable.CachedText727(), obiektPrzedstawiany);

            return xe;
        }
    }
}
