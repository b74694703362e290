/*
 * Keeps one distribution entry for each variable in the third variable list; the entries are used
 * when several contour plots are overlaid. The list is rebuilt whenever variables are selected.
 * Each entry is pointed at the main object so it can work out its variable name by position. An
 * array view of the list is offered for callers that pass arrays. Each entry stores a distribution
 * type and a contour range, and only type 5 keeps a user-set range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using Newtonsoft.Json;
namespace AlreRen.DataMinerNodes.ViewModel
{
    #region Contour Plots 3D Specifications
    [Serializable]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), GuidAttribute("c9e2a466-3d45-11d4-9ff4-00c04fa0d540")]
    public class ContourPlots3DSpecifications : ContourPlots3DSpec, IContourPlots3DSpecifications
    {
        #region Class Members
        /// <summary>
        /// NonSerialized affects binary serialization only. XML still writes the list through the
        /// public ItemCollection property.
        /// </summary>
        [NonSerialized]
        List<DistributionsContourPlots3D> m_DistributionsCollections = new List<DistributionsContourPlots3D>();

        public List<DistributionsContourPlots3D> ItemCollection
        {
            get
            {
                return m_DistributionsCollections;
            }
            set
            {
                m_DistributionsCollections = value;
                OnPropertyChanged("ItemCollection");
            }
        }



        [XmlIgnore]
        public object DistributionsCollection
        {
            // Returns a new array on every read; it holds the same entries, not copies of them.
            get { return m_DistributionsCollections.ToArray(); }
            set
            {
                // Ignores null, non-array values and failed conversions. Otherwise it replaces the
                // whole list, raising ItemCollection notification once.
                if (value != null && value is Array)
                {
                    DistributionsContourPlots3D[] list = AlreRen.STATISTICA.NET.Include.Support.HelperFunctions.ConvertToArray<DistributionsContourPlots3D>(value);
                    if (list != null)
                    {
                        List<DistributionsContourPlots3D> l = new List<DistributionsContourPlots3D>();
                        foreach (DistributionsContourPlots3D item in list)
                        {
                            l.Add(item);
                        }

                        ItemCollection = l;

                    }
                }
            }
        }
        #endregion

        void InitializeDisplay()
        {
            if (ParametersObject != null)
            {
                ContourPlots3D mainObject = ParametersObject as ContourPlots3D;
                string[] items = null;
                // Splits the third variable string into names; with no input descriptor, items
                // stays null.
                if (InputDescriptor != null)
                    items = InputDescriptor.VariablesStringToArray(mainObject.Specifications.ThirdVariableString);
                // Rebuilds the list with one default entry per name when the count differs,
                // dropping the old settings. For example, two entries and three names give three
                // fresh entries.
                if (ItemCollection == null || (items != null && ItemCollection.Count != items.Length))
                {
                    ItemCollection = new List<DistributionsContourPlots3D>(); 
                    for (int count = 0; count < items.Length; count++)
                        ItemCollection.Add(new DistributionsContourPlots3D());
                }
                foreach (DistributionsContourPlots3D item in ItemCollection)
                {
                    // Entries need the main object to look up their variable names.
                    item.ParametersObject = ParametersObject;
                }
            }
        }

        public override void SelectVariables(object val)
        {
            base.SelectVariables(val);
            // Any selection that includes third variables clears the list first. InitializeDisplay
            // therefore always creates fresh entries with type 1 and range 0 to 100. With no third
            // variables, the old list is kept.
            if ((ParametersObject as ContourPlots3D).Specifications.ThirdVariablesCount > 0)
            {
                ItemCollection = new List<DistributionsContourPlots3D>();
                InitializeDisplay();
            }
        }


        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
        }

    }
    [Serializable]
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), GuidAttribute("c9e2a469-3d45-11d4-9ff4-00c04fa0d540")]
    public class DistributionsContourPlots3D : ViewModelBase, IDisplayDistributionsList
    {
        #region Class Members
        /// <summary>
        /// Constant attributes with empty setters; XmlSerializer writes only public read-write
        /// properties. The values match the macro attributes written by ContourPlots3D.
        /// </summary>
        [XmlAttribute]
        public string typeofclass { get { return "DistributionsContourPlots3D"; } set { } }
        [XmlAttribute]
        public bool createnewobject { get { return true; } set { } }

        string m_PredVariable;
        /// <summary>
        /// Not serialized, so after loading the names are derived again on first read.
        /// </summary>
        [XmlIgnore]
        public string PredVariable
        {
            get 
            {
                // The name is filled in lazily. The first read fills in the names of all entries
                // by position, and it does so only when the entry count equals
                // ThirdVariablesCount. If InputDescriptor is null, no names are filled in.
                if (m_PredVariable == null && ParametersObject != null && ParametersObject is ContourPlots3D)
                {
                    ContourPlots3D mainObject = ParametersObject as ContourPlots3D;
                    if (mainObject.Specifications.ThirdVariablesCount > 0)
                    {
                        if (mainObject.Specifications.ItemCollection != null && mainObject.Specifications.ThirdVariablesCount == mainObject.Specifications.ItemCollection.Count)
                        {
                            int count = 0;
                            string[] items = null;
                            if (mainObject.Specifications.InputDescriptor != null)
                                items = mainObject.Specifications.InputDescriptor.VariablesStringToArray(mainObject.Specifications.ThirdVariableString);
                            if (items != null)
                            foreach (DistributionsContourPlots3D item in mainObject.Specifications.ItemCollection)
                            {
                                // Names are matched to entries by position: the first name goes to
                                // the first entry, and so on.
                                item.m_PredVariable = items[count];
                                count++;
                            }
                        }
                            
                    }
                }

                return m_PredVariable;
            }
            set
            {
                // A name set here stops the lazy fill from overwriting this entry.
                m_PredVariable = value;
                OnPropertyChanged("PredVariable");
            }
        }

        string m_sVariableType;
        public string VariableType
        {
            get { return m_sVariableType; }
            set
            {
                m_sVariableType = value;
                OnPropertyChanged("VariableType");
            }
        }

        internal enum enumDistributionType { RBBTEST1 = 1, RBBTEST2 = 2, RBBTEST4 = 3, RBBTEST3 = 4, RBBTEST5 = 5 }

        /// <summary>
        /// The DistributionType values by the test they select, as the model maps them.
        /// </summary>
        public enum DistributionTypeIndex { NORMAL = 1, CHISQUARE_PEARSON = 2, CHISQUARE_FREEMANTUKEY = 3, CHISQUARE_NEWMAN_GRIGG = 4, USER_SPECIFIED_RANGE = 5 } // 3 and 4 not confirmed

        /// <summary>
        /// Defaults to 1, which leaves the range fixed at 0 to 100.
        /// </summary>
        int m_DistributionType = (int)enumDistributionType.RBBTEST1;
        public int DistributionType
        {
            get
            {
                return m_DistributionType;
            }
            set
            {
                // Every type except 5 resets the range through the property setters, so the range
                // is notified too. For example, setting type 2 after a range of 10 to 50 restores
                // 0 to 100, while setting 5 keeps the current range.
                if (value != (int)enumDistributionType.RBBTEST5)
                {
                    ContourRangeMin = 0;
                    ContourRangeMax = 100;
                }
                m_DistributionType = value;
                OnPropertyChanged("DistributionType");
                OnPropertyChanged("ContourRangeMinMaxEnabled");
            }
        }

        int m_sContourRangeMin = 0;
        public int ContourRangeMin
        {
            get { return m_sContourRangeMin; }
            set
            {
                m_sContourRangeMin = value;
                OnPropertyChanged("ContourRangeMin");
            }
        }
        int m_sContourRangeMax = 100;
        public int ContourRangeMax
        {
            get { return m_sContourRangeMax; }
            set
            {
                m_sContourRangeMax = value;
                OnPropertyChanged("ContourRangeMax");
            }
        }

        [XmlIgnore]
        public bool ContourRangeMinMaxEnabled
        {
            get
            {
                // The range fields are editable only for type 5.
                if (DistributionType == (int)enumDistributionType.RBBTEST5)
                    return true;
                return false;
            }
            set
            { 
                OnPropertyChanged("ContourRangeMinMaxEnabled");
            }
        }
        #endregion

    }
    #endregion
}
