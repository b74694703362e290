// Stand-in for the host's collection (COLLECTIONLib): items in the order added, each with an optional key.
// Changed: get_Item gives the item (value and key) of a key or position, set_Item stores one (stat.exe's
// listen cache).
using System;
using System.Collections;
using System.Collections.Generic;
using COLLECTIONLib;

namespace StatisticaHost
{
    public class CollectionClass : COLLECTIONLib.Collection
    {
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        public int Count => items.Count;

        // Index from 1, or key.
        public object this[object IndexOrKey] => items[Position(IndexOrKey)].Value;

        public void Add(object Item, object Key = null) => items.Add(new KeyValuePair<string, object>(Key as string, Item));

        public void Remove(object IndexOrKey) => items.RemoveAt(Position(IndexOrKey));

        public void RemoveAll() => items.Clear();

        public bool get_Exists(object Key) => Key is string key && items.Exists(i => i.Key == key);

        public IEnumerator GetEnumerator()
        {
            foreach (var i in items)
                yield return i.Value;
        }

        void IXCollection.set_Item(object Key, object ppItem)
        {
            int i = Position(Key);
            if (i < 0)
                Add(ppItem, Key);
            else
                items[i] = new KeyValuePair<string, object>(items[i].Key, ppItem);
        }

        XItem IXCollection.get_Item(object Key) => new XItemClass(items[Position(Key)]);

        private int Position(object IndexOrKey)
        {
            if (IndexOrKey is string key)
                return items.FindIndex(i => i.Key == key);
            return Convert.ToInt32(IndexOrKey) - 1;
        }
    }

    /// <summary>An item of the collection: its value and key.</summary>
    public class XItemClass : XItem
    {
        public XItemClass(KeyValuePair<string, object> item)
        {
            Value = item.Value;
            Key = item.Key;
        }

        public object Value { get; }

        public object Key { get; }
    }
}
