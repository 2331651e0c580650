using System.Collections.Generic;
using System.Drawing;

namespace SimplePaletteQuantizer.Quantizers.Octree
{
    /// <summary>
    /// Octree node: sums every color that passes through it
    /// </summary>
    internal class OctreeNode
    {
        // Channel sums of every pixel below this node. Long, so a picture of any size fits.
        private long red, green, blue;

        /// <summary>
        /// Children by octant, null for a leaf
        /// </summary>
        private OctreeNode[] children;

        /// <summary>
        /// Pixel count below this node
        /// </summary>
        public long PixelCount { get; private set; }

        /// <summary>
        /// Index of the leaf's color in the palette
        /// </summary>
        public int PaletteIndex { get; private set; }

        /// <summary>
        /// Creates a node; nodes above the last level get children and are listed for reduction
        /// </summary>
        /// <param name="level">Level of the node, 0 for the root</param>
        /// <param name="levels">Reducible nodes by level</param>
        public OctreeNode(int level, List<OctreeNode>[] levels)
        {
            if (level < levels.Length)
            {
                children = new OctreeNode[8];
                levels[level].Add(this);
            }
        }

        /// <summary>
        /// Gets the octant of a color on a level: bit 7 - level of red, green and blue
        /// </summary>
        private static int GetOctant(Color color, int level)
        {
            int shift = 7 - level;
            return (((color.R >> shift) & 1) << 2) | (((color.G >> shift) & 1) << 1) | ((color.B >> shift) & 1);
        }

        /// <summary>
        /// Adds a color to this node and the nodes below it
        /// </summary>
        /// <returns>The number of new leaves</returns>
        public int AddColor(Color color, int level, List<OctreeNode>[] levels)
        {
            red += color.R;
            green += color.G;
            blue += color.B;
            PixelCount++;

            if (children == null)
            {
                // A new leaf has count 1 after its first color.
                return PixelCount == 1 ? 1 : 0;
            }

            int octant = GetOctant(color, level);
            if (children[octant] == null)
            {
                children[octant] = new OctreeNode(level + 1, levels);
            }

            return children[octant].AddColor(color, level + 1, levels);
        }

        /// <summary>
        /// Merges the children, which must be leaves, into this node
        /// </summary>
        /// <returns>The number of leaves removed</returns>
        public int Reduce()
        {
            int childCount = 0;
            foreach (OctreeNode child in children)
            {
                if (child != null) childCount++;
            }

            // The sums already hold the children's colors, so dropping them is enough.
            children = null;
            return childCount - 1;
        }

        /// <summary>
        /// Adds the average color of every leaf to the palette and numbers the leaves
        /// </summary>
        public void FillPalette(List<Color> palette)
        {
            if (children == null)
            {
                PaletteIndex = palette.Count;
                palette.Add(Color.FromArgb(255, (int)(red / PixelCount), (int)(green / PixelCount), (int)(blue / PixelCount)));
                return;
            }

            foreach (OctreeNode child in children)
            {
                if (child != null) child.FillPalette(palette);
            }
        }

        /// <summary>
        /// Finds the palette index of a color's leaf
        /// </summary>
        /// <returns>The leaf's index, 0 when the color's branch does not exist</returns>
        public int GetPaletteIndex(Color color, int level)
        {
            if (children == null)
            {
                return PaletteIndex;
            }

            OctreeNode child = children[GetOctant(color, level)];
            return child == null ? 0 : child.GetPaletteIndex(color, level + 1);
        }
    }
}
