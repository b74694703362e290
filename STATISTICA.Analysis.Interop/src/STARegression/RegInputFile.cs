namespace STARegression {
    /// <summary>
    /// The input form of the data; same values as __MIDL___MIDL_itf_Regression_0000_0000_0001.
    /// </summary>
    public enum RegInputFile {
        
        scRegRawData = 0,
        
        scRegCorrelationMatrix = 1,
        // names used by sta_net_DMModel: those set to a member above are its other names; the rest, values not confirmed
        raw = scRegRawData,
    }
}
