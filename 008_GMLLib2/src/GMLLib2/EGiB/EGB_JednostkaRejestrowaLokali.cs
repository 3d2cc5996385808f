using System;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;

// ReSharper disable once CheckNamespace
namespace GMLLib2.EGiB
{
	/// <summary>
	/// eop:EGB_JednostkaRejestrowaLokali
	/// Klasa reprezentująca jednostkę rejestrową lokali
	/// </summary>
	public class EGB_JednostkaRejestrowaLokali : EGB_JednostkaRejestrowa, ITerytHolder
	{
		/// <summary>
		/// IdTeryt returns this identifier unchanged, so the two always hold the same value.
		/// </summary>
		private string idJednostkiRejestrowej;
		// ID_JEDNOST_REJESTR_LOKALI
		/// <summary>
		/// eop:idJednostkiRejestrowej
		/// Atrybut identyfikujący jednostkę rejestrową lokali
		/// </summary>
		public string IdJednostkiRejestrowej
		{
			get => idJednostkiRejestrowej;
			set => idJednostkiRejestrowej = value;
		}

		private EGB_GrupaRej? grupaRejestrowa;
		// GRUPA_REJESTROWA_JEDNOSTEK_LOKALI
		/// <summary>
		/// eop:grupaRejestrowa
		/// Atrybut opisujący grupę rejestrową jednostek lokali
		/// </summary>
		public EGB_GrupaRej? GrupaRejestrowa
		{
			get => grupaRejestrowa;
			set => grupaRejestrowa = value;
		}

		/// <summary>
		/// The share in the common property is a numerator and a denominator, e.g. a 25/1000 share
		/// is 25 here and 1000 in the denominator field. Each half is set, parsed and written on
		/// its own.
		/// </summary>
		private int? licznikUdzialuWNieruchomWspolnej;
		// LICZNIK_UDZIALU_W_NIERUCH_WSPOLNEJ
		/// <summary>
		/// eop:licznikUdzialuWNieruchomWspolnej
		/// </summary>
		public int? LicznikUdzialuWNieruchomWspolnej
		{
			get => licznikUdzialuWNieruchomWspolnej;
			set => licznikUdzialuWNieruchomWspolnej = value ;
		}

		private int? mianownikUdzialuWNieruchomWspolnej;
		// MIANOWNIK_UDZIALU_W_NIERUCH_WSPOLNEJ
		/// <summary>
		/// eop:mianownikUdzialuWNieruchomWspolnej
		/// </summary>
		public int? MianownikUdzialuWNieruchomWspolnej
		{
			get => mianownikUdzialuWNieruchomWspolnej;
			set => mianownikUdzialuWNieruchomWspolnej = value ;
		}

		/// <summary>
		/// This list is created once and never replaced. The constructor adds the caller's entries
		/// to it rather than keeping the caller's list.
		/// </summary>
		private readonly ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow> jrgZwiazanaZJrl = new ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow>();
		// OWNS_EGB_JRG_GLOWNA_JRL
		/// <summary>
		/// eop:JRGZwiazanaZJRL
		/// </summary>
		public ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow> JRGZwiazanaZJRL => jrgZwiazanaZJrl;

		private readonly ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_Budynek> czescWspolnaDlaLokalu = new ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_Budynek>();
		// OWNS_EGB_JRL_CZESC_WSPOLNA
		/// <summary>
		/// eop:czescWspolnaDlaLokalu
		/// Wskazania na budynki wchodzące w skład części wspólnej lokalu
		/// </summary>
		public ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_Budynek> CzescWspolnaDlaLokalu => czescWspolnaDlaLokalu;

		private Reference<EGB_JednostkaRejestrowaLokali, EGB_ObrebEwidencyjny> lokalizacjaJRL; // OWNS_EGB_ObrebEwidencyjny
		/// <summary>
		/// eop:lokalizacjaJRL
		/// Wskazanie na obiekt klasy obrąb ewidencyjny, w którym znajduje się jednostka rejestrowa lokali
		/// </summary>
		public Reference<EGB_JednostkaRejestrowaLokali, EGB_ObrebEwidencyjny> LokalizacjaJRL
		{
			get => lokalizacjaJRL;
			set
			{
				// Detach is called on the outgoing reference before it is dropped. The
				// constructors assign the field directly and skip this call.
				lokalizacjaJRL?.Detach();
				lokalizacjaJRL = value;
			}
		}

