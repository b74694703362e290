/*
 * Keeps the CRT regression settings. The stopping rule sits in one enum field, defaulting to
 * PruneOnVariance, and is shown as the flags PruneOnVariance and FACTStyleDirectStopping. A flag's
 * getter compares the enum with its value, and its setter acts only on true, so false never clears
 * the rule. Outside macro recording the enum is written to XML; with the xmlrecordMacro flag set,
 * the enum is omitted and a flag is written only while it is true.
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
    [GuidAttribute("c9e2a0f3-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class ItreesCRTRegressionSpecifications : ItreesCRTSpecifications, IItreesCRTRegressionSpecifications
    {
        #region Members

        private StoppingRules m_ClassificationStoppingRulesType = ItreesCRTSpecifications.StoppingRules.PruneOnVariance;

        #endregion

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
        /// Works with the flag ShouldSerialize methods: the xmlrecordMacro flag decides whether the
        /// rule is saved as the enum or as flags.
        /// </summary>
        public bool ShouldSerializeStoppingRulesType()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        public bool PruneOnVariance
        {
            get
            {
                return StoppingRulesType == StoppingRules.PruneOnVariance;
            }
            set
            {
                if ( value )
                {
                    StoppingRulesType = StoppingRules.PruneOnVariance;
                }
            }
        }

        public bool ShouldSerializePruneOnMisclassificationError()
        {
            return ( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) && PruneOnVariance );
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

        /// <summary>
        /// Writes FACTStyleDirectStopping only under xmlrecordMacro and only while that rule is the
        /// active one.
        /// </summary>
        public bool ShouldSerializeFACTStyleDirectStopping()
        {
            return ( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) && FACTStyleDirectStopping );
        }

        [XmlIgnore]
        public override bool EnableTreeSequence
        {
            get
            {
                // Checks the concrete ItreesCRTRegression type, so only that parent can enable the
                // tree sequence, and only while CrossValidateTreeSequence or the parent's
                // GrowAndPruneTree is true; otherwise the result is false.
                Boolean bEnableTreeSequence = false;

                if ( ParametersObject != null && ( ParametersObject is ItreesCRTRegression ) )
                {
                    Boolean bGrowTree = ( ParametersObject as ItreesCRTRegression ).Results.GrowAndPruneTree;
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
