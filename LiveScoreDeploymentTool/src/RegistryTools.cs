using System.Windows.Forms;
using Microsoft.Win32;

namespace LiveScoreDeploymentTool
{
    /// <summary>
    /// Keeps what the user typed or ticked in a form between runs: the text of each text box and the
    /// state of each check box, by control name, under HKEY_CURRENT_USER\Software\&lt;product&gt;\&lt;form&gt;.
    /// </summary>
    internal static class RegistryTools
    {
        public static void LoadChildSettings(string productName, Control parent)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyName(productName, parent)))
            {
                if (key != null)
                    Load(key, parent);
            }
        }

        public static void SaveChildSettings(string productName, Control parent)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName(productName, parent)))
                Save(key, parent);
        }

        private static string KeyName(string productName, Control parent)
        {
            return @"Software\" + productName + @"\" + parent.Name;
        }

        private static void Load(RegistryKey key, Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                object value = key.GetValue(c.Name);
                if (value != null)
                {
                    if (c is TextBox)
                        c.Text = value.ToString();
                    else if (c is CheckBox box)
                        box.Checked = value.ToString() == "1";
                }
                Load(key, c);
            }
        }

        private static void Save(RegistryKey key, Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is TextBox)
                    key.SetValue(c.Name, c.Text);
                else if (c is CheckBox box)
                    key.SetValue(c.Name, box.Checked ? "1" : "0");
                Save(key, c);
            }
        }
    }
}
