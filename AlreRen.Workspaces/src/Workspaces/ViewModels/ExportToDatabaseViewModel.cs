/*
 * Backs a form for exporting a data source to a database table. The user chooses one of three
 * sources: the active data set, a file, or an enterprise object. They also give a connection
 * string, a table name and two options. Each setter returns early when the value is unchanged.
 * Otherwise it raises change notifications for the computed properties that depend on it
 * (DataSourcePath, CanExecute, CanChooseDataSource, CombineText), so bound controls re-read them.
 * Init preselects the active data set when one can be read.
 */
using System;
using Microsoft.Win32;
using STAEMAddInLib;
using EntConnInfo = AlreRen.Workspaces.ViewModels.DatabaseWritebackNodeViewModel.EntConnInfo;

namespace AlreRen.Workspaces.ViewModels
{
	using Modules;

	public class ExportToDatabaseViewModel : ModuleViewModel
	{
		/// <summary>
		/// The three source flags are independent; nothing here clears the others, so
		/// DataSourcePath checks them in the fixed order active, file, enterprise.
		/// </summary>
		private bool fromActive;
		private bool fromFile;
		private bool fromEnterprise;
		private string dsFile;
		private string dsEnterprise;
		private string connection;
		private string tableName;
		private bool overwriteExistingTable;
		private bool textLabelsAsText;

		public ExportToDatabaseViewModel() : base(null)
		{
		}

		public override void Init(object param)
		{
			base.Init(param);

			// The active data set is preselected only when reading sta.ActiveDataSet succeeds and
			// returns non-null.
			if (FromActiveEnabled)
				FromActive = true;
		}

		#region DataSourcePath

		public bool FromActive
		{
			get { return fromActive; }
			set
			{
				if (fromActive == value)
					return;
				fromActive = value;
				NotifyOfPropertyChange("DataSourcePath");
				NotifyOfPropertyChange("CanExecute");
				NotifyOfPropertyChange("FromActive");
			}
		}

		public bool FromFile
		{
			get { return fromFile; }
			set
			{
				if (fromFile == value)
					return;
				fromFile = value;
				NotifyOfPropertyChange("CanChooseDataSource");
				NotifyOfPropertyChange("DataSourcePath");
				NotifyOfPropertyChange("CanExecute");
				NotifyOfPropertyChange("FromFile");
			}
		}

		public bool FromEnterprise
		{
			get { return fromEnterprise; }
			set
			{
				if (fromEnterprise == value)
					return;
				fromEnterprise = value;
				NotifyOfPropertyChange("CanChooseDataSource");
				NotifyOfPropertyChange("DataSourcePath");
				NotifyOfPropertyChange("CanExecute");
				NotifyOfPropertyChange("FromEnterprise");
			}
		}

