/*
 * Represents a GESUT accessory utility device, holding a geometry, a device kind, an optional
 * shape and a list of network kinds. It is built either from values or from an XML element, and
 * writes itself back to XML. The device kind chooses the cartographic code and label used for
 * display. It also decides which geometry types and which shape rule validation enforces. Geometry
 * and Geometria read and write the same field, so a change through either is seen by both.
 */
using App.Geometry;
using App.Localization;
using GMLLib2.GML;
using GMLLib2.GML.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Temporal;
using Point = Temporal.Point;

namespace GMLLib2.GESUT
{

	public class GES_InneUrzadzeniaTowarzyszace : GES_ObiektGESUT, IMapFeature
	{

		private Geometry2 geometria;

		private GES_RodzajInneUrzadzTow? rodzajUrzadzenia;

		private GES_KsztaltUrzadz? ksztaltUrzadzenia;

		public override string NazwaKlasy { get { return StringTable.GetCachedText446(); } }

		/// <summary>
		/// Six device kinds map to their own cartographic code; any other kind, including an unset
		/// one, gives null.
		/// </summary>
		public KodKarto? KodKarto
		{
			get
			{
				switch (this.rodzajUrzadzenia)
				{
					case GES_RodzajInneUrzadzTow.UndergroundChamber: return GMLLib2.GML.Geometry.KodKarto.SUPK;
					case GES_RodzajInneUrzadzTow.ChamberAccessManhole: return GMLLib2.GML.Geometry.KodKarto.SUPW;
					case GES_RodzajInneUrzadzTow.OverheadLinePole: return GMLLib2.GML.Geometry.KodKarto.SUPP;
					case GES_RodzajInneUrzadzTow.TractionPole: return GMLLib2.GML.Geometry.KodKarto.SUPY;
					case GES_RodzajInneUrzadzTow.LineSupport: return GMLLib2.GML.Geometry.KodKarto.SUPN;
					case GES_RodzajInneUrzadzTow.UndergroundStructure: return GMLLib2.GML.Geometry.KodKarto.SUPB;
				}
				return null;
			}
		}

		public Geometry2 Geometry
		{
			get
			{
				return this.geometria;
			}
			set
			{
				this.geometria = value;
			}
		}

		/// <summary>
		/// Gives an empty collection when no geometry is set and a one-item collection otherwise.
		/// </summary>
		public GeometryCollection GeometryCollection => this.geometria != null ? [this.geometria] : [];

		public string Label
		{
			get
			{
				switch (this.rodzajUrzadzenia)
				{
					case GES_RodzajInneUrzadzTow.ChamberAccessManhole:
						// Only the first network kind is shown; with an empty list or a null first
						// entry, the nullable's ToString yields an empty string rather than null.
						return this.rodzajSieci.FirstOrDefault().ToString();
					case GES_RodzajInneUrzadzTow.UndergroundStructure:
						return StringTable.Budynek();
				}
				return null;
			}
		}

		public Geometry2 Geometria
		{
			get
			{
				return this.geometria;
			}
			set
			{
				this.geometria = value;
			}
		}

		public GES_RodzajInneUrzadzTow? RodzajUrzadzenia
		{
			get
			{
				return this.rodzajUrzadzenia;
			}
			set
			{
				this.rodzajUrzadzenia = value;
			}
		}

		public GES_KsztaltUrzadz? KsztaltUrzadzenia
		{
			get
			{
				return this.ksztaltUrzadzenia;
			}
			set
			{
				this.ksztaltUrzadzenia = value;
			}
		}

		public List<GES_RodzajSieci?> RodzajSieci
		{
			get
			{
				return this.rodzajSieci;
			}
		}

		/// <summary>
		/// Created with the object and never replaced, so it is never null; the constructors only
		/// add to it.
		/// </summary>
		private readonly List<GES_RodzajSieci?> rodzajSieci = [];

		public GES_InneUrzadzeniaTowarzyszace(GES_IdentyfikatorIIP id, DateTime? istnienieObiektuOd, DateTime? istnienieObiektuDo, GES_Zrodlo? zrodloDanychOObiekcie, GES_Status? statusDanychOObiekcie, Geometry2 geometria, GES_RodzajInneUrzadzTow? rodzajUrzadzenia, DateTime? czasUtworzenia = null, DateTime? poczatekWersjiObiektu = null, DateTime? koniecWersjiObiektu = null, string komentarz = null, GES_Eksploatacja? eksploatacja = null, string lokalnyId = null, string przestrzenNazw = null, string gmlId = null, ReferenceList<GES_ObiektGESUT, GES_Rzedna> rzedna = null, GES_KsztaltUrzadz? ksztaltUrzadzenia = null, List<GES_RodzajSieci?> rodzajSieci = null)
			: base(id, istnienieObiektuOd, istnienieObiektuDo, zrodloDanychOObiekcie, statusDanychOObiekcie, czasUtworzenia, poczatekWersjiObiektu, koniecWersjiObiektu, komentarz, eksploatacja, lokalnyId, przestrzenNazw, gmlId, rzedna)
		{
			this.geometria = geometria;
			this.rodzajUrzadzenia = rodzajUrzadzenia;
			this.ksztaltUrzadzenia = ksztaltUrzadzenia;
			// Entries are added into this object's own list, so the caller's list instance is not
			// kept.
			GmlXmlExtensions.AddRangeIfNotNull(this.rodzajSieci, rodzajSieci);
		}

