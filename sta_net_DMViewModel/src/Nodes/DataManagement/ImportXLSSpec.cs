using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Bindable settings for importing a worksheet range from an Excel file. Many setters call back
    /// into the model to reload sheet data, so assignment order matters during setup.
    /// </summary>
    public class ImportXLSSpec : ViewModelBase
    {
        #region Filename

        private string m_strImportXLSFileName = Resource.ID_GENERIC_NONE;

        public string ImportXLSFileName
        {
            get { return m_strImportXLSFileName; }

            set
            {
                m_strImportXLSFileName = value;
                OnPropertyChanged( "ImportXLSFileName" );
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the path as a variable, but does not when only the file name is given.
        /// Therefore users expecting to see a proper code get a compiler error. Disable serialization of the filename
        /// to avoid this. Anyway, the path is already serialized through serialization of the full path.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSFileName()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        /// <summary>
        /// OpenFiledialog returns NULL when file dialog is canceled. Store this bool to keep serializing the filename,
        /// when an empty string is specified by the user in the UI.
        /// </summary>
        public bool IsImportXLSPathName
        {
            get { return ImportXLSPathName != null; }
            set { }
        }

        /// <summary>
        /// MacroRecording tries to serialize the path as a variable, but does not when only the file name is given.
        /// Therefore users expecting to see a proper code get a compiler error. Disable serialization of the filename
        /// to avoid this. Anyway, the path is already serialized through serialization of the full path.
        /// </summary>
        public virtual bool ShouldSerializeIsImportXLSPathName()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private string m_strImportXLSPathName;

        public string ImportXLSPathName
        {
            get
            {
                // In macro mode the getter returns the path in quotes; code that reads this
                // property then sees the quotes as part of the value.
                if( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                    return String.Format( "\"{0}\"", m_strImportXLSPathName );

                return m_strImportXLSPathName;
            }

            set
            {
                m_strImportXLSPathName = value;
                OnPropertyChanged( "IsImportXLSPathName" );
                OnPropertyChanged( "ImportXLSFileName" );
                OnPropertyChanged( "ImportXLSPathName" );
                // A new file changes the sheets and ranges, so every dependent binding is
                // refreshed.
                OnPropertyChanged( "ImportXLSWorksheetsIndex" );
                OnPropertyChanged( "ImportXLSWorksheets" );
                OnPropertyChanged( "ImportXLSBegCol" );
                OnPropertyChanged( "ImportXLSEndCol" );
                OnPropertyChanged( "ImportXLSBegRow" );
                OnPropertyChanged( "ImportXLSEndRow" );
            }
        }

        #endregion Filename

        #region Controls

        #region Worksheets

        private int m_ImportXLSWorksheetsIndex = -1;

        public int ImportXLSWorksheetsIndex
        {
            get { return m_ImportXLSWorksheetsIndex; }

            // The stored index always changes, but the range fields are copied from the per-sheet
            // arrays only when the index is inside the array; -1 or an out-of-range value leaves
            // them unchanged.
            set
            {
                m_ImportXLSWorksheetsIndex = value;

                // Bounds come from ImportXLSWorksheetsBegCol alone; the other three per-sheet
                // arrays are assumed to be at least as long.
                var upperBound = ImportXLSWorksheetsBegCol.GetUpperBound( 0 );
                var lowerBound = ImportXLSWorksheetsBegCol.GetLowerBound( 0 );
                // Array is o based, therefore we need to add 1
                var nSize = upperBound - lowerBound + 1;

                if( value != -1 && value < nSize )
                {
                    // Each of these assignments also triggers a sheet reload through its own
                    // setter, so choosing a sheet causes several reloads.
                    ImportXLSBegCol = ImportXLSWorksheetsBegCol[ImportXLSWorksheetsIndex];
                    ImportXLSEndCol = ImportXLSWorksheetsEndCol[ImportXLSWorksheetsIndex];
                    ImportXLSBegRow = ImportXLSWorksheetsBegRow[ImportXLSWorksheetsIndex].ToString();
                    ImportXLSEndRow = ImportXLSWorksheetsEndRow[ImportXLSWorksheetsIndex].ToString();
                    OnPropertyChanged( "ImportXLSWorksheetsIndex" );
                    _SelectXLSFileSheets( this );
                    OnPropertyChanged( "ImportXLSVarNameIndex" );
                }
            }
        }

        #endregion Worksheets

        #region Variable Ranges

        /// <summary>
        /// Range defaults cover a single cell, A1.
        /// </summary>
        private string m_strImportXLSBegCol = "A";

        public string ImportXLSBegCol
        {
            get
            {
                if( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                    return String.Format( "\"{0}\"", m_strImportXLSBegCol );

                return m_strImportXLSBegCol;
            }

            set
            {
                m_strImportXLSBegCol = value;
                OnPropertyChanged( "ImportXLSBegCol" );
                // Every range edit asks the model to re-read the sheet so the variable name list
                // follows the new range.
                _SelectXLSFileSheets( this );
                OnPropertyChanged( "ImportXLSVarNameIndex" );
            }
        }

        private string m_strImportXLSEndCol = "A";

        public string ImportXLSEndCol
        {
            get
            {
                if( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                    return String.Format( "\"{0}\"", m_strImportXLSEndCol );

                return m_strImportXLSEndCol;
            }

            set
            {
                m_strImportXLSEndCol = value;
                OnPropertyChanged( "ImportXLSEndCol" );
                _SelectXLSFileSheets( this );
                OnPropertyChanged( "ImportXLSVarNameIndex" );
            }
        }

        private string m_strImportXLSBegRow = "1";

        public string ImportXLSBegRow
        {
            get
            {
                if( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                    return String.Format( "\"{0}\"", m_strImportXLSBegRow );

                return m_strImportXLSBegRow;
            }

            set
            {
                m_strImportXLSBegRow = value;
                OnPropertyChanged( "ImportXLSBegRow" );
                _SelectXLSFileSheets( this );
                OnPropertyChanged( "ImportXLSVarNameIndex" );
            }
        }

        private string m_strImportXLSEndRow = "1";

        public string ImportXLSEndRow
        {
            get
            {
                if( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                    return String.Format( "\"{0}\"", m_strImportXLSEndRow );

                return m_strImportXLSEndRow;
            }

            set
            {
                m_strImportXLSEndRow = value;
                OnPropertyChanged( "ImportXLSEndRow" );
                _SelectXLSFileSheets( this );
                OnPropertyChanged( "ImportXLSVarNameIndex" );
            }
        }

        #endregion Variable Ranges

        #region Multiple Worksheets

        /// <summary>
        /// The five per-sheet arrays run in parallel and are indexed by ImportXLSWorksheetsIndex.
        /// </summary>
        private string[] m_ImportXLSWorksheets = new[] { "Sheet 1" };

        public string[] ImportXLSWorksheets
        {
            get { return m_ImportXLSWorksheets; }

            set
            {
                m_ImportXLSWorksheets = value;
                OnPropertyChanged( "ImportXLSWorksheets" );
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the worksheets as array of variables, but does
        /// not serialize the vars. Disable serialization in this case of the array to avoid
        /// the resulting compiler error in the related macro
        /// </summary>
        public virtual bool ShouldSerializeImportXLSWorksheets()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private string[] m_ImportXLSWorksheetsBegCol = new string[] { "A" };

        public string[] ImportXLSWorksheetsBegCol
        {
            get { return m_ImportXLSWorksheetsBegCol; }

            set
            {
                m_ImportXLSWorksheetsBegCol = value;
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the worksheets as array of variables, but does
        /// not serialize the vars. Disable serialization in this case of the array to avoid
        /// the resulting compiler error in the related macro
        /// </summary>
        public virtual bool ShouldSerializeImportXLSWorksheetsBegCol()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private string[] m_ImportXLSWorksheetsEndCol = new string[] { "A" };

        public string[] ImportXLSWorksheetsEndCol
        {
            get { return m_ImportXLSWorksheetsEndCol; }

            set
            {
                m_ImportXLSWorksheetsEndCol = value;
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the worksheets as array of variables, but does
        /// not serialize the vars. Disable serialization in this case of the array to avoid
        /// the resulting compiler error in the related macro
        /// </summary>
        public virtual bool ShouldSerializeImportXLSWorksheetsEndCol()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private int[] m_ImportXLSWorksheetsBegRow = new int[] { 1 };

        public int[] ImportXLSWorksheetsBegRow
        {
            get { return m_ImportXLSWorksheetsBegRow; }

            set
            {
                m_ImportXLSWorksheetsBegRow = value;
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the worksheets as array of variables, but does
        /// not serialize the vars. Disable serialization in this case of the array to avoid
        /// the resulting compiler error in the related macro
        /// </summary>
        public virtual bool ShouldSerializeImportXLSWorksheetsBegRow()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private int[] m_ImportXLSWorksheetsEndRow = new int[] { 1 };

        public int[] ImportXLSWorksheetsEndRow
        {
            get { return m_ImportXLSWorksheetsEndRow; }

            set
            {
                m_ImportXLSWorksheetsEndRow = value;
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the worksheets as array of variables, but does
        /// not serialize the vars. Disable serialization in this case of the array to avoid
        /// the resulting compiler error in the related macro.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSWorksheetsEndRow()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        #endregion Multiple Worksheets

        #endregion Controls

        #region Variables

        #region Names

        /// <summary>
        /// Public field so the control can be told when variable collection has finished.
        /// </summary>
        public bool m_bGetSheets; // Make public so we can send message to control

        // when variables have been collected

        private System.ComponentModel.BindingList<string> m_ImportXLSVarName = new System.ComponentModel.BindingList<string>();

        public System.ComponentModel.BindingList<string> ImportXLSWorksheetVarName
        {
            get { return m_ImportXLSVarName; }

            set
            {
                m_ImportXLSVarName = value;
                OnPropertyChanged( "ImportXLSWorksheetVarName" );
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the collection of variable names as array, but does
        /// not serialize the vars. Disable serialization in this case of the array to avoid
        /// the resulting compiler error in the related macro.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSWorksheetVarName()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        /// <summary>
        /// Datagrid collection
        /// </summary>
        private bool[] m_ImportXLSVarIsText = new bool[1];

        public bool[] ImportXLSWorksheetVarIsText
        {
            get { return m_ImportXLSVarIsText; }

            set
            {
                m_ImportXLSVarIsText = value;
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the collection of variable names as array, but does
        /// not serialize the vars. Disable serialization in this case of the array to avoid
        /// the resulting compiler error in the related macro.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSWorksheetVarIsText()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        #endregion Names

        #region Specification

        private int m_ImportXLSVarNameIndex = 0;

        public int ImportXLSVarNameIndex
        {
            get { return m_ImportXLSVarNameIndex; }

            // As with the sheet index, the value is stored even when it is out of range, and the
            // per-variable fields are refreshed only for a valid index.
            set
            {
                m_ImportXLSVarNameIndex = value;

                var count = m_ImportXLSVarName.Count();

                if( value != -1 && value < count )
                {
                    ImportXLSVarName = ImportXLSWorksheetVarName[m_ImportXLSVarNameIndex];
                    ImportXLSVarIsText = ImportXLSWorksheetVarIsText[m_ImportXLSVarNameIndex];
                    ImportXLSVarIsNumeric = !ImportXLSWorksheetVarIsText[m_ImportXLSVarNameIndex];
                    OnPropertyChanged( "ImportXLSVarNameIndex" );
                }
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the index as a variable rather than as an integer.
        /// Disable to avoid the compiler error
        /// </summary>
        public virtual bool ShouldSerializeImportXLSVarNameIndex()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private string m_sImportXLSVarName;

        /// <summary>
        /// Variable name currently being displayed - not same as list in variable names
        /// </summary>
        public string ImportXLSVarName
        {
            get { return m_sImportXLSVarName; }

            set
            {
                // Null, empty or unchanged names are ignored, but the change notification is still
                // raised.
                if( value != null && value.Length > 0 && m_sImportXLSVarName != value )
                {
                    m_sImportXLSVarName = value;

                    // The list is only indexed when ImportXLSVarNameIndex lies within its bounds.
                    if( ImportXLSVarNameIndex >= 0 && ImportXLSVarNameIndex < ImportXLSWorksheetVarName.Count
                        && ImportXLSWorksheetVarName[ImportXLSVarNameIndex] != m_sImportXLSVarName )
                    {
                        var index = this.ImportXLSVarNameIndex;

                        ImportXLSWorksheetVarName[ImportXLSVarNameIndex] = m_sImportXLSVarName;
                        // Force validation of control
                        ImportXLSVarNameIndex = index;
                    }
                }

                OnPropertyChanged( "ImportXLSVarName" );
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the name as a variable rather than as an string.
        /// Disable to avoid the compiler error.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSVarName()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private bool m_bImportXLSVarIsText = false;

        public bool ImportXLSVarIsText
        {
            get { return m_bImportXLSVarIsText; }

            // Text and numeric are kept mutually exclusive: setting one to true clears the other
            // and updates the per-variable array. Setting either to false touches only its own
            // flag, so both can end up false.
            set
            {
                //
                // Only operate on raw values
                //
                if( value && m_ImportXLSVarNameIndex != -1 )
                {
                    ImportXLSWorksheetVarIsText[m_ImportXLSVarNameIndex] = true; // Also update array
                    ImportXLSVarIsNumeric = false;
                }

                m_bImportXLSVarIsText = value;
                OnPropertyChanged( "ImportXLSVarIsText" );
                OnPropertyChanged( "ImportXLSVarIsNumeric" );
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the value as a variable rather than as an bool.
        /// Disable to avoid the compiler error.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSVarIsText()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private bool m_bImportXLSVarIsNumeric = true;

        public bool ImportXLSVarIsNumeric
        {
            get { return m_bImportXLSVarIsNumeric; }

            set
            {
                //
                // Only operate on raw values
                //
                if( value && m_ImportXLSVarNameIndex != -1 )
                {
                    ImportXLSWorksheetVarIsText[m_ImportXLSVarNameIndex] = false; // Also update array
                    // Clearing the text flag here runs the text setter with false, which does not
                    // recurse back into this setter.
                    ImportXLSVarIsText = false;
                }

                m_bImportXLSVarIsNumeric = value;
                OnPropertyChanged( "ImportXLSVarIsText" );
                OnPropertyChanged( "ImportXLSVarIsNumeric" );
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the value as a variable rather than as an bool.
        /// Disable to avoid the compiler error.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSVarIsNumeric()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private bool m_bImportXLSVariableNameFromFirstRow = true;

        public bool ImportXLSVariableNameFromFirstRow
        {
            get { return m_bImportXLSVariableNameFromFirstRow; }

            set
            {
                m_bImportXLSVariableNameFromFirstRow = value;
                _SelectXLSFileSheets( this );
                OnPropertyChanged( "ImportXLSVarNameIndex" );
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the value as a variable rather than as an bool.
        /// Disable to avoid the compiler error.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSVariableNameFromFirstRow()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private bool m_bImportXLSCaseNameFromFirstColumn = false;

        public bool ImportXLSCaseNameFromFirstColumn
        {
            get { return m_bImportXLSCaseNameFromFirstColumn; }

            set
            {
                m_bImportXLSCaseNameFromFirstColumn = value;
                _SelectXLSFileSheets( this );
                OnPropertyChanged( "ImportXLSVarNameIndex" );
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the value as a variable rather than as an bool.
        /// Disable to avoid the compiler error.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSCaseNameFromFirstColumn()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private bool m_bImportXLSDontCreateTextLabels = false;

        public bool ImportXLSDontCreateTextLabels
        {
            get { return m_bImportXLSDontCreateTextLabels; }

            set
            {
                m_bImportXLSDontCreateTextLabels = value;
            }
        }

        /// <summary>
        /// MacroRecording tries to serialize the value as a variable rather than as an bool.
        /// Disable to avoid the compiler error.
        /// </summary>
        public virtual bool ShouldSerializeImportXLSDontCreateTextLabels()
        {
            return !IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro );
        }

        private bool m_bImportXLSCalculateRange = false;

        public bool ImportXLSCalculateRange
        {
            get { return m_bImportXLSCalculateRange; }

            set
            {
                m_bImportXLSCalculateRange = value;
                OnPropertyChanged( "ImportXLSCalculateRange" );
            }
        }

        #endregion Specification

        #endregion Variables

        #region Functions

        #region Commands

        /// <summary>
        /// Stores the owning ImportXLS and creates the commands; the range setters do nothing in
        /// the model until this has run.
        /// </summary>
        public void WireCommands( Object pMainParametersObject )
        {
            ParametersObject = pMainParametersObject;

            SelectXLSFile = new RelayCommand( _SelectXLSFile );
            SelectXLSFileSheets = new RelayCommand( _SelectXLSFileSheets );
        }

        #region IImportXLSFile

        [XmlIgnore]
        public RelayCommand SelectXLSFile { get; private set; }

        public void _SelectXLSFile( Object val )
        {
            // Assumes ParametersObject is an ImportXLS; any other non-null value causes a null
            // dereference.
            var node = ( ParametersObject as ImportXLS ).Model as IXLSExportCommmands;
            if( node != null )
                node.ExecuteFileBrowse( val, ParametersObject );
        }

        #endregion IImportXLSFile

        #region IImportXLSFileSheets

        private IXLSExportCommmands XLSExportCommands { get; set; }

        [XmlIgnore]
        public RelayCommand SelectXLSFileSheets { get; private set; }

        public void _SelectXLSFileSheets( Object val )
        {
            // Guards the reloads triggered by setters while the object is being deserialized,
            // before commands are wired.
            if( ParametersObject == null ) return;

            var node = ( ParametersObject as ImportXLS ).Model as IXLSExportCommmands;
            if( node != null )
                node.ExecuteFileSheets( val, ParametersObject );
        }

        #endregion IImportXLSFileSheets

        #endregion Commands

        #endregion Functions
    }
}
