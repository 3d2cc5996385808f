/*
 * Models a fence object as one curve geometry plus an optional fence kind. It is built either from
 * explicit values or from the child elements of an XML element, and ToXmlElement writes it back.
 * KodKarto turns the kind into a map code. Validation adds nothing beyond the base object's
 * entries.
 */
namespace GMLLib2.BDOT500 {
	using System;
	using System.Xml;
	using System.Linq;
	using System.Collections.Generic;
	using App.Geometry;
	using Temporal;

	public class OT_Ogrodzenia : OT_ObiektBDOT500, IMapFeature {
		private CurveGeometry geometria;
		private OT_RodzajOgrodzenia? rodzajOgrodzenia;

		public override string NazwaKlasy => OT_BDOT500_Template.KlasaOgrodzenia;

		public GML.Geometry.KodKarto? KodKarto {
			get {
				// A null kind, or a kind with no case below, yields null; for example, Gate gives
				// OTOB.
				if (this.rodzajOgrodzenia != null)
					switch (this.rodzajOgrodzenia) {
						case OT_RodzajOgrodzenia.PermanentFence:
							return GML.Geometry.KodKarto.OTOO;
						case OT_RodzajOgrodzenia.Gate:
							return GML.Geometry.KodKarto.OTOB;
						case OT_RodzajOgrodzenia.Wicket:
							return GML.Geometry.KodKarto.OTOF;
					}
				return null;
			}
		}
		public Geometry2 Geometry {
			get { return (Geometry2)geometria; }
			// The setter casts the incoming Geometry2 to CurveGeometry, so a value the cast cannot
			// convert fails here instead of being stored.
			set { geometria = (CurveGeometry)value; }
		}
		public GeometryCollection GeometryCollection {
			get {
				var r = new GeometryCollection();
				// A null geometry gives an empty collection rather than one holding null.
				if (geometria != null) r.Add((Geometry2)geometria);
				return r;
			}
		}

		public string Label {
			get {
				return null;
			}
		}

		public CurveGeometry Geometria {
			get { return geometria; }
			set { geometria = value; }
		}
		public OT_RodzajOgrodzenia? RodzajOgrodzenia {
			get { return rodzajOgrodzenia; }
			set { rodzajOgrodzenia = value; }
		}

		public OT_Ogrodzenia(OT_IdentyfikatorIIP IIP, DateTime? poczatekWersjiObiektu, DateTime? koniecWersjiObiektu, OT_Zrodlo? zrodloDanychGeometria, CurveGeometry geometria, OT_RodzajOgrodzenia? rodzajOgrodzenia, DateTime? poczatekIstnieniaObiektu = null, DateTime? koniecIstnieniaObiektu = null, DateTime? poczatekGeometriiObiektu = null, string lokalnyID = null, string przestrzenNazw = null) :
			base(IIP, poczatekWersjiObiektu, koniecWersjiObiektu, zrodloDanychGeometria, poczatekIstnieniaObiektu, koniecIstnieniaObiektu, poczatekGeometriiObiektu, lokalnyID, przestrzenNazw) {
			this.geometria = geometria;
			this.rodzajOgrodzenia = rodzajOgrodzenia;
		}

		public OT_Ogrodzenia(XmlElement element) :
			base(element) {
			// With a null element the base constructor still runs and both fields keep their
			// defaults. Child names matching neither case are ignored, and a repeated one
			// overwrites the earlier value.
			if (element != null)
				foreach (var elem in element.ChildNodes.OfType<XmlElement>())
					switch (elem.LocalName) {
						case OT_BDOT500_Template.AtrybutObiektuGeometria:
							// The geometry comes from the first child node of the attribute
							// element, not from the attribute element itself.
							this.geometria = CurveGeometry.FromXmlElement((XmlElement)elem.FirstChild);
							break;
						case OT_BDOT500_Template.AtrybutObiektuRodzajOgrodzenia:
							this.rodzajOgrodzenia = GmlXmlExtensions.ParseEnumValue<OT_RodzajOgrodzenia>(elem);
							break;
					}
		}

		public override IEnumerable<ValidationError> GetEntries() {
			foreach (var a in base.GetEntries())
				yield return a.WithSource(this);
		}

		public override XmlElement ToXmlElement(XmlDocument doc) {
			var v = base.ToXmlElement(doc);
			// Takes the first element with this tag from the base output. Later appends go to the
			// element RenameElement returns, not to the one found here.
			var obj = (XmlElement)v.GetElementsByTagName(GML.GML.IDprmztXML)[0];
			obj = (XmlElement)GmlXmlExtensions.RenameElement(obj, OT_BDOT500_Template.ElementOgrodzenia, GML.GML.xmlns);
			GmlXmlExtensions.AppendGmlElement(obj, GML.GML.ns_gml + OT_BDOT500_Template.AtrybutObiektuGeometria, geometria, null, null, null, null, null);
			// The kind is written as its enum member name, e.g. "Wicket", or passed as null when
			// unset.
			GmlXmlExtensions.AppendGmlElement(obj, OT_BDOT500_Template.ElementRodzajOgrodzenia, rodzajOgrodzenia?.ToString(), null, null, null, null, null);
			return v;
		}
	}
}
