/*
 * Narrows the regression specifications to continuous targets. The continuous flag always reads
 * true and the categorical flag always reads false, and their setters force these values whatever
 * is assigned. The categorical target list always reads null, and assigned lists are dropped.
 */
using System;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    #region MLPViewModelSpecifications
    public class SANNRegressionSpecifications : SANNRegressionClassificationSpecifications
    {
        #region Target
        [XmlIgnore]
        public override bool AreContinuousTargetsEnabled
        {
            get
            {
                return true;
            }
            set
            {
                m_bAreContinuousTargetsEnabled = true;
                OnPropertyChanged("AreContinuousTargetsEnabled");
            }
        }
        [XmlIgnore]
        public override bool AreCategoricalTargetsEnabled
        {
            get
            {
                return false;
            }
            set
            {
                m_bAreCategoricalTargetsEnabled = false;
                OnPropertyChanged("AreCategoricalTargetsEnabled");
            }
        }
        public override String[] CategoricalTargetsList
        {
            get
            {
                return null;
            }
            set
            {
                OnPropertyChanged("CategoricalTargetsList");
            }
        }
        /// <summary>
        /// Categorical targets are left out of XML during macro recording and written otherwise.
        /// </summary>
        public override bool ShouldSerializeCategoricalTargets()
        {
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }
        #endregion
    }
    #endregion
}
