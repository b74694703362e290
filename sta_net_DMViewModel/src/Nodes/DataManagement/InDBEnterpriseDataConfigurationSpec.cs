/*
 * Settings of the in-database data node: a configuration path, whether to create a spreadsheet, a
 * maximum row count and a database type, which default to false, 100 and auto-determine. A select
 * command passes the user's choice to the model found through the main view model given to
 * WireCommands. Unlike the enterprise variant, setting the path does no classification.
 */
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using System;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    public class InDBEnterpriseDataConfigurationSpec : ViewModelBase
    {
        #region Pathname

        private string m_path;

        public string DataConfigurationPath
        {
            get
            {
                // Under macro recording the path is returned in double quotes so it is written as
                // a string literal.
                if( IsFlagSet( XMLSerializationIdentifiers.xmlrecordMacro ) )
                    return String.Format( "\"{0}\"", m_path );

                return m_path;
            }

            set
            {
                m_path = value;
                OnPropertyChanged( "DataConfigurationPath" );
            }
        }

        #endregion Pathname

        public InDBEnterpriseDataConfigurationSpec()
        {
            CreateSpreadsheet = false;
            MaxRows = 100;
            DatabaseType = DBType.scAutoDetermine;
        }

        [XmlIgnore]
        public RelayCommand SelectObjectCommand { get; private set; }

        public void SelectObject( Object val )
        {
            if( Model != null )
                Model.SelectObject( val, new ViewModelEventArgs( this ) );
        }

        /// <summary>
        /// Null unless ParametersObject is a main view model whose model interface implements
        /// IInDBEnterpriseDataConfigurationModel; SelectObject then does nothing.
        /// </summary>
        protected IInDBEnterpriseDataConfigurationModel Model
        {
            get
            {
                if( ParametersObject != null && ParametersObject is ViewModelMainBase &&
                    ( ParametersObject as ViewModelMainBase ).ModelInterface != null )
                    return ( ParametersObject as ViewModelMainBase ).ModelInterface as IInDBEnterpriseDataConfigurationModel;

                return null;
            }
        }

        public void WireCommands( Object pMainParametersObject )
        {
            ParametersObject = pMainParametersObject;

            SelectObjectCommand = new RelayCommand( SelectObject );
        }

        public bool CreateSpreadsheet { get; set; }

        public int MaxRows { get; set; }

        public DBType DatabaseType { get; set; }
    }
}
