/*
 * Wraps HdfsExportDataSpec in a COM-visible node view model that checks and saves HDFS export
 * settings. OKButtonClicked first rejects a field delimiter that clashes with the current
 * culture's decimal separator. It then runs Validate, which throws ValidateOnOKException on the
 * first missing setting and otherwise defers to the base check. Copies and stored defaults go
 * through an XML round trip, and SaveXMLViewModel passes the serialization flag down to the
 * specifications before writing.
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
    /// Adds no members of its own; it gives the spec a fixed COM identity and the COM interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a507-3d45-11d4-9ff4-00c04fa0d540")]
    public class HdfsExportDataSpecifications : HdfsExportDataSpec, IHdfsExportDataSpecifications
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("c9e2a509-3d45-11d4-9ff4-00c04fa0d540")]
    public class HdfsExportData : ViewModelMainBase, IHdfsExportData
    {
        public HdfsExportDataSpecifications Specifications { get; set; }
        public HdfsExportData()
        {
            Specifications = new HdfsExportDataSpecifications();
        }

        public HdfsExportData(IModel model) : this()
        {
            this.WireCommands(model);
        }
        #region Methods

        public override bool Validate()
        {
            // A ServerID of 0 counts as no server chosen.
            if (Specifications.ServerID == 0 || String.IsNullOrEmpty(Specifications.HdfsExportPath))
            {
                throw new ValidateOnOKException(STATISTICA.Solution.Resources.ViewModel.SelectValidHdfsPath);
            }
            if(Specifications.ExportDataOther && String.IsNullOrEmpty(Specifications.ExportDataOtherText))
            {
                throw new ValidateOnOKException(STATISTICA.Solution.Resources.ViewModel.FieldSeparatorDelimiterCannotBeBlank);
            }
            if (Specifications.ExportCaseDelimiterOther && String.IsNullOrEmpty(Specifications.ExportCaseDelimiterOtherText))
            {
                throw new ValidateOnOKException(STATISTICA.Solution.Resources.ViewModel.CaseDelimterCannotBeBlank);
            }
            return (base.Validate());
        }


        //Validate capabilities of different data export options and fields
        public override void OKButtonClicked(object val)
        {
            string s = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Example: under a culture whose decimal separator is ",", choosing the comma
            // delimiter throws; so does Other set to "." while English formatting is on.
            if (((Specifications.ExportDataOther && Specifications.ExportDataOtherText == s) ||
                (Specifications.ExportDataComma && s == ",") ||
                (Specifications.ExportDataUseEnglishFormatting && Specifications.ExportDataOther && Specifications.ExportDataOtherText == "."))
                )
            {
                throw new ValidateOnOKException(AlreRen.DataMinerNodes.ViewModel.Support.Resource.ERROR_BADDECIMAL);
            }
            // Validate throws rather than returning false, so the base OK handling runs only after
            // every check has passed.
            if (Validate())
            {
                base.OKButtonClicked(val);
            }
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // The spec receives the model itself, so its browse command acts only if the model
            // implements IHdfsExportCommmands.
            Specifications.WireCommands(model);
        }

        protected override Object CreateCopyViewModel()
        {
            // Serializing and then reading the XML back gives a new object rather than a shared
            // reference.
            return Serialization.DeserializeObject<HdfsExportData>(SaveXML());
        }

        protected override String SaveXMLViewModel()
        {
            // Without this step the spec's getters would not know a macro is being recorded and
            // would write unquoted strings.
            if (Specifications != null) Specifications.XMLSerializationFlag = XMLSerializationFlag;
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be an HdfsExportData; this object takes over the same Specifications
            // reference instead of a clone.
            Specifications = (obj as HdfsExportData).Specifications;
        }

        #endregion

        #region IModel
        public override void LoadDefaultForNode(string xml)
        {
            HdfsExportData defaults = Serialization.DeserializeObject<HdfsExportData>(xml);
            // Only the specifications are taken from the defaults, and the rest of this node's
            // state stays as it is.
            this.Specifications = defaults.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            return (this.SaveXML());
        }
        #endregion
    }
}
