/*
 * Models GESUT graphic presentations and their labels: it reads them from XML child elements
 * matched by local name, checks each label's rotation and justification, and writes them back as
 * ges elements. PrezentacjaGraficzna lets its base class parse and export first, then adds its own
 * fields. On export it renames the last child element the base produced and appends its own
 * children to it. Label validation errors are yielded lazily and tagged with the owning
 * presentation. Replacing the presented-object reference through the property detaches the
 * previous reference first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.GESUT
{
    /// <summary>
    /// A label of a GESUT map presentation: its position, justification, rotation, anchor and
    /// scale.
    /// </summary>
    public class Etykieta : IXmlExportable, IEntrySource
    {
        private Point geometria;
        private int? justyfikacja;
        private double? katObrotu;
        private Point odnosnik;
        private double? parametrPrzeskalowania;

        public Point Geometria { get => geometria; set => geometria = value; }

        public int? Justyfikacja { get => justyfikacja; set => justyfikacja = value; }

        public double? KatObrotu { get => katObrotu; set => katObrotu = value; }

        public Point Odnosnik { get => odnosnik; set => odnosnik = value; }

        public double? ParametrPrzeskalowania { get => parametrPrzeskalowania; set => parametrPrzeskalowania = value; }

        public Etykieta(Point geometria, int? justyfikacja = null, double? katObrotu = null, Point odnosnik = null, double? parametrPrzeskalowania = null)
        {
            this.geometria = geometria;
            this.justyfikacja = justyfikacja;
            this.katObrotu = katObrotu;
            this.odnosnik = odnosnik;
            this.parametrPrzeskalowania = parametrPrzeskalowania;
        }

        /// <summary>
        /// Child elements with unknown names are ignored. A repeated scalar child overwrites the
        /// earlier value, so the last one wins. A null element leaves every field null. The two
        /// points are read from the first child node, the wrapped GML point, not from the wrapper
        /// itself.
        /// </summary>
        public Etykieta(XmlElement element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "geometria":
                            geometria = new Point(child.FirstChild as XmlElement);
                            break;
                        case "justyfikacja":
                            justyfikacja = child.InnerTextAsInt();
                            break;
                        case "katObrotu":
                            katObrotu = child.InnerTextAsDouble();
                            break;
                        case "odnosnik":
                            odnosnik = new Point(child.FirstChild as XmlElement);
                            break;
                        case "parametrPrzeskalowania":
                            parametrPrzeskalowania = child.InnerTextAsDouble();
                            break;
                    }
        }

        /// <summary>
        /// The rotation is an angle in radians and the justification one of the nine anchor
        /// positions 1..9.
        /// </summary>
        public IEnumerable<ValidationError> GetEntries()
        {
            // Lifted nullable comparisons are false when the value is null, so a missing rotation
            // yields no error. The bounds ±2π (about ±6.283) are inclusive: 6.0 passes, while 7.0
            // yields error 280 with the value's text.
            if (katObrotu < -2 * System.Math.PI || katObrotu > 2 * System.Math.PI)
                yield return new ValidationError(280, null, "katObrotu", katObrotu.ToString());
            // A missing justification passes. For example, 0 or 10 yields error 281, while 1 and 9
            // pass.
            if (justyfikacja < 1 || justyfikacja > 9)
                yield return new ValidationError(281, null, "justyfikacja", justyfikacja.ToString());
        }

        public XmlElement ToXmlElement(XmlDocument document)
        {
            // The order of the appends below fixes the order of the exported child elements. The
            // geometry is written unconditionally, while each optional value is written only when
            // set.
            XmlElement element = document.CreateElement("ges", "Etykieta", Wspolne.nsSIUUrzadzenia);
            element.AppendGmlElement("ges:geometria", geometria);
            if (justyfikacja.HasValue)
                element.AppendGmlElement("ges:justyfikacja", justyfikacja);
            if (katObrotu.HasValue)
                element.AppendGmlElement("ges:katObrotu", katObrotu);
            if (odnosnik != null)
                element.AppendGmlElement("ges:odnosnik", odnosnik);
            if (parametrPrzeskalowania.HasValue)
                element.AppendGmlElement("ges:parametrPrzeskalowania", parametrPrzeskalowania);
            return element;
        }

        /// <summary>
        /// The label's position, as the topographic label gives it. Null when no geometry is set.
        /// </summary>
        public override string ToString() => geometria?.ToString();
    }

    /// <summary>
    /// Prezentacja graficzna of a GESUT object: its map code, symbol geometry, rotation, scale,
    /// labels and the object it presents.
    /// </summary>
    public class PrezentacjaGraficzna : GES_ObiektReferencyjny, IMapFeature, IEntrySource
    {
        private string name;
        private string kodObiektu;
        /// <summary>
        /// Holds the presentation's symbols. The XML constructor adds one entry per geometria
        /// element, and the Geometry property views only the first one.
        /// </summary>
        private List<Geometry2> geometria = new List<Geometry2>();
        private double? katObrotu;
        private double? parametrPrzeskalowania;
        private List<Etykieta> etykieta = new List<Etykieta>();
        private Reference<PrezentacjaGraficzna, GES_OgolnyObiekt> obiektPrzedstawiany;

        public override string NazwaKlasy => "PrezentacjaGraficzna";

        /// <summary>
        /// Always null for presentations.
        /// </summary>
        public KodKarto? KodKarto => null;

        /// <summary>
        /// Reading gives the first symbol, or null when the list is empty. Writing replaces the
        /// whole list with a one-item list, which drops any other symbols.
        /// </summary>
        public Geometry2 Geometry { get => geometria.FirstOrDefault(); set => geometria = new List<Geometry2> { value }; }

        public GeometryCollection GeometryCollection
        {
            get
            {
                // A new collection is built on every read, so adding to it does not change the
                // geometria list.
                GeometryCollection collection = new GeometryCollection();
                collection.AddRange(geometria);
                return collection;
            }
        }

        /// <summary>
        /// The name, or the map code when there is no name.
        /// </summary>
        public string Label => !string.IsNullOrEmpty(name) ? name : kodObiektu;

        public string Name { get => name; set => name = value; }

        public string KodObiektu { get => kodObiektu; set => kodObiektu = value; }

        public List<Geometry2> Geometria { get => geometria; set => geometria = value; }

        public double? KatObrotu { get => katObrotu; set => katObrotu = value; }

        public double? ParametrPrzeskalowania { get => parametrPrzeskalowania; set => parametrPrzeskalowania = value; }

        public List<Etykieta> Etykieta { get => etykieta; set => etykieta = value; }

        public Reference<PrezentacjaGraficzna, GES_OgolnyObiekt> ObiektPrzedstawiany
        {
            get => obiektPrzedstawiany;
            // Only this setter detaches the old reference. The constructors assign the field
            // directly.
            set { obiektPrzedstawiany?.Detach(); obiektPrzedstawiany = value; }
        }

        public PrezentacjaGraficzna(string id, string name = null, string kodObiektu = null, List<Geometry2> geometria = null, double? katObrotu = null, double? parametrPrzeskalowania = null, List<Etykieta> etykiety = null, Reference<PrezentacjaGraficzna, GES_OgolnyObiekt> obiektPrzedstawiany = null)
            : base(id)
        {
            this.name = name;
            this.kodObiektu = kodObiektu;
            // The caller's list is not stored. Its items go into the field's own list, so later
            // changes to the caller's list do not affect this object.
            this.geometria.AddRangeIfNotNull(geometria);
            this.katObrotu = katObrotu;
            this.parametrPrzeskalowania = parametrPrzeskalowania;
            this.etykieta.AddRangeIfNotNull(etykiety);
            this.obiektPrzedstawiany = obiektPrzedstawiany;
        }

        public PrezentacjaGraficzna(XmlElement element)
            : base(element)
        {
            if (element != null)
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                    switch (child.LocalName)
                    {
                        case "name":
                            // When the element is present, the text is never null, so an empty
                            // name is kept as "". Export writes it back because only null is
                            // skipped, and Label then falls back to kodObiektu.
                            name = child.InnerTextOrEmpty();
                            break;
                        case "kodObiektu":
                            kodObiektu = child.InnerTextOrEmpty();
                            break;
                        case "geometria":
                            // Unlike the scalar fields, each geometria element adds one symbol, so
                            // repeated elements accumulate. A wrapper whose first child is not an
                            // element is skipped.
                            if (child.FirstChild is XmlElement geometry)
                                geometria.Add(Geometry2.FromXmlElement(geometry));
                            break;
                        case "katObrotu":
                            katObrotu = child.InnerTextAsDouble();
                            break;
                        case "parametrPrzeskalowania":
                            parametrPrzeskalowania = child.InnerTextAsDouble();
                            break;
                        case "etykieta":
                            // Labels accumulate the same way. The Etykieta is built from the
                            // wrapped element, not from the etykieta wrapper.
                            if (child.FirstChild is XmlElement label)
                                etykieta.Add(new Etykieta(label));
                            break;
                        case "obiektPrzedstawiany":
                            // The reference is built from the whole obiektPrzedstawiany element
                            // rather than from its first child.
                            obiektPrzedstawiany = new Reference<PrezentacjaGraficzna, GES_OgolnyObiekt>(child);
                            break;
                    }
        }

        /// <summary>
        /// The errors of the labels, each attached to this presentation.
        /// </summary>
        public IEnumerable<ValidationError> GetEntries()
        {
            // Yields each label's errors in list order, each re-tagged with this presentation as
            // its source.
            foreach (Etykieta label in etykieta)
                foreach (ValidationError error in label.GetEntries())
                    yield return error.WithSource(this);
        }

        public override XmlElement ToXmlElement(XmlDocument document)
        {
            // The base builds the outer element. Its last element child is taken as the object
            // element and renamed to ges:PrezentacjaGraficzna. The node returned by the rename
            // receives the appends, but the outer element is what is returned.
            XmlElement element = base.ToXmlElement(document);
            XmlElement obiekt = (XmlElement)element.ChildNodes.OfType<XmlElement>().Last();
            obiekt = (XmlElement)obiekt.RenameElement("ges:PrezentacjaGraficzna", Wspolne.nsSIUUrzadzenia);
            if (name != null)
                obiekt.AppendGmlElement("gml:name", name);
            if (kodObiektu != null)
                obiekt.AppendGmlElement("ges:kodObiektu", kodObiektu);
            // One ges:geometria element is written per symbol, mirroring how the XML constructor
            // accumulates them.
            foreach (Geometry2 symbol in geometria)
                obiekt.AppendGmlElement("ges:geometria", symbol);
            if (katObrotu.HasValue)
                obiekt.AppendGmlElement("ges:katObrotu", katObrotu);
            if (parametrPrzeskalowania.HasValue)
                obiekt.AppendGmlElement("ges:parametrPrzeskalowania", parametrPrzeskalowania);
            foreach (Etykieta label in etykieta)
                obiekt.AppendGmlElement("ges:etykieta", label);
            if (obiektPrzedstawiany != null)
                obiekt.AppendReference("ges:obiektPrzedstawiany", obiektPrzedstawiany);
            return element;
        }
    }
}
