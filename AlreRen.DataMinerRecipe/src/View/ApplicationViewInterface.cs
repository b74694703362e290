/*
 * Declares the menu commands that an application view exposes (file, edit and tools actions, step
 * selection and data or result viewing). It also defines the two combo box styles used for data
 * views.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.View
{
    public  interface ApplicationViewInterface
    {
        //File Menu
        void CreateNewProject();

        void OpenProjectDirectly(object filename);

        void SaveProject();

        void SaveProjectAs(string filename);

        //Edit Menu
        void Undo();

        void Redo();

        void ClearStep();

        //Tools Menu
        void UpdateTabPage();
        void RunAndValidate();

        void RunToCompletion();

        void SelectNode(AlreRen.DataMinerRecipe.Model.NodeTag nt);
        
        /// <summary>
        /// Returns an untyped object for the step of the given node tag, so callers cast it to the
        /// view type they need.
        /// </summary>
        object StepViewInterface(AlreRen.DataMinerRecipe.Model.NodeTag nt);
        //Helper
        void ViewDataFile();
        void ViewSummary();

        void ViewResultsAllSteps();
    }
    [ComVisible(false)]
    public enum ComboBoxStyleForDataView { DataRedundancyVariableDeletion, VariableDataForcedSeletion }
}