		public bool FromActiveEnabled
		{
			get
			{
				try
				{
					// Any exception while reading the active data set counts as not available.
					return sta.ActiveDataSet != null;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}

		public bool FromEnterpriseEnabled
		{
			get { return ent != null; }
		}

		public bool CanChooseDataSource
		{
			get { return FromFile || FromEnterprise; }
		}

		public void ChooseDataSource()
		{
			// The file branch wins if both FromFile and FromEnterprise are set; with neither set,
			// nothing happens.
			if (FromFile)
			{
				var dialog = new OpenFileDialog();
				dialog.DefaultExt = ".sta";
				dialog.Filter = "STATISTICA Spreadsheets (.sta)|*.sta";
				var result = dialog.ShowDialog();
				// ShowDialog returns a nullable bool, and only true stores the path, so a
				// cancelled dialog leaves DSFile unchanged.
				if (result == true)
					DSFile = dialog.FileName;
			}
			else if (FromEnterprise)
			{
				var eaddin = sta.AddIns["STAEMAddIn.STAEMAddIn.1"] as EnterpriseAddIn;
				object path_object;
				eaddin.SelectObject("Select the Data Source",
				                    SelectObjectType.soDataSheet,
				                    SelectObjectFlags.ofTree,
				                    null,
				                    sta.Handle,
				                    out path_object);

				// With no selection returned, DSEnterprise keeps its previous value.
				if (path_object == null)
					return;

				// PathEx2 is read late-bound through dynamic, with its four flags passed as they
				// stand.
				dynamic path = path_object;
				DSEnterprise = path.PathEx2[false, false, true, true];
			}
		}

		private string DSFile
		{
			get { return dsFile; }
			set
			{
				// The comparison is ordinal, so a path differing only in letter case counts as a
				// change and re-notifies.
				if (String.Equals(dsFile, value, StringComparison.Ordinal))
					return;
				dsFile = value;
				NotifyOfPropertyChange("DataSourcePath");
				NotifyOfPropertyChange("CanExecute");
				NotifyOfPropertyChange("DSFile");
			}
		}

		private string DSEnterprise
		{
			get { return dsEnterprise; }
			set
			{
				if (String.Equals(dsEnterprise, value, StringComparison.Ordinal))
					return;
				dsEnterprise = value;
				NotifyOfPropertyChange("DataSourcePath");
				NotifyOfPropertyChange("CanExecute");
				NotifyOfPropertyChange("DSEnterprise");
			}
		}

		public string DataSourcePath
		{
			get
			{
				// The name is read live, so it follows whichever data set is active when the view
				// asks.
				if (FromActive)
					return sta.ActiveDataSet.Name;
				if (FromFile)
					return DSFile;
				if (FromEnterprise)
					return DSEnterprise;
				// With no source flag set, the path is empty, which keeps CanExecute false.
				return "";
			}
		}

		#endregion

		#region Database Specification
		public void DefineConnection()
		{
			// The current string is passed in as the starting value, and the result goes through
			// the Connection setter so dependents are notified.
			Connection = PromptForConnectionString(Connection);
		}

		public Caliburn.Micro.BindableCollection<EntConnInfo> Connections
		{
			// Each get builds the collection afresh through GetEnterpriseConnections; nothing is
			// cached here.
			get { return GetEnterpriseConnections(); }
		}

		public string Connection
		{
			get { return connection; }
			set
			{
				if (String.Equals(connection, value, StringComparison.Ordinal))
					return;
				connection = value;
				// Connection affects both CombineText and CanExecute.
				NotifyOfPropertyChange("CombineText");
				NotifyOfPropertyChange("CanExecute");
				NotifyOfPropertyChange("Connection");
			}
		}

		public string TableName
		{
			get { return tableName; }
			set
			{
				if (String.Equals(tableName, value, StringComparison.Ordinal))
					return;
				tableName = value;
				// TableName only notifies CombineText, since CanExecute does not read it.
				NotifyOfPropertyChange("CombineText");
				NotifyOfPropertyChange("TableName");
			}
		}

		public bool OverwriteExistingTable
		{
			get { return overwriteExistingTable; }
			set
			{
				if (overwriteExistingTable == value)
					return;
				overwriteExistingTable = value;
				NotifyOfPropertyChange("OverwriteExistingTable");
			}
		}

		public bool TextLabelsAsText
		{
			get { return textLabelsAsText; }
			set
			{
				if (textLabelsAsText == value)
					return;
				textLabelsAsText = value;
				NotifyOfPropertyChange("TextLabelsAsText");
			}
		}

		public string CombineText
		{
			// For example, TableName "Sales" and Connection "X" give "Sales => X"; a null part
			// formats as empty.
			get { return string.Format("{0} => {1}", TableName, Connection); }
		}

		public override bool CanExecute
		{
			// A table name is not required to execute.
			get { return (FromActive || FromFile || FromEnterprise) && !String.IsNullOrEmpty(DataSourcePath) &&
			       !String.IsNullOrEmpty(Connection); }
		}
		#endregion
	}
}
