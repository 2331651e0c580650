/*
 * Collects colors, builds a palette of a requested size, and maps a color to its palette index.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SimplePaletteQuantizer.Quantizers
{
	public interface IColorQuantizer
	{
		void AddColor(Color color);
		List<Color> GetPalette(int colorCount);
		int GetPaletteIndex(Color color);
		int GetColorCount();
		void Clear();
	}

}
