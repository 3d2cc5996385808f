using System;
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using SharpMap.Data;

namespace App.DataBrowser
{
	/// <summary>
	/// Meeting at which a boundary is determined: team, place, date, the surveyor and the point on
	/// the map where it is held. Id keys the meeting on the map; Uid is built from team and date.
	/// </summary>
	internal partial class MeetingRecord
	{
		internal string Id { get; } = Guid.NewGuid().ToString();
		internal string Zespol { get; set; }
		internal string Miejsce { get; set; }
		internal DateTime Termin { get; set; } = DateTime.Today;
		internal string GeodetaUprawniony { get; set; }
		internal SurveyAppointment Punkt { get; set; }

		internal string Uid => CreateId(Zespol, Termin);

		/// <summary>
		/// The point in WGS84 degrees, latitude first; null without a point.
		/// </summary>
		internal string PunktWspWgs
		{
			get
			{
				if (Punkt == null) return null;
				Coordinate wgs = SpatialReferences.TransformCoordinate(Punkt.Coordinate, Punkt.Srid, 4326);
				return wgs == null ? null : FormattableString.Invariant($"{wgs.Y:F6} {wgs.X:F6}");
			}
		}

		internal static string CreateId(string zespol, DateTime termin) => FormattableString.Invariant($"{zespol}_{termin:yyyy-MM-dd}");

		public override string ToString() => FormattableString.Invariant($"{Zespol} {Termin:yyyy-MM-dd HH:mm} {Miejsce}");
	}

	/// <summary>
	/// The boundary-meeting layer of the window: one row per meeting, whose geometry carries the
	/// meeting in its UserData. DictGeom finds a meeting's row by the meeting's Id.
	/// </summary>
	internal class MeetingLayer
	{
		private readonly RenderOptions owner;
		internal readonly FeatureDataTable Table = new FeatureDataTable();
		internal readonly Dictionary<string, FeatureDataRow> DictGeom = new Dictionary<string, FeatureDataRow>();

		/// <summary>
		/// The meeting dialog a point picked on the map is handed to.
		/// </summary>
		internal AppointmentForm ZmianaUstalenGranic;

		internal MeetingLayer(RenderOptions owner) => this.owner = owner;

		internal IEnumerable<MeetingRecord> Meetings => DictGeom.Values.Select(r => r.Geometry?.UserData).OfType<MeetingRecord>();

		/// <summary>
		/// Puts the meetings on the layer, each at its point (an empty geometry without one).
		/// </summary>
		internal void Add(MeetingRecord[] meetings, bool refresh)
		{
			foreach (MeetingRecord meeting in meetings)
			{
				FeatureDataRow row = Table.NewRow();
				row.Geometry = ToGeometry(meeting);
				Table.Rows.Add(row);
				DictGeom[meeting.Id] = row;
			}
			if (refresh) owner.MapBox.Refresh();
		}

		/// <summary>
		/// The row now stands for the given meeting.
		/// </summary>
		internal void Replace(FeatureDataRow row, MeetingRecord meeting)
		{
			row.Geometry.UserData = meeting;
			DictGeom[meeting.Id] = row;
		}

		/// <summary>
		/// Puts a saved geometry back in place of the one the map is editing.
		/// </summary>
		internal void RestoreGeometry(NetTopologySuite.Geometries.Geometry geometry)
		{
			FeatureDataRow row = Table.FindRowByUserData(m => ReferenceEquals(DictGeom.TryGetValue(((MeetingRecord)m).Id, out FeatureDataRow r) ? r.Geometry : null, owner.MapBox.editGeometry));
			if (row == null) return;
			geometry.UserData = row.Geometry.UserData;
			row.Geometry = geometry;
			owner.MapBox.editGeometry = geometry;
		}

		internal void DeletePoint(MeetingRecord meeting) => SetPoint(meeting, null);

		internal void SetPoint(MeetingRecord meeting, SurveyAppointment point)
		{
			meeting.Punkt = point;
			if (DictGeom.TryGetValue(meeting.Id, out FeatureDataRow row) && row.Geometry is Point)
				row.Geometry = ToGeometry(meeting);
		}

		private static NetTopologySuite.Geometries.Geometry ToGeometry(MeetingRecord meeting)
		{
			NetTopologySuite.Geometries.Geometry geometry = meeting.Punkt != null ? (NetTopologySuite.Geometries.Geometry)new Point(meeting.Punkt.Coordinate) : GeometryCollection.Empty.Copy();
			geometry.UserData = meeting;
			return geometry;
		}
	}
}

namespace App.DataBrowser
{
	/// <summary>
	/// The place of a boundary meeting picked on the map: a coordinate in the map's system.
	/// </summary>
	internal class SurveyAppointment
	{
		internal Coordinate Coordinate;
		internal int Srid;

		internal SurveyAppointment(Coordinate coordinate, int srid)
		{
			Coordinate = coordinate;
			Srid = srid;
		}
	}
}
