/*
 * Sets up the neural network analysis view. It hands the project properties and node tag to its
 * base, together with the supplied tab page types or, when none are given, the
 * neural-network-with-deployment and model-building-option pages. It then sets the title and
 * supplies the analysis identifier and help id.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using STATISTICA;

using AlreRen.DataMinerRecipe.View;
using AlreRen.DataMinerRecipe.Model;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.View
{
    [ComVisible(false)]
    public partial class NeuralNetwork : UserControl
    {
        public NeuralNetwork(Engine.ProjectProperties pp
                           , NodeTag nodetag
                           , Type[] tabpages)
            : base(pp
                 , nodetag
                 , tabpages == null ? new Type[] { typeof(MBNeuralNetworkWithDeployment), typeof(ModelBuildingOption) } : tabpages)
        {
            // The title comes from the neural network model name resource.
            this.SetTitle = ApplicationResource.ID_STATISTICA_AnalysisIdentifier_ModelName_scSANN;
        }

        public override object AnalysisIdentifier { get { return STATISTICA.AnalysisIdentifier.ID_STATISTICA_scSANN; } }
        internal override string HelpID { get { return HelpIds.ID_HelpID_NeuralNetwork; } }
    }
}
