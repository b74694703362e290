/*
 * Shared base for the scatter image plot specifications, layered on the common graph
 * specifications. WireCommands stores the node view model as ParametersObject and creates the case
 * label command. CommandsInterface then resolves the plot model from that object on each call, so
 * commands do nothing until wiring has happened and the node has a suitable model. The class also
 * formats the variable list for macro recording and holds the chosen file path, a graph file count
 * display and fixed visibility flags for the dialog.
 */
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;

namespace AlreRen.DataMinerNodes.ViewModel
{
	public partial class ScatterImagePlots2DSpec : GraphsCommonSpecifications
	{
        /// <summary>
        /// GraphRelatedCommands will be wired in ScatterImagePlots2DSpec.WireCommands as a base call.
        /// <see cref="graphsOpenSubMenuForExtension" />
        /// <see cref="graphsOpenSubMenuForPlot" />
        /// <see cref="graphsOpenSubMenuForEtc" />
        /// <see cref="graphsExportGraphToGraphList" />
        /// <see cref="graphsExportAllGraphsToGraphList" />
        /// <see cref="graphsOpenSubMenuForMark" />
        /// <see cref="graphsMarkAllVisiblePoints" />
        /// <see cref="graphsUnmarkAllVisiblePoints" />
        /// <see cref="graphsAddResidual" />
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
        // ScatterImagePlots2DSpecifications.WireCommands calls this method first, so everything
        // wired here exists before its image file commands are created.
        base.WireCommands(pMainParametersObject);
        // These are moved from the base 3D to the ScatterPlots2D
        WireGraphsCommands(pMainParametersObject);

        // For the rest
        this.ParametersObject = pMainParametersObject;

        // Each wiring creates a new command bound to CaseLabelsVariableSelection, replacing any
        // earlier one.
        SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);

            }
        private IScatterImagePlots2DModel CommandsInterface
        {
            get
            {
                // Null is returned unless ParametersObject is a graph node view model whose model
                // interface exists and implements IScatterImagePlots2DModel; the final as cast
                // gives null for any other model.
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase viewModel = (ParametersObject as GraphsViewModelMainBase);
                    if (viewModel.ModelInterface != null)
                    {
                        return (viewModel.ModelInterface as IScatterImagePlots2DModel);
                    }
                }
                return (null);
            }
        }

        #region "Case Labels Variable Selection" REGION
        [XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }
        public void CaseLabelsVariableSelection(object val)
        {
            // Without a resolved model the request is dropped silently; otherwise the value goes
            // to the model with event arguments carrying the node view model.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }
        #endregion

        // This was from the eos simple spec, so that the macro
        // would work
        protected override string VariablesInternalUse
        {
            get
            {
                // While recording, MacroValue is applied to each of the three variable displays
                // and the results are joined with " | " inside one pair of double quotes; e.g.
                // results X, Y and Z give "X | Y | Z" with the quotes. Otherwise the stored
                // variable string is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return (string.Format("\"{0} | {1} | {2}\"", MacroValue(FirstVariableDisplay),
                        MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay)));
                else
                    return (this.m_VariablesStringForMacro);
            }
        }

        private string m_FilePath;
        public string FilePath
        {
            get
            {
                return (m_FilePath);
            }
            set
            {
                // ScatterImagePlots2DSpecifications treats a non-null value here, after its
                // add-file call, as the file to store in the selected entry and then clears it.
                m_FilePath = value;
                OnPropertyChanged("FilePath");
            }
        }

        /// <summary>
        /// Starts as an empty display object so bindings have one before any is assigned; it is not
        /// serialized.
        /// </summary>
        private TextDisplay m_NumberOfGraphFilesDisplay = new TextDisplay();

        [XmlIgnore]
        public TextDisplay NumberOfGraphFilesDisplay
        {
            get
            {
                return m_NumberOfGraphFilesDisplay;
            }
            set
            {
                m_NumberOfGraphFilesDisplay = value;
                OnPropertyChanged("NumberOfGraphFilesDisplay");
            }
        }

        private bool m_bShowPointWithImage;
        public bool ShowPointWithImage
        {
            get
            {
                return (m_bShowPointWithImage);
            }
            set
            {
                m_bShowPointWithImage = value;
                OnPropertyChanged("ShowPointWithImage");
            }
        }

        [XmlIgnore]
        public Visibility CategorizedLayoutVisibility
        {
            get
            {
                // Fixed values: the categorized layout is always shown, the Z and V coordinate
                // items are always collapsed and the fitted function options are always enabled.
                // The setters ignore their value and only raise notifications.
                return (Visibility.Visible); 
            }
            set
            {
                OnPropertyChanged("CategorizedLayoutVisibility");
            }
        }

        [XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            {
                return (Visibility.Collapsed);
            }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }

        [XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get
            {
                return (Visibility.Collapsed);
            }
            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }

        [XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            get
            {
                return (true);
            }
            set
            {
                OnPropertyChanged("FittedFunctionOptions2Enabled");
            }
        }

    }
}
