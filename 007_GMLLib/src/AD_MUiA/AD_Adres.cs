/*
 * Models an address record in the mua namespace, built either from explicit values or by reading
 * an XML element whose base-class fields are parsed by the inherited constructors.
 * CheckConstraints gathers errors from the base classes and the auxiliary unit, then adds
 * address-specific checks for missing and empty values. ToXml lets the base chain build the
 * gml:featureMember wrapper, renames the inner element to mua:AD_Adres and appends the address
 * fields in a fixed order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.ModelPodstawowy;

namespace GMLLib.AD_MUiA
{
	public class AD_Adres : AD_ObiektWersjonowany
	{
		private List<string> jednostkaAdministracyjna;
		private AD_JednostkaPomocnicza jednostkaPomocnicza;
		private string kodPocztowy;
		private string numerLokalu;
		private string numerPorzadkowy;

		public List<string> JednostkaAdministracyjna
		{
			get => jednostkaAdministracyjna;
			set => jednostkaAdministracyjna = value;
		}

		public AD_JednostkaPomocnicza JednostkaPomocnicza
		{
			get => jednostkaPomocnicza;
			set => jednostkaPomocnicza = value;
		}

		public string KodPocztowy
		{
			get => kodPocztowy;
			set => kodPocztowy = value;
		}

		public string NumerLokalu
		{
			get => numerLokalu;
			set => numerLokalu = value;
		}

		public string NumerPorzadkowy
		{
			get => numerPorzadkowy;
			set => numerPorzadkowy = value;
		}

		/// <summary>
		/// </summary>
		/// <param name="gmlId"></param>
		/// <param name="identifier"></param>
		/// <param name="idIIP"></param>
		/// <param name="cyklZycia"></param>
		/// <param name="jednostkaAdministracyjna">5.3.2.3.4.a</param>
		/// <param name="kodPocztowy">5.3.2.3.7.a</param>
		/// <param name="numerPorzadkowy">5.3.2.3.8</param>
		/// <param name="jednostkaPomocnicza">5.3.2.3.11.a</param>
		/// <param name="numerLokalu">5.3.2.3.13.a</param>
		public AD_Adres(string gmlId, Identifier identifier, BT_Identyfikator idIIP, BT_CyklZyciaInfo cyklZycia,
			List<string> jednostkaAdministracyjna, string kodPocztowy, string numerPorzadkowy,
			AD_JednostkaPomocnicza jednostkaPomocnicza = null, string numerLokalu = null)
			: base(gmlId, identifier, idIIP, cyklZycia)
		{
			// A null list becomes empty here, so objects built this way never raise error 200001.
			// The XML constructor leaves the field null when no jednostkaAdministracyjna child
			// exists, and then that error is reported.
			this.jednostkaAdministracyjna = jednostkaAdministracyjna ?? new List<string>();
			this.kodPocztowy = kodPocztowy;
			this.numerPorzadkowy = numerPorzadkowy;
			this.jednostkaPomocnicza = jednostkaPomocnicza;
			this.numerLokalu = numerLokalu;
		}

		public AD_Adres(XmlElement xmlElement) : base(xmlElement)
		{
			// Shared by the plain string fields; the nil reason it receives is not stored
			// anywhere.
			NilReason? nilReason = null;
			foreach (var xmlElementChild in xmlElement.ChildNodes.OfType<XmlElement>())
				switch (xmlElementChild.LocalName)
				{
					// The base constructors read these children, so they are skipped here instead
					// of falling into the unknown-element error.
					case "identifier":
					case "idIIP":
					case "cyklZycia":
						break;
					case "jednostkaAdministracyjna":
						// Each repeated element adds one entry, in document order.
						if (jednostkaAdministracyjna == null)
							jednostkaAdministracyjna = new List<string>();
						jednostkaAdministracyjna.Add(xmlElementChild.GetStringFromXml(ref nilReason, ref bledy));
						break;
					case "kodPocztowy":
						kodPocztowy = xmlElementChild.GetStringFromXml(ref nilReason, ref bledy);
						break;
					case "numerPorzadkowy":
						numerPorzadkowy = xmlElementChild.GetStringFromXml(ref nilReason, ref bledy);
						break;
					case "jednostkaPomocnicza":
						jednostkaPomocnicza = new AD_JednostkaPomocnicza(xmlElementChild, ref bledy);
						break;
					case "numerLokalu":
						numerLokalu = xmlElementChild.GetStringFromXml(ref nilReason, ref bledy);
						break;
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200000),
							this, "AD_Adres", xmlElementChild.Name));
						break;
				}
		}

		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));

			if (jednostkaPomocnicza != null)
				bledy.AddRange(jednostkaPomocnicza.CheckConstraints(xml));

			if (jednostkaAdministracyjna == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200001), this,
					"jednostkaAdministracyjna", ""));

			if (kodPocztowy == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200002), this,
					"kodPocztowy", ""));

			if (numerPorzadkowy == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200003), this,
					"numerPorzadkowy", ""));

			// Empty strings get their own codes, separate from the missing-value codes above, so a
			// kodPocztowy of "" yields 200004 but not 200002.
			if (kodPocztowy != null && kodPocztowy == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200004), this, "kodPocztowy", ""));

			if (numerLokalu != null && numerLokalu == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200005), this, "numerLokalu", ""));

			if (numerPorzadkowy != null && numerPorzadkowy == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(200006), this, "numerPorzadkowy", ""));

			// One 21003 error per empty entry: for the list "", "A", "" two errors are added; null
			// entries are skipped.
			if (jednostkaAdministracyjna != null)
				foreach (var bt in jednostkaAdministracyjna)
					if (bt != null && bt == string.Empty)
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(21003),
							this, "jednostkaAdministracyjna", ""));

			return bledy;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var featureMember_AD_Adres = base.ToXml(xmlDocument, migrateMode);

			// The base chain leaves its inner element named mua:AD_ObiektWersjonowany, and this
			// lookup depends on that name, so renaming the element in the base class breaks it.
			var mua_AD_Adres = (XmlElement) featureMember_AD_Adres
				.GetElementsByTagName("mua:AD_ObiektWersjonowany")[0];

			mua_AD_Adres = (XmlElement) mua_AD_Adres.RenameNode("mua:AD_Adres",
				"urn:talbedex:specyfikacje:gmlas:ewidencjaMiejscowosciUlicAdresow:1.0");

			// Optional fields are written only when set, while numerPorzadkowy and kodPocztowy are
			// appended without a null check. The order of the appends fixes the child order in the
			// output.
			if (jednostkaAdministracyjna != null)
				foreach (var str in jednostkaAdministracyjna)
					mua_AD_Adres.AppendXmlElement("mua:jednostkaAdministracyjna", str);

			mua_AD_Adres.AppendXmlElement("mua:numerPorzadkowy", numerPorzadkowy);

			if (numerLokalu != null)
				mua_AD_Adres.AppendXmlElement("mua:numerLokalu", numerLokalu);

			if (jednostkaPomocnicza != null)
				mua_AD_Adres.AppendXmlElement("mua:jednostkaPomocnicza", jednostkaPomocnicza);

			mua_AD_Adres.AppendXmlElement("mua:kodPocztowy", kodPocztowy);

			return featureMember_AD_Adres;
		}
	}
}
