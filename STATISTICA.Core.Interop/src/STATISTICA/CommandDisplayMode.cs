/*
 * Display modes for a command bar item; 3 equals Image 1 plus Text 2.
 */
namespace STATISTICA
{
    public enum CommandDisplayMode
    {
        scCommandDisplayImage = 1,
        scCommandDisplayNone = 0,
        scCommandDisplayText = 2,
        scCommandDisplayTextAndImage = 3
    }
}
