using System.Drawing;

namespace SimplePaletteQuantizer.Helpers
{
    /// <summary>
    /// Helpers shared by the quantizers
    /// </summary>
    public static class QuantizationHelper
    {
        /// <summary>
        /// Converts a color with any alpha to an opaque color
        /// </summary>
        /// <param name="color">The source color</param>
        /// <returns>The color blended over a white background</returns>
        public static Color ConvertAlpha(Color color)
        {
            // c * a + 255 * (255 - a), divided by 255 and rounded. An opaque colour keeps its
            // values, and a fully transparent one becomes white. FromArgb builds an unnamed
            // colour, so Color.Red and FromArgb(255, 255, 0, 0) give the same key.
            int alpha = color.A;
            int background = 255 * (255 - alpha);
            int red = (color.R * alpha + background + 127) / 255;
            int green = (color.G * alpha + background + 127) / 255;
            int blue = (color.B * alpha + background + 127) / 255;

            return Color.FromArgb(255, red, green, blue);
        }
    }
}
