namespace EntLite.Models
{
    /// <summary>
    /// The stored content of an analysis (its model, e.g. PMML), sharing the analysis key.
    /// </summary>
    public class AnalysisContent
    {
        public int ID { get; set; }
        public string Text { get; set; }
    }
}
