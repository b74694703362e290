/*
 * Holds settings shared by basic-statistics analyses: missing-data deletion mode, degrees of
 * freedom for weights, weighted moments, and nine plot variable lists. The two enum settings stay
 * out of XML and are written through paired boolean properties. Each of those booleans changes its
 * enum only when assigned true. WghtdMomnts and WtsSelected together derive NotUsingWghtdMomnts.
 * Setters that change state raise change notifications for every dependent property. When the
 * xmlrecordMacro flag is set, the ShouldSerialize methods narrow the XML to the chosen options or
 * drop entries entirely.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Correlations;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// <para>
    /// Basic Stats and Tables Specifications 13.0
    /// </para>
    /// <para>
    /// version 12.1
    /// </para>
    /// </summary>
    public abstract class BasSpecifications : DataMiningAnalysis.Specifications
    {
        /// <summary>
        /// Backing field for MDDeletion, Pairwise by default. It stays out of XML because
        /// CasewiseDeletionOfMD and PairwiseDeletionOfMD carry the value.
        /// </summary>
        [XmlIgnore]
        public MDDeletion MDDeletionType = MDDeletion.Pairwise;

        /// <summary>
        /// Backing field for DFforWghts, WMinus1 by default; it is serialized through
        /// DfEqualsWMinus1 and DfEqualsNMinus1.
        /// </summary>
        [XmlIgnore]
        public DFforWghts DFforWghtsType = DFforWghts.WMinus1;

        protected string[] m_list_3DScatFirstVariable;
        protected string[] m_list_3DScatSecondVariable;
        protected string[] m_list_3DScatThirdVariable;
        protected string[] m_list_3DScatFourthVariable;
        protected string[] m_list_3DScatFifthVariable;
        protected string[] m_list_3DScatSixthVariable;
        protected string[] m_list_SurfaceplotFirstVariable;
        protected string[] m_list_SurfaceplotSecondVariable;
        protected string[] m_list_SurfaceplotThirdVariable;


        /// <summary>
        /// The WghtdMomnts and WtsSelected setters set m_NotUsingWghtdMomnts to !(m_WghtdMomnts
        /// &amp;&amp; m_IsWtsSelected). The defaults false, false and true already match that rule.
        /// </summary>
        [XmlIgnore]
        public bool m_WghtdMomnts = false;
        [XmlIgnore]
        public bool m_IsWtsSelected = false;
        [XmlIgnore]
        public bool m_NotUsingWghtdMomnts = true;

        /// <summary>
        /// UsePreviousVariableSelection is never written to XML for these analyses.
        /// </summary>
        public override bool ShouldSerializeUsePreviousVariableSelection()
        {
            return false;
        }

        #region   3DScatFirstVariableList  

        /// <summary>
        /// Each of the nine plot variable lists below is written to XML unless the xmlrecordMacro
        /// flag is set; in that case its ShouldSerialize method returns false.
        /// </summary>
        public virtual string[] ThreeDScatFirstVariableList { get; set; }


        public virtual bool ShouldSerializeThreeDScatFirstVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion


        #region   3DScatSecondVariableList  

        public virtual string[] ThreeDScatSecondVariableList { get; set; }


        public virtual bool ShouldSerializeThreeDScatSecondVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion


        #region   3DScatThirdVariableList  

        public virtual string[] ThreeDScatThirdVariableList { get; set; }

        public virtual bool ShouldSerializeThreeDScatThirdVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion


        #region   3DScatFourthVariableList  

        public virtual string[] ThreeDScatFourthVariableList { get; set; }


        public virtual bool ShouldSerializeThreeDScatFourthVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion


        #region   3DScatFifthVariableList  

        public virtual string[] ThreeDScatFifthVariableList { get; set; }


        public virtual bool ShouldSerializeThreeDScatFifthVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region   3DScatSixthVariableList  

        public virtual string[] ThreeDScatSixthVariableList { get; set; }


        public virtual bool ShouldSerializeThreeDScatSixthVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region   SurfaceplotFirstVariableList  

        /// <summary>
        /// The surface plot lists follow the same serialization rule as the 3D scatter lists.
        /// </summary>
        public virtual string[] SurfaceplotFirstVariableList { get; set; }


        public virtual bool ShouldSerializeSurfaceplotFirstVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region   SurfaceplotSecondVariableList  

        public virtual string[] SurfaceplotSecondVariableList { get; set; }


        public virtual bool ShouldSerializeSurfaceplotSecondVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion

        #region   SurfaceplotThirdVariableList  

        public virtual string[] SurfaceplotThirdVariableList { get; set; }


        public virtual bool ShouldSerializeSurfaceplotThirdVariableList()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// XmlIgnore because the mode is serialized through the two boolean properties below.
        /// </summary>
        [XmlIgnore]
        public virtual MDDeletion MDDeletion
        {
            get
            {
                return MDDeletionType; ;
            }
            set
            {
                // Returning on an unchanged value keeps notifications from firing when nothing
                // changed.
                if (MDDeletionType == value)
                {
                    return;
                }
                MDDeletionType = value;
                // All three names are raised because both booleans are computed from this value,
                // and bound views must refresh them as well.
                OnPropertyChanged("MDDeletion");
                OnPropertyChanged("CasewiseDeletionOfMD");
                OnPropertyChanged("PairwiseDeletionOfMD");
            }
        }



        public virtual bool CasewiseDeletionOfMD
        {
            get { return (MDDeletion == MDDeletion.Casewise); }
            // Assigning true selects Casewise, while assigning false leaves the mode as it is. For
            // example, with Pairwise active, setting this to false keeps Pairwise.
            set { MDDeletion = (value) ? MDDeletion.Casewise : MDDeletion; }
        }


        /// <summary>
        /// With the xmlrecordMacro flag set, this is written only when Casewise is the active mode.
        /// Otherwise it is always written.
        /// </summary>
        public virtual bool ShouldSerializeCasewiseDeletionOfMD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {

                if (CasewiseDeletionOfMD)
                {
                    return true;
                }
                return false;
            }
            return true;
        }



        public virtual bool PairwiseDeletionOfMD
        {
            get { return (MDDeletion == MDDeletion.Pairwise); }
            // Same rule as CasewiseDeletionOfMD: true selects Pairwise and false changes nothing.
            set { MDDeletion = (value) ? MDDeletion.Pairwise : MDDeletion; }
        }


        public virtual bool ShouldSerializePairwiseDeletionOfMD()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {

                if (PairwiseDeletionOfMD)
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        #region  WghtdMomnts
        public virtual bool WghtdMomnts
        {
            get
            {
                return m_WghtdMomnts;
            }
            set
            {
                if (m_WghtdMomnts == value)
                {
                    return;
                }

                m_WghtdMomnts = value;

                // Derives NotUsingWghtdMomnts as !(weighted moments && weights selected). For
                // example, turning this on while WtsSelected is false leaves NotUsingWghtdMomnts
                // true; it becomes false only once both are true.
                if (!m_WghtdMomnts)
                {
                    NotUsingWghtdMomnts = true;
                }
                else
                {
                    if (!m_IsWtsSelected)
                    {
                        NotUsingWghtdMomnts = true;
                    }
                    else
                    {
                        NotUsingWghtdMomnts = false;
                    }
                }
                OnPropertyChanged("WghtdMomnts");
                // Raised here even if the value did not change, since the NotUsingWghtdMomnts
                // setter notifies only on an actual change.
                OnPropertyChanged("NotUsingWghtdMomnts");
                return;
            }
        }

        /// <summary>
        /// Written to XML in every mode, macro recording included.
        /// </summary>
        public virtual bool ShouldSerializeWghtdMomnts()
        {
            return true;
        }

        #endregion

        #region  DFforWghts
        /// <summary>
        /// XmlIgnore for the same reason as MDDeletion; the two Df booleans carry the value.
        /// </summary>
        [XmlIgnore]
        public virtual DFforWghts DFforWghts
        {
            get
            {
                return DFforWghtsType;
            }
            set
            {
                if (DFforWghtsType == value)
                {
                    return;
                }
                DFforWghtsType = value;
                OnPropertyChanged("DFforWghts");
                OnPropertyChanged("DfEqualsWMinus1");
                OnPropertyChanged("DfEqualsNMinus1");
            }
        }

        public virtual bool DfEqualsWMinus1
        {
            get { return (DFforWghts == DFforWghts.WMinus1); }
            // True selects WMinus1; false leaves the current choice in place.
            set { DFforWghts = (value) ? DFforWghts.WMinus1 : DFforWghts; }
        }

        /// <summary>
        /// Under macro recording this is written only if weights are selected and WMinus1 is the
        /// choice, so macros omit it when no weights are in use.
        /// </summary>
        public virtual bool ShouldSerializeDfEqualsWMinus1()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if ((WtsSelected) && ((DfEqualsWMinus1)))
                {
                    return true;
                }
                return false;
            }
            return true;
        }

        public virtual bool DfEqualsNMinus1
        {
            get { return (DFforWghts == DFforWghts.NMinus1); }
            // True selects NMinus1; false changes nothing.
            set { DFforWghts = (value) ? DFforWghts.NMinus1 : DFforWghts; }
        }

        public virtual bool ShouldSerializeDfEqualsNMinus1()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                if ((WtsSelected) && ((DfEqualsNMinus1)))
                {
                    return true;
                }
                return false;
            }
            return true;
        }
        #endregion

        #region  WtsSelected
        public virtual bool WtsSelected
        {
            get
            {
                return m_IsWtsSelected;
            }
            set
            {
                if (m_IsWtsSelected == value)
                {
                    return;
                }

                m_IsWtsSelected = value;
                // Applies the same derivation as WghtdMomnts from the weights side:
                // NotUsingWghtdMomnts becomes false only when weights are selected and weighted
                // moments are on.
                if (!m_IsWtsSelected)
                {
                    NotUsingWghtdMomnts = true;
                }
                else
                {
                    if (!m_WghtdMomnts)
                    {
                        NotUsingWghtdMomnts = true;
                    }
                    else
                    {
                        NotUsingWghtdMomnts = false;
                    }
                }

                OnPropertyChanged("WtsSelected");
                OnPropertyChanged("NotUsingWghtdMomnts");
                return;
            }
        }

        /// <summary>
        /// Returns false under macro recording, so the weights flag is left out of macros;
        /// otherwise it is written.
        /// </summary>
        public virtual bool ShouldSerializeWtsSelected()
        {
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                return (!true);
            }
            return true;
        }
        #endregion

        #region  NotUsingWghtdMomnts
        public virtual bool NotUsingWghtdMomnts
        {
            get
            {
                return m_NotUsingWghtdMomnts;
            }
            set
            {
                if (m_NotUsingWghtdMomnts == value)
                {
                    return;
                }

                // A direct assignment here only notifies and does not change WghtdMomnts or
                // WtsSelected. The derived rule therefore holds only while those two setters do
                // the writing.
                m_NotUsingWghtdMomnts = value;
                OnPropertyChanged("NotUsingWghtdMomnts");
                return;
            }
        }

        /// <summary>
        /// Left out of macro XML, like WtsSelected.
        /// </summary>
        public virtual bool ShouldSerializeNotUsingWghtdMomnts()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion
    }

}
