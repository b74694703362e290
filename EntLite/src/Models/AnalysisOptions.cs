namespace EntLite.Models
{
    /// <summary>
    /// The option XML of an analysis, sharing the analysis key.
    /// </summary>
    public class AnalysisOptions
    {
        public int ID { get; set; }
        public string Text { get; set; }
    }
}
