/*
 * Models a versioned object that extends the versioned base with references to a legal basis for
 * creating its version, a legal basis for deleting it, and a list of documents. Each reference is
 * held in two forms: object references set through the first constructor, and Relation links read
 * from XML by the second constructor. The xml flag of CheckConstraints decides which form is
 * validated, and the migrateMode flag of ToXml decides which form is written. CheckConstraints
 * runs the base checks first and then this class's checks, all collected into one list.
 */
namespace GMLLib.EGiB.OgolnyObiekt
{
	using ModelPodstawowy;
	using PodstawaPrawna;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml;

	public class EGB_OgolnyObiekt : EGB_ObiektWersjonowany
	{
		#region Atrybuty

		/// <summary>
		/// Object form of the creation basis; ToXml writes its Id as an href when migrateMode is
		/// false.
		/// </summary>
		protected EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu;
		/// <summary>
		/// Used only when the creation basis object is null: ToXml then writes an empty element
		/// carrying this nil reason.
		/// </summary>
		protected NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason;
		/// <summary>
		/// Relation form of the creation basis, filled only by the XML constructor and used by
		/// ToXml in migrate mode and by the xml-mode checks.
		/// </summary>
		protected Relation podstawaPrawnaUtworzeniaWersjiObiektu_relation;

		protected EGB_Zmiana podstawaPrawnaUsunieciaObiektu;
		protected Relation podstawaPrawnaUsunieciaObiektu_relation;

		/// <summary>
		/// Documents written as repeated dokument2 elements; the constructor and the property
		/// setter replace null with an empty list.
		/// </summary>
		protected List<BT_Dokument> dokument2 = new List<BT_Dokument>();
		protected List<Relation> dokument2_relation = new List<Relation>();

		#endregion

		#region Właściwości

		public EGB_Zmiana PodstawaPrawnaUtworzeniaWersjiObiektu
		{
			get { return podstawaPrawnaUtworzeniaWersjiObiektu; }
			set { podstawaPrawnaUtworzeniaWersjiObiektu = value; }
		}

		public NilReason? PodstawaPrawnaUtworzeniaWersjiObiektu_nilReason
		{
			get { return podstawaPrawnaUtworzeniaWersjiObiektu_nilReason; }
			set { podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = value; }
		}

		public Relation PodstawaPrawnaUtworzeniaWersjiObiektu_relation
		{
			get { return podstawaPrawnaUtworzeniaWersjiObiektu_relation; }
			set { podstawaPrawnaUtworzeniaWersjiObiektu_relation = value; }
		}

		public EGB_Zmiana PodstawaPrawnaUsunieciaObiektu
		{
			get { return podstawaPrawnaUsunieciaObiektu; }
			set { podstawaPrawnaUsunieciaObiektu = value; }
		}

		public Relation PodstawaPrawnaUsunieciaObiektu_relation
		{
			get { return podstawaPrawnaUsunieciaObiektu_relation; }
			set { podstawaPrawnaUsunieciaObiektu_relation = value; }
		}

		public List<BT_Dokument> Dokument2
		{
			get => dokument2;
			// Null becomes an empty list so callers can enumerate the result without a null check.
			set => dokument2 = value ?? new List<BT_Dokument>();
		}

		public List<Relation> Dokument2_relation
		{
			get => dokument2_relation;
			set => dokument2_relation = value ?? new List<Relation>();
		}

		#endregion

		#region Konstruktory

		public EGB_OgolnyObiekt(string gmlId, Identifier identifier, BT_Identyfikator idIIP,
			DateTime? startObiekt, DateTime? startWersjaObiekt, DateTime? koniecObiekt = null, DateTime? koniecWersjaObiekt = null,
			EGB_Zmiana podstawaPrawnaUtworzeniaWersjiObiektu = null, NilReason? podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = null,
			EGB_Zmiana podstawaPrawnaUsunieciaObiektu = null, List<BT_Dokument> dokument2 = null)
			: base(gmlId, identifier, idIIP, startObiekt, startWersjaObiekt, koniecObiekt, koniecWersjaObiekt)
		{
			this.podstawaPrawnaUtworzeniaWersjiObiektu_nilReason = podstawaPrawnaUtworzeniaWersjiObiektu_nilReason;
			this.podstawaPrawnaUtworzeniaWersjiObiektu = podstawaPrawnaUtworzeniaWersjiObiektu;

			this.podstawaPrawnaUsunieciaObiektu = podstawaPrawnaUsunieciaObiektu;

			// Keeps the caller's list itself rather than a copy, so later changes to that list
			// show up here.
			if (dokument2 != null) this.dokument2 = dokument2;
			else this.dokument2 = new List<BT_Dokument>();
		}

