using System;
using System.Collections.Generic;
using System.Linq;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using System.Runtime.InteropServices;

namespace GenericCodeNode
{
    [ComVisible(true)]
    [Guid("c9e2a530-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GCModelDeployment : GCNModel, IGCNModelDeployment
    {
        #region IDMNode
        /// <summary>
        /// Matches the Guid attribute on the class, written with braces.
        /// </summary>
        public string CLSID
        {
            get
            {
                return "{c9e2a530-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }
        #endregion

        #region IConsumeModel
        /// <summary>
        /// Determines whether this node can consume a specified model.
        /// </summary>
        /// <param name="pDataMiner">Reference to the DMNodeHelper object.</param>
        /// <param name="pThisNode">Reference to this Node object.</param>
        /// <param name="ModelType">Model type.</param>
        /// <param name="Model">Reference on the model object (cast needed).</param>
        /// <returns>True - if the node can retrieve a model, otherwise - false.</returns>
        public bool CanConsumeModel(IDMNodeHelper pDataMiner, DataMinerNode pThisNode, DMModelType ModelType, object Model)
        {
            // Every model type is accepted; filtering happens in ModelsConnected, which keeps only
            // PMML containers.
            return true;
        }
        #endregion

        public object[] ModelsConnected(IDMNodeHelper dataminer, DataMinerNode pThisNode)
        {
            object parents = dataminer.GetModelProviders(pThisNode);

            //We could be here if the user is refreshing the node and nothing was previously attached to the deployment
            //node
            if (parents == null)
                return null;

            // Only a value whose base type is Array is read as a provider list; any other single
            // object gives null.
            if (parents.GetType().BaseType == typeof(Array))
            {
                // The cast needs an object array; an array with another element type throws
                // InvalidCastException here.
                object[] nodes = (object[])parents;
                if (nodes == null || nodes.Length == 0)
                {
                    return null;
                }

                List<object> listModelObjects = new List<object>();

                // Walking GetLowerBound to GetUpperBound also covers arrays whose lower bound is
                // not zero.
                for (int i = nodes.GetLowerBound(0); i <= nodes.GetUpperBound(0); ++i)
                {
                    IDMNode node = nodes.GetValue(i) as IDMNode;
                    // An element that is not an IDMNode becomes null here and throws on
                    // ParametersObject.
                    if (node.ParametersObject is PMMLContainer)
                    {
                        listModelObjects.Add(node.ParametersObject);
                    }
                }

                // With no PMML models connected, null is returned instead of an empty array, as it
                // is for every other empty case.
                if (listModelObjects == null || listModelObjects.Count <= 0)
                {
                    return null;
                }

                return listModelObjects.ToArray();
            }
            return null;
        }
    }

}
