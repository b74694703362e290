namespace AlreRen.STATISTICA.Solution.WoE.ViewModel {
  public class CustomSplitSpecifications { public CustomSplitSpecifications(params object[] a){} }
}
namespace STAITrees { public interface ITreesStartup {} }
namespace STATISTICA { public enum ApplicationBeforeCloseOption { boAppWillBeClosed } }
