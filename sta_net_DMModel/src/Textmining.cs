/*
 * Implements a text-mining node for the data-miner workspace: it edits a text-mining configuration
 * through a WPF window and then drives the host application's text-mining analysis to produce
 * result documents, an optional downstream dataset and a deployment PMML node. Edit validates the
 * stored selections against the current input, edits a copy of the parameters and commits that
 * copy only when the window returns true. While the window is open, the public _Parameters_*
 * handlers and event_SelectVariables run on the node and change the specifications, the list files
 * and the in-memory edit buffers. ExecuteModelBase reads the same specifications to fill the
 * startup dialog, runs the analysis, collects outputs from the result dialog, and in a finally
 * block steps the analysis back and closes it. The state shared by all of these is the node's
 * stored Parameters object and ThisNodePtr, through which they reach the application path and the
 * input dataset.
 */
using AlreRen.DataMinerNodes.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

using static AlreRen.DataMinerNodes.Model.Nodes.Deployment.AnalysisModelsSupport;
using DataMiningAnalysis = AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

using SM = AlreRen.DataMinerNodes.Model;
using SMN = AlreRen.DataMinerNodes.Model.Nodes;
using SVNME = AlreRen.DataMinerNodes.View.Textmining;
using VNM = AlreRen.DataMinerNodes.ViewModel;
using VNMN = AlreRen.DataMinerNodes.ViewModel.Nodes;
using VNMNTM = AlreRen.DataMinerNodes.ViewModel.Nodes.TextMining;

using STATISTICADataMiner;
using STATISTICA = global::STATISTICA;

namespace AlreRen.DataMinerNodes.Model
{
  /// <summary>
  /// COM-visible node class with no generated class interface, so COM callers reach it only through
  /// the interfaces it implements. The Guid attribute holds the same identifier that CLSID and
  /// TextMiningNodeIdentifier return in braced form, and the three must stay equal for the node to
  /// be matched to its registration.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("c9e2a2a0-3d45-11d4-9ff4-00c04fa0d540")]
  public class Textmining : RapidDeploymentBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, STATISTICADataMiner.IConsumeModel, VNMN.TextMining.ITextMiningModel
  {
    /// <summary>
    /// Folder under the application path that holds the shipped stop lists. It starts with a
    /// backslash because GetStopListFile appends it straight to ThisNodePtr.Application.Path, and
    /// it ends with one so that a file name can be appended directly.
    /// </summary>
    static readonly string REFERENCE_FILE_PATH = @"\TextMiner\";
    /// <summary>
    /// File names only, with no folder part. GetStopListFile appends exactly one of these to
    /// REFERENCE_FILE_PATH according to the stemming language, and each constant is used by one
    /// case of that switch.
    /// </summary>
    static readonly string DANISH_STOP_FILE = @"DanishStoplist.txt";
    static readonly string DUTCH_STOP_FILE = @"DutchStoplist.txt";
    static readonly string ENGLISH_STOP_FILE = @"EnglishStoplist.txt";
    static readonly string FINISH_STOP_FILE = @"FinishStoplist.txt";
    static readonly string FRENCH_STOP_FILE = @"Frenchtoplist.txt";
    static readonly string GERMAN_STOP_FILE = @"GermanStoplist.txt";
    static readonly string HUNGARIAN_STOP_FILE = @"HungarianStoplist.txt";
    static readonly string ITALIAN_STOP_FILE = @"ItalianStoplist.txt";
    static readonly string NORWEGIAN_STOP_FILE = @"NorwegianStoplist.txt";
    static readonly string PORTUGUESE_STOP_FILE = @"Portugueselist.txt";
    static readonly string RUSSIAN_STOP_FILE = @"RussianStoplist.txt";
    static readonly string SPANISH_STOP_FILE = @"SpanishStoplist.txt";
    static readonly string SWEDISH_STOP_FILE = @"SwedishStoplist.txt";

    /// <summary>
    /// Typed view of the base class's _Parameters. Because of the 'as' cast the getter returns null
    /// when the stored object is some other type. ValidateSelectedVariables tests for that null,
    /// while Edit and ExecuteModelBase dereference the result directly.
    /// </summary>
    private VNMNTM.Textmining Parameters
    {
      get
      {
        return _Parameters as VNMNTM.Textmining;
      }
      set
      {
        _Parameters = value;
      }
    }  
  
    /// <summary>
    /// Identifier handed to DataMinerModelBase.CreatePMMLNode at the end of ExecuteModelBase when
    /// the run produces PMML. Its clsid matches CLSID, and its dmiFile is a path relative to the
    /// application.
    /// </summary>
    public static DataMinerModelBase.NodeIdentifier TextMiningNodeIdentifier =
    new DataMinerModelBase.NodeIdentifier()
    {
      dmiFile = "\\NewNodes\\Textmining.dmi",
      clsid = "{c9e2a2a0-3d45-11d4-9ff4-00c04fa0d540}"
    };

    /// <summary>
    /// Returns a new, empty text-mining view-model on every read; nothing is cached, so each caller
    /// gets its own instance.
    /// </summary>
    public override VNM.ViewModelMainBase NewParameters
    {
      get
      {
        return new VNMN.TextMining.Textmining();
      }
    }

    /// <summary>
    /// Answers false to the base class's check for an input descriptor on edit. Edit handles a
    /// missing input spreadsheet itself, by switching the text source to files.
    /// </summary>
    protected override bool CheckForInputDescriptorOnEdit
    {
      get { return false; }
    }

    /// <summary>
    /// Returns false because the node can run with no input at all: ExecuteModelBase then relies on
    /// the document list picked in the file browser.
    /// </summary>
    public override bool RequiresInput(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode)
    {
      return false;
    }

    /// <summary>
    /// Declares an output dataset. ExecuteModelBase fills ppOutputData only when the document
    /// chosen by OutputDocumentType is actually produced, so the output can still be null after a
    /// run.
    /// </summary>
    public override bool HasOutputDataset
    {
      get { return true; }
    }

    public STATISTICADataMiner.DMNodePlacement Placement
    {
      get
      {
        return DMNodePlacement.scDMPlacementAnalysis;
      }
    }

    public string CLSID
    {
      get
      {
        return "{c9e2a2a0-3d45-11d4-9ff4-00c04fa0d540}";
      }
    }

    /// <summary>
    /// Builds the full path of the shipped stop list for the selected stemming language. Both
    /// Default and Auto map to the English list. A value that matches no case returns only the
    /// folder path, ending in a backslash. Example: German gives ApplicationPath + "\TextMiner\" +
    /// "GermanStoplist.txt".
    /// </summary>
    private string GetStopListFile(VNMN.TextMining.TextminingSpecs specs)
    {
      string stopListPath = ThisNodePtr.Application.Path + REFERENCE_FILE_PATH;
      // StemmingLanguage is stored as an int, so every case casts the enum member to int for the
      // comparison.
      switch (specs.StemmingLanguage)
      {
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageDefault:
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageAuto:
          stopListPath += ENGLISH_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageDanish:
          stopListPath += DANISH_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageDutch:
          stopListPath += DUTCH_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageFinnish:
          stopListPath += FINISH_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageFrench:
          stopListPath += FRENCH_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageGerman:
          stopListPath += GERMAN_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageHungarian:
          stopListPath += HUNGARIAN_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageItalian:
          stopListPath += ITALIAN_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageNorwegian:
          stopListPath += NORWEGIAN_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguagePortuguese:
          stopListPath += PORTUGUESE_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageRussian:
          stopListPath += RUSSIAN_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageSpanish:
          stopListPath += SPANISH_STOP_FILE;
          break;
        case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageSwedish:
          stopListPath += SWEDISH_STOP_FILE;
          break;
      }
      // Reached with no file name appended for any language the switch does not list.
      return stopListPath;
    }

    /// <summary>
    /// Lets the user pick the spreadsheet variable that holds the document text and stores it in
    /// FirstVariableString. Here e.Parameters must be the specifications object itself, unlike the
    /// other handlers, which receive the whole Textmining view-model. When no spreadsheet structure
    /// can be read, the handler throws a COMException with E_FAIL.
    /// </summary>
    public override void event_SelectVariables(object sender, VNM.ViewModelEventArgs e)
    {
      var specs = e.Parameters as VNMN.TextMining.TextminingSpecs;
      bool valueEncoded = false;
      // Input index 1 is the node's first input. The value-encoding flag is returned but not used
      // here.
      global::STATISTICA.InputSpreadsheet pInput = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out valueEncoded);
      if (pInput == null)
      {
        throw new COMException(Support.ErrorMessages.UnableToGetSpreadsheetStructure, Support.ComExceptionCodes.E_FAIL);
      }

      // Used as the upper bound passed to the selection dialog.
      int num_of_variables = pInput.NumberOfVariables;

      // Boxed as object so it can be passed by ref: the dialog receives the current selection and
      // returns the new one in the same variable.
      object selectedVars = specs.FirstVariableString;