		public EGB_OgolnyObiekt(XmlElement xmlElement)
			: base(xmlElement) 
		{
			// Only element children are read, matched by LocalName so any namespace prefix works;
			// unknown names fall through the switch and are ignored. For the single-valued
			// references a repeated element overwrites the earlier one, while every dokument2
			// element is appended.
			foreach (XmlElement element in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (element.LocalName)
				{
					// Parse problems from each Relation go into the bledy list passed by ref, not
					// into an exception.
					case "podstawaPrawnaUtworzeniaWersjiObiektu": podstawaPrawnaUtworzeniaWersjiObiektu_relation = new Relation(element, ref bledy); break;
					case "podstawaPrawnaUsunieciaObiektu": podstawaPrawnaUsunieciaObiektu_relation = new Relation(element, ref bledy); break;
					case "dokument2": dokument2_relation.Add(new Relation(element, ref bledy)); break;
				}
			}
		}

		#endregion

		#region Metody

		/// <summary>
		/// Errors keep this order: base checks, then relation checks, then the end-date and
		/// deletion-basis rules.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();

			bledy.AddRange(base.CheckConstraints(xml));

			// The return values are ignored; each helper appends directly into bledy.
			CheckErrorRelations(bledy, xml);
			CheckErrorWersjonowanie(bledy, xml);
			CheckErrorUsuniecieObiektu(bledy);

			return bledy;
		}

		/// <summary>
		/// Gathers the relations' own errors into a separate list, appends that list to bledy when
		/// one is given, and returns it.
		/// </summary>
		private List<Blad> CheckErrorRelations(List<Blad> bledy = null, bool xml = false)
		{
			List<Blad> wynik = new List<Blad>();

			if (podstawaPrawnaUtworzeniaWersjiObiektu_relation != null) wynik.AddRange(podstawaPrawnaUtworzeniaWersjiObiektu_relation.CheckConstraints(xml));
			if (podstawaPrawnaUsunieciaObiektu_relation != null) wynik.AddRange(podstawaPrawnaUsunieciaObiektu_relation.CheckConstraints(xml));
			
			if (dokument2_relation != null)
				foreach (Relation relation in dokument2_relation)
					wynik.AddRange(relation.CheckConstraints(xml));

			bledy?.AddRange(wynik);
			return wynik;
		}

		// Jeżeli występuje atrybut koniecObiekt/koniecWersjaObiektu to podstawaPrawnaUsunieciaObiektu jest wymagane
		private Blad CheckErrorWersjonowanie(List<Blad> bledy = null, bool xml = false)
		{
			Blad blad = null;

			if(xml)
			{ 
				// In xml mode only the Relation form is filled, so it is the one tested. Example:
				// koniecObiekt set and no deletion relation gives exactly one 10901 error naming
				// podstawaPrawnaUsunieciaObiektu_relation.
				if ((koniecObiekt != null || koniecWersjaObiekt != null) && podstawaPrawnaUsunieciaObiektu_relation == null)
				{
					blad = new Blad(KatalogBledow.BladKatalogowy(10901), this, nameof(podstawaPrawnaUsunieciaObiektu_relation));
					bledy?.Add(blad);
				}
			}
			else
			{ 
				if ((koniecObiekt != null || koniecWersjaObiekt != null) && podstawaPrawnaUsunieciaObiektu == null)
				{
					blad = new Blad(KatalogBledow.BladKatalogowy(10901), this, nameof(podstawaPrawnaUsunieciaObiektu));
					bledy?.Add(blad);
				}
			}

			return blad;
		}

		// Jeżeli występuje podstawaPrawnaUsunieciaObiektu to atrybut koniecObiekt/koniecWersjaObiektu jest wymagane
		private Blad CheckErrorUsuniecieObiektu(List<Blad> bledy = null)
		{
			Blad blad = null;

			// Reads only the object form; CheckConstraints calls it without the xml flag, so it
			// has no relation branch.
			if (koniecObiekt == null && koniecWersjaObiekt == null && podstawaPrawnaUsunieciaObiektu != null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(10902), this, nameof(koniecWersjaObiekt));
				bledy.Add(blad);
			}

