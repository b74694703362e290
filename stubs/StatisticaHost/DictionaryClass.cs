// Stand-in for the host's settings dictionary (DICTIONARYLib): values by key, in the order they were
// first set, numbers and truth values as their text. Exists is reached late-bound.
// Changed: Load and Write read and write one plain XML form, <Variables> with a <Variable Name="key">
// element holding each value as text, and AddFrom adds another dictionary's entries (stat.exe's -p).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DICTIONARYLib;

namespace StatisticaHost
{
    public partial class DictionaryClass : DICTIONARYLib.Dictionary
    {
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        private int IndexOf(object key) => items.FindIndex(i => i.Key == Convert.ToString(key));

        public bool Exists(object Key) => IndexOf(Key) >= 0;

        // Late-bound callers reach these without ref; the dictionary interface's members below pass by ref.
        public object this[object Key]
        {
            get => Get(Key, null);
            set => Set(Key, value);
        }

        public object Get(object Key, object Default)
        {
            int i = IndexOf(Key);
            return i < 0 ? Default : items[i].Value;
        }

        public void Set(object Key, object Item)
        {
            // the host's dictionary keeps values as text (hence the macros' "_X_TYPE" companions); objects stay
            object value = Item is IConvertible && !(Item is string) ? Convert.ToString(Item, System.Globalization.CultureInfo.InvariantCulture) : ComClasses.Unwrap(Item);
            var entry = new KeyValuePair<string, object>(Convert.ToString(Key), value);
            int i = IndexOf(Key);
            if (i < 0)
                items.Add(entry);
            else
                items[i] = entry;
        }

        public void Remove(object Key)
        {
            int i = IndexOf(Key);
            if (i >= 0)
                items.RemoveAt(i);
        }

        public void RemoveAll() => items.Clear();

        // Positions count from 1 to Count, as the callers (WorkspacePub, AlreRen.DataMinerRecipe) index them.
        public object get_KeyAt(int Index) => items[Index - 1].Key;

        public object get_ItemAt(int Index) => items[Index - 1].Value;

        public void RemoveAt(int Index) => items.RemoveAt(Index - 1);

        object _Dictionary.get_Item(ref object Key) => Get(Key, null);
        void _Dictionary.set_Item(ref object Key, ref object Item) => Set(Key, Item);
        object _Dictionary.Get(ref object Key, ref object Default) => Get(Key, Default);
        void _Dictionary.Set(ref object Key, ref object Item) => Set(Key, Item);
        void _Dictionary.Remove(ref object Key) => Remove(Key);
        bool _Dictionary.get_Exists(ref object Key) => Exists(Key);

        public object Keys => items.Select(i => (object)i.Key).ToArray();

        object _Dictionary.get_KeysFromPrefix(ref object KeyPrefix)
        {
            string prefix = Convert.ToString(KeyPrefix);
            return items.Where(i => i.Key.StartsWith(prefix, StringComparison.Ordinal)).Select(i => (object)i.Key).ToArray();
        }

        object _Dictionary.get_ItemsFromPrefix(ref object KeyPrefix)
        {
            string prefix = Convert.ToString(KeyPrefix);
            return items.Where(i => i.Key.StartsWith(prefix, StringComparison.Ordinal)).Select(i => i.Value).ToArray();
        }

        void _Dictionary.set_Key(ref object Key, ref object A_2) { throw new NotImplementedException(); }

        void _Dictionary.Load(string bstrDictionaryInformation)
        {
            items.Clear();
            foreach (XElement e in XElement.Parse(bstrDictionaryInformation).Elements("Variable"))
                Set((string)e.Attribute("Name"), e.Value);
        }

        string _Dictionary.Write() => new XElement("Variables", items.Select(i => new XElement("Variable", new XAttribute("Name", i.Key),
            Convert.ToString(i.Value, System.Globalization.CultureInfo.InvariantCulture)))).ToString(SaveOptions.DisableFormatting);

        // Each entry of d, its key after KeyPrefix when one is given.
        void _Dictionary.AddFrom(DICTIONARYLib.Dictionary d, object KeyPrefix)
        {
            foreach (object key in (Array)d.Keys)
            {
                object k = key;
                Set((KeyPrefix as string) + key, d.get_Item(ref k));
            }
        }

        object _Dictionary.get_ItemsFromSuffix(ref object KeySuffix) { throw new NotImplementedException(); }
        object _Dictionary.get_KeysFromSuffix(ref object KeySuffix) { throw new NotImplementedException(); }
        string _Dictionary.WriteYaml() { throw new NotImplementedException(); }
    }
}
