using System;
using AlreRen.DataMinerRecipe.Core;
using Enums = AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.View;

namespace AlreRen.DataMinerRecipe.Model
{
    /// <summary>
    ///Validation sampling methods available to select for the splitting the available dataset in Training and validation
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("6F742CAF-5729-4A2A-85F7-714AA5D9D846")]
    public class Sampling
    {
        /// <summary>
        /// Sampling method supported
        /// </summary>
        Enums.ValidationSamplingMethod m_ValidationSamplingMethod=Enums.ValidationSamplingMethod.NotDefined;
        /// <summary>
        /// Percentage of case in case of PercentageOfCases sampling method
        /// </summary>
        int m_Percentage = -1;
        
        /// <summary>
        /// To hold the Codes for validation sample only if SpreadsheetVariable method is selected
        /// </summary>
        string[] m_ClassificationCode=null;

        /// <summary>
        /// Classification code containing text value or not only selected if strings are used to divide to sample
        /// </summary>
        bool m_ClassificationCodeTextValue=true;
        /// <summary>
        /// The different sampling type defined by this and used by project.
        /// </summary>
        public Sampling()
        {
        }
        /// <summary>
        /// To make a true copy of this object and non referenced
        /// </summary>
        /// <param name="samp">Sampling object to copy to this object</param>
        public void Copy(Sampling samp)
        {
           
            // Codes are copied only when the source has some, replacing any codes this object holds. The
            // target holds exactly two codes, and CopyTo throws if the source holds more.
            if (samp.ClassificationCode != null)
            {
                string[] codes = new string[2];
                samp.ClassificationCode.CopyTo(codes, 0);
                m_ClassificationCode = codes;
            }
            // The remaining settings are always taken from the source.
            m_ClassificationCodeTextValue = samp.m_ClassificationCodeTextValue;
            m_Percentage=samp.m_Percentage;
            m_ValidationSamplingMethod = samp.m_ValidationSamplingMethod;
        }
        /// <summary>
        /// To override the basic overriden function and define
        /// an equal comparison with this object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            // Equals and GetHashCode keep reference semantics, while == compares settings, so the
            // two can disagree.
            return base.Equals(obj);
        }
        /// <summary>
        /// To override the accociated function
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Sampling Method to be set
        /// </summary>
        public Enums.ValidationSamplingMethod SamplingMethod
        {
            get { return m_ValidationSamplingMethod; }
            set { m_ValidationSamplingMethod = value; }
        }
        /// <summary>
        /// Percentage of cases to sample
        /// </summary>
        public int PercentageCase
        {
            get { return m_Percentage; }
            set { m_Percentage = value; }
        }
        /// <summary>
        /// Variable name of created validation sample added to data to split the 
        /// cases for training and testing
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string VariableName
        {
            // Fixed resource values that are not serialized.
            get { return ApplicationResource.ID_STATISTICA_DMR_ValidationSampleVariableName; }
        }
        /// <summary>
        /// Codes used for training and testing to categorize these cases seperately for training and testing the model
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string[] Codes
        {
            get { return new string[] { ApplicationResource.ID_STATISTICA_DMR_ValidationSample_TrainingCode,ApplicationResource.ID_STATISTICA_DMR_ValidationSample_TestingCode}; }
        }
        /// <summary>
        /// codes selected in case of Spreadsheet variable method of sampling
        /// </summary>
        public string[] ClassificationCode
        {
            get { return m_ClassificationCode; }
            set { m_ClassificationCode = value; }
        }

        /// <summary>
        /// To check if the classification code has string variables only used with spreadsheet variable method
        /// </summary>
        public bool IsClassificationCodeText
        {
            set { m_ClassificationCodeTextValue = value; }
            get { return m_ClassificationCodeTextValue; }
        }

        public static bool operator !=(Sampling x, Sampling y)
        {
            return !(x == y);
        }

        public static bool operator ==(Sampling x, Sampling y)
        {
            bool bvalx, bvaly;
            bvalx = bvaly = false;
            try
            {
                // GetType on a null throws and the flag stays false. An instance of a derived type
                // also leaves it false and is treated like null.
                if (x.GetType() == typeof(Sampling)) bvalx = true;
            }
            catch { }
            try
            {
                if (y.GetType() == typeof(Sampling)) bvaly = true;
            }
            catch { }
            // Two nulls compare equal, and null against an instance compares unequal.
            if (!bvalx && !bvaly) return true;
            if (bvalx && bvaly)
            {
                if (x.m_ValidationSamplingMethod == y.m_ValidationSamplingMethod)
                {
                    // The percentage matters only for PercentageOfCases.
                    if (x.m_ValidationSamplingMethod == Enums.ValidationSamplingMethod.PercentageOfCases) return (x.m_Percentage == y.m_Percentage);
                    else if (x.m_ValidationSamplingMethod == Enums.ValidationSamplingMethod.SpreadsheetVariable)
                    {
                        // Only the first two codes are compared, with culture-sensitive CompareTo;
                        // a null array on either side makes them unequal.
                        if (x.ClassificationCode != null && y.ClassificationCode != null && x.ClassificationCode.GetValue(0).ToString().CompareTo(y.ClassificationCode.GetValue(0).ToString()) == 0 && x.ClassificationCode.GetValue(1).ToString().CompareTo(y.ClassificationCode.GetValue(1).ToString()) == 0) return true;
                    }
                    else if (x.m_ValidationSamplingMethod == Enums.ValidationSamplingMethod.NotDefined) return true;
                }
            }
            // Any other sampling method returns false even when both sides use it.
            return false;
        }
    }

    /// <summary>
    ///Sampling methods to be used for min cases to be inputted in the modeling algorithm
    ///for cases to be used in modeling
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("7D811029-36CB-481A-A66A-AE180908DC14")]
    public class SamplingCasesForModeling
    {
        /// <summary>
        /// Sampling method to select for classifying the number of cases to be used in modeling 
        /// </summary>
        Enums.SamplingMethod m_SamplingMethod = Enums.SamplingMethod.Systematic;
        /// <summary>
        /// For systematic sampling method. This object stores the value for k sample managed by class systematicsampling created for other sampling methods
        /// </summary>
        SystematicSampling m_SystematicSampling = null;
        /// <summary>
        /// object to hold for stratified sampling method object created to manage stratified sampling methods but currently not implemented.
        /// </summary>
        StratifiedSampling m_StratifiedSampling = null;
        /// <summary>
        /// SimpleRandomSampling object for SimpleRandom Sampling method class created for sampling method other than systematic
        /// </summary>
        SimpleRandomSampling m_SimpleRandomSampling = null;

        /// <summary>
        /// All sampling method if selected will be fetched using this object and intialized
        /// </summary>
        public SamplingCasesForModeling()
        {
            // All three settings objects exist from construction, so Copy can copy into them
            // without null checks.
            m_StratifiedSampling = new StratifiedSampling();
            m_SystematicSampling = new SystematicSampling();
            m_SimpleRandomSampling = new SimpleRandomSampling();
        }
        /// <summary>
        /// To make copy of this object and not to reference
        /// </summary>
        /// <param name="source"></param>
        public void Copy(SamplingCasesForModeling source)
        {
            // The source's settings objects must not be null. Values are copied into this
            // instance's own objects, which are never replaced.
            SamplingMethod = source.SamplingMethod;
            m_SystematicSampling.Copy(ref source.m_SystematicSampling);
            m_StratifiedSampling.Copy(ref source.m_StratifiedSampling);
            m_SimpleRandomSampling.Copy(ref source.m_SimpleRandomSampling);
        }

        /// <summary>
        /// To set sampling method for sampling to limit cases to be used in modeling algorithm 
        /// creation.
        /// </summary>
        public Enums.SamplingMethod SamplingMethod
        {
            get { return m_SamplingMethod; }
            set { m_SamplingMethod = value; }
        }

        /// <summary>
        /// To get k value for systematic sampling managed by this object
        /// </summary>
        public SystematicSampling SystematicSamplingSettings
        {
            get { return m_SystematicSampling; }
            set { m_SystematicSampling = value; }
        }
        /// <summary>
        /// To get settings for stratified sampling which is not implemented
        /// </summary>
        public StratifiedSampling StratifiedSamplingSettings
        {
            get { return m_StratifiedSampling; }
            set { m_StratifiedSampling = value; }
        }

        /// <summary>
        /// To get Simple random sampling managed by this object in case of Simple random sampling.
        /// </summary>
        public SimpleRandomSampling SimpleRandomSamplingSettings
        {
            get { return m_SimpleRandomSampling; }
            set { m_SimpleRandomSampling = value; }
        }
    }
    /// <summary>
    /// k systematic sampling method for limiting sample in modeling 
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("39E36A88-F818-4145-BA57-09AAC38FDBE8")]
   public class SystematicSampling
    {
        /// <summary>
        /// -1 means no k value set.
        /// </summary>
        private int m_KValue = -1;

        /// <summary>
        /// systematic sampling to be used for modeling for limiting the cases to be used in sampling
        /// </summary>
        public SystematicSampling()
        {
        }
        /// <summary>
        /// function to make a copy of this object wihout any referenceing
        /// </summary>
        /// <param name="source"></param>
        public void Copy(ref SystematicSampling source)
        {
            KValue = source.KValue;
        }
        /// <summary>
        /// systematic k value to be used
        /// </summary>
        public int KValue
        {
            set { m_KValue = value; }
            get { return m_KValue; }
        }
    }
}
