/*
 * Maps a land-use class record between XML and objects: it holds a class designation and a
 * registered area, on top of the fields shared by all objects. The XML constructor lets the base
 * class read the shared elements and parses the two own children into their own types. Unknown
 * children are reported as errors. CheckConstraints adds the errors of those nested values and
 * reports each one that is missing. ToXml renames the base's generic element and appends the
 * designation and the area with its unit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using GMLLib.EGiB.OgolnyObiekt;
using GMLLib.EGiB.PodstawaPrawna;
using GMLLib.ModelPodstawowy;

namespace GMLLib.EGiB.DanePrzedmiotowe
{
	public class EGB_Klasouzytek : EGB_OgolnyObiekt
	{
		#region fields

		private EGB_OznaczenieKlasouzytku oznaczenieKlasouzytku;
		/// <summary>
		/// The unit for the area is written as a uom attribute by ToXml.
		/// </summary>
		private Area powierzchniaEwidencyjnaKlasouzytku;

		#endregion

		#region properties

		/// <remarks />
		public EGB_OznaczenieKlasouzytku OznaczenieKlasouzytku
		{
			get { return oznaczenieKlasouzytku; }
			set { oznaczenieKlasouzytku = value; }
		}

		/// <remarks />
		public Area PowierzchniaEwidencyjnaKlasouzytku
		{
			get { return powierzchniaEwidencyjnaKlasouzytku; }
			set { powierzchniaEwidencyjnaKlasouzytku = value; }
		}

		#endregion

		#region constructors

		public EGB_Klasouzytek(string                   gmlId,
		                       Identifier               identifier,
		                       BT_Identyfikator         idIIP,
		                       DateTime?                startObiekt,
		                       DateTime?                startWersjaObiekt,
		                       EGB_OznaczenieKlasouzytku oznaczenieKlasouzytku,
		                       Area                     powierzchniaEwidencyjnaKlasouzytku,
		                       DateTime?                koniecObiekt  = null,
		                       DateTime?                koniecWersjaObiekt = null, EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null
		                                                                                     , EGB_Zmiana podstawaPrawnaUsunieciaObiektu           = null, List<BT_Dokument> dokument2       = null) : base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt, podstawaPrawnaUtworzeniaWersjiObiektu, podstawaPrawnaUtworzeniaWersjiObiektu_nilReason, podstawaPrawnaUsunieciaObiektu, dokument2)
		{
			this.oznaczenieKlasouzytku       = oznaczenieKlasouzytku;
			this.powierzchniaEwidencyjnaKlasouzytku = powierzchniaEwidencyjnaKlasouzytku;
		}

		public EGB_Klasouzytek(XmlElement xmlElement) : base(xmlElement)
		{
			// NR is only passed to the Area parser; the designation parser takes just the error
			// list.
			NilReason? NR = null;

			foreach (var xml in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (xml.LocalName)
				{
					// Read by the base constructor; listed here so the default branch does not
					// report them.
					case "identifier":
					case "idIIP":
					case "startObiekt":
					case "startWersjaObiekt":
					case "koniecObiekt":
					case "koniecWersjaObiekt":
					case "podstawaPrawnaUtworzeniaWersjiObiektu":
					case "podstawaPrawnaUsunieciaObiektu":
					case "dokument2":
						break;

					case "oznaczenieKlasouzytku":
						oznaczenieKlasouzytku = new EGB_OznaczenieKlasouzytku(xml, ref bledy);
						break;
					case "powierzchniaEwidencyjnaKlasouzytku":
						// A repeated element replaces the area parsed earlier; the last one wins.
						powierzchniaEwidencyjnaKlasouzytku =
							new Area(xml, ref NR, ref bledy);
						break;

					// Unknown children are recorded as error 32009 and parsing continues.
					default:
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32009), this,
						                   "EGB_Klasouzytek", xml.Name));
						break;
				}
			}
		}

		#endregion

		/// <summary>
		/// Order of errors: base, nested designation, nested area, missing designation (32000),
		/// missing area (32001).
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> result = new List<Blad>();
			result.AddRange(base.CheckConstraints(xml));

			CheckComplexTypes(xml, result);
			CheckConstraint_BrakOznaczeniaKlasouzytku(result);
			CheckConstriant_BrakPowierzchni(result);


			return result;
		}

		private void CheckConstriant_BrakPowierzchni(List<Blad> bledy)
		{
			if (powierzchniaEwidencyjnaKlasouzytku == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32001), this,
				                   "powierzchniaEwidencyjnaKlasouzytku", ""));
		}

		private void CheckConstraint_BrakOznaczeniaKlasouzytku(List<Blad> bledy)
		{
			if (oznaczenieKlasouzytku == null)
				bledy.Add(new Blad(KatalogBledow.BladKatalogowy(32000), this,
				                   "oznaczenieKlasouzytku", ""));
		}

		/// <summary>
		/// Nested checks run only for values that are present, since missing ones are already
		/// reported by the two checks above.
		/// </summary>
		private void CheckComplexTypes(bool xml, List<Blad> bledy)
		{
			if (oznaczenieKlasouzytku != null)
				bledy.AddRange(oznaczenieKlasouzytku.CheckConstraints(xml));

			if (powierzchniaEwidencyjnaKlasouzytku != null)
				bledy.AddRange(powierzchniaEwidencyjnaKlasouzytku.CheckConstraints(xml));
		}

		/// <summary>
		/// Same pattern as the other object types: the base result is returned and the renamed
		/// inner element receives the children.
		/// </summary>
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			var me = base.ToXml(xmlDocument, migrateMode);
			var xmlElement =
				(XmlElement) me.GetElementsByTagName("egb:EGB_OgolnyObiekt")[0];

			// Change the name
			xmlElement = (XmlElement) xmlElement.RenameNode("egb:EGB_Klasouzytek",
			                                                "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

			xmlElement.AppendXmlElement("egb:oznaczenieKlasouzytku", oznaczenieKlasouzytku);

			// When the area is null, uom stays an empty Nullable whose ToString gives "", so the
			// uom attribute is written with empty text.
			UOM? uom = null;
			if (powierzchniaEwidencyjnaKlasouzytku != null)
				uom = powierzchniaEwidencyjnaKlasouzytku.Uom;
			xmlElement.AppendXmlElement("egb:powierzchniaEwidencyjnaKlasouzytku",
			                            powierzchniaEwidencyjnaKlasouzytku, "uom", uom.ToString());

			return me;
		}

		public override string ToString()
		{
			// Returns an empty string rather than null when there is no designation.
			return OznaczenieKlasouzytku != null ? OznaczenieKlasouzytku.ToString() : "";
		}

	}
}
