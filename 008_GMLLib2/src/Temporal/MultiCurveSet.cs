/*
 * Groups curve members into one geometry whose coordinates, positions and bound are built by
 * walking the members in list order. Members come from a caller's list, from child elements with
 * one XML name, or from text parsed by WktCodec. Export renames the base element and appends each
 * member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using App.Geometry;
using App.Localization;

namespace Temporal {
	///<inheritdoc/>
	public class MultiCurveSet : Geometry2 {
		/// <summary>
		/// The constructor that takes a list replaces this with the caller's list rather than
		/// copying it, so later changes on either side are shared.
		/// </summary>
		private readonly List<CurveMember> curveMembers = new List<CurveMember>();
		///<inheritdoc/>
		public override PointList Coordinates {
			get {
				PointList sd = new PointList();
				if (curveMembers != null && curveMembers.Count > 0)
					foreach (CurveMember lse in curveMembers)
						sd.AddRange(lse.Coordinates);

				return sd;
			}
		}
		///<inheritdoc/>
		public override PointList AllCoordinates {
			get {
				PointList sd = new PointList();
				if (curveMembers != null && curveMembers.Count > 0)
					foreach (CurveMember lse in curveMembers)
						sd.AddRange(lse.AllCoordinates);

				return sd;
			}
		}
		///<inheritdoc/>
		public override Envelope Bound {
			get {
				double xmin = Double.MaxValue, ymin = Double.MaxValue;
				double xmax = Double.MinValue, ymax = Double.MinValue;

				// Folds the members' bounds into one min/max box, skipping members that have no
				// bound. Example: (0,0)-(2,1) and (1,-1)-(3,2) give (0,-1)-(3,2). With no member
				// bound, the start values remain: lower corner at Double.MaxValue and upper corner
				// at Double.MinValue.
				foreach (CurveMember lse in curveMembers)
					if (lse.Bound != null) {
						xmin = Math.Min(xmin, lse.Bound.LowerCorner.X);
						ymin = Math.Min(ymin, lse.Bound.LowerCorner.Y);
						xmax = Math.Max(xmax, lse.Bound.UpperCorner.X);
						ymax = Math.Max(ymax, lse.Bound.UpperCorner.Y);
					}

				return new Envelope(new App.Geometry.Position(xmin, ymin), new App.Geometry.Position(xmax, ymax));
			}
		}
		///<inheritdoc/>
		public List<CurveMember> CurveMembers => curveMembers;
		///<inheritdoc/>
		public PositionList PosList {
			get {
				PositionList poss = new PositionList();
				foreach (CurveMember lse in curveMembers) poss.AddRange(lse.PosList);
				return poss;
			}
			// Positions can only be read here; every assignment throws.
			set => throw new Exception(StringTable.CachedText578());
		}

		/// <inheritdoc/>
		public MultiCurveSet(List<CurveMember> curves, string id = null, string uuid = null, int? srsDimension = null) : base(id, uuid, srsDimension) {
			if (curves != null) curveMembers = curves;
			else curveMembers = new List<CurveMember>();
		}
		/// <inheritdoc/>
		public MultiCurveSet(XmlElement el) : base(el) {
			if (el != null) {
				foreach (XmlElement item in el.ChildNodes.OfType<XmlElement>()) {
					if (item.LocalName == StringTable.CachedText579())
						curveMembers.Add(new CurveMember(item));
				}
			}
		}
		///<inheritdoc/>
		public MultiCurveSet(string crd) : base() => LoadFromString(crd);
		///<inheritdoc/>
		public override void LoadFromString(string crd) {
			// Clear acts on whatever list the field holds, including one passed to the
			// constructor; the parsed members then replace its contents.
			curveMembers.Clear();
			curveMembers.AddRange(WktCodec.ParseMultiCurveSet(crd).CurveMembers);
		}
		///<inheritdoc/>
		public override XmlElement ToXmlElement(XmlDocument xd) {
			XmlElement el = base.ToXmlElement(xd);

			el = (XmlElement)GmlXmlExtensions.RenameElement(el, StringTable.CachedText580(), StringTable.GetCachedText027());
			if (curveMembers.Count > 0) {
				foreach (CurveMember lsm in curveMembers) el.AppendChild(lsm.ToXmlElement(xd));
			}
			return el;
		}

	}
}
