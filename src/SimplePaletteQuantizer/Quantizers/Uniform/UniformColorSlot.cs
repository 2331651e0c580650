/*
 * Sums one color component over pixels and returns the truncated integer mean, e.g. 10 and 11 give
 * 10; an empty slot gives 0.
 */
namespace SimplePaletteQuantizer.Quantizers.Uniform
{
	struct UniformColorSlot
	{
		int value;
		int pixelCount;

		public void AddValue(int component)
		{
			value += component;
			pixelCount++;
		}

		public int GetAverage()
		{
			int result = 0;
			if (pixelCount > 0) {
				result = (pixelCount == 1) ? value : value / pixelCount;
			}

			return result;
		}
	}
}
