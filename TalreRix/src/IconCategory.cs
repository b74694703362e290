/*
 * Lists three icon categories, valued 0, 1 and 2 in order.
 */
namespace TalreRix
{
    public enum IconCategory
    {
        swcIQCMonitorIcon,
        swcSVBMonitorIcon,
        swcDashboardIcon
    }
}
