using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Support;
using Xunit;

namespace DataMinerViewModel.Tests
{
    /// <summary>
    /// Parts of the node view models that load no WPF: the PMML node's linked file path relative to
    /// the workspace and the variables it reads from the PMML, the macro helper that turns a
    /// recorded value into an array, and the weight's copy.
    /// </summary>
    public class ViewModelPartsTests
    {
        [Fact]
        public void RelativePathOfALinkedFileKeepsItsSpaces()
        {
            var structure = new PmmlContainerStructure { m_FilePath = @"C:\My Projects\models\my model.xml" };
            Assert.Equal(@"models\my model.xml", structure.ComputeRelativePath(@"C:\My Projects"));
        }

        [Fact]
        public void TargetMissingFromTheDataDictionaryFallsBackToTheFirstField()
        {
            var parser = new PMMLParser("<PMML><DataDictionary><DataField name='A' optype='continuous'/><DataField name='B' optype='categorical'/></DataDictionary>"
                + "<TreeModel><MiningSchema><MiningField name='Y' usageType='target'/></MiningSchema></TreeModel></PMML>");
            Assert.Equal(new[] { "A" }, parser.DependentVariable);
            Assert.Equal(new[] { "B" }, parser.Predictors);
        }

        [Fact]
        public void AMacroValueThatIsNoArrayBecomesAOneElementArray()
        {
            Assert.Equal(new[] { "x" }, SupportFunctions.SetObjectValueOfArray<string>("x"));
            Assert.Equal(new[] { 2.5 }, SupportFunctions.SetObjectValueOfArray<double>(2.5));
        }

        [Fact]
        public void ACopiedWeightKeepsSpreadsheetWeights()
        {
            var weight = new Weight { UseSpreadSheetWeights = true };
            Assert.True(((Weight)weight.CreateCopy()).UseSpreadSheetWeights);
        }
    }
}
