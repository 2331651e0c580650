using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SimplePaletteQuantizer.Quantizers.Median
{
    /// <summary>
    /// Median cut cube: a box of colors in RGB space
    /// </summary>
    internal class MedianCutCube
    {
        /// <summary>
        /// Colors in the cube, duplicates included
        /// </summary>
        private readonly List<Color> colorList;

        // Lowest and highest value of each channel. An empty cube keeps low above high, so it
        // contains no colour.
        private readonly int redLow = 255, redHigh = 0;
        private readonly int greenLow = 255, greenHigh = 0;
        private readonly int blueLow = 255, blueHigh = 0;

        /// <summary>
        /// Red range of the cube
        /// </summary>
        public int RedSize { get { return colorList.Count == 0 ? 0 : redHigh - redLow; } }

        /// <summary>
        /// Green range of the cube
        /// </summary>
        public int GreenSize { get { return colorList.Count == 0 ? 0 : greenHigh - greenLow; } }

        /// <summary>
        /// Blue range of the cube
        /// </summary>
        public int BlueSize { get { return colorList.Count == 0 ? 0 : blueHigh - blueLow; } }

        /// <summary>
        /// Average color of the cube, black for an empty cube
        /// </summary>
        public Color Color { get; private set; }

        /// <summary>
        /// Index of the cube's color in the palette
        /// </summary>
        public int PaletteIndex { get; private set; }

        /// <summary>
        /// Creates a cube around the colors
        /// </summary>
        /// <param name="colors">Colors, duplicates included</param>
        public MedianCutCube(List<Color> colors)
        {
            colorList = colors;

            // Sums are long, so a picture of any size cannot overflow them.
            long red = 0, green = 0, blue = 0;

            foreach (Color color in colorList)
            {
                if (color.R < redLow) redLow = color.R;
                if (color.R > redHigh) redHigh = color.R;
                if (color.G < greenLow) greenLow = color.G;
                if (color.G > greenHigh) greenHigh = color.G;
                if (color.B < blueLow) blueLow = color.B;
                if (color.B > blueHigh) blueHigh = color.B;

                red += color.R;
                green += color.G;
                blue += color.B;
            }

            int count = colorList.Count;
            Color = (count == 0)
                ? Color.FromArgb(255, 0, 0, 0)
                : Color.FromArgb(255, (int)(red / count), (int)(green / count), (int)(blue / count));
        }

        /// <summary>
        /// Splits the cube in two at the median of a channel
        /// </summary>
        /// <param name="componentIndex">0 red, 1 green, 2 blue</param>
        /// <param name="lowerCube">Colors below the median</param>
        /// <param name="upperCube">Colors from the median up</param>
        public void SplitAtMedian(int componentIndex, out MedianCutCube lowerCube, out MedianCutCube upperCube)
        {
            // A sorted copy is split, so the list the cube was made from stays as it is.
            Func<Color, int> component;
            switch (componentIndex)
            {
                case 0:
                    component = color => color.R;
                    break;
                case 1:
                    component = color => color.G;
                    break;
                default:
                    component = color => color.B;
                    break;
            }

            List<Color> sorted = colorList.OrderBy(component).ToList();

            // The split moves from the median to the nearest change of value, so equal values
            // stay in one cube and the two cubes do not overlap. With no change at all (an empty
            // or one-colour cube) the lower cube is empty.
            int median = sorted.Count / 2;
            int below = median, above = median;
            while (below > 0 && component(sorted[below - 1]) == component(sorted[below]))
            {
                below--;
            }

            while (above < sorted.Count && above > 0 && component(sorted[above - 1]) == component(sorted[above]))
            {
                above++;
            }

            median = (above < sorted.Count && above - median < median - below) ? above : below;
            lowerCube = new MedianCutCube(sorted.GetRange(0, median));
            upperCube = new MedianCutCube(sorted.GetRange(median, sorted.Count - median));
        }

        /// <summary>
        /// Checks whether the color lies in the cube
        /// </summary>
        /// <param name="color">The color</param>
        /// <returns>True when every channel is within the cube's range</returns>
        public bool IsColorIn(Color color)
        {
            return color.R >= redLow && color.R <= redHigh &&
                   color.G >= greenLow && color.G <= greenHigh &&
                   color.B >= blueLow && color.B <= blueHigh;
        }

        /// <summary>
        /// Sets the palette index of the cube
        /// </summary>
        /// <param name="index">Index in the palette</param>
        public void SetPaletteIndex(int index)
        {
            PaletteIndex = index;
        }
    }
}
