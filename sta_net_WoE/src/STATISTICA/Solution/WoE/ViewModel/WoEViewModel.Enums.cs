namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.RegularExpressions;
    using STATISTICA.Solution.Resources.WoE;
    using STATISTICA.NET.Include.Support;
    using STATISTICA.NET.Include.View;
    using STATISTICA.NET.Include.ViewModel;

    /// <summary>
    /// Grid cell selection flags
    /// </summary>
    public enum CellSelectionFlags : int
    {
        /// <summary>
        /// grid selection flag: none
        /// </summary>
        None = 0,
        /// <summary>
        /// grid selection flag: shift
        /// </summary>
        Shift = 1,
        /// <summary>
        /// grid selection flag: ctrl
        /// </summary>
        Ctrl = 2,
        /// <summary>
        /// grid selection flag: selected
        /// </summary>
        Selected = 4
    };

    /// <summary>
    /// Splitg group type
    /// </summary>
    public enum GroupType : int
    {
        /// <summary>
        /// These numeric values are fixed per member and are not in declaration order, so code that
        /// converts to or from int depends on them.
        /// </summary>
        None = 0,
        Monotone = 2,
        OneMaxorMin = 5,
        OneMinandOneMax = 4,
        NoRestrictions = 3,
        Custom = 1
    };

    /// <summary>
    /// Custom Split Type
    /// </summary>
    public enum CustomSplitWoEGraphType : int
    {
        None = 0,
        Interval = 1,
        Overall = 2,
        WoEGraph = 3
    };
    
    /// <summary>
    /// Custom Split K Group Type
    /// </summary>
    public enum CustomSplitKGroupsType : int
    {
        /// <summary>
        /// The numeric values may be used as indexes or stored in saved settings, so they should
        /// not be renumbered.
        /// </summary>
        EqualCases = 0,
        EqualIntervals = 1,
        EqualBads = 2,
    };

    /// <summary>
    /// Actions to take in Categorical Split UI
    /// </summary>
    public enum CategoricalSplitActions : int
    {
        None = 0,
        Compute = 1,
        OnOK = 2,
        OnCancel = 3
    };

    /// <summary>
    /// Deployment Parameters
    /// </summary>
    public enum DeploymentParameters : int
    {
        /// <summary>
        /// Zero treats an unmatched value as missing during deployment; one interrupts it.
        /// </summary>
        TreatAsMissing = 0,
        Interrupt = 1
    };

    /// <summary>
    /// Grid Cell interface
    /// </summary>
    public interface IGridCell
    {
        /// <summary>
        /// Get the grid cell slectioned color
        /// </summary>
        int CurrentSelectionColor
        {
            get;
        }

        /// <summary>
        /// Selected event handler for the grid cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cell"></param>
        /// <param name="currentflags"></param>
        void GridCellSelected(object sender, GridCell cell, GridCellFlag currentflags);

        /// <summary>
        /// Deselected event handler for the grid cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cell"></param>
        /// <param name="currentflags"></param>
        void GridCellDeselected(object sender, GridCell cell, GridCellFlag currentflags);
    }
}
