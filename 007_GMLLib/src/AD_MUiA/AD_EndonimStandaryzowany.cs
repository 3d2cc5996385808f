/*
 * Holds a standardised endonym: a language code, a name, an optional adjective form and a genitive
 * that carries its own nil reason. The XML constructor expects a wrapper element whose
 * AD_EndonimStandaryzowany child holds the fields, and it reports any other child at either level
 * into the caller's error list. CheckConstraints and ToXml work only on the stored fields.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.PRNG;

namespace GMLLib.AD_MUiA
{
	public class AD_EndonimStandaryzowany : IToXml
	{
		private NG_KodJezyka jezyk;
		private string nazwa;

		private string przymiotnik;

		private string dopelniacz;
		/// <summary>
		/// Lets dopelniacz be absent for a stated reason; CheckConstraints accepts a null
		/// dopelniacz only when this is set.
		/// </summary>
		private NilReason? dopelniacz_nilReason;


		public NG_KodJezyka Jezyk
		{
			get => jezyk;
			set => jezyk = value;
		}

		public string Prztymiotnik
		{
			get => przymiotnik;
			set => przymiotnik = value;
		}

		public string Dopelniacz
		{
			get => dopelniacz;
			set => dopelniacz = value;
		}

		public NilReason? Dopelniacz_nilReason
		{
			get => dopelniacz_nilReason;
			set => dopelniacz_nilReason = value;
		}


		private List<Blad> bledy = new List<Blad>();

		public AD_EndonimStandaryzowany(NG_KodJezyka jezyk, string nazwa, string dopelniacz,
			NilReason? dopelniacz_nilReason,
			string przymiotnik = null)
		{
			this.jezyk = jezyk;
			this.nazwa = nazwa;
			this.dopelniacz_nilReason = dopelniacz_nilReason;
			this.dopelniacz = dopelniacz;
			this.przymiotnik = przymiotnik;
		}

		/// <summary>
		/// Parsing errors go to the list passed by reference, not to the bledy field.
		/// </summary>
		public AD_EndonimStandaryzowany(XmlElement xmlElement, ref List<Blad> bledy)
		{
			NilReason? nilReason = null;
			foreach (var childXmlElement in xmlElement.ChildNodes.OfType<XmlElement>())
				switch (childXmlElement.LocalName)
				{
					case "AD_EndonimStandaryzowany":
						foreach (var childXmlElement2 in childXmlElement.ChildNodes.OfType<XmlElement>())
							switch (childXmlElement2.LocalName)
							{
								case "nazwa":
									nazwa = childXmlElement2.GetStringFromXml(ref nilReason, ref bledy);
									break;
								case "przymiotnik":
									przymiotnik = childXmlElement2.GetStringFromXml(ref nilReason, ref bledy);
									break;
								case "dopelniacz":
									// Unlike the other strings, dopelniacz reads into the stored
									// nil reason field, so a nil reason found in the XML is kept
									// for output.
									dopelniacz = childXmlElement2.GetStringFromXml(ref dopelniacz_nilReason, ref bledy);
									break;
								case "jezyk":
									jezyk = new NG_KodJezyka(childXmlElement2, ref bledy);
									break;
								default:
									bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10131),
										this, "AD_JednostkaPomocnicza", childXmlElement2.Name));
									break;
							}

						break;
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10158),
							this, "AD_EndonimStandaryzowany", childXmlElement.Name));
						break;
				}
		}

		public List<Blad> CheckConstraints(bool xml = false)
		{
			// A fresh list, so errors recorded while parsing are not repeated here.
			var bledy = new List<Blad>();

			if (jezyk == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10132), this, "jezyk", ""));

			if (nazwa == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10133), this, "nazwa", ""));

			if (nazwa != null && nazwa == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10134), this, "nazwa", ""));

			if (przymiotnik != null && przymiotnik == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10135), this, "przymiotnik", ""));

			if (dopelniacz != null && dopelniacz == string.Empty)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10136), this, "dopelniacz", ""));

			// Both null means neither a value nor a reason: dopelniacz null with reason null
			// yields 10137, while null with a reason set passes.
			if (dopelniacz == null && dopelniacz_nilReason == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10137), this,
					"dopelniacz", "null"));

			return bledy;
		}

		public XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var xmlElement = xmlDocument.CreateElement("mua", "AD_EndonimStandaryzowany",
				"urn:talbedex:specyfikacje:gmlas:ewidencjaMiejscowosciUlicAdresow:1.0");

			xmlElement.AppendXmlElement("mua:jezyk", jezyk);
			xmlElement.AppendXmlElement("mua:nazwa", nazwa);
			if (przymiotnik != null)
				xmlElement.AppendXmlElement("mua:przymiotnik", przymiotnik);
			// The nil reason is passed along with the value, so a null dopelniacz can still be
			// written with its reason; przymiotnik above is omitted when null.
			xmlElement.AppendXmlElement("mua:dopelniacz", dopelniacz, null, dopelniacz_nilReason);
			return xmlElement;
		}
	}
}
