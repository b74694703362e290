namespace AlreRen.DataMinerNodes.View
{
    /// <summary>
    /// Dialog of the CrossValidationTestSample editor (its XAML design is not in this assembly): its settings in a
    /// property grid; OK runs the test sample specification's OkCommand.
    /// </summary>
    public class CrossValidationTestSample : ViewModelDialog
    {
        public CrossValidationTestSample()
            : base("OkCommand")
        {
        }
    }
}
