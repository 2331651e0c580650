using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SimplePaletteQuantizer.Helpers;

namespace SimplePaletteQuantizer.Quantizers.Median
{
    /// <summary>
    /// Median cut implementation
    /// </summary>
    public class MedianCutQuantizer : IColorQuantizer
    {
        /// <summary>
        /// Cache
        /// </summary>
        private readonly Dictionary<Color, int> cache;

        /// <summary>
        /// Cube list
        /// </summary>
        private readonly List<MedianCutCube> cubeList;

        /// <summary>
        /// Color list
        /// </summary>
        private readonly List<Color> colorList;


        /// <summary>
        /// Constructor
        /// </summary>
        public MedianCutQuantizer()
        {
            cache = new Dictionary<Color, int>();
            cubeList = new List<MedianCutCube>();
            colorList = new List<Color>();
        }


        /// <summary>
        /// Split cube by biggest color range
        /// </summary>
        /// <param name="colorCount">Requested color count</param>
        private void SplitCubes(int colorCount)
        {
            List<MedianCutCube> tempCubeList = new List<MedianCutCube>();
            MedianCutCube lowerCube, upperCube;

            foreach (MedianCutCube cube in cubeList)
            {
                // Splits along the channel with the largest range, and ties prefer red, then
                // green. 0, 1 and 2 select red, green and blue.
                if (cube.RedSize >= cube.GreenSize && cube.RedSize >= cube.BlueSize)
                {
                    cube.SplitAtMedian(0, out lowerCube, out upperCube);
                }
                else if (cube.GreenSize >= cube.BlueSize)
                {
                    cube.SplitAtMedian(1, out lowerCube, out upperCube);
                }
                else
                {
                    cube.SplitAtMedian(2, out lowerCube, out upperCube);
                }

                // Every cube is split on each pass, so the cube count doubles.
                tempCubeList.Add(lowerCube);
                tempCubeList.Add(upperCube);
            }

            cubeList.Clear();
            cubeList.AddRange(tempCubeList);
        }

        /// <summary>
        /// Adds a color to the color list
        /// </summary>
        /// <param name="color">The source color</param>
        public void AddColor(Color color)
        {
            // Alpha is converted the same way here and in GetPaletteIndex, so stored and looked-up
            // colours compare alike.
            color = QuantizationHelper.ConvertAlpha(color);
            colorList.Add(color);
        }

        /// <summary>
        /// Gets the palette
        /// </summary>
        /// <param name="colorCount">Requested color count</param>
        /// <returns>The quantized palette</returns>
        public List<Color> GetPalette(int colorCount)
        {
            // The root cube holds every colour added so far, so all AddColor calls must come
            // before this.
            cubeList.Add(new MedianCutCube(colorList));

            //Level of recursion
            int recursion = 1;
            // Finds the smallest n >= 1 with 2^n >= colorCount. For example, 16 gives 4 passes and
            // 16 cubes, 20 gives 5 passes and 32 cubes, and 0 to 2 give 1 pass and 2 cubes.
            for (; (1 << recursion) < colorCount; recursion++)
            {
            }

            //Cube splitting
            int t;
            for (t = 0; t < recursion; t++)
            {
                SplitCubes(colorCount);
            }


            //Result list
            List<Color> paletteList = new List<Color>();

            int paletteIndex = 0;
            foreach (MedianCutCube cube in cubeList)
            {
                paletteList.Add(cube.Color);
                // A palette index is the cube's position in the returned list, and GetPaletteIndex
                // returns that index.
                cube.SetPaletteIndex(paletteIndex++);
            }

            return paletteList;
        }

        /// <summary>
        /// Looks up the nearest color in the palette
        /// </summary>
        /// <param name="color">The source color</param>
        /// <returns>The nearest palette index</returns>
        public int GetPaletteIndex(Color color)
        {
            color = QuantizationHelper.ConvertAlpha(color);
            // If TryGetValue fails it sets paletteIndex to 0, so a colour found in no cube maps to
            // index 0.
            if (!cache.TryGetValue(color, out int paletteIndex))
            {
                foreach (MedianCutCube cube in cubeList)
                {
                    // No break follows a match, so when several cubes contain the colour, the last
                    // one in the list wins.
                    if (cube.IsColorIn(color))
                    {
                        paletteIndex = cube.PaletteIndex;
                    }
                }
            }

            return paletteIndex;
        }

        /// <summary>
        /// Amount of original color
        /// </summary>
        /// <returns>Total amount of colors</returns>
        public int GetColorCount()
        {
            // Duplicates are counted once, since colorList keeps every added colour including
            // repeats.
            return colorList.Distinct().Count();
        }

        /// <summary>
        /// Resets the lists
        /// </summary>
        public void Clear()
        {
            cache.Clear();
            cubeList.Clear();
            colorList.Clear();
        }


    }
}
