/*
 * Import-from-Excel node view model, exposed to COM. ImportXLS owns an ImportXLSSpecifications
 * object holding the file, worksheet and range settings, and it wires that object back to itself
 * so the specification's commands can reach the model. Before OK it checks the requested rows and
 * columns against the chosen worksheet's bounds and throws on failure. A1ToVar and VarToA1 convert
 * between column letters and numbers. Copying, saving and loading all go through XML
 * serialization, and the serialization flag is pushed into the specifications before saving so
 * macro-recording quoting applies to them too.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [Guid( IDs.IID_ImportXLSSpec )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComVisible( true )]
    public class ImportXLSSpecifications : ImportXLSSpec, IImportXLSSpecifications
    {
    }

    [Guid( IDs.CID_ImportXLS )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComVisible( true )]
    public class ImportXLS : ViewModelMainBase, IImportXLS
    {
        public ImportXLSSpecifications Specifications { get; set; }

        [XmlIgnore]
        public IModel Model
        {
            get { return ModelInterface; }
        }

        public ImportXLS()
        {
            // The XML deserializer uses this parameterless constructor; the default specifications
            // it creates are later replaced by deserialized or loaded ones.
            Specifications = new ImportXLSSpecifications();
        }

        public ImportXLS( IModel model ) : this()
        {
            WireCommands( model );
        }

        public override void WireCommands( IModel model )
        {
            base.WireCommands( model );
            // Passing this as the specification's parameters object lets its commands cast back to
            // ImportXLS and reach Model.
            Specifications.WireCommands( this );
        }

        /// <summary>
        /// Reports a bad setting by throwing ValidateOnOKException with a resource message rather
        /// than by returning false.
        /// </summary>
        public override bool Validate()
        {
            if( Specifications.ImportXLSPathName == null || Specifications.ImportXLSPathName.Length <= 0 )
                throw new ValidateOnOKException( Resource.ERROR_EXCELBADFILE );

            // iCurWS is one-based, so each per-worksheet array below is indexed with iCurWS - 1,
            // i.e. the selected worksheet index itself.
            int iCurWS = Specifications.ImportXLSWorksheetsIndex + 1;
            int m_iBegRow, m_iEndRow;
            // -1 marks a bound left empty; any bound still -1 fails the range check below.
            m_iBegRow = m_iEndRow = -1;
            var HeadersAsVarNames = Specifications.ImportXLSVariableNameFromFirstRow;

            if( Specifications.ImportXLSBegRow.Length > 0 )
                m_iBegRow = Convert.ToInt32( Specifications.ImportXLSBegRow );
            if( Specifications.ImportXLSEndRow.Length > 0 )
                m_iEndRow = Convert.ToInt32( Specifications.ImportXLSEndRow );
            // With headers as variable names the data starts one row lower. For example, rows "1"
            // to "10" become 2 to 10, while rows "1" to "1" become 2 to 1 and fail as reversed.
            if( HeadersAsVarNames )
                m_iBegRow += 1;

            int m_iBegCol, m_iEndCol;
            m_iBegCol = m_iEndCol = -1;
            var CasenamesAreInOutput = Specifications.ImportXLSCaseNameFromFirstColumn;
            if( Specifications.ImportXLSBegCol.Length > 0 )
                m_iBegCol = A1ToVar( Specifications.ImportXLSBegCol );
            if( Specifications.ImportXLSEndCol.Length > 0 )
                m_iEndCol = A1ToVar( Specifications.ImportXLSEndCol );
            // With case names in the first column the data starts one column to the right, e.g.
            // "A" gives 1, which becomes 2.
            if( CasenamesAreInOutput )
                m_iBegCol++;

            int m_iCurWSBegRow, m_iCurWSEndRow, m_iCurWSBegCol, m_iCurWSEndCol;
            // The worksheet's own used range, stored per sheet; the requested range must lie
            // inside it.
            m_iCurWSBegRow = Specifications.ImportXLSWorksheetsBegRow[iCurWS - 1];
            m_iCurWSEndRow = Specifications.ImportXLSWorksheetsEndRow[iCurWS - 1];
            m_iCurWSBegCol = A1ToVar( Specifications.ImportXLSWorksheetsBegCol[iCurWS - 1] );
            m_iCurWSEndCol = A1ToVar( Specifications.ImportXLSWorksheetsEndCol[iCurWS - 1] );

            // Rejects a range with a missing bound, one that reaches outside the sheet, or one
            // with begin after end.
            if( m_iBegRow == -1 || m_iEndRow == -1 || m_iBegCol == -1 || m_iEndCol == -1 ||
                m_iBegRow < m_iCurWSBegRow || m_iEndRow > m_iCurWSEndRow || m_iBegCol < m_iCurWSBegCol ||
                m_iEndCol > m_iCurWSEndCol || m_iBegRow > m_iEndRow || m_iBegCol > m_iEndCol )
            {
                var a = Specifications.ImportXLSWorksheetsBegRow[iCurWS - 1].ToString();
                var b = Specifications.ImportXLSWorksheetsEndRow[iCurWS - 1].ToString();
                var c = Specifications.ImportXLSWorksheetsBegCol[iCurWS - 1];
                var d = Specifications.ImportXLSWorksheetsEndCol[iCurWS - 1];

                // The message receives the sheet's begin and end column first, then its begin and
                // end row.
                throw new ValidateOnOKException( String.Format( Resource.ERROR_EXCELBADRANGE, c, d, a, b ) );
            }

            return base.Validate();
        }

        /// <summary>
        /// Reads letters as base 26 with digits A=1 to Z=26 and no zero: "A" is 1, "Z" is 26, "AA"
        /// is 26*1+1=27 and "AB" is 28. Expects uppercase letters; an empty string gives 0.
        /// </summary>
        public int A1ToVar( String strCol )
        {
            int iRet, i, len;

            iRet = 0;

            for( i = 0, len = strCol.Length; i < len; i++ )
            {
                var ch = strCol[i];
                iRet = iRet * 26 + ( ch - 'A' + 1 );
            }

            return iRet;
        }

        /// <summary>
        /// Takes a zero-based column number, unlike A1ToVar which returns one-based. Tracing 0
        /// gives "A", 25 gives "Z", and 26 gives "A" then 26/26=1, minus 1 is 0, which prepends
        /// "A", giving "AA".
        /// </summary>
        public string VarToA1( int iVar )
        {
            String sRes = "";

            const int cAZ = 'Z' - 'A' + 1;

            do
            {
                var sTemp = sRes;
                Object o1 = (char)( 'A' + ( ( iVar ) % cAZ ) );
                sRes = o1 + sTemp;
                iVar /= cAZ;
                if( iVar == 0 )
                    break;
                // Subtracting one makes up for the missing zero digit, so every position after the
                // last one counts from A again.
                iVar--;
            }
            while( true );

            return sRes;
        }

        protected override object CreateCopyViewModel()
        {
            // A copy is made by a full round trip through XML, so it shares no objects with the
            // original.
            return AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<ImportXLS>( SaveXML() );
        }

        protected override string SaveXMLViewModel()
        {
            // The flag is copied down first because the specification's getters quote strings
            // based on its own flag.
            if( Specifications != null ) Specifications.XMLSerializationFlag = XMLSerializationFlag;

            return AlreRen.DataMinerNodes.ViewModel.Serialization.SerializeObject( this );
        }

        /// <summary>
        /// Takes the other object's specifications instance by reference rather than copying it,
        /// and does not rewire it here.
        /// </summary>
        protected override void LoadThisObject( Object obj )
        {
            //
            // Call base class logic first
            //
            base.LoadThisObject( obj );

            //
            // Now call our logic
            //
            Specifications = ( obj as ImportXLS ).Specifications;
        }

        /// <summary>
        /// Only Specifications is taken from the XML; state held by the base class is left as it
        /// is.
        /// </summary>
        public override void LoadDefaultForNode( string xml )
        {
            //
            // This is the view model class of the category node
            //
            var obj = AlreRen.DataMinerNodes.ViewModel.Serialization.DeserializeObject<ImportXLS>( xml );

            //
            // Load from our view model object. Call an overloaded version
            //
            Specifications = obj.Specifications;
        }

        /// <summary>
        /// The XML of this object is returned as it stands, with no extra wrapper.
        /// </summary>
        public override string SaveDefaultForNode()
        {
            //
            // Needed so that we get the correct data from the dll node. Don't save
            // a wrapper like we would normally do. This is already a wrapper
            //
            return SaveXML();
        }
    }
}
