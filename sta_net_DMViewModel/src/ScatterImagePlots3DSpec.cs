/*
 * Base layer of the 3D image scatter plot specifications. On top of the common graph settings it
 * adds a case-label command, an image file path, a point-with-image flag and several fixed
 * visibility switches. Commands reach the model through ParametersObject, which must be a
 * GraphsViewModelMainBase whose model implements IScatterImagePlots3DModel; otherwise the command
 * does nothing. The derived specifications class calls this WireCommands from its own override.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using SolteNor;

using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class ScatterImagePlots3DSpec : GraphsCommonSpecifications
    {

        #region Commands

        //Override the base method to add the commands for Graph
        public override void WireCommands(Object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);

            // ParametersObject must be set before the command can act, because the command handler
            // reads it to find the model.
            ParametersObject = pMainParametersObject;
            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }

 

        /// <summary>
        /// Command interface for the model
        /// </summary>
        private IScatterImagePlots3DModel CommandsInterface
        {
            get
            {
                // Returns null in four cases: there is no parameters object, it is of another
                // type, it has no model, or the model does not implement the 3D image scatter
                // interface.
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase parameters = ParametersObject as GraphsViewModelMainBase;
                    if (parameters.ModelInterface != null)
                    {
                        return parameters.ModelInterface as IScatterImagePlots3DModel;
                    }
                }
                return null;
            }
        }

        //////////Case Labels tab
        #region Command SelectCaseLabelsVariable

        /// <summary>
        /// Select case label variable
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand { get; private set; }

        /// <summary>
        /// Function called by the SelectCaseLabelsVariableCommand.
        /// </summary>
        /// <param name="val">Command parameter</param>
        public void CaseLabelsVariableSelection(object val)
        {
            // Does nothing until WireCommands has set a parameters object with a suitable model.
            if (CommandsInterface != null)
            {
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
            }
        }
        #endregion
        #endregion

        protected override string VariablesInternalUse
        {
            get
            {
                // While a macro is being recorded, the four variable displays are joined into one
                // quoted string, such as "A | B | C | D", with each part passed through MacroValue
                // first. Otherwise the stored string is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0} | {1} | {2} | {3}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay), MacroValue(ThirdVariableDisplay), MacroValue(FourthVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }


        private string m_FilePath;
        public string FilePath
        {
            get
            {
                return m_FilePath;
            }
            set
            {
                m_FilePath = value;
                OnPropertyChanged("FilePath");
            }
        }
        //This is a non-serializable property added for viewing purposes
        private TextDisplay m_NumberOfGraphFilesDisplay = new TextDisplay();
        /// <summary>
        /// Marked XmlIgnore so it is left out of the saved XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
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
                return m_bShowPointWithImage;
            }
            set
            {
                m_bShowPointWithImage = value;
                OnPropertyChanged("ShowPointWithImage");
            }
        }

        #region CategorizedLayoutItem

        /// <summary>
        /// The getter is fixed at Visible and the setter ignores its value; the setter only raises
        /// a change notice so bindings re-read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility CategorizedLayoutVisibility
        {
            get
            {
                return Visibility.Visible;
            }
            set
            {
                OnPropertyChanged("CategorizedLayoutVisibility");
            }
        }

        #endregion

        /// <summary>
        /// The Z and V coordinate items are always collapsed for this plot, and their setters only
        /// raise change notices.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Visibility ZCoordinateItemVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("ZCoordinateItemVisibility");
            }
        }


        [System.Xml.Serialization.XmlIgnore]
        public Visibility VCoordinateItemVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
            set
            {
                OnPropertyChanged("VCoordinateItemVisibility");
            }
        }

        /// <summary>
        /// Always enabled; the setter only raises the change notice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool FittedFunctionOptions2Enabled
        {
            get
            {
                return true;
            }
            set
            {
                OnPropertyChanged("FittedFunctionOptions2Enabled");
            }
        }


    }
}
