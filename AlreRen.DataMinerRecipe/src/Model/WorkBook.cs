/*
 * Builds and maintains a STATISTICA results workbook whose folder tree mirrors a tree of NodeTag
 * steps. Folders and items are found by a depth-first walk from the root in CheckIfItemExists.
 * Folders match by name, and other items match by the ID stored under KeyID in their window
 * dictionary. Adding, replacing, extracting and deleting items all begin with that search, and the
 * COM references obtained along the way are handed to CommonFunctions.ReleaseComObject. Whole
 * workbooks are copied by recursing over Next and then Child links, duplicating each item together
 * with its dictionary entries.
 */
#region Using Directives

using System;
using AlreRen.DataMinerRecipe.Core.Enums;
using AlreRen.DataMinerRecipe.Core;
using STATISTICA;
using System.Runtime.InteropServices;
using DICTIONARYLib;
using SolteNor;
using AlreRen.DataMinerRecipe.Engine;

#endregion

namespace AlreRen.DataMinerRecipe.Model
{
  [ComVisible(false)]
  public class WorkBook : WorkBookBase
  {
    #region CONSTRUCTORS / DESTRUCTORS


    /// <summary>
    /// Creates an empty workbook with the given name, then stamps it with KeyID and locks its UI;
    /// pp must already hold a live Application.
    /// </summary>
    public WorkBook( ref ProjectProperties pp, string workbookname )
      : base()
    {
      this.m_ProjectProperties = pp;
      this.m_WorkBook = (Workbook)pp.Application.Workbooks.New( workbookname );
      InitializeWorkbook();
    }

    /// <summary>
    /// Clones wkb into a fresh workbook named after its root. When wkb or its root is null, the
    /// field stays null and no workbook is created, so Workbook later falls back to opening the
    /// project file from disk if that file exists.
    /// </summary>
    public WorkBook( ref ProjectProperties pp, ref Workbook wkb )
      : base()
    {
      this.m_ProjectProperties = pp;

      if( wkb == null )
        return;
      if( wkb.Root == null )
        return;

      // Only the item tree is copied here; the two-workbook Copy overload does not carry over the
      // source workbook's own window dictionary.
      this.m_WorkBook = (Workbook)pp.Application.Workbooks.New( wkb.Root.Name );
      Copy( ref this.m_WorkBook, ref wkb );
      InitializeWorkbook();

    } // WorkBook()



    /// <summary>
    /// Stores KeyID under the key KeyID in the workbook window's dictionary, so the workbook itself
    /// carries the same key that AddItemToFolder writes onto each item it inserts.
    /// </summary>
    private void InitializeWorkbook()
    {
      string ID = KeyID;
      AssignIDToWorkBook( ID, ID );
      if( this.m_WorkBook != null )
        this.m_WorkBook.SetLockUI( WorkbookLockUILevel.wbLockUIUp, Type.Missing );
    } // InitalizeWorkbook()


    /// <summary>
    /// True when a workbook is available and has a root; reading Workbook may open the project file
    /// from disk as a side effect.
    /// </summary>
    public bool Exists()
    {
      bool bExists = false;

      if( Workbook == null )
        return bExists;
      if( Workbook.Root == null )
        return bExists;

      bExists = true;

      return bExists;
    }

    /// <summary>
    /// Deletes every item below folder, depth first, so subfolders are emptied before they are
    /// deleted themselves; the folder passed in is kept. A Child or Next read that throws is
    /// treated as the end of the list.
    /// </summary>
    internal static void DeleteContentsOfFolder( ref WorkbookItem folder )
    {
      if( folder != null )
      {
        WorkbookItem child = null;

        try { child = folder.Child; }
        catch { child = null; }

        WorkbookItem child_next = null;
        while( child != null )
        {
          if( child.Type == WorkbookItemType.witFolder )
          {
            WorkbookItem childdeleteref = child;
            WorkBook.DeleteContentsOfFolder( ref childdeleteref );
          }

          // Next is read before Delete so the walk still knows the following sibling once this
          // item has been removed.
          try { child_next = child.Next; }
          catch { child_next = null; }

          child.Delete();
          child = child_next;
        }
      }
    }

    public void DeleteWorkBookContents()
    {
    } // DeleteWorkBookContents()


    #endregion

    #region PROPERTIES

    #endregion

