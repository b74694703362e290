/*
 * Holds a project's STATISTICA workbook and the helpers that tag workbooks and items with ID
 * values in their window dictionaries. When no workbook is held, it is opened lazily from a fixed
 * file in the project's working directory. Items reach a dictionary through the window of their
 * graph, macro, report or spreadsheet object; other item types, folders included, have no window,
 * and the dictionary helpers skip them. COM references fetched here are released after use, and
 * Release drops the held workbook.
 */
#region Using Directives

using System;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core.Enums;
using System.Runtime.InteropServices;
using AlreRen.DataMinerRecipe.Core;
using System.IO;
using DICTIONARYLib;
using SolteNor;
using System.Collections.Generic;
using AlreRen.DataMinerRecipe.View;
using System.Windows.Forms;
using AlreRen.DataMinerRecipe.Engine;

#endregion

namespace AlreRen.DataMinerRecipe.Model
{
  [ComVisible(false)]
  public abstract class WorkBookBase
  {
    #region FIELDS

    /// <summary>
    /// Null until a derived class creates a workbook or Workbook opens one, and set back to null by
    /// Release.
    /// </summary>
    protected Workbook m_WorkBook = null;
    protected ProjectProperties m_ProjectProperties = null;

    #endregion

    #region CONSTRUCTORS / DESTRUCTORS

    public WorkBookBase() { }

    #endregion

    #region Mutators


    /// <summary>
    /// Sets key to val in window's dictionary, overwriting any earlier value; a null window is
    /// ignored.
    /// </summary>
    public void AssignIDToWindow( ref Window window, object key, object val )
    {
      if( window != null )
      {
        Dictionary wdic = (Dictionary)window.Dictionary;
        wdic.Set( ref key, ref val );
        CommonFunctions.ReleaseComObject( ref wdic );
      }
    }


    /// <summary>
    /// True only when window's dictionary has an entry for key whose trimmed text equals the
    /// trimmed val, so a stored " 7 " matches "7". val must be a non-null string whenever the key
    /// exists.
    /// </summary>
    public bool IsKeyValuePairMatchThisWindow( ref Window window, object key, object val )
    {
      bool bretVal = false;

      if( window != null )
      {
        Dictionary wdic = (Dictionary)window.Dictionary;
        if( wdic.get_Exists( ref key ) )
        {
          object missingval = Type.Missing;
          if( wdic.Get( ref key, ref missingval ).ToString().Trim() == ((string)val).Trim() )
            bretVal = true;
        }
        CommonFunctions.ReleaseComObject( ref wdic );
      }
      return bretVal;
    }


    public void AssignIDToWorkBook( string keyid, string ID )
    {
      Window window = this.Workbook.Window;
      AssignIDToWindow( ref window, keyid, ID );
      CommonFunctions.ReleaseComObject( ref window );
    }


    public void AssignIDToSpreadsheet( ref Spreadsheet obj, string keyid, string ID )
    {

      Window window = obj.Window;
      AssignIDToWindow( ref window, keyid, ID );
      CommonFunctions.ReleaseComObject( ref window );
    }

    /// <summary>
    /// Assign succeeds for every item that has a window, while IsKeyMatch compares the stored
    /// value; an item without a window returns false for both codes.
    /// </summary>
    public bool IDToWorkBookItem( ref WorkbookItem obj, string keyid, string ID, AssignOrIsKeyMatch code )
    {
      Window refwindow = null;
      GetRefToWindowOfObject( ref obj, ref refwindow );
      string newkeyid = keyid;
      if( newkeyid == null )
        newkeyid = keyid;

      bool bretval = false;
      if( refwindow != null )
      {
        if( code == AssignOrIsKeyMatch.Assign )
        {
          AssignIDToWindow( ref refwindow, newkeyid, ID );
          bretval = true;
        }
        else if( code == AssignOrIsKeyMatch.IsKeyMatch )
          bretval = IsKeyValuePairMatchThisWindow( ref refwindow, newkeyid, ID );

        CommonFunctions.ReleaseComObject( ref refwindow );
      }
      return bretval;
    }

