/*
 * Represents one polygon patch as an exterior ring plus any number of interior rings. Coordinates
 * list the exterior's points first and then each interior's in order, while the bound comes from
 * the exterior positions only. Rings are set from ring objects, from child elements, or by parsing
 * text through WktCodec into a temporary patch whose rings are copied over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal {
	///<inheritdoc/>
	public class PolygonPatch : IPatch {
		private ExteriorRing exteriorRing;
		///<inheritdoc/>
		public override PointList Coordinates {
			get {
				PointList sd = new PointList();

				if (exteriorRing != null) sd.AddRange(exteriorRing.Coordinates);
				if (interiorRings != null && interiorRings.Count > 0) {
					foreach (InteriorRing item in interiorRings) sd.AddRange(item.Coordinates);
				}

				return sd;
			}
		}
		///<inheritdoc/>
		public override PointList AllCoordinates {
			get {
				PointList sd = new PointList();

				if (exteriorRing != null) sd.AddRange(exteriorRing.AllCoordinates);
				if (interiorRings != null && interiorRings.Count > 0) {
					foreach (InteriorRing item in interiorRings) sd.AddRange(item.AllCoordinates);
				}

				return sd;
			}
		}
		///<inheritdoc/>
		public override Envelope Bound {
			get {
				double xmin = Double.MaxValue, ymin = Double.MaxValue;
				double xmax = Double.MinValue, ymax = Double.MinValue;

				// Only exterior positions count. Example: exterior (0,0),(4,0),(4,3),(0,0) gives
				// the envelope (0,0)-(4,3); an empty ring leaves the lower corner at
				// Double.MaxValue and the upper corner at Double.MinValue.
				foreach (App.Geometry.Position item in exteriorRing.PosList) {
					xmin = Math.Min(xmin, item.X);
					ymin = Math.Min(ymin, item.Y);
					xmax = Math.Max(xmax, item.X);
					ymax = Math.Max(ymax, item.Y);
				}

				return new Envelope(new App.Geometry.Position(xmin, ymin), new App.Geometry.Position(xmax, ymax));
			}
		}
		///<inheritdoc/>
		public ExteriorRing Exterior {
			get => exteriorRing;
			set => exteriorRing = value;
		}
		///<inheritdoc/>
		public List<InteriorRing> Interiors => interiorRings;
		/// <summary>
		/// Field initializers run before any constructor body, so this list exists even when
		/// LoadFromString is called from a constructor.
		/// </summary>
		private readonly List<InteriorRing> interiorRings = new List<InteriorRing>();

		/// <inheritdoc/>
		public PolygonPatch(ExteriorRing exterior, List<InteriorRing> interiors = null, string id = null, string uuid = null, int? srsDimension = null) : base(id, uuid, srsDimension) {
			exteriorRing = exterior;
			if (interiors != null) interiorRings.AddRange(interiors);
		}
		/// <inheritdoc/>
		public PolygonPatch(LinearRing exterior, List<LinearRing> interiors = null, string id = null, string uuid = null, int? srsDimension = null) : base(id, uuid, srsDimension) {
			// Only the exterior ring receives the patch's id, uuid and srsDimension; interior
			// rings are wrapped without them.
			exteriorRing = new ExteriorRing(exterior, id, uuid, srsDimension);
			if (interiors != null) {
				foreach (LinearRing item in interiors) interiorRings.Add(new InteriorRing(item));
			}
		}
		/// <inheritdoc/>
		public PolygonPatch(XmlElement el) : base(el) {
			if (el != null) {
				foreach (XmlElement item in el.ChildNodes.OfType<XmlElement>()) {
					if (item.LocalName == StringTable.CachedText594())
						exteriorRing = new ExteriorRing(item);
					else if (item.LocalName == StringTable.CachedText595())
						interiorRings.Add(new InteriorRing(item));
				}
			}
		}
		/// <inheritdoc/>
		public PolygonPatch(string crd) : base() => LoadFromString(crd);
		///<inheritdoc/>
		public override void LoadFromString(string crd) {
			PolygonPatch res = WktCodec.ParsePolygonPatch(crd);

			exteriorRing = res.exteriorRing;
			// Interior rings are replaced, not merged, so earlier rings are dropped.
			interiorRings.Clear();
			interiorRings.AddRange(res.interiorRings);
		}
		///<inheritdoc/>
		public override XmlElement ToXmlElement(XmlDocument xd) {
			XmlElement el = base.ToXmlElement(xd);

			el = (XmlElement)GmlXmlExtensions.RenameElement(el, StringTable.CachedText596(), StringTable.GetCachedText027());
			if (exteriorRing != null) el.AppendChild(exteriorRing.ToXmlElement(xd));
			// The exterior is written before the interiors, which keep their list order.
			foreach (InteriorRing item in interiorRings) el.AppendChild(item.ToXmlElement(xd));

			return el;
		}
	}
}
