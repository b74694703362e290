namespace AlreRen.DataMinerNodes.Model.Support
{
    /// <summary>
    /// Flags of the host's code selection dialog (IDMNodeHelper.CodesSelectionDialog); None is the
    /// 0 that the other nodes pass.
    /// </summary>
    public enum EditorOptions
    {
        None = 0,
    }
}
