using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;
using App.Geometry;
using App.Localization;
using static App.Geometry.GmlXmlExtensions;
namespace GMLLib2.BDOT500
{
	/// <summary>
	/// Klasa opisująca obiekt archiwizowany IIP modelu BDOT500
	/// </summary>
	public abstract class OT_ObiektArchiwizowany : OT_ObiektReferencyjnyIIP, ITemporalObject {
		#region Składowe
		protected DateTime? startObiekt;
		protected DateTime? koniecObiekt;
		#endregion Składowe
		#region Właściwości
		/// <summary>
		/// Zwraca nazwę klasy obiektu
		/// </summary>
		public override string NazwaKlasy {
			get {
				return StringTable.CachedText768();
			}
		}
		/// <summary>
		/// Zwraca lub ustawia datę przekazania rozporządzenia tworzącego do państwowego zasoby geodezyjnego i kartograficznego obiektu lub ostatniej wersji obiektu (lub datę znaną z innych źródeł)
		/// </summary>
		public DateTime? StartObiekt {
			get {
				return startObiekt;
			}
			set {
				startObiekt = value;
			}
		}
		/// <summary>
		/// Zwraca lub ustawia datę stwierdzenia identyczności obiektu przez odbiorcę
		/// </summary>
		public DateTime? KoniecObiekt {
			get {
				return koniecObiekt;
			}
			set {
				koniecObiekt = value;
			}
		}
		///<inheritdoc />
		public virtual bool Aktualny {
			get {
				// An object is current until it has an end date.
				return !koniecObiekt.HasValue;
			}
		}
		#endregion Właściwości
		#region Konstruktory
		/// <summary>
		/// Konstruktor klasy OT_ObiektArchiwizowany
		/// </summary>
		/// <param name="identyfikator">Identyfikator obiektu BDOT500</param>
		/// <param name="start">Data przekazania rozporządzenia tworzącego do państwowego zasoby geodezyjnego i kartograficznego obiektu lub ostatniej wersji obiektu (lub znana z innych źródeł)</param>
		/// <param name="koniec">Data stwierdzenia identyczności obiektu przez odbiorcę</param>
		public OT_ObiektArchiwizowany(OT_IdentyfikatorIIP identyfikator, DateTime? start, DateTime? koniec = null) : base (identyfikator) {
			// The base IIP constructor is called without shortId, so no Identifier is created.
			this.startObiekt = start;
			this.koniecObiekt = koniec;
		}
		/// <summary>
		/// Konstruktor klasy OT_ObiektArchiwizowany
		/// </summary>
		/// <param name="element">Element XML zawierający info przestrzennych o obiekcie</param>
		public OT_ObiektArchiwizowany(XmlElement element) : base(element) {
			foreach (XmlElement child in element?.ChildNodes.OfType<XmlElement>() ?? new XmlElement[] { }) {
				string name = child.LocalName;
				// A repeated date element overwrites the earlier value.
				if (name == StringTable.CachedText760())
					startObiekt = GmlXmlExtensions.InnerTextAsDateTime(child);
				else if (name == StringTable.CachedText561())
					koniecObiekt = GmlXmlExtensions.InnerTextAsDateTime(child);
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
			// Finds the element by the name the direct base renamed it to. Subclasses look up the
			// name given here in turn.
			XmlElement dates = (XmlElement)objectElement.GetElementsByTagName(StringTable.CachedText732())[0];
			dates = (XmlElement)GmlXmlExtensions.RenameElement(dates, StringTable.CachedText769(), StringTable.GetCachedText033());
			// The start date is always passed on, even when null. The end date is written only
			// when set.
			GmlXmlExtensions.AppendGmlElement(dates, StringTable.CachedText770(), startObiekt);
			if (koniecObiekt != null) GmlXmlExtensions.AppendGmlElement(dates, StringTable.CachedText771(), koniecObiekt);
			return objectElement;
		}
		#endregion
	}
}
