using System.Windows.Controls;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// The group box of the node dialogs.
    /// </summary>
    public class GroupBoxEx : GroupBox
    {
    }
}
