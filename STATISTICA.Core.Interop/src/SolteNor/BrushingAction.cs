/*
 * Integer brushing action codes. The top two values are single bits clear of the low codes 0 to 5.
 */
namespace SolteNor
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum BrushingAction
    {
        scgActionTurnOn = 0,
        scgActionTurnOff = 1,
        scgActionToggle = 2,
        scgActionSetColor = 4,
        scgActionSetMarker = 5,
        scgActionTurnOffHighlight = 0x10000,
        scgActionTurnReset = 0x20000
    }
}