    #region PUBLIC FUNCTIONS

    /// <summary>
    /// Creates the folder for tag inside its parent's folder, or inside the root when tag has no
    /// parent. Throws a bare Exception when a matching folder already exists anywhere in the
    /// workbook or the parent folder cannot be found, and rethrows any error from the insert.
    /// </summary>
    public void AddFolder( ref NodeTag tag )
    {
      Exception ex = null;
      WorkbookItem reffolder = null;

      bool exist = CheckIfItemExists( ref tag, ref reffolder, WorkbookItemType.witFolder, null );
      if( exist )
      {
        CommonFunctions.ReleaseComObject( ref reffolder );
        ex = new Exception();
      }

      else
      {
        WorkbookItem item = null;
        if( tag.Parent == null )
          item = this.Workbook.Root;

        else
        {
          NodeTag ptag = tag.Parent;
          if( !CheckIfItemExists( ref ptag, ref item, WorkbookItemType.witFolder, null ) )
            ex = new Exception();
        }

        if( ex == null )
          ex = AddFolder( ref item, ref tag );

        // item is released on every path, including the root reference taken when tag has no
        // parent.
        CommonFunctions.ReleaseComObject( ref item );
        if( ex != null )
          throw ex;
      }

    } // AddFolder()


    /// <summary>
    /// Finds or creates a subfolder named foldername under node's folder and returns it through
    /// addedfolderreference. The search covers the whole subtree of node's folder, so a same-named
    /// folder deeper down also counts as found. The search only runs while its result slot is null,
    /// so addedfolderreference must be null on entry or it is returned as if found. If node's
    /// folder is missing, nothing is created and addedfolderreference is left as passed.
    /// </summary>
    public void AddChildFolderTo( ref WorkbookItem addedfolderreference, NodeTag node, string foldername )
    {
      WorkbookItem item = null;
      if( !CheckIfItemExists( ref node, ref item, WorkbookItemType.witFolder, null ) )
      {
        CommonFunctions.ReleaseComObject( ref item );
        return;
      }

      NodeTag childofitem = null;
      bool existinworkbook = false;
      WorkbookItem firstchild = null;
      try { firstchild = item.Child; }
      catch { firstchild = null; }
      // childofitem is null, so folders here match by comparing foldername with their Name rather
      // than through a NodeTag.
      if( CheckIfItemExists( firstchild, ref addedfolderreference, ref childofitem, WorkbookItemType.witFolder, foldername ) )
        existinworkbook = true;

      if (!existinworkbook)
      {
        CommonFunctions.ReleaseComObject(ref addedfolderreference);
        AddFolder(ref addedfolderreference, ref item, ref childofitem, foldername);
      }

      CommonFunctions.ReleaseComObject(ref item);
    }


    /// <summary>
    /// Inserts a new folder as a child of location and names it from node, or from foldername when
    /// node is null. Errors are returned rather than thrown, so each caller decides whether to
    /// throw.
    /// </summary>
    protected Exception AddFolder( ref WorkbookItem folder, ref WorkbookItem location, ref NodeTag node, string foldername )
    {
      Exception ex = null;

      try
      {
        folder = Workbook.InsertFolder( location, WorkbookPlacement.wbInsertInside );

        if (node != null)
          folder.Name = node.NodeName;
        else if( foldername != null )
          folder.Name = foldername;
        else
          throw new Exception();
      }
      catch( Exception e )
      {
        ex = e;
      }
      return ex;
    } // AddFolder()


    /// <summary>
    /// For callers that need only success or failure: the new folder's reference is released at
    /// once.
    /// </summary>
    protected Exception AddFolder( ref WorkbookItem location, ref NodeTag node )
    {
      WorkbookItem refitem = null;
      Exception ex = AddFolder( ref refitem, ref location, ref node, null );
      CommonFunctions.ReleaseComObject( ref refitem );
      return ex;
    }

    /// <summary>
    /// Finds an item anywhere in the workbook and deletes it, removing a folder's contents first;
    /// returns whether the item was found.
    /// </summary>
    internal bool DeleteItem( NodeTag node, WorkbookItemType searchitemtype, string itemid )
    {
      return DeleteItem( node, searchitemtype, itemid, true );
    }


