// Stand-in for SharpMap (not served by any registry), written from the program's callers:
// the view parameters a map is drawn with. No rendering engine; only the conversion from
// world coordinates to image pixels and the map scale, worked out from a centre, a zoom
// (the width of the view in world units, metres) and the image size.
using System.Drawing;
using NetTopologySuite.Geometries;

namespace SharpMap
{
    public class MapViewport
    {
        public MapViewport(Coordinate center, double zoom, Size size)
        {
            Center = center;
            Zoom = zoom;
            Size = size;
        }

        /// <summary>World coordinate shown in the middle of the image.</summary>
        public Coordinate Center { get; }

        /// <summary>Width of the view in world units.</summary>
        public double Zoom { get; }

        /// <summary>Image size in pixels.</summary>
        public Size Size { get; }

        /// <summary>World units per pixel; pixels are square.</summary>
        private double PixelSize => Zoom / Size.Width;

        /// <summary>
        /// Image position of a world coordinate: x grows to the right, y downwards. The stand-in
        /// has no map rotation, so the flag changes nothing.
        /// </summary>
        public PointF WorldToImage(Coordinate p, bool careAboutMapTransform = false)
        {
            double pixel = PixelSize;
            double x = (p.X - Center.X) / pixel + Size.Width / 2.0;
            double y = Size.Height / 2.0 - (p.Y - Center.Y) / pixel;
            return new PointF((float)x, (float)y);
        }

        /// <summary>
        /// Scale denominator of the view on a device with the given resolution: the world width
        /// shown divided by the physical width of the image (world units taken as metres).
        /// </summary>
        public double GetMapScale(int dpi)
        {
            return Zoom / (Size.Width * 0.0254 / dpi);
        }
    }
}