      // The sender must be a FrameworkElement inside a WPF Window, or the cast throws. The
      // window's native handle is passed to the dialog as an int so that the dialog has that
      // window as its owner.
      var window = ModelBase.FindParent<Window>((FrameworkElement)sender);
      var windowInteropHelper = new WindowInteropHelper(window);
      var hwnd = windowInteropHelper.Handle;
      // The spec is changed only when the dialog returns true and also hands back a non-null
      // selection. Cancelling leaves FirstVariableString and StopWordsFile untouched.
      if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwnd, FLAGFOR_VARIABLE_DIALOG, null, Support.Resource.ID_VARIABLESELECTION_TITLE, Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 1, 1, num_of_variables, ref selectedVars) &&
          selectedVars != null)
      {
        specs.FirstVariableString = selectedVars as string;
        // Seeds a stop list only when the field still shows the "none" display text, so a list the
        // user already chose is kept. CompareTo is called on StopWordsFile, so the field must not
        // be null here.
        if (specs.StopWordsFile.CompareTo(Support.Resource.RESOURCE_DISPLAY_NONE) == 0)
        {
          // Always picks the English list. The language-dependent choice made by GetStopListFile
          // is used only in _Parameters_FileOpenDialog.
          specs.StopWordsFile = ThisNodePtr.Application.Path + @"\TextMiner\EnglishStoplist.txt";
        }
      }
    }

    /// <summary>
    /// Same flow as event_SelectVariables, but it stores the variable that holds document file
    /// names in ThirdVariableString. ProcessParametersOnSpecsQuickTab reads that variable when
    /// PathsInSpreadsheets is set. Here the specifications are taken from the Textmining view-model
    /// carried in the event args.
    /// </summary>
    public void _Parameters__SelectVariablesDocumentPath(object sender, EventArgs e)
    {
      var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining).Specifications;
      bool valueEncoded = false;
      global::STATISTICA.InputSpreadsheet pInput = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out valueEncoded);
      if (pInput == null)
      {
        throw new COMException(Support.ErrorMessages.UnableToGetSpreadsheetStructure, Support.ComExceptionCodes.E_FAIL);
      }

      int num_of_variables = pInput.NumberOfVariables;

      object selectedVars = specs.ThirdVariableString;

      var window = ModelBase.FindParent<Window>((FrameworkElement)sender);
      var windowInteropHelper = new WindowInteropHelper(window);
      var hwnd = windowInteropHelper.Handle;
      // The same dialog arguments as the first-variable selection are used. A true result with a
      // non-null selection is required before anything changes.
      if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwnd, FLAGFOR_VARIABLE_DIALOG, null, Support.Resource.ID_VARIABLESELECTION_TITLE, Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 1, 1, num_of_variables, ref selectedVars) &&
           selectedVars != null)
      {
        specs.ThirdVariableString = selectedVars as string;
        if (specs.StopWordsFile.CompareTo(Support.Resource.RESOURCE_DISPLAY_NONE) == 0)
        {
          specs.StopWordsFile = ThisNodePtr.Application.Path + @"\TextMiner\EnglishStoplist.txt";
        }
      }
    }

    /// <summary>
    /// Chooses the project database file. With CreateNewProject set it shows a save dialog so a new
    /// file can be named; with UseExistingProject set it shows an open dialog. If neither flag is
    /// set, or the dialog is cancelled, ActiveProjectDatabaseFile keeps its value.
    /// </summary>
    public void _Parameters_OpenProject(object sender, EventArgs e)
    {
      var specs = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;
      global::STATISTICA._Application statApp = this.ThisNodePtr.Application;
      // A Windows Forms filter string: display text and pattern separated by '|'. The open branch
      // may append a second pair.
      string filter = "TM DB Files (*.dbs)|*.dbs";

      if (specs.Specifications.CreateNewProject)
      {
        SaveFileDialog saveFileDialog = new SaveFileDialog();

        saveFileDialog.InitialDirectory = statApp.Path + @"\TexMiner";
        saveFileDialog.Filter = filter;
        saveFileDialog.RestoreDirectory = true;
  
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
          specs.Specifications.ActiveProjectDatabaseFile = saveFileDialog.FileName;
        }
      }
      else if (specs.Specifications.UseExistingProject)
      {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();

        openFileDialog1.InitialDirectory = statApp.Path + @"\TexMiner";
        // The UseExistingProject test repeats the outer branch condition, so in practice only
        // DeployNewDocuments decides whether PMML files are offered. Example: with deployment the
        // filter becomes "TM DB Files (*.dbs)|*.dbs|PMML Files (*.xml)|*.xml", which gives two
        // choices in the file type box.
        if (specs.Specifications.UseExistingProject && specs.Specifications.DeployNewDocuments)
        {
          filter = filter + "|PMML Files (*.xml)|*.xml";
      }
        openFileDialog1.Filter = filter;
        openFileDialog1.RestoreDirectory = true;
  
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
          specs.Specifications.ActiveProjectDatabaseFile = openFileDialog1.FileName;
        }
      }
    }

    /// <summary>
    /// Picks the documents to mine through the crawler browser dialog and stores their paths in
    /// DocumentList. Afterwards the display text is updated and a language-specific stop list is
    /// seeded. Nothing changes unless the browser returns true.
    /// </summary>
    public void _Parameters_FileOpenDialog(object sender, EventArgs e)
    {
      string display;
      var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining).Specifications;
      // Passed by ref as object so the browser can start from the current list and return its new
      // selection in the same variable.
      var selectedItems = (object)specs.DocumentList;
      if (AlreRen.STATISTICA.NET.Include.Support.Funcs.InternalCrawlerBrowserDailog(ref selectedItems))
      {
        // The converted array can be null or empty; the next test handles both cases.
        specs.DocumentList = SupportFunctions.ConvertToArray<string>(selectedItems);

        if (specs.DocumentList != null && specs.DocumentList.Length > 0)
        {
          display = Support.Resource.ID_SELECTED;
          // All three parts of the display show the same "selected" resource text. An empty result
          // resets the display to a default TextDisplay.
          specs.DocumentDisplay = new VNM.TextDisplay(display, display, display);
      }
        else
        {
          specs.DocumentDisplay = new VNM.TextDisplay();
      }

        // Seeds the stop list only when none has been chosen yet. Unlike the variable-selection
        // handlers, the file is chosen by GetStopListFile from the stemming language.
        if (specs.StopWordsFile.CompareTo(Support.Resource.RESOURCE_DISPLAY_NONE) == 0)
        {
          specs.StopWordsFile = GetStopListFile(specs);
        }
      }
    }

    /// <summary>
    /// Lets the user pick a phrase list file and stores its path in PhrasesDisplay. The file's
    /// contents are not read here: opening it only shows that it can be read. Any failure is shown
    /// in a message box together with the exception text, and the path is then left unchanged.
    /// </summary>
    public void _Parameters_PhrasesFileOpenDialog(object sender, EventArgs e)
    {
      var specs = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;
      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      global::STATISTICA._Application statApp = this.ThisNodePtr.Application;
      openFileDialog1.Title = Support.Resource.ID_TEXTMINING_OPENPHRASEFILEDIALOGTITLE;
      openFileDialog1.InitialDirectory = statApp.Path + @"\TexMiner";
      openFileDialog1.Filter = "txt files (*.txt)|*.txt";
      openFileDialog1.RestoreDirectory = true;
 
      Stream myStream = null;

      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        try
        {
          // OpenFile opens the chosen file for reading. The stream is disposed at once by the
          // using block, because it serves only as a readability check before the path is stored.
          if ((myStream = openFileDialog1.OpenFile()) != null)
          {
            using (myStream)
            {
              specs.Specifications.PhrasesDisplay = openFileDialog1.FileName;
            }
          }
        }
        catch (Exception ex)
        {
          System.Windows.Forms.MessageBox.Show(Support.ErrorMessages.ERROR_COULDNOTREADFILE + ex.Message);
        }
      }
    }

    /// <summary>
    /// Same pattern as the phrase picker, but the chosen path goes to StopWordsFile. That path is
    /// later passed to the analysis whenever stop words are excluded.
    /// </summary>
    public void _Parameters_StopWordFileOpenDialog(object sender, EventArgs e)
    {
      var specs = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;
      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      global::STATISTICA._Application statApp = this.ThisNodePtr.Application;
      openFileDialog1.Title = Support.Resource.ID_TEXTMINING_OPENSTOPWORDDIALOGTITLE;
      // Unlike the other pickers, this initial directory ends with a separator.
      openFileDialog1.InitialDirectory = statApp.Path + @"\TexMiner\";
      openFileDialog1.Filter = "txt files (*.txt)|*.txt";
      openFileDialog1.RestoreDirectory = true;
 
      Stream myStream = null;

      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        try
        {
          if ((myStream = openFileDialog1.OpenFile()) != null)
          {
            using (myStream)
            {
              specs.Specifications.StopWordsFile = openFileDialog1.FileName;
            }
          }
        }
        catch (Exception ex)
        {
          System.Windows.Forms.MessageBox.Show(Support.ErrorMessages.ERROR_COULDNOTREADFILE + ex.Message);
        }
      }
    }

    /// <summary>
    /// Picks a synonym file, records its path and loads its entries into EditSynonymList. Each line
    /// must hold exactly one ':' that separates the root from its definition. Example:
    /// "car:automobile" gives Root "car" and RootDefination "automobile". A line such as "a:b:c",
    /// or one with no colon, is skipped.
    /// </summary>
    public void _Parameters_SynonymFileOpenDialog(object sender, EventArgs e)
    {
      var specs = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;
      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      openFileDialog1.Title = Support.Resource.ID_TEXTMINING_OPENSYNONYMDIALOGTITLE;
      openFileDialog1.InitialDirectory = @"c:\";
      openFileDialog1.Filter = "txt files (*.txt)|*.txt";
      openFileDialog1.RestoreDirectory = true;

      Stream myStream = null;
      string strLine = null;

      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        try
        {
          if ((myStream = openFileDialog1.OpenFile()) != null)
          {
            using (myStream)
            {
              specs.Specifications.SynonymsDisplay = openFileDialog1.FileName;
              // The lines are read through a second reader opened on the same path, while the
              // stream opened for the check stays open until the using block ends.
              TextReader tr = new StreamReader(openFileDialog1.FileName);
              // The list is cleared before parsing, so the file replaces the previous entries
              // rather than adding to them. If reading fails halfway, the list keeps the lines
              // parsed before the failure.
              specs.Specifications.EditSynonymList.Clear();
              while ((strLine = tr.ReadLine()) != null)
              {
                // The parts are not trimmed, so any spaces around the colon stay in Root and
                // RootDefination.
                string[] split = strLine.Split(new Char[] { ':' });
                if (split.Length == 2)
                {
                  specs.Specifications.EditSynonymList.Add(new VNMN.TextMining.EditSynonymItem { Root = split[0], RootDefination = split[1] });
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          System.Windows.Forms.MessageBox.Show(Support.ErrorMessages.ERROR_COULDNOTREADFILE + ex.Message);
        }
      }
    }

    /// <summary>
    /// Same readability-check pattern, storing the chosen path in InclusionWordsDisplay.
    /// ExecuteModelBase uses that path when inclusion words are enabled.
    /// </summary>
    public void _Parameters_InclusionFileOpenDialog(object sender, EventArgs e)
    {
      var specs = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;
      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      openFileDialog1.Title = Support.Resource.ID_TEXTMINING_OPENINCLUSIONWORDDIALOGTITLE;
      openFileDialog1.InitialDirectory = @"c:\";
      openFileDialog1.Filter = "txt files (*.txt)|*.txt";
      openFileDialog1.RestoreDirectory = true;

      Stream myStream = null;

      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        try
        {
          if ((myStream = openFileDialog1.OpenFile()) != null)
          {
            using (myStream)
            {
              specs.Specifications.InclusionWordsDisplay = openFileDialog1.FileName;
            }
          }
        }
        catch (Exception ex)
        {
          System.Windows.Forms.MessageBox.Show(Support.ErrorMessages.ERROR_COULDNOTREADFILE + ex.Message);
        }
      }
    }

    /// <summary>
    /// Opens the modal synonym editor on a separate view-model that is filled with the current
    /// entries. The entries are written back to the specifications only when the window closes with
    /// DialogResult true.
    /// </summary>
    public void _Parameters_SynonymEditOpenDialog(object sender, EventArgs e)
    {
      var parameters = (e as VNM.ViewModelEventArgs).Parameters as VNMN.TextMining.Textmining;
      var specs = parameters.Specifications;
      Window owner = ModelBase.FindParent<Window>(sender as FrameworkElement);

      AlreRen.DataMinerNodes.View.SynonymEditDialog synonymEditDlg = new AlreRen.DataMinerNodes.View.SynonymEditDialog();
      VNMNTM.SynonymEditDialog synoymEditDialogViewModel = new VNMN.TextMining.SynonymEditDialog();

      // A null list leaves the dialog view-model with whatever list it starts with.
      if (specs.EditSynonymList != null)
      {
        synoymEditDialogViewModel.EditSynonymList.Clear();
        // The dialog gets its own list holding the current items. Adding or removing rows in the
        // dialog therefore does not change specs.EditSynonymList until the Closed handler copies
        // the result back.
        foreach (var item in specs.EditSynonymList)
        {
          synoymEditDialogViewModel.EditSynonymList.Add(item);
        }
      }
      // The dialog's commands are wired to the same Textmining parameters. _Parameters_SynonymOK
      // and _Parameters_CancelSynonymsFileDialog therefore receive these parameters when they
      // close the window.
      synoymEditDialogViewModel.WireCommands(parameters);
      synonymEditDlg.DataContext = synoymEditDialogViewModel;
      synonymEditDlg.Title = Support.Resource.ID_TEXTMINING_SYNONYMSTITLE;
      synonymEditDlg.Owner = owner;
      // Registered before ShowDialog so it runs when the modal window closes. A result of false or
      // null leaves the stored list and display untouched.
      synonymEditDlg.Closed += (s, args) =>
      {
        if (synonymEditDlg.DialogResult == true)
        {
          var resultsSvnViewModel = synonymEditDlg.DataContext as VNMNTM.SynonymEditDialog;

          if (resultsSvnViewModel != null)
          {
            specs.EditSynonymList.Clear();

            // ToList makes a new list object, so the specifications end up with a copy that is
            // separate from the dialog's collection.
            var aList = resultsSvnViewModel.EditSynonymList.ToList();
            if (aList != null)
            {
              specs.EditSynonymList = aList;
            }
            // A file saved from inside the dialog becomes the synonym source shown in the
            // settings. If nothing was saved, the display text stays as it was.
            if(!String.IsNullOrEmpty(resultsSvnViewModel.SaveAsFileName))
            {
              specs.SynonymsDisplay = resultsSvnViewModel.SaveAsFileName;
            }
          }
        }
      };

      synonymEditDlg.ShowDialog();
    }

    /// <summary>
    /// Returns the whole text of the file, or null when it cannot be read; in that case an error
    /// message naming the file is shown first. Callers store the result directly, so a failed read
    /// leaves their edit text null.
    /// </summary>
    private string GetPhraseFileContent(string phraseFile)
    {
      string phraseToReturn = null;
      try
      {
        using (StreamReader sr = new StreamReader(phraseFile))
        {
          phraseToReturn = sr.ReadToEnd();
        }
      }
      catch
      {
        ModelBase.ShowErrorMessage(String.Format(Support.ErrorMessages.ERR_TEXTMINING_FILEINACCESSIBLE, phraseFile));
      }
      return phraseToReturn;
    }

    /// <summary>
    /// Opens the shared text editor for the phrase, stop-word or inclusion list. The sender must be
    /// a list whose item 0 is the clicked FrameworkElement and whose item 1 is that button's name.
    /// The name selects EditButtonType and loads that list's cached text into EditSentence, which
    /// the editor and _Parameters_EditOK work on.
    /// </summary>
    public void _Parameters_PhrasesEditOpenDialog(object sender, EventArgs e)
    {
      // The items are copied into an array for indexed access. The list must hold at least two
      // items, or reading item 1 throws.
      var pCollectionView = (System.Collections.IList)sender;
      object[] pArray = new object[pCollectionView.Count];
      for (int i = 0; i < pCollectionView.Count; i++)
      {
        pArray[i] = pCollectionView[i];
      }

      var SourceObj = e as VNM.ViewModelEventArgs;
      var parameters = SourceObj.Parameters as VNMN.TextMining.Textmining;
      var specs = parameters.Specifications;
      // The button name decides which list is edited. Any other name leaves EditButtonType
      // unchanged and the title empty, but the editor is still shown.
      string senderName = (string)pArray[1];
      string strHeader = string.Empty;

      if (senderName.CompareTo("btnPhraseEdit") == 0)
      {
        specs.EditButtonType = "PhraseEdit";

        // The file is read only when no text is cached yet for this list and a real file is set. A
        // file value equal to the "none" display text counts as unset.
        if (specs.PhraseEditSentence == null || String.IsNullOrEmpty(specs.PhraseEditSentence))
        {
          if (!String.IsNullOrEmpty(specs.PhrasesDisplay) && !String.IsNullOrWhiteSpace(specs.PhrasesDisplay) && specs.PhrasesDisplay != Support.Resource.RESOURCE_DISPLAY_NONE)
          {
            specs.PhraseEditSentence = GetPhraseFileContent(specs.PhrasesDisplay);
          }
        }
        // EditSentence starts as a copy of the list's cached text. _Parameters_EditOK compares the
        // two to decide whether anything was changed.
        specs.EditSentence = specs.PhraseEditSentence;
        strHeader = Support.Resource.ID_TEXTMINING_PHRASEEDITORTITLE;
      }
      else if (senderName.CompareTo("btnStopWordEdit") == 0)
      {
        // Both this tag and the other tag strings are compared by _Parameters_EditOK,
        // _Parameters_OpenEditFileDialog and _Parameters_NewSaveAsEditDialog, so the literal
        // values must stay in sync with those methods.
        specs.EditButtonType = "StopWordEdit";
        if (specs.PhraseEditSentence == null || String.IsNullOrEmpty(specs.StopWordEditSentence))
        {
          if (!String.IsNullOrEmpty(specs.StopWordsFile) && !String.IsNullOrWhiteSpace(specs.StopWordsFile) && specs.StopWordsFile != Support.Resource.RESOURCE_DISPLAY_NONE)
          {
            specs.StopWordEditSentence = GetPhraseFileContent(specs.StopWordsFile);
          }
        }

        specs.EditSentence = specs.StopWordEditSentence;
        strHeader = Support.Resource.ID_TEXTMINING_STOPWORDEDITORTITLE;
      }
      else if (senderName.CompareTo("btnInclusionWordEdit") == 0)
      {
        specs.EditButtonType = "InclusionEdit";
        if (specs.PhraseEditSentence == null || String.IsNullOrEmpty(specs.InclusionEditSentence))
        {
          if (!String.IsNullOrEmpty(specs.InclusionWordsDisplay) && !String.IsNullOrWhiteSpace(specs.InclusionWordsDisplay) && specs.InclusionWordsDisplay != Support.Resource.RESOURCE_DISPLAY_NONE)
          {
            specs.InclusionEditSentence = GetPhraseFileContent(specs.InclusionWordsDisplay);
          }
        }

        specs.EditSentence = specs.InclusionEditSentence;
        strHeader = Support.Resource.ID_TEXTMINING_INCLUSIONWORDEDITOR;
      }

      // The owner window is found from the clicked element, not from the list that was passed as
      // sender.
      var owner = ModelBase.FindParent<Window>((FrameworkElement)pArray[0]);

      // The editor is bound to the whole Textmining parameters, so its commands and bindings reach
      // the same Specifications object changed above.
      new AlreRen.DataMinerNodes.View.PhraseEdit()
      {
        Title = strHeader,
        DataContext = parameters,
        Owner = owner
      }.ShowDialog(HWNDParent, this);
    }

    /// <summary>
    /// OK command of the synonym editor: it closes the owning window with DialogResult true, which
    /// lets the Closed handler in _Parameters_SynonymEditOpenDialog copy the entries back.
    /// Afterwards it sets SynonymsDisplay to the synonyms resource name, which ExecuteModelBase
    /// maps to a file of that name in the Text Miner folder under the user's Personal folder.
    /// </summary>
    public void _Parameters_SynonymOK(object sender, EventArgs e)
    {
      var parameter = (e as VNM.ViewModelEventArgs).Parameters as VNMN.TextMining.Textmining;

      // Verify parameters can be converted!!!
      if (parameter == null || parameter.Specifications == null)
      {
        return;
      }
      var specs = parameter.Specifications;
      // The sender must be a FrameworkElement, or the cast throws. A null owner skips closing, but
      // the display value is still set.
      Window owner = ModelBase.FindParent<Window>((FrameworkElement)sender);
      if (owner != null)
      {
        owner.DialogResult = true;
        owner.Close();
      }

      specs.SynonymsDisplay = Support.Resource.ID_TEXTMINING_SYNONYMS;
    }

    /// <summary>
    /// OK command of the list editor. When the edited text is non-blank and differs from the list's
    /// cached text, it is written to the list's file; the user is asked for a path first if the
    /// list has none yet. The editor window is then closed with DialogResult true in every case.
    /// </summary>
    public void _Parameters_EditOK(object sender, EventArgs e)
    {
      var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining).Specifications;
      string phrase = null;
      // EditButtonType must have been set by _Parameters_PhrasesEditOpenDialog before this runs. A
      // null value would throw at CompareTo.
      if (specs.EditButtonType.CompareTo("PhraseEdit") == 0)
      {
        phrase = specs.PhraseEditSentence;
      }
      else if (specs.EditButtonType.CompareTo("StopWordEdit") == 0)
      {
        phrase = specs.StopWordEditSentence;
      }
      else if (specs.EditButtonType.CompareTo("InclusionEdit") == 0)
      {
        phrase = specs.InclusionEditSentence;
      }

      // Blank or unchanged text skips every file operation. Example: opening the editor and
      // pressing OK without typing writes nothing.
      if (!String.IsNullOrEmpty(specs.EditSentence) && !String.IsNullOrWhiteSpace(specs.EditSentence) && specs.EditSentence != phrase)
      {
        // The save dialog appears only when the edited list has no usable file name: empty,
        // whitespace, or the "none" display text. A list that already has a file is overwritten in
        // place by the write below.
        if ((specs.EditButtonType.CompareTo("PhraseEdit") == 0 && (String.IsNullOrEmpty(specs.PhrasesDisplay) || String.IsNullOrWhiteSpace(specs.PhrasesDisplay) || specs.PhrasesDisplay == Support.Resource.RESOURCE_DISPLAY_NONE)) ||
            (specs.EditButtonType.CompareTo("StopWordEdit") == 0 && (String.IsNullOrEmpty(specs.StopWordsFile) || String.IsNullOrWhiteSpace(specs.StopWordsFile) || specs.StopWordsFile == Support.Resource.RESOURCE_DISPLAY_NONE)) ||
            (specs.EditButtonType.CompareTo("InclusionEdit") == 0 && (String.IsNullOrEmpty(specs.InclusionWordsDisplay) || String.IsNullOrWhiteSpace(specs.InclusionWordsDisplay) || specs.InclusionWordsDisplay == Support.Resource.RESOURCE_DISPLAY_NONE)))
        {
          Microsoft.Win32.SaveFileDialog saveFileDialog1 = new Microsoft.Win32.SaveFileDialog();
          saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
          saveFileDialog1.RestoreDirectory = true;

          // Until a file has been saved through _Parameters_NewSaveAsEditDialog, the dialog starts
          // in a Text Miner folder under the user's Personal folder, which is created when it does
          // not exist yet. The default resource file name is filled in, and it is also stored in
          // the spec before the dialog opens.
          if (!specs.IsFilesSaved)
          {
            string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\STATISTICA" + @"\Text Miner\";
            if (!Directory.Exists(folderName))
            {
              Directory.CreateDirectory(folderName);
            }

            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\STATISTICA" + @"\Text Miner\";

            if (specs.EditButtonType.CompareTo("PhraseEdit") == 0)
            {
              saveFileDialog1.FileName = Support.Resource.ID_TEXTMINING_PHRASES;
              // Because the default name is stored before the dialog is shown, cancelling still
              // leaves this resource name in the spec. ExecuteModelBase later resolves that name
              // to the file of the same name in the Text Miner folder.
              specs.PhrasesDisplay = saveFileDialog1.FileName;
            }
            else if (specs.EditButtonType.CompareTo("StopWordEdit") == 0)
            {
              saveFileDialog1.FileName = Support.Resource.ID_TEXTMINING_STOPWORD;
              specs.StopWordsFile = saveFileDialog1.FileName;
            }
            else if (specs.EditButtonType.CompareTo("InclusionEdit") == 0)
            {
              saveFileDialog1.FileName = Support.Resource.ID_TEXTMINING_INCLUSION;
              specs.InclusionWordsDisplay = saveFileDialog1.FileName;
            }
          }
          else
          {
            // After a save-as, the dialog starts under the application path instead, and no
            // default name is filled in. Cancelling then leaves the list without a file and
            // nothing is written.
            global::STATISTICA._Application statApp = this.ThisNodePtr.Application;
            saveFileDialog1.InitialDirectory = statApp.Path + @"\TexMiner\";
          }

          // The WPF-side dialog returns a nullable bool, so only an explicit true counts as
          // confirmation.
          if (saveFileDialog1.ShowDialog() == true)
          {
            if (specs.EditButtonType.CompareTo("PhraseEdit") == 0)
            {
              specs.PhrasesDisplay = saveFileDialog1.FileName;
            }
            else if (specs.EditButtonType.CompareTo("StopWordEdit") == 0)
            {
              specs.StopWordsFile = saveFileDialog1.FileName;
            }
            else if (specs.EditButtonType.CompareTo("InclusionEdit") == 0)
            {
              specs.InclusionWordsDisplay = saveFileDialog1.FileName;
            }
          }
        }

        // Writes only when the edited list now has a non-blank file name, which may be the default
        // resource name set above.
        if ((specs.EditButtonType.CompareTo("PhraseEdit") == 0 && !String.IsNullOrEmpty(specs.PhrasesDisplay) && !String.IsNullOrWhiteSpace(specs.PhrasesDisplay)) ||
            (specs.EditButtonType.CompareTo("StopWordEdit") == 0 && !String.IsNullOrEmpty(specs.StopWordsFile) && !String.IsNullOrWhiteSpace(specs.StopWordsFile) ||
            (specs.EditButtonType.CompareTo("InclusionEdit") == 0 && !String.IsNullOrEmpty(specs.InclusionWordsDisplay) && !String.IsNullOrWhiteSpace(specs.InclusionWordsDisplay))))
        {
          TextWriter tw = null;
          if (specs.EditButtonType.CompareTo("PhraseEdit") == 0)
          {
            // StreamWriter replaces any existing content of the file. The whole buffer is written
            // with a single WriteLine, which adds one line break at the end.
            tw = new StreamWriter(specs.PhrasesDisplay);
          }
          else if (specs.EditButtonType.CompareTo("StopWordEdit") == 0)
          {
            tw = new StreamWriter(specs.StopWordsFile);
          }
          else if (specs.EditButtonType.CompareTo("InclusionEdit") == 0)
          {
            tw = new StreamWriter(specs.InclusionWordsDisplay);
          }
          if (tw != null)
          {
            tw.WriteLine(specs.EditSentence);
            tw.Close();
          }
        }
      }

      // The window is closed whether or not anything was written.
      Window dlg = ModelBase.FindParent<Window>((FrameworkElement)sender);
      if (dlg != null)
      {
        dlg.DialogResult = true;
        dlg.Close();
      }
    }

    /// <summary>
    /// Cancel command of the list editor: it closes the window with DialogResult true and, unlike
    /// _Parameters_EditOK, writes nothing to disk.
    /// </summary>
    public void _Parameters_CancelEditDialog(object sender, EventArgs e)
    {
      var specs = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;

      Window dlg = ModelBase.FindParent<Window>((FrameworkElement)sender);
      if (dlg != null)
      {
        dlg.DialogResult = true;
        dlg.Close();
      }
    }

    /// <summary>
    /// Cancel command of the synonym editor. Closing with DialogResult false makes the Closed
    /// handler in _Parameters_SynonymEditOpenDialog keep the previous entries. SynonymsDisplay is
    /// then cleared to null, so no synonym file stays selected.
    /// </summary>
    public void _Parameters_CancelSynonymsFileDialog(object sender, EventArgs e)
    {
      var specs = ((e as VNM.ViewModelEventArgs).Parameters as VNMN.TextMining.Textmining).Specifications;

      Window dlg = ModelBase.FindParent<Window>((FrameworkElement)sender);
      if (dlg != null)
      {
        dlg.DialogResult = false;
        dlg.Close();
      }

      specs.SynonymsDisplay = null;
    }

    /// <summary>
    /// Loads a synonym file into EditSynonymList from inside the synonym editor, using the same
    /// one-colon line rule as _Parameters_SynonymFileOpenDialog. SynonymsDisplay is assigned after
    /// the dialog whatever its result. On cancel it therefore becomes the dialog's empty file name.
    /// </summary>
    public void _Parameters_OpenSynonymFileDialog(object sender, EventArgs e)
    {
      var specs = ((e as VNM.ViewModelEventArgs).Parameters as VNMN.TextMining.Textmining).Specifications;

      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      openFileDialog1.InitialDirectory = @"c:\";
      openFileDialog1.Filter = "txt files (*.txt)|*.txt";
      openFileDialog1.RestoreDirectory = true;

      Stream myStream = null;
      string strLine = null;

      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        try
        {
          if ((myStream = openFileDialog1.OpenFile()) != null)
          {
            using (myStream)
            {
              TextReader tr = new StreamReader(openFileDialog1.FileName);
              // Cleared first, so the file replaces the current entries instead of adding to them.
              specs.EditSynonymList.Clear();
              while ((strLine = tr.ReadLine()) != null)
              {
                string[] split = strLine.Split(new Char[] { ':' });
                if (split.Length == 2)
                {
                  specs.EditSynonymList.Add(new VNMN.TextMining.EditSynonymItem { Root = split[0], RootDefination = split[1] });
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          System.Windows.Forms.MessageBox.Show(Support.ErrorMessages.ERROR_COULDNOTREADFILE + ex.Message);
        }
      }

      specs.SynonymsDisplay = openFileDialog1.FileName;
    }

    /// <summary>
    /// Writes the current synonym entries to a user-chosen file, one "Root: RootDefination" line
    /// per entry, and records that file as the synonym source. The file name is prefilled with a
    /// resource name, and SynonymsDisplay is assigned even on cancel, so it then keeps that
    /// prefilled name.
    /// </summary>
    public void _Parameters_SaveAsSynonym(object sender, EventArgs e)
    {
        var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining).Specifications;

      Microsoft.Win32.SaveFileDialog saveFileDialog1 = new Microsoft.Win32.SaveFileDialog();
      saveFileDialog1.FileName = Support.Resource.ID_TEXTMINING_SYNONYMLIST;
      saveFileDialog1.DefaultExt = ".txt";
      saveFileDialog1.Filter = "txt documents (.txt)|*.txt";
      saveFileDialog1.Title = Support.Resource.ID_TEXTMINING_SAVESYNONYMLIST;
      saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

      if (saveFileDialog1.ShowDialog() == true)
      {
        TextWriter tw = new StreamWriter(saveFileDialog1.FileName);
        // With a null list, the chosen file is still created, but it stays empty.
        if (specs.EditSynonymList != null)
        {
          foreach (var item in specs.EditSynonymList)
          {
            tw.WriteLine(item.Root + ": " + item.RootDefination);
          }
        }
        tw.Close();
      }

      specs.SynonymsDisplay = saveFileDialog1.FileName;
    }

    /// <summary>
    /// Replaces the editor text with the contents of a chosen file. Every line gets a "\n"
    /// appended; example: lines "a" and "b" give "a\nb\n". For phrase and stop-word editing the
    /// chosen path becomes the list's file, even on cancel, when it is the empty string. Inclusion
    /// editing never updates its file here.
    /// </summary>
    public void _Parameters_OpenEditFileDialog(object sender, EventArgs e)
    {
      var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining).Specifications;

      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      openFileDialog1.InitialDirectory = @"c:\";
      openFileDialog1.Filter = "txt files (*.txt)|*.txt";
      openFileDialog1.RestoreDirectory = true;

      Stream myStream = null;
      string strLine = null;

      if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        try
        {
          if ((myStream = openFileDialog1.OpenFile()) != null)
          {
            using (myStream)
            {
              TextReader tr = new StreamReader(openFileDialog1.FileName);
              // Reset before reading so the file replaces the text rather than being appended to
              // it.
              specs.EditSentence = "";
              while ((strLine = tr.ReadLine()) != null)
              {
                specs.EditSentence = specs.EditSentence + strLine + "\n";
              }
            }
          }
        }
        catch (Exception ex)
        {
          System.Windows.Forms.MessageBox.Show(Support.ErrorMessages.ERROR_COULDNOTREADFILE + ex.Message);
        }
      }
      if (specs.EditButtonType.CompareTo("PhraseEdit") == 0)
      {
        specs.PhrasesDisplay = openFileDialog1.FileName;
      }
      if (specs.EditButtonType.CompareTo("StopWordEdit") == 0)
      {
        specs.StopWordsFile = openFileDialog1.FileName;
      }
    }

    /// <summary>
    /// Saves the editor text to a user-chosen file. On success IsFilesSaved is set, which makes
    /// _Parameters_EditOK start in the application folder and stop prefilling a default name. The
    /// chosen path also becomes the phrase or stop-word list file; this update happens even on
    /// cancel, leaving the prefilled resource name.
    /// </summary>
    public void _Parameters_NewSaveAsEditDialog(object sender, EventArgs e)
    {
      var parameters = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;
      var specs = parameters.Specifications;

      Microsoft.Win32.SaveFileDialog saveFileDialog1 = new Microsoft.Win32.SaveFileDialog();
      saveFileDialog1.FileName = Support.Resource.ID_TEXTMINING_PHRASELIST;
      saveFileDialog1.DefaultExt = ".txt";
      saveFileDialog1.Filter = "txt documents (.txt)|*.txt";
      saveFileDialog1.Title = Support.Resource.ID_TEXTMINING_SAVEPHRASELIST;
      saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

      if (saveFileDialog1.ShowDialog() == true)
      {
        StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);
        // The text comes from parameters.Specifications, the same object as specs, written as one
        // line with a trailing line break.
        sw.WriteLine(parameters.Specifications.EditSentence);
        sw.Close();
        specs.IsFilesSaved = true;
      }
      if (specs.EditButtonType.CompareTo("PhraseEdit") == 0)
      {
        specs.PhrasesDisplay = saveFileDialog1.FileName;
      }
      if (specs.EditButtonType.CompareTo("StopWordEdit") == 0)
      {
        specs.StopWordsFile = saveFileDialog1.FileName;
      }
    }

    /// <summary>
    /// Lets the user pick numeric variables for the frequency-saving output and stores them as text
    /// in ResultsVariables. It does nothing when the node has no input source.
    /// </summary>
    public void _Parameters_SelectExtraVariable(object sender, EventArgs e)
    {
      if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
      {
        var parameters = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;
        var resultSpecs = parameters.Results;

        bool valueEncoded = false;
        // Thrown as a COMException with E_FAIL when the input structure cannot be read, even
        // though an input source exists.
        global::STATISTICA.InputSpreadsheet pInput = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out valueEncoded);
        if (pInput == null)
        {
          throw new COMException(Support.ErrorMessages.UnableToGetSpreadsheetStructure, Support.ComExceptionCodes.E_FAIL);
        }

        // Passed by ref, so the dialog starts from the current results selection and returns the
        // new one in place.
        object selectedVars = resultSpecs.ResultsVariables;
        Window window = null;
        // The sender may be routed event args, in which case the clicked element is its
        // OriginalSource. Otherwise the cast throws, and the sender itself is used as the element.
        try
        {
          window = ModelBase.FindParent<Window>((FrameworkElement)((System.Windows.RoutedEventArgs)sender).OriginalSource);
        }
        catch
        {
          window = ModelBase.FindParent<Window>((FrameworkElement)sender);
        }
        var windowInteropHelper = new WindowInteropHelper(window);
        var hwnd = windowInteropHelper.Handle;
        if (DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, (int)hwnd, 1, null, Support.Resource.ID_VARIABLESELECTION_TITLE, Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 0, 0, pInput.NumberOfVariables, ref selectedVars) &&
            selectedVars != null)
        {
          // The dialog returns variable indexes. An empty array keeps the previous
          // ResultsVariables.
          var selectedVarsIndexArray = SupportFunctions.ConvertToArray<int>(selectedVars);
          if (selectedVarsIndexArray.Length > 0)
          {
            // The indexes are turned into variable-list text with the numeric-variable flag.
            // ExecuteModelBase later strips double quotes from that text before passing it to the
            // analysis.
            resultSpecs.ResultsVariables = TableWriteVarList(ModelBase.VariableListTextFlag.Numeric, selectedVarsIndexArray, pInput);
          }
        }
      }
    }

    /// <summary>
    /// Checks the stored selections against the current input before editing or running. A text
    /// variable that no longer resolves is cleared. A results variable list that no longer parses
    /// or resolves resets the frequency output: ResultsVariables becomes null, the downstream
    /// output type becomes save-frequencies, and the SaveFrequencies result is turned off.
    /// </summary>
    private void ValidateSelectedVariables()
    {
      VNMN.TextMining.Textmining parameters = Parameters;

      if (parameters != null)
      {
        var specs = parameters.Specifications;
        var results = parameters.Results;
        bool valueEncoded = false;
        global::STATISTICA.InputSpreadsheet pInput = null;
        bool isValid = true;
        // When reading the structure throws, pInput stays null, so none of the checks below run
        // and all selections are left as they were.
        try
        {
          pInput = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out valueEncoded);
        }
        catch
        {
          isValid = false;
        }
        if (pInput != null)
        {
          // Validate selected variables
          if (specs.FirstVariablesCount > 0)
          {
            try
            {
              // The returned indexes are discarded. The call serves only to detect names that are
              // missing from the input, which make it throw.
              VariableNamesToVariableIndexes(VariablesStringToArray(specs.FirstVariableString), pInput, false);
            }
            catch
            {
              specs.FirstVariableString = null;
            }
          }

          // Validate results variable string
          if (!String.IsNullOrEmpty(results.ResultsVariables))
          {
            try
            {
              // An empty or null array is treated as invalid, the same way as a parse failure.
              int[] varArray = MacroVariableStringToVariableArray(results.ResultsVariables);

              if (varArray != null && varArray.Length > 0)
              {
                VariableIndexesToVariableNames(varArray, pInput, 0);
              }
              else
              {
                isValid = false;
              }
            }
            catch
            {
              isValid = false;
            }
          }

          // Example: ResultsVariables names a variable that was removed from the input. The lookup
          // throws, isValid becomes false, and the three results settings are reset together.
          if (isValid == false)
          {
            results.ResultsVariables = null;
            parameters.OutputDocumentType = VNMNTM.TextMiningOutputDocumentTypes.scSaveFrequencies;
            results.SaveFrequencies = false;
          }
        }
      }
    }

    /// <summary>
    /// Shows the parameters window for this node. The flags report whether the settings changed;
    /// the output dataset is always reported as unchanged. Any exception is shown as an error
    /// message, and both flags then stay false.
    /// </summary>
    protected override void Edit(out bool bChangesMade,
                                 out bool bOutputDatasetChanged)
    {
      bChangesMade = false;
      bOutputDatasetChanged = false;
      try
      {
        // Runs against the stored Parameters before the copy is made, so the window opens with
        // selections that already match the current input, and any reset is kept even if the user
        // cancels.
        ValidateSelectedVariables();

        // The window edits a copy, so a cancel discards every change. The stored Parameters are
        // replaced only on a true result.
        var _parameters = Parameters.CreateCopy() as VNMN.TextMining.Textmining;
        var specs = _parameters.Specifications;
        var results = _parameters.Results;
        
        // Wiring the copy to this node makes the window's commands call the _Parameters_* handlers
        // defined here.
        _parameters.WireCommands(this);

        global::STATISTICA.InputSpreadsheet pInput = null;
        bool valueEncoded = false;
        // A failure to read the input is treated the same as having no input.
        try
        {
          pInput = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out valueEncoded);
        }
        catch
        {
        }

        // With no input spreadsheet, text can come only from files, so the spreadsheet option is
        // disabled and file input is forced.
        if (pInput == null)
        {
          specs.EnableTextFromSpreadsheet = false;
          specs.GetTextFromFile = true;
        }
        else
        {
          // && binds tighter than ||, so the test is (GetTextFromFile && !PathsInSpreadsheets) ||
          // (PathsInSpreadsheets && no path variable). Example: an input exists and files are
          // chosen without paths-in-spreadsheet; the window then opens with text-from-variable
          // selected and the spreadsheet option enabled.
          if (specs.GetTextFromFile && specs.PathsInSpreadsheets == false || (specs.PathsInSpreadsheets && String.IsNullOrEmpty(specs.ThirdVariableString)))
          {
            specs.PathsInSpreadsheets = false;
            specs.EnableTextFromSpreadsheet = true;
            specs.GetTextFromVariable = true;
          }
        }

        // Use connected PMML if any
        ErrorCodes error = ErrorCodes.None;
        // The 4 is passed through to ModelsWithProviderNode unchanged. Exactly one providing model
        // node counts as connected PMML: the project switches to deploying new documents, the
        // database field shows the "using upstream PMML" text, and the PMML result is turned off.
        // Zero or several providers only clear HasConnectedPMML.
        var providingNode = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(this.DataMinerHelper, this.ThisNodePtr, 4, out error);
        if (providingNode != null && providingNode.Length == 1)
        {
          specs.HasConnectedPMML = true;
          specs.UseExistingProject = true;
          specs.DeployNewDocuments = true;        
          specs.ActiveProjectDatabaseFile = AlreRen.DataMinerNodes.Model.Support.Resource.ID_TEXTMINING_USINGUPSTREAMPMML;
          results.PMML = false;
        }
        else
        {
          specs.HasConnectedPMML = false;
        }
        
        var parametersWindow = new SVNME.Textmining();

        parametersWindow.DataContext = _parameters;
        // The window is modal, and its owner is the node's parent window handle.
        var result = parametersWindow.ShowDialog(this.HWNDParent, this);
        if (result.HasValue && result.Value)
        {
          // The DataContext is read back after closing, so the committed object is whatever the
          // window ends up bound to.
          Parameters = parametersWindow.DataContext as VNMN.TextMining.Textmining;
          bChangesMade = true;
          bOutputDatasetChanged = false;
        }
        else
        {
          bOutputDatasetChanged = false;
        }
      }
      catch (Exception e)
      {
        ModelBase.ShowErrorMessage(e.Message);
      }
    }

    /// <summary>
    /// Sets where the analysis gets its text, choosing in this order: a text variable, a list of
    /// document files, or a spreadsheet variable that holds file names. It throws with a
    /// user-facing message when the chosen source lacks an input or a selection. When none of the
    /// three flags is set, pSpec is left unchanged.
    /// </summary>
    void ProcessParametersOnSpecsQuickTab(global::STATISTICA.InputDescriptor pInputData, VNMN.TextMining.TextminingSpecifications specs, STATextMine.TXTStartup pSpec)
    {
      if (specs.GetTextFromVariable)
      {
        if (pInputData == null)
        {
          throw new Exception(Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
        }
        else if (specs.FirstVariablesCount > 0)
        {
          pSpec.GetTextFromVariable = 1;
          // Formatting with "{0}" turns a null selection into an empty string, so the next check
          // covers both null and empty.
          var variableContainingText = string.Format("{0}", specs.FirstVariableString);
          if (!String.IsNullOrEmpty(variableContainingText))
          {
            pSpec.set_VariableContainingText(variableContainingText);
          }
        }
        else
        {
          throw new Exception(Support.ErrorMessages.VARIABLES_NOT_SELECTED);
        }

      }
      else if (specs.GetTextFromFile && !specs.PathsInSpreadsheets)
      {
        pSpec.GetTextFromFile = 1;
        // Documents are read from disk only when an input descriptor exists. Without one, only
        // GetTextFromFile is set.
        if (pInputData != null)
        {
          pSpec.GetDocumentsFromDisk = 1;
        }

        string Documents = string.Empty;

        // The paths are joined with " | " and the ends are trimmed. Example: ["a.txt", "b.txt"]
        // becomes "a.txt | b.txt | " and then "a.txt | b.txt". The trim also removes any leading
        // spaces or pipes from the first path and trailing ones from the last.
        if (specs.DocumentList != null && specs.DocumentList.Length > 0)
        {
          for (int index = 0; index < specs.DocumentList.Length; index++)
          {
            Documents += specs.DocumentList[index] + " | ";
          }
          Documents = Documents.Trim(new char[] { ' ', '|' });
          pSpec.set_LoadDocuments(Documents);
        }
        else
        {
          throw new Exception(Support.ErrorMessages.ERROR_TEXTMINING_SPRVARSANDFILESVALIDATIONMSG);
        }
      }
      else if (specs.PathsInSpreadsheets)
      {
        if (pInputData == null)
        {
          throw new Exception(Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
        }
        
        // Only a spreadsheet data source can supply file names. Any other kind of source fails
        // with the same no-inputs message.
        global::STATISTICA.Spreadsheet ds = pInputData.DataSource as global::STATISTICA.Spreadsheet;
        if (ds == null)
        {
          throw new Exception(Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
        }
        pSpec.GetTextFromFile = 1;
        if (specs.ThirdVariablesCount > 0)
        {
          // Exactly one index is required. With zero or several indexes nothing beyond
          // GetTextFromFile is set, and no error is raised.
          var varIndexes = VariablesStringToIntegerArray(specs.ThirdVariableString);
          if (varIndexes != null && varIndexes.Length == 1)
          {
            int selectedVariableIndex = varIndexes[0];
            // Only the first case (row 1) is inspected to decide how the whole column is treated.
            string stringVariableContent = ds.get_Text(1, selectedVariableIndex);
            // The column is taken as full file names, and left for the analysis to resolve, when
            // no base folder is set or the first cell has a backslash after its first character.
            // Example: "C:\docs\a.txt" has its first backslash at index 2, so it passes. A
            // backslash at index 0 does not count.
            if (string.IsNullOrEmpty(specs.ActiveFilePath) || stringVariableContent.IndexOf('\\') > 0)
            {
              pSpec.GetDocumentsFromDisk = 0;
              pSpec.set_VariableContainingDocumentFileName(specs.ThirdVariableString);
            }
            else if (!string.IsNullOrEmpty(specs.ActiveFilePath))
            {
              // Otherwise every case is read, and each relative name is prefixed with
              // ActiveFilePath. The prefix is joined with no separator added, so ActiveFilePath
              // must end with one. Example: base "D:\texts\" with cell " a.txt " gives
              // "D:\texts\a.txt".
              int numberOfRows = ds.NumberOfCases;
              string[] rowContent = new string[numberOfRows];
              for (int p = 1; p <= numberOfRows; p++)
              {
                string contentString = ds.get_Text(p, selectedVariableIndex);
                contentString = contentString.Trim();
                // A cell that contains a backslash or "//" is kept as it is, so full paths and
                // forward-slash locations can be mixed with relative names in one column.
                if (!contentString.Contains(@"\") && !contentString.Contains(@"//"))
                {
                  // Generate complete path for the accessing file from disk.
                  contentString = specs.ActiveFilePath + contentString;
                }

                rowContent[p - 1] = contentString;
              }

              // With zero cases the array is empty, and no document list is passed to the
              // analysis.
              if (rowContent != null && rowContent.Length != 0)
              {
                string fileList = string.Empty;
                for (int index = 0; index < rowContent.Length; index++)
                {
                  fileList += rowContent[index] + " | ";
                }
                // Joined and trimmed the same way as the file-list branch above.
                fileList = fileList.Trim(new char[] { ' ', '|' });
                pSpec.GetDocumentsFromDisk = 1;
                pSpec.set_LoadDocuments(fileList);
              }

            }
          }
        }
        else
        {
          throw new Exception(Support.ErrorMessages.ERROR_TEXTMINING_SPRVARSANDFILESVALIDATIONMSG);
        }
      }
    }

    /// <summary>
    /// Picks a macro file for preprocessing and stores its path in SVBHandler. ExecuteModelBase
    /// passes that path to the analysis only when it creates a new project. The dialog is offered
    /// only while CreateNewProject is set; otherwise the handler does nothing.
    /// </summary>
    public void _Parameters_OpenPreProcessingSVBMacro(object sender, EventArgs e)
    {
      var specs = ((VNM.ViewModelEventArgs)e).Parameters as VNMN.TextMining.Textmining;
      global::STATISTICA._Application statApp = this.ThisNodePtr.Application;
      string filter = "Statistica Macro Files (*.svb)|*.svb";


      if (specs.Specifications.CreateNewProject)
      {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();

        openFileDialog1.InitialDirectory = statApp.Path + @"\TexMiner";
        openFileDialog1.Filter = filter;
        openFileDialog1.RestoreDirectory = true;

        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
          specs.Specifications.SVBHandler = openFileDialog1.FileName;
        }
      }
    }

    /// <summary>
    /// Decides whether another node may be connected. Only child-type requests are judged. A node
    /// that provides a model is always accepted. When this node has no data-source parent yet, a
    /// node object is accepted only if it has an output dataset, and a node that is not a node
    /// object is accepted only if it is one of the listed spreadsheet, database or Excel input
    /// types. Every other case falls back to the default answer.
    /// </summary>
    public override STATISTICADataMiner.DMNodeCanConnectResult CanAddConnection(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMNodeAddConnectionType Type, STATISTICADataMiner.DataMinerNode pOther)
    {
      STATISTICADataMiner.DMNodeCanConnectResult addConnectionResult = STATISTICADataMiner.DMNodeCanConnectResult.scDMDoDefault;

      if (Type == STATISTICADataMiner.DMNodeAddConnectionType.scDMAddChild)
      {
        if (pOther != null)
        {
          STATISTICADataMiner.IDMNode IPDMNode = null;
          try
          {
            // A COMException here means the other node has no node object behind it; null then
            // leads to the check on its node type below.
            IPDMNode = DataMiner.GetDMNode(pOther);
          }
          catch (System.Runtime.InteropServices.COMException)
          {
            IPDMNode = null;
          }

          IProvideModel IProvideModelNode = null;
          if (IPDMNode != null)
          {
            try
            {
              // Model providers are accepted first, whether or not a data-source parent already
              // exists.
              if (IPDMNode is IProvideModel)
              {
                IProvideModelNode = (IProvideModel)IPDMNode;
      }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
              IProvideModelNode = null;
            }
          }

          STATISTICADataMiner.DataMinerNode iPDMDataSourceParent = null;
          try
          {
            // Any failure is treated as having no data-source parent, which lets the checks on the
            // other node's kind decide.
            iPDMDataSourceParent = DataMiner.GetDataSourceParent(pThisNode, GetMaxNumberOfInputs(DataMiner, pThisNode));
          }
          catch (System.Exception)
          {
            iPDMDataSourceParent = null;
          }

          if (IProvideModelNode != null)
          {
            addConnectionResult = STATISTICADataMiner.DMNodeCanConnectResult.scDMYes;
          }
          else if ((IPDMNode != null) && (iPDMDataSourceParent == null))
          {
            if (IPDMNode.HasOutputDataset == true)
            {
              addConnectionResult = STATISTICADataMiner.DMNodeCanConnectResult.scDMYes;
    }
            else
    {
              addConnectionResult = STATISTICADataMiner.DMNodeCanConnectResult.scDMNo;
            }
          }
          else if ((IPDMNode == null) && (iPDMDataSourceParent == null))
          {
            switch (pOther.Type)
            {
              case STATISTICADataMiner.DMNodeType.scDMInputSpreadsheetNode:
              case STATISTICADataMiner.DMNodeType.scDMInPlaceDBNode:
              case STATISTICADataMiner.DMNodeType.scDMExcelInputNode:
              case STATISTICADataMiner.DMNodeType.scDMResultInputSpreadsheetNode:
              case STATISTICADataMiner.DMNodeType.scDMResultSpreadsheetNode:
                {
                  addConnectionResult = STATISTICADataMiner.DMNodeCanConnectResult.scDMYes;
                }
                break;

              default:
                {
                  addConnectionResult = STATISTICADataMiner.DMNodeCanConnectResult.scDMNo;
                }
                break;
            }
          }
        }
      }

      return addConnectionResult;
    }

    /// <summary>
    /// A replacement is judged as an addition of the new node: replacing a child maps to adding a
    /// parent, and any other replacement maps to adding a child. Since CanAddConnection judges only
    /// child additions, replacing a child always yields the default answer.
    /// </summary>
    public override STATISTICADataMiner.DMNodeCanConnectResult CanReplaceConnection(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, STATISTICADataMiner.DMNodeReplaceConnectionType Type, STATISTICADataMiner.DataMinerNode pOld, STATISTICADataMiner.DataMinerNode pNew)
    {
      return CanAddConnection(DataMiner, pThisNode, Type == STATISTICADataMiner.DMNodeReplaceConnectionType.scDMReplaceChild ? STATISTICADataMiner.DMNodeAddConnectionType.scDMAddParent : STATISTICADataMiner.DMNodeAddConnectionType.scDMAddChild, pNew);
    }

    /// <summary>
    /// Runs the text-mining analysis for this node. It starts the analysis from the single input or
    /// from the document list, fills the startup dialog from the specifications, runs it, then
    /// switches to the result dialog to add the requested result documents, set the downstream
    /// output and create a PMML node. The finally block always steps the analysis back and closes
    /// it.
    /// </summary>
    public override void ExecuteModelBase(
        STATISTICADataMiner.IDMNodeHelper DataMiner,
        STATISTICADataMiner.DataMinerNode pThisNode,
        Object inputDescriptorArray,
        global::STATISTICA.StaDocCollection pResultsDocs,
        out global::STATISTICA.InputDescriptor ppOutputData)
    {
      ppOutputData = null;
      // The argument must be an array (its type's base type is System.Array). Anything else
      // returns at once, with no output and no analysis.
      if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(Array))
      {
        ppOutputData = null;
        return;
      }

      global::STATISTICA.InputDescriptor pInputData = null;
      global::STATISTICA.Analysis pStatAnalysis = null;
      // Runs before the specifications are read, so an invalid results variable list is already
      // reset to the save-frequencies output.
      ValidateSelectedVariables();

      var textMiningSpec = Parameters.Specifications;
      var results = Parameters.Results;
      try
      {
        var inputArray = (Array)inputDescriptorArray;
        // Only exactly one input descriptor is used. With zero or several, pInputData stays null
        // and the run depends on the document list.
        if (inputArray.Length == 1)
        {
          pInputData = (global::STATISTICA.InputDescriptor)inputArray.GetValue(inputArray.GetLowerBound(0));
        }

        if (pInputData != null)
        {
          pStatAnalysis = (global::STATISTICA.Analysis)pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.TextMiningStartup, pInputData);
        }
        else
        {
          // No input and no documents leave nothing to mine: a warning is recorded for this node
          // and the method returns with a null output.
          if (textMiningSpec.DocumentList == null || textMiningSpec.DocumentList.Count() == 0)
          {
            pThisNode.Application.AddAnalysisWarning(Support.ErrorMessages.ERROR_TEXTMINING_NODATAINPUT, pThisNode.Name, null, null);
            return;
          }

          // Type.Missing starts the analysis with no input data source.
          pStatAnalysis = (global::STATISTICA.Analysis)pThisNode.Application.Analysis(global::STATISTICA.AnalysisIdentifier.TextMiningStartup, Type.Missing);
        }

        // Right after creation the analysis shows its startup dialog. After Run the same Dialog
        // property returns the result dialog, which is read further below.
        var pSpec = pStatAnalysis.Dialog as STATextMine.TXTStartup;

        // && binds tighter than ||, so selection conditions apply to a new project with input, or
        // to an existing project that is not opened for view/modify only.
        if ((pInputData != null && pStatAnalysis != null && textMiningSpec.CreateNewProject) ||
          (textMiningSpec.UseExistingProject && textMiningSpec.ViewModify == false))
        {
          SelectionConditions(pStatAnalysis, DataMiner, pThisNode, pInputData, Parameters.SelectionConditions, textMiningSpec.UsePreviousVariableSelection);
        }

        // Use connected PMML, it there is any
        string databaseInEditor = null;
        ErrorCodes error = ErrorCodes.None;
        // Same upstream check as in Edit. Here the single provider must also expose model data;
        // otherwise an InvalidCastException is thrown, and the outer catch rethrows it as a plain
        // Exception. Its PMML text later takes the place of the project file.
        var providingNode = RapidDeploymentBase.ModelsSupport.ModelsWithProviderNode(this.DataMinerHelper, this.ThisNodePtr, 4, out error);
        if (providingNode != null && providingNode.Length == 1)
        {
          textMiningSpec.HasConnectedPMML = true;
          if (!(providingNode[0] is AlreRen.DataMinerNodes.Model.Nodes.IModelForModelComparison))
          {
            throw new InvalidCastException();
          }
          databaseInEditor = (providingNode[0] as AlreRen.DataMinerNodes.Model.Nodes.IModelForModelComparison).ModelData.PMML;
          textMiningSpec.UseExistingProject = true;
          textMiningSpec.DeployNewDocuments = true;
          results.PMML = false;
        }
        else
        {
          textMiningSpec.HasConnectedPMML = false;
        }

        if (Parameters.Specifications.CreateNewProject)
        {
          // Create new project
          pSpec.CreateNewProject = 1;

          ProcessParametersOnSpecsQuickTab(pInputData, textMiningSpec, pSpec);

          // The stored int is mapped one-to-one onto the enum. Any other value leaves the
          // analysis's own default in place.
          switch (textMiningSpec.StemmingLanguage)
          {
            // Select correct stemming language
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageDefault:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageDefault;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageAuto:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageAuto;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageDanish:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageDanish;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageDutch:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageDutch;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageFinnish:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageFinnish;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageFrench:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageFrench;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageGerman:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageGerman;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageHungarian:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageHungarian;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageItalian:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageItalian;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageNorwegian:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageNorwegian;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguagePortuguese:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguagePortuguese;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageRussian:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageRussian;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageSpanish:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageSpanish;
              break;
            case (int)STATextMine.TxtStemmingLanguage.txtStemmingLanguageSwedish:
              pSpec.StemmingLanguage = STATextMine.TxtStemmingLanguage.txtStemmingLanguageSwedish;
              break;
          }

          // Passes the macro path picked in _Parameters_OpenPreProcessingSVBMacro without checking
          // it.
          pSpec.set_SVBHandler(textMiningSpec.SVBHandler);

          // Percentages outside 0 to 100 are skipped, and the analysis keeps its own default.
          // Example: 150 is ignored, while 0 and 100 are passed.
          if (textMiningSpec.MinimumPercentofFilesWordOccurs >= 0 && textMiningSpec.MinimumPercentofFilesWordOccurs <= 100)
          {
            pSpec.MinimumPercentofFilesWordOccurs = textMiningSpec.MinimumPercentofFilesWordOccurs;
          }

          if (textMiningSpec.MaximumPercentofFilesWordOccurs >= 0 && textMiningSpec.MaximumPercentofFilesWordOccurs <= 100)
          {
            pSpec.MaximumPercentofFilesWordOccurs = textMiningSpec.MaximumPercentofFilesWordOccurs;
          }

          // Only values from 1 to 999999 are passed. Zero, negative values and values of a million
          // or more keep the analysis default.
          if (textMiningSpec.MaximumNumberOfIndexedWords >= 1 && textMiningSpec.MaximumNumberOfIndexedWords < 1000000)
          {
            pSpec.MaximumNumberOfIndexedWords = textMiningSpec.MaximumNumberOfIndexedWords;
          }

          // Sets the option only when it is true. A false value is never written, so the analysis
          // default applies.
          if (textMiningSpec.KeepUnSelected)
          {
            pSpec.KeepUnselectedWordsInDatabase = 1;
          }

          if (textMiningSpec.IncludePhrases)
          {
            pSpec.IncludePhrases = 1;

            // Each list's own display value is tested against its resource name. Only the
            // matching resource name maps to the default file under the user's Documents folder.
            if (textMiningSpec.PhrasesDisplay.CompareTo(Support.Resource.ID_TEXTMINING_PHRASES) == 0)
            {
              // The folder is created when missing before the path is handed over, so the file can
              // be found or written there.
              string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\STATISTICA" + @"\Text Miner\";

              if (Directory.Exists(folderName))
              {
                pSpec.set_PhraseFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_PHRASES);
              }
              else
              {
                Directory.CreateDirectory(folderName);
                pSpec.set_PhraseFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_PHRASES);
              }
            }
            else
            {
              pSpec.set_PhraseFile(textMiningSpec.PhrasesDisplay);
            }
          }
          else
          {
            pSpec.IncludePhrases = 0;
          }

          // Same resource-name rule as for phrases: only the default stop-word name is mapped into
          // the Text Miner folder, and any other value is passed as a path.
          if (textMiningSpec.ExcludeStopWords)
          {
            pSpec.ExcludeStopWords = 1;
            if (textMiningSpec.StopWordsFile.CompareTo(Support.Resource.ID_TEXTMINING_STOPWORD) == 0)
            {

              string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\STATISTICA" + @"\Text Miner\";

              if (Directory.Exists(folderName))
              {
                pSpec.set_StopWordFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_STOPWORD);
              }
              else
              {
                Directory.CreateDirectory(folderName);
                pSpec.set_StopWordFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_STOPWORD);
              }
            }
            else
            {
              pSpec.set_StopWordFile(Parameters.Specifications.StopWordsFile);
            }
          }
          else
          {
            pSpec.ExcludeStopWords = 0;
          }

          if (textMiningSpec.CombineSynonyms)
          {
            pSpec.CombineSynonyms = 1;

            // The static string.Equals tolerates a null SynonymsDisplay, which
            // _Parameters_CancelSynonymsFileDialog can leave behind.
            if (string.Equals(textMiningSpec.SynonymsDisplay, Support.Resource.ID_TEXTMINING_SYNONYMS))
            {

              string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\STATISTICA" + @"\Text Miner\";

              if (Directory.Exists(folderName))
              {
                pSpec.set_SynonymFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_SYNONYMS);
              }
              else
              {
                Directory.CreateDirectory(folderName);
                pSpec.set_SynonymFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_SYNONYMS);
              }
            }
            else
            {
              pSpec.set_SynonymFile(textMiningSpec.SynonymsDisplay);
            }
          }
          else
          {
            pSpec.CombineSynonyms = 0;
          }

          if (textMiningSpec.EnableInclusionWords)
          {
            pSpec.SelectOnlyInclusionWordsForAnalysis = 1;

            if (textMiningSpec.InclusionWordsDisplay.CompareTo(Support.Resource.ID_TEXTMINING_INCLUSION) == 0)
            {
              string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\STATISTICA" + @"\Text Miner\";

              if (Directory.Exists(folderName))
              {
                pSpec.set_InclusionFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_INCLUSION);
              }
              else
              {
                Directory.CreateDirectory(folderName);
                pSpec.set_InclusionFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_INCLUSION);
              }
            }
            else
            {
              pSpec.set_InclusionFile(textMiningSpec.InclusionWordsDisplay);
            }
          }
          else
          {
            pSpec.SelectOnlyInclusionWordsForAnalysis = 0;
          }

          // An existing project file is emptied to zero bytes and reused when
          // ProceedWithAnalysisAndDeleteProjectFile is set; otherwise the run stops with an error.
          // A blank name is normalised to the empty string before it is passed on. Example:
          // "proj.dbs" exists with the flag set, so it is truncated and then used.
          if (!String.IsNullOrEmpty(textMiningSpec.ActiveProjectDatabaseFile) && !String.IsNullOrWhiteSpace(textMiningSpec.ActiveProjectDatabaseFile))
          {
            FileInfo fi = new FileInfo(textMiningSpec.ActiveProjectDatabaseFile);
            if (fi.Exists)
            {
              if (textMiningSpec.ProceedWithAnalysisAndDeleteProjectFile)
              {
                File.Create(fi.FullName).Close();
              }
              else
              {
                throw new Exception(Support.ErrorMessages.ERR_TEXTMINING_EXISTINGPROJECTFILENOTPROCEED);
              }
            }
          }
          else
          {
            textMiningSpec.ActiveProjectDatabaseFile = string.Empty;
          }

          pSpec.set_DatabaseFile(textMiningSpec.ActiveProjectDatabaseFile);

          // These word-shape limits are copied without the range checks applied to the percentages
          // above, so the analysis receives them exactly as stored.
          pSpec.MinimumNumberOfCharsInWord = textMiningSpec.MinimumNumberOfCharsInWord;
          pSpec.MaximumNumberOfCharsInWord = textMiningSpec.MaximumNumberOfCharsInWord;
          pSpec.MinimumNumberOfCharsInIndexedWord = textMiningSpec.MinimumNumberOfCharsInIndexedWord;
          pSpec.MinimumNumberOfVowels = textMiningSpec.MinimumNumberOfVowels;
          pSpec.MaximumNumberOfConsecutiveConsonants = textMiningSpec.MaximumNumberOfConsecutiveConsonants;
          pSpec.MaximumNumberOfConsecutiveVowels = textMiningSpec.MaximumNumberOfConsecutiveVowels;
          pSpec.MaximumNumberOfConsecutiveSameChars = textMiningSpec.MaximumNumberOfConsecutiveSameChars;
          pSpec.MaximumNumberOfConsecutivePunctuations = textMiningSpec.MaximumNumberOfConsecutivePunctuations;
          pSpec.set_CharsAllowedInWord(textMiningSpec.CharsAllowedInWord);
          pSpec.set_CharsAllowedToBeginWord(textMiningSpec.CharsAllowedToBeginWord);
          pSpec.set_CharsAllowedToEndWord(textMiningSpec.CharsAllowedToEndWord);

          // Both phrases are passed even when empty. The existing-project branch below skips empty
          // phrases.
          if (textMiningSpec.IndexWord)
          {
            pSpec.IndexWordsOnlyBetweenSpecifiedPhrases = 1;
            pSpec.set_PhraseToStartIndexing(textMiningSpec.StartingPhrase);
            pSpec.set_PhraseToEndIndexing(textMiningSpec.EndingPhrase);
          }
        }
        else if (textMiningSpec.UseExistingProject)
        {
          if (textMiningSpec.PhrasesDisplay.CompareTo(Support.Resource.ID_TEXTMINING_STOPWORD) == 0)
          {
            string folderName = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\STATISTICA" + @"\Text Miner\";

            if (Directory.Exists(folderName))
            {
              pSpec.set_StopWordFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_STOPWORD);
            }
            else
            {
              Directory.CreateDirectory(folderName);
              pSpec.set_StopWordFile(folderName + @"\" + Support.Resource.ID_TEXTMINING_STOPWORD);
            }
          }
          else
          {
            pSpec.set_StopWordFile(Parameters.Specifications.StopWordsFile);
          }
          // Select the project using UI
          if (!string.IsNullOrEmpty(databaseInEditor))
          {
            // The PMML text from a connected provider takes priority over the project file chosen
            // in the UI.
            pSpec.set_DatabaseFile(databaseInEditor);
            }
          else
          {
            pSpec.set_DatabaseFile(textMiningSpec.ActiveProjectDatabaseFile);
          }

          // View/modify opens the project straight into its results without adding documents.
          // Deployment reads the text sources again and adds them to the existing project. With
          // neither flag set, only the stop list and database are configured.
          if (textMiningSpec.ViewModify)
          {
            pSpec.UseExistingProject = 1;
            pSpec.GoToResultsDialogWithoutAddingDocuments = 1;
          }
          else if (textMiningSpec.DeployNewDocuments)
          {
            ProcessParametersOnSpecsQuickTab(pInputData, textMiningSpec, pSpec);

            pSpec.UseExistingProject = 1;
            pSpec.DeployNewDocuments = 1;
            if (textMiningSpec.KeepUnSelected)
            {
              pSpec.KeepUnselectedWordsInDatabase = 1;
            }

            if (textMiningSpec.IndexWord)
            {
              pSpec.IndexWordsOnlyBetweenSpecifiedPhrases = 1;
              if (!string.IsNullOrEmpty(textMiningSpec.StartingPhrase))
              {
                pSpec.set_PhraseToStartIndexing(textMiningSpec.StartingPhrase);
              }
              if (!string.IsNullOrEmpty(textMiningSpec.EndingPhrase))
              {
                pSpec.set_PhraseToEndIndexing(textMiningSpec.EndingPhrase);
              }
            }
          }
        }

        // After Run, pStatAnalysis.Dialog refers to the result dialog, so the cast below relies on
        // this order.
        pStatAnalysis.Run();

        string strWarnings = null;

        STATextMine.TXTResult pISetIn = pStatAnalysis.Dialog as STATextMine.TXTResult;

        // One variable is added to the input spreadsheet for a new project or for view/modify.
        // Deployment keeps the analysis's own setting.
        if (textMiningSpec.UseExistingProject == false || (textMiningSpec.UseExistingProject && textMiningSpec.ViewModify))
        {
          pISetIn.NumberOfVariablesToAddToInputSpreadsheet = 1;
        }

        // Word-column layout and the chosen search word apply only when documents are not being
        // deployed.
        if (!textMiningSpec.DeployNewDocuments)
        {
          if (results.EachWordSeperate)
          {
            pISetIn.ColumnForEachWord = 1;
          }
          else
          {
            pISetIn.ColumnForAllWords = 1;
          }

          if (results.OnlySatifyingSearchQuery)
          {
            if (!string.IsNullOrEmpty(results.SearchString))
            {
              pISetIn.set_ChosenWord(results.SearchString);
            }
          }
        }

        // The frequency options are independent, so any combination can be switched on. Each is
        // set only when true.
        if (results.Inverse)
        {
          pISetIn.InverseDocumentFrequency = 1;
        }

        if (results.Raw)
        {
          pISetIn.Frequency = 1;
        }

        if (results.Binary)
        {
          pISetIn.BinaryFrequency = 1;
        }

        if (results.Logarithmic)
        {
          pISetIn.LogFrequency = 1;
        }

        // Any failure in the decomposition block adds one warning, and the rest of the output
        // steps still run.
        try
        {
          // do singular value decomposition
          if (textMiningSpec.CreateNewProject || (textMiningSpec.UseExistingProject && textMiningSpec.DeployNewDocuments == false))
          {
            //
            // these results do not exist in a deployment seesion
            //
            if (results.PerformDecomposition)
            {
              // The decomposition call comes first, before the number of singular values, the
              // variable prefix and the decomposition outputs are set.
              pISetIn.PerformSingularValueDecomposition();

              if (results.EnableManualConcept)
              {
                pISetIn.NumberOfSingularValues = results.ConceptValue;
              }

              if (!string.IsNullOrEmpty(results.PrefixVariableName))
              {
                pISetIn.set_PrefixVariableName(results.PrefixVariableName);
              }

              if (results.ScreePlot)
              {
                pResultsDocs.Add(pISetIn.ScreePlot);
              }
              if (results.SingularPlot)
              {
                pResultsDocs.Add(pISetIn.SingularValues);
              }

              if (results.Coefficient)
              {
                pResultsDocs.Add(pISetIn.WordCoefficients);
              }

              if (results.Importance)
              {
                pResultsDocs.Add(pISetIn.WordImportance);
              }

              if (results.Residuals)
              {
                pResultsDocs.Add(pISetIn.SumOfSquaresOfWordResiduals);
              }
              // Document scores are fetched once and used for both purposes: as the downstream
              // dataset when that output type is chosen, and as a result document when requested.
              if (results.DocumentScore || Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scDocumentScores)
              {
                if (textMiningSpec.CreateNewProject || (textMiningSpec.UseExistingProject && textMiningSpec.DeployNewDocuments == false))
                {
                  object docScores = pISetIn.DocumentScores;
                  if (Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scDocumentScores)
                  {
                    // Each output block tests a different OutputDocumentType value, so at most one
                    // of them assigns ppOutputData in a run.
                    ppOutputData = ModelBase.GenerateDownstreamDoc(docScores);
                  }
                  if (results.DocumentScore)
                  {
                    pResultsDocs.Add(docScores);
                  }
                }
                else
                {
                  if (results.DocumentScore)
                  {
                    strWarnings += Support.ErrorMessages.WARNING_TEXTMINING_RESULTS_DOCSCORES + "\n";
                  }

                  if (Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scDocumentScores)
                  {
                    strWarnings += Support.ErrorMessages.WARNING_TEXTMINING_DOWNSTREAM_DOCSCORES + "\n";
                  }
                }
              }

              if (results.Coefficient || Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scWordCoefficients)
              {
                if (textMiningSpec.CreateNewProject || (textMiningSpec.UseExistingProject && textMiningSpec.DeployNewDocuments == false))
                {
                  object wordCoff = pISetIn.WordCoefficients;
                  if (Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scWordCoefficients)
                  {
                    ppOutputData = ModelBase.GenerateDownstreamDoc(wordCoff);
                  }
                  if (results.Coefficient)
                  {
                    pResultsDocs.Add(wordCoff);
                  }
                }
                else
                {
                  if (results.DocumentScore)
                  {
                    strWarnings += Support.ErrorMessages.WARNING_TEXTMINING_RESULTS_WORDCOFFS + "\n";
                  }

                  if (Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scWordCoefficients)
                  {
                    strWarnings += Support.ErrorMessages.WARNING_TEXTMINING_DOWNSTREAM_WORDCOFFS + "\n";
                  }
                }
              }
            }
          }
        }
        catch
        {
            strWarnings += Support.ErrorMessages.WARNING_TEXTMINING_RESULTS_SVD + "\n";
        }
        // Search words apply only outside deployment. A null search word is skipped, but an empty
        // string is passed on.
        if (!textMiningSpec.DeployNewDocuments)
        {
          if (results.SearchWordAnd1 != null)
          {
            pISetIn.set_SearchWordAnd1(results.SearchWordAnd1);
          }
          if (results.SearchWordAnd2 != null)
          {
            pISetIn.set_SearchWordAnd2(results.SearchWordAnd2);
          }
          if (results.SearchWordAnd3 != null)
          {
            pISetIn.set_SearchWordAnd3(results.SearchWordAnd3);
          }

          if (results.SearchWordOr1 != null)
          {
            pISetIn.set_SearchWordOr1(results.SearchWordOr1);
          }
          if (results.SearchWordOr2 != null)
          {
            pISetIn.set_SearchWordOr2(results.SearchWordOr2);
          }
          if (results.SearchWordOr3 != null)
          {
            pISetIn.set_SearchWordOr3(results.SearchWordOr3);
          }

          if (results.SearchFile1)
          {
            pResultsDocs.Add(pISetIn.SearchOutputInReport);
          }
          if (results.SearchFile2)
          {
            pResultsDocs.Add(pISetIn.SearchOutputInSpreadsheet);
          }
        }

        if (results.FrequencyMatrix || Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scFrequencyMatrix)
        {
          object sumOfFreq = pISetIn.SummaryOfFrequency;
          if (Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scFrequencyMatrix)
          {
            ppOutputData = ModelBase.GenerateDownstreamDoc(sumOfFreq);
          }
          if (results.FrequencyMatrix)
          {
            pResultsDocs.Add(sumOfFreq);
          }
        }

        if (results.SaveFrequencies || Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scSaveFrequencies)
        {
          string variableName = string.Empty;
          if (!string.IsNullOrEmpty(results.ResultsVariables))
          {
            // Double quotes are removed from the variable list. Example: "\"Var1\"" becomes
            // "Var1".
            variableName = results.ResultsVariables.Replace("\"", string.Empty);
            pISetIn.ResultsVariables = variableName;
          }
          // Reading SaveFrequencies produces the document that serves as both the downstream
          // output and the result document.
          object ds = pISetIn.SaveFrequencies;
          if (Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scSaveFrequencies)
          {
            ppOutputData = ModelBase.GenerateDownstreamDoc(ds);
          }
          if (results.SaveFrequencies)
          {
            pResultsDocs.Add(ds);
          }
        }

        if (!textMiningSpec.DeployNewDocuments)
        {
          if (results.IndexDocument || Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scSummaryOfDocuments)
          {
            object docSum = pISetIn.SummaryOfDocuments;
            // A null summary is skipped, so neither the output nor a result document is produced
            // from it.
            if (docSum != null)
            {
              if (Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scSummaryOfDocuments)
              {
                ppOutputData = ModelBase.GenerateDownstreamDoc(docSum);
              }
              if (results.IndexDocument)
              {
                pResultsDocs.Add(docSum);
              }
            }
          }

          if (results.AsReport)
          {
            pResultsDocs.Add(pISetIn.SummaryOfDocumentsInReport);
          }
        }

        if (results.SelectedWords || Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scWordsSummary)
        {
          object selWords = pISetIn.SummaryOfWords;
          if (selWords != null)
          {
            if (Parameters.OutputDocumentType == VNMNTM.TextMiningOutputDocumentTypes.scWordsSummary)
            {
              ppOutputData = ModelBase.GenerateDownstreamDoc(selWords);
            }
            if (results.SelectedWords)
            {
              pResultsDocs.Add(selWords);
            }
          }
        }

        // The PMML text is exported from the result dialog. A node is created from it only when no
        // provider is connected, so a run that already uses upstream PMML does not add another
        // PMML node.
        string pmmlString = pISetIn.SaveForDeployment("", false);
        if (!string.IsNullOrEmpty(pmmlString))
        {
          if (providingNode == null || providingNode.Length == 0)
          {
            object pmmlDocument = pmmlString;
            DataMinerModelBase.CreatePMMLNode(DataMiner, pThisNode, ref pmmlDocument, Textmining.TextMiningNodeIdentifier, true);
          }
          // Adds the PMML as a report named from the PMML resource text and the node name. With a
          // connected provider this flag was turned off earlier.
          if (results.PMML)
          {
            global::STATISTICA.Report resultsDoc = new global::STATISTICA.Report { Name = String.Format("{0}-{1}", Support.Resource.ID_PMML_NODENAME, pThisNode.Name), SelectionText = pmmlString };
            if (resultsDoc != null)
            {
              pResultsDocs.Add(resultsDoc);
            }
          }
        }

        // Warnings are collected during the run and shown once, after a header line and a blank
        // line. strWarnings starts as null, and string concatenation treats that null as empty.
        if (!String.IsNullOrEmpty(strWarnings))
        {
          strWarnings = Support.ErrorMessages.WARNING_TEXTMINING_RESULTFLAGSINVALIDOPTIONS + "\n\n" + strWarnings;
          ModelBase.ShowWarningMessage(strWarnings);
        }
      }
      catch(System.Exception ex)
      {
        // Any failure leaves this method as a plain Exception that carries only the original
        // message, so callers cannot catch a COMException or InvalidCastException by its type.
        throw new System.Exception(ex.Message);
      }
      finally
      {
        // A result dialog is first stepped back to startup, so the following test then sees a
        // startup dialog and closes the analysis. A failure before Run leaves the startup dialog,
        // which is closed directly.
        if (pStatAnalysis != null && pStatAnalysis.Dialog != null)
        {
          if (pStatAnalysis.Dialog is STATextMine.TXTResult)
          {
            pStatAnalysis.GoBack();
          }
          if (pStatAnalysis.Dialog is STATextMine.TXTStartup)
          {
            pStatAnalysis.Close();
            pStatAnalysis = null;
          }
        }
      }
    }
  }
}