    /// <summary>
    /// With deletefolderalsoifitemisfolder false, a found folder is emptied but left in place,
    /// which is how DeleteFolderContents works; for a non-folder search with the flag false nothing
    /// is deleted.
    /// </summary>
    private bool DeleteItem( NodeTag node, WorkbookItemType searchitemtype, string itemid, bool deletefolderalsoifitemisfolder )
    {
      if( Workbook == null )
        return false;

      bool bretVal = false;

      WorkbookItem tempItem = Workbook.Root;
      WorkbookItem item = null;
      if( tempItem != null )
        bretVal = CheckIfItemExists( tempItem, ref item, ref node, searchitemtype, itemid );

      if( bretVal )
      {
        if( searchitemtype == WorkbookItemType.witFolder )
          DeleteContentsOfFolder( ref item );
        if( deletefolderalsoifitemisfolder )
          item.Delete();
      }

      CommonFunctions.ReleaseComObject( ref item );
      CommonFunctions.ReleaseComObject( ref tempItem );

      return bretVal;
    }


    internal bool DeleteFolderContents( NodeTag node )
    {
      return DeleteItem( node, WorkbookItemType.witFolder, null, false );
    }

    /// <summary>
    /// Searches the entire workbook from the root and returns the match through folder; any item
    /// type can be searched, not only folders. folder must be null on entry, since the recursive
    /// search stops as soon as its result slot is non-null.
    /// </summary>
    public bool CheckIfItemExists( ref NodeTag node, ref WorkbookItem folder, WorkbookItemType searchitemtype, string itemid )
    {
      if( Workbook == null )
        return false;

      bool bretVal = false;

      WorkbookItem tempItem = Workbook.Root; //gets root
      if( tempItem != null )
        bretVal = CheckIfItemExists( tempItem, ref folder, ref node, searchitemtype, itemid );

      CommonFunctions.ReleaseComObject( ref tempItem );

      return bretVal;
    }


    /// <summary>
    /// Depth-first, pre-order search over startnode, its descendants and every later sibling,
    /// finishing each sibling's subtree before moving on; returns true once item is set. Child or
    /// Next reads that throw count as absent links. For example, with a root holding folders A
    /// (child B) and C, the visit order is root, A, B, C.
    /// </summary>
    internal bool CheckIfItemExists( WorkbookItem startnode, ref WorkbookItem item, ref NodeTag searchnode, WorkbookItemType searchitemtype, string itemid )
    {
      WorkbookItem iteratenode = startnode;
      while( iteratenode != null && item == null )
      {
        if( IsItemEqualSearchItem( ref iteratenode, ref searchnode, searchitemtype, itemid ) )
          item = iteratenode;
        else
        {
          WorkbookItem iteratenodechild = null;

          try { iteratenodechild = iteratenode.Child; }
          catch { iteratenodechild = null; }

          if( iteratenodechild != null )
          {
            bool returnval = CheckIfItemExists( iteratenodechild, ref item, ref searchnode, searchitemtype, itemid );
            if( item != null )
            {
              return returnval;
            }
          }

          try { iteratenode = iteratenode.Next; }
          catch { iteratenode = null; }
        }
      }
      if( item != null )
        return true;

      return false;
    }


