using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SimplePaletteQuantizer.Helpers;

namespace SimplePaletteQuantizer.Quantizers.HSB
{
    /// <summary>
    /// HSB quantizer: the colors are split into groups along hue, saturation and brightness
    /// </summary>
    public class PaletteQuantizer : IColorQuantizer
    {
        /// <summary>
        /// Pixel count by color
        /// </summary>
        private readonly Dictionary<Color, int> colorCounts;

        /// <summary>
        /// Palette index by color, filled by GetPalette
        /// </summary>
        private readonly Dictionary<Color, int> cache;

        /// <summary>
        /// Constructor
        /// </summary>
        public PaletteQuantizer()
        {
            colorCounts = new Dictionary<Color, int>();
            cache = new Dictionary<Color, int>();
        }

        /// <summary>
        /// Gets hue, saturation or brightness, each scaled to 0..1
        /// </summary>
        /// <param name="color">The color</param>
        /// <param name="channel">0 hue, 1 saturation, 2 brightness</param>
        private static float GetComponent(Color color, int channel)
        {
            switch (channel)
            {
                case 0:
                    return color.GetHue() / 360f;
                case 1:
                    return color.GetSaturation();
                default:
                    return color.GetBrightness();
            }
        }

        /// <summary>
        /// Adds a color to the color counts
        /// </summary>
        /// <param name="color">The source color</param>
        public void AddColor(Color color)
        {
            color = QuantizationHelper.ConvertAlpha(color);
            int count;
            colorCounts.TryGetValue(color, out count);
            colorCounts[color] = count + 1;
        }

        /// <summary>
        /// Gets the palette
        /// </summary>
        /// <param name="colorCount">Requested color count</param>
        /// <returns>The average color of each group</returns>
        public List<Color> GetPalette(int colorCount)
        {
            cache.Clear();
            List<ColorGroup> groups = new List<ColorGroup>();
            if (colorCounts.Count > 0)
            {
                groups.Add(new ColorGroup(colorCounts.Keys.ToList(), colorCounts));
            }

            // The group with the largest pixel count times range is split, one at a time, until
            // there are colorCount groups or every group holds a single colour.
            while (groups.Count < colorCount)
            {
                ColorGroup widest = groups.OrderByDescending(group => group.Score).FirstOrDefault();
                if (widest == null || widest.Score <= 0)
                {
                    break;
                }

                groups.Remove(widest);
                groups.AddRange(widest.Split(colorCounts));
            }

            List<Color> paletteList = new List<Color>();
            foreach (ColorGroup group in groups)
            {
                foreach (Color color in group.Colors)
                {
                    cache[color] = paletteList.Count;
                }

                paletteList.Add(group.GetAverage(colorCounts));
            }

            return paletteList;
        }

        /// <summary>
        /// Looks up the palette index of a color
        /// </summary>
        /// <param name="color">The source color</param>
        /// <returns>The index of the color's group, 0 for a color never added</returns>
        public int GetPaletteIndex(Color color)
        {
            color = QuantizationHelper.ConvertAlpha(color);
            int paletteIndex;
            cache.TryGetValue(color, out paletteIndex);
            return paletteIndex;
        }

        /// <summary>
        /// Amount of original color
        /// </summary>
        /// <returns>Total amount of colors</returns>
        public int GetColorCount()
        {
            return colorCounts.Count;
        }

        /// <summary>
        /// Resets the lists
        /// </summary>
        public void Clear()
        {
            colorCounts.Clear();
            cache.Clear();
        }

        /// <summary>
        /// Group of distinct colors
        /// </summary>
        private class ColorGroup
        {
            /// <summary>
            /// Distinct colors of the group
            /// </summary>
            public List<Color> Colors { get; private set; }

            /// <summary>
            /// Pixel count times the widest range
            /// </summary>
            public double Score { get; private set; }

            /// <summary>
            /// Channel with the widest range: 0 hue, 1 saturation, 2 brightness
            /// </summary>
            private readonly int channel;

            /// <summary>
            /// Pixel count of the group
            /// </summary>
            private readonly long pixelCount;

            /// <summary>
            /// Creates a group and finds its widest channel
            /// </summary>
            public ColorGroup(List<Color> colors, Dictionary<Color, int> colorCounts)
            {
                Colors = colors;
                pixelCount = colors.Sum(color => (long)colorCounts[color]);

                float widestRange = 0;
                for (int index = 0; index < 3; index++)
                {
                    float min = 1, max = 0;
                    foreach (Color color in colors)
                    {
                        float value = GetComponent(color, index);
                        if (value < min) min = value;
                        if (value > max) max = value;
                    }

                    if (max - min > widestRange)
                    {
                        widestRange = max - min;
                        channel = index;
                    }
                }

                Score = widestRange * pixelCount;
            }

            /// <summary>
            /// Splits the group at the pixel median of its widest channel
            /// </summary>
            public ColorGroup[] Split(Dictionary<Color, int> colorCounts)
            {
                List<Color> sorted = Colors.OrderBy(color => GetComponent(color, channel)).ToList();

                // Half the pixels go to each side, and each side keeps at least one colour.
                int split = 0;
                long lowerCount = 0;
                while (split < sorted.Count - 1 && (split == 0 || lowerCount * 2 < pixelCount))
                {
                    lowerCount += colorCounts[sorted[split]];
                    split++;
                }

                return new[]
                {
                    new ColorGroup(sorted.GetRange(0, split), colorCounts),
                    new ColorGroup(sorted.GetRange(split, sorted.Count - split), colorCounts)
                };
            }

            /// <summary>
            /// Gets the pixel weighted average color
            /// </summary>
            public Color GetAverage(Dictionary<Color, int> colorCounts)
            {
                long red = 0, green = 0, blue = 0;
                foreach (Color color in Colors)
                {
                    int count = colorCounts[color];
                    red += color.R * count;
                    green += color.G * count;
                    blue += color.B * count;
                }

                return Color.FromArgb(255, (int)(red / pixelCount), (int)(green / pixelCount), (int)(blue / pixelCount));
            }
        }
    }
}
