namespace AlreRen.DataMinerNodes.Model.Support
{
    /// <summary>
    /// The mode passed to the ...ForDataMinerNode calls of stl_tab.dll; Edit opens their dialog
    /// (the value the other nodes pass as 1).
    /// </summary>
    public enum ActionsOnParameters
    {
        Edit = 1,
    }
}
