namespace App.DataBrowser
{
	/// <summary>
	/// Sketch of a boundary determination; segments list the sketches they appear on by number.
	/// </summary>
	internal partial class SketchRecord
	{
		internal int Nr;
	}

	/// <summary>
	/// Meeting at which a boundary is determined; segments show it by its text.
	/// </summary>
	internal partial class MeetingRecord
	{
	}
}

namespace App.DataBrowser
{
	/// <summary>
	/// Boundary line segment between two boundary points.
	/// </summary>
	internal partial class LineSegment
	{
	}
}
