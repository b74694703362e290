/*
 * Builds the view node for a support vector machine model. The constructor hands the project, node
 * tag and tab-page types to the base class and sets the title from a resource. The overrides
 * report a fixed analysis identifier and help id.
 */
using System;
using System.Windows.Forms;

using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Model;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerRecipe.View
{
    /// <summary>
    /// Узел построения модели методом опорных векторов (SVM)
    /// </summary>
    [ComVisible(false)]
    public class SVM : UserControl
    {
        #region Init
        /// <summary>
        /// A null tabpages falls back to the two default page types in the order shown. Any
        /// non-null array, even an empty one, is passed through as given.
        /// </summary>
        public SVM(AlreRen.DataMinerRecipe.Engine.ProjectProperties pp, NodeTag nodetag, System.Type[] tabpages)
            : base(pp, nodetag, (tabpages == null)
                                 ? new Type[] { typeof(MBSVM), typeof(ModelBuildingOption) }
                                 : tabpages
                    )
        {
            SetTitle = ApplicationResource.ID_STATISTICA_AnalysisIdentifier_ModelName_SVM;
        }
        #endregion

        #region Properties
        public override object AnalysisIdentifier
        {
            get { return STATISTICA.AnalysisIdentifier.svm; }
        }

        /// <summary>
        /// Соответствующая контекст-зависимая справка
        /// </summary>
        internal override string HelpID
        {
            get { return HelpIds.ID_HelpID_SVM; }
        }

        #endregion
    }
}
