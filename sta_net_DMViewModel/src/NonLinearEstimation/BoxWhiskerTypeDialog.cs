/*
 * Holds a choice among four box-whisker styles as mutually exclusive flags, with median and
 * quartile range selected by default. Setting any flag true clears the other three. Every set
 * raises change notices for all four, so bound controls refresh together.
 */
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.NonLinearEstimation
{
    public class BoxWhiskerTypeDialog : Specifications, IBoxWhiskerTypeDialog
    {
        /// <summary>
        /// Starts true so that one style is selected before any setter runs.
        /// </summary>
        private bool m_bMedianQuartRange = true;
        private bool m_bMeanSESD = false;
        private bool m_bMeanSD196SD = false;
        private bool m_bMeanSE196SE = false;

        /// <summary>
        /// Raises all four names, not only the one that was set, because a setter may clear the
        /// other flags; a view bound to them would otherwise keep showing a cleared option as
        /// checked.
        /// </summary>
        private void NotifyBoxWhiskerType()
        {
            OnPropertyChanged("MedianQuartRange");
            OnPropertyChanged("MeanSESD");
            OnPropertyChanged("MeanSD196SD");
            OnPropertyChanged("MeanSE196SE");
        }

        public bool MedianQuartRange
        {
            get 
            {
                return m_bMedianQuartRange;
            }

            set 
            { 
                m_bMedianQuartRange = value;
                // Setting false clears only this flag and leaves the others as they are, so
                // MedianQuartRange = false on a fresh object leaves all four flags false.
                if (value)
                {
                    m_bMeanSESD = false;
                    m_bMeanSD196SD = false;
                    m_bMeanSE196SE = false;
                }
                NotifyBoxWhiskerType();
            }
        }

        public bool MeanSESD
        {
            get
            {
                return m_bMeanSESD;
            }

            set
            {
                m_bMeanSESD = value;
                if (value)
                {
                    m_bMedianQuartRange = false;
                    m_bMeanSD196SD = false;
                    m_bMeanSE196SE = false;
                }
                NotifyBoxWhiskerType();
            }
        }

        public bool MeanSD196SD
        {
            get
            {
                return m_bMeanSD196SD;
            }

            set
            {
                m_bMeanSD196SD = value;
                 if (value)
                {
                    m_bMedianQuartRange = false;
                    m_bMeanSESD = false;
                    m_bMeanSE196SE = false;
                }
                NotifyBoxWhiskerType();
            }
        }

        public bool MeanSE196SE
        {
            get
            {
                return m_bMeanSE196SE;
            }

            set
            {
                m_bMeanSE196SE = value;
                if (value)
                {
                    m_bMedianQuartRange = false;
                    m_bMeanSESD = false;
                    m_bMeanSD196SD = false;
                }
                NotifyBoxWhiskerType();
            }
        }
    }
}
