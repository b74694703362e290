/*
 * Holds the view-model state for a custom split. A CustomSplit links to a WoEViewModel and owns a
 * CustomSplitSpecifications that receives a reference back to it. CustomSplit can also be copied
 * or saved as XML through the Serialization helper. CInterval and SplitInterval are plain data
 * holders, one for interval text and bounds and one for split slider defaults.
 */
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.Command;
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public class CustomSplit : ViewModelBase
    {
         
        [XmlIgnore]
        public WoEViewModel WoEViewModel { get { return ModelInterface as WoEViewModel; } }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it does not call WireCommands, so it
        /// builds the specifications without a view model.
        /// </summary>
        public CustomSplit()
        {
            CustomSplitSpecs = new CustomSplitSpecifications(this);
        }
        public CustomSplit(WoEViewModel viewModel)
        {
            // WireCommands runs first, so ParametersObject and ModelInterface are already set when
            // CustomSplitSpecifications receives this instance.
            WireCommands(viewModel);
            CustomSplitSpecs = new CustomSplitSpecifications(this,viewModel);
        }
        public void WireCommands(WoEViewModel parametermain)
        {
            ParametersObject = parametermain;
            ModelInterface = ParametersObject.ModelInterface;
        }
        public CustomSplitSpecifications CustomSplitSpecs { get; set; }
       
       
        #region ISerializable region
        /// <summary>
        /// Copies by serializing to XML and reading it back; only what XmlSerializer writes
        /// survives, so WoEViewModel, marked XmlIgnore, is not carried over.
        /// </summary>
        public Object CreateCopy()
        {
            return Serialization.DeserializeObject<CustomSplit>(SaveXML());
        }
        public string SaveXML()
        {
            return Serialization.SerializeObject<CustomSplit >(this);
        }
        public void LoadXML(string xml)
        {
            CustomSplit m_Out = Serialization.DeserializeObject<CustomSplit>(xml);
         }
      
        public void LoadDefaultForModule(string xml)
        {
            CustomSplit m_Out = Serialization.DeserializeObject<CustomSplit >(xml);
           
        }
        public string SaveDefaultForModule()
        {
            return SaveXML();
        }
        #endregion
    }
    public class CInterval
    {
        public CInterval() { }
        public CInterval(string interval)
        {
            Interval = interval;
        }
        public string Interval { get; set; }

        public double Min { get; set; }
        public double Max { get; set; }
        public bool IsFirstInterval { get; set; }//Used to add min to the list

    }
   
    
    /// <summary>
    /// Public mutable fields with defaults for a 0 to 100 range, split text "50" and tick step 1;
    /// this class does not keep the numeric fields and their string forms in step.
    /// </summary>
    public class SplitInterval
    {
        public double m_MinValue = 0;
        public double m_MaxValue = 100;
        public double m_SplitValue = -1;
        public string str_SplitValue = "50";
        public string str_MinValue = "0";
        public string str_MaxValue = " 100";
        public string str_SplitAt = "50";
        public double m_Tickfrequency = 1;
    }
}
