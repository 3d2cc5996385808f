/*
 * Models a sport and recreation object with any Geometry2 shape and an optional facility kind. The
 * kind drives three things: the map code from KodKarto, the label, and which geometry type
 * GetEntries demands. Objects come from explicit values or from XML child elements, and
 * ToXmlElement writes them back after the base element.
 */
namespace GMLLib2.BDOT500 {
	using System;
	using System.Xml;
	using System.Linq;
	using System.Collections.Generic;
	using App.Geometry;
	using Temporal;

	public class OT_SportIRekreacja : OT_ObiektBDOT500, IMapFeature {
		private Geometry2 geometria;
		private OT_RodzajObiektuSport? rodzajObiektu;

		public override string NazwaKlasy => OT_BDOT500_Template.KlasaSportIRekreacja;

		public GML.Geometry.KodKarto? KodKarto {
			get {
				// Unset kinds and kinds without a case return null; SkiLift, for example, gives
				// OTSW.
				if (this.rodzajObiektu != null)
					switch (this.rodzajObiektu) {
						case OT_RodzajObiektuSport.OutdoorPool:
							return GML.Geometry.KodKarto.OTSB;
						case OT_RodzajObiektuSport.SportsPitch:
							return GML.Geometry.KodKarto.OTSP;
						case OT_RodzajObiektuSport.Playground:
							return GML.Geometry.KodKarto.OTSZ;
						case OT_RodzajObiektuSport.SkiLift:
							return GML.Geometry.KodKarto.OTSW;
						case OT_RodzajObiektuSport.OtherSportsFacility:
							return GML.Geometry.KodKarto.OTSI;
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
				// Only OutdoorPool produces a label; every other kind, and a null kind, gives
				// null.
				switch (rodzajObiektu) {
					case OT_RodzajObiektuSport.OutdoorPool:
						return OT_BDOT500_Template.LabelBoisko;
				}
				return null;
			}
		}

		public Geometry2 Geometria {
			get { return geometria; }
			set { geometria = value; }
		}
		public OT_RodzajObiektuSport? RodzajObiektu {
			get { return rodzajObiektu; }
			set { rodzajObiektu = value; }
		}

		public OT_SportIRekreacja(OT_IdentyfikatorIIP IIP, DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu, OT_Zrodlo? zrodloDanychGeometria, Geometry2 geometria, OT_RodzajObiektuSport? rodzajObiektu, DateTime? poczatekIstnieniaObiektu = null, DateTime? koniecIstnieniaObiektu = null, DateTime? poczatekGeometriiObiektu = null, string lokalnyID = null, string przestrzenNazw = null) :
			base(IIP, poczatekWersjiObiektu, koniecWersjiObiektu, zrodloDanychGeometria, poczatekIstnieniaObiektu, koniecIstnieniaObiektu, poczatekGeometriiObiektu, lokalnyID, przestrzenNazw) {
			this.geometria = geometria;
			this.rodzajObiektu = rodzajObiektu;
		}

		public OT_SportIRekreacja(XmlElement element) :
			base(element) {
			if (element != null)
				foreach (var elem in element.ChildNodes.OfType<XmlElement>())
					switch (elem.LocalName) {
						case OT_BDOT500_Template.AtrybutObiektuGeometria:
							// Unlike the fence class, any Geometry2 subtype is accepted here; the
							// type is checked only later in GetEntries.
							this.geometria = Geometry2.FromXmlElement((XmlElement)elem.FirstChild);
							break;
						case OT_BDOT500_Template.AtrybutObiektuRodzajObiektuSport:
						// Two attribute names are accepted for the kind, and both fill the same
						// field; if both appear, the later one in document order wins.
						case OT_BDOT500_Template.AtrybutObiektuRodzajObiektu:
							this.rodzajObiektu = GmlXmlExtensions.ParseEnumValue<OT_RodzajObiektuSport>(elem);
							break;
					}
		}

		public override IEnumerable<ValidationError> GetEntries() {
			// Base entries are passed through with this object set as their source before the
			// kind-specific geometry rules run.
			foreach (var a in base.GetEntries())
				yield return a.WithSource(this);
			// A null geometry also fails this check, because a null reference is not a
			// CurveGeometry, and its key is then reported as null. A null kind triggers neither
			// rule.
			if (rodzajObiektu == OT_RodzajObiektuSport.SkiLift) {
				if (geometria is not CurveGeometry)
					yield return new(540, this, OT_BDOT500_Template.AtrybutObiektuGeometria, geometria?.GetKey(), null, null, null, null);
			}

			// Every kind except SkiLift must be a PolygonSurface, so a sports pitch stored as a
			// curve yields error 541.
			if (rodzajObiektu is OT_RodzajObiektuSport.OutdoorPool or OT_RodzajObiektuSport.SportsPitch or OT_RodzajObiektuSport.Playground or OT_RodzajObiektuSport.OtherSportsFacility) {
				if (geometria is not PolygonSurface)
					yield return new(541, this, OT_BDOT500_Template.AtrybutObiektuGeometria, geometria?.GetKey(), null, null, null, null);
			}
		}

		public override XmlElement ToXmlElement(XmlDocument doc) {
			var v = base.ToXmlElement(doc);
			// The first element with this tag in the base output is renamed, and the geometry and
			// kind are appended to the renamed element; the outer element v is returned.
			var obj = (XmlElement)v.GetElementsByTagName(GML.GML.IDprmztXML)[0];
			obj = (XmlElement)GmlXmlExtensions.RenameElement(obj, OT_BDOT500_Template.ElementSportIRekreacja, GML.GML.xmlns);
			GmlXmlExtensions.AppendGmlElement(obj, GML.GML.ns_gml + OT_BDOT500_Template.AtrybutObiektuGeometria, geometria, null, null, null, null, null);
			// The geometry element name gets the GML namespace prefix, while the kind element name
			// is used as given.
			GmlXmlExtensions.AppendGmlElement(obj, OT_BDOT500_Template.ElementRodzajObiektuSport, rodzajObiektu?.ToString(), null, null, null, null, null);
			return v;
		}
	}
}
