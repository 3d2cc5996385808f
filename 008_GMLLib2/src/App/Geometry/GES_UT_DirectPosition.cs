/*
 * Wraps a Point as a position that can be compared, hashed and written to XML, and keeps a list of
 * such positions that reads from and writes to a single XML element. Reading checks the element
 * name, then hands parsing to Point or PointList. Writing goes through each Point's ToString, so
 * the text format is whatever Point produces. Equality and hashing both defer to the wrapped
 * Point, so they stay consistent with each other.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using App.Localization;

namespace App.Geometry {
	///<inheritdoc/>
	public class Position : IXmlExportable {
		private Point directPosition;
		///<inheritdoc/>
		public Point DirectPosition {
			get => directPosition;
			set => directPosition = value;
		}
		///<inheritdoc/>
		public double X {
			get => directPosition.X;
			set => directPosition.X = value;
		}
		///<inheritdoc/>
		public double Y {
			get => directPosition.Y;
			set => directPosition.Y = value;
		}

		/// <inheritdoc/>
		public Position(Point pos) => directPosition = pos;
		/// <inheritdoc/>
		public Position(double _x, double _y) => directPosition = new Point(_x, _y);
		/// <inheritdoc/>
		public Position(XmlElement el) {
			// A null element, or a local name outside the five accepted ones, leaves
			// directPosition at its default value and raises no exception.
			if (el != null) {
				string name = el.LocalName;
				if (name != StringTable.CachedText488()
					&& name != StringTable.CachedText489()
					&& name != StringTable.GetCachedText379()
					&& name != StringTable.CachedText490()
					&& name != StringTable.CachedText491())
					return;
				directPosition = new Point(el);
			}
		}
		///<inheritdoc/>
		public override String ToString() => directPosition.ToString();
		///<inheritdoc/>
		public override bool Equals(object obj) {
			Position pos = obj as Position;

			// Anything that is not a Position, including null, falls back to object reference
			// equality, which gives false here.
			return pos != null ? IsEqual(pos) : base.Equals(obj);
		}
		private bool IsEqual(Position pos) => directPosition.Equals(pos.DirectPosition);
		///<inheritdoc/>
		public override int GetHashCode() => EqualityComparer<Point>.Default.GetHashCode(directPosition);
		///<inheritdoc/>
		public XmlElement ToXmlElement(XmlDocument xd) {
			XmlElement el = xd.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText491(), StringTable.GetCachedText027());

			el.InnerText = ToString();

			return el;
		}
	}
	/// <inheritdoc/>
	public class PositionList : List<Position>, IXmlExportable {
		/// <inheritdoc/>
		public PointList DirectPositionList {
			get {
				PointList dpl = new PointList();
				// A fresh PointList is built on each read, so adding to or removing from it does
				// not change this list.
				foreach (Position pos in this) dpl.Add(pos.DirectPosition);
				return dpl;
			}
		}
		/// <inheritdoc/>
		public PositionList() : base() { }
		/// <inheritdoc/>
		public PositionList(List<Position> poss) : base() => AddRange(poss);
		/// <inheritdoc/>
		public PositionList(XmlElement el) : base() {
			if (el != null) {
				string name = el.LocalName;
				if (name != StringTable.CachedText492() && name != StringTable.GetCachedText379()) return;
				PointList poss = new PointList(el);
				foreach (Point pos in poss) Add(new Position(pos));
			}
		}
		/// <inheritdoc/>
		public XmlElement ToXmlElement(XmlDocument xd) {
			XmlElement el = xd.CreateElement(StringTable.GetCachedText026(), StringTable.CachedText492(), StringTable.GetCachedText027());

			// Each position's text is followed by the separator, and Trim then drops leading and
			// trailing whitespace from the joined text.
			foreach (Position pos in this) el.InnerText += pos.ToString() + StringTable.GetCachedText321();
			el.InnerText = el.InnerText.Trim();

			return el;
		}
		///<inheritdoc/>
		public override string ToString() => string.Join(StringTable.GetCachedText321(), this);
	}
}
