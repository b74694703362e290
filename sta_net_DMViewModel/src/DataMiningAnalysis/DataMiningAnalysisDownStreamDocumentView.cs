using System.Collections.Generic;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    /// <summary>
    /// The class <c>DataMiningAnalysisDownStreamDocumentView</c> defines the set of output documents available
    /// for all data mining analysis results downstream activation.
    /// </summary>
    [ComVisible(false)]
    public class DataMiningAnalysisDownStreamDocumentView : DownstreamDocumentSpecification
    {
        /// <summary>
        /// Null when built with the parameterless constructor, and then SelectedItem throws.
        /// </summary>
        private ViewModelMainBase m_ViewModelMainBase;

        /// <summary>
        /// a static set of items that contains objects representing output documents for downstream nodes activation
        /// </summary>
        private IList<OutputItem> m_Outputs = new List<OutputItem>
                                                  {
                                                      new DataMiningOutputItem()
                                                          {
                                                              // Shared by every instance built without an explicit
                                                              // list; the list built here is fresh per instance.
                                                              Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_None,
                                                              Value = DataMiningOutputDocumentTypes.scNone
                                                          },
                                                      new DataMiningOutputItem()
                                                          {
                                                              Name = Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictedValues,
                                                              Value =
                                                                  DataMiningOutputDocumentTypes.scPredictedValues
                                                          },
                                                      new DataMiningOutputItem()
                                                          {
                                                              Name =
                                                                  Resource.ID_DATAMINING_OUTPUTDOCUMENT_PredictorImportance,
                                                              Value =
                                                                  DataMiningOutputDocumentTypes.scPredictorImportance
                                                          }
                                                  };

        /// <summary>
        /// default constructor of the type DataMiningAnalysisDownStreamDocumentView
        /// </summary>
        public DataMiningAnalysisDownStreamDocumentView()
        {
        }

        /// <summary>
        /// constructor of the type DataMiningAnalysisDownStreamDocumentView
        /// </summary>
        /// <param name="vmb">an object of the type ViewModelMainBase to be obtained from the caller</param>
        public DataMiningAnalysisDownStreamDocumentView(ViewModelMainBase vmb)
        {
            m_ViewModelMainBase = vmb;
        }

        /// <summary>
        /// constructor of the type DataMiningAnalysisDownStreamDocumentView
        /// </summary>
        /// <param name="vmb">an object initialized with the current node ViewModel object</param>
        /// <param name="list">a list of OutputItem descendants items, such as data mining document type items</param>
        public DataMiningAnalysisDownStreamDocumentView(ViewModelMainBase vmb, IList<OutputItem> list)
        {
            m_ViewModelMainBase = vmb;
            // Replaces the default list, so lookups by name use the caller's items.
            m_Outputs = list;
        }

        /// <summary>
        /// returns the selected OutputItem item, or sets OutputItem selection value 
        /// </summary>
        internal override OutputItem SelectedItem
        {
            get { return m_ViewModelMainBase.OutputDocumentForDownStream; }
            set { m_ViewModelMainBase.OutputDocumentForDownStream = value; }
        }

        /// <summary>
        /// read-only property, returns a set of OutputItem items
        /// </summary>
        public override IList<OutputItem> Outputs
        {
            get { return m_Outputs; }
        }

        /// <summary>
        /// returns OutputItem from the set by name  
        /// </summary>
        /// <param name="name">a string representing the name of required item</param>
        public override OutputItem getItemObject(string name)
        {
            foreach (OutputItem item in this.Outputs)
            {
                // Names are matched exactly and the first match wins; an item with a null Name
                // throws.
                if (item.Name.Equals(name))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// returns OutputItem from the set by value
        /// </summary>
        /// <param name="value">an enum type DataMiningOutputDocumentTypes value of the desired item</param>
        public static DataMiningOutputItem getItemObject(DataMiningOutputDocumentTypes value)
        {
            // Searches only the default list, never a list given to another instance; each call
            // builds a new instance.
            DataMiningAnalysisDownStreamDocumentView o = new DataMiningAnalysisDownStreamDocumentView();

            foreach (OutputItem item in o.Outputs)
            {
                // Every item here is a DataMiningOutputItem, so the cast does not yield null.
                if ((item as DataMiningOutputItem).Value == value)
                {
                    return item as DataMiningOutputItem;
                }
            }
            return null;
        }
    }
}
