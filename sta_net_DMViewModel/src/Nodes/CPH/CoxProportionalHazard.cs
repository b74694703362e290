/*
 * Provides the view model of a Cox proportional hazards node. It owns one specifications object
 * and one results object, checks them when the dialog's OK is pressed, saves and restores them as
 * XML, and picks which output document goes to downstream nodes. The default constructor creates
 * both parts and selects no output. WireCommands then hooks up the base, the specifications and
 * the results, in that order. The chosen output lives in the base field
 * m_OutputDocumentForDownStream, which the enum property, its serialized string form and the
 * downstream output item all read and write.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.CPH
{
    [System.Runtime.InteropServices.Guid("c9e2a499-3d45-11d4-9ff4-00c04fa0d540")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class CoxProportionalHazard : DataMiningViewModelMainBase, ICoxProportionalHazard
    {
        #region Properties
        /// <summary>
        /// Hands the base class the typed Specifications object, so base code that works through
        /// QuickSpecifications sees the same instance the dialog edits.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                return this.Specifications;
            }
        }
        /// <summary>
        /// Same pattern for results: base code reading BaseResults gets this node's Results
        /// instance.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override DataMiningAnalysis.Results BaseResults
        {
            get
            {
                return this.Results;
            }
        }
        /// <summary>
        /// Gets or sets specifications
        /// </summary>
        public CoxProportionalHazardSpecifications Specifications { get; set; }
        /// <summary>
        /// VisibleCase and VisibleWeight both return a fixed true for this node, whatever the
        /// settings hold.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets or sets results.
        /// </summary>
        public CoxProportionalHazardResults Results { get; set; }
        #endregion

        #region Constructing / Initializing
        /// <summary>
        /// Both parts are created here, so neither is null right after construction. The output
        /// starts as scNone, so WillProduceOutputDocumentForDownstreamNode stays false until
        /// another output is chosen.
        /// </summary>
        public CoxProportionalHazard()
            : base()
        {
            Specifications = new CoxProportionalHazardSpecifications();
            Results = new CoxProportionalHazardResults();

            m_OutputDocumentForDownStream = CoxProportionalHazardOutputDocumentTypes.scNone;
        }

        /// <summary>
        /// Chains to the default constructor first, so the parts that WireCommands wires already
        /// exist when it runs.
        /// </summary>
        public CoxProportionalHazard(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// The base is wired before the two parts, and each part receives this node as its
        /// parameters object.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }
        #endregion

        #region Overriden methods

        /// <summary>
        /// Returns a copy of this object for a certain purpose, identified by the <paramref name="flag"/>.
        /// For <code>XMLSerializationIdentifiers.xmlDefaultSettings</code> identifier the results are not serialized.
        /// </summary>
        /// <param name="flag">One of <see cref="XMLSerializationIdentifiers"/> identifiers.</param>
        /// <returns>A copy of this object.</returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The copy comes from the base. Only when that copy is a CoxProportionalHazard is the
            // flag passed on to its Results, so the results carry the same serialization purpose
            // as the copy.
            object objectCopy = base.ObjectCopyFor(flag);
            if (objectCopy != null && (objectCopy is CoxProportionalHazard))
            {
                ((CoxProportionalHazard)objectCopy).Results.SetXMLSerializationFlag(flag);
            }

            return objectCopy;
        }

        /// <summary>
        /// Validate properties before allowing the dialog to be closed after pressed OK.
        /// </summary>
        /// <returns>If the result is true method allows dialog to be closed,
        /// otherwise a validation method for <see cref="ValidateOnOKException"/> exception is called</returns>
        public override bool Validate()
        {
            // Checks run in a fixed order and the first failure throws. The method never returns
            // false, so any return means every check passed. Both response codes are required
            // first, whatever output is chosen.
            if (string.IsNullOrEmpty(Specifications.CodeForCompleteResponses))
            {
                throw new ValidateOnOKException(
                    AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_COX_COMPLETECASESCODEVALIDATIONMSG);
            }

            if (string.IsNullOrEmpty(Specifications.CodeForCensoredResponses))
            {
                throw new ValidateOnOKException(
                    AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_COX_CENSOREDCASESCODEVALIDATIONMSG);
            }

            // When saved variables are the output but no result variables are listed, the
            // exception asks the view to run the save-residuals UI method instead of showing a
            // message. This happens only while predictor results are enabled; otherwise the
            // residuals check below rejects the choice.
            if (OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResidualsWithSavedVariables)
            {
                if ((Results.ResultsVariablesList == null) || (Results.ResultsVariablesList.Length == 0))
                {
                    if (Results.ResultsFromPredictorsEnable)
                    {
                        throw new ValidateOnOKException
                        {
                            Action = DialogAction.CallUIMethod,
                            UIEvent = new EventArgumentsForValidate
                            {
                                MethodToCall = "_Parameters__SaveResidualsAndPredictedValues"
                            }
                        };
                    }
                }
            }
            if (OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scEstimate)
            {
                // Formatting with {0} turns a null linear combination into an empty string, so
                // null and empty both send the user to the SpecifyLinearCombination UI method.
                // Example: null formats to "", which IsNullOrEmpty rejects.
                if (string.IsNullOrEmpty(string.Format("{0}", Results.SpecifyLinearCombination)))
                {
                    throw new ValidateOnOKException
                    {
                        Action = DialogAction.CallUIMethod,
                        UIEvent = new EventArgumentsForValidate { MethodToCall = "SpecifyLinearCombination" }
                    };
                }
            }
            // Either residual output is refused when the input uses survival time with time
            // covariates or when predictor results are disabled.
            if ((OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResiduals) ||
                (OutputDocumentType == CoxProportionalHazardOutputDocumentTypes.scResidualsWithSavedVariables))
            {
                if (Specifications.InputTypeSurvivalTimeWithTimeCov || (!Results.ResultsFromPredictorsEnable))
                {
                    throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERR_COX_NARESIDUALS);
                }
            }
            // Once residuals are requested, either as output or for saving, at least one of the
            // ten statistics below must be selected; with all ten cleared the check fails.
            if ((Results.Residuals) || (Results.SaveResidualsAndPredictedValues))
            {
                if ((!Results.Martingale) && (!Results.Deviance) && (!Results.Score) &&
                   (!Results.Schoenfeld) && (!Results.ScSchoenfeld) && (!Results.Dfbeta) &&
                   (!Results.Xbeta) && (!Results.StdXBeta) && (!Results.LikelihoodDisplacement) &&
                    (!Results.Lmax))
                {
                    throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERR_COX_RESIDUALS_VALIDATIONMSG);
                }
            }
            return true;
        }

        protected override object CreateCopyViewModel()
        {
            // Copies by serializing with SaveXML and deserializing the text, so the copy gets only
            // what the XML holds; properties marked XmlIgnore are not carried over.
            return Serialization.DeserializeObject<CoxProportionalHazard>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            string sXML = null;

            // For default settings, the two response codes, the design effects and the reference
            // category are set to null before serializing, so saved defaults hold none of these
            // four values.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlDefaultSettings))
            {
                CoxProportionalHazard copy = MemberwiseClone() as CoxProportionalHazard;
                copy.Specifications.CodeForCensoredResponses = null;
                copy.Specifications.CodeForCompleteResponses = null;
                copy.Specifications.DesignEffects = null;
                copy.Specifications.ReferenceCategory = null;
                sXML = Serialization.SerializeObject(copy);
            }
            else
            {
                sXML = Serialization.SerializeObject(this);
            }
            return sXML;
        }
        protected override void LoadThisObject(object obj)
        {
            // obj must be a CoxProportionalHazard. The base loads its own state first, then both
            // parts are assigned from obj.
            base.LoadThisObject(obj);
            Specifications = (obj as CoxProportionalHazard).Specifications;
            Results = (obj as CoxProportionalHazard).Results;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Mirrors the default-settings save: the same four specification fields are cleared
            // after loading, so defaults never fill in response codes, design effects or a
            // reference category. Only Specifications and Results are taken, and the current
            // output choice stays as it is.
            CoxProportionalHazard loadedCoxProp = Serialization.DeserializeObject<CoxProportionalHazard>(xml);
            loadedCoxProp.Specifications.CodeForCensoredResponses = null;
            loadedCoxProp.Specifications.CodeForCompleteResponses = null;
            loadedCoxProp.Specifications.DesignEffects = null;
            loadedCoxProp.Specifications.ReferenceCategory = null;
            this.Specifications = loadedCoxProp.Specifications;
            this.Results = loadedCoxProp.Results;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion

        /// <summary>
        /// False only while scNone is selected; every other output type is passed downstream.
        /// </summary>
        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            get { return OutputDocumentType != CoxProportionalHazardOutputDocumentTypes.scNone; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The list of eleven output choices is built only while the base field is still
                // null. It is assigned through the base property setter, and the getter then
                // returns the base property's value. Each item pairs a display name from resources
                // with one enum value, and scNone comes first.
                if (m_DownstreamDocumentSpecification == null)
                {
                    this.OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this, new List<OutputItem>
                    {
                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXNone,
                            Value = CoxProportionalHazardOutputDocumentTypes.scNone
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXGoodnessOfFit,
                            Value = CoxProportionalHazardOutputDocumentTypes.scGoodnessOfFit
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXIterationHistory,
                            Value = CoxProportionalHazardOutputDocumentTypes.scIterationHistory
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXParameterEstimates,
                            Value = CoxProportionalHazardOutputDocumentTypes.scParameterEstimates
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXType3Tests,
                            Value = CoxProportionalHazardOutputDocumentTypes.scType3Tests
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXDesignTerms,
                            Value = CoxProportionalHazardOutputDocumentTypes.scDesignTerms
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXCovarianceMatrix,
                            Value = CoxProportionalHazardOutputDocumentTypes.scCovarianceMatrix
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXCorrelationMatrix,
                            Value = CoxProportionalHazardOutputDocumentTypes.scCorrelationMatrix
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXEstimate,
                            Value = CoxProportionalHazardOutputDocumentTypes.scEstimate
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_COXResiduals,
                            Value = CoxProportionalHazardOutputDocumentTypes.scResiduals
                        },

                        new CoxProportionalHazardOutputDocument
                        {
                            Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_CPH_RESIDUALSWITHSAVEDVARS,
                            Value = CoxProportionalHazardOutputDocumentTypes.scResidualsWithSavedVariables
                        },
                    });
                }
                return base.OutputDocumentForDownstreamView;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            get
            {
                // Scans the outputs for the item whose Value equals OutputDocumentType and returns
                // null when none matches. Each item is cast to
                // CoxProportionalHazardOutputDocument, so the list must hold only that type.
                foreach (OutputItem iOut in this.OutputDocumentForDownstreamView.Outputs)
                {
                    if ((iOut as CoxProportionalHazardOutputDocument).Value == this.OutputDocumentType)
                    {
                        return (iOut as CoxProportionalHazardOutputDocument);
                    }
                }
                return null;
            }
            set
            {
                // Stores the item's enum Value through OutputDocumentType, so the change is
                // announced; value must be a CoxProportionalHazardOutputDocument.
                OutputDocumentType = (value as CoxProportionalHazardOutputDocument).Value;
            }
        }

        /// <summary>
        /// Serializes the choice under the element name OutputDocumentType as the enum member name,
        /// for example scEstimate, because the enum-typed property itself is XmlIgnore. Enum.Parse
        /// throws on a name that is not a member, and this setter raises no property change.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            get
            {
                return Enum.GetName(typeof(CoxProportionalHazardOutputDocumentTypes), this.m_OutputDocumentForDownStream);
            }
            set
            {
                this.m_OutputDocumentForDownStream = Enum.Parse(typeof(CoxProportionalHazardOutputDocumentTypes), value);
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public CoxProportionalHazardOutputDocumentTypes OutputDocumentType
        {
            get
            {
                // Enum.Parse stores an untyped value in the base field, so it is cast back to the
                // enum here.
                return (CoxProportionalHazardOutputDocumentTypes)m_OutputDocumentForDownStream;
            }
            set
            {
                m_OutputDocumentForDownStream = value;
                OnPropertyChanged("OutputDocumentType");
            }
        }
    }

    /// <summary>
    /// CPH OutputDocument item for using with downstream nodes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class CoxProportionalHazardOutputDocument : OutputItem
    {
        #region Properties

        /// <summary>
        /// The enum member this item stands for; OutputDocumentForDownStream matches it against
        /// OutputDocumentType.
        /// </summary>
        public CoxProportionalHazardOutputDocumentTypes Value { get; set; }

        #endregion

    }
}
