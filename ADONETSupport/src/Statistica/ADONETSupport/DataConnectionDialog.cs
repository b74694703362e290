/*
 * COM-visible wrapper around the Microsoft.Data.ConnectionUI connection dialog, letting a caller
 * pick a data provider and build a connection string. ShowDialog first preselects a data source
 * and provider. It uses Provider when that is set, mapping OLE DB connection strings to a source
 * by their provider keyword. When Provider is empty, it uses the last selection stored under the
 * current user's registry key. Provider and ConnectString serve as both input and output: on OK
 * they receive the chosen values, and the registry entries are rewritten or cleared according to
 * the dialog's save-selection option.
 */
using Microsoft.Data.ConnectionUI;
using Microsoft.Win32;
using System;
using System.Data.Common;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using Caltelix.ADONETSupport;

namespace Statistica.ADONETSupport
{
  [ComVisible(true)]
  [Guid("6ac905cc-f2d2-11d4-9ad8-00b0d0759467")]
  [ClassInterface(ClassInterfaceType.None)]
  [ProgId("ADONETSupport.DataConnectionDialog")]
  public class DataConnectionDialog
    : _DataConnectionDialog
  {

    /// <summary>
    /// Returns the data source, provider and save flag, or null when the key or either name is
    /// missing. A flag that is absent or does not parse as a boolean reads as false.
    /// </summary>
    private static Tuple<string, string, bool> loadFromRegistry()
    {
      string defaultDataSource = null;
      string defaultProvider = null;
      bool saveSelection = false;
      using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(REG_KEY_BASE))
      {
        if (rk != null)
        {
          defaultDataSource = (string)rk.GetValue(REG_KEY_DEFAULTDATASOURCE);
          defaultProvider = (string)rk.GetValue(REG_KEY_DEFAULTPROVIDER);
          Boolean.TryParse((string)rk.GetValue(REG_KEY_SAVESELECTION), out saveSelection);
        }
      }

      if (defaultDataSource == null || defaultProvider == null)
        return null;

      return new Tuple<string, string, bool>(defaultDataSource, defaultProvider, saveSelection);
    }

