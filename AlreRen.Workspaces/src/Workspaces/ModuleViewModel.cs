using System;
using Caliburn.Micro;
using STATISTICA;
using TalreRix;
using AlreRen.Workspaces.ViewModels;

namespace AlreRen.Workspaces
{
	/// <summary>
	/// Base of a module's page. The host Application comes with Init (BaseModule passes the one
	/// Activate got); the enterprise ObjectManager is the one reconnected to it, or null when the host
	/// has no enterprise connection.
	/// </summary>
	public class ModuleViewModel : Screen
	{
		protected _Application sta;
		protected ObjectManager ent;

		public ModuleViewModel(_Application sta)
		{
			this.sta = sta;
		}

		public virtual void Init(object param)
		{
			sta = (_Application)param;
			try
			{
				ObjectManager manager = new ObjectManager();
				manager.Reconnect(sta);
				ent = manager;
			}
			catch (Exception)
			{
				ent = null;
			}
		}

		public virtual bool CanExecute
		{
			get { return true; }
		}

		protected string PromptForConnectionString(string currentConnectionString)
		{
			return DatabaseWritebackNodeViewModel.PromptForConnectionString(currentConnectionString);
		}

		/// <summary>
		/// Each external database connection of the enterprise by name and connect string; none
		/// without an enterprise.
		/// </summary>
		protected BindableCollection<DatabaseWritebackNodeViewModel.EntConnInfo> GetEnterpriseConnections()
		{
			BindableCollection<DatabaseWritebackNodeViewModel.EntConnInfo> result = new BindableCollection<DatabaseWritebackNodeViewModel.EntConnInfo>();
			if (ent == null)
				return result;
			foreach (ExternalDatabaseConnection connection in ent.ExternalDatabaseConnections)
				result.Add(new DatabaseWritebackNodeViewModel.EntConnInfo() { Name = connection.Name, ConnectionString = connection.ConnectString });
			return result;
		}
	}
}
