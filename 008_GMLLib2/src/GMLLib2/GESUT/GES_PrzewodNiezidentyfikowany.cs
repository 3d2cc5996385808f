/*
 * Extends GES_Przewod with one extra optional integer, srednica, which it reads from and writes to
 * XML and includes in the label. Construction and XML reading first let the base class fill the
 * shared fields, then handle srednica. Export takes the base element, renames one of its
 * descendant elements and appends srednica there. Validation entries from the base class are
 * passed through with this object set as their source.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace GMLLib2.GESUT {
	///<inheritdoc/>
	public class GES_PrzewodNiezidentyfikowany : GES_Przewod {
		private  int? srednica;
		///<inheritdoc/>
		public override string NazwaKlasy => StringTable.GetCachedText444();
		/// <inheritdoc/>
		public override GMLLib2.GML.Geometry.KodKarto? KodKarto => GMLLib2.GML.Geometry.KodKarto.SUNP;
		///<inheritdoc/>
		public override string Label {
			get {
				string lab = StringTable.GetCachedText342();
				// Each listed GES_Zrodlo value adds its own suffix; any value not listed adds
				// none.
				switch (zrodlo) {
					case GES_Zrodlo.ApparatusMeasurement:
						lab += StringTable.CachedText1237();
						break;
					case GES_Zrodlo.IndustryData:
						lab += StringTable.CachedText1238();
						break;
					case GES_Zrodlo.Vectorization:
						lab += StringTable.CachedText1239();
						break;
					case GES_Zrodlo.Photogrammetry:
						lab += StringTable.CachedText1240();
						break;
					case GES_Zrodlo.NarrativeDocument:
						lab += StringTable.CachedText1241();
						break;
					case GES_Zrodlo.DirectMeasurementToTerrainDetail:
						lab += StringTable.CachedText1242();
						break;
					case GES_Zrodlo.Other:
						lab += StringTable.CachedText1243();
						break;
					case GES_Zrodlo.Undetermined:
						lab += StringTable.CachedText1244();
						break;
				}
				// string.Format renders a null srednica as an empty string, so the surrounding
				// format text is still added.
				lab += string.Format(StringTable.CachedText1245(), srednica);
				// The inactive marker is added last, after srednica.
				if (eksploatacja == GES_Eksploatacja.Inactive) lab += StringTable.CachedText1246();
				return lab;
			}
		}
		///<inheritdoc/>
		public int? Srednica {
			get => srednica;
			set => srednica = value;
		}
		/// <inheritdoc/>
		public GES_PrzewodNiezidentyfikowany(GES_IdentyfikatorIIP IIPId, System.DateTime? dataWprowadzenia, System.DateTime? dataAktualizacji, GES_Zrodlo? zrodlo, GES_Status? status, global::Temporal.CurveGeometry koordynaty, System.DateTime? DataOstatniegoSprawdzenia = null, System.DateTime? DataOstatniejEksploatacji = null, System.DateTime? DataLikwidacji = null, string OsobaOdpowiedzialna = null, GES_Eksploatacja? eksploatacja = null, string nazwa = null, string InstytucjaWprowadzajaca = null, string InstytucjaOdpowiedzialna = null, GMLLib2.GML.ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzedna = null, GES_Funkcja? funkcja = null, GES_Przebieg? przebieg = null, int? srednica = null) : base(IIPId, dataWprowadzenia, dataAktualizacji, zrodlo, status, koordynaty, DataOstatniegoSprawdzenia, DataOstatniejEksploatacji, DataLikwidacji, OsobaOdpowiedzialna, eksploatacja, nazwa, InstytucjaWprowadzajaca, InstytucjaOdpowiedzialna, rzedna, funkcja, przebieg) {
			this.srednica = srednica;

		}
		/// <inheritdoc/>
		public GES_PrzewodNiezidentyfikowany(XmlElement el) : base(el) {
			if (el != null) {
				foreach (var item in el.ChildNodes.OfType<XmlElement>()) {
					// If the srednica element appears more than once, the last one read wins.
					if (item.LocalName == StringTable.CachedText1132())
						srednica = GmlXmlExtensions.InnerTextAsInt(item);
				}
			}
		}
		///<inheritdoc/>
		public override IEnumerable<ValidationError> GetEntries() {
			foreach (var item in base.GetEntries()) yield return item.WithSource(this);
		}

		///<inheritdoc/>
		public override XmlElement ToXmlElement(XmlDocument xd) {
			var el = base.ToXmlElement(xd);

			// Takes the first matching element at any depth below the base element. p_par is
			// reassigned to what RenameElement returns, so srednica goes into the renamed element.
			var p_par = (XmlElement)el.GetElementsByTagName(StringTable.CachedText1120())[0];
			p_par = (XmlElement)GmlXmlExtensions.RenameElement(p_par, StringTable.CachedText1247(), StringTable.GetCachedText031());
			// srednica is written only when it has a value; otherwise the renamed element keeps
			// just what the base class wrote.
			if (srednica.HasValue) GmlXmlExtensions.AppendGmlElement(p_par, StringTable.CachedText1136(), srednica);

			return el;
		}

	}
}