    /// <summary>
    /// obj must be a WorkbookItem. Unlike the overload above, Assign returns true even when no
    /// window is found, because AssignIDToWindow ignores a null window.
    /// </summary>
    public bool IDToWorkBookItem( ref object obj, string keyid, string ID, AssignOrIsKeyMatch code, WorkbookItemType objType )
    {
      if( obj == null )
        return false;
      Window refwindow = null;
      GetRefToWindowOfObject( ref obj, objType, ref refwindow );

      string newkeyid = keyid;

      bool bretval = false;
      if( code == AssignOrIsKeyMatch.Assign )
      {
        AssignIDToWindow( ref refwindow, newkeyid, ID );
        bretval = true;
      }
      else if( code == AssignOrIsKeyMatch.IsKeyMatch )
        bretval = IsKeyValuePairMatchThisWindow( ref refwindow, newkeyid, ID );

      CommonFunctions.ReleaseComObject( ref refwindow );
      return bretval;
    }

    /// <summary>
    /// The cast is chosen by objType rather than the item's own Type, so objType must match the
    /// item's object; any other type yields a null window.
    /// </summary>
    public void GetRefToWindowOfObject( ref object obj, WorkbookItemType objType, ref Window window )
    {
      WorkbookItem wkbookitem = (WorkbookItem)obj;
      Graph wgraph = null;
      Macro wmacro = null;
      Spreadsheet wspreadsheet = null;
      Report wreport = null;
      switch( objType )
      {
        case WorkbookItemType.witGraph:
          {
            wgraph = (Graph)wkbookitem.Object;
            window = wgraph.Window;
            break;
          }
        case WorkbookItemType.witMacro:
          {
            wmacro = (Macro)wkbookitem.Object;
            window = wmacro.Window;
            break;
          }
        case WorkbookItemType.witReport:
          {
            wreport = (Report)wkbookitem.Object;
            window = wreport.Window;
            break;
          }
        case WorkbookItemType.witSpreadsheet:
          {
            wspreadsheet = (Spreadsheet)wkbookitem.Object;
            window = wspreadsheet.Window;
            break;
          }
        default:
          {
            window = null;
            break;
          }
      }
    } // GetRefToWindowOfObject()

    /// <summary>
    /// Same lookup keyed on obj.Type; folders, layouts and other types give a null window.
    /// </summary>
    public void GetRefToWindowOfObject( ref WorkbookItem obj, ref Window window )
    {
      Graph wgraph = null;
      Macro wmacro = null;
      Spreadsheet wspreadsheet = null;
      Report wreport = null;
      switch( obj.Type )
      {
        case WorkbookItemType.witGraph:
          {
            wgraph = (Graph)obj.Object;
            window = wgraph.Window;
            break;
          }
        case WorkbookItemType.witMacro:
          {
            wmacro = (Macro)obj.Object;
            window = wmacro.Window;
            break;
          }
        case WorkbookItemType.witReport:
          {
            wreport = (Report)obj.Object;
            window = wreport.Window;
            break;
          }
        case WorkbookItemType.witSpreadsheet:
          {
            wspreadsheet = (Spreadsheet)obj.Object;
            window = wspreadsheet.Window;
            break;
          }
        default:
          {
            window = null;
            break;
          }
      }
    } // GetRefToWindowOfObject()

    /// <summary>
    /// Returns the trimmed value under keyid from the item's window, or null when the item has no
    /// window or no such key.
    /// </summary>
    public string GetValueFromDictionaryID( ref WorkbookItem obj, string keyid )
    {
      Window refwindow = null;
      GetRefToWindowOfObject( ref obj, ref refwindow );
      string newkeyid = keyid;

      return GetValueForKeyForWindow( ref refwindow, newkeyid );
    } // GetValueFromDictionaryID()


    public string GetValueForKeyForWindow( ref Window window, object key )
    {
      string retval = null;
      if( window != null )
      {
        Dictionary wdic = (Dictionary)window.Dictionary;
        if( wdic.get_Exists( ref key ) )
        {
          object missingval = Type.Missing;
          retval = wdic.Get( ref key, ref missingval ).ToString().Trim();
        }
        CommonFunctions.ReleaseComObject( ref wdic );
      }

      return retval;
    } // GetValueForKeyForWindow()

