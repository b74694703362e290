/*
 * Holds the settings for an export-data node as a COM-visible view model. ExportData owns an
 * ExportDataSpecifications object and wires it to itself after the base wiring. Before OK goes
 * through, it checks the decimal-separator choice and, when exporting to the enterprise store,
 * checks that the target folder exists. It copies, saves and restores itself by round-tripping
 * through XML serialization.
 */
using System;
using System.ComponentModel.Design;
using System.Globalization;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.InteropServices;

using AlreRen.DataMinerNodes.ViewModel.Support;

using TalreRix;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
#region class ExportDataSpecifications

    [ComVisible(true), Guid("c9e2a2e5-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ExportDataSpecifications : ExportDataSpec, IExportDataSpecifications
    {
    }
#endregion

#region class ExportData

    [ComVisible(true), Guid("c9e2a2e7-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ExportData : ViewModelMainBase, IExportData
    {
        public ExportDataSpecifications Specifications { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public IModel Model { get { return ModelInterface; } }

        public ExportData()
        {
            Specifications = new ExportDataSpecifications(); 
       }

        /// <summary>
        /// Runs the parameterless constructor first, so Specifications exists before WireCommands
        /// passes this object to it.
        /// </summary>
        public ExportData(IModel model) : this() 
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        public override bool Validate()
        {
            // The check runs only when enterprise export is on and the path is non-empty. Any
            // failure while refreshing the object manager or locating the folder, including the
            // deliberate throw below, is turned into one ValidateOnOKException that names the
            // path.
            if ( (!string.IsNullOrEmpty(Specifications.ExportDataPathName) && Specifications.ExportSTAEnterprise))
            {
                ObjectManager objMgr = EnterpriseSupport.ObjectManager;
                try
                {
                    objMgr.Refresh();
                    EnterpriseSupport.EnterprisePath thePath = new EnterpriseSupport.EnterprisePath(Specifications.ExportDataPathName);
                    if (!thePath.FolderPathExists(objMgr))
                    {
                        throw new SystemException();                    
                    }
                }
                catch
                {
                    throw new ValidateOnOKException(string.Format((string)Resource.ERROR_ENTERPRISE_PATH_DOES_NOT_EXIST, Specifications.ExportDataPathName));
                }
            }
            return true;
        }

        public override void OKButtonClicked(dynamic val)
        {
            // Rejects a custom separator equal to the decimal separator in effect: the current
            // culture's one when English formatting is off, or '.' when it is on. For example,
            // under a culture using ',' with English formatting off, choosing ',' as the other
            // separator throws before Validate runs.
            string theString = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // per case #81889, check for other decimal separator issues
            if ( ! Specifications.ExportDataUseEnglishFormatting && Specifications.ExportDataOther && Specifications.ExportDataOtherText == theString ||
                   Specifications.ExportDataUseEnglishFormatting && Specifications.ExportDataOther && Specifications.ExportDataOtherText == "." )
            {
                throw new ValidateOnOKException(Resource.ERROR_BADDECIMAL);
            }
            if (this.Validate())
            {
                base.OKButtonClicked((object)val);
            }
        }

        protected override dynamic CreateCopyViewModel()
        {
            // Builds a fresh instance from this object's own XML, so the copy carries only state
            // that serialization writes.
            return Serialization.DeserializeObject<ExportData>( SaveXML() );
        }
        protected override string SaveXMLViewModel()
        {
            if (Specifications != null)
            {
                // Gives the settings object this node's serialization flag before writing, so both
                // parts are serialized under the same flags.
                Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
            }
            return Serialization.SerializeObject<ExportData>(this);
        }
        protected override void LoadThisObject(dynamic obj)
        {
            base.LoadThisObject((object)obj);
            // Takes the source's settings object itself rather than a copy; obj must be an
            // ExportData, or the cast yields null and the member access throws.
            Specifications = (obj as ExportData).Specifications;
        }
        public override void LoadDefaultForNode(string xml)
        {
            // Only the settings are taken from the stored defaults; all other state in the XML is
            // discarded.
            ExportData pExportData = Serialization.DeserializeObject<ExportData>(xml);
            this.Specifications = pExportData.Specifications;
        }

        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }

    }
#endregion
}