    /// <summary>
    /// An empty name deletes the stored value instead of writing an empty one, and a false flag
    /// deletes the flag value. DeleteValue with false does not throw when the value is absent.
    /// </summary>
    private static void writeToRegistry(string dataSource, string provider, bool saveSelection)
    {
      using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(REG_KEY_BASE))
      {
        if (rk != null)
        {
          if (String.IsNullOrEmpty(dataSource))
            rk.DeleteValue(REG_KEY_DEFAULTDATASOURCE, false);
          else
            rk.SetValue(REG_KEY_DEFAULTDATASOURCE, dataSource);

          if (String.IsNullOrEmpty(provider))
            rk.DeleteValue(REG_KEY_DEFAULTPROVIDER, false);
          else
            rk.SetValue(REG_KEY_DEFAULTPROVIDER, provider);

          if (saveSelection)
            rk.SetValue(REG_KEY_SAVESELECTION, saveSelection);
          else
            rk.DeleteValue(REG_KEY_SAVESELECTION, false);


        }
      }
    }

    /// <summary>
    /// Touches only the flag and keeps any stored source and provider names.
    /// </summary>
    private static void writeToRegistry(bool saveSelection)
    {
      using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(REG_KEY_BASE))
      {
        if (rk != null)
        {
          if (saveSelection)
            rk.SetValue(REG_KEY_SAVESELECTION, saveSelection);
          else
            rk.DeleteValue(REG_KEY_SAVESELECTION, false);


        }
      }
    }


    /// <summary>
    /// Selects the first source, in dialog order, offering a provider with exactly this name. If
    /// none matches, the dialog's selection is left untouched.
    /// </summary>
    private static void setDataSourceAndProvider(Microsoft.Data.ConnectionUI.DataConnectionDialog dlg,
                                                 string provider)
    {
      foreach (DataSource ds in dlg.DataSources)
      {
        foreach (DataProvider dp in ds.Providers)
        {
          if (dp.Name.Equals(provider))
          {
            dlg.SelectedDataSource = ds;
            dlg.SelectedDataProvider = dp;
            return;
          }
        }
      }
    }

    /// <summary>
    /// True when the connection string's Provider keyword belongs to this source. An unnamed source
    /// accepts any non-empty provider. The test is a case-sensitive substring match, so
    /// "SQLOLEDB.1" matches the SQL Server source.
    /// </summary>
    private static bool matchOleDbProvider(DataSource ds, OleDbConnectionStringBuilder csb)
    {
      string provider = csb.Provider;
      if (String.IsNullOrEmpty(provider))
        return false;
      if (ds.Name == null)
        return true;

      // map the OLE DB provider to the data source by its name.
      if (ds.Name.Equals("MicrosoftSqlServer"))
      {
        if (provider.Contains("SQLOLEDB") || provider.Contains("SQLNCLI"))
          return true;
      }
      else if (ds.Name.Equals("Oracle"))
      {
        if (provider.Contains("MSDAORA") || provider.Contains("OraOLEDB"))
          return true;
      }
      else if (ds.Name.Equals("OdbcDsn"))
      {
        if (provider.Contains("MSDASQL"))
          return true;
      }

      else if (ds.Name.Equals("MicrosoftAccess"))
      {
        if (provider.Contains("Microsoft.ACE.OLEDB") || provider.Contains("Microsoft.Jet.OLEDB"))
          return true;
      }

      return false;
    }

    /// <summary>
    /// Only providers named System.Data.OleDb are considered, and the first source accepted by
    /// matchOleDbProvider wins. A malformed connection string makes the builder throw.
    /// </summary>
    private static void setDataSourceAndProviderForOleDb(Microsoft.Data.ConnectionUI.DataConnectionDialog dlg,
                                                         string cs)
    {
      OleDbConnectionStringBuilder ocsb = new OleDbConnectionStringBuilder(cs);

      foreach (DataSource ds in dlg.DataSources)
      {
        foreach (DataProvider dp in ds.Providers)
        {
          if (dp.Name.Equals("System.Data.OleDb") && matchOleDbProvider(ds, ocsb))
          {
            dlg.SelectedDataSource = ds;
            dlg.SelectedDataProvider = dp;
            return;
          }
        }
      }
    }

    public string Provider { get; set; }

    public string ConnectString { get; set; }

    public bool ShowDialog()
    {
        using (Microsoft.Data.ConnectionUI.DataConnectionDialog dlg = new Microsoft.Data.ConnectionUI.DataConnectionDialog())
        {

            DataSource.AddStandardDataSources(dlg);

            if (String.IsNullOrEmpty(Provider))
            {
                // load from registry ...
                var tpl = loadFromRegistry();
                if (tpl != null)
                {
                    // Source and provider are looked up by their saved names; a name no longer
                    // offered leaves that selection null.
                    dlg.SelectedDataSource = findDataSource(dlg, tpl.Item1);
                    if (dlg.SelectedDataSource != null)
                        dlg.SelectedDataProvider = findProvider(dlg.SelectedDataSource, tpl.Item2);

                    dlg.SaveSelection = tpl.Item3;
                }
            }
            else
            {
                if ("System.Data.OleDb".Equals(Provider) && !String.IsNullOrEmpty(ConnectString))
                {
                    // we must now map the connection string used the OLEDB
                    // provider ex. [ PROVIDER = SQLOLEDB.1 ] to the data source.
                    setDataSourceAndProviderForOleDb(dlg, ConnectString);
                }
                else
                    setDataSourceAndProvider(dlg, Provider);
            }

            if (!String.IsNullOrEmpty(ConnectString))
                dlg.ConnectionString = ConnectString;

            if (Microsoft.Data.ConnectionUI.DataConnectionDialog.Show(dlg) == System.Windows.Forms.DialogResult.OK)
            {
                // Provider and ConnectString change only on OK; a cancel leaves them as passed in.
                Provider = dlg.SelectedDataProvider.Name;
                ConnectString = dlg.ConnectionString;

                // Unchecking save clears only the flag, so the old names stay stored and are still
                // preselected the next time, with save shown unchecked.
                if (dlg.SaveSelection)
                    writeToRegistry(dlg.SelectedDataSource.Name, Provider, true);
                else
                    writeToRegistry(false);

                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Returns the first source whose name equals name exactly, or null.
    /// </summary>
    private static DataSource findDataSource(Microsoft.Data.ConnectionUI.DataConnectionDialog dialog, string name)
    {
      foreach (DataSource ds in dialog.DataSources)
      {
        if (ds.Name.Equals(name))
          return ds;
      }
      return null;
    }

    private static DataProvider findProvider(DataSource ds, string name)
    {
      foreach (DataProvider dp in ds.Providers)
      {
        if (dp.Name.Equals(name))
          return dp;
      }
      return null;
    }

    /// <summary>
    /// Subkey under HKEY_CURRENT_USER that holds the remembered selection.
    /// </summary>
    private const string REG_KEY_BASE = "Software\\AlreRen\\DB\\ADO.NET";
    private const string REG_KEY_DEFAULTDATASOURCE = "DefaultDataSource";
    private const string REG_KEY_DEFAULTPROVIDER = "DefaultProvider";
    private const string REG_KEY_SAVESELECTION = "SaveSelection";
  }
}
