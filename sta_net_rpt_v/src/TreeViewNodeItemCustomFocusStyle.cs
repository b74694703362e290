namespace AlreRen.STATISTICA.Solution.ReportingTable.View
{
    /// <summary>
    /// Values of TreeViewNodeItemCustom.TreeViewItemFocusStyle (an int the item template styles
    /// by): whether the item shows as one of its axis' selected, focused items, or as selected in
    /// an axis that has lost the focus.
    /// </summary>
    public static class TreeViewNodeItemCustomFocusStyle
    {
        public const int NotFocused = 0;
        public const int Focused = 1;
        public const int TemporarilyUnfocused = 2;
    }
}
