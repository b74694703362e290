/*
 * Holds the settings of a factor analysis node as a bindable view model: the main variable
 * selection, extraction method, rotation, missing-data handling, output options and the variable
 * subsets used by each descriptive plot. Setters raise OnPropertyChanged for their own property
 * and for the enable flags derived from it, so bound controls refresh together. XmlSerializer
 * output is steered by ShouldSerialize methods and IsFlagSet. Saved settings carry the array lists
 * and option booleans, while a recorded macro carries quoted *Variables strings instead. When a
 * file is read, each *Variables string is parked in an m_*VariablesForMacro field, and the
 * FirstVariableString getter turns them into live selections when it first builds its value.
 */
using System;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// These attributes expose the class to COM under a fixed GUID with no generated class
    /// interface, so COM clients reach it only through the interfaces it implements, such as
    /// IFactorAnalysisSpecifications. Changing the GUID changes the identity those clients bind to,
    /// and adding public members here does not make them visible to COM unless an implemented
    /// interface declares them.
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a3b7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FactorAnalysisSpecs : Specifications, IFactorAnalysisSpecifications
    {
        #region Variables Lists
        /// <summary>
        /// Backing arrays for the three 3D scatterplot axes. Null means no selection. The restore
        /// code fills them only while all three are null, and both ResetSubsetVariableSelections
        /// and the Scatterplot3DVariables setter set them back to null. Each axis can hold more
        /// than one variable, because each one is converted from its own '|' part of the saved
        /// string.
        /// </summary>
        protected string[] m_list_3DScatFirstVariable, m_list_3DScatSecondVariable, m_list_3DScatThirdVariable;

        /// <summary>
        /// This is the primary variable selection, and every plot subset is drawn from it. The
        /// getter answers from one of three places in turn: the upstream InputDescriptor, the
        /// cached field, or a value built now from a macro or the dependent list. The setter stores
        /// the new text and cascades resets and notifications to everything that depends on it.
        /// </summary>
        public override string FirstVariableString
        {
            get
            {
                // With a previous variable selection in use and no copy or save under way, the
                // answer is read live from InputDescriptor and the stored string is bypassed.
                // During copy or save the stored string is returned instead, so what gets written
                // is this object's own value rather than the upstream one.
                if ((InputDescriptor != null) && UsePreviousVariableSelection &&
                        (!IsFlagSet(XMLSerializationIdentifiers.xmlCopying)) &&
                        (!IsFlagSet(XMLSerializationIdentifiers.xmlSaving)))
                {
                    // On this path only the dependent variable at index 0 of the upstream
                    // descriptor is used, and none of this object's fields is read or written. Its
                    // own stored selection is therefore unchanged, and it comes back as soon as
                    // the flag is off or a copy or save starts.
                    return InputDescriptor.ContinuousDependentVariable(0).DefaultText;
                }

                // Lazy initialization: the string is built only on the first read, and later reads
                // return the cached value until the setter replaces it. A macro value takes
                // precedence over the dependent-variable list.
                if (m_string_FirstVariable == null)
                {
                    // VariablesSetViaMacro(0) is called twice, once as the test and once for the
                    // value. When it yields null, the code falls back to building the string from
                    // the dependent-variable list below.
                    if (VariablesSetViaMacro(0) != null)
                    {
                        m_string_FirstVariable = VariablesSetViaMacro(0);
                    }
                    else
                    {
                        // If the list or InputDescriptor is still null, the field stays null.
                        // Because the cache test is only a null check, the next read tries to
                        // build the string again instead of caching the failure, and the subset
                        // restore is also put off until a string exists.
                        if ((m_list_DependentVariable != null) && (InputDescriptor != null))
                        {
                            m_string_FirstVariable =
                                InputDescriptor.VariableArrayToMacroString(m_list_DependentVariable);
                        }
                    }

                    // The subset plot lists are restored only here, after the first variables
                    // exist, because SetSubsetVariableSelectionsFromMacroString needs
                    // InputDescriptor to turn the saved strings into arrays.
                    if (m_string_FirstVariable != null)
                    { //the FirstVariableString was either initialized using an Macro value or 
                        //m_list_DependentVariable was filled with data in SDA.
                        SetSubsetVariableSelectionsFromMacroString();
                    }
                }

                // This can return null when neither a macro value nor a dependent list with an
                // InputDescriptor was available, so callers and bindings must allow for a null
                // selection.
                return m_string_FirstVariable;
            }
            set
            {
                // This must run before the new value is stored. Changing the main variables
                // switches off every plot that used a subset of them and clears that subset, so no
                // plot can keep variables that are no longer selected.
                ResetSubsetVariableSelections();
                // The raw value is stored first. StringToList then receives the same value and
                // updates m_list_DependentVariable through its ref parameter, so the string and
                // the list always come from one input.
                m_string_FirstVariable = value;
                // The dependent variable and FirstVariableCode are derived from the first list, so
                // both are cleared here to keep them from pointing at the old selection.
                m_DependentVariable = null; //Empty the Dependent Variable if First list changes. 
                StringToList(value, ref m_list_DependentVariable);
                FirstVariableCode = null; //Set FirstVariableCode to null with FirstVariableString values changing.
                // These notices cover the bound text, its display form, the selection test and the
                // two descriptive-plot enable flags. Those flags read FirstVariablesCount, so they
                // can change whenever the list changes, and they are not raised by the count's own
                // notifier.
                OnPropertyChanged("FirstVariableString");
                OnPropertyChanged("FirstVariableDisplay");
                OnPropertyChanged("IsDependentSelected"); //Will be used to enable "The Ok Button"
                OnPropertyChanged("EnableDescriptivesPlot");
                OnPropertyChanged("EnableThreeVariablesDescriptivesPlot");
                // The extracted-factor count depends on the selected variables, so it is
                // recomputed only after the list has been updated.
                SetNumberOfExtractedFactors();
                UnifyVariableDisplay();
            }
        }

        /// <summary>
        /// This is a no-op unless ModelInterface implements IFactorAnalysis. The model does the
        /// computation and receives this object as its input.
        /// </summary>
        public void SetNumberOfExtractedFactors()
        {
            // The interface check runs on every call. With a model of any other type,
            // NumberOfExtractedFactors is not touched here, so the plots gated on it keep their
            // current enable state until something else sets the count.
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).CreateAnalysisToExtractFactors(this);
            }
        }

        /// <summary>
        /// Each plot is handled only when its flag is on. Its variables are set to null and the
        /// flag is set to false, so a plot that was off keeps whatever variables it had.
        /// </summary>
        public void ResetSubsetVariableSelections()
        {
            // Each block clears the plot's variables before switching its flag off, and the flag
            // setters raise OnPropertyChanged so bound checkboxes update. The scatterplot matrix,
            // histogram and box-whisker plots keep their variables in the Second, Fifth and Sixth
            // strings, and the 2D scatterplot keeps them in the Third and Fourth strings. The
            // remaining plots use array lists. Options with no variable list, such as Covariances,
            // CorrelationMatrix and MeansAndSD, are not touched, so they survive a change of the
            // first variables.
            if (ScatterplotMatrix)
            {
                SecondVariableString = null;
                ScatterplotMatrix = false;
            }
            if (Histograms)
            {
                FifthVariableString = null;
                Histograms = false;
            }
            if (BoxAndWhisker)
            {
                SixthVariableString = null;
                BoxAndWhisker = false;
            }
            if (NormalProbPlot)
            {
                // The list properties cleared in this and the later blocks store without raising
                // OnPropertyChanged. Views bound to them learn of the clear only through the plot
                // flag that is switched off next.
                NormalProbabilityPlotVariableList = null;
                NormalProbPlot = false;
            }
            if (TwoDScatterplots)
            {
                ThirdVariableString = null;
                FourthVariableString = null;
                TwoDScatterplots = false;
            }
            if (ThreeDScatterplots)
            {
                ThreeDScatFirstVariableList = null;
                ThreeDScatSecondVariableList = null;
                ThreeDScatThirdVariableList = null;
                ThreeDScatterplots = false;
            }
            if (Surfaceplots)
            {
                SurfaceplotFirstVariableList = null;
                SurfaceplotSecondVariableList = null;
                SurfaceplotThirdVariableList = null;
                Surfaceplots = false;
            }
            if (ThreeDHistogramsAndBivariateDistributions)
            {
                ThreeDHistogramsAndBivariateDistributionsFirstVariableList = null;
                ThreeDHistogramsAndBivariateDistributionsSecondVariableList = null;
                ThreeDHistogramsAndBivariateDistributions = false;
            }

        }

        /// <summary>
        /// This fills in each subset list only while that list is still null, so a selection the
        /// user has already made is never overwritten by a saved macro string. Nothing happens
        /// without InputDescriptor.
        /// </summary>
        public void SetSubsetVariableSelectionsFromMacroString()
        {
            // Without InputDescriptor the method returns before touching anything. Every
            // m_*VariablesForMacro field is left in place, so a later call can still apply it. The
            // FirstVariableString getter calls this only while it builds its cached value, after
            // the first variables are known.
            if (InputDescriptor == null)
            {
                return;
            }
            // Set the other variable list values if the file was read from a previous one
                if (SecondVariableString == null &&
                        m_ScatterplotMatrixVariablesForMacro != null)
                {
                    // The scatterplot matrix, histogram and box-whisker selections are strings, so
                    // the saved text is assigned as it stands. Only the list-based plots below
                    // pass their text through VariablesStringToArray.
                    SecondVariableString = m_ScatterplotMatrixVariablesForMacro;
                }

                if (FifthVariableString == null &&
                    m_HistogramsVariablesForMacro != null)
                {
                    FifthVariableString = m_HistogramsVariablesForMacro;
                }

                if (SixthVariableString == null &&
                        m_BoxAndWhiskerVariablesForMacro != null)
                {
                    SixthVariableString = m_BoxAndWhiskerVariablesForMacro;
                }

                // The rule is the same with the tests written in the other order. The saved normal
                // probability text is converted as a whole, without splitting on '|', and only
                // when no list exists yet.
                if (m_NormalProbPlotVariablesForMacro != null &&
                        NormalProbabilityPlotVariableList == null)
                {
                    NormalProbabilityPlotVariableList =
                        InputDescriptor.VariablesStringToArray(m_NormalProbPlotVariablesForMacro);
                }

                // Both axis strings must be null. If either one is already set, the saved pair is
                // ignored as a whole, so the two axes never come from different sources.
                if (m_Scatterplot2DVariablesForMacro != null &&
                        ThirdVariableString == null &&
                        FourthVariableString == null)
                {
                    // The saved 2D string has the form "x | y". With fewer than two parts the pair
                    // is left unset. Parts beyond the second are ignored, and the pieces keep the
                    // spaces around the '|'.
                    string[] t = m_Scatterplot2DVariablesForMacro.Split('|');
                    // For example, "Age | Income" splits into "Age " and " Income", which become
                    // the Third and Fourth strings with their spaces kept. A string without any
                    // '|' gives one part, so both axes stay null.
                    if (t != null && t.Length >= 2)
                    {
                        ThirdVariableString = t[0];
                        FourthVariableString = t[1];
                    }
                }

                // All three axis lists must be null before the saved 3D string is applied. An axis
                // the user has already picked therefore blocks the whole restore, and the other
                // two axes are not filled either.
                if (m_Scatterplot3DVariablesForMacro != null &&
                        ThreeDScatFirstVariableList == null &&
                        ThreeDScatSecondVariableList == null &&
                        ThreeDScatThirdVariableList == null)
                {
                    // The 3D scatterplot and surface plot strings need at least three '|' parts.
                    // Each part is converted separately, so one part can hold several variables.
                    string[] t = m_Scatterplot3DVariablesForMacro.Split('|');
                    // For example, "A | B C | D" gives three parts, and each part becomes one axis
                    // list through VariablesStringToArray. "A | B" gives only two parts, so all
                    // three lists stay null. A fourth part, if present, is ignored.
                    if (t != null && t.Length >= 3)
                    {
                        ThreeDScatFirstVariableList =
                            InputDescriptor.VariablesStringToArray(t[0]);
                        ThreeDScatSecondVariableList =
                            InputDescriptor.VariablesStringToArray(t[1]);
                        ThreeDScatThirdVariableList =
                            InputDescriptor.VariablesStringToArray(t[2]);
                    }
                }

                // Surface plots follow the 3D scatterplot rule. All three surface lists must be
                // null beforehand, and the saved string must have at least three '|' parts.
                if (m_SurfaceplotVariablesForMacro != null &&
                        SurfaceplotFirstVariableList == null &&
                        SurfaceplotSecondVariableList == null &&
                        SurfaceplotThirdVariableList == null)
                {
                    string[] t = m_SurfaceplotVariablesForMacro.Split('|');
                    if (t != null && t.Length >= 3)
                    {
                        SurfaceplotFirstVariableList =
                            InputDescriptor.VariablesStringToArray(t[0]);
                        SurfaceplotSecondVariableList =
                            InputDescriptor.VariablesStringToArray(t[1]);
                        SurfaceplotThirdVariableList =
                            InputDescriptor.VariablesStringToArray(t[2]);
                    }
                }

                if (m_ThreeDHistogramsAndBivariateDistributionsVariablesForMacro != null &&
                        ThreeDHistogramsAndBivariateDistributionsFirstVariableList == null &&
                        ThreeDHistogramsAndBivariateDistributionsSecondVariableList == null)
                {
                    // The 3D histogram string needs two parts, one for each axis list.
                    string[] t = m_ThreeDHistogramsAndBivariateDistributionsVariablesForMacro.Split('|');
                    // For example, "X | Y" fills the first and second lists from "X " and " Y". A
                    // single part with no '|' leaves both lists null.
                    if (t != null && t.Length >= 2)
                    {
                        ThreeDHistogramsAndBivariateDistributionsFirstVariableList =
                            InputDescriptor.VariablesStringToArray(t[0]);
                        ThreeDHistogramsAndBivariateDistributionsSecondVariableList =
                            InputDescriptor.VariablesStringToArray(t[1]);
                    }
                }
        }

        protected override string VariablesInternalUse
        {
            get
            {
                // While a macro is being recorded, the value comes from the current display text
                // wrapped in quotes. Otherwise the string read from the saved file is returned
                // unchanged.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // The recorded text is built from FirstVariableDisplay, not from
                    // FirstVariableString. string.Format places literal double quotes around
                    // whatever MacroValue returns, so the quotes become part of the returned
                    // value.
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                else
                {
                    // Outside recording, saving and loading pass the text read from the file
                    // through unchanged, whatever the current selection is.
                    return m_VariablesStringForMacro;
                }
            }
        }

        /// <summary>
        /// UsePreviousVariableSelection is never written, so it always falls back to its default
        /// when the object is read back.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
			            return false;
        }

        /// <summary>
        /// This raises only FirstVariablesCount. Flags that read the count, such as
        /// EnableDescriptivesPlot and EnableThreeVariablesDescriptivesPlot, are not raised here.
        /// They refresh only when another setter, such as FirstVariableString or InputFileType,
        /// raises them.
        /// </summary>
        public void NotifyFirstVariablesCount()
        {
            OnPropertyChanged("FirstVariablesCount");
        }

        /// <summary>
        /// When the requested factor count exceeds the number of variables, it is reset to 2 rather
        /// than clamped to the variable count. With 5 factors and 3 variables the result is 2. With
        /// fewer than 2 variables the value still ends up above the count.
        /// </summary>
        public void UpdateMaximumNumberOfFactorsIfNeeded()
        {
 
            // A count equal to the number of variables is kept, for example 3 factors with 3
            // variables. The reset goes through the NumberOfFactors setter, so bindings see the
            // new value at once.
            if (NumberOfFactors > FirstVariablesCount)
            {
                NumberOfFactors = 2;
            }
        }

        #endregion
        #region Select3DScatterplotsVariables

        /// <summary>
        /// These list properties store the array reference as given and raise no change notice,
        /// unlike most option properties of this class. Null is a valid value and means the plot
        /// has no variables yet.
        /// </summary>
        public string[] ThreeDScatFirstVariableList
        {
            get { return m_list_3DScatFirstVariable; }
            set { m_list_3DScatFirstVariable = value; }
        }

        public string[] ThreeDScatSecondVariableList
        {
            get { return m_list_3DScatSecondVariable; }
            set { m_list_3DScatSecondVariable = value; }
        }

        public string[] ThreeDScatThirdVariableList
        {
            get { return m_list_3DScatThirdVariable; }
            set { m_list_3DScatThirdVariable = value; }
        }

        /// <summary>
        /// These ShouldSerialize methods follow the XmlSerializer convention. Array lists are
        /// written to saved settings but left out of recorded macros, because the macro carries the
        /// matching quoted *Variables string instead.
        /// </summary>
        public virtual bool ShouldSerializeThreeDScatFirstVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeThreeDScatSecondVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeThreeDScatThirdVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        #endregion

        #region Select Surfaceplot Variables
        /// <summary>
        /// Backing arrays for the surface plot's three axes, handled like the 3D scatterplot
        /// arrays. They stay null until chosen or restored, and both the reset and the
        /// SurfaceplotVariables setter clear them.
        /// </summary>
        protected string[] m_list_SurfaceplotFirstVariable, m_list_SurfaceplotSecondVariable, m_list_SurfaceplotThirdVariable;

        public string[] SurfaceplotFirstVariableList
        {
            get { return m_list_SurfaceplotFirstVariable; }
            set { m_list_SurfaceplotFirstVariable = value; }
        }

        public string[] SurfaceplotSecondVariableList
        {
            get { return m_list_SurfaceplotSecondVariable; }
            set { m_list_SurfaceplotSecondVariable = value; }
        }

        public string[] SurfaceplotThirdVariableList
        {
            get { return m_list_SurfaceplotThirdVariable; }
            set { m_list_SurfaceplotThirdVariable = value; }
        }

        public virtual bool ShouldSerializeSurfaceplotFirstVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeSurfaceplotSecondVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeSurfaceplotThirdVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region Select Normal Probability plot Variables
        /// <summary>
        /// Backing array for the normal probability plot, which uses a single list. When recorded,
        /// it is rendered through TextDisplayForVariables and quoted with no '|' separator.
        /// </summary>
        protected string[] m_list_NormalProbabilityPlotVariable;
       
        public string[] NormalProbabilityPlotVariableList
        {
            get { return m_list_NormalProbabilityPlotVariable; }
            set { m_list_NormalProbabilityPlotVariable = value; }
        }

        public virtual bool ShouldSerializeNormalProbabilityPlotVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region Select 3D Histogram and Bivariate Distributions Variables
        /// <summary>
        /// Backing arrays for the two axes of the 3D histogram and bivariate distribution plot.
        /// They are filled from a two-part saved string and always cleared together.
        /// </summary>
        protected string[] m_list_ThreeDHistogramsAndBivariateDistributionsFirstVariable, m_list_ThreeDHistogramsAndBivariateDistributionsSecondVariable;

        public string[] ThreeDHistogramsAndBivariateDistributionsFirstVariableList
        {
            get { return m_list_ThreeDHistogramsAndBivariateDistributionsFirstVariable; }
            set { m_list_ThreeDHistogramsAndBivariateDistributionsFirstVariable = value; }
        }

        public string[] ThreeDHistogramsAndBivariateDistributionsSecondVariableList
        {
            get { return m_list_ThreeDHistogramsAndBivariateDistributionsSecondVariable; }
            set { m_list_ThreeDHistogramsAndBivariateDistributionsSecondVariable = value; }
        }

        public virtual bool ShouldSerializeThreeDHistogramsAndBivariateDistributionsFirstVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public virtual bool ShouldSerializeThreeDHistogramsAndBivariateDistributionsSecondVariableList()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion

        #region FE method
        /// <summary>
        /// This is the backing field. XmlIgnore keeps it from being written twice, since the value
        /// is stored through the boolean properties below.
        /// </summary>
        [XmlIgnore]
        public FactorMDDeletion MDDeletionType = FactorMDDeletion.Casewise;

        /// <summary>
        /// Identifies the method for missing data deletion.
        /// </summary>
        public virtual FactorMDDeletion MDDeletion
        {
            get
            {
                return MDDeletionType;
            }
            set
            {
                // Notifications fire only on an actual change. Every option bound to this value is
                // refreshed together, along with the pairwise descriptives enable flag, because
                // that flag depends on Pairwise being selected.
                if (MDDeletionType != value)
                {
                    // The field is written before the notices go out, so handlers that read
                    // CasewiseDeletionOfMD, PairwiseDeletionOfMD or EnablePairwiseDescriptives
                    // already see the new mode.
                    MDDeletionType = value;
                    OnPropertyChanged("MDDeletion");
                    OnPropertyChanged("CasewiseDeletionOfMD");
                    OnPropertyChanged("PairwiseDeletionOfMD");
                    OnPropertyChanged("MeansubstitutionOfMD");
                    OnPropertyChanged("EnablePairwiseDescriptives");
                }
            }
        }

        public virtual bool CasewiseDeletionOfMD
        {
            // Each of these booleans is a view of MDDeletion and holds no state of its own. At
            // most one of the three reads true at a time, because each one compares the single
            // enum value with a different member.
            get { return this.MDDeletion == FactorMDDeletion.Casewise; }
            // These setters act like radio buttons. Setting one to false leaves the method as it
            // is, so only setting one to true changes the mode. The property that is true in the
            // saved file therefore decides the value when it is read back.
            set { this.MDDeletion = (value ? FactorMDDeletion.Casewise : this.MDDeletion); }
        }

        /// <summary>
        /// When a macro is recorded, the individual option booleans are left out.
        /// </summary>
        public virtual bool ShouldSerializeCasewiseDeletionOfMD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        public virtual bool PairwiseDeletionOfMD
        {
            get { return this.MDDeletion == FactorMDDeletion.Pairwise; }
            set { this.MDDeletion = (value ? FactorMDDeletion.Pairwise : this.MDDeletion); }
        }

        public virtual bool ShouldSerializePairwiseDeletionOfMD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        public virtual bool MeansubstitutionOfMD
        {
            get { return this.MDDeletion == FactorMDDeletion.Meansubstitution; }
            set { this.MDDeletion = (value ? FactorMDDeletion.Meansubstitution : this.MDDeletion); }
        }

        public virtual bool ShouldSerializeMeansubstitutionOfMD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Summaray Tab

        private bool m_Eigenvalues;

        /// <summary>
        /// This setter raises OnPropertyChanged on every assignment, even when the value is
        /// unchanged, as do most boolean options below. MDDeletion and FEMethod are different: they
        /// raise only when the value actually changes.
        /// </summary>
        public bool Eigenvalues
        {
            get
            {
                return m_Eigenvalues;
            }
            set
            {
                m_Eigenvalues = value;
                OnPropertyChanged("Eigenvalues");
            }
        }

        /// <summary>
        /// Its backing field is declared further down with a default of true. Loadings output is
        /// therefore on for a new object, while Eigenvalues and the loadings plots start off.
        /// </summary>
        public bool FactorLoadings
        {
            get
            {
                return m_FactorLoadings;
            }
            set
            {
                m_FactorLoadings = value;
                OnPropertyChanged("FactorLoadings");
            }
        }

        private bool m_PlotOfLoadings2D;

        public bool PlotOfLoadings2D
        {
            get
            {
                return m_PlotOfLoadings2D;
            }
            set
            {
                m_PlotOfLoadings2D = value;
                OnPropertyChanged("PlotOfLoadings2D");
            }
        }

        /// <summary>
        /// The 2D loadings plot uses factors 1 and 2 by default. These setters store any integer as
        /// given and raise no notification, so a bound control does not hear about changes made in
        /// code.
        /// </summary>
        private int m_XFactor2D = 1;
        public int XFactor2D
        {
            get { return m_XFactor2D; }
            set { m_XFactor2D = value; }
        }

        public virtual bool ShouldSerializeXFactor2D()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private int m_YFactor2D = 2;
        public int YFactor2D
        {
            get { return m_YFactor2D; }
            set { m_YFactor2D = value; }
        }

        public virtual bool ShouldSerializeYFactor2D()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private bool m_PlotOfLoadings3D;

        public bool PlotOfLoadings3D
        {
            get
            {
                return m_PlotOfLoadings3D;
            }
            set
            {
                m_PlotOfLoadings3D = value;
                OnPropertyChanged("PlotOfLoadings3D");
            }
        }

        /// <summary>
        /// The 3D loadings plot uses factors 1, 2 and 3 by default. Like the 2D pair, these values
        /// are stored as given, left out of macros by their ShouldSerialize methods, and raise no
        /// change notice.
        /// </summary>
        private int m_XFactor3D = 1;
        public int XFactor3D
        {
            get { return m_XFactor3D; }
            set { m_XFactor3D = value; }
        }

        public virtual bool ShouldSerializeXFactor3D()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private int m_YFactor3D = 2;
        public int YFactor3D
        {
            get { return m_YFactor3D; }
            set { m_YFactor3D = value; }
        }

        public virtual bool ShouldSerializeYFactor3D()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        private int m_ZFactor3D = 3;
        public int ZFactor3D
        {
            get { return m_ZFactor3D; }
            set { m_ZFactor3D = value; }
        }

        public virtual bool ShouldSerializeZFactor3D()
        {
			     return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        #endregion

        #region FEMethod Tab

        private bool m_FactorLoadings = true;

        /// <summary>
        /// This starts at the enum's default value. InputFileTypeIndex maps only scRawData and
        /// scCorrelationMatrix, so its getter throws for any other stored value.
        /// </summary>
        private FactorAnalysisInputFileType m_InputFileType;

        public FactorAnalysisInputFileType InputFileType
        {
            get
            {
                return m_InputFileType;
            }
            set
            {
                m_InputFileType = value;
                // The factor count is filled in only if it has not been computed yet (it is still
                // 0) and there are variables to work with. Later changes to the file type do not
                // recompute it.
                if (FirstVariablesCount > 0 && NumberOfExtractedFactors == 0)
                {
                    SetNumberOfExtractedFactors();
                }
                // The enable flags and the extracted-factor flags are raised even when no recount
                // happened. This is because IsInputdataRawFile, EnablePairwiseDescriptives and
                // both descriptive-plot flags read InputFileType directly.
                OnPropertyChanged("InputFileType");
                OnPropertyChanged("IsInputdataRawFile");
                OnPropertyChanged("NumberOfExtractedFactors");
                OnPropertyChanged("NumberOfExtractedFactorGreaterThanOne");
                OnPropertyChanged("NumberOfExtractedFactorGreaterThanTwo");
                OnPropertyChanged("EnablePairwiseDescriptives");
                OnPropertyChanged("EnableDescriptivesPlot");
                OnPropertyChanged("EnableThreeVariablesDescriptivesPlot");
            }
        }

        /// <summary>
        /// This maps the enum to a combo-box position: 0 is raw data and 1 is a correlation matrix.
        /// Any other value makes both the getter and the setter throw, so the combo box must have
        /// exactly these two items in this order.
        /// </summary>
        [XmlIgnore]
        public int InputFileTypeIndex
        {
            get
            {
                // For example, scCorrelationMatrix maps to 1 and scRawData maps to 0. The
                // exception carries no message, so a binding that reads this while the type is
                // unmapped sees only a bare Exception.
                switch (InputFileType)
                {
                    case FactorAnalysisInputFileType.scRawData:
                        return 0;
                    case FactorAnalysisInputFileType.scCorrelationMatrix:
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
                        // Assigning through InputFileType rather than the field runs its setter.
                        // The factor recount check and all of its notices therefore happen before
                        // InputFileTypeIndex itself is raised.
                        InputFileType = FactorAnalysisInputFileType.scRawData;
                        break;
                    case 1:
                        InputFileType = FactorAnalysisInputFileType.scCorrelationMatrix;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("InputFileTypeIndex");
            }
        }
        [XmlIgnore]
        public bool IsInputdataRawFile
        {
            get
            {
                // A derived value with no setter. XmlIgnore keeps it out of saved files, and the
                // InputFileType setter raises its change notice for it.
                return InputFileType == FactorAnalysisInputFileType.scRawData;
            }
        }

        /// <summary>
        /// Defaults to 2, the same value UpdateMaximumNumberOfFactorsIfNeeded falls back to. The
        /// setter accepts any integer, including zero or a negative one, with no check against the
        /// variable count.
        /// </summary>
        private int m_NumberOfFactors = 2;

        public int NumberOfFactors
        {
            get { return m_NumberOfFactors; }
            set
            {
                m_NumberOfFactors = value;
                OnPropertyChanged("NumberOfFactors");
            }
        }

        /// <summary>
        /// 0 means not yet computed by the model. While it stays 0, every plot that needs two or
        /// three extracted factors is disabled.
        /// </summary>
        private int m_NumberOfExtractedFactors = 0;

        public int NumberOfExtractedFactors
        {
            get { return m_NumberOfExtractedFactors; }
            set
            {
                // Setting this raises the two threshold flags and both descriptive-plot flags
                // along with its own notice, even when the value is unchanged. Every control gated
                // on the extracted count refreshes after each assignment.
                m_NumberOfExtractedFactors = value;
                OnPropertyChanged("NumberOfExtractedFactors");
                OnPropertyChanged("NumberOfExtractedFactorGreaterThanOne");
                OnPropertyChanged("NumberOfExtractedFactorGreaterThanTwo");
                OnPropertyChanged("EnableDescriptivesPlot");
                OnPropertyChanged("EnableThreeVariablesDescriptivesPlot");
           }
        }

        public virtual bool ShouldSerializeNumberOfExtractedFactors()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True from 2 factors upward, despite the name. For example, a count of 2 returns true.
        /// </summary>
        [XmlIgnore]
        public bool NumberOfExtractedFactorGreaterThanOne
        {
            get
            {
                return NumberOfExtractedFactors >= 2;
            }
        }
        /// <summary>
        /// True from 3 factors upward.
        /// </summary>
        [XmlIgnore]
        public bool NumberOfExtractedFactorGreaterThanTwo
        {
            get
            {
                return NumberOfExtractedFactors >= 3;
            }
        }

        /// <summary>
        /// Defaults to 1.0. The value is stored as given, with no range check, and raises its own
        /// notice on each assignment.
        /// </summary>
        private double m_MinimumEigenvalue = 1.0;

        public double MinimumEigenvalue
        {
            get { return m_MinimumEigenvalue; }
            set
            {
                m_MinimumEigenvalue = value;
                OnPropertyChanged("MinimumEigenvalue");
            }
        }

        /// <summary>
        /// Defaults to 50 iterations. Together with MinimumChangeInCommunality below, it is one of
        /// the settings that EnableIteratedCommunalities switches on.
        /// </summary>
        private int m_MaxNumberOfIterations = 50;

        public int MaxNumberOfIterations
        {
            get { return m_MaxNumberOfIterations; }
            set
            {
                m_MaxNumberOfIterations = value;
                OnPropertyChanged("MaxNumberOfIterations");
            }
        }

        /// <summary>
        /// Defaults to 0.01. The setter does not check the sign or size of the value, so any double
        /// is kept.
        /// </summary>
        private double m_MinimumChangeInCommunality = 0.01;

        public double MinimumChangeInCommunality
        {
           
            get { return m_MinimumChangeInCommunality; }
            set
            {
                m_MinimumChangeInCommunality = value;
                OnPropertyChanged("MinimumChangeInCommunality");
            }
        }

        /// <summary>
        /// Iterated communality settings apply only to the centroid and principal axis methods.
        /// </summary>
        [XmlIgnore]
        public bool EnableIteratedCommunalities
        {
            get
            {
                // For example, with the default PrincipalComponents method this is false, and
                // switching FEMethod to PrincipalAxisMethod makes it true. The FEMethod setter
                // raises this flag on each real change.
                return FEMethod == FactorExtractionMethod.CentroidMethod ||
                       FEMethod == FactorExtractionMethod.PrincipalAxisMethod;
            }
        }

        /// <summary>
        /// This is the public backing field for FEMethod. XmlIgnore keeps the field itself from
        /// being written, and the method is persisted through FEMethod and the FE* booleans
        /// instead.
        /// </summary>
        [XmlIgnore]
        public FactorExtractionMethod m_FactorExtractionMethod = FactorExtractionMethod.PrincipalComponents;

        public virtual FactorExtractionMethod FEMethod
        {
            get
            {
                return m_FactorExtractionMethod;
            }
            set
            {
                // Notifications fire only on an actual change, and they include the enable flags
                // that depend on the method. Setting the same method again raises nothing.
                if (m_FactorExtractionMethod != value)
                {
                    // The field is set before the notices go out, so handlers that read the FE*
                    // booleans, EnableGoodnessOfFitTest or EnableIteratedCommunalities see the new
                    // method.
                    m_FactorExtractionMethod = value;
                    OnPropertyChanged("FEMethod");
                    OnPropertyChanged("FEPrincipalComponents");
                    OnPropertyChanged("FECommunalitiesEqualsMultipleRSquare");
                    OnPropertyChanged("FEIteratedCommunalitiesMINRES");
                    OnPropertyChanged("FECentroidMethod");
                    OnPropertyChanged("FEPrincipalAxisMethod");
                    OnPropertyChanged("EnableGoodnessOfFitTest");
                    OnPropertyChanged("EnableIteratedCommunalities");
                }
            }
        }

        public virtual bool FEPrincipalComponents
        {
            get { return FEMethod == FactorExtractionMethod.PrincipalComponents; }
            // When a saved file is read, suppose FECentroidMethod is true and the other FE*
            // booleans are false. FEMethod ends at CentroidMethod whatever order they arrive in,
            // because a false value keeps the current method and only the true one changes it.
            set { FEMethod = (value ? FactorExtractionMethod.PrincipalComponents : FEMethod); }
        }

        public virtual bool ShouldSerializeFEPrincipalComponents()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        public virtual bool FECommunalitiesEqualsMultipleRSquare
        {
            get { return FEMethod == FactorExtractionMethod.CommunalitiesEqualsMultipleRSquare; }
            set { FEMethod = (value ? FactorExtractionMethod.CommunalitiesEqualsMultipleRSquare : FEMethod); }
        }

        public virtual bool ShouldSerializeFECommunalitiesEqualsMultipleRSquare()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        public virtual bool FEIteratedCommunalitiesMINRES
        {
            get { return FEMethod == FactorExtractionMethod.IteratedCommunalitiesMINRES; }
            set { FEMethod = (value ? FactorExtractionMethod.IteratedCommunalitiesMINRES : FEMethod); }
        }

        public virtual bool ShouldSerializeFEIteratedCommunalitiesMINRES()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        public virtual bool FEMaximumLikelihoodFactors
        {
            get { return FEMethod == FactorExtractionMethod.MaximumLikelihoodFactors; }
            set { FEMethod = (value ? FactorExtractionMethod.MaximumLikelihoodFactors : FEMethod); }
        }

        public virtual bool ShouldSerializeFEMaximumLikelihoodFactors()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        public virtual bool FECentroidMethod
        {
            get { return FEMethod == FactorExtractionMethod.CentroidMethod; }
            set { FEMethod = (value ? FactorExtractionMethod.CentroidMethod : FEMethod); }
        }

        public virtual bool ShouldSerializeFECentroidMethod()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        public virtual bool FEPrincipalAxisMethod
        {
            get { return FEMethod == FactorExtractionMethod.PrincipalAxisMethod; }
            set { FEMethod = (value ? FactorExtractionMethod.PrincipalAxisMethod : FEMethod); }
        }

        public virtual bool ShouldSerializeFEPrincipalAxisMethod()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This starts at the enum's default value. FactorRotationTypeIndex throws if that value is
        /// not one of the nine it maps.
        /// </summary>
        private FactorRotation m_FactorRotationType;
        public FactorRotation FactorRotationType
        {
            get
            {
                return m_FactorRotationType;
            }
            set
            {
                m_FactorRotationType = value;
                OnPropertyChanged("FactorRotationType");
            }
        }

        /// <summary>
        /// The index order must match the rotation combo box. Only the nine listed rotations have
        /// positions, and any other enum value or index throws.
        /// </summary>
        [XmlIgnore]
        public int FactorRotationTypeIndex
        {
            get
            {
                // For example, Quartimax_normalized maps to 6. Unrotated is 0, and from index 1
                // onward each rotation has a raw form followed by a normalized form, ending with
                // Equamax_normalized at 8.
                switch (FactorRotationType)
                {
                    case FactorRotation.Unrotated:
                        return 0;
                    case FactorRotation.Varimax_raw:
                        return 1;
                    case FactorRotation.Varimax_normalized:
                        return 2;
                    case FactorRotation.Biquartimax_raw:
                        return 3;
                    case FactorRotation.Biquartimax_normalized:
                        return 4;
                    case FactorRotation.Quartimax_raw:
                        return 5;
                    case FactorRotation.Quartimax_normalized:
                        return 6;
                    case FactorRotation.Equamax_raw:
                        return 7;
                    case FactorRotation.Equamax_normalized:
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
                        // Each case assigns through FactorRotationType, so that property's notice
                        // is raised before FactorRotationTypeIndex. An index outside 0 to 8 throws
                        // before anything is stored.
                        FactorRotationType = FactorRotation.Unrotated;
                        break;
                    case 1:
                        FactorRotationType = FactorRotation.Varimax_raw;
                        break;
                    case 2:
                        FactorRotationType = FactorRotation.Varimax_normalized;
                        break;
                    case 3:
                        FactorRotationType = FactorRotation.Biquartimax_raw;
                        break;
                    case 4:
                        FactorRotationType = FactorRotation.Biquartimax_normalized;
                        break;
                    case 5:
                        FactorRotationType = FactorRotation.Quartimax_raw;
                        break;
                    case 6:
                        FactorRotationType = FactorRotation.Quartimax_normalized;
                        break;
                    case 7:
                        FactorRotationType = FactorRotation.Equamax_raw;
                        break;
                    case 8:
                        FactorRotationType = FactorRotation.Equamax_normalized;
                        break;
                    default:
                        throw new Exception();
                }
                OnPropertyChanged("FactorRotationTypeIndex");
            }
        }

        /// <summary>
        /// Communalities, Screeplot and GoodnessOfFitTest all default to false and raise their own
        /// notice on every assignment.
        /// </summary>
        private bool m_Communalities = false;

        public bool Communalities
        {
            get
            {
                return m_Communalities;
            }
            set
            {
                m_Communalities = value;
                OnPropertyChanged("Communalities");
            }
        }

        private bool m_Screeplot = false;

        public bool Screeplot
        {
            get
            {
                return m_Screeplot;
            }
            set
            {
                m_Screeplot = value;
                OnPropertyChanged("Screeplot");
            }
        }

        private bool m_GoodnessOfFitTest = false;

        public bool GoodnessOfFitTest
        {
            get
            {
                return m_GoodnessOfFitTest;
            }
            set
            {
                m_GoodnessOfFitTest = value;
                OnPropertyChanged("GoodnessOfFitTest");
            }
        }

        //FID:8338 - Need to disable this checkbox if "Maximum Likelihood Factors" FE Method has not been selected. 
        [XmlIgnore]
        public bool EnableGoodnessOfFitTest
        {
            get
            {
                // Only the enable state depends on the method. GoodnessOfFitTest keeps its stored
                // value when FEMethod moves away from MaximumLikelihoodFactors and back again.
                return this.FEMethod == FactorExtractionMethod.MaximumLikelihoodFactors;
            }
        }
              
        /// <summary>
        /// Descriptive plots need raw data and at least one variable. Plots that take three
        /// variables need at least three.
        /// </summary>
        [XmlIgnore]
        public bool EnableDescriptivesPlot
        {
            get
            {
                // For example, raw data with two first variables enables this flag but not
                // EnableThreeVariablesDescriptivesPlot. A correlation matrix input disables both,
                // whatever the count.
                return IsInputdataRawFile && FirstVariablesCount > 0;
            }
        }

        [XmlIgnore]
        public bool EnableThreeVariablesDescriptivesPlot
        {
            get
            {
                return IsInputdataRawFile && FirstVariablesCount >= 3;
            }
        }
        #endregion

        #region FE Residuals Tab

        /// <summary>
        /// This and the other residual and scores options default to false. None of them is touched
        /// by ResetSubsetVariableSelections, so they keep their values when the first variables
        /// change.
        /// </summary>
        private bool m_ReproducedAndResidualCorrelations = false;

        public bool ReproducedAndResidualCorrelations
        {
            get
            {
                return m_ReproducedAndResidualCorrelations;
            }
            set
            {
                m_ReproducedAndResidualCorrelations = value;
                OnPropertyChanged("ReproducedAndResidualCorrelations");
            }
        }

        /// <summary>
        /// Defaults to 0.1 and is stored as given, with no range check.
        /// </summary>
        private double m_HighlightResidualsGreaterThan = 0.1;

        public double HighlightResidualsGreaterThan
        {
            get
            {
                return m_HighlightResidualsGreaterThan;
            }
            set
            {
                m_HighlightResidualsGreaterThan = value;
                OnPropertyChanged("HighlightResidualsGreaterThan");
            }
        }

        private bool m_HierarchicalAnalysisOfObliqueFactors = false;

        public bool HierarchicalAnalysisOfObliqueFactors
        {
            get
            {
                return m_HierarchicalAnalysisOfObliqueFactors;
            }
            set
            {
                m_HierarchicalAnalysisOfObliqueFactors = value;
                OnPropertyChanged("HierarchicalAnalysisOfObliqueFactors");
            }
        }

        /// <summary>
        /// Defaults to 0.7, compared with 0.1 for the residual highlight above. Like that
        /// threshold, any double is accepted.
        /// </summary>
        private double m_HighlightFactorLoadingsGreaterThan = 0.7;

        public double HighlightFactorLoadingsGreaterThan
        {
            get
            {
                return m_HighlightFactorLoadingsGreaterThan;
            }
            set
            {
                m_HighlightFactorLoadingsGreaterThan = value;
                OnPropertyChanged("HighlightFactorLoadingsGreaterThan");
            }
        }

        private bool m_FactorScoreCoefficients = false;

        public bool FactorScoreCoefficients
        {
            get
            {
                return m_FactorScoreCoefficients;
            }
            set
            {
                m_FactorScoreCoefficients = value;
                OnPropertyChanged("FactorScoreCoefficients");
            }
        }
        #endregion

        #region FE Scores Tab

        private bool m_FactorScores = false;

        public bool FactorScores
        {
            get
            {
                return m_FactorScores;
            }
            set
            {
                m_FactorScores = value;
                OnPropertyChanged("FactorScores");
            }
        }

        /// <summary>
        /// This starts as an empty string rather than null. Its setter raises no change notice,
        /// unlike the other options in this tab.
        /// </summary>
        private string m_InputVariablesToSaveWithFactorScores = "";

        public string InputVariablesToSaveWithFactorScores
        {
            get
            {
                // During macro recording the value is emitted quoted. Saving and loading handle
                // the raw string.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    // string.Format adds the quotes around the MacroValue result, matching how the
                    // plot variable strings are recorded. A save writes the stored string without
                    // quotes.
                    return string.Format("\"{0}\"", MacroValue(m_InputVariablesToSaveWithFactorScores));
                }
                else
                {
                    return m_InputVariablesToSaveWithFactorScores;
                }
            }
            set
            {
                m_InputVariablesToSaveWithFactorScores = value;
            }
        }

        private bool m_SaveFactorScores = false;

        public bool SaveFactorScores
        {
            get
            {
                return m_SaveFactorScores;
            }
            set
            {
                m_SaveFactorScores = value;
                OnPropertyChanged("SaveFactorScores");
            }
        }
        #endregion

        #region Summary Statist Tab

        //FID8335 - Need pairwise deletion in order to use Descriptive Statistics and Plot
        [XmlIgnore]
        public bool EnablePairwiseDescriptives
        {
            // Pairwise descriptive statistics are offered only for raw data with pairwise deletion
            // selected.
            get
            {
                // For example, raw data with Casewise deletion gives false, and switching
                // MDDeletion to Pairwise gives true. MDDeletion and InputFileType both raise this
                // flag when they change.
                return (InputFileType == FactorAnalysisInputFileType.scRawData) && PairwiseDeletionOfMD == true;
            }
        }

        private bool m_MeansAndSD = false;

        public bool MeansAndSD
        {
            get
            {
                return m_MeansAndSD;
            }
            set
            {
                m_MeansAndSD = value;
                OnPropertyChanged("MeansAndSD");
            }
        }

        private bool m_Correlations = false;

        public bool Correlations
        {
            get
            {
                return m_Correlations;
            }
            set
            {
                m_Correlations = value;
                OnPropertyChanged("Correlations");
            }
        }

        /// <summary>
        /// Turning this flag on or off does not touch SecondVariableString. Those variables are
        /// cleared only by ResetSubsetVariableSelections, or by a new ScatterplotMatrixVariables
        /// value arriving while the flag is on.
        /// </summary>
        private bool m_ScatterplotMatrix = false;

        public bool ScatterplotMatrix
        {
            get
            {
                return m_ScatterplotMatrix;
            }
            set
            {
                m_ScatterplotMatrix = value;
                OnPropertyChanged("ScatterplotMatrix");
            }
        }

        /// <summary>
        /// This field holds the variable string read from a file.
        /// SetSubsetVariableSelectionsFromMacroString turns it into the live selection.
        /// </summary>
        [XmlIgnore]
        public string m_ScatterplotMatrixVariablesForMacro;
        /// <summary>
        /// Recording also needs InputDescriptor. Without it, the stored file string is returned
        /// even during recording, with no added quotes.
        /// </summary>
        public string ScatterplotMatrixVariables
        {
            get
            {
                // While recording with an InputDescriptor present, the text is rebuilt from the
                // current selection. Otherwise the saved string is passed through, so a round trip
                // keeps what was read.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {
                    return string.Format("\"{0}\"", MacroValue(SecondVariableString));
                }
                else
                {
                    return m_ScatterplotMatrixVariablesForMacro;
                }
            }
            set
            {
                // If the plot is already on when the saved string arrives, its current selection
                // is cleared so the next restore can fill it from this string. The restore only
                // writes into lists that are null.
                m_ScatterplotMatrixVariablesForMacro = value;
                // With the flag off, SecondVariableString is left as it is, and the restore fills
                // it only if it is already null.
                if (ScatterplotMatrix)
                {
                    SecondVariableString = null;
                }
            }
        }

        /// <summary>
        /// In a macro this string is written only when its plot is enabled. In saved settings it is
        /// always written.
        /// </summary>
        public bool ShouldSerializeScatterplotMatrixVariables()
        {
            // For example, during recording with ScatterplotMatrix false this returns false and
            // the string is left out. During a save it returns true either way.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ScatterplotMatrix)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool m_Histograms = false;

        /// <summary>
        /// As with ScatterplotMatrix, this flag alone decides whether HistogramsVariables goes into
        /// a recorded macro. Toggling it does not clear FifthVariableString.
        /// </summary>
        public bool Histograms
        {
            get
            {
                return m_Histograms;
            }
            set
            {
                m_Histograms = value;
                OnPropertyChanged("Histograms");
            }
        }

        [XmlIgnore]
        public string m_HistogramsVariablesForMacro;
        /// <summary>
        /// This follows the ScatterplotMatrixVariables pattern, using FifthVariableString and the
        /// Histograms flag for recording, clearing and the macro test.
        /// </summary>
        public string HistogramsVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {
                    return string.Format("\"{0}\"", MacroValue(FifthVariableString));
                }
                else
                {
                    return m_HistogramsVariablesForMacro;
                }
            }
            set
            {
                m_HistogramsVariablesForMacro = value;
                if (Histograms)
                {
                    FifthVariableString = null;
                }
            }
        }

        public bool ShouldSerializeHistogramsVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (Histograms)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool m_BoxAndWhisker = false;

        public bool BoxAndWhisker
        {
            get
            {
                return m_BoxAndWhisker;
            }
            set
            {
                m_BoxAndWhisker = value;
                OnPropertyChanged("BoxAndWhisker");
            }
        }

        [XmlIgnore]
        public string m_BoxAndWhiskerVariablesForMacro;
        /// <summary>
        /// The same pattern again, with SixthVariableString and the BoxAndWhisker flag.
        /// </summary>
        public string BoxAndWhiskerVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {
                    return string.Format("\"{0}\"", MacroValue(SixthVariableString));
                }
                else
                {
                    return m_BoxAndWhiskerVariablesForMacro;
                }
            }
            set
            {
                m_BoxAndWhiskerVariablesForMacro = value;
                if (BoxAndWhisker)
                {
                    SixthVariableString = null;
                }
            }
        }

        public bool ShouldSerializeBoxAndWhiskerVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxAndWhisker)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// XmlIgnore: the box-whisker type is stored through the four boolean properties below.
        /// </summary>
        private BoxWhisker _BoxWhiskerType = BoxWhisker.Median_Quartiles_Range;

        /// <summary>
        /// Specifies the box whisker type (main plots).
        /// </summary>
        [XmlIgnore]
        public BoxWhisker BoxWhiskerType
        {
            // Defaults to Median_Quartiles_Range. The four boolean properties below read and write
            // this one value, so they are views of a single choice.
            get { return _BoxWhiskerType; }
            set
            {
                _BoxWhiskerType = value;
                OnPropertyChanged("BoxWhiskerType");
            }
        }
        /// <summary>
        /// When a saved file is read, all four booleans are assigned. The one that is true decides
        /// BoxWhiskerType, and the false ones change nothing, whatever order they arrive in.
        /// </summary>
        public virtual bool BoxWhisker_Median_Quartiles_Range
        {
            get
            {
                return BoxWhiskerType == BoxWhisker.Median_Quartiles_Range;
            }
            set
            {
                // Setting false is ignored, so exactly one type stays selected.
                if (value == true)
                {
                    BoxWhiskerType = BoxWhisker.Median_Quartiles_Range;
                }
            }
        }

        public virtual bool BoxWhisker_Mean_SE_SD
        {
            get
            {
                return BoxWhiskerType == BoxWhisker.Mean_SE_SD;
            }
            set
            {
                if (value == true)
                {
                    BoxWhiskerType = BoxWhisker.Mean_SE_SD;
                }
            }
        }


        public virtual bool BoxWhisker_Mean_SD
        {
            get
            {
                return BoxWhiskerType == BoxWhisker.Mean_SD;
            }
            set
            {
                if (value == true)
                {
                    BoxWhiskerType = BoxWhisker.Mean_SD;
                }
            }
        }

        public virtual bool BoxWhisker_Mean_SE
        {
            get
            {
                return BoxWhiskerType == BoxWhisker.Mean_SE;
            }
            set
            {
                if (value == true)
                {
                    BoxWhiskerType = BoxWhisker.Mean_SE;
                }
            }
        }

        /// <summary>
        /// In a macro only the selected box-whisker type is written, which avoids a false value in
        /// the output.
        /// </summary>
        public virtual bool ShouldSerializeBoxWhisker_Median_Quartiles_Range()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // For example, with Mean_SD selected, a recorded macro contains only
                // BoxWhisker_Mean_SD, set to true, while a save writes all four booleans.
                if (BoxWhisker_Median_Quartiles_Range)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SE_SD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxWhisker_Mean_SE_SD)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxWhisker_Mean_SD)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public virtual bool ShouldSerializeBoxWhisker_Mean_SE()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (BoxWhisker_Mean_SE)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool m_TwoDScatterplots = false;

        /// <summary>
        /// When this flag is on, a change to FirstVariableString clears both axis strings and
        /// switches it off through ResetSubsetVariableSelections. When it is off, the axis strings
        /// are left alone.
        /// </summary>
        public bool TwoDScatterplots
        {
            get
            {
                return m_TwoDScatterplots;
            }
            set
            {
                m_TwoDScatterplots = value;
                OnPropertyChanged("TwoDScatterplots");
            }
        }

        [XmlIgnore]
        public string m_Scatterplot2DVariablesForMacro;
        public string Scatterplot2DVariables
        {
            get
            {
                // Here the axes are strings, so MacroValue is applied directly to
                // ThirdVariableString and FourthVariableString, with no TextDisplayForVariables
                // step.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {
                    // In macro text the two axes are joined with " | ", the same separator the
                    // restore code splits on.
                    return string.Format("\"{0} | {1}\"", MacroValue(ThirdVariableString), MacroValue(FourthVariableString));
                }
                else
                {
                    return m_Scatterplot2DVariablesForMacro;
                }
            }
            set
            {
                m_Scatterplot2DVariablesForMacro = value;
                // Both axis strings are cleared together, so the restore, which needs both to be
                // null, can fill the pair from the new text.
                if (TwoDScatterplots)
                {
                    ThirdVariableString = null;
                    FourthVariableString = null;
                }
            }
        }

        public bool ShouldSerializeScatterplot2DVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (TwoDScatterplots)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool m_ThreeDScatterplots = false;

        /// <summary>
        /// Like the other plot flags, this decides whether Scatterplot3DVariables is recorded, and
        /// whether an incoming saved string clears the three axis lists.
        /// </summary>
        public bool ThreeDScatterplots
        {
            get
            {
                return m_ThreeDScatterplots;
            }
            set
            {
                m_ThreeDScatterplots = value;
                OnPropertyChanged("ThreeDScatterplots");
            }
        }

        [XmlIgnore]
        public string m_Scatterplot3DVariablesForMacro;
        public string Scatterplot3DVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {
                    // Each axis list is turned into display text on its own and the three are
                    // joined with " | ", matching the three-part restore.
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatFirstVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatSecondVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDScatThirdVariableList)));
                }
                else
                {
                    return m_Scatterplot3DVariablesForMacro;
                }
            }
            set
            {
                m_Scatterplot3DVariablesForMacro = value;
                // All three lists are cleared together because the restore requires all three to
                // be null before it applies the saved string.
                if (ThreeDScatterplots)
                {
                    ThreeDScatFirstVariableList = null;
                    ThreeDScatSecondVariableList = null;
                    ThreeDScatThirdVariableList = null;
                }
            }
        }

        public bool ShouldSerializeScatterplot3DVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ThreeDScatterplots)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool m_Covariances = false;

        /// <summary>
        /// Covariances has no variable list of its own, so no macro string or reset logic is
        /// attached to it.
        /// </summary>
        public bool Covariances
        {
            get
            {
                return m_Covariances;
            }
            set
            {
                m_Covariances = value;
                OnPropertyChanged("Covariances");
            }
        }

        private bool m_NormalProbPlot = false;

        public bool NormalProbPlot
        {
            get
            {
                return m_NormalProbPlot;
            }
            set
            {
                m_NormalProbPlot = value;
                OnPropertyChanged("NormalProbPlot");
            }
        }

        [XmlIgnore]
        public string m_NormalProbPlotVariablesForMacro;
        public string NormalProbPlotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {
                    // The single list is turned into display text and quoted without any '|'
                    // separator, matching the restore, which converts the whole string into one
                    // array.
                    return string.Format("\"{0}\"", MacroValue(InputDescriptor.TextDisplayForVariables(NormalProbabilityPlotVariableList)));
                }
                else
                {
                    return m_NormalProbPlotVariablesForMacro;
                }
            }
            set
            {
                m_NormalProbPlotVariablesForMacro = value;
                if (NormalProbPlot)
                {
                    NormalProbabilityPlotVariableList = null;
                }
            }
        }

        public bool ShouldSerializeNormalProbPlotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (NormalProbPlot)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool m_Surfaceplots = false;

        public bool Surfaceplots
        {
            get
            {
                return m_Surfaceplots;
            }
            set
            {
                m_Surfaceplots = value;
                OnPropertyChanged("Surfaceplots");
            }
        }

        [XmlIgnore]
        public string m_SurfaceplotVariablesForMacro;
        public string SurfaceplotVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {
                    // This is built the same way as Scatterplot3DVariables, from the three surface
                    // plot lists joined with " | ".
                    return string.Format("\"{0} | {1} | {2}\"", MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotFirstVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotSecondVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(SurfaceplotThirdVariableList)));
                }
                else
                {
                    return m_SurfaceplotVariablesForMacro;
                }
            }
            set
            {
                m_SurfaceplotVariablesForMacro = value;
                if (Surfaceplots)
                {
                    SurfaceplotFirstVariableList = null;
                    SurfaceplotSecondVariableList = null;
                    SurfaceplotThirdVariableList = null;
                }
            }
        }

        public bool ShouldSerializeSurfaceplotVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (Surfaceplots)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        private bool m_CorrelationMatrix = false;

        /// <summary>
        /// CorrelationMatrix, like Covariances, carries no variable list and survives a change of
        /// the first variables unchanged.
        /// </summary>
        public bool CorrelationMatrix
        {
            get
            {
                return m_CorrelationMatrix;
            }
            set
            {
                m_CorrelationMatrix = value;
                OnPropertyChanged("CorrelationMatrix");
            }
        }

        private bool m_ThreeDHistogramsAndBivariateDistributions = false;

        public bool ThreeDHistogramsAndBivariateDistributions
        {
            get
            {
                return m_ThreeDHistogramsAndBivariateDistributions;
            }
            set
            {
                m_ThreeDHistogramsAndBivariateDistributions = value;
                OnPropertyChanged("ThreeDHistogramsAndBivariateDistributions");
            }
        }

        [XmlIgnore]
        public string m_ThreeDHistogramsAndBivariateDistributionsVariablesForMacro;
        public string ThreeDHistogramsAndBivariateDistributionsVariables
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && this.InputDescriptor != null)
                {
                    // The two axis lists are joined with " | ", matching the two-part restore for
                    // this plot.
                    return string.Format("\"{0} | {1}\"", MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDHistogramsAndBivariateDistributionsFirstVariableList)), MacroValue(InputDescriptor.TextDisplayForVariables(ThreeDHistogramsAndBivariateDistributionsSecondVariableList)));
                }
                else
                {
                    return m_ThreeDHistogramsAndBivariateDistributionsVariablesForMacro;
                }
            }
            set
            {
                m_ThreeDHistogramsAndBivariateDistributionsVariablesForMacro = value;
                if (ThreeDHistogramsAndBivariateDistributions)
                {
                    ThreeDHistogramsAndBivariateDistributionsFirstVariableList = null;
                    ThreeDHistogramsAndBivariateDistributionsSecondVariableList = null;
                }
            }
        }

        public bool ShouldSerializeThreeDHistogramsAndBivariateDistributionsVariables()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if (ThreeDHistogramsAndBivariateDistributions)
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The pairwise options keep their values when EnablePairwiseDescriptives turns false. Only
        /// the enable flag changes.
        /// </summary>
        private bool m_PairwiseMeans = false;

        public bool PairwiseMeans
        {
            get
            {
                return m_PairwiseMeans;
            }
            set
            {
                m_PairwiseMeans = value;
                OnPropertyChanged("PairwiseMeans");
            }
        }

        private bool m_PairwiseStdDevs = false;

        public bool PairwiseStdDevs
        {
            get
            {
                return m_PairwiseStdDevs;
            }
            set
            {
                m_PairwiseStdDevs = value;
                OnPropertyChanged("PairwiseStdDevs");
            }
        }

        private bool m_PairwiseN = false;

        public bool PairwiseN
        {
            get
            {
                return m_PairwiseN;
            }
            set
            {
                m_PairwiseN = value;
                OnPropertyChanged("PairwiseN");
            }
        }
        #endregion

        #region Wire Commands

        /// <summary>
        /// The base wiring runs first, then each plot's variable picker is wired, and
        /// ParametersObject is assigned last.
        /// </summary>
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);

            // Each command wraps one of the picker methods below. A second call to WireCommands
            // replaces every command with a new instance, and the command properties raise no
            // change notice.
            Select2DScatterplotsVariablesCommand =
                new RelayCommand(Select2DScatterplotsVariables);
            Select3DScatterplotsVariablesCommand =
                new RelayCommand(Select3DScatterplotsVariables);
            SelectSurfaceplotsVariablesCommand =
                new RelayCommand(SelectSurfaceplotsVariables);
            SelectScatterplotMatrixVariablesCommand =
                new RelayCommand(SelectScatterplotMatrixVariables);
            SelectHistogramsVariablesCommand =
                new RelayCommand(SelectHistogramsVariables);
            SelectBoxWhiskerplotVariablesCommand =
                new RelayCommand(SelectBoxWhiskerplotVariables);
            SelectNormalProbabilityplotVariablesCommand =
                new RelayCommand(SelectNormalProbabilityplotVariables);
            SelectThreeDHistogramsAndBivariateDistributionsVariablesCommand =
                new RelayCommand(SelectThreeDHistogramsAndBivariateDistributionsVariables);
            SelectPlotof2DloadingsFactorsCommand =
                new RelayCommand(SelectPlotof2DloadingsFactors);
            SelectPlotof3DloadingsFactorsCommand =
                new RelayCommand(SelectPlotof3DloadingsFactors);

            SelectInputVariablesWithFactorScoresCommand =
                new RelayCommand(SelectInputVariablesWithFactorScores);

            // ParametersObject receives the same object that was passed to base.WireCommands.
            this.ParametersObject = pMainParametersObject;
        }


        [XmlIgnore]
        public RelayCommand Select2DScatterplotsVariablesCommand
        {
            // The private setter means only WireCommands assigns this and the other command
            // properties. Until it runs they are null, so a control bound to one has no command.
            get; private set;
        }
        /// <summary>
        /// Each picker only forwards to the model, and only when the model implements
        /// IFactorAnalysis. Otherwise the command does nothing.
        /// </summary>
        public void Select2DScatterplotsVariables(object val)
        {
            //code to select 2dscatterplot variables
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_Select2DScatterplotsVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand Select3DScatterplotsVariablesCommand
        {
            get; private set;
        }
        /// <summary>
        /// Like the 2D picker, this hands the model the raw command parameter and event args
        /// wrapping this object. The method itself changes no state on this object.
        /// </summary>
        public void Select3DScatterplotsVariables(object val)
        {
            //code to select 3dscatterplot variables
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_Select3DScatterplotsVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectSurfaceplotsVariablesCommand
        {
            get; private set;
        }
        public void SelectSurfaceplotsVariables(object val)
        {
            //code to select surfaceplot variables
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_SelectSurfaceplotVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectScatterplotMatrixVariablesCommand
        {
            get; private set;
        }
        /// <summary>
        /// The selection this plot uses lives in SecondVariableString, which
        /// ResetSubsetVariableSelections and the restore also write.
        /// </summary>
        public void SelectScatterplotMatrixVariables(object val)
        {
            //code to select scatterplot matrix variables
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_SelectScatterplotMatrixVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectHistogramsVariablesCommand
        {
            get; private set;
        }
        /// <summary>
        /// The histogram plot's selection lives in FifthVariableString.
        /// </summary>
        public void SelectHistogramsVariables(object val)
        {
            //code to select histogram variables
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_SelectHistogramsVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectBoxWhiskerplotVariablesCommand
        {
            get; private set;
        }
        /// <summary>
        /// The box-whisker plot's selection lives in SixthVariableString.
        /// </summary>
        public void SelectBoxWhiskerplotVariables(object val)
        {
            //code to select box whisker variables
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_SelectBoxWhiskerPlotVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectNormalProbabilityplotVariablesCommand
        {
            get; private set;
        }
        public void SelectNormalProbabilityplotVariables(object val)
        {
            //code to select normal probability plot
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_NormalProbabilityPlotVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectThreeDHistogramsAndBivariateDistributionsVariablesCommand
        {
            get; private set;
        }
        public void SelectThreeDHistogramsAndBivariateDistributionsVariables(object val)
        {
            //code to select 3D Histograms and bivariate Distributions variables
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_SelectThreeDHistogramsAndBivariateDistributionsVariables(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectPlotof2DloadingsFactorsCommand
        {
            get; private set;
        }
        /// <summary>
        /// The two loadings pickers follow the same forwarding rule. This method itself does not
        /// change XFactor2D or YFactor2D.
        /// </summary>
        public void SelectPlotof2DloadingsFactors(object val)
        {
            //code to select Plot of 2D loadings factors
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_SelectPlotof2DloadingsFactors(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectPlotof3DloadingsFactorsCommand
        {
            get; private set;
        }
        public void SelectPlotof3DloadingsFactors(object val)
        {
            //code to select Plot of 3D loadings factors
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_SelectPlotof3DloadingsFactors(val,
                    new ViewModelEventArgs(this));
            }
        }

        [XmlIgnore]
        public RelayCommand SelectInputVariablesWithFactorScoresCommand
        {
            get; private set;
        }
        /// <summary>
        /// This forwards in the same way. The method itself does not change
        /// InputVariablesToSaveWithFactorScores.
        /// </summary>
        public void SelectInputVariablesWithFactorScores(object val)
        {
            //code to select Input variables with factor scores
            if (ModelInterface != null && ModelInterface is IFactorAnalysisModel)
            {
                (ModelInterface as IFactorAnalysisModel).Parameters_event_SelectInputVariablesWithFactorScores(val,
                    new ViewModelEventArgs(this));
            }
        }
        #endregion
    }
}
