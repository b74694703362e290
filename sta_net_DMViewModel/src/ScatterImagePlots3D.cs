/*
 * Top-level view model for the 3D multiple-image scatter plot node. It owns a
 * ScatterImagePlots3DSpecifications instance and passes itself to it as the parameters object when
 * commands are wired. It also handles XML saving, copying and loading. When saving in
 * macro-recording mode, it first rewrites the image entry list so that only entries with an image
 * file stay filled. It then serializes, patches the multiple-subset sections and adds array
 * attributes to the entry list node.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows;
using SolteNor;

using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel
{
    //NodeType=ScatterMultipleImages3D
    [Guid("c9e2a4ee-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ScatterImagePlots3D : GraphsViewModelMainBase, IScatterImagePlots3D
    {
        [System.Xml.Serialization.XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleCase
        {
            get { return true; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public override bool VisibleWeight
        {
            get { return false; }
        }

        public ScatterImagePlots3DSpecifications Specifications { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ScatterImagePlots3D()
            : base()
        {
            // Created here so that WireCommands and serialization find it non-null whichever
            // constructor is used.
            Specifications = new ScatterImagePlots3DSpecifications();
        }

        ///<summary>
        ///Constructor used when creating the Analysis viewmodel via PMML.
        ///</summary>
        ///<param name="model">The Model instance invoking this view model.</param>
        public ScatterImagePlots3D(IModel model)
            : this()
        {
            // The parameterless constructor runs first, so Specifications exists before it is
            // wired to the model.
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Hands this view model to the specifications, which store it as ParametersObject and
            // reach the model through its ModelInterface.
            Specifications.WireCommands(this);
        }

        #region Save XML
        protected override object CreateCopyViewModel()
        {
            // The copy is built by serializing and then deserializing, so it carries only the
            // state that is written to XML.
            return Serialization.DeserializeObject<ScatterImagePlots3D>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            //// This is needed due to how the list works, we need to make sure all entries added to the array list are added for macro rec
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // Iterates over a copy because assigning through the list indexer during a foreach
                // over the same List would end the enumeration with an InvalidOperationException.
                // Reading ItemCollection can also first add entries for case names from the model.
                List<DistributionsScatterImagePlots3D> tempArray = new List<DistributionsScatterImagePlots3D>(Specifications.ItemCollection);
                int iIndex = 0;
                foreach (DistributionsScatterImagePlots3D thisObject in tempArray)
                {
                    if (thisObject.ImageFileName == "" || thisObject.ImageFileName == null)
                    {
                        // Entries without an image file are replaced by null in the live list.
                        // UpdateCaseNames later refills null slots with fresh entries.
                        Specifications.ItemCollection[iIndex] = null;
                    }
                    else
                    {
                        Specifications.ItemCollection[iIndex].ImageFileName = string.Format("\"{0}\"", Specifications.ItemCollection[iIndex].ImageFileName);
                        Specifications.ItemCollection[iIndex].CaseNames = string.Format("\"{0}\"", Specifications.ItemCollection[iIndex].CaseNames);
                    }
                    iIndex++;
                }
            }
            //// This is for handling the distribution colleciton, largely  for macro recording
            if (Specifications != null)
            {
                // Points the specifications back at this view model before serialization.
                Specifications.ParametersObject = this;
            }

            string pRetValue = Serialization.SerializeObject<ScatterImagePlots3D>(this);

            // The following is necessary because otherwise for 'multiple subsets' usages only a single subset gets serialized.
            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
            {
                // Passes the serialized text by reference so the subset section at the given path
                // can be rewritten in place.
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref pRetValue,"ScatterImagePlots3D/Specifications/XCatMultipleSubsets");
            }
            // Special treatment for y-axis categorized (multiple) subset.
            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
            {
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref pRetValue, "ScatterImagePlots3D/Specifications/YCatMultipleSubsets");
            }

            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // These attributes on the ItemCollection node describe it as an array of
                // DistributionsScatterImagePlots3D with the given count. They match the
                // typeofclass and createnewobject values that each entry writes itself.
                Dictionary<string, string> macroAttributes = new Dictionary<string, string>();
                macroAttributes.Add("arrayType", "Array");
                macroAttributes.Add("typeofclass", "DistributionsScatterImagePlots3D");
                macroAttributes.Add("macroName", "DistributionsCollection");
                macroAttributes.Add("createnewobject", "true");
                macroAttributes.Add("count", Specifications.ItemCollection.Count.ToString());
                macroAttributes.Add("arrayindexpostfix", "3");
                pRetValue = AddAttributeToNode(pRetValue, "ScatterImagePlots3D/Specifications/ItemCollection", macroAttributes);
            }

            return pRetValue;
        }

        protected override void LoadThisObject(Object obj)
        {
            base.LoadThisObject(obj);

            // obj must be a ScatterImagePlots3D; any other type makes the cast yield null and the
            // member access throw. Only the specifications object is taken over, and it is taken
            // by reference.
            this.Specifications = (obj as ScatterImagePlots3D).Specifications;
        }



        public override void LoadDefaultForNode(String xml)
        {
            // Only the specifications are taken from the default XML; the rest of this instance
            // stays as it is.
            ScatterImagePlots3D lVMObj = Serialization.DeserializeObject<ScatterImagePlots3D>(xml);
            this.Specifications = lVMObj.Specifications;
        }

        public override String SaveDefaultForNode()
        {
            return this.SaveXML();
        }
        #endregion


    }


}
