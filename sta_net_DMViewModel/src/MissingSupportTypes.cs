using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
    // Small types the view models use.

    /// <summary>
    /// The case label choices of a graph, in the order of CaseLabelTypeIndex (case numbers,
    /// a variable's text, category text).
    /// </summary>
    public enum CaseLabelTypeEnum
    {
        CaseNumbers = 0,
        Variable = 1,
        CategoryText = 2
    }

    /// <summary>
    /// Constants the recorded macros of the node view models share.
    /// </summary>
    public abstract class ViewModelMacroSerializationConstantsBase
    {
        /// <summary>
        /// Which predictions a neural network node streams: of each network on its own, of the
        /// ensemble, or both.
        /// </summary>
        public enum PredictionStreamType
        {
            StandAlone = 0,
            Ensemble = 1,
            StandAloneAndEnsemble = 2
        }
    }

    /// <summary>
    /// Extension form of SupportFunctions.ConvertToArray for the arrays that come back from COM.
    /// </summary>
    public static class ArrayExtensions
    {
        public static T[] ConvertToArray<T>(this object array)
        {
            return SupportFunctions.ConvertToArray<T>(array);
        }
    }
}