    /// <summary>
    /// Decides whether one workbook item matches the search. Layouts never match, and a type
    /// mismatch or a failing Type read gives false. Folders match by name: against itemid when
    /// searchnode is null, otherwise against searchnode.NodeName with extra checks by step ID.
    /// Other items match when their window dictionary holds itemid under KeyID, and items without a
    /// window never match.
    /// </summary>
    private bool IsItemEqualSearchItem( ref WorkbookItem item, ref NodeTag searchnode, WorkbookItemType searchitemtype, string itemid )
    {
      if( searchitemtype == WorkbookItemType.witLayout )
        return false;

      try
      {
        if( item != null && item.Type != searchitemtype )
          return false;
      }
      catch
      {
        return false;
      }

      bool bmatch = false;

      Window window = null;
      object refobject = item;
      GetRefToWindowOfObject( ref refobject, searchitemtype, ref window );
      if( window != null || searchitemtype == WorkbookItemType.witFolder )
      {
        if( item.Type == WorkbookItemType.witFolder )
        {
          if( searchnode == null && itemid != null && itemid == item.Name )
            bmatch = true;
          else if( searchnode != null && item.Name == searchnode.NodeName )
          {
            // Steps in this list, and MultipleDeployment, match on the folder name alone.
            if( !(searchnode.ID !=StepID.DataDefinition
                && searchnode.ID !=StepID.DataCleaning
                && searchnode.ID !=StepID.DataRedundancy
                && searchnode.ID !=StepID.TargetVariable
                && searchnode.ID !=StepID.Target
                && searchnode.ID !=StepID.ResultFolderNode) || searchnode.ID == StepID.MultipleDeployment )
              bmatch = true;

            else
            {
              // Other steps under a Target or TargetVariable node also need the workbook parent
              // folder's name to equal VariableName, so same-named step folders under different
              // variables stay apart. For example, with VariableName Y, a folder Tree inside
              // folder Y matches and one inside folder X does not.
              if( searchnode.Parent != null && (searchnode.Parent.ID == StepID.Target || searchnode.Parent.ID == StepID.TargetVariable) )
              {
                if( searchnode.VariableName == item.Parent.Name )
                  bmatch = true;
              }

              else
                bmatch = true;
            }
          }
        }
        else
        {
          if( IsKeyValuePairMatchThisWindow( ref window, this.KeyID, itemid ) )
            bmatch = true;
        }

        if( window != null )
          CommonFunctions.ReleaseComObject( ref window );
      }

      return bmatch;
    }

    /// <summary>
    /// Adds item to the folder that node maps to, and does nothing when that folder is not found.
    /// </summary>
    public void AddItemToWorkBook( ref object item, WorkbookItemType itype, string itemid, ref NodeTag node, string itemname, bool deleteitem )
    {
      WorkbookItem reffolder = null;

      if( CheckIfItemExists( ref node, ref reffolder, WorkbookItemType.witFolder, null ) )
        AddItemToFolder( ref item, itype, itemid, ref node, ref reffolder, itemname, deleteitem );
    }


    /// <summary>
    /// Inserts item inside foldertoadditemto and tags it with itemid under KeyID. With deleteitem
    /// set, an existing item of the same type and itemid anywhere below the folder is deleted
    /// first, so the call replaces it. itemname must not be null.
    /// </summary>
    public void AddItemToFolder( ref object item, WorkbookItemType itype, string itemid, ref NodeTag node, ref WorkbookItem foldertoadditemto, string itemname, bool deleteitem )
    {
      WorkbookItem existingitem = null;

      WorkbookItem firstchild = null;
      try { firstchild = foldertoadditemto.Child; }
      catch { firstchild = null; }
      if( CheckIfItemExists( firstchild, ref existingitem, ref node, itype, itemid ) && deleteitem )
      {
        existingitem.Delete();
        CommonFunctions.ReleaseComObject( ref existingitem );
      }

      existingitem = Workbook.InsertObject( item, foldertoadditemto, WorkbookPlacement.wbInsertInside );

      // Line breaks become spaces, so a CR LF pair between two words is stored as two spaces.
      itemname = itemname.Replace( '\n', ' ' );
      itemname = itemname.Replace( '\r', ' ' );

      existingitem.Name = itemname;
      // Assigning fails only when the inserted object has no window (anything but a graph, macro,
      // report or spreadsheet), and such an item is removed again.
      if( !IDToWorkBookItem( ref existingitem, this.KeyID, itemid, AssignOrIsKeyMatch.Assign ) )
        existingitem.Delete();

      CommonFunctions.ReleaseComObject( ref existingitem );
    }

    /// <summary>
    /// Copies the items of wkb into the folder that node maps to; does nothing when wkb is empty or
    /// that folder is not found.
    /// </summary>
    public void AddAllWorkbookItems( ref Workbook wkb, string itemid, NodeTag node, WorkbookExtractOptions extractOptions, bool deleteitems, bool bUseHeaderTitle, string sAppendItemName )
    {
      if( wkb == null )
        return;
      if( wkb.Root == null )
        return;
      if( wkb.Root.Child == null )
        return;

      WorkbookItem workbookitem = null;
      CheckIfItemExists( ref node, ref workbookitem, WorkbookItemType.witFolder, null );

      if( workbookitem != null )
        AddAllWorkBookItems( ref wkb, itemid, ref workbookitem, extractOptions, deleteitems, bUseHeaderTitle, sAppendItemName );
      CommonFunctions.ReleaseComObject( ref workbookitem );
    }

