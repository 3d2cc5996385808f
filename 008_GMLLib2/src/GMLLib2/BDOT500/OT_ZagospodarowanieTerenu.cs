/*
 * Models a land-use object, such as woodland, lawn, cemetery or single trees, with any Geometry2
 * shape and an optional kind. The kind selects the map code, the label, and the geometry rule
 * GetEntries enforces: trees must be points, area kinds polygons, and the catch-all kind any of
 * point, curve or polygon. Objects are built from explicit values or XML child elements and
 * serialized by appending geometry and kind to the element the base class produces.
 */
namespace GMLLib2.BDOT500 {
	using System;
	using System.Xml;
	using System.Linq;
	using System.Collections.Generic;
	using App.Geometry;
	using Temporal;
	using Point = Temporal.Point;

	public class OT_ZagospodarowanieTerenu : OT_ObiektBDOT500, IMapFeature {
		private Geometry2 geometria;
		private OT_RodzajZagospod? rodzajObiektu;

		public override string NazwaKlasy => OT_BDOT500_Template.KlasaZagospodarowanieTerenu;

		public GML.Geometry.KodKarto? KodKarto {
			get {
				// Each of the seven kinds maps to its own code, e.g. Lawn to OTZT; a null kind
				// returns null.
				if (this.rodzajObiektu != null)
					switch (this.rodzajObiektu) {
						case OT_RodzajZagospod.ForestedLand:
							return GML.Geometry.KodKarto.OTZZ;
						case OT_RodzajZagospod.ShrubLand:
							return GML.Geometry.KodKarto.OTZK;
						case OT_RodzajZagospod.Cemetery:
							return GML.Geometry.KodKarto.OTZC;
						case OT_RodzajZagospod.Lawn:
							return GML.Geometry.KodKarto.OTZT;
						case OT_RodzajZagospod.DeciduousTree:
							return GML.Geometry.KodKarto.OTZL;
						case OT_RodzajZagospod.ConiferTree:
							return GML.Geometry.KodKarto.OTZG;
						case OT_RodzajZagospod.OtherLandUse:
							return GML.Geometry.KodKarto.OTZI;
					}
				return null;
			}
		}
		public Geometry2 Geometry {
			get { return geometria; }
			set { geometria = value; }
		}
		public GeometryCollection GeometryCollection {
			get {
				var r = new GeometryCollection();
				if (geometria != null) r.Add(geometria);
				return r;
			}
		}

		public string Label {
			get {
				// Only OtherLandUse carries a label, since its map code alone does not tell what
				// the land holds; other kinds return null.
				switch (rodzajObiektu) {
					case OT_RodzajZagospod.OtherLandUse:
						return OT_BDOT500_Template.LabelInnyZagospodTerenu;
				}
				return null;
			}
		}

		public Geometry2 Geometria {
			get { return geometria; }
			set { geometria = value; }
		}
		public OT_RodzajZagospod? RodzajObiektu {
			get { return rodzajObiektu; }
			set { rodzajObiektu = value; }
		}

		public OT_ZagospodarowanieTerenu(OT_IdentyfikatorIIP IIP, DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu, OT_Zrodlo? zrodloDanychGeometria, Geometry2 geometria, OT_RodzajZagospod? rodzajObiektu, DateTime? poczatekIstnieniaObiektu = null, DateTime? koniecIstnieniaObiektu = null, DateTime? poczatekGeometriiObiektu = null, string lokalnyID = null, string przestrzenNazw = null) :
			base(IIP, poczatekWersjiObiektu, koniecWersjiObiektu, zrodloDanychGeometria, poczatekIstnieniaObiektu, koniecIstnieniaObiektu, poczatekGeometriiObiektu, lokalnyID, przestrzenNazw) {
			this.geometria = geometria;
			this.rodzajObiektu = rodzajObiektu;
		}

		public OT_ZagospodarowanieTerenu(XmlElement element) :
			base(element) {
			// A null element skips parsing and leaves the base-built object with null geometry and
			// kind. Unrecognized children are ignored, and duplicates overwrite earlier values.
			if (element != null)
				foreach (var elem in element.ChildNodes.OfType<XmlElement>())
					switch (elem.LocalName) {
						case OT_BDOT500_Template.AtrybutObiektuGeometria:
							// The attribute element's first child holds the geometry; any
							// Geometry2 subtype is kept, and its type is judged later by
							// GetEntries.
							this.geometria = Geometry2.FromXmlElement((XmlElement)elem.FirstChild);
							break;
						case OT_BDOT500_Template.AtrybutObiektuRodzajObiektu:
							this.rodzajObiektu = GmlXmlExtensions.ParseEnumValue<OT_RodzajZagospod>(elem);
							break;
					}
		}

		public override IEnumerable<ValidationError> GetEntries() {
			// Base entries come first, each re-sourced to this object, then at most one of the
			// three rules below can fire, because they test disjoint kinds.
			foreach (var a in base.GetEntries())
				yield return a.WithSource(this);
			// Tree kinds need a Point; a tree drawn as a polygon produces error 530, and so does a
			// missing geometry.
			if (rodzajObiektu is OT_RodzajZagospod.DeciduousTree or OT_RodzajZagospod.ConiferTree) {
				if (geometria is not Point)
					yield return new(530, this, OT_BDOT500_Template.AtrybutObiektuGeometria, geometria?.GetKey(), null, null, null, null);
			}

			// Area kinds need a PolygonSurface, so a lawn stored as a point yields 531.
			if (rodzajObiektu is OT_RodzajZagospod.ForestedLand or OT_RodzajZagospod.ShrubLand or OT_RodzajZagospod.Cemetery or OT_RodzajZagospod.Lawn) {
				if (geometria is not PolygonSurface)
					yield return new(531, this, OT_BDOT500_Template.AtrybutObiektuGeometria, geometria?.GetKey(), null, null, null, null);
			}

			if (rodzajObiektu == OT_RodzajZagospod.OtherLandUse) {
				// OtherLandUse accepts any of the three shapes; only a null geometry or another
				// Geometry2 subtype produces 532.
				if (!(geometria is Point || geometria is CurveGeometry || geometria is PolygonSurface))
					yield return new(532, this, OT_BDOT500_Template.AtrybutObiektuGeometria, geometria?.GetKey(), null, null, null, null);
			}
		}

		public override XmlElement ToXmlElement(XmlDocument doc) {
			var v = base.ToXmlElement(doc);
			// Takes the first element with this tag from the base output and renames it, and the
			// appends below target the renamed element; the outer element v is what callers
			// receive.
			var obj = (XmlElement)v.GetElementsByTagName(GML.GML.IDprmztXML)[0];
			obj = (XmlElement)GmlXmlExtensions.RenameElement(obj, OT_BDOT500_Template.ElementZagospodarowanieTerenu, GML.GML.xmlns);
			GmlXmlExtensions.AppendGmlElement(obj, GML.GML.ns_gml + OT_BDOT500_Template.AtrybutObiektuGeometria, geometria, null, null, null, null, null);
			// The kind is written by enum member name, e.g. "ConiferTree", after the
			// namespace-prefixed geometry element.
			GmlXmlExtensions.AppendGmlElement(obj, OT_BDOT500_Template.ElementRodzajObiektuZagospod, rodzajObiektu?.ToString(), null, null, null, null, null);
			return v;
		}
	}
}
