using System;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Web.Script.Serialization;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Xml.Xsl;
using

 

Common;
 

namespace AlreRen.DataMinerNodes.ViewModel.Correlations
{
    /// <summary>
    /// Possible display formats
    /// </summary>
    [XmlRoot(Namespace = "AlreRen.DataMinerNodes.ViewModel.Correlations")]
    public enum DisplayFormat
    {
        /// <summary>
        /// eg. 
        /// Petal width  Petal width	1.000000
        /// Petal width  Petal length	0.962865
        /// Petal length Petal width	0.962865
        /// Petal length Petal length	1.000000
        /// </summary>
        [Categories(new string[] { "CorDisplayFormat" })]
        Display_SimpleMatrix = 1,

        /// <summary>
        /// eg.
        /// Petal width  Petal width	r= 1.000 p= .0000n= 150
        /// Petal width  Petal length	r= .963 p= .0000n= 150
        /// Petal length Petal width	r= .963 p= .0000n= 150
        /// Petal length Petal length	r= 1.00 p= .0000  n= 150
        /// </summary>
        [Categories(new string[] { "CorDisplayFormat" })]
        Display_r_p_N,

        /// <summary>
        /// eg.
        /// Petal width	r	1.000000
        /// Petal width	p-value		.000000
        /// Petal width	n	150
        /// Petal length	r	0.962865
        /// Petal length	p-value 		.0000000
        /// Petal length	n	150
        /// </summary>
        [Categories(new string[] { "CorDisplayFormat" })]
        Display_DetailedTable
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel Correlation Matrices
    /// </summary>
    public interface ICorrelationMatrices
    {
        /// <summary>
        /// Each handler uses the standard (sender, EventArgs) signature so it can be attached
        /// directly to a dialog button event. Every handler opens the variable selection for one
        /// output.
        /// </summary>
        void Parameters_event_SelectFirstVariables(object sender, EventArgs e);
        void Parameters_event_SelectSecondVariables(object sender, EventArgs e);
        void Parameters_event_Select2DScatterplotsVariables(object sender, EventArgs e);
        void Parameters_event_Select2DScatterplotsWithCaseNamesVariables(object sender, EventArgs e);
        void Parameters_event_Select3DHistogramsVariables(object sender, EventArgs e);
        void Parameters_event_SelectScatterplotMatrixVariables(object sender, EventArgs e);
        void Parameters_event_Select3DScatterplotsVariables(object sender, EventArgs e);
        void Parameters_event_Select3DScatterplotsWithCaseNamesVariables(object sender, EventArgs e);
        void Parameters_event_SelectSurfaceplotsVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedScatterplotVariables(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.Correlations
{
    /// <summary>
    /// Options for display of Colormaps
    /// </summary>
    public enum Colormaps_DisplayFormat
    {
        /// <summary>
        /// Numbering starts at 1 (rValue = 1, Absolute = 2, pValue = 3). A zero or uninitialised
        /// value therefore matches no member and has to be handled by whoever reads it.
        /// </summary>
        [Categories(new string[] { "Correlations_Colormaps_DisplayFormat" })]
        Display_Simple_rValueMatrix = 1,
        [Categories(new string[] { "Correlations_Colormaps_DisplayFormat" })]
        Display_Absolute_rValueMatrix,
        [Categories(new string[] { "Correlations_Colormaps_DisplayFormat" })]
        Display_pValueMatrix
    }
}
