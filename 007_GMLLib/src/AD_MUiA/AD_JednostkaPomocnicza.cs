/*
 * Represents an auxiliary administrative unit by name and a nullable kind enum. Its XML
 * constructor reads the fields from the AD_JednostkaPomocnicza child of the given element,
 * CheckConstraints requires both fields, and ToXml writes them back with the kind mapped through
 * Dictionaries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.AD_MUiA
{
	public class AD_JednostkaPomocnicza : IToXml
	{
		private string nazwa;
		private AD_RodzajJednostkiPomocniczej? rodzaj;

		public string Nazwa
		{
			get => nazwa;
			set => nazwa = value;
		}

		public AD_RodzajJednostkiPomocniczej? Rodzaj
		{
			get => rodzaj;
			set => rodzaj = value;
		}


		private List<Blad> bledy = new List<Blad>();

		public AD_JednostkaPomocnicza(string nazwa, AD_RodzajJednostkiPomocniczej? rodzaj)
		{
			this.nazwa = nazwa;
			this.rodzaj = rodzaj;
		}

		public AD_JednostkaPomocnicza(XmlElement xmlElement, ref List<Blad> bledy)
		{
			NilReason? nilReason = null;
			foreach (var childXmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (childXmlElement.LocalName)
				{
					case "AD_JednostkaPomocnicza":
						foreach (var childXmlElement2 in childXmlElement.ChildNodes.OfType<XmlElement>())
							switch (childXmlElement2.LocalName)
							{
								case "nazwa":
									nazwa = childXmlElement2.GetStringFromXml(ref nilReason, ref bledy);
									break;
								case "rodzaj":
									// The helper receives error code 10122, this object and the
									// field name for its own error reporting.
									rodzaj = childXmlElement2.GetEnumByValueFromXml<AD_RodzajJednostkiPomocniczej>(
										ref nilReason, ref bledy, 10122,
										this, "rodzaj");
									break;
								default:
									bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10123),
										this, "AD_JednostkaPomocnicza", childXmlElement2.Name));
									break;
							}

						break;
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10156),
							this, "AD_JednostkaPomocnicza", childXmlElement.Name));
						break;
				}
			}
		}

		public List<Blad> CheckConstraints(bool xml = false)
		{
			var bledy = new List<Blad>();

			// Both missing-value checks use code 32007; only the field name, nazwa or rodzaj,
			// tells them apart.
			if (nazwa == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32007), this, "nazwa", ""));

			if (rodzaj == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32007), this, "rodzaj", ""));


			// An empty name is reported under 49028, separately from the null check, which it does
			// not trigger.
			if (nazwa != null && nazwa == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(49028), this, "nazwa", ""));

			return bledy;
		}


		public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var xmlElement = xmlDocument.CreateElement("mua", "AD_JednostkaPomocnicza",
				"urn:talbedex:specyfikacje:gmlas:ewidencjaMiejscowosciUlicAdresow:1.0");
			xmlElement.AppendXmlElement("mua:nazwa", nazwa);
			// rodzaj is converted through Dictionaries.GetValue before writing.
			xmlElement.AppendXmlElement("mua:rodzaj", Dictionaries.GetValue(rodzaj));
			return xmlElement;
		}
	}
}
