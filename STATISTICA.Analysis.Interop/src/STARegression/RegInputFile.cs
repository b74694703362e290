namespace STARegression {
    /// <summary>
    /// The input form of the data; same values as __MIDL___MIDL_itf_Regression_0000_0000_0001.
    /// </summary>
    public enum RegInputFile {
        
        scRegRawData = 0,
        
        scRegCorrelationMatrix = 1,
    }
}
