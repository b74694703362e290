/*
 * View model for a 2D scatter image plot node; it owns one ScatterImagePlots2DSpecifications,
 * wires model commands into it and turns the node into XML. Copies, saved defaults and loaded
 * defaults all pass through that XML. When macro recording is flagged, SaveXMLViewModel rewrites
 * the per-case image list before serializing: entries without a file become null and the rest get
 * quoted file and case names. The original list is put back afterwards. The resulting XML is then
 * patched so that the subset lists and the image list replay as arrays.
 */
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel
{
    [ComVisibleAttribute(true)]
    [GuidAttribute("c9e2a4e2-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class ScatterImagePlots2D : GraphsViewModelMainBase, IScatterImagePlots2D
    {
        [XmlIgnore]
        public override Specifications QuickSpecifications { get { return (Specifications); } }
        [XmlIgnore]
        public override bool VisibleCase { get { return (true); } }
        [XmlIgnore]
        public override bool VisibleWeight { get { return (false); } }
        public ScatterImagePlots2DSpecifications Specifications { get; set; }

        public ScatterImagePlots2D()
        {
            // Created here so that WireCommands and serialization have a specifications object
            // from construction on.
            Specifications = new ScatterImagePlots2DSpecifications();
        }
        /// <summary>
        /// Chaining to the parameterless constructor makes Specifications exist before its commands
        /// are wired.
        /// </summary>
        public ScatterImagePlots2D(IModel model) : this() { WireCommands(model); }
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Passes this node as the specifications' ParametersObject, which is how they later
            // resolve the plot model interface.
            Specifications.WireCommands(this);
        }
        
        protected override object CreateCopyViewModel()
        {
            // The copy is a round trip through SaveXML, so everything that serializes is rebuilt
            // as new objects rather than shared with this instance.
            return (Serialization.DeserializeObject<ScatterImagePlots2D>(this.SaveXML()));
        }

        protected override string SaveXMLViewModel()
        {
            System.Collections.Generic.List<DistributionsScatterImagePlots2D> pSpecs = null;
            
            string strToReturn = "";

            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {

                // It needs to be quoted in order to work.
                pSpecs = new System.Collections.Generic.List<DistributionsScatterImagePlots2D>(Specifications.ItemCollection);
                // pSpecs is a separate list, so the loop can assign into ItemCollection by index
                // without changing the list it enumerates; i keeps the two in step.
                int i = 0;
                foreach (DistributionsScatterImagePlots2D Spec in pSpecs)
                {
                    if (Spec.ImageFileName == "" || Spec.ImageFileName == null)
                    {
                        // Entries with no image file are nulled in the live collection while
                        // serialization runs.
                        Specifications.ItemCollection[i] = null;
                    }
                    else
                    {
                        // Kept entries get their file and case names wrapped in double quotes,
                        // e.g. case name A is stored as "A" with the quotes included.
                        Specifications.ItemCollection[i].ImageFileName = String.Format("\"{0}\"", Specifications.ItemCollection[i].ImageFileName);
                        Specifications.ItemCollection[i].CaseNames = String.Format("\"{0}\"", Specifications.ItemCollection[i].CaseNames);
                    }

                    i++;
                }
            }

            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                // Otherwise the empty filenames cause problems with macro playback
                if (Specifications != null)
                    Specifications.ParametersObject = this;
            }

            
            
            // Serialization reads the rewritten collection here, nulls and quotes included.
            strToReturn = Serialization.SerializeObject<ScatterImagePlots2D>(this);
            // This is to restore Specifications to the 
            if(IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                Specifications.ItemCollection = pSpecs;
            if (Specifications != null)
                Specifications.ParametersObject = this;

            // Remember!! Adding an attribute to a node will cause array playback.
            // It will step through the array, so it needs the corresponding count
            // attribute.

            if (Specifications != null && Specifications.XCatMultipleSubsets != null)
            {
                // Each subset helper rewrites the XML string in place for the node at the given
                // path; this runs whether or not recording is flagged.
                Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref strToReturn,
                    "ScatterImagePlots2D/Specifications/XCatMultipleSubsets");
            }

            if (Specifications != null && Specifications.YCatMultipleSubsets != null)
            {
                Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref strToReturn,
                    "ScatterImagePlots2D/Specifications/YCatMultipleSubsets");
            }

            // I have two choices.
            // (1) I can put the distributions collection in the change paths thing at the bottom
            // (2) I can add the attribute here.
            if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
            {
                System.Collections.Generic.Dictionary<string, string> dictAdd = new System.Collections.Generic.Dictionary<string, string>();
                dictAdd.Add("arrayType", "Array");
                dictAdd.Add("typeofclass", "DistributionsScatterImagePlots2D");
                dictAdd.Add("macroName", "DistributionsCollection");
                dictAdd.Add("createnewobject", "true");
                // The count is taken after the original list is restored, so it includes entries
                // that were written out as null.
                dictAdd.Add("count", Specifications.ItemCollection.Count.ToString());
                dictAdd.Add("arrayindexpostfix", "3");
                // These attributes mark the ItemCollection node as an array played back into the
                // DistributionsCollection property, whose setter converts the array back into
                // ItemCollection.
                strToReturn = AddAttributeToNode(strToReturn, "ScatterImagePlots2D/Specifications/ItemCollection", dictAdd);
            }

            return (strToReturn);
        }


        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be a ScatterImagePlots2D; the as cast yields null otherwise and this line
            // throws. The Specifications object is taken over by reference, not copied.
            Specifications = (obj as ScatterImagePlots2D).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            ScatterImagePlots2D loadFromRecent = Serialization.DeserializeObject<ScatterImagePlots2D>(xml);
            // Only Specifications is adopted from the deserialized node; the rest of it is
            // dropped.
            Specifications = (loadFromRecent.Specifications);
        }

        public override string SaveDefaultForNode()
        {
            // Produces the same XML as SaveXML, which LoadDefaultForNode reads back.
            return (SaveXML());
        }
    }
}
