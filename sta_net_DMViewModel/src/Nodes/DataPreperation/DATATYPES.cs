namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// Kind of variables a data preparation node checks. Its one value is passed as
    /// the dataset index of IModel.ValidateVariableList, so it is the node's first input, 1.
    /// </summary>
    public enum DATATYPES
    {
        CONTINUOUS = 1
    }
}
