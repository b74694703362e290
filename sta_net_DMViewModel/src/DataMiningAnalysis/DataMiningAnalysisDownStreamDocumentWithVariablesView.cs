/*
 * Backs the choice of an out-of-sample downstream document and, for some documents, a variable
 * choice for it. The selected document and variable are not held here but read and written on the
 * parent ViewModelMainBase, so that parent is the shared state behind both selections. Outputs
 * starts as a three-entry list unless a constructor supplies another, while the variable list and
 * the texts that reveal it come only from the longer constructors or the setters. ShowOutputVars
 * combines the current selection text with that list, and the setters raise change notifications
 * for every property that depends on what they change.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    [ComVisibleAttribute(false)]
    /// <summary>
    /// This class defines the logic required to present the applicable ways of storing an out of sample
    /// downstream document SCR or ASCII along with variable choices
    /// </summary>
    public class DataMiningAnalysisDownStreamDocumentWithVariablesView : DownstreamDocumentWithVariablesSpecification
    {
        #region Member variables
        /// <summary>
        /// Parent view model that stores both selections; it stays null after the parameterless
        /// constructor, which the static lookups use, so such instances must not read or write
        /// SelectedItem or SelectedVarItem.
        /// </summary>
        private ViewModelMainBase m_ViewModelMainBase;
        /// <summary>
        /// Default document choices, kept only when no constructor passes its own list.
        /// </summary>
        IList<OutputItem> m_Outputs = new List<OutputItem>()
            {
                new DataMiningOutputItem() {Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_None, Value = DataMiningOutputDocumentTypes.scNone},
                new DataMiningOutputItem() {Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues, Value = DataMiningOutputDocumentTypes.scPredictedValues},
                new DataMiningOutputItem() {Name = Support.Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictorImportance, Value = DataMiningOutputDocumentTypes.scPredictorImportance }
            };
        /// <summary>
        /// Null until a constructor or the OutputVars setter gives a list; while null,
        /// ShowOutputVars is false.
        /// </summary>
        IList<OutputItem> m_OutputVars;
        /// <summary>
        /// Display texts of the document entries whose selection reveals the variable choice.
        /// </summary>
        IList<string> m_ListOfEntriesToShowVarsOption;
        #endregion

        #region Constructors
        public DataMiningAnalysisDownStreamDocumentWithVariablesView()
        {
        }

        /// <summary>
        /// Outputs keeps the default three entries here and OutputVars stays null.
        /// </summary>
        public DataMiningAnalysisDownStreamDocumentWithVariablesView(ViewModelMainBase vmb)
        {
            m_ViewModelMainBase = vmb;
        }

        /// <summary>
        /// Gets or sets the list of entries to show variables option.
        /// </summary>
        public IList<string> ListOfEntriesToShowVarsOption
        {
            get
            {
                return m_ListOfEntriesToShowVarsOption;
            }
            set
            {
                m_ListOfEntriesToShowVarsOption = value;
                // ShowOutputVars is also raised because its value is computed from this list.
                OnPropertyChanged("ListOfEntriesToShowVarsOption");
                OnPropertyChanged("ShowOutputVars");
            }
        }

        public DataMiningAnalysisDownStreamDocumentWithVariablesView(ViewModelMainBase vmb, IList<OutputItem> list, IList<OutputItem> listVars, IList<string> listToShowVars)
        {
            m_ViewModelMainBase = vmb;
            m_Outputs = list;
            m_OutputVars = listVars;
            // Assigned through the property, so its two change notifications are raised during
            // construction.
            ListOfEntriesToShowVarsOption = listToShowVars;
        }

        public DataMiningAnalysisDownStreamDocumentWithVariablesView(ViewModelMainBase vmb, IList<OutputItem> list, IList<OutputItem> listVars, IList<string> listToShowVars, string sCaption)
        {
            m_ViewModelMainBase = vmb;
            m_Outputs = list;
            m_OutputVars = listVars;
            ListOfEntriesToShowVarsOption = listToShowVars;
            // Sets the caption property inherited from the base specification.
            OutputVarsCaption = sCaption;
        }
        #endregion

        #region virtual definitions

        /// <summary>
        /// Always check if the parent object is NULL.
        /// </summary>
        internal override OutputItem SelectedItem
        {
            get
            {
                // The selection lives on the parent, so every view built on the same parent sees
                // the same document.
                return m_ViewModelMainBase.OutputDocumentForDownStream;
            }
            set
            {
                m_ViewModelMainBase.OutputDocumentForDownStream = value;
                // Both dependents are raised because they are derived from the selected document.
                OnPropertyChanged("ShowOutputVars");
                OnPropertyChanged("SelectedVarItemText");
            }
        }

        internal override OutputItem SelectedVarItem
        {
            get
            {
                return m_ViewModelMainBase.OutputVariableForDownStream;
            }
            set
            {
                // Unlike SelectedItem, this setter raises no change notification.
                m_ViewModelMainBase.OutputVariableForDownStream = value;
            }
        }

        public override IList<OutputItem> Outputs
        {
            get
            {
                return m_Outputs;
            }
        }

        public override IList<OutputItem> OutputVars
        {
            get
            {
                return m_OutputVars;
            }
            set
            {
                m_OutputVars = value;
                OnPropertyChanged("OutputVars");
            }
        }

        /// <summary>
        /// Linear search by Name with case-sensitive string equality; the first match wins and null
        /// means no entry has that name.
        /// </summary>
        public override OutputItem getItemObject(string name)
        {
            foreach (var item in Outputs)
            {
                if (item.Name.Equals(name))
                {
                    return item;
                }
            }

            return null;
        }

        public override OutputItem getVarItemObject(string name)
        {
            foreach (var item in OutputVars)
            {
                if (item.Name.Equals(name))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds a default instance, so only the three default entries are searched, whatever
        /// lists other instances hold; for example scPredictorImportance yields the third default
        /// item, and a value not among the three yields null.
        /// </summary>
        public static DataMiningOutputItem getItemObject(DataMiningOutputDocumentTypes value)
        {
            DataMiningAnalysisDownStreamDocumentWithVariablesView v = new DataMiningAnalysisDownStreamDocumentWithVariablesView();
            foreach (var item in v.Outputs)
            {
                if ((item as DataMiningOutputItem).Value == value)
                {
                    return item as DataMiningOutputItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches the given text against each entry's Name using string equality.
        /// </summary>
        public static DataMiningOutputItem getItemName(string value)
        {
            DataMiningAnalysisDownStreamDocumentWithVariablesView v = new DataMiningAnalysisDownStreamDocumentWithVariablesView();
            // A fresh default instance never has OutputVars set, so nothing can match and null
            // is returned.
            if (v.OutputVars == null)
            {
                return null;
            }
            foreach (var item in v.OutputVars)
            {
                if ((item as DataMiningOutputItem).Name == value)
                {
                    return item as DataMiningOutputItem;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets a value indicating whether [show output vars].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show output vars]; otherwise, <c>false</c>.
        /// </value>
        public override bool ShowOutputVars
        {
            get
            {
                // For example, with the list {"A"} and SelectedItemText "A", the loop finds a
                // match; with text "B" it finds none.
                bool foundEntry = false;
                if (ListOfEntriesToShowVarsOption != null)
                {
                    foreach (var item in ListOfEntriesToShowVarsOption)
                    {
                        if (SelectedItemText == item)
                        {
                            foundEntry = true;
                            break;
                        }
                    }
                }

                // A matching entry still gives false when OutputVars is null, so the variable
                // choice is shown only when there is a list to show.
                foundEntry = foundEntry && (OutputVars != null);
                return foundEntry;
            }
        }

        #endregion virtual definitions
    }
}
