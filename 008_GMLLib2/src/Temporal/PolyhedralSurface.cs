/*
 * Models a surface made of patches held in a PrimitiveCollection, where only PolygonPatch items
 * are handled: the coordinate and bound getters throw NotImplementedException on any other patch
 * type. Exterior and Interiors work only when the collection holds exactly one PolygonPatch.
 * Patches come from a caller's collection, a single patch, one XML child element, or text parsed
 * into a PolygonPatch. Parsing text appends that patch rather than replacing the set, so each call
 * adds one more. Export appends the collection's own element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal {
	///<inheritdoc/>
	public class PolyhedralSurface : PolygonSurface {
		private PrimitiveCollection patches = new PrimitiveCollection();
		///<inheritdoc/>
		public PrimitiveCollection Patches {
			get => patches;
			set => patches = value;
		}
		///<inheritdoc/>
		public override ExteriorRing Exterior {
			get {
				// Any count other than one, including zero, throws, as does a single patch that is
				// not a PolygonPatch.
				if (patches.Count == 1) {
					if (patches[0] is PolygonPatch poly) return poly.Exterior;
					throw new NotImplementedException(StringTable.CachedText704());
				}
				throw new NotImplementedException(StringTable.CachedText704());
			}
			// Every assignment throws, whatever the patch count.
			set => throw new Exception(StringTable.CachedText705());
		}
		///<inheritdoc/>
		public override List<InteriorRing> Interiors {
			get {
				if (patches.Count == 1) {
					if (patches[0] is PolygonPatch poly) return poly.Interiors;
					throw new NotImplementedException(StringTable.CachedText706());
				}
				throw new NotImplementedException(StringTable.CachedText704());
			}
		}
		///<inheritdoc/>
		public override PointList Coordinates {
			get {
				PointList sd = new PointList();
				foreach (IPatch item in patches) {
					if (item is PolygonPatch poly) {
						if (poly.Exterior != null) sd.AddRange(poly.Exterior.Coordinates);
						// Within each patch, exterior coordinates come before the interiors'.
						if (poly.Interiors != null && poly.Interiors.Count > 0) foreach (AbstractRing int_item in poly.Interiors) sd.AddRange(int_item.Coordinates);
					}
					else throw new NotImplementedException(StringTable.CachedText707());
				}
				return sd;
			}
		}
		///<inheritdoc/>
		public override PointList AllCoordinates {
			get {
				PointList sd = new PointList();
				foreach (IPatch item in patches) {
					if (item is PolygonPatch poly) {
						if (poly.Exterior != null) sd.AddRange(poly.Exterior.AllCoordinates);
						if (poly.Interiors != null && poly.Interiors.Count > 0) foreach (AbstractRing int_item in poly.Interiors) sd.AddRange(int_item.AllCoordinates);
					}
					else throw new NotImplementedException(StringTable.CachedText707());
				}
				return sd;
			}
		}
		///<inheritdoc/>
		public override Envelope Bound {
			get {
				double xmin = Double.MaxValue, ymin = Double.MaxValue;
				double xmax = Double.MinValue, ymax = Double.MinValue;

				// Spans the exterior positions of every PolygonPatch; patches without an exterior
				// add nothing. Example: exteriors spanning (0,0)-(1,1) and (2,-1)-(3,0) give
				// (0,-1)-(3,1).
				foreach (IPatch item in patches) {
					if (item is PolygonPatch poly) {
						if (poly.Exterior != null) {
							foreach (App.Geometry.Position pos in poly.Exterior.PosList) {
								xmin = Math.Min(xmin, pos.X);
								ymin = Math.Min(ymin, pos.Y);
								xmax = Math.Max(xmax, pos.X);
								ymax = Math.Max(ymax, pos.Y);
							}
						}
					}
					else throw new NotImplementedException(StringTable.CachedText707());
				}
				// The empty check comes after the loop, which does nothing when there are no
				// patches. Patches that exist but have no exterior still produce an envelope built
				// from the start values.
				if (patches.Count == 0) return null;
				return new Envelope(new App.Geometry.Position(xmin, ymin), new App.Geometry.Position(xmax, ymax));
			}
		}

		/// <inheritdoc/>
		public PolyhedralSurface(PrimitiveCollection patches, string id = null, string uuid = null, int? srsDimension = null) : base(id, uuid, srsDimension) => this.patches = patches;
		/// <inheritdoc/>
		public PolyhedralSurface(PolygonPatch patch, string id = null, string uuid = null, int? srsDimension = null) : base(id, uuid, srsDimension) => patches.Add(patch);
		/// <inheritdoc/>
		public PolyhedralSurface(XmlElement el) : base(el) {
			if (el != null) {
				foreach (XmlElement item in el.ChildNodes.OfType<XmlElement>()) {
					// A repeated child of this name replaces the collection, so the last one wins.
					if (item.LocalName == StringTable.CachedText487())
						Patches = new PrimitiveCollection(item);
				}
			}
		}
		///<inheritdoc/>
		public PolyhedralSurface(string crd) : base() => LoadFromString(crd);
		///<inheritdoc/>
		public override void LoadFromString(string crd) => patches.Add(WktCodec.ParsePolygonPatch(crd));
		///<inheritdoc/>
		public override XmlElement ToXmlElement(XmlDocument xd) {
			XmlElement el = base.ToXmlElement(xd);

			el = (XmlElement)GmlXmlExtensions.RenameElement(el, StringTable.CachedText587(), StringTable.GetCachedText027());

			if (patches != null) el.AppendChild(patches.ToXmlElement(xd));

			return el;
		}
	}
}
