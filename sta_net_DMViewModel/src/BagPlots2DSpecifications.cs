/*
 * Holds the settings for the bag plot graph and sets its graph style name in the constructor. When
 * the dialog is confirmed, Validate checks the chosen variables and options. It returns true only
 * when every check passes, and each failure throws a ValidateOnOKException instead of returning
 * false. A missing first variable asks the UI to run its variable selection method, while every
 * other failure carries a resource message and asks for the dialog to be shown again. The checks
 * run in a fixed order, so only the first failing one is reported.
 */
using System.Xml.Serialization;
using System.Windows;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using STATISTICA;
using _Graphs = AlreRen.DataMinerNodes.ViewModel.Support.Resource;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisible(true)]
    [Guid("c9e2a258-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BagPlots2DSpecifications : DataMinerNodes.ViewModel.BagPlots2DSpec, IBagPlots2DSpecifications
    {
        public BagPlots2DSpecifications()
        {
            // Every new instance starts with this graph style, and a later assignment to
            // UseGraphStyle replaces it.
            this.UseGraphStyle = "Bag Plot Graph";
        }

        public override bool Validate()
        {
            if (FirstVariableString == null)
            {
                // No message is given here; the dialog is told to call event_SelectVariables so
                // the user can pick variables.
                throw new ValidateOnOKException()
                {
                    Action = DialogAction.CallUIMethod,
                    UIEvent = new EventArgumentsForValidate()
                    {
                        MethodToCall = "event_SelectVariables"
                    }
                };
            }
            // Graph type index 2 is the only one checked for a third variable: index 2 with no
            // ThirdVariableString fails, while any other index passes this check.
            if (GraphTypeIndex == 2 && ThirdVariableString == null)
            {
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_VARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }
            if (HistXCatOn)
            {
                // With no X category variable list, the categorization flags decide the outcome.
                // If subsets is off, the missing variable is reported. If subsets is on,
                // boundaries and then codes are checked. If subsets is on and neither boundaries
                // nor codes is set, this axis passes.
                if (XCategoryVariableList == null)
                {
                    if (!HistXCatSubsets)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (HistXCatBoundaries)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (HistXCatCodes)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
                else if (HistXCatCodes && FifthVariableCode == null)
                {
                    // Even with a variable list present, code categorization still needs
                    // FifthVariableCode to be chosen.
                    throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }
            // The Y axis follows the same rules as X, using YCategoryVariableList, the HistYCat
            // flags and SixthVariableCode.
            if (HistYCatOn)
            {
                if (YCategoryVariableList == null)
                {
                    if (!HistYCatSubsets)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (HistYCatBoundaries)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                    if (HistYCatCodes)
                    {
                        throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                        {
                            Action = DialogAction.ShowDialogAgain
                        };
                    }
                }
                else if (HistYCatCodes && SixthVariableCode == null)
                {
                    throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
                    {
                        Action = DialogAction.ShowDialogAgain
                    };
                }
            }
            // Case label type index 1 requires a case label variable list; any other index passes
            // this check.
            if (CaseLabelTypeIndex == 1 && CaseLabelVariableList == null)
            {
                throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
                {
                    Action = DialogAction.ShowDialogAgain
                };
            }
            // Reached only when no check has thrown.
            return true;
        }
    }
}