    public void AddAllWorkBookItems( ref Workbook wkb, string itemid, ref WorkbookItem folder, WorkbookExtractOptions extractOptions, bool deleteitem, bool bUseHeaderTitle )
    {
      AddAllWorkBookItems( ref wkb, itemid, ref folder, extractOptions, deleteitem, bUseHeaderTitle, null );
    }


    /// <summary>
    /// Walks wkb iteratively, using depth to know how far it may climb back, and places every item
    /// that is not a folder or layout flat into folder, so the source folder structure is not kept.
    /// Each item is extracted with extractOptions and named with appendToItemName added as a
    /// suffix.
    /// </summary>
    public void AddAllWorkBookItems( ref Workbook wkb, string itemid, ref WorkbookItem folder, WorkbookExtractOptions extractOptions, bool deleteitem, bool bUseHeaderTitle, string appendToItemName )
    {
      if( wkb == null )
        return;
      if( wkb.Root == null )
        return;
      if( wkb.Root.Child == null )
        return;

      WorkbookItem nextItem = wkb.Root.Child;

      WorkbookItem currentItem = null;
      WorkbookItemType otheritemtype = WorkbookItemType.witGraph;
      string objname = null;
      int depth = 0;

      while( nextItem != null )
      {
        if( nextItem.Type != WorkbookItemType.witFolder && nextItem.Type != WorkbookItemType.witLayout )
        {
          // Renames the item in the source workbook itself to the spreadsheet's header text before
          // it is copied.
          if( (bUseHeaderTitle) && (nextItem.Type == WorkbookItemType.witSpreadsheet) )
            nextItem.Name = ((Spreadsheet)nextItem.Object).Header.Value.ToString();

          currentItem = NextItemInWalk( nextItem, ref depth );
          otheritemtype = nextItem.Type;
          objname = nextItem.Name;
          if( appendToItemName != null )
            objname = objname + appendToItemName;
          object refobj = nextItem.Extract( extractOptions );
          NodeTag tag = null;
          // tag is null, so an existing item in folder is matched by type and itemid only.
          AddItemToFolder( ref refobj, otheritemtype, itemid, ref tag, ref folder, objname, deleteitem );


          nextItem = currentItem;
        }

        else if( nextItem.Type == WorkbookItemType.witFolder )
        {
          // Descends into a folder's children and raises depth; an empty folder is passed over by
          // moving to its next sibling or an ancestor's.
          WorkbookItem folderItem = nextItem;
          try { nextItem = nextItem.Child; }
          catch { nextItem = null; }
          if( nextItem != null )
            depth++;
          else
            nextItem = NextItemInWalk( folderItem, ref depth );
        }

        else if( nextItem.Type == WorkbookItemType.witLayout )
        {
          nextItem = NextItemInWalk( nextItem, ref depth );
        }
      }

      CommonFunctions.ReleaseComObject( ref nextItem );
      CommonFunctions.ReleaseComObject( ref currentItem );
    }

    /// <summary>
    /// Returns the item that follows item's subtree in a pre-order walk: its next sibling, or else
    /// the next sibling of the nearest ancestor that has one, lowering depth for each level
    /// climbed. Returns null once no sibling exists at depth 0. For example, at depth 1 with no
    /// sibling, depth drops to 0 and the parent's Next is returned, or null if it has none.
    /// </summary>
    private static WorkbookItem NextItemInWalk( WorkbookItem item, ref int depth )
    {
      WorkbookItem next = null;
      while( item != null && next == null )
      {
        try { next = item.Next; }
        catch { next = null; }
        if( next == null )
        {
          if( depth == 0 )
            return null;
          depth--;
          try { item = item.Parent; }
          catch { item = null; }
        }
      }
      return next;
    }

    /// <summary>
    /// Returns a clone of the matching item, or null when none is found.
    /// </summary>
    public object ExtractItemFromWorkBook( ref NodeTag node, WorkbookItemType searchitemtype, string itemid )
    {
      return ExtractItemFromWorkBook( ref node, searchitemtype, itemid, WorkbookExtractOptions.wbExtractClone );
    }


