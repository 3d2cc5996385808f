/*
 * Forms the root of the mua object chain, deriving the textual Id from idIIP and starting the XML
 * output. ToXml creates the gml:featureMember wrapper with an inner element named after this
 * class, which each subclass then finds by tag name and renames.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.ModelPodstawowy;

namespace GMLLib.AD_MUiA
{
	public abstract class AD_ReferencyjnyObiektPrzestrzenny : BT_ReferencyjnyObiektPrzestrzenny
	{
		public override string Id
		{
			get
			{
				if (this is AD_ObiektOgolny)
				{
					var aoo = (AD_ObiektOgolny) this;
					// For general objects a closed version gets WersjaId appended straight after
					// LokalnyId with no separator: namespace "ns", local "123" and version "7"
					// give "ns:1237", while an open version gives "ns:123".
					if (aoo.CyklZycia?.KoniecWersjiObiektu == null)
						return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
					return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId + IdIIP.WersjaId;
				}

				return IdIIP.PrzestrzenNazw + ":" + IdIIP.LokalnyId;
			}
		}

		public AD_ReferencyjnyObiektPrzestrzenny()
		{
		}

		public AD_ReferencyjnyObiektPrzestrzenny(string gmlId, Identifier identifier,
			BT_Identyfikator idIIP) :
			base(gmlId, identifier, idIIP)
		{
		}

		public AD_ReferencyjnyObiektPrzestrzenny(XmlElement xmlElement) : base(xmlElement)
		{
			gmlId = Extension.GetAttributeFromXml(xmlElement, "gml:id", ref bledy);

			foreach (var xmlElementChild in xmlElement.ChildNodes.OfType<XmlElement>())
				switch (xmlElementChild.LocalName)
				{
					case "idIIP":
						foreach (var xmlElementChild2 in xmlElementChild.ChildNodes.OfType<XmlElement>())
							if (xmlElementChild2.Name == "bt:BT_Identyfikator")
								IdIIP = new BT_Identyfikator(xmlElementChild2, ref bledy);
						break;
				}
		}

		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));

			return bledy;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var featureMember = xmlDocument.CreateElement(
				"gml",
				"featureMember",
				"http://www.opengis.net/gml/3.2"
			);

			// Subclasses locate this element by this exact name, so it must not change
			// independently of them.
			var mua_RuchliwaGranica = featureMember.AppendXmlElement(
				"mua:AD_ReferencyjnyObiektPrzestrzenny",
				null,
				"gml:id",
				GmlId
			);

			mua_RuchliwaGranica.AppendChild(Identifier.ToXml(xmlDocument, false));
			mua_RuchliwaGranica.AppendXmlElement("mua:idIIP", IdIIP);

			return featureMember;
		}
	}
}
