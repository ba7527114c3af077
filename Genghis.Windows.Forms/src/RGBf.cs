/*
 * Float RGB channels copied from a Color, which can be summed with each channel clamped to 0 to
 * 255.
 */
namespace Genghis.Windows.Forms
{
	using System.Drawing;

	internal struct RGBf
	{
		public float Red, Green, Blue;

		public RGBf(Color color)
		{
			Red = color.R;
			Green = color.G;
			Blue = color.B;
		}

		public void Add(RGBf add)
		{
			Red += add.Red;
			Green += add.Green;
			Blue += add.Blue;

			// Clamping after the sum means 250 plus 10 stores 255, and 5 minus 20 stores 0.
			if (Red > 255F) Red = 255; else if (Red < 0) Red = 0;
			if (Green > 255F) Green = 255; else if (Green < 0) Green = 0;
			if (Blue > 255F) Blue = 255; else if (Blue < 0) Blue = 0;
		}
	}
}
