/*
 * Edits a database write-back node: it keeps a connection string and a table name, shows them as
 * one combined text, lists external connections from the STATISTICA object manager, and edits the
 * input case selection conditions. Nested injections copy properties between objects by name and
 * type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Caliburn.Micro;
using Omu.ValueInjecter;
using AlreRen.Common;
using STATISTICA;
using TalreRix;
using System.Runtime.InteropServices;

namespace AlreRen.Workspaces.ViewModels
{
	public class DatabaseWritebackNodeViewModel : NodeViewModel
	{
		private string _Connection;
		private string _TableName;

		[DllImport("stl_tab.dll", CallingConvention=CallingConvention.StdCall)]
		public static extern int CaseSelectionFunction (ref object v, ref string includeexpression, ref object includecased, ref object excludeexpression, ref object excludecases, bool selectall, int flag);

		public DatabaseWritebackNodeViewModel(WorkspaceNode model)
			: base(model)
		{
		}

		/// <summary>
		/// Hides the base State with a typed view; the cast throws if the node's operation is not a
		/// DatabaseWritebackOperation.
		/// </summary>
		public new DatabaseWritebackOperation State
		{
			get { return (DatabaseWritebackOperation)base.State; }
		}

		#region Enterprise
		public class EntConnInfo
		{
			public string Name { get; set; }
			public string ConnectionString { get; set; }
			public EntConnInfo() { }
		}
		/// <summary>
		/// Reconnects a new ObjectManager to the node's STATISTICA instance and copies each
		/// external connection's name and connect string into a bindable list.
		/// </summary>
		private BindableCollection<EntConnInfo> GetEnterpriseConnections()
		{
			ObjectManager manager = new ObjectManager();

			manager.Reconnect(_node.STATISTICA);

			BindableCollection<EntConnInfo> result = new BindableCollection<EntConnInfo>();

			foreach (ExternalDatabaseConnection prof2 in manager.ExternalDatabaseConnections)
			{
				result.Add(new EntConnInfo() { Name = prof2.Name, ConnectionString = prof2.ConnectString });
			}

			return result;
		}
		public BindableCollection<EntConnInfo> Connections
		{
			// The list is rebuilt on every read, so each binding access queries the object manager
			// again.
			get { return GetEnterpriseConnections(); }
		}
		#endregion

		#region Database
		/// <summary>
		/// Returns an empty string when the dialog is cancelled or yields nothing; otherwise
		/// returns the string with the SQLOLEDB provider prefix removed.
		/// </summary>
		internal static string PromptForConnectionString(string currentConnectionString)
		{
			// Prompt for a connection string
			MSDASC.DataLinks DLg = new MSDASC.DataLinks();
			ADODB.Connection conn;
			string NewConn;
			NewConn = string.Empty;

			// With no current string, a new connection is prompted for; otherwise an SQLOLEDB
			// connection is seeded with the current string and opened for editing.
			if (currentConnectionString == null || currentConnectionString == string.Empty)
			{
				conn = (ADODB.Connection)DLg.PromptNew();
				if (conn != null) NewConn = conn.ConnectionString.ToString();
			}
			else
			{
				conn = new ADODB.Connection();
				conn.Provider = "SQLOLEDB.1";
				conn.Properties["Persist Security Info"].Value = true;
				conn.ConnectionString = currentConnectionString;
				object Nothing = conn;
				if (DLg.PromptEdit(ref Nothing) == true) NewConn = conn.ConnectionString.ToString();
			}

			if (NewConn == string.Empty) return string.Empty;

			NewConn = NewConn.Replace("Provider=SQLOLEDB.1;", string.Empty);
			// For logins that are not integrated and whose string has no password, the
			// connection's Password property is appended to the string.
			if (!NewConn.Contains("Integrated Security=SSPI") && !NewConn.Contains("Trusted_Connection=True")) //integrated
			{
				if (!NewConn.Contains("Password=") && !NewConn.Contains("Pwd=")) //empty password
				{
					if (conn.Properties["Password"] != null && conn.Properties["Password"].Value != null)
					{
						NewConn += ";Password=" + conn.Properties["Password"].Value.ToString();
					}
				}
			}
			return NewConn;
		}
		public void DefineConnection()
		{
			Connection = PromptForConnectionString(Connection);
		}
		public string Connection
		{
			get { return _Connection; }

			set
			{
				// Ordinal equality skips the update and notifications when nothing changed;
				// CombineText is raised as well because it is built from this value.
				if (string.Equals(_Connection, value, StringComparison.Ordinal)) return;

				_Connection = value;

				NotifyOfPropertyChange("CombineText");
				NotifyOfPropertyChange("Connection");
			}
		}
		#endregion

		public string TableName
		{
			get { return _TableName; }
			set
			{
				if (string.Equals(_TableName, value, StringComparison.Ordinal)) return;

				_TableName = value;

				NotifyOfPropertyChange("CombineText");
				NotifyOfPropertyChange("TableName");
			}
		}

		/// <summary>
		/// Example: table Sales with connection Data Source=x gives "Sales =&gt; Data Source=x".
		/// </summary>
		public string CombineText
		{
			get { return string.Format("{0} => {1}", TableName, Connection); }
		}

		public void EditSelectionConditions()
		{
			bool caseWise;
			// Fetches the structure of input 1, copies the stored conditions into it, lets the
			// user edit them, then copies the result back into State.
			InputSpreadsheet db = _node.Workspace.GetInputDatasetStructure2(_node.WorkspaceNodeAdapter, 
				1, out caseWise);

			db.SelectionCondition.InjectFrom<Same<SelectionConditions>>(State.Input.SelectionConditions);
			db.SelectionCondition.Edit();
			State.Input.SelectionConditions.InjectFrom<Same<SelectionCondition>>(db.SelectionCondition);
		}

		public override void ApplyChanges()
		{
			base.ApplyChanges();
		}

		public class Same<T> : ValueInjection
		{
			protected override void Inject(object source, object target)
			{
				// Source properties come from T, not from the source's runtime type, and each one
				// is written to every target property with the same name and type.
				PropertyInfo[] sourceProps = PropertyInfosStorage.GetInfos(typeof(T)).ToArray();
				PropertyInfo[] targetProps = PropertyInfosStorage.GetInfos(target).ToArray();

				for (int i = 0; i < sourceProps.Length; i++)
				{
					PropertyInfo sourceProp = sourceProps[i];
					for (int j = 0; j < targetProps.Length; j++)
					{
						if (sourceProp.Name == targetProps[j].Name && sourceProp.PropertyType == targetProps[j].PropertyType)
						{
							targetProps[j].SetValue(target, sourceProp.GetValue(source, null), null);
						}
					}
				}
			}
		}

		public class FlattenFromCOM<T> : FlatLoopValueInjection
		{
			protected override void Inject(object source, object target)
			{
				// For each property of T, the first flattened source match with a compatible type
				// is read and, if AllowSetValue accepts it, converted by SetValue and written.
				foreach (PropertyInfo targetProp in PropertyInfosStorage.GetInfos(typeof(T)).ToArray())
				{
					PropertyInfo prop = targetProp;
					IEnumerable<PropertyWithComponent> matches = UberFlatter.Flat(targetProp.Name, source, type => TypesMatch(type, prop.PropertyType));
					if (matches.Count() == 0) continue;

					PropertyWithComponent match = matches.First();
					if (match == null) continue;

					object value = match.Property.GetValue(match.Component);
					if (AllowSetValue(value))
					{
						targetProp.SetValue(target, SetValue(value), null);
					}
				}
			}
		}
	}
}
