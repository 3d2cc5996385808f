/*
 * Holds one curve segment of one of five kinds behind a single object, and gathers such segments
 * into a list that maps to one XML element. Reading picks the kind from each child element's local
 * name. Every accessor forwards to the first non-null field in a fixed order: line string, arc,
 * arc string, circle by centre point, arc by centre point. When no field is set, the accessors
 * return null. Writing delegates to the chosen segment's own ToXmlElement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Localization;
using Temporal;

namespace App.Geometry {
	///<inheritdoc/>
	public class SegmentChoice : IXmlExportable {
		/// <summary>
		/// Each constructor sets only one of these five fields, but the public setters can set more
		/// than one.
		/// </summary>
		private Curve lineStringSegment;
		private ArcSegment arc;
		private ArcStringSegment arcString;
		private CircleByCenterPoint circleByCenterPoint;
		private ArcByCenterPointSegment arcByCenterPoint;
		///<inheritdoc/>
		public PositionList PosList {
			get {
				// The order of these checks decides which segment is used when more than one field
				// has been assigned through the setters.
				if (lineStringSegment != null) return lineStringSegment.PosList;
				if (arc != null) return arc.PosList;
				if (arcString != null) return arcString.PosList;
				if (circleByCenterPoint != null) return circleByCenterPoint.PosList;
				if (arcByCenterPoint != null) return arcByCenterPoint.PosList;
				return null;
			}
			set {
				// The setter follows the same order; when no segment is set, the value is dropped
				// without error.
				if (lineStringSegment != null) lineStringSegment.PosList = value;
				else if (arc != null) arc.PosList = value;
				else if (arcString != null) arcString.PosList = value;
				else {
					// The two centre-point kinds do not accept a new position list and throw
					// instead.
					if (circleByCenterPoint != null) throw new NotImplementedException(StringTable.CachedText493());
					if (arcByCenterPoint != null) throw new NotImplementedException(StringTable.CachedText494());
				}
			}
		}
		///<inheritdoc/>
		public PointList Coordinates {
			get {
				if (lineStringSegment != null) return lineStringSegment.Coordinates;
				if (arc != null) return arc.Coordinates;
				if (arcString != null) return arcString.Coordinates;
				if (circleByCenterPoint != null) return circleByCenterPoint.Coordinates;
				if (arcByCenterPoint != null) return arcByCenterPoint.Coordinates;

				return null;
			}
		}
		///<inheritdoc/>
		public PointList AllCoordinates {
			get {
				if (lineStringSegment != null) return lineStringSegment.AllCoordinates;
				if (arc != null) return arc.AllCoordinates;
				if (arcString != null) return arcString.AllCoordinates;
				if (circleByCenterPoint != null) return circleByCenterPoint.AllCoordinates;
				if (arcByCenterPoint != null) return arcByCenterPoint.AllCoordinates;

				return null;
			}
		}
		///<inheritdoc/>
		public Curve LineStringSegment {
			get => lineStringSegment;
			set => lineStringSegment = value;
		}
		///<inheritdoc/>
		public ArcSegment Arc {
			get => arc;
			set => arc = value;
		}

		/// <inheritdoc/>
		public ArcStringSegment ArcString {
			get => arcString;
			set => arcString = value;
		}

		/// <inheritdoc/>
		public CircleByCenterPoint CircleByCenterPoint {
			get => circleByCenterPoint;
			set => circleByCenterPoint = value;
		}

		/// <inheritdoc/>
		public ArcByCenterPointSegment ArcByCenterPoint {
			get => arcByCenterPoint;
			set => arcByCenterPoint = value;
		}

		/// <inheritdoc/>
		public Type SegmentGeometryType {
			// Reports the type of the segment that the getters would use, or null when none is
			// set.
			get {
				if (lineStringSegment != null) return typeof(Curve);
				if (arc != null) return typeof(ArcSegment);
				if (arcString != null) return typeof(ArcStringSegment);
				if (circleByCenterPoint != null) return typeof(CircleByCenterPoint);
				if (arcByCenterPoint != null) return typeof(ArcByCenterPointSegment);
				return null;
			}
		}

		/// <inheritdoc/>
		public SegmentChoice(PositionList poss) {
			// A bare position list gives a line string segment; the other kinds are set by their own constructors.
			lineStringSegment = new Curve(poss);
		}
		/// <inheritdoc/>
		public SegmentChoice(Curve lse) => lineStringSegment = lse;
		/// <inheritdoc/>
		public SegmentChoice(ArcSegment arc) => this.arc = arc;
		/// <inheritdoc/>
		public SegmentChoice(ArcStringSegment arc) => arcString = arc;
		/// <inheritdoc/>
		public SegmentChoice(LineString lineString) => lineStringSegment = new Curve(lineString);
		/// <inheritdoc/>
		public SegmentChoice(CircleByCenterPoint circle) => circleByCenterPoint = circle;
		/// <inheritdoc/>
		public SegmentChoice(XmlElement el) {
			// The local name alone picks the segment kind. An unknown name or a null element
			// leaves every field null, so PosList, Coordinates and ToXmlElement all return null.
			if (el != null) {
				string name = el.LocalName;
				if (name == StringTable.CachedText495())
					lineStringSegment = new Curve(el);
				else if (name == StringTable.CachedText496())
					arc = new ArcSegment(el);
				else if (name == StringTable.CachedText497())
					arcString = new ArcStringSegment(el);
				else if (name == StringTable.CachedText498())
					circleByCenterPoint = new CircleByCenterPoint(el);
				else if (name == StringTable.CachedText499())
					arcByCenterPoint = new ArcByCenterPointSegment(el);
			}
		}
		///<inheritdoc/>
		public override string ToString() => PosList.ToString();
		///<inheritdoc/>
		public XmlElement ToXmlElement(XmlDocument xd) {
			// Only the first set field is exported, in the same order as the getters.
			if (lineStringSegment != null) return lineStringSegment.ToXmlElement(xd);
			if (arc != null) return arc.ToXmlElement(xd);
			if (arcString != null) return arcString.ToXmlElement(xd);
			if (circleByCenterPoint != null) return circleByCenterPoint.ToXmlElement(xd);
			if (arcByCenterPoint != null) return arcByCenterPoint.ToXmlElement(xd);
			return null;
		}

	}
	/// <inheritdoc/>
	public class SegmentList : List<SegmentChoice>, IXmlExportable {
		/// <inheritdoc/>
		public SegmentList() : base() { }
		/// <inheritdoc/>
		public SegmentList(List<SegmentChoice> segments) : base() => AddRange(segments);
		/// <inheritdoc/>
		public SegmentList(List<LineString> lineStrings) : base() => AddRange(lineStrings.Select((l) => new SegmentChoice(l)));
		/// <inheritdoc/>
		public SegmentList(XmlElement el) : base() {
			if (el != null) {
				// Children with any other local name are skipped; accepted ones are matched by
				// name again inside SegmentChoice.
				foreach (XmlElement item in el.ChildNodes.OfType<XmlElement>()) {
					string name = item.LocalName;
					if (name == StringTable.CachedText496()
						|| name == StringTable.CachedText497()
						|| name == StringTable.CachedText495()
						|| name == StringTable.CachedText498()
						|| name == StringTable.CachedText499())
						Add(new SegmentChoice(item));
				}
			}
		}
		///<inheritdoc/>
		public XmlElement ToXmlElement(XmlDocument xd) {
			XmlElement el = xd.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText500(), StringTable.GetCachedText027());

			// Segments are written in list order as children of one wrapper element.
			foreach (SegmentChoice segment in this) el.AppendChild(segment.ToXmlElement(xd));

			return el;
		}
		///<inheritdoc/>
		public override string ToString() => String.Join(StringTable.CachedText501(), this.Select((t) => t.Coordinates?.ToString()));
	}
}
