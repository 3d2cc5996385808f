// Small working replacement for netDxf (not served by any registry): the nearest AutoCAD colour
// index (ACI) of a colour. Indices 1-6 are the pure colours, 8 and 9 greys, 10-249 the HSV steps
// (24 hues of 15 degrees, five brightness levels, each full and half saturated).
using System;
using System.Drawing;

namespace netDxf
{
    internal static class AciPalette
    {
        private static readonly Color[] palette = Build();

        private static Color[] Build()
        {
            Color[] p = new Color[250];
            p[1] = Color.FromArgb(255, 0, 0);
            p[2] = Color.FromArgb(255, 255, 0);
            p[3] = Color.FromArgb(0, 255, 0);
            p[4] = Color.FromArgb(0, 255, 255);
            p[5] = Color.FromArgb(0, 0, 255);
            p[6] = Color.FromArgb(255, 0, 255);
            p[7] = Color.FromArgb(255, 255, 255);
            p[8] = Color.FromArgb(128, 128, 128);
            p[9] = Color.FromArgb(192, 192, 192);
            double[] values = { 1.0, 0.65, 0.5, 0.3, 0.15 };
            for (int hue = 0; hue < 24; hue++)
                for (int k = 0; k < 10; k++)
                    p[10 + hue * 10 + k] = FromHsv(hue * 15, k % 2 == 0 ? 1.0 : 0.5, values[k / 2]);
            return p;
        }

        private static Color FromHsv(double hue, double saturation, double value)
        {
            double c = value * saturation;
            double x = c * (1 - Math.Abs(hue / 60 % 2 - 1));
            double m = value - c;
            double r = 0, g = 0, b = 0;
            switch ((int)(hue / 60))
            {
                case 0: r = c; g = x; break;
                case 1: r = x; g = c; break;
                case 2: g = c; b = x; break;
                case 3: g = x; b = c; break;
                case 4: r = x; b = c; break;
                default: r = c; b = x; break;
            }
            return Color.FromArgb((int)Math.Round((r + m) * 255), (int)Math.Round((g + m) * 255), (int)Math.Round((b + m) * 255));
        }

        /// <summary>Black and white both give 7, the colour drawn in contrast to the background.</summary>
        internal static int Nearest(Color color)
        {
            if ((color.R == 0 && color.G == 0 && color.B == 0) || (color.R == 255 && color.G == 255 && color.B == 255))
                return 7;
            int best = 7;
            int bestDistance = int.MaxValue;
            for (int i = 1; i < palette.Length; i++)
            {
                int dr = palette[i].R - color.R, dg = palette[i].G - color.G, db = palette[i].B - color.B;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < bestDistance)
                {
                    best = i;
                    bestDistance = distance;
                }
            }
            return best;
        }
    }
}
