using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;
using App.Localization;
using static App.Geometry.GmlXmlExtensions;
namespace GMLLib2.BDOT500
{
	/// <summary>
	/// Klasa opisująca obiekt referencyjny IIP modelu BDOT500
	/// </summary>
	public abstract class OT_ObiektReferencyjnyIIP : OT_ObiektReferencyjny, IGmlElement, IGmlReferenceable, IGmlClassInfo, IGmlObject, IEntrySource {
		#region Składowe
		protected Identifier identifier;
		protected OT_IdentyfikatorIIP idIIP;
		#endregion
		#region Właściwości
		/// <summary>
		/// Zwraca nazwę klasy obiektu
		/// </summary>
		public override string NazwaKlasy {
			get {
				return StringTable.CachedText731();
			}
		}
		/// <summary>
		/// <para>Zwraca identyfikator obiektu odpowiadający atrybutom <c>gmlId</c> i <c>beginLifespanVersion</c>.</para>
		/// Składa się  z elementu rdf:about oraz elementu Wersja.
		/// Wzorzec: &lt;PL.PZGiK.236.OT_PTWP_P.0012_0000047662_2015-07-07T09:19:27.000Z&gt;&lt;/PL.PZGiK.236.OT_PTWP_P.0012_0000047662_2015-07-07T09:19:27.000Z&gt;
		/// </summary>
		public override string Id {
			get {
				return gmlId;
			}
		}
		/// <summary>
		/// <para>Zwraca identyfikator obiektu bez wersji, czyli zawiera tylko element <c>gmlId</c>.</para>
		/// Składa się  tylko z elementu rdf:about (brak elementu Wersja). Stosowany w przypadku usunięcia obiektu.
		/// Wzorzec: &lt;PL.PZGiK.336.BDOT500&gt;&lt;/PL.PZGiK.336.BDOT500&gt;
		/// </summary>
		public override string IdBezWersji {
			get {
				// The plain identifier drops the version time marker and is used when the object
				// is removed.
				return GmlXmlExtensions.StripTimeMarker(gmlId);
			}
		}
		/// <summary>
		///  Zwraca lub ustawia <see cref="OT_IdentyfikatorIIP">identyfikator OT_IdentyfikatorIIP</see>.
		/// </summary>
		public IIdentifiable IdIIP {
			get {
				return idIIP;
			}
			set {
				// Only an OT_IdentyfikatorIIP can be stored here. Any other IIdentifiable throws
				// InvalidCastException.
				idIIP = (OT_IdentyfikatorIIP)value;
			}
		}
		/// <summary>
		///  Zwraca lub ustawia element <see cref="Identifier">Identifier</see>.
		/// </summary>
		public GML.Identifier Identifier {
			get {
				return identifier;
			}
			set {
				identifier = value;
			}
		}
		#endregion Właściwości
		#region Konstruktory
		/// <summary>
		/// Konstruktor klasy <see cref="OT_ObiektReferencyjnyIIP">OT_ObiektReferencyjnyIIP</see>.
		/// <para>UWAGA. Ze względu na wielość konstruktorów obiektu, zastosowano kotnwencję, że parametry z wartością domyślną, mogą przyjmować także wartość <c>null</c>.</para>
		/// </summary>
		/// <param name="id">Identyfikator obiektu</param>
		/// <param name="shortId">Kopiowanie identyfikatora do <c>Identifier</c></param>
		public OT_ObiektReferencyjnyIIP(OT_IdentyfikatorIIP id, bool shortId = false) : base(id.ResolveLocalId(true)) {
			// Identifier is created only when shortId is true. Otherwise it stays null and is left
			// out of the XML.
			if (shortId) identifier = new Identifier(id, true);
			this.idIIP = id;
		}
		/// <summary>
		/// Konstruktor klasy OT_ObiektReferencyjnyIIP
		/// </summary>
		/// <param name="element">Element XML zawierający info przestrzennych o obiekcie</param>
		public OT_ObiektReferencyjnyIIP(XmlElement element) : base(element) {
			foreach (XmlElement child in element?.ChildNodes.OfType<XmlElement>() ?? new XmlElement[] {}) {
				string name = child.LocalName;
				if (name == StringTable.CachedText478())
					Identifier = new Identifier(child);
				else if (name == StringTable.CachedText710()) {
					// An empty identifier element leaves idIIP null.
					if (child.FirstChild != null) idIIP = new OT_IdentyfikatorIIP((XmlElement)child.FirstChild);
				}
			}
		}
		#endregion
		#region Metody
		/// <summary>
		/// Zapewnia możliwość enumeracji po elementach obiektu
		/// </summary>
		public virtual IEnumerable<ValidationError> GetEntries() {
			// With no idIIP, nothing is yielded.
			foreach (ValidationError g in idIIP?.GetEntries() ?? new ValidationError[] {}) {
				yield return g.WithSource(this);
			}
		}
		///<inheritdoc />
		public override string BuildXLinkValue(XLinkType? href = null) {
			// An object read from XML without idIIP links by its gml:id.
			return idIIP?.GetXLinkTypeName(href) ?? base.BuildXLinkValue(href);
		}
		/// <summary>
		/// Zapewnienie stałego sposobu tworzenia elementu XML
		/// </summary>
		/// <param name="document">Dokument Xml, dla którego element ma być utworzony</param>
		public override XmlElement ToXmlElement(XmlDocument document) {
			XmlElement objectElement = base.ToXmlElement(document);
			// Subclasses find this element by the new name given below, so their lookups must
			// change with it.
			XmlElement identity = (XmlElement)objectElement.GetElementsByTagName(StringTable.CachedText602())[0];
			identity = (XmlElement)GmlXmlExtensions.RenameElement(identity, StringTable.CachedText732(), StringTable.GetCachedText033());
			// The Identifier, when present, is written before the IIP identifier.
			if (identifier != null) identity.AppendChild(identifier.ToXmlElement(document));
			GmlXmlExtensions.AppendGmlElement(identity, StringTable.CachedText733(), IdIIP);
			return objectElement;
		}
		#endregion Metody
	}
}
