/*
 * Process-wide cache of decoded icons keyed by icon id, reached through GlobalManager. The tree
 * hosts fill it from each loaded BatchDocument, and EnterpriseAwareBatchButton reads from it.
 * Entries are never removed or replaced.
 */
using System.Collections.Generic;

using System.Windows.Controls;

namespace ProcessDataExplorer
{
    using Client = AlreRen.BatchGenealogy.Client;

    public class PTImageManager
    {
        public PTImageManager() 
        {
        }

        public ImageSourceEntry GetImage(int id)
        {
            // Unknown ids give null rather than throwing.
            if (!_ImageMap.ContainsKey(id))
                return null;
            return _ImageMap[id];
        }

        public void InitImages(Client.BatchDocument doc)
        {
            // The ContainsKey check makes the first icon seen for an id win, so a later document
            // with the same id keeps the earlier image and Add never meets a duplicate key.
            foreach( Client.IconEntry ent in doc.IconEntries )
            {
                if( !_ImageMap.ContainsKey(ent.Id) )
                    AddEntry( ent );
            }
        }

        protected void AddEntry(Client.IconEntry entry)
        {
            _ImageMap.Add(entry.Id, new ImageSourceEntry(entry));
        }

        protected Dictionary<int,ImageSourceEntry> _ImageMap = new Dictionary<int,ImageSourceEntry>();

        public static PTImageManager GlobalManager
        {
            get{
                return _GlobalManager;
            }
        }
        protected static PTImageManager _GlobalManager = new PTImageManager();
    }
}
