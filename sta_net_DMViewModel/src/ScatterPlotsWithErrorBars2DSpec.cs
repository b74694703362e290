using System;
#if (!STA_INTERFACE_VIEWCREATORHELPER)
#else
using AlreRen.CoreEngine.ServiceModelHelpers;
#endif
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using System.Windows;
using STATISTICA;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class ScatterPlotsWithErrorBars2DSpec : GraphsCommonSpecifications
    {
        
        private TypeOfScatterPlot m_iGraphType;
        private TypeOfFit m_iFitType;
        
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            WireGraphsCommands(pMainParametersObject);
            ParametersObject = pMainParametersObject;

            SelectCaseLabelsVariableCommand = new RelayCommand(CaseLabelsVariableSelection);
        }
        
        private IScatterPlotsWithErrorBars2DModel CommandsInterface
        {
            get
            {
                if (ParametersObject != null && ParametersObject is GraphsViewModelMainBase)
                {
                    GraphsViewModelMainBase pGraphsViewModelMainBase = ParametersObject as GraphsViewModelMainBase;
                    if (pGraphsViewModelMainBase.ModelInterface != null)
                        return pGraphsViewModelMainBase.ModelInterface as IScatterPlotsWithErrorBars2DModel;
                }
                return null;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore]
        public RelayCommand SelectCaseLabelsVariableCommand
        {
            get;
            private set;
        }

        public void CaseLabelsVariableSelection(object val)
        {
            if (CommandsInterface != null)
                CommandsInterface._Parameters__CaseLabelsVariableSelection(val, new ViewModelEventArgs(ParametersObject));
        }

        protected override string VariablesInternalUse
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0} | {1}\"", MacroValue(FirstVariableDisplay), MacroValue(SecondVariableDisplay));
                }
                return m_VariablesStringForMacro;
            }
        }
        
        public TypeOfScatterPlot GraphType
        {
            get
            {
                return m_iGraphType;
            }
            set
            {
                m_iGraphType = value;
                OnPropertyChanged("GraphType");
            }
        }
        
        [XmlIgnore]
        public int GraphTypesIndex
        {
            get
            {
                switch (GraphType)
                {
                    case TypeOfScatterPlot.PlotCodes:
                        return 0;
                    case TypeOfScatterPlot.PlotComplete:
                        return 1;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        GraphType = TypeOfScatterPlot.PlotCodes;
                        break;
                    case 1:
                        GraphType = TypeOfScatterPlot.PlotComplete;
                        break;
                    default:
                        throw new Exception();
                }

                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("GraphTypesIndex");
                OnPropertyChanged("FitTypeIndex");
                OnPropertyChanged("FitTypesVisibility");
                OnPropertyChanged("XCatFullEnabled");
                OnPropertyChanged("YCatFullEnabled");
            }
        }
        
        [XmlIgnore]
        public bool XCatFullEnabled
        {
            get
            {
                if (GraphTypesIndex == 0)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("XCatFullEnabled");
            }
        }
        
        [XmlIgnore]
        public bool YCatFullEnabled
        {
            get
            {
                if (GraphTypesIndex == 0)
                    return true;
                return false;
            }
            set
            {
                OnPropertyChanged("YCatFullEnabled");
            }
        }
        
        public TypeOfFit FitType
        {
            get
            {
                return m_iFitType;
            }
            set
            {
                m_iFitType = value;
                OnPropertyChanged("FitType");
            }
        }
        
        [XmlIgnore]
        public int FitTypeIndex
        {
            get
            {
                switch (FitType)
                {
                    case TypeOfFit.FitNone:
                        return 0;
                    case TypeOfFit.FitLine:
                        return 1;
                    case TypeOfFit.FitPolynomial2nd:
                        return 2;
                    case TypeOfFit.FitPolynomial3rd:
                        return 3;
                    case TypeOfFit.FitPower:
                        return 4;
                    case TypeOfFit.FitGompertz:
                        return 5;
                    case TypeOfFit.FitLogistic:
                        return 6;
                    case TypeOfFit.Fit4PointPolynomial:
                        return 7;
                    case TypeOfFit.FitExponential:
                        return 8;
                    default:
                        throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        FitType = TypeOfFit.FitNone;
                        break;
                    case 1:
                        FitType = TypeOfFit.FitLine;
                        break;
                    case 2:
                        FitType = TypeOfFit.FitPolynomial2nd;
                        break;
                    case 3:
                        FitType = TypeOfFit.FitPolynomial3rd;
                        break;
                    case 4:
                        FitType = TypeOfFit.FitPower;
                        break;
                    case 5:
                        FitType = TypeOfFit.FitGompertz;
                        break;
                    case 6:
                        FitType = TypeOfFit.FitLogistic;
                        break;
                    case 7:
                        FitType = TypeOfFit.Fit4PointPolynomial;
                        break;
                    case 8:
                        FitType = TypeOfFit.FitExponential;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("FitTypeIndex");
            }
        }
    }
}
