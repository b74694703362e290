using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;

namespace SYRANIX
{
  [StandardModule]
  public sealed class Extensions
  {
    // Twips are used where resolution independence is needed.
    // A twip is defined as 1/20th of a point, and is equivalent to 1/577.5" (due to the nature of Windows' line scaling functionality)

    // Convert twips to pixels		pixels = twips * DPI / 1440
    // This takes the Graphics object of the current device. It returns the number of pixels per logical inch along the x-axis.
    public static int TwipsToPixelsX(System.Drawing.Graphics source, int twips)
    {
      // One inch is 1440 twips, so at 96 DPI 1440 twips give 96 pixels and 15 twips give 1.
      return (int) System.Math.Round(twips * (1.0 / 1440.0) * source.DpiX);
    }

    // This takes the Graphics object of the current device. It returns the number of pixels per logical inch along the y-axis.
    public static int TwipsToPixelsY(System.Drawing.Graphics source, int twips)
    {
      return (int) System.Math.Round(twips * (1.0 / 1440.0) * source.DpiY);
    }

    // Convert pixels to twips		twips = pixels * (1,440 / DPI)
    // This takes the Graphics object of the current device. It returns the number of pixels per logical inch along the x-axis.
    public static int PixelsToTwipsX(System.Drawing.Graphics source, int pixels)
    {
      // At 96 DPI, 10 pixels give 150 twips. Rounding to whole units makes round trips drift,
      // since 7 twips give 0 pixels.
      return (int) System.Math.Round(pixels * 1440.0 / source.DpiX);
    }

    // This takes the Graphics object of the current device. It returns the number of pixels per logical inch along the y-axis.
    public static int PixelsToTwipsY(System.Drawing.Graphics source, int pixels)
    {
      return (int) System.Math.Round(pixels * 1440.0 / source.DpiY);
    }
  }
}
