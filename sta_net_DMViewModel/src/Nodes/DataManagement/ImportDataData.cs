/*
 * Node view model for importing text data through the free-format import dialog, wrapping
 * ImportDataSpec in a COM-visible class. OK first checks the delimiter state and then Validate
 * checks the file path. Each check calls a native dialog test and treats a result of 0 as failure,
 * throwing ValidateOnOKException. Saving defaults or creating a macro first pulls the dialog state
 * into the specifications through UpdateData. Copies are made by serializing and deserializing.
 */
#region Using directives

using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

#endregion

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Adds no members of its own; it gives ImportDataSpec a fixed COM identity.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a4e7-3d45-11d4-9ff4-00c04fa0d540")]
    public class ImportDataSpecifications : ImportDataSpec, IImportDataSpecifications
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a4e9-3d45-11d4-9ff4-00c04fa0d540")]
    public class ImportData : ViewModelMainBase, IImportData
    {
        #region ViewModelVariables

        public ImportDataSpecifications Specifications { get; set; }

        #endregion

        #region constructor

        public ImportData()
        {
            Specifications = new ImportDataSpecifications();
        }

        public ImportData(IModel model) : this()
        {
            this.WireCommands(model);
        }

        #endregion

        #region Methods

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Passes this view model rather than the model, unlike the HDFS export node.
            Specifications.WireCommands(this);
        }


        public override bool Validate()
        {
            // A 0 result means no usable path, and base.Validate runs only when the result is
            // non-zero.
            if (TextImportPInvoke.FreeImportDlgTestFilePath() == 0)
            {
                throw new ValidateOnOKException(STATISTICA.Solution.Resources.ViewModel.SelectValidImportPath);
            }
            return (base.Validate());
        }

        public override void OKButtonClicked(object val)
        {
            // The delimiter check comes before the path check, so when both are missing the user
            // sees the field-required error.
            if (TextImportPInvoke.FreeImportDlgTestDelim() == 0)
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
            return Serialization.DeserializeObject<ImportData>(SaveXML());
        }

        protected override String SaveXMLViewModel()
        {
            // Passes the macro-recording flag to the specifications before they are serialized.
            if (Specifications != null) Specifications.XMLSerializationFlag = XMLSerializationFlag;
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be an ImportData, and its Specifications reference is taken over as it is.
            Specifications = (obj as ImportData).Specifications;
        }

        #endregion

        #region IModel
        public override void LoadDefaultForNode(String xml)
        {
            ImportData defaults = Serialization.DeserializeObject<ImportData>(xml);
            this.Specifications = defaults.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            object col = new COLLECTIONLib.CollectionClass();
            // Refreshes the specifications from the open dialog so the saved XML matches what the
            // user set; the collection is not read afterwards.
            this.Specifications.UpdateData(TextImportPInvoke.ActiveHandle, ref col);
            return (this.SaveXML());
        }

         public override string CreateMacro()
        {
            object col = new COLLECTIONLib.CollectionClass();
            this.Specifications.UpdateData(TextImportPInvoke.ActiveHandle, ref col);
            return (base.CreateMacro());
        }
        #endregion

    }
}