		/// <summary>
		/// Nazwa klasy używana w plikach GML
		/// </summary>
		public override string NazwaKlasy => EGB_LicznoscStrings.JednostkaRejestrowaLokali;

		/// <summary>
		/// Identyfikator TERYT jednostki rejestrowej
		/// </summary>
		public string IdTeryt => IdJednostkiRejestrowej;

		/// <summary>
		/// Konstruktor inicjalizujący właściwości
		/// </summary>
		public EGB_JednostkaRejestrowaLokali(
			EGB_IdentyfikatorIIP idIIP,
			DateTime? poczatekWersjiObiektu, // AT_EGB_TimePosition
			DateTime? koniecWersjiObiektu, // AT_EGB_TimePosition
			string idJednostkiRejestrowej, // AT_EGB_synchroIdentyfikatorKODEGiB (nullable)
			EGB_GrupaRej? grupaRejestrowa, //AT_EGB_grupaRejestrowaLokali (nullable)
			int? licznikUdzialuWNieruchomWspolnej, //AT_unsignedInt
			int? mianownikUdzialuWNieruchomWspolnej, //AT_unsignedInt
			ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow> jrgZwiazanezJrl, //OW_NO
			Reference<EGB_JednostkaRejestrowaLokali, EGB_ObrebEwidencyjny> lokalizacjaJRL, //OW_NO
			DateTime? poczatekWersjiObiektuT = null, // AT_EGB_TimePosition
			DateTime? koniecWersjiObiektuT = null, // AT_EGB_TimePosition
			ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> lista_EGB_Dokument = null, //OW
			ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> lista_EGB_OperatTechniczny = null, //OW
			Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWprowadzajaca = null, //OW
			Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaLikwidujaca = null, // OW
			ReferenceList<EGB_JednostkaRejestrowaLokali, EGB_Budynek> czescWspolnaDlaLokalu = null //OW
		) : base(
			idIIP,
			poczatekWersjiObiektu,
			koniecWersjiObiektu,
			poczatekWersjiObiektuT,
			koniecWersjiObiektuT,
			lista_EGB_Dokument,
			lista_EGB_OperatTechniczny,
			zmianaWprowadzajaca,
			zmianaLikwidujaca)
		{
			this.idJednostkiRejestrowej = idJednostkiRejestrowej;
			this.grupaRejestrowa = grupaRejestrowa;
			this.licznikUdzialuWNieruchomWspolnej = licznikUdzialuWNieruchomWspolnej;
			this.mianownikUdzialuWNieruchomWspolnej = mianownikUdzialuWNieruchomWspolnej;
			this.jrgZwiazanaZJrl.AddRangeIfNotNull(jrgZwiazanezJrl);
			this.czescWspolnaDlaLokalu.AddRangeIfNotNull(czescWspolnaDlaLokalu);
			this.lokalizacjaJRL = lokalizacjaJRL;
		}

		/// <summary>
		/// Konstruktor tworzący obiekt na podstawie XmlElement
		/// </summary>
		/// <param name="xml">wejściowy XmlElement</param>
		public EGB_JednostkaRejestrowaLokali(XmlElement xml) : base(xml)
		{
			// The base constructor has already run with the same argument. A null element leaves
			// every field here at its default and both lists empty.
			if (xml == null) return;
			
			// Only direct child elements are matched, and only by local name. Any order and any
			// namespace are accepted, and unknown children are ignored. A repeated scalar element
			// overwrites the earlier value, while repeated reference elements all accumulate.
			foreach (var child in xml.ChildNodes.OfType<XmlElement>())
			{
				switch (child.LocalName)
				{
					case EGB_PropertyStrings.idJednostkiRejestrowej:
						idJednostkiRejestrowej = child.InnerTextOrEmpty();
						break;
					case EGB_PropertyStrings.grupaRejestrowa:
						grupaRejestrowa = child.ParseEnumValue<EGB_GrupaRej>();
						break;
					case EGB_PropertyStrings.licznikUdzialuWNieruchomWspolnej:
						licznikUdzialuWNieruchomWspolnej = child.InnerTextAsInt();
						break;
					case EGB_PropertyStrings.mianownikUdzialuWNieruchomWspolnej:
						mianownikUdzialuWNieruchomWspolnej = child.InnerTextAsInt();
						break;
					case EGB_PropertyStrings.JRGZwiazanaZJRL:
						jrgZwiazanaZJrl.Add(new Reference<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow>(child));
						break;
					case EGB_PropertyStrings.czescWspolnaDlaLokalu:
					// Both element names fill the same list. On output only the eop name is
					// written.
					case EGB_PropertyStrings.czescWspolnaDlaLokaluAlias:
						czescWspolnaDlaLokalu.Add(new Reference<EGB_JednostkaRejestrowaLokali, EGB_Budynek>(child));
						break;
					case EGB_PropertyStrings.lokalizacjaJRL:
						// A second lokalizacjaJRL element replaces the first without Detach
						// being called.
						lokalizacjaJRL = new Reference<EGB_JednostkaRejestrowaLokali, EGB_ObrebEwidencyjny>(child);
						break;
				}
			}
		}

