using System;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;

// ReSharper disable once CheckNamespace
namespace GMLLib2.EGiB
{
	/// <summary>
	/// eop:EGB_JednostkaRejestrowaBudynkow
	/// Klasa reprezentująca jednostkę rejestrową budynków
	/// </summary>
	public class EGB_JednostkaRejestrowaBudynkow : EGB_JednostkaRejestrowa, ITerytHolder
	{
		private string idJednostkiRejestrowej;
		// ID_JEDNOST_REJESTR_BUD
		/// <summary>
		/// eop:idJednostkiRejestrowej
		/// Atrybut identyfikujący jednostkę rejestrową budynków
		/// </summary>
		public string IdJednostkiRejestrowej
		{
			get => idJednostkiRejestrowej;
			set => idJednostkiRejestrowej = value;
		}

		private EGB_GrupaRej? grupaRejestrowa;
		// GRUPA_REJESTROWA_JEDNOSTEK_BUD
		/// <summary>
		/// eop:grupaRejestrowa
		/// Atrybut opisujący grupę rejestrową jednostek budynków
		/// </summary>
		public EGB_GrupaRej? GrupaRejestrowa
		{
			get => grupaRejestrowa;
			set => grupaRejestrowa = value;
		}

		/// <summary>
		/// This list is created once and never replaced. The constructor adds the caller's entries
		/// to it rather than keeping the caller's list.
		/// </summary>
		private readonly ReferenceList<EGB_JednostkaRejestrowaBudynkow, EGB_JednostkaRejestrowaGruntow> jrgZwiazanaZJrb = new ReferenceList<EGB_JednostkaRejestrowaBudynkow, EGB_JednostkaRejestrowaGruntow>();
		// OWNS_EGB_JRG_GLOWNA_JRB
		/// <summary>
		/// eop:JRGZwiazanaZJRB
		/// </summary>
		public ReferenceList<EGB_JednostkaRejestrowaBudynkow, EGB_JednostkaRejestrowaGruntow> JRGZwiazanaZJRB => jrgZwiazanaZJrb;
		

		private Reference<EGB_JednostkaRejestrowaBudynkow, EGB_ObrebEwidencyjny> lokalizacjaJRB; // OWNS_EGB_ObrebEwidencyjny
		/// <summary>
		/// eop:lokalizacjaJRB
		/// Wskazanie na obiekt klasy obrąb ewidencyjny, w którym zlokalizowana jest jednostka rejestrowa budynków
		/// </summary>
		public Reference<EGB_JednostkaRejestrowaBudynkow, EGB_ObrebEwidencyjny> LokalizacjaJRB
		{
			get => lokalizacjaJRB;
			set
			{
				// Detach is called on the outgoing reference before it is dropped. The
				// constructors assign the field directly and skip this call.
				lokalizacjaJRB?.Detach();
				lokalizacjaJRB = value;
			}
		}

		/// <summary>
		/// Nazwa klasy używana w plikach GML
		/// </summary>
		public override string NazwaKlasy => EGB_LicznoscStrings.JednostkaRejestrowaBudynkow;

		/// <summary>
		/// Identyfikator TERYT jednostki rejestrowej
		/// </summary>
		public string IdTeryt => IdJednostkiRejestrowej;

		/// <summary>
		/// Konstruktor inicjalizujący właściwości
		/// </summary>
		public EGB_JednostkaRejestrowaBudynkow(
			EGB_IdentyfikatorIIP idIIP,
			DateTime? poczatekWersjiObiektu, // AT_EGB_TimePosition
			DateTime? koniecWersjiObiektu, // AT_EGB_TimePosition
			string idJednostkiRejestrowej, // AT_EGB_synchroIdentyfikatorKODEGiB (nullable)
			EGB_GrupaRej? grupaRejestrowa,//AT_EGB_grupaRejestrowaLokali (nullable)
			ReferenceList<EGB_JednostkaRejestrowaBudynkow, EGB_JednostkaRejestrowaGruntow> jrgZwiazanezJrb, //OW_NO
			Reference<EGB_JednostkaRejestrowaBudynkow, EGB_ObrebEwidencyjny> lokalizacjaJRB, //OW_NO
			DateTime? poczatekWersjiObiektuT = null, // AT_EGB_TimePosition
			DateTime? koniecWersjiObiektuT = null, // AT_EGB_TimePosition
			ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> lista_EGB_Dokument = null, //OW
			ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> lista_EGB_OperatTechniczny = null, //OW
			Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaWprowadzajaca = null, //OW
			Reference<EGB_OgolnyObiekt, EGB_Zmiana> zmianaLikwidujaca = null // OW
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
			this.jrgZwiazanaZJrb.AddRangeIfNotNull(jrgZwiazanezJrb);
			this.lokalizacjaJRB = lokalizacjaJRB;
		}

