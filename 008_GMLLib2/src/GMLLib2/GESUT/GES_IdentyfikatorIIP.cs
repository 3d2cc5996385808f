using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace GMLLib2.GESUT {
	/// <summary>
	/// Identifier of a utility network object made of a local id, a namespace and an optional version timestamp.
	/// </summary>
	public class GES_IdentyfikatorIIP : IIdentifiable, IXmlExportable, IEntrySource {
		private string lokalnyId;
		private string przestrzenNazw;
		private DateTime? wersjaId;

		#region Właściwości

		public string LokalnyId { get { return lokalnyId; } set { lokalnyId = value; } }
		public string PrzestrzenNazw { get { return przestrzenNazw; } set { przestrzenNazw = value; } }
		public DateTime? WersjaId { get { return wersjaId; } set { wersjaId = value; } }

		#endregion
		#region Metody

		/// <summary>
		/// Zwraca jako string do XML.
		/// </summary>
		/// <param name="writeVersionId">Czy uwzględnić <code>WersjaId</code>.</param>
		/// <returns>string w formacie XML.</returns>
		public string ResolveLocalId(bool writeVersionId) {
			// Namespace and local id joined by the 364 separator. When asked and when a version
			// exists, the separator and the version time are appended, with one substring
			// replaced. A null part concatenates as empty.
			return (writeVersionId && wersjaId.HasValue) ? przestrzenNazw + StringTable.GetCachedText364() + lokalnyId + StringTable.GetCachedText364() + GmlXmlExtensions.ToXmlDateTimeString(WersjaId).Replace(StringTable.GetCachedText363(), StringTable.GetCachedText366()) : przestrzenNazw + StringTable.GetCachedText364() + lokalnyId;
		}

		/// <summary>
		/// Zwraca jako klasę <code>Identifier</code>.
		/// </summary>
		/// <param name="writeVersionId">Czy uwzględnić <code>WersjaId</code>.</param>
		/// <returns>Klasa <code>Identifier</code>.</returns>
		public GML.Identifier GetIdentifier(bool writeVersionId) {
			return new GML.Identifier(this, writeVersionId);
		}

		/// <summary>
		/// Zwraca identyfikator jako string; dla <code>XLinkType.simple</code> z wersją.
		/// </summary>
		/// <param name="xLinkType">Pożądany typ wyniku</param>
		/// <returns>Identyfikator jako string.</returns>
		public string GetXLinkTypeName(GML.XLinkType? xLinkType = null) {
			// Only simple includes the version. Any other value, including null, gives the
			// versionless identifier.
			if (xLinkType == GML.XLinkType.simple) return ResolveLocalId(true);
			return GetIdentifier(false).ToString();
		}
		#endregion

		#region Konstruktory

		public GES_IdentyfikatorIIP(string lokalnyId, string przestrzenNazw, DateTime? wersjaId = null) {
			this.lokalnyId = lokalnyId; this.przestrzenNazw = przestrzenNazw;
			this.wersjaId = wersjaId;
		}

		/// <summary>
		/// Inicjuje pola na podstawie elementu XML.
		/// </summary>
		/// <param name="element">Element XML z danymi identyfikatora.</param>
		public GES_IdentyfikatorIIP(XmlElement element) {
			if (element != null) {
				foreach (var subelement in element.ChildNodes.OfType<XmlElement>()) {
					string localName = subelement.LocalName;
					if (localName == StringTable.GetCachedText385()) lokalnyId = GmlXmlExtensions.InnerTextOrEmpty(subelement);
					else if (localName == StringTable.GetCachedText386()) przestrzenNazw = GmlXmlExtensions.InnerTextOrEmpty(subelement)?.Replace(StringTable.GetCachedText358(), StringTable.GetCachedText359()).Replace(StringTable.GetCachedText360(), StringTable.GetCachedText361());
					else if (localName == StringTable.GetCachedText387()) wersjaId = GmlXmlExtensions.InnerTextAsDateTime(subelement);
				}
			}
		}
		#endregion

		#region Zwracanie i zapis

		public IEnumerable<ValidationError> GetEntries() {
			// Valid only when the first regex match covers the entire value. Null values are not
			// checked.
			if (lokalnyId != null && !System.Text.RegularExpressions.Regex.Match(lokalnyId, StringTable.CachedText552()).Value.Equals(lokalnyId))
				yield return new ValidationError(200, null, StringTable.GetCachedText385(), lokalnyId);
			if (przestrzenNazw != null && !System.Text.RegularExpressions.Regex.Match(przestrzenNazw, StringTable.CachedText553()).Value.Equals(przestrzenNazw))
				yield return new ValidationError(201, null, StringTable.GetCachedText386(), przestrzenNazw);
			yield break;
		}

		public XmlElement ToXmlElement(XmlDocument document) {
			XmlElement xmlElement = document.CreateElement(StringTable.GetCachedText030(), "GES_IdentyfikatorIIP", StringTable.GetCachedText031());
			// Local id and namespace are always written, while the version is written only when
			// present.
			GmlXmlExtensions.AppendGmlElement(xmlElement, "ges:lokalnyId", lokalnyId);
			GmlXmlExtensions.AppendGmlElement(xmlElement, "ges:przestrzenNazw", przestrzenNazw);
			if (wersjaId.HasValue) GmlXmlExtensions.AppendGmlElement(xmlElement, "ges:wersjaId", wersjaId);
			return xmlElement;
		}
		#endregion
	}
}
