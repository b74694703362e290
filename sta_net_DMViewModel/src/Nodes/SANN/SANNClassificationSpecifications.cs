using System;
using System.Xml.Serialization;
using ST = STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    /// <summary>
    /// SANN specifications ViewModel controlling SANN Specifications parameters inside SANN ViewModel object.
    /// </summary>
    public class SANNClassificationSpecifications : SANNRegressionClassificationSpecifications
    {
        /// <summary>
        /// SANN specifications ViewModel enabled flag for continuous targets
        /// </summary>
        [XmlIgnore]
        public override Boolean AreContinuousTargetsEnabled
        {
            get
            {
                // Always false, whatever the setter is given; continuous targets cannot be turned
                // on for classification.
                return false;
            }
            set
            {
                // The value passed in is ignored; change notification is still raised so bound
                // views refresh to false.
                this.m_bAreContinuousTargetsEnabled = false;
                OnPropertyChanged("AreContinuousTargetsEnabled");
            }
        }

        /// <summary>
        /// SANN specifications ViewModel enabled flag for categorical targets
        /// </summary>
        [XmlIgnore]
        public override Boolean AreCategoricalTargetsEnabled
        {
            get
            {
                // Always true; the incoming value is discarded by the setter.
                return true;
            }
            set
            {
                this.m_bAreCategoricalTargetsEnabled = true;
                OnPropertyChanged("AreCategoricalTargetsEnabled");
            }
        }

        /// <summary>
        /// SANN specifications ViewModel list of selected continuous targets
        /// </summary>
        public override String[] ContinuousTargetsList
        {
            // Always null and any assigned list is dropped, so a classification node never keeps
            // continuous targets.
            get { return null; }
            set
            {
                OnPropertyChanged("ContinuousTargetsList");
            }
        }
        /// <summary>
        /// Method that determines if continuous targets will be serialized.
        /// </summary>
        public override Boolean ShouldSerializeContinuousTargets()
        {
            // The member is left out when the macro-recording flag is set and written out
            // otherwise.
            return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
        }

        public SANNClassificationSpecifications() { }
    }
}
