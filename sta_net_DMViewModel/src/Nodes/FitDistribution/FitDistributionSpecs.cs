/*
 * Holds the settings for fitting distributions to continuous and discrete variables. Variable
 * names from ThirdVariableString and SecondVariableString fill observable lists of per-variable
 * option objects, an index picks the one being edited, and previous and next commands wrap around.
 * For serialization, the Generate methods copy each list into an array of subset objects, and
 * assigning the object-typed ContinuousVariables or DiscreteVariables property converts its value
 * and rebuilds the list. The exclusive choices for test type and chi-square binning are held as
 * enum fields and exposed as boolean properties whose ShouldSerialize methods write only the
 * selected one. WireCommands must run before the relay commands exist.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FitDistribution
{
    ///////////////////////////////////////////////////////////////////////////////
    //
    // TYPEDEF
    //
    [ComVisible(true), Guid("c9e2a365-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class FitDistributionSpecs : Specifications, IFitDistributionSpecs
    {
        /// <summary>
        /// Casewise and pairwise deletion are kept as two flags; by default only pairwise is set.
        /// </summary>
        private bool m_bIsCasewise = false;
        private bool m_bIsPairwise = true;

        /// <summary>
        /// Index of the continuous variable being edited in ContinuousVariableList; reset to 0 by
        /// PopulateContinuousVariables.
        /// </summary>
        private int m_iContinuousVariable = 0;
        /// <summary>
        /// Array form of the continuous options, used for serialization. It stays separate from the
        /// list and is kept in step only by GenerateContinuousVariableArray and
        /// ParseContinuousVariableArray.
        /// </summary>
        private ContinuousVariableSubset[] m_ContinuousVariables;
        private ObservableCollection<ContinuousVariable> m_ContinuousVariableList = new ObservableCollection<ContinuousVariable>();

        private int m_iDiscreteVariable = 0;
        private DiscreteVariableSubset[] m_DiscreteVariables;
        private ObservableCollection<DiscreteVariable> m_DiscreteVariableList = new ObservableCollection<DiscreteVariable>();

        /// <summary>
        /// Backs the three boolean continuous-test properties, so exactly one of them reads true at
        /// any time.
        /// </summary>
        private enum ContinuousVarTest
        {
            KS,
            ChiSq,
            AD
        }

        private enum DiscreteVarTest
        {
            KS,
            ChiSq
        }

        /// <summary>
        /// Backs EqualProbability and EqualInterval; exactly one of them reads true.
        /// </summary>
        private enum ChiSqBinningType
        {
            Probabilities,
            Intervals
        }

        /// <summary>
        /// Defaults used until a setter assigns true: the KS tests and equal-probability binning.
        /// </summary>
        private ContinuousVarTest m_cvTestFlag = ContinuousVarTest.KS;
        private DiscreteVarTest m_dvTestFlag = DiscreteVarTest.KS;
        private ChiSqBinningType m_csBinningFlag = ChiSqBinningType.Probabilities;

        /// <summary>
        /// Returning false means the XML serializer never writes UsePreviousVariableSelection for
        /// these specs.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        /// <summary>
        /// Allow plugin to decide who sets the selected variables, and through what route(s).
        /// </summary>
        /// <param name="val">The values to be set, typically a list of multi-selected variables</param>
        public override void SelectVariables(object val)
        {
            // When no ModelInterface is attached, the selection is dropped without any event.
            if (ModelInterface != null)
            {
                ModelInterface.event_SelectVariables(val, new ViewModelEventArgs(ParametersObject));
            }
        }

        /// <summary>
        /// Associates the user interface components with our relay commands.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            // The base commands are wired first; after that, the ten navigation and option
            // commands are created over this instance's button handlers.
            base.WireCommands(pMainParametersObject);

            ContinuousPrevCmd = new RelayCommand(ContinuousPrevButton);
            ContinuousNextCmd = new RelayCommand(ContinuousNextButton);
            ContinuousSelectAllCmd = new RelayCommand(ContinuousSelectAllButton);
            ContinuousClearAllCmd = new RelayCommand(ContinuousClearAllButton);
            ContinuousToggleCmd = new RelayCommand(ContinuousToggleButton);

            DiscretePrevCmd = new RelayCommand(DiscretePrevButton);
            DiscreteNextCmd = new RelayCommand(DiscreteNextButton);
            DiscreteSelectAllCmd = new RelayCommand(DiscreteSelectAllButton);
            DiscreteClearAllCmd = new RelayCommand(DiscreteClearAllButton);
            DiscreteToggleCmd = new RelayCommand(DiscreteToggleButton);
        }

        /// <summary>
        /// Rebuilds both lists from the current variable strings, which discards any per-variable
        /// options set before.
        /// </summary>
        public void NotifyAndUpdateSpecs()
        {
            PopulateContinuousVariables();
            PopulateDiscreteVariables();
        }

        /// <summary>
        /// Determines (and returns) whether or not we provide paired missing data deletion.
        /// </summary>
        public bool IsPairwise
        {
            get
            {
                return m_bIsPairwise;
            }

            set
            {
                // Setting true clears casewise. Setting false leaves casewise untouched, so both
                // flags can end up false.
                m_bIsPairwise = value;

                if (value == true)
                {
                    m_bIsCasewise = false;
                }

                // Both names are raised because this setter may also change IsCasewise.
                OnPropertyChanged("IsPairwise");
                OnPropertyChanged("IsCasewise");
            }
        }

        /// <summary>
        /// Determines (and returns) whether or not we provide casewise missing data deletion.
        /// </summary>
        public bool IsCasewise
        {
            get
            {
                return m_bIsCasewise;
            }

            set
            {
                // The mirror of IsPairwise: true clears pairwise, and false leaves pairwise as it
                // was.
                m_bIsCasewise = value;

                if (value == true)
                {
                    m_bIsPairwise = false;
                }

                OnPropertyChanged("IsPairwise");
                OnPropertyChanged("IsCasewise");
            }
        }

        #region Continuous Variable Options
        public int ContinuousVariable
        {
            get
            {
                return m_iContinuousVariable;
            }

            set
            {
                // The value is not checked against the list size. SelectedContinuousVariable is
                // derived from it, so it is announced too.
                m_iContinuousVariable = value;

                OnPropertyChanged("ContinuousVariable");

                OnPropertyChanged("SelectedContinuousVariable");
            }
        }

        /// <summary>
        /// XmlSerializer naming pattern: the list is written only when the xmlAll serialization
        /// flag is set.
        /// </summary>
        public bool ShouldSerializeContinuousVariableList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public void PopulateContinuousVariables()
        {
            // The list is cleared in place, not replaced, so views bound to this collection see
            // the rebuild.
            m_ContinuousVariableList.Clear();

            // The count only gates the work; the loop below runs over the parsed names instead, so
            // the list length comes from the string, not from this count.
            int iQuantitiesCount = ThirdVariablesCount;

            if (iQuantitiesCount > 0)
            {
                // A null InputDescriptor yields no names, which leaves the list empty while the
                // index is still reset below; SelectedContinuousVariable then returns null.
                string[] sa = InputDescriptor == null ? null : InputDescriptor.VariablesStringToArray(ThirdVariableString);

                if (sa != null)
                {
                    for (int iIndex = 0; iIndex < sa.Length; ++iIndex)
                    {
                        ContinuousVariable oVariable = new ContinuousVariable();

                        oVariable.Variable = sa[iIndex];

                        m_ContinuousVariableList.Add(oVariable);

                    }
                }

                // Resetting to 0 notifies the selection so the editor shows the first variable.
                ContinuousVariable = 0; // Select first item
            }

            // Raised in every case, including when the count is zero, so a view drops a selection
            // that belonged to the cleared list.
            OnPropertyChanged("SelectedContinuousVariable");
        }

        public ObservableCollection<ContinuousVariable> ContinuousVariableList
        {
            get
            {
                return m_ContinuousVariableList;
            }

            set
            {
                m_ContinuousVariableList = value;
            }
        }

        /// <summary>
        /// A null or empty list leaves ContinuousVariableArray as it was instead of clearing it.
        /// </summary>
        public void GenerateContinuousVariableArray()
        {
            if (ContinuousVariableList != null && ContinuousVariableList.Count > 0)
            {
                Int32 iSize = ContinuousVariableList.Count;
                // A new array of new subset objects is built on each call, so later edits to the
                // list do not reach it until this runs again.
                ContinuousVariableArray = new ContinuousVariableSubset[iSize];
                for (Int32 iVar = 0; iVar < iSize; ++iVar)
                {
                    ContinuousVariable oVariable = ContinuousVariableList[iVar];
                    ContinuousVariableArray[iVar] = new ContinuousVariableSubset();
                    ContinuousVariableArray[iVar].Variable = oVariable.Variable;
                    ContinuousVariableArray[iVar].IsNormalDistribution = oVariable.IsNormalDistribution;
                    ContinuousVariableArray[iVar].IsLogNormalDistribution = oVariable.IsLogNormalDistribution;
                    ContinuousVariableArray[iVar].IsFoldedNormalDistribution = oVariable.IsFoldedNormalDistribution;
                    ContinuousVariableArray[iVar].IsHalfNormalDistribution = oVariable.IsHalfNormalDistribution;
                    ContinuousVariableArray[iVar].IsRayleighDistribution = oVariable.IsRayleighDistribution;
                    ContinuousVariableArray[iVar].IsWeibullDistribution = oVariable.IsWeibullDistribution;
                    ContinuousVariableArray[iVar].IsGaussianMixtureDistribution = oVariable.IsGaussianMixtureDistribution;
                    ContinuousVariableArray[iVar].IsJohnsonDistribution = oVariable.IsJohnsonDistribution;
                    ContinuousVariableArray[iVar].FitJohnsonByPercentile = oVariable.FitJohnsonByPercentile;
                    ContinuousVariableArray[iVar].IsGeneralizedExtremeValueDistribution = oVariable.IsGeneralizedExtremeValueDistribution;
                    ContinuousVariableArray[iVar].IsGeneralizedParetoDistribution = oVariable.IsGeneralizedParetoDistribution;
                    ContinuousVariableArray[iVar].IsTriangularDistribution = oVariable.IsTriangularDistribution;
                    ContinuousVariableArray[iVar].LogNormalOffset = oVariable.LogNormalOffset;
                    ContinuousVariableArray[iVar].FoldedNormalOffset = oVariable.FoldedNormalOffset;
                    ContinuousVariableArray[iVar].HalfNormalOffset = oVariable.HalfNormalOffset;
                    ContinuousVariableArray[iVar].RayleighOffset = oVariable.RayleighOffset;
                    ContinuousVariableArray[iVar].WeibullOffset = oVariable.WeibullOffset;
                    ContinuousVariableArray[iVar].NumberOfMixtures = oVariable.NumberOfMixtures;
                    ContinuousVariableArray[iVar].GeneralizedParetoOffset = oVariable.GeneralizedParetoOffset;
                }
            }
        }

        /// <summary>
        /// The reverse of GenerateContinuousVariableArray. A null or empty array leaves the list
        /// untouched; otherwise the list is cleared in place and refilled, one option object for
        /// each array element.
        /// </summary>
        private void ParseContinuousVariableArray()
        {
            if (ContinuousVariableArray != null && ContinuousVariableArray.Length > 0)
            {
                ContinuousVariableList.Clear();
                for (Int32 iVar = 0; iVar < ContinuousVariableArray.Length; ++iVar)
                {
                    ContinuousVariableSubset oVariable = ContinuousVariableArray[iVar];
                    ContinuousVariableList.Add(new ContinuousVariable
                    {
                        Variable = oVariable.Variable,
                        IsNormalDistribution = oVariable.IsNormalDistribution,
                        IsLogNormalDistribution = oVariable.IsLogNormalDistribution,
                        IsFoldedNormalDistribution = oVariable.IsFoldedNormalDistribution,
                        IsHalfNormalDistribution = oVariable.IsHalfNormalDistribution,
                        IsRayleighDistribution = oVariable.IsRayleighDistribution,
                        IsWeibullDistribution = oVariable.IsWeibullDistribution,
                        IsGaussianMixtureDistribution = oVariable.IsGaussianMixtureDistribution,
                        IsJohnsonDistribution = oVariable.IsJohnsonDistribution,
                        FitJohnsonByPercentile = oVariable.FitJohnsonByPercentile,
                        IsGeneralizedExtremeValueDistribution = oVariable.IsGeneralizedExtremeValueDistribution,
                        IsGeneralizedParetoDistribution = oVariable.IsGeneralizedParetoDistribution,
                        IsTriangularDistribution = oVariable.IsTriangularDistribution,
                        LogNormalOffset = oVariable.LogNormalOffset,
                        FoldedNormalOffset = oVariable.FoldedNormalOffset,
                        HalfNormalOffset = oVariable.HalfNormalOffset,
                        RayleighOffset = oVariable.RayleighOffset,
                        WeibullOffset = oVariable.WeibullOffset,
                        NumberOfMixtures = oVariable.NumberOfMixtures,
                        GeneralizedParetoOffset = oVariable.GeneralizedParetoOffset
                    });
                }
            }
        } // ParseContinuousVariableArray

        [XmlIgnore]
        public object ContinuousVariables
        {
            get
            {
                return m_ContinuousVariables;
            }

            set
            {
                // ConvertToArray turns the incoming object into the typed array, and parsing then
                // rebuilds the list, so assigning this property replaces all continuous options.
                m_ContinuousVariables = HelperFunctions.ConvertToArray<ContinuousVariableSubset>(value);
                ParseContinuousVariableArray();
            }
        }

        /// <summary>
        /// Unlike ContinuousVariables, this setter does not rebuild the list; only the array is
        /// stored.
        /// </summary>
        public ContinuousVariableSubset[] ContinuousVariableArray
        {
            get
            {
                return m_ContinuousVariables;
            }

            set
            {
                m_ContinuousVariables = value;
            }
        }

        [XmlIgnore]
        public ContinuousVariable SelectedContinuousVariable
        {
            get
            {
                // Returns null when the list is empty or the index is negative. An index at or
                // past Count still reaches the indexer and throws.
                return  ContinuousVariableList.Count > 0 && ContinuousVariable >= 0 ? ContinuousVariableList[ContinuousVariable] : null;
            }

            set
            {
                // The assigned value is ignored; the setter only re-raises the notification.
                OnPropertyChanged("SelectedContinuousVariable");
            }
        }

        [XmlIgnore]
        public RelayCommand ContinuousPrevCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand ContinuousNextCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand ContinuousSelectAllCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand ContinuousClearAllCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand ContinuousToggleCmd { get; private set; }

        /// <summary>
        /// Wraps below zero to the last index, computed from ThirdVariablesCount rather than from
        /// the list length: with 3 variables, index 0 goes to 2.
        /// </summary>
        public void ContinuousPrevButton(object val)
        {
            if (ContinuousVariable - 1 >= 0)
            {
                ContinuousVariable = ContinuousVariable - 1;
            }
            else
            {
                ContinuousVariable = ThirdVariablesCount - 1;
            }
        } // ContinuousPrevButton

        public void ContinuousNextButton(object val)
        {
            // Wraps past the end back to 0: with 3 variables, index 2 goes to 0 and index 1 goes
            // to 2.
            if (ContinuousVariable + 1 < ThirdVariablesCount)
            {
                ContinuousVariable = ContinuousVariable + 1;
            }
            else
            {
                ContinuousVariable = 0;
            }
        } // ContinuousNextButton

        /// <summary>
        /// Works only on the variable at the current index, so an empty list throws here.
        /// FitJohnsonByPercentile and the offset and mixture values are left unchanged.
        /// </summary>
        private void CheckContinuousVariableOptions(bool val)
        {
            ContinuousVariable cv = ContinuousVariableList[ContinuousVariable];
            cv.IsNormalDistribution = val;
            cv.IsLogNormalDistribution = val;
            cv.IsFoldedNormalDistribution = val;
            cv.IsHalfNormalDistribution = val;
            cv.IsRayleighDistribution = val;
            cv.IsWeibullDistribution = val;
            cv.IsGaussianMixtureDistribution = val;
            cv.IsJohnsonDistribution = val;
            cv.IsGeneralizedExtremeValueDistribution = val;
            cv.IsGeneralizedParetoDistribution = val;
            cv.IsTriangularDistribution = val;
        }

        public void ContinuousSelectAllButton(object val)
        {
            CheckContinuousVariableOptions(true);
        } // ContinuousSelectAllButton

        public void ContinuousClearAllButton(object val)
        {
            CheckContinuousVariableOptions(false);
        } // ContinuousClearAllButton

        /// <summary>
        /// Each flag is inverted on its own, so a mixed state stays mixed: with only Normal and
        /// Weibull set, every other distribution becomes set and those two become clear.
        /// </summary>
        public void ContinuousToggleButton(object val)
        {
            ContinuousVariable cv = ContinuousVariableList[ContinuousVariable];
            cv.IsNormalDistribution = !cv.IsNormalDistribution;
            cv.IsLogNormalDistribution = !cv.IsLogNormalDistribution;
            cv.IsFoldedNormalDistribution = !cv.IsFoldedNormalDistribution;
            cv.IsHalfNormalDistribution = !cv.IsHalfNormalDistribution;
            cv.IsRayleighDistribution = !cv.IsRayleighDistribution;
            cv.IsWeibullDistribution = !cv.IsWeibullDistribution;
            cv.IsGaussianMixtureDistribution = !cv.IsGaussianMixtureDistribution;
            cv.IsJohnsonDistribution = !cv.IsJohnsonDistribution;
            cv.IsGeneralizedExtremeValueDistribution = !cv.IsGeneralizedExtremeValueDistribution;
            cv.IsGeneralizedParetoDistribution = !cv.IsGeneralizedParetoDistribution;
            cv.IsTriangularDistribution = !cv.IsTriangularDistribution;
        } 
        #endregion

        #region Discrete Variable Options
        public int DiscreteVariable
        {
            get
            {
                return m_iDiscreteVariable;
            }

            set
            {
                // No range check is made; SelectedDiscreteVariable is derived from this index, so
                // it is announced as well.
                m_iDiscreteVariable = value;

                OnPropertyChanged("DiscreteVariable");

                OnPropertyChanged("SelectedDiscreteVariable");
            }
        }

        /// <summary>
        /// Same rule as the continuous list: the list is written only when the xmlAll flag is set.
        /// </summary>
        public bool ShouldSerializeDiscreteVariableList()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        public void PopulateDiscreteVariables()
        {
            m_DiscreteVariableList.Clear();

            int iQuantitiesCount = SecondVariablesCount;
            if (iQuantitiesCount > 0)
            {
                // Unlike the continuous path, there is no null guard. InputDescriptor must be
                // non-null, and the parsed array must hold at least SecondVariablesCount names,
                // because the loop indexes up to that count.
                string[] sa = InputDescriptor.VariablesStringToArray(SecondVariableString);
                for (int iIndex = 0; iIndex < iQuantitiesCount; ++iIndex)
                {
                    DiscreteVariable oVariable = new DiscreteVariable();
                    oVariable.Variable = sa[iIndex];
                    m_DiscreteVariableList.Add(oVariable);
                }

                // Selects the first discrete variable; this is reached only when the count is
                // positive.
                DiscreteVariable = 0; // Select first item
            }

            OnPropertyChanged("SelectedDiscreteVariable");
        }

        public ObservableCollection<DiscreteVariable> DiscreteVariableList
        {
            get
            {
                return m_DiscreteVariableList;
            }

            set
            {
                m_DiscreteVariableList = value;
            }
        }

        /// <summary>
        /// A null or empty list leaves DiscreteVariableArray unchanged. Otherwise each call builds
        /// a new array of new subset objects from the list.
        /// </summary>
        public void GenerateDiscreteVariableArray()
        {
            if (DiscreteVariableList != null && DiscreteVariableList.Count > 0)
            {
                Int32 iSize = DiscreteVariableList.Count;
                DiscreteVariableArray = new DiscreteVariableSubset[iSize];
                for (Int32 iVar = 0; iVar < iSize; ++iVar)
                {
                    DiscreteVariable oVariable = DiscreteVariableList[iVar];
                    DiscreteVariableArray[iVar] = new DiscreteVariableSubset();
                    DiscreteVariableArray[iVar].Variable = oVariable.Variable;
                    DiscreteVariableArray[iVar].IsBinomialDistribution = oVariable.IsBinomialDistribution;
                    DiscreteVariableArray[iVar].IsPoissonDistribution = oVariable.IsPoissonDistribution;
                    DiscreteVariableArray[iVar].IsBernoulliDistribution = oVariable.IsBernoulliDistribution;
                    DiscreteVariableArray[iVar].IsGeometricDistribution = oVariable.IsGeometricDistribution;
                    DiscreteVariableArray[iVar].IsDiscreteDistribution = oVariable.IsDiscreteDistribution;
                    DiscreteVariableArray[iVar].IsNumberOfTrials = oVariable.IsNumberOfTrials;
                    DiscreteVariableArray[iVar].NumberOfTrials = oVariable.NumberOfTrials;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list in place from the array; a null or empty array leaves the list as it
        /// was.
        /// </summary>
        private void ParseDiscreteVariableArray()
        {
            if (DiscreteVariableArray != null && DiscreteVariableArray.Length > 0)
            {
                DiscreteVariableList.Clear();
                for (Int32 iVar = 0; iVar < DiscreteVariableArray.Length; ++iVar)
                {
                    DiscreteVariableSubset oVariable = DiscreteVariableArray[iVar];
                    DiscreteVariableList.Add(new DiscreteVariable
                    {
                        Variable = oVariable.Variable,
                        IsBinomialDistribution = oVariable.IsBinomialDistribution,
                        IsPoissonDistribution = oVariable.IsPoissonDistribution,
                        IsBernoulliDistribution = oVariable.IsBernoulliDistribution,
                        IsGeometricDistribution = oVariable.IsGeometricDistribution,
                        IsDiscreteDistribution = oVariable.IsDiscreteDistribution,
                        IsNumberOfTrials = oVariable.IsNumberOfTrials,
                        NumberOfTrials = oVariable.NumberOfTrials
                    });
                }
            }
        } // ParseDiscreteVariableArray
        
        [XmlIgnore]
        public object DiscreteVariables
        {
            get
            {
                return m_DiscreteVariables;
            }

            set
            {
                // Assigning the object form converts it, then replaces all discrete options by
                // parsing the new array.
                m_DiscreteVariables = HelperFunctions.ConvertToArray<DiscreteVariableSubset>(value);
                ParseDiscreteVariableArray();
            }
        }

        public DiscreteVariableSubset[] DiscreteVariableArray
        {
            get
            {
                return m_DiscreteVariables;
            }

            // Storing the typed array does not touch DiscreteVariableList.
            set
            {
                m_DiscreteVariables = value;
            }
        }

        [XmlIgnore]
        public DiscreteVariable SelectedDiscreteVariable
        {
            get
            {
                // Returns null when the list is empty or the index is negative. An index at or
                // past Count throws from the indexer.
                return DiscreteVariableList.Count > 0 && DiscreteVariable >= 0 ? DiscreteVariableList[DiscreteVariable] : null;
            }

            set
            {
                OnPropertyChanged("SelectedDiscreteVariable");
            }
        }

        [XmlIgnore]
        public RelayCommand DiscretePrevCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand DiscreteNextCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand DiscreteSelectAllCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand DiscreteClearAllCmd { get; private set; }

        [XmlIgnore]
        public RelayCommand DiscreteToggleCmd { get; private set; }

        public void DiscretePrevButton(object val)
        {
            if (DiscreteVariable - 1 >= 0)
            {
                DiscreteVariable = DiscreteVariable - 1;
            }
            else
            {
                // Wraps to SecondVariablesCount - 1: with 4 variables, index 0 goes to 3.
                DiscreteVariable = SecondVariablesCount - 1;
            }
        } // DiscretePrevButton

        public void DiscreteNextButton(object val)
        {
            if (DiscreteVariable + 1 < SecondVariablesCount)
            {
                DiscreteVariable = DiscreteVariable + 1;
            }
            else
            {
                // Past the last index, the selection returns to 0: with 4 variables, index 3 goes
                // to 0.
                DiscreteVariable = 0;
            }
        } // DiscreteNextButton

        /// <summary>
        /// Acts on the current discrete variable and throws if the list is empty. IsNumberOfTrials
        /// is switched, but the NumberOfTrials value stays as it was.
        /// </summary>
        private void CheckDiscreteVariableOptions(bool val)
        {
            DiscreteVariable dv = DiscreteVariableList[DiscreteVariable];
            dv.IsBinomialDistribution = val;
            dv.IsPoissonDistribution = val;
            dv.IsGeometricDistribution = val;
            dv.IsBernoulliDistribution = val;
            dv.IsDiscreteDistribution = val;
            dv.IsNumberOfTrials = val;
        }

        public void DiscreteSelectAllButton(object val)
        {
            CheckDiscreteVariableOptions(true);
        } // DiscreteSelectAllButton

        public void DiscreteClearAllButton(object val)
        {
            CheckDiscreteVariableOptions(false);
        } // DiscreteClearAllButton

        /// <summary>
        /// Inverts each flag on its own, including IsNumberOfTrials, which the select-all and
        /// clear-all buttons also set.
        /// </summary>
        public void DiscreteToggleButton(object val)
        {
            DiscreteVariable dv = DiscreteVariableList[DiscreteVariable];
            dv.IsBinomialDistribution = !dv.IsBinomialDistribution;
            dv.IsPoissonDistribution = !dv.IsPoissonDistribution;
            dv.IsGeometricDistribution = !dv.IsGeometricDistribution;
            dv.IsBernoulliDistribution = !dv.IsBernoulliDistribution;
            dv.IsDiscreteDistribution = !dv.IsDiscreteDistribution;
            dv.IsNumberOfTrials = !dv.IsNumberOfTrials;
        } // DiscreteToggleButton
        #endregion

        /// <summary>
        /// One setter can change which of the three getters reads true, so all three are announced
        /// together.
        /// </summary>
        private void NotifyContVarOptions()
        {
            OnPropertyChanged("ContinuousKolmogorovSmirovTest");
            OnPropertyChanged("ContinuousChiSquareTest");
            OnPropertyChanged("ContinuousAndersonDarlingTest");
        }

        public bool ContinuousKolmogorovSmirovTest
        {
            get
            {
                return m_cvTestFlag == ContinuousVarTest.KS;
            }

            set
            {
                // Only true changes the choice; assigning false leaves the flag as it was. For
                // example, with KS selected, assigning false keeps KS selected, and only setting
                // another test to true moves away from it.
                if (value == true)
                {
                    m_cvTestFlag = ContinuousVarTest.KS;
                }

                NotifyContVarOptions();
            }
        }

        /// <summary>
        /// Only the selected test is written to XML. On load, that property's true value selects it
        /// again, and the absent properties are never assigned.
        /// </summary>
        public bool ShouldSerializeContinuousKolmogorovSmirovTest()
        {
            return ContinuousKolmogorovSmirovTest;
        }

        public bool ContinuousChiSquareTest
        {
            get
            {
                return m_cvTestFlag == ContinuousVarTest.ChiSq;
            }

            set
            {
                if (value == true)
                {
                    m_cvTestFlag = ContinuousVarTest.ChiSq;
                }

                NotifyContVarOptions();
            }
        }

        public bool ShouldSerializeContinuousChiSquareTest()
        {
            return ContinuousChiSquareTest; 
        }

        public bool ContinuousAndersonDarlingTest
        {
            get
            {
                return m_cvTestFlag == ContinuousVarTest.AD;
            }

            set
            {
                if (value == true)
                {
                    m_cvTestFlag = ContinuousVarTest.AD;
                }

                NotifyContVarOptions();
            }
        }

        public bool ShouldSerializeContinuousAndersonDarlingTest()
        {
            return ContinuousAndersonDarlingTest;
        }

        public bool DiscreteKolmogorovSmirovTest
        {
            get
            {
                return m_dvTestFlag == DiscreteVarTest.KS;
            }

            set
            {
                // As with the continuous tests, only true changes the flag, so the discrete choice
                // moves only by selecting the other test.
                if (value == true)
                {
                    m_dvTestFlag = DiscreteVarTest.KS;
                }
                // Both discrete test names are raised, because only one of them can read true.
                OnPropertyChanged("DiscreteKolmogorovSmirovTest");
                OnPropertyChanged("DiscreteChiSquareTest");
            }
        }

        public bool ShouldSerializeDiscreteKolmogorovSmirovTest()
        {
            return DiscreteKolmogorovSmirovTest;
        }

        public bool DiscreteChiSquareTest
        {
            get
            {
                return m_dvTestFlag == DiscreteVarTest.ChiSq;
            }

            set
            {
                if (value == true)
                {
                    m_dvTestFlag = DiscreteVarTest.ChiSq;
                }
                OnPropertyChanged("DiscreteKolmogorovSmirovTest");
                OnPropertyChanged("DiscreteChiSquareTest");
            }
        }

        public bool ShouldSerializeDiscreteChiSquareTest()
        {
            return DiscreteChiSquareTest; 
        }

        /// <summary>
        /// Selects equal-probability chi-square binning; assigning false leaves the current binning
        /// choice unchanged.
        /// </summary>
        public bool EqualProbability
        {
            get
            {
                return m_csBinningFlag == ChiSqBinningType.Probabilities;
            }

            set
            {
                if (value == true)
                {
                    m_csBinningFlag = ChiSqBinningType.Probabilities;
                }

                OnPropertyChanged("EqualProbability");
                OnPropertyChanged("EqualInterval");
            }
        }

        /// <summary>
        /// Written only when selected, so the XML names just one binning type, and loading it
        /// restores that choice.
        /// </summary>
        public bool ShouldSerializeEqualProbability()
        {
            return EqualProbability;
        }

        public bool EqualInterval
        {
            get
            {
                return m_csBinningFlag == ChiSqBinningType.Intervals;
            }

            set
            {
                // Only true switches the binning to intervals; after that, only setting
                // EqualProbability to true switches it back.
                if (value == true)
                {
                    m_csBinningFlag = ChiSqBinningType.Intervals;
                }

                OnPropertyChanged("EqualProbability");
                OnPropertyChanged("EqualInterval");
            }
        }

        /// <summary>
        /// Only the selected binning type is serialized; on load, absent properties keep the
        /// default, Probabilities, until the written one is assigned.
        /// </summary>
        public bool ShouldSerializeEqualInterval()
        {
            return EqualInterval;
        }
    }
}
