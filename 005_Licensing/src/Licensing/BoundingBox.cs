/*
 * An axis-aligned rectangle held as a Min and a Max corner, with exact comparison, strict
 * containment operators and a space-separated text form read by Parse and written by ToString.
 */
namespace Licensing
{
	using System;
	using System.CodeDom;
	using System.Linq.Expressions;
	using Localization;

	public class BoundingBox
	{
		private const char ca = ' ';

		public Point Min;

		public Point Max;

		/// <summary>
		/// Compares all four coordinates exactly; a null operand throws because its corners are
		/// read directly.
		/// </summary>
		public static bool operator == (BoundingBox e, BoundingBox T)
		{
			return e.Min.X == T.Min.X && e.Min.Y == T.Min.Y && e.Max.X == T.Max.X && e.Max.Y == T.Max.Y;
		}

		public static bool operator != (BoundingBox e, BoundingBox T)
		{
			return !(e == T);
		}

		/// <summary>
		/// True only when e strictly encloses T, e.g. (0,0,10,10) &gt; (1,1,9,9) but not
		/// (0,0,10,10) &gt; (0,1,9,9).
		/// </summary>
		public static bool operator >(BoundingBox e, BoundingBox T)
		{
			return e.Min.X < T.Min.X && e.Min.Y < T.Min.Y && e.Max.X > T.Max.X && e.Max.Y > T.Max.Y;
		}

		public static bool operator < (BoundingBox e, BoundingBox T)
		{
			return !(e > T);
		}

		public static bool operator >=(BoundingBox e, BoundingBox T)
		{
			return e > T || e == T;
		}

		public static bool operator <= (BoundingBox e, BoundingBox T)
		{
			return e < T || e == T;
		}


		/// <summary>
		/// Wartości domyślne
		/// </summary>
		public BoundingBox() { }

		public BoundingBox(Point min, Point max)
		{
			this.Min = min;
			this.Max = max;
		}

		/// <summary>
		/// Min and Max are fields of a struct type, so their coordinates can be set in place.
		/// </summary>
		public BoundingBox(double ws1, double ws2, double ws3, double ws4)
		{
			this.Min.X = ws1;
			this.Min.Y = ws2;
			this.Max.X = ws3;
			this.Max.Y = ws4;
		}

		public bool IsSameAs(BoundingBox T)
		{
			return this == T;
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static BoundingBox Parse(string text)
		{
			// Needs at least four numbers; repeated spaces are skipped and double.Parse uses the
			// current culture.
			string[] p = text.Split(new[] { ca }, StringSplitOptions.RemoveEmptyEntries);
			return new BoundingBox(double.Parse(p[0]), double.Parse(p[1]), double.Parse(p[2]), double.Parse(p[3]));
		}

		public override string ToString()
		{
			return string.Format(StringTable.Text39(), Min.X, ca, Min.Y, ca, Max.X, ca, Max.Y);
		}
	}
}