			return blad;
		}

		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			XmlElement xmlElement = base.ToXml(xmlDocument, migrateMode);
			// Takes the first element with the base class tag produced by base.ToXml and renames
			// it, so this class's children are appended to the renamed element.
			XmlElement val_egbEGB_OgolnyObiekt = (XmlElement)xmlElement.GetElementsByTagName("egb:EGB_ObiektWersjonowany")[0];
			val_egbEGB_OgolnyObiekt = (XmlElement)val_egbEGB_OgolnyObiekt.RenameNode("egb:EGB_OgolnyObiekt", "urn:talbedex:specyfikacje:gmlas:ewidencjaGruntowBudynkow:1.0");

			// Normal mode builds hrefs from object Ids with the urn:pzgik:id: prefix; migrate mode
			// copies each Relation's Href unchanged.
			if (!migrateMode)
			{
				if (podstawaPrawnaUtworzeniaWersjiObiektu != null)
					val_egbEGB_OgolnyObiekt.AppendXmlElement("egb:podstawaPrawnaUtworzeniaWersjiObiektu", href: $"urn:pzgik:id:{podstawaPrawnaUtworzeniaWersjiObiektu.Id}");
				else
				{
					// The creation basis is always written: when it is missing, an element with
					// the nil reason is written and its xsi:nil attribute removed, so only the nil
					// reason remains.
					XmlElement egbPodstawaPrawnaUtworzeniaWersjiObiektuNullElement = val_egbEGB_OgolnyObiekt.AppendXmlElement("egb:podstawaPrawnaUtworzeniaWersjiObiektu", nilReason: podstawaPrawnaUtworzeniaWersjiObiektu_nilReason);
					egbPodstawaPrawnaUtworzeniaWersjiObiektuNullElement.Attributes.Remove(egbPodstawaPrawnaUtworzeniaWersjiObiektuNullElement.Attributes["xsi:nil"]);
				}

				if (podstawaPrawnaUsunieciaObiektu != null)
					val_egbEGB_OgolnyObiekt.AppendXmlElement("egb:podstawaPrawnaUsunieciaObiektu", href: $"urn:pzgik:id:{podstawaPrawnaUsunieciaObiektu.Id}");

				if (dokument2 != null)
					foreach (BT_Dokument item in dokument2)
						val_egbEGB_OgolnyObiekt.AppendXmlElement("egb:dokument2", href: $"urn:pzgik:id:{item.Id}");
			}
			else
			{
				// A relation with an empty Href counts as missing and falls back to the nil
				// element carrying that relation's NilReason.
				if (podstawaPrawnaUtworzeniaWersjiObiektu_relation != null && !string.IsNullOrEmpty(podstawaPrawnaUtworzeniaWersjiObiektu_relation.Href))
					val_egbEGB_OgolnyObiekt.AppendXmlElement("egb:podstawaPrawnaUtworzeniaWersjiObiektu", href: podstawaPrawnaUtworzeniaWersjiObiektu_relation.Href);
				else
				{
					XmlElement egbPodstawaPrawnaUtworzeniaWersjiObiektuNullElement = val_egbEGB_OgolnyObiekt.AppendXmlElement("egb:podstawaPrawnaUtworzeniaWersjiObiektu", nilReason: podstawaPrawnaUtworzeniaWersjiObiektu_relation?.NilReason ?? null);
					egbPodstawaPrawnaUtworzeniaWersjiObiektuNullElement.Attributes.Remove(egbPodstawaPrawnaUtworzeniaWersjiObiektuNullElement.Attributes["xsi:nil"]);
				}

				// The deletion basis has no nil form; it is left out entirely when absent.
				if (podstawaPrawnaUsunieciaObiektu_relation != null)
					val_egbEGB_OgolnyObiekt.AppendXmlElement("egb:podstawaPrawnaUsunieciaObiektu", href: podstawaPrawnaUsunieciaObiektu_relation.Href);

				if (dokument2_relation != null)
					foreach (Relation item in dokument2_relation)
						val_egbEGB_OgolnyObiekt.AppendXmlElement("egb:dokument2", href: item.Href);
			}

			// Returns the outer element from base.ToXml, which contains the renamed and extended
			// child.
			return xmlElement;		
		}

		/// <summary>
		/// Uses Id as the text form.
		/// </summary>
		public override string ToString()
		{
			return Id;
		}

		#endregion
	}
}
