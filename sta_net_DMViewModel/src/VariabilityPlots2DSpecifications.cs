/*
 * COM-visible specifications for 2D variability plots. It keeps one DisplayFactorsList per
 * variable in SecondVariableString, plus a selected index, and TempObject exposes the entry at
 * that index. After a variable selection, SelectVariables rebuilds the list and selects the first
 * entry. DistributionsCollection exposes the same list as a plain array for callers that cannot
 * use the observable collection.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;

using System.Xml.Serialization;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Support;
using STATISTICA;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a46c-3d45-11d4-9ff4-00c04fa0d540")]
    public class VariabilityPlots2DSpecifications : VariabilityPlots2DSpec, IVariabilityPlots2DSpecifications
    {
        ObservableCollection<DisplayFactorsList> m_DistributionsCollections = new ObservableCollection<DisplayFactorsList>();
        public ObservableCollection<DisplayFactorsList> ItemCollection
        {
            get
            {
                return m_DistributionsCollections;
            }
            // Replacing the collection also notifies TempObject, because the selected entry is
            // read from it.
            set
            {
                m_DistributionsCollections = value;
                OnPropertyChanged("ItemCollection");
                OnPropertyChanged("TempObject");
            }
        }


        DisplayFactorsList m_TempObject;

        [XmlIgnore]
        public DisplayFactorsList TempObject
        {
            get
            {
                // A selected index outside ItemCollection's count is treated as no selection.
                if (GroupingVariableIndexSelected >= 0 && GroupingVariableIndexSelected < ItemCollection.Count)
                {
                    m_TempObject = ItemCollection[GroupingVariableIndexSelected];
                }
                else
                {
                    // The fallback is a new entry on every read and is never added to
                    // ItemCollection, so edits to it are not kept.
                    m_TempObject = new DisplayFactorsList();
                }
                return m_TempObject;
            }
            set
            {
                OnPropertyChanged("TempObject");
            }
        }

        [XmlIgnore]
        public object DistributionsCollection
        {
            // Returns an array snapshot, so changes to it do not reach the collection.
            get
            {
                return m_DistributionsCollections.ToArray();
            }
            set
            {
                // Non-array input is ignored. An accepted array is copied into a new collection
                // and assigned through ItemCollection so that bindings are notified.
                if (value != null && value is Array)
                {
                    DisplayFactorsList[] lDistributionsCollection = HelperFunctions.ConvertToArray<DisplayFactorsList>(value);
                    if (lDistributionsCollection != null)
                    {
                        ObservableCollection<DisplayFactorsList> lCollection = new ObservableCollection<DisplayFactorsList>();
                        foreach (DisplayFactorsList lDistribution in lDistributionsCollection)
                        {
                            lCollection.Add(lDistribution);
                        }
                        ItemCollection = lCollection;
                    }
                }
            }
        }

        int m_iGroupingVariableIndexSelected;

        [XmlIgnore]
        public int GroupingVariableIndexSelected
        {
            get
            {
                return m_iGroupingVariableIndexSelected;
            }

            set
            {
                // A -1 value, such as from a cleared list selection, keeps the previous index, but
                // both notifications still fire.
                if (value != -1)
                {
                    m_iGroupingVariableIndexSelected = value;
                }

                OnPropertyChanged("GroupingVariableIndexSelected");
                OnPropertyChanged("TempObject");
            }
        }

        /// <summary>
        /// Splits SecondVariableString into variable names and creates one entry per name, with
        /// only FactorVariable set. The whole collection is replaced at the end, so earlier
        /// per-factor settings are dropped.
        /// </summary>
        private void InitializeDisplay()
        {
            ObservableCollection<DisplayFactorsList> lCollection = new ObservableCollection<DisplayFactorsList>();
            string[] lsVariablesArray = null;
            lsVariablesArray = InputDescriptor.VariablesStringToArray(SecondVariableString);

            foreach (string lsVariable in lsVariablesArray)
            {
                DisplayFactorsList lDataObject = new DisplayFactorsList();

                lDataObject.FactorVariable = lsVariable;
                lCollection.Add(lDataObject);
            }
            ItemCollection = lCollection;

        }
        

        public override void SelectVariables(object val)
        {

            base.SelectVariables(val);
            if ((ParametersObject as VariabilityPlots2D).Specifications.SecondVariableString != null)
            {
                // Any exception is swallowed. ItemCollection is assigned only at the end of
                // InitializeDisplay, so a failure leaves the previous collection and index
                // unchanged, and the reset to index 0 is skipped.
                try
                {
                    InitializeDisplay();
                    GroupingVariableIndexSelected = 0;
                }
                catch (Exception)
                {
                }
                
            }
        }

    }
}
