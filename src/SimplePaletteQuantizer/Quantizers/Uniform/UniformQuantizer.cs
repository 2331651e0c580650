using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SimplePaletteQuantizer.Helpers;

namespace SimplePaletteQuantizer.Quantizers.Uniform
{
    /// <summary>
    /// Uniform quantizer: each channel is split into equal ranges
    /// </summary>
    public class UniformQuantizer : IColorQuantizer
    {
        /// <summary>
        /// Color list
        /// </summary>
        private readonly List<Color> colorList;

        // Bits of each channel that select its range, set by GetPalette.
        private int redBits, greenBits, blueBits;

        /// <summary>
        /// Constructor
        /// </summary>
        public UniformQuantizer()
        {
            colorList = new List<Color>();
        }

        /// <summary>
        /// Adds a color to the color list
        /// </summary>
        /// <param name="color">The source color</param>
        public void AddColor(Color color)
        {
            colorList.Add(QuantizationHelper.ConvertAlpha(color));
        }

        /// <summary>
        /// Gets the palette
        /// </summary>
        /// <param name="colorCount">Requested color count</param>
        /// <returns>The quantized palette</returns>
        public List<Color> GetPalette(int colorCount)
        {
            // The palette has 2^bits entries with 2^bits <= colorCount. The bits go to green, red
            // and blue in turn, so 256 colours give 3-3-2 and 2 colours split green only.
            redBits = greenBits = blueBits = 0;
            for (int bits = 0; (2 << bits) <= colorCount; bits++)
            {
                if (bits % 3 == 0) greenBits++;
                else if (bits % 3 == 1) redBits++;
                else blueBits++;
            }

            UniformColorSlot[] redSlots = new UniformColorSlot[1 << redBits];
            UniformColorSlot[] greenSlots = new UniformColorSlot[1 << greenBits];
            UniformColorSlot[] blueSlots = new UniformColorSlot[1 << blueBits];

            // Each channel value is averaged within its range, apart from the other channels.
            foreach (Color color in colorList)
            {
                redSlots[color.R >> (8 - redBits)].AddValue(color.R);
                greenSlots[color.G >> (8 - greenBits)].AddValue(color.G);
                blueSlots[color.B >> (8 - blueBits)].AddValue(color.B);
            }

            // The palette holds every combination, in the order GetPaletteIndex computes.
            List<Color> paletteList = new List<Color>();
            for (int red = 0; red < redSlots.Length; red++)
            {
                for (int green = 0; green < greenSlots.Length; green++)
                {
                    for (int blue = 0; blue < blueSlots.Length; blue++)
                    {
                        paletteList.Add(Color.FromArgb(255, redSlots[red].GetAverage(),
                            greenSlots[green].GetAverage(), blueSlots[blue].GetAverage()));
                    }
                }
            }

            return paletteList;
        }

        /// <summary>
        /// Looks up the palette index of a color
        /// </summary>
        /// <param name="color">The source color</param>
        /// <returns>The index of the color's ranges</returns>
        public int GetPaletteIndex(Color color)
        {
            color = QuantizationHelper.ConvertAlpha(color);
            int red = color.R >> (8 - redBits);
            int green = color.G >> (8 - greenBits);
            int blue = color.B >> (8 - blueBits);

            return (((red << greenBits) | green) << blueBits) | blue;
        }

        /// <summary>
        /// Amount of original color
        /// </summary>
        /// <returns>Total amount of colors</returns>
        public int GetColorCount()
        {
            return colorList.Distinct().Count();
        }

        /// <summary>
        /// Resets the lists
        /// </summary>
        public void Clear()
        {
            colorList.Clear();
        }
    }
}
