/*
 * Checks that each of five quantizers, created through its parameterless constructor, builds a
 * palette no larger than the requested size and maps every added colour to an index within that
 * palette.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using SimplePaletteQuantizer.Quantizers;
using Xunit;

namespace Image_Converter.Tests
{
    public class QuantizerTests
    {
        /// <summary>
        /// 512 distinct colours (8 levels a channel) reduced to 256, 16 and 2: the palette never
        /// holds more than asked for, and every colour maps to an index inside it.
        /// </summary>
        [Theory]
        [InlineData(typeof(SimplePaletteQuantizer.Quantizers.HSB.PaletteQuantizer))]
        [InlineData(typeof(SimplePaletteQuantizer.Quantizers.Uniform.UniformQuantizer))]
        [InlineData(typeof(SimplePaletteQuantizer.Quantizers.Popularity.PopularityQuantizer))]
        [InlineData(typeof(SimplePaletteQuantizer.Quantizers.Median.MedianCutQuantizer))]
        [InlineData(typeof(SimplePaletteQuantizer.Quantizers.Octree.OctreeQuantizer))]
        public void PaletteHoldsAtMostTheRequestedColours(Type type)
        {
            var quantizer = (IColorQuantizer)Activator.CreateInstance(type);
            var colors = new List<Color>();
            // Integer division spreads 8 levels over 0 to 255, giving 0, 36, 72, 109, 145, 182,
            // 218, 255, so the 512 colours are all distinct.
            for (int r = 0; r < 8; r++)
                for (int g = 0; g < 8; g++)
                    for (int b = 0; b < 8; b++)
                        colors.Add(Color.FromArgb(r * 255 / 7, g * 255 / 7, b * 255 / 7));

            foreach (int count in new[] { 256, 16, 2 })
            {
                // The one instance is reused for all three sizes, and Clear runs before the
                // colours are added again for each size.
                quantizer.Clear();
                colors.ForEach(quantizer.AddColor);
                List<Color> palette = quantizer.GetPalette(count);
                // The lower bound of 1 also fails an empty palette, even when only 2 colours are
                // asked for.
                Assert.InRange(palette.Count, 1, count);
                foreach (Color color in colors)
                    Assert.InRange(quantizer.GetPaletteIndex(color), 0, palette.Count - 1);
            }
        }
    }
}
