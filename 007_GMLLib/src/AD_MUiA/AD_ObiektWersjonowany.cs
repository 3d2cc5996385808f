/*
 * Adds a life-cycle record to the mua base object, exposing its start and end dates and an
 * archived flag. Parsing, validation and output each call the parent first. The XML constructor
 * replaces the default record when a cyklZycia child is present, CheckConstraints requires a
 * record and validates it, and ToXml renames the inner element and appends bt:cyklZycia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.GML;
using GMLLib.ModelPodstawowy;

namespace GMLLib.AD_MUiA
{
	public abstract class AD_ObiektWersjonowany : AD_ReferencyjnyObiektPrzestrzenny, IObiektWersjonowany
	{
		/// <summary>
		/// Starts as an empty instance so the accessors below work before any cyklZycia is read.
		/// The constructor can still replace it with null, and the getters then give no dates.
		/// </summary>
		protected BT_CyklZyciaInfo cyklZycia = new BT_CyklZyciaInfo();

		/// <summary>
		/// An object counts as archived as soon as its version has an end date; a null record reads
		/// as not archived.
		/// </summary>
		public bool Archiwalny => cyklZycia?.KoniecWersjiObiektu != null;

		public DateTime? StartObiekt
		{
			get => cyklZycia?.PoczatekWersjiObiektu;
			// Unlike the getters, the setters write through without a null check, so cyklZycia
			// must be non-null when they are used.
			set => cyklZycia.PoczatekWersjiObiektu = value;
		}

		public DateTime? KoniecObiekt
		{
			get => cyklZycia?.KoniecWersjiObiektu;
			set => cyklZycia.KoniecWersjiObiektu = value;
		}

		public BT_CyklZyciaInfo CyklZycia
		{
			get => cyklZycia;
			set => cyklZycia = value;
		}

		public AD_ObiektWersjonowany(string gmlId, Identifier identifier, BT_Identyfikator idIIP,
			BT_CyklZyciaInfo cyklZycia)
			: base(gmlId, identifier, idIIP)
		{
			this.cyklZycia = cyklZycia;
		}

		public AD_ObiektWersjonowany(XmlElement xmlElement) : base(xmlElement)
		{
			foreach (var xmlElementChild in xmlElement.ChildNodes.OfType<XmlElement>())
				switch (xmlElementChild.LocalName)
				{
					case "cyklZycia":
						cyklZycia = new BT_CyklZyciaInfo(xmlElementChild, ref bledy);
						break;
				}
		}


		public override List<Blad> CheckConstraints(bool xml = false)
		{
			var bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));

			if (cyklZycia != null)
				bledy.AddRange(cyklZycia.CheckConstraints(xml));

			// Only a missing record is reported here; its contents were validated just above.
			if (cyklZycia == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(10116), this, "cyklZycia", ""));

			return bledy;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var featureMember_AD_ObiektWersjonowany = base.ToXml(xmlDocument, migrateMode);
			var mua_AD_ObiektWersjonowany = (XmlElement) featureMember_AD_ObiektWersjonowany
				.GetElementsByTagName("mua:AD_ReferencyjnyObiektPrzestrzenny")[0];

			mua_AD_ObiektWersjonowany = (XmlElement) mua_AD_ObiektWersjonowany.RenameNode(
				"mua:AD_ObiektWersjonowany",
				"urn:talbedex:specyfikacje:gmlas:ewidencjaMiejscowosciUlicAdresow:1.0");

			mua_AD_ObiektWersjonowany.AppendXmlElement("bt:cyklZycia", cyklZycia);

			return featureMember_AD_ObiektWersjonowany;
		}
	}
}
