// Stand-in for Microsoft.Data.ConnectionUI (the Visual Studio "Connection Properties" dialog library),
// which no registry serves: a small WinForms dialog with only the members ADONETSupport calls.
// Data source and provider are picked from two lists, the connection string is typed in.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Data.ConnectionUI
{
    public class DataConnectionDialog : Form
    {
        private readonly ComboBox _sources = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ComboBox _providers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly TextBox _cs = new TextBox { Dock = DockStyle.Top };
        private readonly CheckBox _save = new CheckBox { Text = "Always use this selection", Dock = DockStyle.Top };

        public DataConnectionDialog()
        {
            DataSources = new List<DataSource>();
            Text = "Connection Properties";
            Width = 420; Height = 220;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            AcceptButton = ok; CancelButton = cancel;
            Controls.AddRange(new Control[] { cancel, ok, _save, _cs, new Label { Text = "Connection string:", Dock = DockStyle.Top }, _providers, _sources });
            _sources.SelectedIndexChanged += (s, e) =>
            {
                _providers.Items.Clear();
                if (SelectedDataSource != null)
                    foreach (DataProvider p in SelectedDataSource.Providers) _providers.Items.Add(p);
                if (_providers.Items.Count > 0) _providers.SelectedIndex = 0;
            };
        }

        public ICollection<DataSource> DataSources { get; private set; }

        public DataSource SelectedDataSource
        {
            get { return _sources.SelectedItem as DataSource; }
            set { fillSources(); _sources.SelectedItem = value; }
        }

        public DataProvider SelectedDataProvider
        {
            get { return _providers.SelectedItem as DataProvider; }
            set { _providers.SelectedItem = value; }
        }

        public bool SaveSelection
        {
            get { return _save.Checked; }
            set { _save.Checked = value; }
        }

        public string ConnectionString
        {
            get { return _cs.Text; }
            set { _cs.Text = value; }
        }

        private void fillSources()
        {
            if (_sources.Items.Count == DataSources.Count) return;
            _sources.Items.Clear();
            foreach (DataSource ds in DataSources) _sources.Items.Add(ds);
        }

        public static DialogResult Show(DataConnectionDialog dialog)
        {
            dialog.fillSources();
            if (dialog.SelectedDataSource == null && dialog._sources.Items.Count > 0)
                dialog._sources.SelectedIndex = 0;
            return dialog.ShowDialog();
        }
    }
}
