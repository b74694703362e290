namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the CrossValidationTestSample editor (its XAML design is not in this assembly).
    /// </summary>
    public class CrossValidationTestSample : ViewModelDialog
    {
    }
}
