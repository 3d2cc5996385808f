using System;
using System.Linq;
using System.Xml;
using App.Geometry;
using GMLLib2.GML;

// ReSharper disable once CheckNamespace
namespace GMLLib2.EGiB
{
	/// <summary>
	/// eop:EGB_JednostkaRejestrowaGruntow
	/// Klasa reprezentująca jednostkę rejestrową gruntów
	/// </summary>
	public class EGB_JednostkaRejestrowaGruntow : EGB_JednostkaRejestrowa, ITerytHolder
	{
		private string idJednostkiRejestrowej;
		// ID_JEDNOST_REJESTR_GRUNT
		/// <summary>
		/// eop:idJednostkiRejestrowej
		/// Atrybut identyfikujący jednostkę rejestrową gruntów
		/// </summary>
		public string IdJednostkiRejestrowej
		{
			get => idJednostkiRejestrowej;
			set => idJednostkiRejestrowej = value;
		}

		private EGB_GrupaRej? grupaRejestrowa;
		// GRUPA_REJESTROWA_JEDNOSTEK_GRUNT
		/// <summary>
		/// eop:grupaRejestrowa
		/// Atrybut opisujący grupę rejestrową jednostek gruntów
		/// </summary>
		public EGB_GrupaRej? GrupaRejestrowa
		{
			get => grupaRejestrowa;
			set => grupaRejestrowa = value;
		}

		private Reference<EGB_JednostkaRejestrowaGruntow, EGB_ObrebEwidencyjny> lokalizacjaJRG; // OWNS_EGB_ObrebEwidencyjny
		/// <summary>
		/// eop:lokalizacjaJRG
		/// Wskazanie na obiekt klasy obrąb ewidencyjny, w którym zlokalizowana jest jednostka rejestrowa gruntów
		/// </summary>
		public Reference<EGB_JednostkaRejestrowaGruntow, EGB_ObrebEwidencyjny> LokalizacjaJRG
		{
			get => lokalizacjaJRG;
			set
			{
				// Detach is called on the outgoing reference before it is dropped. The
				// constructors assign the field directly and skip this call.
				lokalizacjaJRG?.Detach();
				lokalizacjaJRG = value;
			}
		}

		/// <summary>
		/// Nazwa klasy używana w plikach GML
		/// </summary>
		public override string NazwaKlasy => EGB_LicznoscStrings.JednostkaRejestrowaGruntow;

		/// <summary>
		/// Identyfikator TERYT jednostki rejestrowej
		/// </summary>
		public string IdTeryt => IdJednostkiRejestrowej;

		/// <summary>
		/// Konstruktor inicjalizujący właściwości
		/// </summary>
		public EGB_JednostkaRejestrowaGruntow(
			EGB_IdentyfikatorIIP idIIP,
			DateTime? poczatekWersjiObiektu, // AT_EGB_TimePosition
			DateTime? koniecWersjiObiektu, // AT_EGB_TimePosition
			string idJednostkiRejestrowej, // AT_EGB_synchroIdentyfikatorKODEGiB (nullable)
			EGB_GrupaRej? grupaRejestrowa,//AT_EGB_grupaRejestrowaLokali (nullable)
			Reference<EGB_JednostkaRejestrowaGruntow, EGB_ObrebEwidencyjny> lokalizacjaJRG, //OW_NO
			DateTime? poczatekWersjiObiektuT = null, // AT_EGB_TimePosition
			DateTime? koniecWersjiObiektuT = null, // AT_EGB_TimePosition
			ReferenceList<EGB_OgolnyObiekt, EGB_Dokument> lista_EGB_Dokument = null, //OW
			ReferenceList<EGB_OgolnyObiekt, EGB_OperatTechniczny> lista_EGB_OperatTechniczny = null,//OW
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
			this.lokalizacjaJRG = lokalizacjaJRG;
		}

		/// <summary>
		/// Konstruktor tworzący obiekt na podstawie XmlElement
		/// </summary>
		/// <param name="xml">wejściowy XmlElement</param>
		public EGB_JednostkaRejestrowaGruntow(XmlElement xml) : base(xml)
		{
			// The base constructor has already run with the same argument. A null element leaves
			// the fields here at their defaults.
			if (xml == null) return;

			// Children are matched only by local name, in any order, and unknown ones are ignored.
			// A repeated element overwrites the earlier value.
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
					case EGB_PropertyStrings.lokalizacjaJRG:
						// A second lokalizacjaJRG element replaces the first without Detach
						// being called.
						lokalizacjaJRG = new Reference<EGB_JednostkaRejestrowaGruntow, EGB_ObrebEwidencyjny>(child);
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
			var jednostkaRejestrowaGruntowElement = (XmlElement)element.GetElementsByTagName(EGB_PropertyStrings.EGB_JEDNOSTKA_REJESTROWA)[0];
			
			// The appends below go to the node that RenameElement returns, so this reassignment
			// must stay.
			jednostkaRejestrowaGruntowElement =
				(XmlElement) jednostkaRejestrowaGruntowElement.RenameElement(EGB_PropertyStrings.EGB_JEDNOSTKA_REJESTR_GRUNT, EGB_PropertyStrings.eop_Namespace);

			jednostkaRejestrowaGruntowElement.AppendGmlElement(
				EGB_PropertyStrings.eop_idJednostkiRejestrowej,
				idJednostkiRejestrowej
			);

			jednostkaRejestrowaGruntowElement.AppendGmlElement(
				EGB_PropertyStrings.eop_grupaRejestrowa,
				grupaRejestrowa
				);

			// A null location still writes one lokalizacjaJRG element: a reference from XLink_Href
			// with a null target.
			if(lokalizacjaJRG != null)
				jednostkaRejestrowaGruntowElement.AppendReference(EGB_PropertyStrings.eop_lokalizacjaJRG, lokalizacjaJRG);
			else
				jednostkaRejestrowaGruntowElement.AppendReference(
					EGB_PropertyStrings.eop_lokalizacjaJRG, new Reference<EGB_JednostkaRejestrowaGruntow,
					EGB_ObrebEwidencyjny>(new XLink(EGB_LicznoscStrings.XLink_Href), null)
					);

			// The outer element from the base is returned, not the renamed child, and it is not
			// appended to owner.
			return element;
		}
	}
}