    #endregion

    /// <summary>
    /// Copies dictionary entries from one non-folder item to another when both have windows.
    /// </summary>
    protected void CopyDictionaryForItem( ref WorkbookItem source, ref WorkbookItem destination )
    {
      if( !(source.Type != WorkbookItemType.witFolder && source != null) )
        return;

      if( destination == null)
        return;
      Window sourcewin = null;
      Window destwin = null;
      GetRefToWindowOfObject( ref source, ref sourcewin );
      GetRefToWindowOfObject( ref destination, ref destwin );

      if( sourcewin != null && destwin != null)
        CopyDictionary( ref sourcewin, ref destwin );
      CommonFunctions.ReleaseComObject( ref sourcewin );
      CommonFunctions.ReleaseComObject( ref destwin );
    }


    /// <summary>
    /// Copies every entry of sw's dictionary into dw's, overwriting equal keys and keeping keys
    /// that only dw has; keys are read by position from 1 to Count.
    /// </summary>
    protected void CopyDictionary( ref Window sw, ref Window dw )
    {
      Dictionary sdic = (Dictionary)sw.Dictionary;
      Dictionary ddic = (Dictionary)dw.Dictionary;
      object keyname = null;
      object keyval = null;
      object missingval = Type.Missing;

      for( int count = 1; count <= sdic.Count; count++ )
      {
        keyname = sdic.get_KeyAt( count );
        keyval = sdic.Get( ref keyname, ref missingval );
        ddic.Set( ref keyname, ref keyval );
      }

      CommonFunctions.ReleaseComObject( ref sdic );
      CommonFunctions.ReleaseComObject( ref ddic );
    }


    #region Accessors

    /// <summary>
    /// Opens the project's workbook file on first use when none is held and the file exists;
    /// otherwise returns the held workbook, which may be null.
    /// </summary>
    public Workbook Workbook
    {
      get
      {
        if( m_WorkBook == null && File.Exists (WorkBookFileName))
          this.m_WorkBook = (Workbook)this.m_ProjectProperties.Application.Workbooks.Open( WorkBookFileName, false );
        return m_WorkBook;
      }
    }


    /// <summary>
    /// Dictionary key under which the workbook and its items store their ID.
    /// </summary>
    public string KeyID
    {
      get
      {
        return ApplicationResource.ID_STATISTICA_DOCUMENTID_STATISTICAResultWorkbookID;
      }
    }

    /// <summary>
    /// For a working directory C:\P this gives C:\P\WorkbookAssociatedWithCurrentProject.stw.
    /// </summary>
    protected string WorkBookFileName
    {
      get
      {
        return this.m_ProjectProperties.PathToWorkingDirectory + "\\" + "WorkbookAssociatedWithCurrentProject.stw";
      }
    }

    #endregion

    /// <summary>
    /// Shows or hides the results workbook.
    /// </summary>
    public void Visible(bool visible)
    {
      // Reading Workbook here may open the project file before the visibility is set.
      if( Workbook != null )
        Workbook.Visible = visible;
    }

    /// <summary>
    /// Hides the workbook unless bDisposed is set, then releases and clears the reference,
    /// swallowing every error; a later Workbook read opens the file again if it exists.
    /// </summary>
    public void Release(bool bDisposed)
    {
      try
      {
        if( m_WorkBook != null )
        {
            if( !bDisposed )
            {
                try
                {
                    m_WorkBook.Visible = false;
                }
                catch
                {
                }
            }
          CommonFunctions.ReleaseComObject( ref this.m_WorkBook );
        }
        this.m_WorkBook = null;
      }
      catch
      {
      }
    }

    /// <summary>
    /// As a BeforeClose handler, this cancels the close and hides the workbook instead.
    /// </summary>
    private void Workbook_BeforeClose( ref bool Cancel )
    {
      Cancel = true;
      m_WorkBook.Visible = false;
    }

    private void m_WorkBook_BeforeSave( bool SaveAsUI, ref bool Cancel )
    {
    }

  } // WorkBookBase 

} // AlreRen.DataMinerRecipe.Model
