/*
 * A mutable pair of double coordinates used for BoundingBox corners.
 */
namespace Licensing
{
	public struct Point
	{
		public double X;

		public double Y;
	} 
}
