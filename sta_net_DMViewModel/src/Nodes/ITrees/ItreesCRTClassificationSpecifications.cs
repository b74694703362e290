/*
 * Keeps the CRT classification settings. The stopping rule is held in one enum field and presented
 * as three mutually exclusive flags: PruneOnDeviance, PruneOnMisclassificationError and
 * FACTStyleDirectStopping. A flag's getter compares the enum with its own value, and setting a
 * flag to true switches the enum. In XML the enum is written normally, but while the
 * xmlrecordMacro flag is set the enum is left out and only a flag that reads true is written.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{

    [ComVisibleAttribute(true)]
    [GuidAttribute("c9e2a0ec-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ItreesCRTClassificationSpecifications : ItreesCRTSpecifications, IItreesCRTClassificationSpecifications
    {
        #region Members

        private bool bUseDependentAsOrdinal;
        /// <summary>
        /// Defaults to deviance pruning, so PruneOnDeviance reads true on a new object.
        /// </summary>
        private StoppingRules m_ClassificationStoppingRulesType = ItreesCRTSpecifications.StoppingRules.PruneDeviance;

        #endregion

        public virtual bool UseDependentAsOrdinal
        {
            get
            {
                return bUseDependentAsOrdinal;
            }
            set
            {
                bUseDependentAsOrdinal = value;

                // The extra notifications make bindings on the listed properties re-read their
                // values whenever this flag changes.
                OnPropertyChanged( "UseDependentAsOrdinal" );
                OnPropertyChanged( "EnableDependentCodeNipal" );
                OnPropertyChanged( "ContinuousEnabled" );
                OnPropertyChanged( "CategoricalEnabled" );
                OnPropertyChanged( "ContinuousPredictorVisibility" );
                OnPropertyChanged( "CategoricalPredictorVisibility" );
            }
        }

        [XmlIgnore]
        public override bool IsClassificationAnalysis
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public override Visibility IsCartClassificationAnalysis
        {
            get
            {
                return Visibility.Visible;
            }
        }

        public StoppingRules StoppingRulesType
        {
            get
            {
                return m_ClassificationStoppingRulesType;
            }
            set
            {
                m_ClassificationStoppingRulesType = value;
                OnPropertyChanged( "StoppingRulesType" );
            }
        }

        /// <summary>
        /// True unless the xmlrecordMacro flag is set; in that case the flag ShouldSerialize
        /// methods below carry the rule instead.
        /// </summary>
        public bool ShouldSerializeStoppingRulesType()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        public bool PruneOnDeviance
        {
            get
            {
                return StoppingRulesType == StoppingRules.PruneDeviance;
            }
            set
            {
                // Setting false is ignored, as in the other flag setters, so the rule is never
                // cleared; another rule is chosen by setting its own flag to true.
                if ( value )
                {
                    StoppingRulesType = ItreesCRTSpecifications.StoppingRules.PruneDeviance;
                }
                OnPropertyChanged( "PruneOnDeviance" );
            }
        }

        public bool ShouldSerializePruneOnDeviance()
        {
            return ( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) && PruneOnDeviance );
        }

        public bool PruneOnMisclassificationError
        {
            get
            {
                return StoppingRulesType == StoppingRules.PruneMisclassificationError;
            }
            set
            {
                if ( value )
                {
                    StoppingRulesType = ItreesCRTSpecifications.StoppingRules.PruneMisclassificationError;
                }
            }
        }

        /// <summary>
        /// Example: with xmlrecordMacro set and StoppingRulesType at PruneMisclassificationError,
        /// the enum and the other two flags are skipped, this returns true, and the XML carries
        /// only PruneOnMisclassificationError.
        /// </summary>
        public bool ShouldSerializePruneOnMisclassificationError()
        {
            return ( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) && PruneOnMisclassificationError );
        }

        public bool FACTStyleDirectStopping
        {
            get
            {
                return StoppingRulesType == StoppingRules.FactDirectStopping;
            }
            set
            {
                if ( value )
                {
                    StoppingRulesType = ItreesCRTSpecifications.StoppingRules.FactDirectStopping;
                }
            }
        }

        public bool ShouldSerializeFACTStyleDirectStopping()
        {
            return ( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) && FACTStyleDirectStopping );
        }

        [XmlIgnore]
        public override bool EnableTreeSequence
        {
            get
            {
                // True only when the parent is an IItreesCRTClassification and either
                // CrossValidateTreeSequence or the parent results' GrowAndPruneTree is true; a
                // null or other parent gives false. For example, CrossValidateTreeSequence false
                // and GrowAndPruneTree true gives true.
                bool bEnableTreeSequence = false;

                if ( ParametersObject != null && ( ParametersObject is IItreesCRTClassification ) )
                {
                    Boolean bGrowTree = ( ParametersObject as IItreesCRTClassification ).Results.GrowAndPruneTree;
                    if ( CrossValidateTreeSequence || bGrowTree )
                    {
                        bEnableTreeSequence = true;
                    }
                }

                return bEnableTreeSequence;
            }
        }
    }
}
