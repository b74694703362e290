/*
 * Lists four image formats, valued 0 through 3 in order.
 */
namespace TalreRix
{
    public enum IconType
    {
        swcICO,
        swcBMP,
        swcJPG,
        swcPNG
    }
}
