namespace TalreRix {
    /// <summary>Auto update column</summary>
    public enum AutoUpdateColumn {
        
        /// <summary>
        ///                   No auto update.
        /// </summary>
        swcNoUpdate = 0,
        
        /// <summary>
        ///                   First column.
        /// </summary>
        swcFirstColumn = 1,
        
        /// <summary>
        ///                   Second column.
        /// </summary>
        swcSecondColumn = 2,
        
        /// <summary>
        ///                   Third column.
        /// </summary>
        swcThirdColumn = 3,
    }
}
