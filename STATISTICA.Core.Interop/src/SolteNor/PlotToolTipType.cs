namespace SolteNor
{
    /// <summary>
    /// Tooltip style.
    /// </summary>
    public enum PlotToolTipType : int
    {
        /// <summary>
        /// Default - Digits only.
        /// </summary>
        scgToolTipDigits = 0, 
        /// <summary>
        /// Variable longer label.
        /// </summary>
        scgToolTipVarLabel = 1, 
        /// <summary>
        /// Axis label.
        /// </summary>
        scgToolTipAxisLabel = 2,
        /// <summary>
        /// Axis label only near closest data point.
        /// </summary>
        scgToolTipAxisLabNear = 3 
    }
}
