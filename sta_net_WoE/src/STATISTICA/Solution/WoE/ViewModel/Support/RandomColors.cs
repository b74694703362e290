/*
 * Gives ARGB colour integers for indexed series: the first twenty indices map to a fixed palette,
 * and every later index gets a random positive number.
 */
using System;
using System.Windows.Media;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel.Support
{

	class RandomColors
	{
		internal Color[] PredefinedColors
		{
			get
			{
				// A new array is built on each access, so this getter and NumberOfPredefinedColors
				// allocate every time they are called.
				return new Color[]{ Colors.Red, Colors.Green, Colors.LightBlue, Colors.Gray, Colors.Orange, Colors.Yellow, Colors.Brown, 
				Colors.Pink, Colors.Lime, Colors.Maroon, Colors.Gold, Colors.AliceBlue, Colors.Coral, Colors.Goldenrod, Colors.LightSteelBlue,
				Colors.SeaGreen, Colors.Crimson, Colors.Maroon, Colors.PaleGreen, Colors.Orchid};
			}
		}

		private int NumberOfPredefinedColors
		{
			get
			{
				return PredefinedColors.Length;
			}
		}

		/// <summary>
		/// Doesn't handle negative values
		/// </summary>
		private int ARGB(int index)
		{
			if (index >= NumberOfPredefinedColors) return 0;
			Color color = PredefinedColors[index];
			// Packs the bytes as 0xAARRGGBB. For Red (A=255, R=255, G=0, B=0) the result is
			// 0xFFFF0000, which is -65536 as an int.
			int result = (int)(((color.A << 24) | (color.R << 16) | (color.G << 8) | color.B));
			return result;
		}

		private System.Random m_Random = new System.Random();

		internal int PredefinedColorrAt(int iindex)
		{
			if (iindex < NumberOfPredefinedColors)
			{
				return ARGB(iindex);
			}
			else
			{
				//
				// Don't use zero
				//
				int colorNumber;
				do
				{
					// Next(1, int.MaxValue) yields values from 1 to int.MaxValue-1, so the top
					// byte, read as alpha, is at most 0x7F.
					colorNumber = m_Random.Next(1, int.MaxValue);
				} while (colorNumber == 0);
				// 
				// Just create one randomly
				//
				return colorNumber;
			}
		}
	}
}