		/// <summary>
		/// Metoda zwraca obiekt tego typu jako fragment GML
		/// </summary>
		/// <param name="owner">dokument XML, do którego należy zwracany element. Nie zostanie dodany!</param>
		/// <returns></returns>
		public override XmlElement ToXmlElement(XmlDocument owner)
		{
			var element = base.ToXmlElement(owner);
			// The base output must contain an element with this tag. The first one found is
			// renamed to this class's element name.
			var jednostkaRejestrowaLokaliElement = (XmlElement)element.GetElementsByTagName(EGB_PropertyStrings.EGB_JEDNOSTKA_REJESTROWA)[0];

			// The appends below go to the node that RenameElement returns, so this reassignment
			// must stay.
			jednostkaRejestrowaLokaliElement =
				(XmlElement)jednostkaRejestrowaLokaliElement.RenameElement(EGB_PropertyStrings.EGB_JEDNOSTKA_REJESTR_LOKALI, EGB_PropertyStrings.eop_Namespace);

			// Children are appended in this order: identifier, numerator, denominator, group, then
			// references. The reader above does not depend on the order.
			jednostkaRejestrowaLokaliElement.AppendGmlElement(
				EGB_PropertyStrings.eop_idJednostkiRejestrowej,
				idJednostkiRejestrowej
			);

			jednostkaRejestrowaLokaliElement.AppendGmlElement(
				EGB_PropertyStrings.eop_licznikUdzialuWNieruchomWspolnej,
				licznikUdzialuWNieruchomWspolnej
			);

			jednostkaRejestrowaLokaliElement.AppendGmlElement(
				EGB_PropertyStrings.eop_mianownikUdzialuWNieruchomWspolnej,
				mianownikUdzialuWNieruchomWspolnej
			);

			jednostkaRejestrowaLokaliElement.AppendGmlElement(
				EGB_PropertyStrings.eop_grupaRejestrowa,
				grupaRejestrowa
			);

			// An empty list still yields one JRGZwiazanaZJRL element: a reference built from
			// XLink_Href with a null target. The element is therefore never omitted.
			if (jrgZwiazanaZJrl.Count > 0)
				foreach (var jrg in jrgZwiazanaZJrl) jednostkaRejestrowaLokaliElement.AppendReference(EGB_PropertyStrings.eop_JRGZwiazanaZJRL, jrg);
			else jednostkaRejestrowaLokaliElement.AppendReference(EGB_PropertyStrings.eop_JRGZwiazanaZJRL, new Reference<EGB_JednostkaRejestrowaLokali, EGB_JednostkaRejestrowaGruntow>(new XLink(EGB_LicznoscStrings.XLink_Href), null));

			// Unlike the list above, an empty list here writes nothing.
			foreach (var budynekWspoine in czescWspolnaDlaLokalu)
				jednostkaRejestrowaLokaliElement.AppendReference(EGB_PropertyStrings.eop_czescWspolnaDlaLokalu, budynekWspoine);


			// A null location is handled like an empty JRG list: one placeholder reference built
			// from XLink_Href is written.
			if (lokalizacjaJRL != null)
				jednostkaRejestrowaLokaliElement.AppendReference(EGB_PropertyStrings.eop_lokalizacjaJRL, lokalizacjaJRL);
			else
				jednostkaRejestrowaLokaliElement.AppendReference(
					EGB_PropertyStrings.eop_lokalizacjaJRL, new Reference<EGB_JednostkaRejestrowaLokali,
						EGB_ObrebEwidencyjny>(new XLink(EGB_LicznoscStrings.XLink_Href), null)
				);

			// The outer element from the base is returned, not the renamed child, and it is not
			// appended to owner.
			return element;
		}

	}
}
