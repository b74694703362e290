/*
 * Wraps HdfsImportDataSpec, an import spec extended with a server ID and a resource path, in a
 * COM-visible node view model. The IHdfsSupport accessors read and write those two values directly
 * on the specifications. Before defaults are saved or a macro is built, UpdateData pulls the
 * current import dialog state into the specifications through TextImportPInvoke.ActiveHandle.
 * Copies are made by an XML round trip, and TempFilePath is copied by hand because it is never
 * serialized.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using COLLECTIONLib;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Adds no members of its own; it exposes the spec under a fixed COM identity and both import
    /// interfaces.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a502-3d45-11d4-9ff4-00c04fa0d540")]
    public class HdfsImportDataSpecifications : HdfsImportDataSpec, IHdfsImportDataSpecifications, IImportDataSpecifications
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a504-3d45-11d4-9ff4-00c04fa0d540")]
    public class HdfsImportData : ViewModelMainBase, IHdfsImportData, IHdfsSupport
    {
        public HdfsImportDataSpecifications Specifications { get; set; }

        public HdfsImportData()
        {
            Specifications = new HdfsImportDataSpecifications();
        }

        #region Methods


        protected override object CreateCopyViewModel()
        {
            HdfsImportData tmp = Serialization.DeserializeObject<HdfsImportData>(SaveXML());
            // TempFilePath is never written to XML, so without this line the copy would lose it.
            tmp.TempFilePath = TempFilePath;
            return tmp;
        }

        protected override string SaveXMLViewModel()
        {
            // This lets HdfsImportDataSpec return ResourcePath quoted while a macro is recorded.
            if (Specifications != null) Specifications.XMLSerializationFlag = XMLSerializationFlag;
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as HdfsImportData).Specifications;
        }
        public override void LoadDefaultForNode(String xml)
        {
            HdfsImportData defaults = Serialization.DeserializeObject<HdfsImportData>(xml);
            this.Specifications = defaults.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            object col = new COLLECTIONLib.CollectionClass();
            // The new collection only fills the ref parameter, and its contents are not used
            // afterwards.
            this.Specifications.UpdateData(TextImportPInvoke.ActiveHandle, ref col);
            return (this.SaveXML());
        }

        public override string CreateMacro()
        {
            object col = new COLLECTIONLib.CollectionClass();
            this.Specifications.UpdateData(TextImportPInvoke.ActiveHandle, ref col);
            return (base.CreateMacro());
        }

        public override bool Validate()
        {
            // Returns true without calling base.Validate, so only the server and the path are
            // checked here.
            if(this.Specifications.ServerID == 0 || String.IsNullOrEmpty(this.Specifications.ResourcePath))
            {
                throw new ValidateOnOKException(STATISTICA.Solution.Resources.ViewModel.SelectValidHdfsImportPath);
            }
            return (true);
        }

        public bool ChooseHdfs
        {
            get { return (true); }
        }

        public String TempFilePath
        {
            get;
            set;
        }
        /// <summary>
        /// Always false, so the temporary path never reaches saved XML.
        /// </summary>
        public bool ShouldSerializeTempFilePath()
        {
            return (false);
        }

        public int GetServerID()
        {
            return Specifications.ServerID;
        }

        public void SetServerID(int ID)
        {
            Specifications.ServerID = ID;
        }

        public void SetResourcePath(String path)
        {
            Specifications.ResourcePath = path;
        }

        public String GetResourcePath()
        {
            // Comes back quoted while the macro flag is set on the specifications.
            return Specifications.ResourcePath;
        }
        #endregion
    }
}
