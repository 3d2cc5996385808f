/*
 * Lets a surface member act as a PolygonSurface by holding either a Polygon or a PolyhedralSurface
 * and forwarding bounds, rings and coordinates to it. The polygon takes priority when both are
 * set. When neither is set, the getters return null and the Exterior setter does nothing. Parsing
 * text through WktCodec always fills the polygon field and leaves any patch surface untouched. A
 * companion list collects Polygon and PolyhedralSurface items from the children of one XML element
 * and writes them back under a wrapper element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal {
	///<inheritdoc/>
	public class SurfaceMember : PolygonSurface {
		protected Polygon polygonSurface;
		protected PolyhedralSurface patchSurface;
		///<inheritdoc/>
		public override Envelope Bound {
			get {
				if (polygonSurface != null) return polygonSurface.Bound;
				if (patchSurface != null) return patchSurface.Bound;

				return null;
			}
		}
		///<inheritdoc/>
		public override ExteriorRing Exterior {
			get {
				if (polygonSurface != null) return polygonSurface.Exterior;
				if (patchSurface != null) return patchSurface.Exterior;

				return null;
			}
			set {
				if (polygonSurface != null) polygonSurface.Exterior = value;
				else if (patchSurface != null) patchSurface.Exterior = value;
			}
		}
		///<inheritdoc/>
		public override List<InteriorRing> Interiors {
			get {
				if (polygonSurface != null) return polygonSurface.Interiors;
				if (patchSurface != null) return patchSurface.Interiors;

				return null;
			}
		}

		///<inheritdoc/>
		public override PointList Coordinates {
			get {
				if (polygonSurface != null) return polygonSurface.Coordinates;
				else if (patchSurface != null) return patchSurface.Coordinates;

				return null;
			}
		}
		///<inheritdoc/>
		public override PointList AllCoordinates {
			get {
				if (polygonSurface != null) return polygonSurface.AllCoordinates;
				else if (patchSurface != null) return patchSurface.AllCoordinates;

				return null;
			}
		}

		///<inheritdoc/>
		public SurfaceMember(string crd) : base() => LoadFromString(crd);
		/// <inheritdoc/>
		public SurfaceMember(PolygonSurface crv, string id = null, string uuid = null, int? srsDimension = null) : base(id, uuid, srsDimension) {
			// PolyhedralSurface is tested first; any other PolygonSurface subtype leaves both
			// fields null.
			if (crv is PolyhedralSurface lse) patchSurface = lse;
			else if (crv is Polygon crsm) polygonSurface = crsm;
		}
		/// <inheritdoc/>
		public SurfaceMember(XmlElement el) : base(el) {
			if (el != null) {
				foreach (XmlElement item in el.ChildNodes.OfType<XmlElement>()) {
					// If both kinds of child appear, both fields are filled and the polygon wins
					// in every getter and in export; when one kind repeats, the last one is kept.
					if (item.LocalName == StringTable.CachedText502())
						polygonSurface = new Polygon(item);
					else if (item.LocalName == StringTable.CachedText503())
						patchSurface = new PolyhedralSurface(item);
				}
			}
		}
		///<inheritdoc/>
		public override void LoadFromString(string crd) => polygonSurface = WktCodec.ParsePolygon(crd);

		///<inheritdoc/>
		public override XmlElement ToXmlElement(XmlDocument xd) {
			XmlElement el = base.ToXmlElement(xd);

			// The base element is renamed before the inner surface is appended, and only one inner
			// surface is written.
			el = (XmlElement)GmlXmlExtensions.RenameElement(el, StringTable.CachedText708(), StringTable.GetCachedText027());
			if (polygonSurface != null) el.AppendChild(polygonSurface.ToXmlElement(xd));
			else if (patchSurface != null) el.AppendChild(patchSurface.ToXmlElement(xd));

			return el;
		}
	}
}

namespace App.Geometry {
	///<inheritdoc/>
	public class SurfaceList : List<global::Temporal.PolygonSurface>, IXmlExportable {
		/// <inheritdoc/>
		public SurfaceList() : base() { }
		/// <inheritdoc/>
		public SurfaceList(List<global::Temporal.SurfaceMember> crvs) : base() => AddRange(crvs);
		/// <inheritdoc/>
		public SurfaceList(XmlElement el) : base() {
			if (el != null) {
				foreach (XmlElement item in el.ChildNodes.OfType<XmlElement>()) {
					// Children are added directly as Polygon or PolyhedralSurface, not wrapped in
					// SurfaceMember; other names are skipped.
					if (item.LocalName == StringTable.CachedText502())
						Add(new global::Temporal.Polygon(item));
					else if (item.LocalName == StringTable.CachedText503())
						Add(new global::Temporal.PolyhedralSurface(item));
				}
			}
		}
		///<inheritdoc/>
		public XmlElement ToXmlElement(XmlDocument xd) {
			XmlElement el = xd.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText504(), StringTable.GetCachedText027());

			foreach (global::Temporal.PolygonSurface item in this) el.AppendChild(item.ToXmlElement(xd));

			return el;
		}
	}
}
