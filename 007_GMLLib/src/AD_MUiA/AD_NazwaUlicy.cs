/*
 * Describes a street name split into a main part, an optional further part, two optional prefixes
 * and a TERYT identifier that may carry a nil reason instead of a value. The XML constructor reads
 * these from the AD_NazwaUlicy child of the given element and reports unknown children into the
 * caller's list. CheckConstraints requires only the main part and either idTERYT or its nil
 * reason, and ToXml writes the parts back in a fixed order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.AD_MUiA
{
	public class AD_NazwaUlicy : IToXml
	{
		private string nazwaCzesc;
		private string nazwaGlownaCzesc;
		private string przedrostek1Czesc;
		private string przedrostek2Czesc;
		private string idTERYT;
		/// <summary>
		/// Takes the place of idTERYT when it is absent; it is checked together with idTERYT in
		/// CheckConstraints and written with it in ToXml.
		/// </summary>
		private NilReason? idTERYT_nilReason;


		public string NazwaCzesc
		{
			get => nazwaCzesc;
			set => nazwaCzesc = value;
		}

		public string NazwaGlownaCzesc
		{
			get => nazwaGlownaCzesc;
			set => nazwaGlownaCzesc = value;
		}

		public string Przedrostek1Czesc
		{
			get => przedrostek1Czesc;
			set => przedrostek1Czesc = value;
		}

		public string Przedrostek2Czesc
		{
			get => przedrostek2Czesc;
			set => przedrostek2Czesc = value;
		}

		public string IdTERYT
		{
			get => idTERYT;
			set => idTERYT = value;
		}

		public NilReason? IdTeryt_nilReason
		{
			get => idTERYT_nilReason;
			set => idTERYT_nilReason = value;
		}


		private List<Blad> bledy = new List<Blad>();

		public AD_NazwaUlicy(string nazwaGlownaCzesc, string idTERYT, NilReason? idTERYT_nilReason,
			string nazwaCzesc = null, string przedrostek1Czesc = null, string przedrostek2Czesc = null)
		{
			this.nazwaGlownaCzesc = nazwaGlownaCzesc;
			this.idTERYT_nilReason = idTERYT_nilReason;
			this.idTERYT = idTERYT;
			this.nazwaCzesc = nazwaCzesc;
			this.przedrostek1Czesc = przedrostek1Czesc;
			this.przedrostek2Czesc = przedrostek2Czesc;
		}

		public AD_NazwaUlicy(XmlElement xmlElement, ref List<Blad> bledy)
		{
			// Used for all string parts except idTERYT; whatever nil reason it receives is
			// dropped.
			NilReason? nilReason = null;
			foreach (var childXmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (childXmlElement.LocalName)
				{
					case "AD_NazwaUlicy":

						foreach (var childXmlElement2 in childXmlElement.ChildNodes.OfType<XmlElement>())
							switch (childXmlElement2.LocalName)
							{
								case "nazwaCzesc":
									nazwaCzesc = childXmlElement2.GetStringFromXml(ref nilReason, ref bledy);
									break;
								case "nazwaGlownaCzesc":
									nazwaGlownaCzesc = childXmlElement2.GetStringFromXml(ref nilReason, ref bledy);
									break;
								case "przedrostek1Czesc":
									przedrostek1Czesc = childXmlElement2.GetStringFromXml(ref nilReason, ref bledy);
									break;
								case "przedrostek2Czesc":
									przedrostek2Czesc = childXmlElement2.GetStringFromXml(ref nilReason, ref bledy);
									break;
								case "idTERYT":
									// idTERYT reads into its own nil reason field so that a reason
									// given in the XML survives to validation and output.
									idTERYT = childXmlElement2.GetStringFromXml(ref idTERYT_nilReason, ref bledy);
									break;
								default:
									bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10123),
										this, "AD_JednostkaPomocnicza", childXmlElement2.Name));
									break;
							}

						break;
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10157),
							this, "AD_NazwaUlicy", childXmlElement.Name));
						break;
				}
			}
		}

		public List<Blad> CheckConstraints(bool xml = false)
		{
			// Starts empty, so errors collected during parsing are not part of this result.
			var bledy = new List<Blad>();

			if (nazwaGlownaCzesc == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10124), this,
					"nazwaGlownaCzesc", ""));

			// Each optional part may be null but not an empty string; a main part of "" gives
			// 10125 but not 10124.
			if (nazwaGlownaCzesc != null && nazwaGlownaCzesc == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10125), this, "nazwaGlownaCzesc", ""));

			if (nazwaCzesc != null && nazwaCzesc == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10126), this, "nazwaCzesc", ""));

			if (przedrostek1Czesc != null && przedrostek1Czesc == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10127), this, "przedrostek1Czesc", ""));

			if (przedrostek2Czesc != null && przedrostek2Czesc == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10128), this, "przedrostek2Czesc", ""));

			// Error only when both are missing: idTERYT null with a nil reason set passes.
			if (idTERYT == null && idTERYT_nilReason == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10129), this,
					"idTERYT", "null"));

			return bledy;
		}

		public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var xmlElement = xmlDocument.CreateElement("mua", "AD_NazwaUlicy",
				"urn:talbedex:specyfikacje:gmlas:ewidencjaMiejscowosciUlicAdresow:1.0");

			// The output order is nazwaCzesc, nazwaGlownaCzesc, the two prefixes, then idTERYT,
			// whatever order the fields were read in; optional parts are left out when null.
			if (nazwaCzesc != null)
				xmlElement.AppendXmlElement("mua:nazwaCzesc", nazwaCzesc);
			xmlElement.AppendXmlElement("mua:nazwaGlownaCzesc", nazwaGlownaCzesc);
			if (przedrostek1Czesc != null)
				xmlElement.AppendXmlElement("mua:przedrostek1Czesc", przedrostek1Czesc);
			if (przedrostek2Czesc != null)
				xmlElement.AppendXmlElement("mua:przedrostek2Czesc", przedrostek2Czesc);
			xmlElement.AppendXmlElement("mua:idTERYT", idTERYT, null, idTERYT_nilReason);
			return xmlElement;
		}
	}
}
