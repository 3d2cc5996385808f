/*
 * Models one earthwork object on top of the shared BDOT500 object base: a geometry, slope-top
 * start and end points, optional further slope points, a kind and a material kind. It is built
 * either from explicit arguments or by walking the child elements of an XML element, where element
 * names listed as skipped are left to the base and unknown ones are recorded as errors.
 * CheckConstraints gathers the base errors, then the geometry's own errors, then this class's
 * checks, several of which depend on the kind. ToXml lets the base write the common content,
 * renames the base's element and appends this class's fields to it.
 */
using GMLLib.BDOT500.RzezbaTerenu;
using GMLLib.GML.Geometry;
using GMLLib.ModelPodstawowy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace GMLLib.BDOT500.Budowle
{
	public class BDZ_BudowlaZiemna : BDZ_ObiektBDOT500, IGeom
	{
		/// <summary>
		/// Returns a new collection on every read, holding just the geometry or nothing when it is
		/// null, so adding to the returned collection does not change the field.
		/// </summary>
		public GeometryCollection Geom => geometria != null ? new GeometryCollection { geometria } : new GeometryCollection();
		/// <summary>
		/// Always empty for this type; the label is not built from any field.
		/// </summary>
		public override String Label
		{
			get
			{
				String componentLabel;
				componentLabel = "";
				return componentLabel;
			}
		}
		private GM_Object geometria;
		public GM_Object Geometria { get => geometria; set => geometria = value; }

		private DirectPosition koniecGorySkarpy;
		public DirectPosition PoczatekGorySkarpy { get => poczatekGorySkarpy; set => poczatekGorySkarpy = value; }
		private DirectPosition poczatekGorySkarpy;
		public DirectPosition KoniecGorySkarpy { get => koniecGorySkarpy; set => koniecGorySkarpy = value; }
		public List<DirectPosition> PoczatekGoryKolejnejSkarpy { get => poczatekGoryKolejnejSkarpy; set => poczatekGoryKolejnejSkarpy = value; }
		/// <summary>
		/// Both list fields are initialised here so the XML constructor can Add to them; field
		/// initialisers run before the base constructor, so the lists exist when the parsing loop
		/// runs.
		/// </summary>
		private List<DirectPosition> koniecGoryKolejnejSkarpy = new List<DirectPosition>();
		public List<DirectPosition> KoniecGoryKolejnejSkarpy { get => koniecGoryKolejnejSkarpy; set => koniecGoryKolejnejSkarpy = value; }
		private List<DirectPosition> poczatekGoryKolejnejSkarpy = new List<DirectPosition>();

		public BDZ_RodzajBudZiemn? RodzajBudZiemn { get => rodzajBudZiemn; set => rodzajBudZiemn = value; }
		private BDZ_RodzajBudZiemn? rodzajBudZiemn;
		public BDZ_RodzajMatBudZiemn? RodzajMatBudZiemn { get => rodzajMatBudZiemn; set => rodzajMatBudZiemn = value; }
		private BDZ_RodzajMatBudZiemn? rodzajMatBudZiemn;
		public NilReason? RodzajMatBudZiemn_nilReason { get => rodzajMatBudZiemn_nilReason; set => rodzajMatBudZiemn_nilReason = value; }
		private NilReason? rodzajMatBudZiemn_nilReason;


		public BDZ_BudowlaZiemna(
			string gmlId,
			Identifier identifier,
			BT_Identyfikator idIIP,
			DateTime? startObiekt,
			BT_CyklZyciaInfo cyklZyciaObiektu,
			BDZ_Zrodlo? zrodlo,
			GM_Object geometria,
			DirectPosition koniecGorySkarpy,
			DirectPosition poczatekGorySkarpy,
			BDZ_RodzajBudZiemn? rodzajBudZiemn,
			List<DirectPosition> koniecGoryKolejnejSkarpy = null,
			List<DirectPosition> poczatekGoryKolejnejSkarpy = null,
			BDZ_RodzajMatBudZiemn? rodzajMatBudZiemn = null,
			NilReason? rodzajMatBudZiemn_nilReason = null,
			DateTime? dataPomiaru = null,
			NilReason? dataPomiaru_nilReason = null,
			DateTime? koniecObiekt = null,
			List<string> dokument = null,
			List<BT_IdMaterialu> idMaterialu = null,
			List<string> informacja = null,
			List<BDZ_PunktOOkreslonejWysokosci> rodzajPunkt = null
		) : base(
			 gmlId: gmlId,
			 identifier: identifier,
			 idIIP: idIIP,
			 startObiekt: startObiekt,
			 cyklZyciaObiektu: cyklZyciaObiektu,
			 zrodlo: zrodlo,
			 dataPomiaru: dataPomiaru,
			 dataPomiaru_nilReason: dataPomiaru_nilReason,
			 koniecObiekt: koniecObiekt,
			 dokument: dokument,
			 idMaterialu: idMaterialu,
			 informacja: informacja,
			 rodzajPunkt: rodzajPunkt
			)
		{
			// Null lists become empty lists, so the list fields start non-null and later Count
			// reads and ToXml loops need no null case.
			this.koniecGoryKolejnejSkarpy = koniecGoryKolejnejSkarpy ?? new List<DirectPosition>();
			this.koniecGorySkarpy = koniecGorySkarpy;
			this.poczatekGoryKolejnejSkarpy = poczatekGoryKolejnejSkarpy ?? new List<DirectPosition>();
			this.poczatekGorySkarpy = poczatekGorySkarpy;
			this.geometria = geometria;
			this.rodzajBudZiemn = rodzajBudZiemn;
			this.rodzajMatBudZiemn_nilReason = rodzajMatBudZiemn_nilReason;
			this.rodzajMatBudZiemn = rodzajMatBudZiemn;
		}
		#region constructorXML
		public BDZ_BudowlaZiemna(XmlElement xmlElement) : base(xmlElement)
		{
			// Shared by the geometry and rodzajBudZiemn reads, so whatever they write into it is
			// dropped; only the material kind keeps its nil reason, in its own field.
			NilReason? nilReason = null;
			foreach (XmlElement component in xmlElement.ChildNodes.OfType<XmlElement>())
			{
				switch (component.LocalName)
				{
					// Names listed here are left to the base constructor and must stay here, or
					// the default branch would report them as unknown.
					case "identifier":
					case "idIIP":
					case "startObiekt":
					case "startWersjaObiekt":
					case "koniecObiekt":
					case "koniecWersjaObiekt":
					case "dokument":
					case "idMaterialu":
					case "informacja":
					case "dataPomiaru":
					case "zrodlo":
					case "cyklZyciaObiektu":
					case "rodzajPunkt":
						break;
					case "geometria":
						// Each child element is parsed in turn and overwrites geometria, so with
						// several children the last one wins.
						foreach (XmlElement xmlGeometry in component.ChildNodes.OfType<XmlElement>())
							geometria = GM_Object.Create(xmlGeometry, ref nilReason, ref bledy);
						break;
					case "poczatekGorySkarpy":
						// A repeated element replaces the earlier position rather than adding to
						// it.
						poczatekGorySkarpy = new DirectPosition(component, ref bledy);
						break;
					case "koniecGorySkarpy":
						koniecGorySkarpy = new DirectPosition(component, ref bledy);
						break;
					 case "poczatekGoryKolejnejSkarpy":
						// Repeated elements accumulate in document order, e.g. three such elements
						// give a list of three.
						poczatekGoryKolejnejSkarpy.Add(new DirectPosition(component, ref bledy));
						break;
					case "koniecGoryKolejnejSkarpy":
						koniecGoryKolejnejSkarpy.Add(new DirectPosition(component, ref bledy));
						break;
					case "rodzajBudZiemn":
						rodzajBudZiemn = component.GetEnumByNameFromXml<BDZ_RodzajBudZiemn>(ref nilReason, ref bledy, 404011, this, "rodzajBudZiemn");
						break;
					case "rodzajMatBudZiemn":
						rodzajMatBudZiemn = component.GetEnumByNameFromXml<BDZ_RodzajMatBudZiemn>(ref rodzajMatBudZiemn_nilReason, ref bledy, 404002, this, "rodzajMatBudZiemn");
						break;
					default:
						// Any element name not matched above is logged, and parsing continues with
						// the next child.
						bledy.Add(new Blad(KatalogBledow.BladKatalogowy(404000), this, "BDZ_BudowlaZiemna", component.Name));
						break;
				}
			}
		}
		#endregion
		/// <summary>
		/// Errors come back in a fixed order: base errors, the geometry's own errors, then this
		/// class's checks in the order called below; an empty list means no rule failed.
		/// </summary>
		public override List<Blad> CheckConstraints(bool xml = false)
		{
			List<Blad> bledy = new List<Blad>();
			bledy.AddRange(base.CheckConstraints(xml));
			if (geometria != null) bledy.AddRange(geometria.CheckConstraints(xml));
			CheckErrorPustaGeometria(bledy);
			CheckErrorPustyPoczatekGorySkarpy(bledy);
			CheckErrorPustyKoniecGorySkarpy(bledy);
			CheckErrorPustyRodzajBudZiemn(bledy);
			CheckErrorPustyRodzajMatBudZiemn(bledy);
			CheckErrorGeometriaSkarp(bledy);
			CheckErrorGeometriaPozostaleBudowle(bledy);
			CheckErrorKrotnoscKolejnejSkarpy(bledy);
			return bledy;
		}



		/// <summary>
		/// Each check builds a Blad when its rule fails, adds it to bledy if a list is given and
		/// also returns it, or returns null when the rule holds.
		/// </summary>
		protected Blad CheckErrorPustyRodzajBudZiemn(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (!rodzajBudZiemn.HasValue)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(404011), this, "rodzajBudZiemn", "null");
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorKrotnoscKolejnejSkarpy(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// Further slope positions are rejected only for the two slope kinds; e.g.
			// skarpaUmocniona with two start points and no end points yields one error carrying
			// the counts "2" and "0". Other kinds, or a null kind, pass.
			if ((rodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaNieumocniona
				|| rodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaUmocniona)
				&& (poczatekGoryKolejnejSkarpy?.Count > 0
				|| koniecGoryKolejnejSkarpy?.Count > 0))
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(404010), this, 
					new List<String> { "poczatekGoryKolejnejSkarpy", "koniecGoryKolejnejSkarpy" }, 
					new List<String> { poczatekGoryKolejnejSkarpy.Count.ToString(), koniecGoryKolejnejSkarpy.Count.ToString() });
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorGeometriaPozostaleBudowle(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// For these four kinds the geometry must be a MultiSurface; a missing geometry is left
			// to CheckErrorPustaGeometria, so it is not reported twice.
			if (geometria != null && (
				rodzajBudZiemn == BDZ_RodzajBudZiemn.nasyp
				|| rodzajBudZiemn == BDZ_RodzajBudZiemn.grobla
				|| rodzajBudZiemn == BDZ_RodzajBudZiemn.inna
				|| rodzajBudZiemn == BDZ_RodzajBudZiemn.walPrzeciwpowodziowy)
				&& !(geometria is MultiSurface))
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(404009), this, "geometria", geometria.GetType().Name);
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorGeometriaSkarp(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// The is test also accepts any subclass of GM_Surface, so derived surface types pass
			// for slopes.
			if (geometria != null && (
				rodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaNieumocniona
				|| rodzajBudZiemn == BDZ_RodzajBudZiemn.skarpaUmocniona)
				&& !(geometria is GM_Surface))
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(404008), this, "geometria", geometria.GetType().Name);
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorPustyRodzajMatBudZiemn(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// A nil reason counts as filling the field, so only a missing value with no nil reason
			// fails.
			if (!rodzajMatBudZiemn.HasValue && !rodzajMatBudZiemn_nilReason.HasValue)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(404007), this, "rodzajMatBudZiemn", "null");
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorPustyPoczatekGorySkarpy(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (poczatekGorySkarpy == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(404004), this, "poczatekGorySkarpy", "");
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorPustyKoniecGorySkarpy(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (koniecGorySkarpy == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(404005), this, "koniecGorySkarpy", "");
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}

		protected Blad CheckErrorPustyrodzajMatBudZiemn(IList<Blad> bledy = null)
		{
			Blad blad = null;
			// Unlike CheckErrorPustyRodzajMatBudZiemn, a nil reason does not satisfy this check;
			// only a present value passes.
			if (!rodzajMatBudZiemn.HasValue)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(404006), this, "rodzajMatBudZiemn", "");
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}
		protected Blad CheckErrorPustaGeometria(IList<Blad> bledy = null)
		{
			Blad blad = null;
			if (geometria == null)
			{
				blad = new Blad(KatalogBledow.BladKatalogowy(403003), this, "geometria", "");
				if (bledy != null) bledy.Add(blad);
			}
			return blad;
		}
		#region ExportToXML
		public override XmlElement ToXml(XmlDocument xmlDocument, bool migrateMode = false)
		{
			XmlElement component = base.ToXml(xmlDocument, migrateMode);
			// The base output is searched for its first element with the base type's tag; this
			// class's fields are added under that element, not directly under component.
			XmlElement _bdz_BudowlaZiemna = 
				(XmlElement)component.GetElementsByTagName("bdz:BDZ_ObiektBDOT500")[0];
			// Later appends target the node that RenameNode returns, so the result is reassigned.
			_bdz_BudowlaZiemna = (XmlElement)_bdz_BudowlaZiemna.RenameNode("bdz:BDZ_BudowlaZiemna", "urn:talbedex:specyfikacje:gmlas:bazaDanychObiektowTopograficznych500:1.0");

			// The appends run in this order, which sets the order of the child elements in the
			// output.
			_bdz_BudowlaZiemna.AppendXmlElement("bdz:geometria", geometria);
			_bdz_BudowlaZiemna.AppendXmlElement("bdz:rodzajBudZiemn", ((Enum)rodzajBudZiemn).GetName());

			// Unlike rodzajBudZiemn, this element is written with its nil reason, matching how the
			// XML constructor keeps that reason in its own field.
			_bdz_BudowlaZiemna.AppendXmlElement("bdz:rodzajMatBudZiemn", ((Enum)rodzajMatBudZiemn).GetName(), nilReason: rodzajMatBudZiemn_nilReason);

			_bdz_BudowlaZiemna.AppendXmlElement("bdz:poczatekGorySkarpy", poczatekGorySkarpy);
			_bdz_BudowlaZiemna.AppendXmlElement("bdz:koniecGorySkarpy", koniecGorySkarpy);

			// Each list entry becomes its own repeated element, matching how the XML constructor
			// collects them one by one.
			if (poczatekGoryKolejnejSkarpy != null)
				foreach (DirectPosition x in poczatekGoryKolejnejSkarpy)
				{
					_bdz_BudowlaZiemna.AppendXmlElement("bdz:poczatekGoryKolejnejSkarpy", x);
				}
			if (koniecGoryKolejnejSkarpy != null) {
				foreach (DirectPosition x in koniecGoryKolejnejSkarpy)
				{
					_bdz_BudowlaZiemna.AppendXmlElement("bdz:koniecGoryKolejnejSkarpy", x);
				}
			}
			// Returns the outer element from the base, which now contains the renamed and extended
			// node.
			return component;
		}
		#endregion
	}
}
