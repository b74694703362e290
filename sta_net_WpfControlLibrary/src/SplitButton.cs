using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AlreRen.WpfControlLibrary
{
    /// <summary>
    /// A button with a drop-down part: a click on its right-hand part opens its ContextMenu below
    /// it, a click elsewhere raises Click.
    /// </summary>
    public class SplitButton : Button
    {
        /// <summary>Width of the drop-down part at the right edge.</summary>
        public const double DropDownWidth = 16;

        protected override void OnClick()
        {
            Point p = System.Windows.Input.Mouse.GetPosition(this);
            if (ContextMenu != null && p.X >= ActualWidth - DropDownWidth)
            {
                ContextMenu.PlacementTarget = this;
                ContextMenu.Placement = PlacementMode.Bottom;
                ContextMenu.IsOpen = true;
                return;
            }
            base.OnClick();
        }
    }
}
