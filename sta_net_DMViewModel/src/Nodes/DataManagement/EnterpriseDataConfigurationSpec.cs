/*
 * Holds the settings of an enterprise data source chosen by path, and works out lazily whether
 * that path names a data configuration, a spreadsheet or neither by asking the application's
 * object manager. Setting the path clears the cached classification and raises change
 * notifications for the type properties, so bound views re-read them and trigger a fresh lookup.
 * The select command reaches the model through the main view model passed to WireCommands.
 * WireCommands must run first, or SelectObjectCommand stays null and SelectObject does nothing.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using TalreRix;
using System;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class EnterpriseDataConfigurationSpec : ViewModelBase
    {
        #region Pathname

        private string m_path;

        public string DataConfigurationPath
        {
            get
            {
                // While the macro-recording flag is set, the path comes back wrapped in double
                // quotes so it is emitted as a string literal, e.g. C:\d\x.sdm becomes
                // "C:\d\x.sdm".
                if( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                    return String.Format( "\"{0}\"", m_path );

                return m_path;
            }

            set
            {
                m_path = value;
                // Resetting the cache to Unknown makes EnterpriseObjectType classify the new path
                // on its next read instead of returning the result for the old one.
                m_objType = EnterpriseObjectTypeEnum.Unknown;
                OnPropertyChanged( "EnterpriseObjectType" );
                OnPropertyChanged( "IsDataConfig" );
                OnPropertyChanged( "DataConfigurationPath" );
            }
        }

        #endregion Pathname

        public EnterpriseDataConfigurationSpec()
        {
            RequeryOnRun = false;
            ShowDefiningDataDialog = false;
            ShowSQLCriteriaDialog = false;
            ShowOLEDBParametersDialog = false;
            ShowSubstitutionBasedParametersDialog = false;
            m_objType = EnterpriseObjectTypeEnum.Unknown;
        }

        public bool RequeryOnRun { get; set; }

        public bool ShowDefiningDataDialog { get; set; }

        public bool ShowSQLCriteriaDialog { get; set; }

        public bool ShowOLEDBParametersDialog { get; set; }

        public bool ShowSubstitutionBasedParametersDialog { get; set; }

        public enum EnterpriseObjectTypeEnum
        {
            Unknown = 0,
            DataConfiguration,
            Spreadsheet
        }

        /// <summary>
        /// Cached result; Unknown means both "not yet looked up" and "lookup found nothing", so a
        /// path that resolves to nothing is looked up again on every read.
        /// </summary>
        private EnterpriseObjectTypeEnum m_objType;

        [XmlIgnore]
        public EnterpriseObjectTypeEnum EnterpriseObjectType
        {
            get
            {
                // Classification happens only on first read after construction or a path change,
                // because the lookup connects to the application.
                if( m_objType == EnterpriseObjectTypeEnum.Unknown )
                    m_objType = DetermineObjectType( this.DataConfigurationPath );

                return m_objType;
            }
        }

        [XmlIgnore]
        public bool IsDataConfig
        {
            get { return EnterpriseObjectType == EnterpriseObjectTypeEnum.DataConfiguration; }
        }

        /// <summary>
        /// Tries the path as a profile first and then as a binary document, returning on the first
        /// match. Each lookup's exception is swallowed so that a missing entry just falls through
        /// to the next test. A null or empty path returns Unknown without contacting the
        /// application.
        /// </summary>
        private EnterpriseObjectTypeEnum DetermineObjectType( String path )
        {
            if( path == null || path.Length == 0 )
                return EnterpriseObjectTypeEnum.Unknown;

            ObjectManager MyObjectManager = new ObjectManagerClass();

            Object MyApplication = null;
            EnterpriseSupport.GetApplicationForDotNet( ref MyApplication );

            // The new object manager is attached to the running application instance before any of
            // its collections are queried.
            MyObjectManager.Reconnect( MyApplication );

            ExternalProfile MyExternalProfile = null;

            try
            {
                MyExternalProfile = MyObjectManager.Profiles[ path ] as ExternalProfile;
            }
            catch( Exception )
            {
            }

            SVBProfile MySVBProfile = null;
            // The second profile lookup runs only when the first result was not an external
            // profile.
            if( MyExternalProfile == null )
            {
                try
                {
                    MySVBProfile = MyObjectManager.Profiles[ path ] as SVBProfile;
                }
                catch( Exception )
                {
                }
            }

            // Either profile kind counts as a data configuration.
            if( MyExternalProfile != null || MySVBProfile != null )
                return EnterpriseObjectTypeEnum.DataConfiguration;

            BinaryDocument MyBinDocument = null;
            try
            {
                MyBinDocument = MyObjectManager.BinaryDocuments[path];
            }
            catch( Exception )
            {
            }

            if( MyBinDocument != null )
                return EnterpriseObjectTypeEnum.Spreadsheet;

            return EnterpriseObjectTypeEnum.Unknown;
        }

        [XmlIgnore]
        public RelayCommand SelectObjectCommand { get; private set; }

        /// <summary>
        /// Does nothing while no model can be found, for example before WireCommands has been
        /// called.
        /// </summary>
        public void SelectObject( Object val )
        {
            if( Model != null )
                Model.SelectObject( val, new ViewModelEventArgs( this ) );
        }

        /// <summary>
        /// Yields the model only when ParametersObject is a main view model whose model interface
        /// implements IEnterpriseDataConfigurationModel; otherwise null.
        /// </summary>
        protected IEnterpriseDataConfigurationModel Model
        {
            get
            {
                if( ParametersObject != null && ParametersObject is ViewModelMainBase &&
                    ( ParametersObject as ViewModelMainBase ).ModelInterface != null )
                    return ( ParametersObject as ViewModelMainBase ).ModelInterface as IEnterpriseDataConfigurationModel;

                return null;
            }
        }

        /// <summary>
        /// Stores the owning main view model, which Model relies on, and creates the select command
        /// bound to SelectObject.
        /// </summary>
        public void WireCommands( Object pMainParametersObject )
        {
            ParametersObject = pMainParametersObject;

            SelectObjectCommand = new RelayCommand( SelectObject );
        }
    }
}
