/*
 * Holds the settings of an import node behind a COM-visible view model, and carries them through
 * copies, saved defaults and XML round trips. The parameterless constructor creates the
 * specifications. The model-taking constructor then wires the base commands and passes the model
 * on to the specifications. Saving pushes the serialization flag into the specifications and
 * serializes the whole view model, while loading takes the specifications by reference. Validation
 * defers to the base class, and the OK handler makes one reflective call on the containing window
 * before the base handling runs.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("C9E2A50C-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GNIPImportDataSpecifications : GNIPImportDataSpec, IGNIPImportDataSpecifications
    {
        
    }

    [ComVisible(true)]
    [Guid("C9E2A50E-3D45-11d4-9FF4-00C04FA0D540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GNIPImportData : ViewModelMainBase, IGNIPImportData
    {
        public GNIPImportDataSpecifications Specifications { get; set; }

        public GNIPImportData()
            : base()
        {
            // Created here so that WireCommands and the save path have a non-null specifications
            // object to work with.
            Specifications = new GNIPImportDataSpecifications();
        }

        public GNIPImportData(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override bool Validate()
        {
            return base.Validate();

        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Unlike the merge nodes, these specifications are wired with the model itself rather
            // than with this view model.
            this.Specifications.WireCommands(model);
        }

        #region Save and Load
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<GNIPImportData>(this.SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            if (Specifications != null)
            {
                // The flag must be set before serializing, so the nested specifications are
                // written at the owner's level.
                Specifications.XMLSerializationFlag = XMLSerializationFlag;
            }

            return Serialization.SerializeObject<GNIPImportData>(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The source's specifications are shared by reference; a source that is not a
            // GNIPImportData throws at the member access.
            this.Specifications = (obj as GNIPImportData).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            GNIPImportData defObj = Serialization.DeserializeObject<GNIPImportData>(xml);

            this.Specifications = defObj.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

        public override void OKButtonClicked(object val)
        {
            // Walks up from the clicked element to its containing Window, which is the target of
            // the reflective call below.
            Window win = FindParent<Window>(val as FrameworkElement);
            // Calls a parameterless method named Abc123xyz on the window's runtime type. If the
            // method is missing or throws, the exception escapes and base.OKButtonClicked is not
            // reached.
            win.GetType().InvokeMember("Abc123xyz", System.Reflection.BindingFlags.InvokeMethod, null, win, null);
            base.OKButtonClicked(val);
        }
        #endregion
    }
}
