using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SimplePaletteQuantizer.Helpers;

namespace SimplePaletteQuantizer.Quantizers.Popularity
{
    /// <summary>
    /// Popularity quantizer: the palette is made of the fullest color slots
    /// </summary>
    public class PopularityQuantizer : IColorQuantizer
    {
        /// <summary>
        /// Bits of each channel that are dropped to find a color's slot
        /// </summary>
        private const int SlotShift = 5;

        /// <summary>
        /// Color slots by slot key
        /// </summary>
        private readonly Dictionary<int, PopularityColorSlot> slots;

        /// <summary>
        /// Distinct colors added
        /// </summary>
        private readonly HashSet<Color> colors;

        /// <summary>
        /// Palette index by color
        /// </summary>
        private readonly Dictionary<Color, int> cache;

        /// <summary>
        /// Last palette
        /// </summary>
        private List<Color> palette;

        /// <summary>
        /// Constructor
        /// </summary>
        public PopularityQuantizer()
        {
            slots = new Dictionary<int, PopularityColorSlot>();
            colors = new HashSet<Color>();
            cache = new Dictionary<Color, int>();
            palette = new List<Color>();
        }

        /// <summary>
        /// Adds a color to its slot
        /// </summary>
        /// <param name="color">The source color</param>
        public void AddColor(Color color)
        {
            color = QuantizationHelper.ConvertAlpha(color);
            colors.Add(color);

            // The slot key keeps the high 8 - SlotShift bits of each channel.
            int key = ((color.R >> SlotShift) << 16) | ((color.G >> SlotShift) << 8) | (color.B >> SlotShift);

            PopularityColorSlot slot;
            if (slots.TryGetValue(key, out slot))
            {
                slot.AddValue(color);
            }
            else
            {
                slots.Add(key, new PopularityColorSlot(color));
            }
        }

        /// <summary>
        /// Gets the palette
        /// </summary>
        /// <param name="colorCount">Requested color count</param>
        /// <returns>The average colors of the colorCount fullest slots</returns>
        public List<Color> GetPalette(int colorCount)
        {
            cache.Clear();
            palette = slots.Values
                .OrderByDescending(slot => slot.PixelCount)
                .Take(colorCount)
                .Select(slot => slot.GetAverage())
                .ToList();

            return palette;
        }

        /// <summary>
        /// Looks up the nearest color in the palette
        /// </summary>
        /// <param name="color">The source color</param>
        /// <returns>The nearest palette index</returns>
        public int GetPaletteIndex(Color color)
        {
            color = QuantizationHelper.ConvertAlpha(color);
            int paletteIndex;
            if (!cache.TryGetValue(color, out paletteIndex))
            {
                // Nearest by squared RGB distance; the first of equally near colours wins.
                int bestDistance = int.MaxValue;
                for (int index = 0; index < palette.Count; index++)
                {
                    int red = color.R - palette[index].R;
                    int green = color.G - palette[index].G;
                    int blue = color.B - palette[index].B;
                    int distance = red * red + green * green + blue * blue;

                    if (distance < bestDistance)
                    {
                        bestDistance = distance;
                        paletteIndex = index;
                    }
                }

                cache.Add(color, paletteIndex);
            }

            return paletteIndex;
        }

        /// <summary>
        /// Amount of original color
        /// </summary>
        /// <returns>Total amount of colors</returns>
        public int GetColorCount()
        {
            return colors.Count;
        }

        /// <summary>
        /// Resets the slots and the palette
        /// </summary>
        public void Clear()
        {
            slots.Clear();
            colors.Clear();
            cache.Clear();
            palette = new List<Color>();
        }
    }
}