		/// <summary>
		/// Konstruktor tworzący obiekt na podstawie XmlElement
		/// </summary>
		/// <param name="xml">wejściowy XmlElement</param>
		public EGB_JednostkaRejestrowaBudynkow(XmlElement xml) : base(xml)
		{
			// The base constructor has already run with the same argument. A null element leaves
			// the fields here at their defaults and the list empty.
			if (xml == null) return;

			// Children are matched only by local name, in any order, and unknown ones are ignored.
			// A repeated identifier or group overwrites the earlier value, while repeated
			// JRGZwiazanaZJRB elements accumulate.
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
					case EGB_PropertyStrings.JRGZwiazanaZJRB:
						jrgZwiazanaZJrb.Add(new Reference<EGB_JednostkaRejestrowaBudynkow, EGB_JednostkaRejestrowaGruntow>(child));
						break;
					case EGB_PropertyStrings.lokalizacjaJRB:
						// A second lokalizacjaJRB element replaces the first without Detach
						// being called.
						lokalizacjaJRB = new Reference<EGB_JednostkaRejestrowaBudynkow, EGB_ObrebEwidencyjny>(child);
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
			var jednostkaRejestrowaBudynkowElement =  (XmlElement) element.GetElementsByTagName(EGB_PropertyStrings.EGB_JEDNOSTKA_REJESTROWA)[0];
			
			// The appends below go to the node that RenameElement returns, so this reassignment
			// must stay.
			jednostkaRejestrowaBudynkowElement =
				(XmlElement) jednostkaRejestrowaBudynkowElement.RenameElement(EGB_PropertyStrings.EGB_JEDNOSTKA_REJESTR_BUD, EGB_PropertyStrings.eop_Namespace);
			
			jednostkaRejestrowaBudynkowElement.AppendGmlElement(
				EGB_PropertyStrings.eop_idJednostkiRejestrowej,
				idJednostkiRejestrowej
				);

			jednostkaRejestrowaBudynkowElement.AppendGmlElement(
				EGB_PropertyStrings.eop_grupaRejestrowa,
				grupaRejestrowa
				);

			// An empty list still writes one JRGZwiazanaZJRB element: a reference from XLink_Href
			// with a null target.
			if (jrgZwiazanaZJrb.Count > 0)
				foreach (var jrg in jrgZwiazanaZJrb) jednostkaRejestrowaBudynkowElement.AppendReference(EGB_PropertyStrings.eop_JRGZwiazanaZJRB,  jrg);
			else jednostkaRejestrowaBudynkowElement.AppendReference(EGB_PropertyStrings.eop_JRGZwiazanaZJRB, new Reference<EGB_JednostkaRejestrowaBudynkow, EGB_JednostkaRejestrowaGruntow>(new XLink(EGB_LicznoscStrings.XLink_Href), null));
			
			// A null location also writes a placeholder reference rather than omitting the
			// element.
			if(lokalizacjaJRB != null)
				jednostkaRejestrowaBudynkowElement.AppendReference(EGB_PropertyStrings.eop_lokalizacjaJRB, lokalizacjaJRB);
			else
			jednostkaRejestrowaBudynkowElement.AppendReference(
				EGB_PropertyStrings.eop_lokalizacjaJRB, new Reference<EGB_JednostkaRejestrowaBudynkow,
				EGB_ObrebEwidencyjny> (new XLink(EGB_LicznoscStrings.XLink_Href), null)
				);

			// The outer element from the base is returned, not the renamed child, and it is not
			// appended to owner.
			return element;
		}
	}
}
