using System.Globalization;
using System.Xml;
using App.Localization;

namespace App.Geometry
{
    /// <summary>
    /// A coordinate pair. Two points are equal when both coordinates are equal.
    /// </summary>
    public class Point
    {
        private double x;
        private double y;

        public double X { get => x; set => x = value; }

        public double Y { get => y; set => y = value; }

        public Point(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// The first pair of the element's text, read as the coordinate lists are read; 0,0 when
        /// the text holds none.
        /// </summary>
        public Point(XmlElement element)
        {
            PointList points = new PointList(element);
            if (points.Count > 0)
            {
                x = points[0].X;
                y = points[0].Y;
            }
        }

        public override bool Equals(object obj) => obj is Point point && point.x == x && point.y == y;

        public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode();

        /// <summary>
        /// Both coordinates in the invariant culture, joined by the sequence separator of the
        /// coordinate lists.
        /// </summary>
        public override string ToString() => x.ToString(CultureInfo.InvariantCulture) + StringTable.GetCachedText321() + y.ToString(CultureInfo.InvariantCulture);
    }
}
