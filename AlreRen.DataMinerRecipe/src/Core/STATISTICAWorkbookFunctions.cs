using System;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DICTIONARY = global::DICTIONARYLib;
using AlreRen.DataMinerRecipe.Engine;

namespace AlreRen.DataMinerRecipe.Core
{
	/// <summary>
	/// Statistica functions for common extraction, finding item and indexing
	/// </summary>
    [ComVisible(false)]          
	public class STASTISTICAWorkbookFunctions
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public STASTISTICAWorkbookFunctions()
		{
		}
        
		/// <summary>
		/// Get dictionary from workbook item
		/// </summary>
		/// <param name="item"></param>
        /// <param name="dict"></param>
        private static void Dictionary(ref STATISTICA.WorkbookItem item, out DICTIONARY._Dictionary dict)
		{
			dict = null;
            object o = item.Object;
            DictionaryFor(ref o, out dict); 
		}
		/// <summary>
		/// Get dictionary from object
		/// </summary>
		/// <param name="obj">Object (either spreadsheet, report, graph))</param>
        /// <param name="dict">Dictionery object</param>
		private static void DictionaryFor(ref object obj, out DICTIONARY._Dictionary dict)
		{
			dict = null;
            STATISTICA.Window window = null;
			// Only spreadsheets, reports, graphs and macros have a dictionary. Any other object
			// leaves dict null.
			if (obj is STATISTICA._Spreadsheet)
			{
                window = (obj as STATISTICA._Spreadsheet).Window;
			}
			else if (obj is STATISTICA.Report)
			{
                window = (obj as STATISTICA.Report).Window;
			}
			else if (obj is SolteNor.Graph)
            {
                window = (obj as SolteNor.Graph).Window;
            }
			else if (obj is STATISTICA.Macro)
            {
                window = (obj as STATISTICA.Macro).Window;
            }
            if (window != null) { dict = window.Dictionary as DICTIONARY.Dictionary; }
            window = null;
        }
		/// <summary>
		/// Return the value stored in the corresponding dictionary value
		/// </summary>
		/// <param name="obj">Object (either spreadsheet, report, graph))</param>
		/// <param name="dictionaryid">A key id string</param>
		/// <returns>Returns the value stored in the object with the given key string</returns>
		public static object DictionaryValue(ref object obj, object dictionaryid)
		{
			DICTIONARY._Dictionary dict = null;
			DictionaryFor(ref obj, out dict);
			if (dict != null && dict.get_Exists(ref dictionaryid)) { return dict.get_Item(ref dictionaryid) ;}
			return null;
		}
		/// <summary>
		/// Determine whether a dictionary id is exactly equal to a given string
		/// </summary>
        /// <param name="obj">Object (either spreadsheet, report, graph))</param>
        /// <param name="dictionaryid">A key id string</param>
		/// <param name="value">A value string</param>
		/// <returns>Returns boolean true if the value is o a given string</returns>
		public static bool ItemMatchDictionary(ref object obj, string dictionaryid, string value)
		{
            DICTIONARY._Dictionary dict = null;
            DictionaryFor(ref obj, out dict);
			object k = dictionaryid;
			if (dict !=null && dict.get_Exists(ref k)) 
			{
				object v =dict.get_Item(ref k);
				// Only string values can match. Other value types always give false.
				if (v != null && v is string && (v as string) == value) { return true; } 
			}
			return false;
		}
        /// <summary>
        /// Extract a certain item from the workbook given the key and value para.
        /// </summary>
        /// <param name="item">item in workbook</param>
        /// <param name="outitem">Item object where the extracted item will be stored</param>
        /// <param name="option">Extraction option</param>
        /// <param name="itemtype">Item type (workbook, spreadsheet, graph etc)</param>
        /// <param name="dictionaryid">dictionary key id to be searched</param>
        /// <param name="value">Value stored in the dictionary object</param>
        public static void ExtractItemWithDictionaryId(ref STATISTICA.WorkbookItem item, ref object outitem, STATISTICA.WorkbookExtractOptions option, STATISTICA.WorkbookItemType itemtype, string dictionaryid, string value)
        {
            // A non-null outitem means an earlier branch of the recursion already found a match,
            // so the search stops.
            if (outitem != null) { return; }
            // if null return
            if (item == null) { return; }
            // Folders are searched depth-first: the children first, then the walk goes on from the
            // folder's next sibling.
            if (item.Type == STATISTICA.WorkbookItemType.wbitFolder)
            {
                STATISTICA.WorkbookItem folder = item;
                item = item.Child;
                ExtractItemWithDictionaryId(ref item, ref outitem, option, itemtype, dictionaryid, value);
                if (outitem != null) { return; }
                // Once the children are done, the walk goes on from the folder's next sibling.
                try { CommonFunctions.ReleaseComObject(ref item); item = folder.Next; }
                catch { item = null; }
            }
            if (item != null)
            {
                if (item.Type == itemtype)
                {
                    DICTIONARY._Dictionary dict = null;
                    Dictionary(ref item, out dict);
                    object k = dictionaryid;
                    if (dict != null && dict.get_Exists(ref k))
                    {
                        object v = dict.get_Item(ref k);
                        if (v != null && v is string && (v as string) == value)
                        {
                            // The first match wins. The matched item is not released because it is
                            // still needed.
                            outitem = item.Extract(option);
                            return;
                        }
                    }
                }
                try
                {
                    STATISTICA.WorkbookItem nextitem = null;
                    try
                    {
                        // Next is read before the release so that the walk can go on once the
                        // current COM reference is freed.
                        nextitem = item.Next;
                    }
                    catch
                    {
                        nextitem = null;
                    }
                    CommonFunctions.ReleaseComObject(ref item);
                    item = nextitem;
                }
                catch { item = null; }
                // Recursion happens once per sibling, so a very long item list deepens the stack.
                ExtractItemWithDictionaryId(ref item, ref outitem, option, itemtype, dictionaryid, value);
            }
        }
		/// <summary>
		/// Extract a certain item from the workbook given the key and value para.
		/// </summary>
		/// <param name="wkb">Workbook.</param>
		/// <param name="sprs">Output, array of spreadsheets.</param>
		/// <param name="firstspreadsheetonly">Flag to indicate to extract the first spreadsheet only.</param>
        /// <param name="option">Extraction option for the item.</param>
        /// <param name="extractitemtypes">Workbook Item Type for the extraction.</param>
		public static void ExtractItems (ref STATISTICA.Workbook wkb, ref ArrayList sprs, bool firstspreadsheetonly, STATISTICA.WorkbookExtractOptions option, STATISTICA.WorkbookItemType extractitemtypes)
		{
			if (wkb == null) { return;}
			STATISTICA.WorkbookItem item =  wkb.Root.Child;
			if (item != null) { STASTISTICAWorkbookFunctions.ExtractItems(ref item,ref sprs,firstspreadsheetonly,option, extractitemtypes );}
		}
        /// <summary>
        /// Extract a certain item from the workbook given the key and value para.
        /// </summary>
        /// <param name="item">Item in the workbook.</param>
        /// <param name="items">Arraylist of item objects.</param>
        /// <param name="firstspreadsheetonly">Extract first spreadsheet only.</param>
        /// <param name="option">Extraction option for the item.</param>
        /// <param name="itemtype">Workbook Item Type for the extraction.</param>
        public static void ExtractItems(ref STATISTICA.WorkbookItem item, ref ArrayList items, bool firstspreadsheetonly, STATISTICA.WorkbookExtractOptions option, STATISTICA.WorkbookItemType itemtype)
        {
            if (item  == null)             { return; }
            if (item.Type == STATISTICA.WorkbookItemType.wbitFolder)
            {
                STATISTICA.WorkbookItem folder = item;
                item = item.Child;
                ExtractItems(ref item, ref items, firstspreadsheetonly, option, itemtype);
                try { CommonFunctions.ReleaseComObject(ref item); item = folder.Next; }
                catch { item = null; }
            }
            if (item != null)
            {
                STATISTICA.WorkbookItem nextitem = null;
                if (item.Type == itemtype)
                {
                    if (items == null) { items = new ArrayList(); }
                    // With firstspreadsheetonly set, the walk stops after the first match by
                    // setting item to null.
                    if ((items.Count > 0 & firstspreadsheetonly)) { item = null; }
                    else
                    {
                        try { nextitem = item.Next; }
                        catch { nextitem = null; }
                        // Items are collected in tree order. Extracted objects are kept in the
                        // list and not released.
                        object o = item.Extract(option);
                        items.Add(o);
                        CommonFunctions.ReleaseComObject(ref item);
                        item = nextitem;
                    }
                }
                else
                {
                    try
                    {
                        try { nextitem = item.Next; }
                        catch { nextitem = null; }
                        CommonFunctions.ReleaseComObject(ref item);
                        item = nextitem;
                    }
                    catch { item = null; }
                }
                ExtractItems(ref item, ref items, firstspreadsheetonly, option, itemtype);
            }
        }
		/// <summary>
		/// Extract a certain item from the workbook given the key and value para.
		/// </summary>
		/// <param name="wkb">Workbook.</param>
		/// <param name="spr">Output, spreadsheet.</param>
		/// <param name="option">Extraction option.</param>
		public static void ExtractFirstSpreadsheeet ( ref STATISTICA.Workbook wkb, ref STATISTICA.Spreadsheet spr, STATISTICA.WorkbookExtractOptions option)
		{
			ExtractSpreadsheet(ref wkb, ref spr, option,1);
		}
        /// <summary>
        /// Extracts the first spreadsheet of the workbook whose name contains namepart (ignoring
        /// case); spr is left as it is when there is none.
        /// </summary>
        public static void ExtractFirstSpreadsheeet(ref STATISTICA.Workbook wkb, ref STATISTICA.Spreadsheet spr, STATISTICA.WorkbookExtractOptions option, string namepart)
        {
            ArrayList list = null;
            ExtractItems(ref wkb, ref list, false, option, STATISTICA.WorkbookItemType.wbitSpreadsheetItem);
            if (list == null) return;
            foreach (object o in list)
            {
                STATISTICA.Spreadsheet candidate = (STATISTICA.Spreadsheet)o;
                if (candidate.Name != null && candidate.Name.IndexOf(namepart, StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    spr = candidate;
                    break;
                }
            }
            list.Clear();
        }
        /// <summary>
        /// Extract a certain item from the workbook given the key and value para.
        /// </summary>
        /// <param name="wkb">Workbook.</param>
        /// <param name="spr">Output, spreadsheet.</param>
        /// <param name="option">Extraction option.</param>
        /// <param name="index">Index of the spreadsheet to be extracted from the worbook.</param>
        public static void ExtractSpreadsheet (ref STATISTICA.Workbook wkb, ref STATISTICA.Spreadsheet spr, STATISTICA.WorkbookExtractOptions option, int index)
		{
			ArrayList list = null;
			// An index of 1 or less stops at the first match; larger indexes collect every match.
			// Example: index 3 needs at least 3 matches, or spr is left unchanged.
			ExtractItems(ref wkb, ref list, (index <= 1), option, STATISTICA.WorkbookItemType.wbitSpreadsheetItem);
			if (list != null && list.Count > 0 && list.Count >= index && index > 0) 
			{
				spr = (STATISTICA.Spreadsheet) list[index -1];
				list.Clear();
			}
		}
        /// <summary>
        /// Extract a certain item from the workbook given the key and value para.
        /// </summary>
        /// <param name="wkb">Workbook.</param>
        /// <param name="graph">Output, graph.</param>
        /// <param name="option">Extraction option.</param>
        /// <param name="index">Index of the spreadsheet to be extracted from the worbook.</param>
        public static void ExtractGraph(ref STATISTICA.Workbook wkb, ref SolteNor.Graph graph, STATISTICA.WorkbookExtractOptions option, int index)
		{
            ArrayList list = null;
            ExtractItems(ref wkb, ref list, (index <= 1), option, STATISTICA.WorkbookItemType.wbitGraphItem);
			if (list != null && list.Count > 0 && list.Count >= index && index > 0) 
			{
                graph = (SolteNor.Graph ) list[index -1];
				list.Clear();
			}
		}
        /// <summary>
        /// Extract AN9Y item from the workbook given the key 
        /// </summary>
        /// <param name="wkb">Workbook.</param>
        /// <param name="item">Output, graph.</param>
        /// <param name="option">Extraction option.</param>
        /// <param name="index">Index of the spreadsheet to be extracted from the worbook.</param>
        /// <param name="type">Type of the item to be extracted</param>
        public static void ExtractItem(ref STATISTICA.Workbook wkb, ref object item, STATISTICA.WorkbookExtractOptions option, int index, STATISTICA.WorkbookItemType type)
        {
            ArrayList list = null;
            ExtractItems(ref wkb, ref list, (index <= 1), option, type);
            if (list != null && list.Count > 0 && list.Count >= index && index > 0) 
            {
                item = list[index - 1];
                list.Clear();
            }
        }
        /// <summary>
        /// Extract a certain item from the workbook given the key and value para.
        /// </summary>
        /// <param name="wkb">Workbook.</param>
        /// <param name="item">Output, graph array.</param>
        /// <param name="option">Extraction option.</param>
        /// <param name="nofitemstoextract">Number of the spreadsheet to be extracted fromm the .</param>
        /// <param name="type">Type of the item to be extracted</param>
        public static void ExtractFirstNItems(ref STATISTICA.Workbook wkb, ref object[] item, STATISTICA.WorkbookExtractOptions option, int nofitemstoextract, STATISTICA.WorkbookItemType type)
        {
            ArrayList list = null;
            ExtractItems(ref wkb, ref list, false, option, type);
            // If fewer matches exist than requested, item is left unchanged rather than partly
            // filled.
            if (list != null && list.Count > 0 && list.Count >= nofitemstoextract && nofitemstoextract > 0) 
            {
                item = new object[nofitemstoextract];
                for (int ctr = 0; ctr < nofitemstoextract; ctr ++)
                {
                    item[ctr] = list[ctr];
                }
                list.Clear();
            }
        }
        /// <summary>
        /// Extract a certain item from the workbook given the key and value para.
        /// </summary>
        /// <param name="startnode">A WorkbookItem.</param>
        /// <param name="item">Item to extract</param>
        /// <param name="searchitemname">Item name to search</param>
        /// <param name="searchitemtype">Item type to search</param>
        /// <returns>Returns true if item is found</returns>
        internal static bool CheckIfItemExists(STATISTICA.WorkbookItem startnode, ref STATISTICA.WorkbookItem item, string searchitemname, STATISTICA.WorkbookItemType searchitemtype)
        {
            STATISTICA.WorkbookItem currentnode = startnode;
            // The search stops at the first node whose name matches. searchitemtype is never
            // checked, so an item of any type with that name counts.
            while (currentnode != null && item == null)
            {
                if (currentnode.Name.Equals(searchitemname)) { item = currentnode; }
                else
                {
                    STATISTICA.WorkbookItem childnode = null;
                    try { childnode = currentnode.Child; }
                    catch { childnode = null; }
                    if (childnode != null)
                    {
                        bool itemfound = CheckIfItemExists(childnode, ref item, searchitemname, searchitemtype);
                        if (item != null) { return itemfound; }
                    }
                    try { currentnode = currentnode.Next; }
                    catch { currentnode = null; }
                }
            }
            if (item != null) return true;
            return false;
        }

		/// <summary>
        /// Create a folder in a current workbook.
		/// </summary>
        /// <param name="wkb">Name of workbook.</param>
        /// <param name="foldername">Name of the folder.</param>
        public static void AddFolderToWorkBook(ref STATISTICA.Workbook wkb, string foldername)
        {
            STATISTICA.WorkbookItem foundfolder = null;
            if (!CheckIfItemExists(wkb.Root, ref foundfolder, foldername, STATISTICA.WorkbookItemType.wbitFolder))
            {
                // New folders go last under the root. An existing folder with that name, of any
                // type, stops a duplicate.
                foundfolder = wkb.InsertFolder(wkb.Root, STATISTICA.WorkbookPlacement.atFirst);
                if (foundfolder != null) { foundfolder.Name = foldername; }
            }
            CommonFunctions.ReleaseComObject(ref foundfolder);
        }
		
		/// <summary>
		/// Create an item in a current workbook.
		/// </summary>
        /// <param name="wkb">Name of workbook.</param>
        /// <param name="item">Name of item.</param>
		/// <param name="foldername">Name of the folder where the item will be inserted.</param>
        /// <param name="itemname">Name of the item.</param>
		public static void AddItemToWorkbook(ref STATISTICA.Workbook wkb,ref object item, string foldername, string itemname)
		{
			STATISTICA.WorkbookItem foundfolder = null;
            // If no item with that name exists, nothing is inserted and item keeps the value it
            // came in with.
            if (CheckIfItemExists(wkb.Root, ref foundfolder, foldername, STATISTICA.WorkbookItemType.wbitFolder))
			{
				item = wkb.InsertObject(item, foundfolder, STATISTICA.WorkbookPlacement.atFirst);
				((STATISTICA.WorkbookItem)item).Name = itemname;
			}
		}
        /// <summary>
        /// Copu the whole workbook to another workbook.
        /// </summary>
        /// <param name="destination">The destination workbook.</param>
        /// <param name="source">Empty workbook.</param>
		public static void Copy(ref STATISTICA.Workbook destination, ref STATISTICA.Workbook source)
		{
			//check if destination is null
			if (destination == null) { return;}
			STATISTICA.WorkbookItem sourceroot = source.Root;
			
			if(sourceroot != null)
			{ 
				//get first child in src root
				STATISTICA.WorkbookItem desroot = destination.Root;
				if (sourceroot.Child != null)
				{
					STATISTICA.WorkbookItem srcchild = sourceroot.Child;
					// The source root is released before the copy begins, and released a second
					// time afterwards.
					CommonFunctions.ReleaseComObject(ref sourceroot);
					//extract the item and add to destination workbook
					STASTISTICAWorkbookFunctions.Copy(ref destination, ref desroot, ref srcchild, STATISTICA.WorkbookPlacement.atFirst);
					CommonFunctions.ReleaseComObject(ref srcchild);
				}
				CommonFunctions.ReleaseComObject(ref desroot);
			}
            CommonFunctions.ReleaseComObject(ref sourceroot);
        }
        /// <summary>
        /// Copy a whole workbook to another workbook.
        /// </summary>
        /// <param name="destination">The destination workbook.</param>
        /// <param name="desfolder">Current folder.</param>
        /// <param name="itemtobecopied">STATISTICA item to be copied.</param>
		/// <param name="placement">Workbook placement</param>
		public static void Copy(ref STATISTICA.Workbook destination, ref STATISTICA.WorkbookItem desfolder, ref STATISTICA.WorkbookItem itemtobecopied, STATISTICA.WorkbookPlacement placement)
		{
			try
			{
				STATISTICA.WorkbookItem temp = null;
				STATISTICA.WorkbookItem tempsib = null;
				STATISTICA.WorkbookItem tempchild = null;
                if (itemtobecopied != null)
                {
                    // Sibling and child are read before the extract and release, while the item
                    // can still be reached.
                    if (itemtobecopied.Next != null) { tempsib = itemtobecopied.Next; }
                    if (itemtobecopied.Child != null) { tempchild = itemtobecopied.Child; }
                    //extract the itemtobecopied
                    temp = STASTISTICAWorkbookFunctions.ExtractItems(ref destination, ref desfolder, ref itemtobecopied, placement);

                    //release com object
                    CommonFunctions.ReleaseComObject(ref itemtobecopied);
                    itemtobecopied = null;
                    //if the tempsib is not null move the itemtocopy to current root
                    if (tempsib != null)
                    {
                        placement = STATISTICA.WorkbookPlacement.atFirst;
                        itemtobecopied = tempsib;
                    }

                    //if temp child is not null copy the children into the new folder
                    if (tempchild != null)
                    {
						if (temp != null) { STASTISTICAWorkbookFunctions.Copy(ref destination, ref temp, ref tempchild, STATISTICA.WorkbookPlacement.atFirst); }
                    }
                    // Every failure is swallowed, so a copy can end partway through without any
                    // sign.
                    if (itemtobecopied != null) { STASTISTICAWorkbookFunctions.Copy(ref destination, ref desfolder, ref itemtobecopied, placement); }
                }
			}
			catch (Exception) { } 
		}
        /// <summary>
        /// Extract item from one workbook to another.
        /// </summary>
        /// <param name="destination">The destination workbook.</param>
        /// <param name="desitem">Specified folder.</param>
        /// <param name="item">Item to be extracted.</param>
        /// <param name="placement">Stat object placement.</param>
        /// <returns>Returns WorkbookItem extracted</returns>
        public static STATISTICA.WorkbookItem ExtractItems (ref STATISTICA.Workbook destination, ref STATISTICA.WorkbookItem desitem, ref STATISTICA.WorkbookItem item, STATISTICA.WorkbookPlacement placement)
		{
			STATISTICA.WorkbookItem result = null;
			string itemname = null;
			// Folders are recreated empty. Other items are extracted with automatic import and
			// inserted as copies.
			if (item.Type == STATISTICA.WorkbookItemType.wbitFolder) 
			{
				itemname = item.Name;
				result = destination.InsertFolder(desitem, placement);
			} 
			else 
			{
				itemname = item.Name;
                result = destination.InsertObject(item.Extract(STATISTICA.WorkbookExtractOptions.wbxoAutomaticImport), desitem, placement);
			}
			result.Name = itemname;
			return result;
		}

		/// <summary>
		/// Delete all item not in a workbook given the type.
		/// </summary>
		/// <param name="wkb">Workbook.</param>
		/// <param name="typetokeep">The workbook type to keep.</param>
		public static void DeleteAllOtherItems (ref STATISTICA.Workbook wkb, STATISTICA.WorkbookItemType typetokeep)
		{
			STATISTICA.WorkbookItem item = null;
            // Starts with the  root.Child only since root is undeletable  and enter all folders.
            try { item = wkb.Root.Child.Child; }
			catch { item = null; }
			while (item != null)
			{
				STATISTICA.WorkbookItem nextitem = null;
				if (item.Type == typetokeep)
				{
				 try { item = item.Next; }
				 catch { item = null; }
				}
				else
				{
					// Next is read before Delete so that the walk survives the removal.
					try { nextitem = item.Next; }
				 catch { nextitem = null; }
					item.Delete();
					CommonFunctions.ReleaseComObject(ref item);
					item = nextitem;
				}
			}
        }

        /// <summary>
        /// Adds the file  to the output.
        /// <para>This adds the analysis items to the dmr.</para>
        /// </summary>
        /// <param name="wkb">The WKB.</param><param name="projprop">The project properties.</param><param name="itemExtractionType">Type of the item extraction.</param><param name="topFolderName">Name of the top folder.</param><param name="makenewtopfolder">if set to <c>true</c> [makenewtopfolder].</param><param name="subfoldername">The subfoldername.</param><param name="newMultipleWorkbook">if set to <c>true</c> [newMultipleWorkbook].</param><param name="location">The location.</param><param name="itemTitle">The item title.</param><param name="appOutput">The application output.</param>
        internal static void AddWorkbookItemsToRouteOutput(STATISTICA.Workbook wkb, ProjectProperties projprop, STATISTICA.WorkbookExtractOptions itemExtractionType, string topFolderName, bool makenewtopfolder, string subfoldername, bool newMultipleWorkbook, object location, object itemTitle, ref STATISTICA.ApplicationOutput appOutput)
        {
            bool wasvisible = false;
            try
            {
                // The result workbook is hidden during routing and shown again afterwards only if
                // it was visible to begin with.
                if (((STATISTICA._Workbook)projprop.Project.ResultWorkbook.Workbook).Visible)
                {
                    wasvisible = true;
                    projprop.Project.ResultWorkbook.Visible(false);
                }
            }
            catch { } //die silently

            if (wkb != null)
            {
                try
                {
                    STATISTICA.WorkbookItem firstitem = ((STATISTICA._Workbook)wkb).Root.Child;
                    while (firstitem != null)
                    {
                        // Descends through the first children until the first item that is not a
                        // folder. Only that item and its siblings are routed.
                        if (firstitem.Type != STATISTICA.WorkbookItemType.wbitFolder) { break; }
                        firstitem = firstitem.Child;
                    }
                    //add all items not contained in a folder
                    STATISTICA.StaDocCollection col = new STATISTICA.StaDocCollectionClass();
                    STATISTICA.WorkbookItem nextitem = null;
                    //get all items not stored in a folder
                    while (firstitem != null)
                    {
                        // Next is read before the release. If extraction throws, the catch below
                        // drops the whole routing.
                        nextitem = firstitem.Next;
                        ((STATISTICA._StaDocCollection)col).Add(firstitem.Extract(itemExtractionType));
                        CommonFunctions.ReleaseComObject(ref firstitem);
                        firstitem = nextitem;
                    }
                    //Create the top folder of the outputs so we can attach the extracted items
                    appOutput = ((STATISTICA._Application)projprop.Application).RouteOutput(col, topFolderName, makenewtopfolder, subfoldername, newMultipleWorkbook, location, itemTitle);
                    CommonFunctions.ReleaseComObject(ref col);
                }
				catch { } //die silently
            }
            try { if (wasvisible) { projprop.Project.ResultWorkbook.Visible(wasvisible); } }
            catch { } //die silently
        }
	}// End of class StatisticaWorkbookFunctions
}// End of namespace AlreRen.DataMinerRecipe.Core
