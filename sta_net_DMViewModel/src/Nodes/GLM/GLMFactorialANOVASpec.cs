/*
 * Intermediate specifications base for factorial ANOVA; adds nothing to GLMSpecifications.
 */
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GLM
{
    public class GLMFactorialANOVASpec : GLMSpecifications
    {

    }
}
