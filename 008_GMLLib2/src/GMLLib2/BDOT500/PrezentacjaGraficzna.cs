/*
 * Graphical presentation of an object. It carries a name, kodObiektu, a list of geometries,
 * optional rotation and scale values, a list of Etykieta labels, and a reference to the
 * OT_ObiektBDOT500 it presents. The XML constructor fills these from child elements: repeated
 * geometria and etykieta children accumulate, while scalar ones overwrite. The map-facing
 * properties Geometry, GeometryCollection and Label are derived from the stored fields on each
 * read. GetEntries validates katObrotu and the labels. ToXmlElement extends the element built by
 * OT_ObiektReferencyjny.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace GMLLib2.BDOT500 {
	public class PrezentacjaGraficzna : OT_ObiektReferencyjny, IEntrySource, IMapFeature {
		private string name;
		private string kodObiektu;
		private List<Geometry2> geometria = new List<Geometry2>();
		private double? katObrotu = null;
		private double? parametrPrzeskalowania = null;
		private List<Etykieta> etykieta = new List<Etykieta>();
		/// <summary>
		/// The setter detaches the current reference before storing a new one. The constructor
		/// assigns this field directly, without detaching.
		/// </summary>
		GML.Reference<PrezentacjaGraficzna, OT_ObiektBDOT500> obiektPrzedstawiany;

		#region Właściwości statyczne
		public override string NazwaKlasy {
			get => StringTable.CachedText734();
		}

		/// <summary>
		/// Kodowanie SX_KodKarto.
		/// </summary>
		public GML.Geometry.KodKarto? KodKarto {
			// Always null for this type.
			get => null;
		}
		#endregion

		#region Właściwości
		/// <summary>
		/// Pierwsza geometria rozpatrywana jako obiekt.
		/// </summary>
		public Geometry2 Geometry {
			// Returns the first geometry, or null when the list is empty.
			get { return geometria.FirstOrDefault(); }
			// Replaces the whole list with a one-item list, which drops every other geometry. A
			// null value yields a list holding null.
			set { geometria = new List<Geometry2> { value }; }
		}

		/// <summary>
		/// Kolekcja geometrii.
		/// </summary>
		public GeometryCollection GeometryCollection {
			// A new collection is built on every read. Geometries come first, then the Geometria
			// of each non-null label. For example, 2 geometries and 3 labels, one of them null,
			// give 4 items.
			get {
				GeometryCollection collection = new GeometryCollection();
				if (geometria.Count > 0) collection.AddRange(geometria);
				if (etykieta.Count > 0) collection.AddRange(etykieta.Where(e => e != null).Select(e => e.Geometria));
				return collection;
			}
		}

		/// <summary>
		/// Preferowana etykieta dla obiektu. Jeżeli atrybut <code>name</code> jest pusty: <code>kodObiektu</code>
		/// </summary>
		public string Label { get { return !string.IsNullOrEmpty(name) ? name : kodObiektu; } }

		public string Name { get { return name; } set { name = value; } }
		public string KodObiektu { get { return kodObiektu; } set { kodObiektu = value; } }
		/// <summary>
		/// Unlike the constructor, this setter stores the caller's list object itself.
		/// </summary>
		public List<Geometry2> Geometria { get { return geometria; } set { geometria = value; } }
		public double? KatObrotu { get { return katObrotu; } set { katObrotu = value; } }
		public double? ParametrPrzeskalowania { get { return parametrPrzeskalowania; } set { parametrPrzeskalowania = value; } }
		public List<Etykieta> Etykieta { get { return etykieta; } set { etykieta = value; } }
		public GML.Reference<PrezentacjaGraficzna, OT_ObiektBDOT500> ObiektPrzedstawiany {
			get { return obiektPrzedstawiany; }
			// Detach is skipped when there is no current reference.
			set { obiektPrzedstawiany?.Detach(); obiektPrzedstawiany = value; }
		}
		#endregion

		/// <summary>
		/// The geometry and label lists start empty from their field initialisers. The given lists
		/// are passed to AddRangeIfNotNull with those empty lists, not assigned to the fields.
		/// </summary>
		public PrezentacjaGraficzna(string id, string name = null, string kodObiektu = null, List<Geometry2> geometria = null, double? katObrotu = null, double? parametrPrzeskalowania = null, List<Etykieta> etykiety = null, GML.Reference<PrezentacjaGraficzna, OT_ObiektBDOT500> obiektPrzedstawiany = null) : base(id) {
			this.name = name;
			this.kodObiektu = kodObiektu;
			GmlXmlExtensions.AddRangeIfNotNull(this.geometria, geometria);
			this.katObrotu = katObrotu;
			this.parametrPrzeskalowania = parametrPrzeskalowania;
			GmlXmlExtensions.AddRangeIfNotNull(this.etykieta, etykiety);
			this.obiektPrzedstawiany = obiektPrzedstawiany;
		}

		/// <summary>
		/// Inicjuje pola na podstawie elementu XML.
		/// </summary>
		/// <param name="g">Element XML z danymi obiektu.</param>
		public PrezentacjaGraficzna(System.Xml.XmlElement g) : base(g) {
			if (g != null) {
				// Only the first child node of a geometria or etykieta element is read, as a
				// single geometry or label. Each such element adds one item, so list order follows
				// document order.
				foreach (var r in g.ChildNodes.OfType<System.Xml.XmlElement>()) {
					string localName = r.LocalName;
					if (localName == StringTable.CachedText714()) name = GmlXmlExtensions.InnerTextOrEmpty(r); // <name>
					else if (localName == StringTable.CachedText715()) kodObiektu = GmlXmlExtensions.InnerTextOrEmpty(r); // <kodObiektu>
					else if (localName == StringTable.CachedText509()) { if (r.FirstChild != null) geometria.Add(Geometry2.FromXmlElement((System.Xml.XmlElement)r.FirstChild)); } // <geometria>
					else if (localName == StringTable.CachedText511()) katObrotu = GmlXmlExtensions.InnerTextAsDouble(r); // <katObrotu>
					else if (localName == StringTable.CachedText513()) parametrPrzeskalowania = GmlXmlExtensions.InnerTextAsDouble(r); // <parametrPrzeskalowania>
					else if (localName == StringTable.CachedText716()) { if (r.FirstChild != null) etykieta.Add(new Etykieta((System.Xml.XmlElement)r.FirstChild)); } // <etykieta>
					else if (localName == StringTable.CachedText717()) obiektPrzedstawiany = new GML.Reference<PrezentacjaGraficzna, OT_ObiektBDOT500>(r); // <obiektPrzedstawiany>
				}
			}
		}

		public IEnumerable<ValidationError> GetEntries() {
			// Comparisons with a null double? are false, so an unset katObrotu raises nothing. For
			// example, 7.0 or -0.1 gives error 570, while 0 and 6.2832 pass.
			if (katObrotu < 0 || katObrotu > 6.2832)
				yield return new ValidationError(570, this, StringTable.CachedText511(), katObrotu.ToString()); // atrybut: katObrotu

			// Null labels are skipped. Each label's entries are re-tagged with this object as
			// their source.
			foreach (var e in etykieta) if (e != null) foreach (ValidationError ee in e.GetEntries()) {
					yield return ee.WithSource(this);
				}
		}

		#region Zapis i Odczyt XML

		/// <summary>
		/// Serializuje obiekt do nowo utworzonego elementu XML w podanym dokumencie XML.
		/// </summary>
		/// <param name="document">Dokument XML, w którym ma zostać utworzony nowy element z obiektem.</param>
		/// <returns>Element XML z dodanym obiektem.</returns>
		public override System.Xml.XmlElement ToXmlElement(XmlDocument document) {
			XmlElement element = base.ToXmlElement(document);
			// The first descendant with that tag is renamed, and the returned node is used for
			// every append that follows.
			XmlElement d = (XmlElement)element.GetElementsByTagName(StringTable.CachedText602())[0];
			d = (XmlElement)GmlXmlExtensions.RenameElement(d, StringTable.CachedText735(), StringTable.GetCachedText033());
			// The order of the appends below sets the child order in the output: name, kodObiektu,
			// each geometry, katObrotu, parametrPrzeskalowania, each label, then
			// obiektPrzedstawiany.
			if (name != null) GmlXmlExtensions.AppendGmlElement(d, StringTable.CachedText719(), name); // <name>

			if (kodObiektu != null) GmlXmlExtensions.AppendGmlElement(d, StringTable.CachedText736(), kodObiektu); // <kodObiektu>
			// Each geometry in the list is written as its own child element.
			foreach (var k in geometria) GmlXmlExtensions.AppendGmlElement(d, StringTable.CachedText543(), k); // <geometria>
			if (katObrotu.HasValue) GmlXmlExtensions.AppendGmlElement(d, StringTable.CachedText545(), katObrotu); // <katObrotu>

			if (parametrPrzeskalowania.HasValue) GmlXmlExtensions.AppendGmlElement(d, StringTable.CachedText547(), parametrPrzeskalowania); // <parametrPrzeskalowania>
			// Every label in the list is appended, null entries included, unlike GetEntries and
			// GeometryCollection, which skip nulls.
			foreach (var k in etykieta) GmlXmlExtensions.AppendGmlElement(d, StringTable.CachedText737(), k); // <etykieta>
			if (obiektPrzedstawiany != null) GmlXmlExtensions.AppendReference(d, StringTable.CachedText738(), obiektPrzedstawiany); // <obiektPrzedstawiany>

			return element;
		}

		#endregion
	}
}
