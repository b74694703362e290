/*
 * Describes one model offered for publishing, and each property setter raises a change
 * notification so a bound view can follow edits. The version-aware constructor decides whether the
 * model is publishable, and equality compares only the name and version.
 */
using System.Collections.Generic;

namespace AlreRen.DataMinerNodes.ViewModel
{
    public class PMMLInfo : ViewModelBase, System.IEquatable<PMMLInfo>
    {
        private string strModelName;
        public string ModelName
        {
            get { return strModelName; }
            set { strModelName = value; OnPropertyChanged("ModelName");}
        }

        private string strModelNameInAMS;
        public string ModelNameInAMS
        {
            get { return strModelNameInAMS; }
            set { strModelNameInAMS = value; OnPropertyChanged("ModelNameInAMS"); }
        }

        private string strPMMLVersion;
        public string PMMLVersion
        {
            get { return strPMMLVersion; }
            set { strPMMLVersion = value; OnPropertyChanged("PMMLVersion"); }
        }

        private bool bPublish;
        public bool Publish
        {
            get { return bPublish; }
            set { bPublish = value; OnPropertyChanged("Publish"); }
        }

        private bool bIsPMML4_2;
        /// <summary>
        /// Versions that count as publishable; List.Contains compares exact strings, so "4.2"
        /// matches but "4.2.0" or " 4.2" do not.
        /// </summary>
        List<string> PublishablePMMLVersions = new List<string> { "4.2" };
        public bool IsPMML4_2
        {
            get { return bIsPMML4_2; }
            set { bIsPMML4_2 = value; OnPropertyChanged("ISPMML4_2"); }
        }


        public PMMLInfo()
        {
            strModelName = "";
            strModelNameInAMS = "";
            strPMMLVersion = "";
            bPublish = false;
            bIsPMML4_2 = false;
        }

        /// <summary>
        /// Assigns the backing fields directly, so no change notifications fire here. Publish
        /// defaults to true only for a publishable version: "4.2" gives IsPMML4_2 and Publish true,
        /// and "4.1" gives both false.
        /// </summary>
        public PMMLInfo(string pModelName, string pModelNameInAMS, string pPMMLVersion)
        {
            strModelName = pModelName;
            strModelNameInAMS = pModelNameInAMS;
            strPMMLVersion = pPMMLVersion;
            bIsPMML4_2 = PublishablePMMLVersions.Contains(strPMMLVersion);
            bPublish = IsPMML4_2;
        }

        /// <summary>
        /// ModelNameInAMS and Publish are ignored, so two entries differing only there count as
        /// equal.
        /// </summary>
        public bool Equals(PMMLInfo other)
        {
            return ModelName == other.ModelName && PMMLVersion == other.PMMLVersion;
        }
    }
}
