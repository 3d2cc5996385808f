/*
 * Inserts an intermediate level into the mua object hierarchy between AD_ObiektWersjonowany and
 * concrete general objects. It adds no fields or checks of its own. ToXml only renames the inner
 * element produced by the base chain to mua:AD_ObiektOgolny, and
 * AD_ReferencyjnyObiektPrzestrzenny.Id treats instances of this class as versioned identifiers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.ModelPodstawowy;

namespace GMLLib.AD_MUiA
{
	public abstract class AD_ObiektOgolny : AD_ObiektWersjonowany
	{
		public AD_ObiektOgolny(string gmlId, Identifier identifier, BT_Identyfikator idIIP,
			BT_CyklZyciaInfo cyklZycia)
			: base(gmlId, identifier, idIIP, cyklZycia)
		{
		}

		public AD_ObiektOgolny(XmlElement xmlElement) : base(xmlElement)
		{
			// The only case does nothing, because the base constructor has already read cyklZycia.
			foreach (var xmlElementChild in xmlElement.ChildNodes.OfType<XmlElement>())
				switch (xmlElementChild.LocalName)
				{
					case "cyklZycia":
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
			var featureMember_AD_ObiektOgolny = base.ToXml(xmlDocument, migrateMode);
			var mua_AD_ObiektOgolny = (XmlElement) featureMember_AD_ObiektOgolny
				.GetElementsByTagName("mua:AD_ObiektWersjonowany")[0];

			mua_AD_ObiektOgolny = (XmlElement) mua_AD_ObiektOgolny.RenameNode("mua:AD_ObiektOgolny",
				"urn:talbedex:specyfikacje:gmlas:ewidencjaMiejscowosciUlicAdresow:1.0");

			return featureMember_AD_ObiektOgolny;
		}
	}
}
