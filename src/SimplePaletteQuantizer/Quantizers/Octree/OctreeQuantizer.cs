using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using SimplePaletteQuantizer.Helpers;

namespace SimplePaletteQuantizer.Quantizers.Octree
{
    /// <summary>
    /// Octree quantizer: leaves of a color tree are merged until the palette fits
    /// </summary>
    public class OctreeQuantizer : IColorQuantizer
    {
        /// <summary>
        /// Reducible nodes by level 0..7; nodes on level 8 are leaves of single colors
        /// </summary>
        private readonly List<OctreeNode>[] levels;

        /// <summary>
        /// Tree root
        /// </summary>
        private OctreeNode root;

        /// <summary>
        /// Current leaf count
        /// </summary>
        private int leafCount;

        /// <summary>
        /// Distinct colors added
        /// </summary>
        private readonly HashSet<Color> colors;

        /// <summary>
        /// Constructor
        /// </summary>
        public OctreeQuantizer()
        {
            levels = new List<OctreeNode>[8];
            for (int level = 0; level < levels.Length; level++)
            {
                levels[level] = new List<OctreeNode>();
            }

            colors = new HashSet<Color>();
            Clear();
        }

        /// <summary>
        /// Adds a color to the tree
        /// </summary>
        /// <param name="color">The source color</param>
        public void AddColor(Color color)
        {
            color = QuantizationHelper.ConvertAlpha(color);
            colors.Add(color);
            leafCount += root.AddColor(color, 0, levels);
        }

        /// <summary>
        /// Gets the palette
        /// </summary>
        /// <param name="colorCount">Requested color count</param>
        /// <returns>The average colors of the leaves</returns>
        public List<Color> GetPalette(int colorCount)
        {
            // The deepest level is reduced first, so the children being merged are leaves. Nodes
            // with the fewest pixels go first. A reduction removes up to 7 leaves, so the palette
            // can come out smaller than colorCount.
            for (int level = levels.Length - 1; level >= 0 && leafCount > colorCount; level--)
            {
                foreach (OctreeNode node in levels[level].OrderBy(node => node.PixelCount))
                {
                    if (leafCount <= colorCount) break;
                    leafCount -= node.Reduce();
                }
            }

            List<Color> paletteList = new List<Color>();
            root.FillPalette(paletteList);

            return paletteList;
        }

        /// <summary>
        /// Looks up the palette index of a color
        /// </summary>
        /// <param name="color">The source color</param>
        /// <returns>The index of the color's leaf</returns>
        public int GetPaletteIndex(Color color)
        {
            return root.GetPaletteIndex(QuantizationHelper.ConvertAlpha(color), 0);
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
        /// Resets the tree
        /// </summary>
        public void Clear()
        {
            foreach (List<OctreeNode> level in levels)
            {
                level.Clear();
            }

            colors.Clear();
            leafCount = 0;
            root = new OctreeNode(0, levels);
        }
    }
}
