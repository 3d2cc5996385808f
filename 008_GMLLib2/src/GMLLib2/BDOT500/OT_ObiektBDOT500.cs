/*
 * Abstract base that adds zrodlo, dataPrzyjeciaDoZasobu, informacjaDodatkowa and numerOperatu on
 * top of OT_ObiektWersjonowany. Both constructors let the base initialise first. The XML
 * constructor then scans the same children again for its own four fields. GetEntries passes the
 * base entries on with this object as their source. ToXmlElement takes the element built by the
 * base, renames one of its descendants and appends these fields to that renamed element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Geometry;
using App.Localization;

namespace GMLLib2.BDOT500 {
	public abstract class OT_ObiektBDOT500 : OT_ObiektWersjonowany, IEntrySource {
		/// <summary>
		/// A null in any of these four fields means the value is absent, and ToXmlElement uses this
		/// to decide whether to write it.
		/// </summary>
		protected OT_Zrodlo? source = null;
		protected DateTime? dataPrzyjeciaDoZasobu = null;
		protected string informacjaDodatkowa = null;
		protected string numerOperatu = null;

		public override string NazwaKlasy {
			get => StringTable.CachedText848();
		}

		public OT_Zrodlo? Zrodlo {
			get { return source; }
			set { source = value; }
		}
		public DateTime? DataPrzyjeciaDoZasobu {
			get { return dataPrzyjeciaDoZasobu; }
			set { dataPrzyjeciaDoZasobu = value; }
		}
		public string InformacjaDodatkowa {
			get { return informacjaDodatkowa; }
			set { informacjaDodatkowa = value; }
		}
		public string NumerOperatu {
			get { return numerOperatu; }
			set { numerOperatu = value; }
		}

		#region Konstruktory

		/// <summary>
		/// Identity, validity dates and the two version dates go to the base constructor. The
		/// remaining four arguments are only stored here.
		/// </summary>
		public OT_ObiektBDOT500(OT_IdentyfikatorIIP id, DateTime? waznyOd, DateTime? waznyDo, OT_Zrodlo? zrodlo,
			DateTime? wersjaEgiB = null, DateTime? wersjaEgiO = null, DateTime? dataPrzyjecia = null,
			string numerOperatu = null, string informacjaDodatkowa = null)
			: base(id, waznyOd, waznyDo, wersjaEgiB, wersjaEgiO) {
			this.source = zrodlo;
			this.dataPrzyjeciaDoZasobu = dataPrzyjecia;
			this.informacjaDodatkowa = informacjaDodatkowa;
			this.numerOperatu = numerOperatu;
		}

		/// <summary>
		/// Inicjuje pola na podstawie elementu XML.
		/// </summary>
		/// <param name="element">Element XML z danymi obiektu.</param>
		public OT_ObiektBDOT500(System.Xml.XmlElement element) : base(element) {
			if (element != null) {
				// These are the same children the base constructor has already read. Names not
				// matched here are ignored, and a repeated child overwrites the earlier value.
				foreach (var subelement in element.ChildNodes.OfType<System.Xml.XmlElement>()) {
					string localName = subelement.LocalName;
					if (localName == StringTable.CachedText829()) source = (OT_Zrodlo?)GmlXmlExtensions.ParseEnumValue<OT_Zrodlo>(subelement); // <zrodlo>
					else if (localName == StringTable.CachedText830()) dataPrzyjeciaDoZasobu = GmlXmlExtensions.InnerTextAsDateTime(subelement); // <dataPrzyjeciaDoZasobu>
					else if (localName == StringTable.CachedText849()) informacjaDodatkowa = GmlXmlExtensions.InnerTextOrEmpty(subelement); // <informacjaDodatkowa>
					else if (localName == StringTable.CachedText831()) numerOperatu = GmlXmlExtensions.InnerTextOrEmpty(subelement); // <numerOperatu>
				}
			}
		}

		#endregion
		#region Metody

		/// <summary>
		/// Adds no checks of its own. Every entry from the base is re-tagged with WithSource(this)
		/// so it points at this object.
		/// </summary>
		public override IEnumerable<ValidationError> GetEntries() {
			foreach (ValidationError e in base.GetEntries()) {
				yield return e.WithSource(this);
			}
		}

		public override System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument document) {
			System.Xml.XmlElement element = base.ToXmlElement(document);
			// Takes the first descendant with that tag name from the element the base produced.
			System.Xml.XmlElement dataElement = (System.Xml.XmlElement)element.GetElementsByTagName(StringTable.CachedText825())[0];
			// The renamed node returned by RenameElement is what later appends target, so all four
			// fields land inside the renamed element.
			dataElement = (System.Xml.XmlElement)GmlXmlExtensions.RenameElement(dataElement, StringTable.CachedText850(), StringTable.GetCachedText033());
			// zrodlo is always appended, with a null value passed when it is unset. The other
			// three are written only when non-null. The acceptance date is written in date-only
			// form through ToXmlDateString, while wersjaId elsewhere uses date-time form.
			GmlXmlExtensions.AppendGmlElement(dataElement, StringTable.CachedText851(), source?.ToString()); // <zrodlo>
			if (dataPrzyjeciaDoZasobu != null) GmlXmlExtensions.AppendGmlElement(dataElement, StringTable.CachedText852(), GmlXmlExtensions.ToXmlDateString(dataPrzyjeciaDoZasobu)); // <dataPrzyjeciaDoZasobu>
			if (informacjaDodatkowa != null) GmlXmlExtensions.AppendGmlElement(dataElement, StringTable.CachedText853(), informacjaDodatkowa); // <informacjaDodatkowa>
			if (numerOperatu != null) GmlXmlExtensions.AppendGmlElement(dataElement, StringTable.CachedText854(), numerOperatu); // <numerOperatu>

			return element;
		}

		#endregion
	}
}
