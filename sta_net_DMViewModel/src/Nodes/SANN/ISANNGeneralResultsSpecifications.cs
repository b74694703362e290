/*
 * Declares the result options shared by the SANN result interfaces as plain get/set properties:
 * which samples to report, export-format flags, and graph choices with their parameter strings.
 * Its 22 members reappear in the same order at the start of ISANNClusteringResults and of
 * ISANNRegressionResults, neither of which inherits from it.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    public interface ISANNGeneralResultsSpecifications
    {
        bool Train { get; set; }
        bool Test { get; set; }
        bool Validation { get; set; }
        bool Missing { get; set; }
        bool PMML { get; set; }
        bool CPP { get; set; }
        bool CSharp { get; set; }
        bool Java { get; set; }
        bool SAS { get; set; }
        bool SQL { get; set; }
        bool UDF { get; set; }
        bool TeraData { get; set; }
        bool PMML4_2 { get; set; }
        bool UseCaseNames { get; set; }
        bool GraphX { get; set; }
        bool GraphXY { get; set; }
        bool GraphXYZ { get; set; }
        string TargetVariableSelectedForGraph { get; set; }
        string GraphXParameter { get; set; }
        string GraphXYParameter { get; set; }
        string GraphXYZParameter { get; set; }
        bool TrainingErrorGraph { get; set; }
    }
}
