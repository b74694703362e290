/*
 * Describes a redundancy check over continuous and categorical variables. Properties hold the
 * variable lists, the thresholds and the result spreadsheets. The void methods compute or fill
 * those results, so outcomes come back through the properties and not as return values.
 * VarRedundancySummary is read-only. RemoveRedundantVars receives the variables to drop as a
 * single string.
 */
using STATISTICA;

namespace AlreRen.DataMinerNodes.Model.Nodes.DataPreperation
{
   public interface IRedundancyCheck
   {
      bool UseContAndCatVars { get; set; }
      int NumOfContVars { get; set; }
      int NumOfCatVars { get; set; }
      string ContVarStr { get; set; }
      string[] ContVarList { get; set; }
      string CatVarStr { get; set; }
      string[] CatVarList { get; set; }
      /// <summary>
      /// These thresholds are plain doubles, and the interface sets no range on them.
      /// </summary>
      double R { get; set; }
      double RSquared { get; set; }
      double CramersV { get; set; }
      bool UseSpearmanRank { get; set; }
      Spreadsheet VarCorrelationMatrix { get; set; }
      Spreadsheet ColorVarCorrrelationMatrix { get; set; }
      Spreadsheet SpearmanRankMatrix { get; set; }
      Spreadsheet ANOVAMatrix { get; set; }
      Spreadsheet ColorANOVAMatrix { get; set; }
      Spreadsheet CramerVMatrix { get; set; }
      Spreadsheet ColorCramerVMatrix { get; set; }
      Spreadsheet NonRedundantVarSubset { get; set; }
      Spreadsheet VarRedundancySummary { get; }
      void PrepareVarSummarySpreadsheet();
      void PrepareRedundantSpreadsheet();
      void CreateVarCorrSpreadsheet();
      void ComputeANOVA();
      void ComputeCramersV();
      void AutoRemoveRedundantVars();
      void RemoveRedundantVars(string removedVars);
   }
}
