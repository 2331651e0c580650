using System.Drawing;
namespace SimplePaletteQuantizer.Quantizers.Popularity
{
    /// <summary>
    /// Popularity color slot
    /// </summary>
    internal class PopularityColorSlot
    {
        /// <summary>
        /// Red sum
        /// </summary>
        int red = 0;
        /// <summary>
        /// Green sum
        /// </summary>
        int green = 0;
        /// <summary>
        /// Blue sum
        /// </summary>
        int blue = 0;

        /// <summary>
        /// Pixel count
        /// </summary>
        public int PixelCount { get; private set; }

        /// <summary>
        /// Creates new slot instance
        /// </summary>
        /// <param name="color">Color</param>
        public PopularityColorSlot(Color color)
        {
            // The first color is counted at construction, so PixelCount is never zero in
            // GetAverage.
            AddValue(color);
        }

        /// <summary>
        /// Adds color value
        /// </summary>
        /// <param name="color">Color</param>
        public void AddValue(Color color)
        {
            // Each pixel adds at most 255 per channel to an int sum.
            red += color.R;
            green += color.G;
            blue += color.B;

            PixelCount++;
        }

        /// <summary>
        /// Gets slot to a single color
        /// </summary>
        /// <returns>Single color</returns>
        public Color GetAverage()
        {
            if (PixelCount == 1)
                return Color.FromArgb(255, red, green, blue);
            // Integer division truncates, so red values 255 and 0 over two pixels give 127.
            return Color.FromArgb(255, red / PixelCount, green / PixelCount, blue / PixelCount);
        }
    }
}
