/*
 * View model, exposed to COM, of a node that reads enterprise data inside a database. It owns an
 * InDBEnterpriseDataConfigurationSpecifications object and wires it back to itself. It also offers
 * the database types allowed by the running application, read from a comma-separated list of type
 * names in an application option and parsed into enum values. Copying, saving and loading follow
 * the same XML round-trip pattern as the other node view models, with the serialization flag
 * pushed into the specifications before saving.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using STATISTICA;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [Guid( IDs.IID_InDBEnterpriseDataConfigurationSpec )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComVisible( true )]
    public class InDBEnterpriseDataConfigurationSpecifications : InDBEnterpriseDataConfigurationSpec, IInDBEnterpriseDataConfigurationSpecifications
    {
    }

    [Guid( IDs.CID_InDBEnterpriseDataConfiguration )]
    [ClassInterface( ClassInterfaceType.None )]
    [ComVisible( true )]
    public class InDBEnterpriseDataConfiguration : ViewModelMainBase, IInDBEnterpriseDataConfiguration
    {
        public InDBEnterpriseDataConfigurationSpecifications Specifications { get; set; }

        /// <summary>
        /// Puts scAutoDetermine ahead of the allowed types, so an option listing two names gives a
        /// three-element array. If anything fails, such as getting the application or parsing a
        /// name, it falls back to every DBType value.
        /// </summary>
        [XmlIgnore]
        public System.Array DatabaseTypeList
        {
            get
            {
                try
                {
                    var temp = GetAllowedDBTypes( null );
                    var tempList = new DBType[temp.Length + 1];
                    tempList [0] = DBType.scAutoDetermine;
                    for( var i = 0; i < temp.Length; i++ )
                        tempList[i + 1] = temp[i];
                    return tempList;
                }
                catch( Exception )
                {
                    return Enum.GetValues( typeof( DBType ) );
                }
            }
        }

        /// <summary>
        /// When no application is passed it fetches the running one. Splitting with
        /// RemoveEmptyEntries drops blanks, so a list with a doubled or trailing comma still yields
        /// only real names. Enum.Parse throws on a name the enum lacks, and that exception reaches
        /// the caller.
        /// </summary>
        public DBType[] GetAllowedDBTypes( _Application app )
        {
            // get list of supported database drivers from app
            if( app == null )
            {
                Object _o = null;
                EnterpriseSupport.GetApplicationForDotNet( ref _o );
                app = (_Application)_o;
            }

            // getting allowed drivers from app
            var DBTypesStr = app.Option[0x0DB06].ToString().Split( ",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
            var DBTypes = new DBType[DBTypesStr.Length];
            for( var i = 0; i < DBTypesStr.Length; i++ )
                DBTypes[i] = (DBType)Enum.Parse( typeof( DBType ), DBTypesStr[i] );

            return DBTypes;
        }

        /// <summary>
        /// Parses the same option list into the STATISTICA DatabaseType enum; there is no fallback
        /// here, so parse failures propagate to the caller.
        /// </summary>
        public global::STATISTICA.DatabaseType[] GetAllowedDatabaseTypes( _Application app )
        {
            // get list of supported database drivers from app
            if( app == null )
            {
                Object _o = null;
                EnterpriseSupport.GetApplicationForDotNet( ref _o );
                app = (_Application)_o;
            }

            // getting allowed drivers from app
            var DatabaseTypesStr = app.Option[ 0x0DB06 ].ToString().Split( ",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries );
            var DatabaseTypes = new global::STATISTICA.DatabaseType[DatabaseTypesStr.Length];
            for( var i = 0; i < DatabaseTypesStr.Length; i++ )
                DatabaseTypes[i] = (global::STATISTICA.DatabaseType)Enum.Parse( typeof( global::STATISTICA.DatabaseType ), DatabaseTypesStr[i] );

            return DatabaseTypes;
        }

        public InDBEnterpriseDataConfiguration()
        {
            // Default specifications for the deserializer's parameterless construction, replaced
            // on load.
            Specifications = new InDBEnterpriseDataConfigurationSpecifications();
        }

        public InDBEnterpriseDataConfiguration( IModel model )
            : this()
        {
            WireCommands( model );
        }

        public override void WireCommands( IModel model )
        {
            base.WireCommands( model );
            // Makes this object the specification's parameters object so its Model lookup can find
            // the model interface.
            Specifications.WireCommands( this );
        }

        #region State

        protected override object CreateCopyViewModel()
        {
            // Copies by serializing to XML and reading back, giving an independent instance.
            return Serialization.DeserializeObject<InDBEnterpriseDataConfiguration>( SaveXML() );
        }

        protected override string SaveXMLViewModel()
        {
            // The specification's path getter quotes its value depending on its own flag, so the
            // flag must be set before serializing.
            if( Specifications != null )
                Specifications.XMLSerializationFlag = XMLSerializationFlag;

            return Serialization.SerializeObject( this );
        }

        /// <summary>
        /// Adopts the other object's specifications instance by reference after the base class
        /// state is loaded.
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
            Specifications = ( obj as InDBEnterpriseDataConfiguration ).Specifications;
        }

        #endregion State

        /// <summary>
        /// Only the specifications are replaced from the given XML.
        /// </summary>
        public override void LoadDefaultForNode( string xml )
        {
            //
            // This is the view model class of the category node
            //
            var obj = Serialization.DeserializeObject<InDBEnterpriseDataConfiguration>( xml );

            //
            // Load from our view model object. Call an overloaded version
            //
            Specifications = obj.Specifications;
        }

        /// <summary>
        /// Returns this object's XML directly, since it is already the wrapper the node expects.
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
