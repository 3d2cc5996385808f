using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using Temporal;
using App.Localization;
using static App.Geometry.GmlXmlExtensions;
namespace GMLLib2.BDOT500
{
	/// <summary>
	/// Klasa opisująca obiekt klasy OT_BudynekNiewykazanyWEGiB modelu BDOT500
	/// </summary>
	public class OT_BudynekNiewykazanyWEGIB : OT_ObiektBDOT500, IMapFeature {
		#region Składowe
				/// <summary>
				/// Holds the same value that Geometry and Geometria expose, so setting either
				/// property replaces it for both.
				/// </summary>
				private BuildingSurface geometria;
		private OT_RodzajWgKST? rodzajKST;
		private OT_StatusBudynku? status;
		private int? liczbaKondygnacjiNadziemnych;
		private int? liczbaKondygnacjiPodziemnych;
		#endregion
		#region Właściwości
		/// <summary>
		/// Zwraca nazwę klasy obiektu
		/// </summary>
		public override string NazwaKlasy {
			get {
				return StringTable.CachedText455();
			}
		}
		/// <summary>
		/// Zwraca kod kartograficzny obiektu zależny od stanu budynku
		/// </summary>
		public GMLLib2.GML.Geometry.KodKarto? KodKarto {
			// Only Existing and UnderConstruction have a cartographic code. Any other status, or
			// no status, gives null.
			get {
				switch(status) {
					case OT_StatusBudynku.Existing:
						return GMLLib2.GML.Geometry.KodKarto.OTBU;
					case OT_StatusBudynku.UnderConstruction:
						return GMLLib2.GML.Geometry.KodKarto.OTBB;
				}
				return null;
			}
		}
		/// <summary>
		/// Zwraca lub ustawia geometrię 2D obiektu
		/// </summary>
		public Geometry2 Geometry {
			get {
				return geometria;
			}
			set {
				// A Geometry2 that is not a BuildingSurface throws InvalidCastException here. Null
				// is accepted and clears the geometry.
				geometria = (BuildingSurface)value;
			}
		}
		/// <summary>
		/// Zwraca geometrię 2D obiektu w postaci kolekcji
		/// </summary>
		public GeometryCollection GeometryCollection {
			get {
				// A new collection is built on every call, so adding to it does not change this
				// object. It is empty when there is no geometry.
				GeometryCollection collection = new GeometryCollection();
				if (geometria != null) collection.Add(geometria);
				return collection;
			}
		}
		/// <summary>
		/// Zwraca etykietę obiektu
		/// </summary>
		public string Label {
			get {
				string label;
				// Buildings under construction never get a label, whatever their kind or storey
				// counts.
				if (status == OT_StatusBudynku.UnderConstruction) return null;
				// A missing kind gives null. Appending a storey count to null then yields just the
				// digits.
				label = rodzajKST?.ToString();
				// Null counts compare as false, so the above-ground count wins whenever it is
				// positive. The below-ground count, with its prefix, is used only otherwise.
				// Example: kind K with 3 above and 1 below gives K3, and kind K with 0 above and 2
				// below gives K, the prefix, then 2. With no kind and no positive count the label
				// stays null.
				if (liczbaKondygnacjiNadziemnych > 0) label += liczbaKondygnacjiNadziemnych.ToString();
				else if (liczbaKondygnacjiPodziemnych > 0) label += StringTable.GetCachedText366() + liczbaKondygnacjiPodziemnych.ToString();
				return label;
			}
		}
		/// <summary>
		/// Zwraca lub ustawia geometrię 2D obiektu
		/// </summary>
		public BuildingSurface Geometria {
			get {
				return geometria;
			}
			set {
				geometria = value;
			}
		}
		/// <summary>
		/// Zwraca lub ustawia wartość słownikową wskazującą na rodzaj obiektu w państwowym systemie odniesień przestrzennych (pole klasyfikacyjne RodzajWgKST)
		/// </summary>
		public OT_RodzajWgKST? RodzajKST {
			get {
				return rodzajKST;
			}
			set {
				rodzajKST = value;
			}
		}
		/// <summary>
		/// Zwraca lub ustawia wartość słownikową wskazującą stan budynku (pole klasyfikacyjne Status)
		/// </summary>
		public OT_StatusBudynku? Status {
			get {
				return status;
			}
			set {
				status = value;
			}
		}
		/// <summary>
		/// Zwraca lub ustawia liczbę całkowitą wskazującą na liczbę kondygnacji nadziemnych (pole klasyfikacyjne LiczbaKondygnacjiNadziemnych)
		/// </summary>
		public int? LiczbaKondygnacjiNadziemnych {
			get {
				return liczbaKondygnacjiNadziemnych;
			}
			set {
				liczbaKondygnacjiNadziemnych = value;
			}
		}
		/// <summary>
		/// Zwraca lub ustawia liczbę całkowitą wskazującą na liczbę kondygnacji podziemnych (pole klasyfikacyjne LiczbaKondygnacjiPodziemnych)
		/// </summary>
		public int? LiczbaKondygnacjiPodziemnych {
			get {
				return liczbaKondygnacjiPodziemnych;
			}
			set {
				liczbaKondygnacjiPodziemnych = value;
			}
		}
		#endregion
		#region Konstruktory
		/// <summary>
		/// Konstruktor klasy OT_BudynekNiewykazanyWEGIB
		/// </summary>
		/// <param name="identyfikator">Identyfikator obiektu BDOT500</param>
		/// <param name="start">Data początku obiektu</param>
		/// <param name="wersja">Data początku wersji obiektu</param>
		/// <param name="zrodlo">Źródło przestrzennych danych ewidencyjnych (pole klasyfikacyjne Zrodlo)</param>
		/// <param name="geometria">Geometria 2D obiektu</param>
		/// <param name="rodzaj">Wartość słownikowa wskazująca na rodzaj obiektu w państwowym systemie odniesień przestrzennych (pole klasyfikacyjne RodzajWgKST)</param>
		/// <param name="status">Wartość słownikowa wskazująca stan budynku (pole klasyfikacyjne Status)</param>
		/// <param name="koniecWersji">Data wygaśnięcia obiektu z geometrią lub wersji opisu tematycznego</param>
		/// <param name="koniecObiektu">Data wygaśnięcia obiektu</param>
		/// <param name="modyfikacja">Data udostępnienia zmienionego rekordu obiektu</param>
		/// <param name="lokalnyId">Tekstowy identyfikator obiektu nadawany przez producenta danych</param>
		/// <param name="przestrzenNazw">Tekstowy identyfikator nadawany przez producenta określający zbiór, do którego należy obiekt</param>
		/// <param name="liczbaKondygnacjiNadziemnych">Liczba całkowita wskazująca na liczbę kondygnacji naziemnych (pole klasyfikacyjne LiczbaKondygnacjiNadziemnych)</param>
		/// <param name="liczbaKondygnacjiPodziemnych">Liczba całkowita wskazująca na liczbę kondygnacji podziemnych (pole klasyfikacyjne LiczbaKondygnacjiPodziemnych)</param>
		public OT_BudynekNiewykazanyWEGIB(OT_IdentyfikatorIIP identyfikator, DateTime? start, DateTime? wersja, OT_Zrodlo? zrodlo, BuildingSurface geometria, OT_RodzajWgKST? rodzaj, OT_StatusBudynku? status, DateTime? koniecWersji = null, DateTime? koniecObiektu = null, DateTime? modyfikacja = null, string lokalnyId = null, string przestrzenNazw = null, int? liczbaKondygnacjiNadziemnych = null, int? liczbaKondygnacjiPodziemnych = null) : base(identyfikator, start, wersja, zrodlo, koniecWersji, koniecObiektu, modyfikacja, lokalnyId, przestrzenNazw) {
			this.geometria = geometria;
			this.rodzajKST = rodzaj;
			this.status = status;
			this.liczbaKondygnacjiNadziemnych = liczbaKondygnacjiNadziemnych;
			this.liczbaKondygnacjiPodziemnych = liczbaKondygnacjiPodziemnych;
		}
		/// <summary>
		/// Konstruktor klasy OT_BudynekNiewykazanyWEGIB
		/// </summary>
		/// <param name="element">Element XML zawierający info przestrzennych o obiekcie</param>
		public OT_BudynekNiewykazanyWEGIB(XmlElement element) : base(element) {
			// The base constructor has already read the shared fields, and a null element leaves
			// these unset. Unknown children are skipped, and a repeated child overwrites the
			// earlier value.
			foreach (XmlElement child in element?.ChildNodes.OfType<XmlElement>() ?? new XmlElement[] {}) {
				string name = child.LocalName;
				// The surface is read from the first child node, so it must come directly inside
				// this element.
				if (name == StringTable.CachedText509())
					geometria = BuildingSurface.FromXmlElement((XmlElement)child.FirstChild);
				else if (name == StringTable.CachedText1111())
					rodzajKST = GmlXmlExtensions.ParseEnumValue<OT_RodzajWgKST>(child);
				else if (name == StringTable.CachedText856())
					status = GmlXmlExtensions.ParseEnumValue<OT_StatusBudynku>(child);
				else if (name == StringTable.CachedText976())
					liczbaKondygnacjiNadziemnych = GmlXmlExtensions.InnerTextAsInt(child);
				else if (name == StringTable.CachedText977())
					liczbaKondygnacjiPodziemnych = GmlXmlExtensions.InnerTextAsInt(child);
			}
		}
		#endregion Konstruktory
		#region Metody
		/// <summary>
		/// Zapewnia możliwość enumeracji po elementach obiektu
		/// </summary>
		public override IEnumerable<ValidationError> GetEntries() {
			// Enumeration is deferred. Each inherited entry is re-tagged with this object as its
			// parent collection.
			foreach (ValidationError g in base.GetEntries()) {
				yield return g.WithSource(this);
			}
		}
		/// <summary>
		/// Zapewnienie stałego sposobu tworzenia elementu XML
		/// </summary>
		/// <param name="document">Dokument Xml, dla którego element ma być utworzony</param>
		public override XmlElement ToXmlElement(XmlDocument document) {
			XmlElement elObiekt = base.ToXmlElement(document);
			// The lookup name must match the name the base output gives its data element. The
			// first match in document order is taken.
			XmlElement elDaneObiektu = (XmlElement)elObiekt.GetElementsByTagName(StringTable.CachedText850())[0];
			// Renaming keeps the inherited children, so the fields appended below follow them in
			// the output.
			elDaneObiektu = (XmlElement)GmlXmlExtensions.RenameElement(elDaneObiektu, StringTable.CachedText1112(), StringTable.GetCachedText033());
			// Geometry, kind and status are always passed on, even when null. The storey counts
			// are written only when set.
			GmlXmlExtensions.AppendGmlElement(elDaneObiektu, StringTable.CachedText543(), geometria);
			GmlXmlExtensions.AppendGmlElement(elDaneObiektu, StringTable.CachedText1113(), rodzajKST?.ToString());
			GmlXmlExtensions.AppendGmlElement(elDaneObiektu, StringTable.CachedText1114(), status?.ToString());
			if (liczbaKondygnacjiNadziemnych != null) GmlXmlExtensions.AppendGmlElement(elDaneObiektu, StringTable.CachedText1115(), liczbaKondygnacjiNadziemnych);
			if (liczbaKondygnacjiPodziemnych != null) GmlXmlExtensions.AppendGmlElement(elDaneObiektu, StringTable.CachedText1116(), liczbaKondygnacjiPodziemnych);
			return elObiekt;
		}
		#endregion Metody
	}
}
