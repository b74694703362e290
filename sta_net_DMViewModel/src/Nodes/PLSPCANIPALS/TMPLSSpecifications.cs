/*
 * Holds the view models for two data-mining nodes: TMPLS specifications built on the PLS/PCA
 * NIPALS specs, and a PCCA node with its specifications, results and downstream output choice. The
 * TMPLS specs keep a variable code and a code list, and put them in macro form (quoted text and an
 * Array(...) string) only when the record-macro serialization flag is set. The PCCA view model
 * creates its specifications and results in its constructor, then wires commands to itself and
 * both children. It copies and reloads itself by an XML round trip. Its downstream output choice
 * is an enum kept in m_OutputDocumentForDownStream and written to XML by name.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include;
using System.Xml.Serialization;
using System.ComponentModel;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Collections.Generic;

using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    [ComVisible(true), Guid("c9e2a239-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class TMPLSSpecifications : PLSPCANIPALSSpecs, ITMPLSSpecifications
    {
        #region  INotifyPropertyChanged

        /// <summary>
        /// Stored without quotes; quotes are added only when the property is read while the
        /// record-macro flag is set.
        /// </summary>
        private string m_SecondVarCode4ThirdVars;
        private string[] m_SecondVarCode4ThirdVarsList;
        #endregion

        #region Dependent
        [XmlIgnore]
        public override bool IsClassificationAnalysis
        {
            get { return true; }
        }
        #endregion

        #region IPCANIPALSSpecs Members
        public override bool IsTMPLSAnalysis
        {
            get { return true; }
        }
        #endregion

        #region TimeCodeDependentVariables
        /// <summary>
        /// Defaults to 1 until a value is set or loaded.
        /// </summary>
        private int m_iTimeCodeDependentVariables=1;

        public int TimeCodeDependentVariables
        {
            get { return m_iTimeCodeDependentVariables; }
            set { m_iTimeCodeDependentVariables = value; OnPropertyChanged("TimeCodeDependentVariables"); }
        }
        #endregion

        #region SecondVarCode4ThirdVars
        public string SecondVarCode4ThirdVars
        {
            get
            {
                // With the macro flag, a stored ABC comes back as "ABC" with double quotes; null
                // stays null even with the flag.
                if ((IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) && (m_SecondVarCode4ThirdVars != null))
                {
                    return string.Format("\"{0}\"", m_SecondVarCode4ThirdVars);
                }
                else
                    return m_SecondVarCode4ThirdVars;
            }
            set { m_SecondVarCode4ThirdVars = value; OnPropertyChanged("SecondVarCode4ThirdVars"); }
        }
        #endregion

        #region SecondVarCode4ThirdVarsList


        /// <summary>
        /// XmlSerializer calls ShouldSerialize plus the property name, so the raw list is written
        /// only when the xmlAll flag is set.
        /// </summary>
        public bool ShouldSerializeSecondVarCode4ThirdVarsList()
        { return IsFlagSet(XMLSerializationIdentifiers.xmlAll); }
        public string[] SecondVarCode4ThirdVarsList
        {
            get { return m_SecondVarCode4ThirdVarsList; }
            set { m_SecondVarCode4ThirdVarsList = value; OnPropertyChanged("SecondVarCode4ThirdVarsList"); }
        }

        [XmlElement("SecondVarCode4ThirdVarsArray")]
        public string SecondVarCode4ThirdVarsArrayStr
        {
            get
            {
                // Stays null without the macro flag or without a list, so XmlSerializer leaves the
                // SecondVarCode4ThirdVarsArray element out.
                string myStr = null;

                if ((SecondVarCode4ThirdVarsList != null) && (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)))
                {
                    myStr = string.Empty;
                    foreach (string vC in SecondVarCode4ThirdVarsList)
                    { myStr += (string.Format("\"{0}\",", vC)); }
                    // For the list {A, B} the loop gives "A","B", with a trailing comma, Trim
                    // drops it, and the result is Array("A","B"); an empty list gives Array().
                    myStr = myStr.Trim(','); myStr = "Array(" + myStr + ")";
                    return myStr;
                }
                else
                    return myStr;
            }
            // Reading XML does not rebuild the list from this element; the list comes back only
            // through SecondVarCode4ThirdVarsList when that was written.
            set { }
        }
        [XmlIgnore]
        public Object SecondVarCode4ThirdVarsArray
        {
            // Reads return the macro string, not an array; writes accept any object and store it
            // as a string array.
            get { return SecondVarCode4ThirdVarsArrayStr; }
            set
            {
                // A null assignment clears the list without calling the conversion helper.
                if (value == null)
                {
                    SecondVarCode4ThirdVarsList = null;
                    return;
                }

                SecondVarCode4ThirdVarsList = SupportFunctions.SetObjectValueOfArray<string>(value);
            }
        }
        #endregion

        #region Calculations

        [XmlIgnore]
        public RelayCommand TimeCodeForDependentsCmd { get; private set; }
        /// <summary>
        /// Does nothing unless ParametersObject is a TMPLS and ModelInterface implements
        /// ITMPLSModel; the model gets the command parameter plus event args that wrap the TMPLS.
        /// </summary>
        public void TimeCodeForDependentsButton(object val)
        {
            TMPLS tmpls = ParametersObject as TMPLS;
            if (tmpls != null)
            {
                ITMPLSModel tmplsMod = ModelInterface as ITMPLSModel;
                if (tmplsMod != null)
                    tmplsMod._Parameters_GetTimeCodeForDependents(val, new ViewModelEventArgs(tmpls));
            }
        }
        #endregion

        #region WireCommands
        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
            // The command stays null until this runs, so a binding made before WireCommands has
            // nothing to execute.
            TimeCodeForDependentsCmd = new RelayCommand(TimeCodeForDependentsButton);
        }
        #endregion
    }
}

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PCCA
{
    #region IPCCA
    [ComVisible(true), Guid("c9e2a2ea-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class PCCASpecifications : PCCASpecs, IPCCASpecifications
    {
    }

    #endregion

    #region IPCAResults
    [ComVisible(true), Guid("c9e2a2ec-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class PCCAResults : PCCAResultsSpec, IPCCAResults
    {
    }
    #endregion

    #region IPCCA
    [ComVisible(true), Guid("c9e2a2ee-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class PCCA : DataMiningViewModelMainBase, IPCCA
    {

        #region IPCCA Members
        [XmlIgnore]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications
        {
            // Returns the same Specifications instance, so changes made through either property
            // affect both.
            get { return Specifications; }
        }

        #region VisibleCase
        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        #endregion

        #region VisibleWeight
        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return false; }
        }
        #endregion

        #region Specifications
        public PCCASpecifications Specifications { get; set; }
        #endregion

        #region Results
        public PCCAResults Results { get; set; }
        #endregion
        #endregion

        #region IViewModelDescriptionForProgrammingInterface Members

        /// <summary>
        /// Parameterless so the XML round trips can construct it; commands are not wired here.
        /// </summary>
        public PCCA()
        {
            Specifications = new PCCASpecifications();
            Results = new PCCAResults();
        }

        public PCCA(IModel model)
            : this()
        {
            WireCommands(model);
        }

        #region WireCommands

        public override void WireCommands(IModel model)
        {
            // The base wiring runs first, then both children get this node as their parent.
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }
        #endregion

        protected override object CreateCopyViewModel()
        {
            // Deep copy by round trip: members marked XmlIgnore are not written, and the copy
            // comes back without wired commands.
            return Serialization.DeserializeObject<PCCA>(SaveXML());
        }

        #region XMLSerialization
        #region XMLSave

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<PCCA>(this);
        }
        #endregion

        #region XMLLoad

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a PCCA; only its specifications and results are taken over, beyond what
            // the base load handles.
            this.Specifications = (obj as PCCA).Specifications;
            this.Results = (obj as PCCA).Results;
        }


        #endregion

        #endregion

        #region LoadDefaultForNode

        public override void LoadDefaultForNode(string xml)
        {
            // Of the default XML, only the specifications and results are used; the other node
            // state is left unchanged.
            PCCA pccaTemp = Serialization.DeserializeObject<PCCA>(xml);
            Specifications = pccaTemp.Specifications;
            Results = pccaTemp.Results;
        }
        #endregion

        #region SaveDefaultForNode

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        #endregion
        #endregion

        #region WillProduceOutputDocument

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // Every choice other than scNone means a document goes downstream.
            get { return OutputDocumentType != PCCAOutDocTypes.scNone; }
        }
        #endregion

        #region Downstream
        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The option list is built only when no downstream specification exists yet, and
                // it lists six choices, starting with none.
                if (m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysis.DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>()
                    {
                        new PCCAOutDoc(){Name = Support.Resource.ID_PCCA_DOWNSTREAM_NONE, Value=PCCAOutDocTypes.scNone},
                        new PCCAOutDoc(){Name = Support.Resource.ID_PCCA_DOWNSTREAM_FACTORCOORDSOFVARS, Value=PCCAOutDocTypes.scFactorCoornidatesOfVariables},
                        new PCCAOutDoc(){Name = Support.Resource.ID_PCCA_DOWNSTREAM_FACTORCOORDSOFCASES, Value=PCCAOutDocTypes.scFactorCoornidatesOfCases},
                        new PCCAOutDoc(){Name = Support.Resource.ID_PCCA_DOWNSTREAM_CONTRIBUTIONSOFVARS, Value=PCCAOutDocTypes.scContributionsOfVariables},
                        new PCCAOutDoc(){Name = Support.Resource.ID_PCCA_DOWNSTREAM_CONTRIBUTIONSOFCASES, Value=PCCAOutDocTypes.scContributionsOfCases},
                        new PCCAOutDoc(){Name = Support.Resource.ID_PCCA_DOWNSTREAM_COSINESQUARED, Value=PCCAOutDocTypes.scCosineSquared}
                    });
                }

                // The value is always read back from the base property after the optional
                // assignment above.
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Linear search for the item whose Value matches the current type; the cast holds
                // because every item built above is a PCCAOutDoc.
                foreach (OutputItem item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as PCCAOutDoc).Value == OutputDocumentType)
                        return item as PCCAOutDoc;
                }
                // Reached when no listed option matches the stored type.
                return null;
            }
            // The value must be a PCCAOutDoc; only its enum Value is kept.
            set { OutputDocumentType = (value as PCCAOutDoc).Value; }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // Written by enum name, for example scCosineSquared; Enum.Parse throws on a name that
            // PCCAOutDocTypes lacks.
            get { return Enum.GetName(typeof(PCCAOutDocTypes), m_OutputDocumentForDownStream); }
            set { m_OutputDocumentForDownStream = Enum.Parse(typeof(PCCAOutDocTypes), value); }
        }

        [XmlIgnore]
        public PCCAOutDocTypes OutputDocumentType
        {
            get { return (PCCAOutDocTypes)m_OutputDocumentForDownStream; }
            set { m_OutputDocumentForDownStream = value; }
        }
        #endregion


    }
    #endregion


    #region PCCAOutDoc

    [ComVisible(false)]
    public class PCCAOutDoc : OutputItem
    {
        /// <summary>
        /// The enum option this item stands for, matched against OutputDocumentType.
        /// </summary>
        public PCCAOutDocTypes Value { get; set; }
    }
    #endregion
}
