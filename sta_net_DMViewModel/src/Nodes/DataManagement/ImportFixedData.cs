/*
 * Node view model for the text-import dialog, wrapping ImportFixedDataSpec in a COM-visible class
 * and following the same steps as ImportData. OK first requires TextImportDlgTestDelim to return
 * non-zero, and then Validate requires TextImportDlgTestFilePath to do the same, throwing
 * ValidateOnOKException otherwise. Defaults and macros are produced only after UpdateData has
 * copied the dialog state into the specifications. Copies come from an XML round trip of the whole
 * view model.
 */
#region Using directives
using System;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;
using COLLECTIONLib;

using AlreRen.DataMinerNodes.ViewModel.Support;

using System.Runtime.InteropServices;
#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Adds no members of its own; it exposes ImportFixedDataSpec under a fixed COM identity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a3cb-3d45-11d4-9ff4-00c04fa0d540")]
    public class ImportFixedDataSpecifications : ImportFixedDataSpec, IImportFixedDataSpecifications
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a3cd-3d45-11d4-9ff4-00c04fa0d540")]
    public class ImportFixedData : ViewModelMainBase, IImportFixedData
    {
        #region ViewModelVariables

        public ImportFixedDataSpecifications Specifications { get; set; }

        #endregion

        #region constructor

        public ImportFixedData()
        {
            Specifications = new ImportFixedDataSpecifications();
        }
        
        /// <summary>
        /// Use this constructor when commands are needed; the parameterless one leaves them
        /// unwired.
        /// </summary>
        public ImportFixedData(IModel model) : this()
        {
            this.WireCommands(model);
        }
       
        #endregion

        #region Methods
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The specifications get this view model as their parameters object.
            Specifications.WireCommands(this);
        }

        public override bool Validate()
        {
            // 0 from the dialog test means no usable file path.
            if (TextImportPInvoke.TextImportDlgTestFilePath() == 0)
            {
                throw new ValidateOnOKException(STATISTICA.Solution.Resources.ViewModel.SelectValidImportPath);
            }
            return (base.Validate());
        }

        public override void OKButtonClicked(object val)
        {
            // Checked before the path, so a missing delimiter is reported first.
            if (TextImportPInvoke.TextImportDlgTestDelim() == 0)
            {
                throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_FIELDREQUIRED);
            }
            if (Validate())
            {
                base.OKButtonClicked(val);
            }
        }

        protected override Object CreateCopyViewModel()
        {
            // The copy is built from this object's saved XML, so only serialized state carries
            // over.
            return Serialization.DeserializeObject<ImportFixedData>(SaveXML());
        }

        protected override String SaveXMLViewModel()
        {
            // Without this flag the specifications would write unquoted strings during macro
            // recording.
            if (Specifications != null) Specifications.XMLSerializationFlag = XMLSerializationFlag;
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as ImportFixedData).Specifications;
        }

        #endregion

        #region IModel
        public override void LoadDefaultForNode(String xml)
        {
            ImportFixedData defaults = Serialization.DeserializeObject<ImportFixedData>(xml);
            // Replaces only the specifications with those read from the default XML.
            this.Specifications = defaults.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            object col = new COLLECTIONLib.CollectionClass();
            // Pulls the current dialog settings in first so the stored defaults reflect them.
            this.Specifications.UpdateData(TextImportPInvoke.ActiveHandle, ref col);
            return (this.SaveXML());
        }

        public override string CreateMacro()
        {
            object col = new COLLECTIONLib.CollectionClass();
            // Updates the specifications before the base builds the macro text from them.
            this.Specifications.UpdateData(TextImportPInvoke.ActiveHandle, ref col);
            return (base.CreateMacro());
        }
        #endregion

    }
}
