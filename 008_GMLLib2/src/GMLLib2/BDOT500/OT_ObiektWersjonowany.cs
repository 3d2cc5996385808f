using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;
using Temporal;
using static App.Geometry.GmlXmlExtensions;

namespace GMLLib2.BDOT500
{
	/// <summary>
	/// Klasa opisująca obiekt wersjonowany IIP modelu BDOT500
	/// </summary>
	public abstract class OT_ObiektWersjonowany : OT_ObiektArchiwizowany, ITemporalVersion {
		#region Składowe
		protected DateTime? startWersjaObiekt;
		protected DateTime? koniecWersjaObiekt;
		#endregion Składowe
		#region Właściwości
		/// <summary>
		/// Zwraca nazwę klasy obiektu
		/// </summary>
		public override string NazwaKlasy {
			get {
				return StringTable.CachedText824();
			}
		}
		/// <summary>
		/// Zwraca lub ustawia datę wystąpienia pierwszej zmiany w wersji obiektu
		/// </summary>
		public DateTime? StartWersjaObiekt {
			get {
				return startWersjaObiekt;
			}
			set {
				startWersjaObiekt = value;
			}
		}
		/// <summary>
		/// Zwraca lub ustawia datę poprzedzającą wystąpienie pierwszej w kolejności zmiany w nowej wersji obiektu
		/// </summary>
		public DateTime? KoniecWersjaObiekt {
			get {
				return koniecWersjaObiekt;
			}
			set {
				koniecWersjaObiekt = value;
			}
		}
		///<inheritdoc />
		public override bool Aktualny {
			get {
				// A versioned object is current only while neither the object nor its current
				// version has an end date.
				return !koniecObiekt.HasValue && !koniecWersjaObiekt.HasValue;
			}
		}
		#endregion Właściwości
		#region Konstruktory
		/// <summary>
		/// Konstruktor klasy OT_ObiektWersjonowany
		/// </summary>
		/// <param name="identyfikator">Identyfikator obiektu BDOT500</param>
		/// <param name="start">Data przekazania rozporządzenia tworzącego do państwowego zasoby geodezyjnego i kartograficznego obiektu lub ostatniej wersji obiektu (lub znana z innych źródeł)</param>
		/// <param name="startWersja">Data wystąpienia pierwszej zmiany w wersji obiektu</param>
		/// <param name="koniecWersja">Data poprzedzająca wystąpienie pierwszej w kolejności zmiany w nowej wersji obiektu</param>
		/// <param name="koniec">Data stwierdzenia identyczności obiektu przez odbiorcę</param>
		public OT_ObiektWersjonowany(OT_IdentyfikatorIIP identyfikator, DateTime? start, DateTime? startWersja, DateTime? koniecWersja = null, DateTime? koniec = null) : base(identyfikator, start, koniec) {
			// koniecWersja comes before koniec in the parameter list, so positional callers must
			// keep that order.
			this.startWersjaObiekt = startWersja;
			this.koniecWersjaObiekt = koniecWersja;
		}
		/// <summary>
		/// Konstruktor klasy OT_ObiektWersjonowany
		/// </summary>
		/// <param name="element">Element XML zawierający info przestrzennych o obiekcie</param>
		public OT_ObiektWersjonowany(XmlElement element) : base(element) {
			foreach (XmlElement child in element?.ChildNodes.OfType<XmlElement>() ?? new XmlElement[] {}) {
				string name = child.LocalName;
				if (name == StringTable.CachedText556())
					startWersjaObiekt = GmlXmlExtensions.InnerTextAsDateTime(child);
				else if (name == StringTable.CachedText773())
					koniecWersjaObiekt = GmlXmlExtensions.InnerTextAsDateTime(child);
			}
		}
		#endregion Konstruktory
		#region Metody
		/// <summary>
		/// Zapewnia możliwość enumeracji po elementach obiektu
		/// </summary>
		public override IEnumerable<ValidationError> GetEntries() {
			foreach (ValidationError g in base.GetEntries()) {
				yield return g.WithSource(this);
			}
		}
		/// <summary>
		/// Zapewnienie stałego sposobu tworzenia elementu XML
		/// </summary>
		/// <param name="document">Dokument Xml, dla którego element ma być utworzony</param>
		public override XmlElement ToXmlElement(XmlDocument document) {
			XmlElement objectElement = base.ToXmlElement(document);
			// Must match the name the direct base gives this element. Subclasses in turn rely on
			// the name given here.
			XmlElement dates = (XmlElement)objectElement.GetElementsByTagName(StringTable.CachedText769())[0];
			dates = (XmlElement)GmlXmlExtensions.RenameElement(dates, StringTable.CachedText825(), StringTable.GetCachedText033());
			// The object end date written by the base is removed and re-added last, so it follows
			// the version dates. Example: with all four dates set, the order becomes start,
			// version start, version end, object end.
			GmlXmlExtensions.RemoveElementsByName(dates, StringTable.CachedText771());
			// The version start is always passed on. The version end and object end are written
			// only when set.
			GmlXmlExtensions.AppendGmlElement(dates, StringTable.CachedText826(), startWersjaObiekt);
			if (koniecWersjaObiekt != null) GmlXmlExtensions.AppendGmlElement(dates, StringTable.CachedText827(), koniecWersjaObiekt);
			if (koniecObiekt != null) GmlXmlExtensions.AppendGmlElement(dates, StringTable.CachedText771(), koniecObiekt);
			return objectElement;
		}
		#endregion Metody
	}
}