		public GES_InneUrzadzeniaTowarzyszace(XmlElement element)
			: base(element)
		{
			// With a null element, the class fields keep their defaults.
			if (element != null)
			{
				// Only element children are read and unknown names are ignored. A repeated
				// geometria, rodzajUrzadzenia or ksztaltUrzadzenia overwrites the earlier value,
				// while each rodzajSieci adds an entry.
				var childNodes = element.ChildNodes.OfType<XmlElement>();
				foreach (XmlElement childNode in childNodes)
				{
					switch (childNode.LocalName)
					{
						case "geometria":
							// The geometry is read from the first child of the geometria wrapper,
							// not from the wrapper itself.
							this.geometria = Geometry2.FromXmlElement((XmlElement)childNode.FirstChild);
							break;
						case "rodzajUrzadzenia":
							this.rodzajUrzadzenia = GmlXmlExtensions.ParseEnumValue<GES_RodzajInneUrzadzTow>(childNode);
							break;
						case "ksztaltUrzadzenia":
							this.ksztaltUrzadzenia = GmlXmlExtensions.ParseEnumValue<GES_KsztaltUrzadz>(childNode);
							break;
						case "rodzajSieci":
							// An empty rodzajSieci element adds no entry.
							if (childNode.FirstChild != null)
								this.rodzajSieci.Add(GmlXmlExtensions.ParseEnumValue<GES_RodzajSieci>(childNode));
							break;
					}
				}
			}
		}

		/// <summary>
		/// Yields the base errors, each tagged with this object as its source, then the device-kind
		/// rules. A device can fail more than one rule: a chamber with no shape and a line geometry
		/// yields both 240 and 245.
		/// </summary>
		public override IEnumerable<ValidationError> GetEntries()
		{
			foreach (var error in base.GetEntries())
				yield return error.WithSource(this);

			// Underground chambers and access manholes must state a shape.
			if ((this.rodzajUrzadzenia == GES_RodzajInneUrzadzTow.UndergroundChamber || this.rodzajUrzadzenia == GES_RodzajInneUrzadzTow.ChamberAccessManhole) && this.ksztaltUrzadzenia == null)
				yield return new ValidationError(240, this, "ksztaltUrzadzenia", StringTable.GetShapeRequiredText(), null, null, null, null);
			// Supports and traction poles must be points. A null geometry also fails because the
			// type test is false for null, and the reported key is then null.
			if ((this.rodzajUrzadzenia == GES_RodzajInneUrzadzTow.LineSupport || this.rodzajUrzadzenia == GES_RodzajInneUrzadzTow.TractionPole) && !(this.geometria is Point))
				yield return new ValidationError(242, this, "geometria", this.geometria?.GetKey(), null, null, null, null);
			// Overhead line poles accept either a point or a solid.
			if (this.rodzajUrzadzenia == GES_RodzajInneUrzadzTow.OverheadLinePole && ((!(this.geometria is Point)) && (!(this.geometria is SolidGeometry))))
				yield return new ValidationError(243, this, "geometria", this.geometria?.GetKey(), null, null, null, null);
			if (this.rodzajUrzadzenia == GES_RodzajInneUrzadzTow.UndergroundStructure && !(this.geometria is PolygonSurface))
				yield return new ValidationError(244, this, "geometria", this.geometria?.GetKey(), null, null, null, null);
			if ((this.rodzajUrzadzenia == GES_RodzajInneUrzadzTow.UndergroundChamber || this.rodzajUrzadzenia == GES_RodzajInneUrzadzTow.ChamberAccessManhole) && (!(this.geometria is Point) && !(this.geometria is PolygonSurface)))
				yield return new ValidationError(245, this, "geometria", this.geometria?.GetKey(), null, null, null, null);
		}

		/// <summary>
		/// Relies on the base element containing a CechyObiektuGESUT_InneUrzadzeniaTowarzyszace
		/// descendant; the first match is renamed and receives this class's properties. They are
		/// written in the order geometria, rodzajUrzadzenia, ksztaltUrzadzenia, then rodzajSieci.
		/// </summary>
		public override XmlElement ToXmlElement(XmlDocument doc)
		{
			var element = base.ToXmlElement(doc);

			var cechyObiektuGESUTKanalizSieciKanalizacyjnejElement = (XmlElement)element.GetElementsByTagName("CechyObiektuGESUT_InneUrzadzeniaTowarzyszace")[0];
			cechyObiektuGESUTKanalizSieciKanalizacyjnejElement = (XmlElement)GmlXmlExtensions.RenameElement(cechyObiektuGESUTKanalizSieciKanalizacyjnejElement, "GES_InneUrzadzeniaTowarzyszace", StringTable.GetCachedText031());

			GmlXmlExtensions.AppendGmlElement(cechyObiektuGESUTKanalizSieciKanalizacyjnejElement, "geometria", this.geometria, null, null, null, null, null);

			GmlXmlExtensions.AppendGmlElement(cechyObiektuGESUTKanalizSieciKanalizacyjnejElement, "rodzajUrzadzenia", this.rodzajUrzadzenia?.ToString(), null, null, null, null, null);

			// The shape is written only when set, whereas the device kind is always passed on,
			// even as null.
			if (this.ksztaltUrzadzenia != null)
				GmlXmlExtensions.AppendGmlElement(cechyObiektuGESUTKanalizSieciKanalizacyjnejElement, "ksztaltUrzadzenia", this.ksztaltUrzadzenia.ToString(), null, null, null, null, null);

			// Writes one rodzajSieci element per list entry, in list order, so entries read back
			// by the XML constructor keep their order.
			foreach (var ze in this.rodzajSieci)
				GmlXmlExtensions.AppendGmlElement(cechyObiektuGESUTKanalizSieciKanalizacyjnejElement, "rodzajSieci", ze?.ToString(), null, null, null, null, null);

			return element;
		}
	}

}