    /// <summary>
    /// extractOption decides what Extract returns for the found item; the result is null when
    /// nothing matches.
    /// </summary>
    public object ExtractItemFromWorkBook( ref NodeTag node, WorkbookItemType searchitemtype, string itemid, WorkbookExtractOptions extractOption )
    {
      WorkbookItem existingitemtobeextracted = null;
      object tempObj = null;

      if( CheckIfItemExists( ref node, ref existingitemtobeextracted, searchitemtype, itemid ) )
      {
        tempObj = existingitemtobeextracted.Extract( extractOption );
      }

      CommonFunctions.ReleaseComObject( ref existingitemtobeextracted );
      return tempObj;
    }


    /// <summary>
    /// Copies this workbook into destination: first the workbook window's dictionary entries, when
    /// both windows exist, then the item tree below the root.
    /// </summary>
    public void Copy( ref Workbook destination )
    {
      if( destination == null )
        return;

      WorkbookItem source = Workbook.Root;
      if( source != null )
      {
        WorkbookItem dest = destination.Root;

        Window swin = Workbook.Window;
        Window dwin = destination.Window;
        if( swin != null && dwin != null )
          CopyDictionary( ref swin, ref dwin );

        CommonFunctions.ReleaseComObject( ref swin );
        CommonFunctions.ReleaseComObject( ref dwin );
        Copy( ref destination, ref dest, ref source );
      }
    }


    /// <summary>
    /// Copies only the item tree of source into destination; the two workbooks' own window
    /// dictionaries are left as they are.
    /// </summary>
    public void Copy( ref Workbook destination, ref Workbook source )
    {
      if( destination == null )
        return;

      WorkbookItem sourceroot = source.Root;
      if( sourceroot != null )
      {
        WorkbookItem destinationroot = destination.Root;
        Copy( ref destination, ref destinationroot, ref sourceroot );
      }
    }


    /// <summary>
    /// Recursively copies what follows source in the tree, with desitem as its counterpart in
    /// destination. The next sibling goes below desitem and the first child goes inside it, and
    /// each copy, read back through desitem.Next or desitem.Child, becomes the counterpart for the
    /// next call. The roots themselves are never copied, only what lies under them. A sibling chain
    /// recurses one level per sibling, and any exception ends copying of that branch without being
    /// reported.
    /// </summary>
    private void Copy( ref Workbook destination, ref WorkbookItem desitem, ref WorkbookItem source)
    {
      try
      {
        WorkbookItem itemNext = null;
        WorkbookItem desNext = desitem;
        WorkbookPlacement putatlocation = WorkbookPlacement.wbInsertAbove;
        //first handle the Next
        if( source.Next != null )
        {
          itemNext = source.Next;
          putatlocation = WorkbookPlacement.wbInsertBelow;

          CopyItems( ref destination, ref desitem, ref itemNext, putatlocation );
          desNext = desitem.Next;
          Copy( ref destination, ref desNext, ref itemNext );
        }

        //then handle the Child
        if( source.Child != null )
        {
          itemNext = source.Child;
          putatlocation = WorkbookPlacement.wbInsertInside;

          CopyItems( ref destination, ref desitem, ref itemNext, putatlocation );
          desNext = desitem.Child;
          Copy( ref destination, ref desNext, ref itemNext );
        }
      }
      catch
      {
      }
    }


    /// <summary>
    /// Recreates item at placement relative to desitem: a folder as an empty folder, anything else
    /// as an inserted clone of its extract. Its name and window dictionary entries are copied
    /// afterwards.
    /// </summary>
    private void CopyItems( ref Workbook destination, ref WorkbookItem desitem, ref WorkbookItem item, WorkbookPlacement placement )
    {
      WorkbookItem newItem = null;
      if( item.Type == WorkbookItemType.witFolder )
        newItem = destination.InsertFolder( desitem, placement );
      else
        newItem = destination.InsertObject( item.Extract(WorkbookExtractOptions.wbExtractClone), desitem, placement );
      newItem.Name = item.Name;
      CopyDictionaryForItem( ref item, ref newItem );
    } // CopyItems

    /// <summary>
    /// Returns the result of the underlying SaveAs; reading Workbook may open the project file
    /// first.
    /// </summary>
    public bool SaveAs( string filename, bool overwrite )
    {
      return Workbook.SaveAs( filename, overwrite );
    }

    #endregion

  } // WorkBook

} // AlreRen.DataMinerRecipe.Model
