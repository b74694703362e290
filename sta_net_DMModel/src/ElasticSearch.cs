// The model of the ElasticSearch text-mining node, for its view model (ViewModel.ElasticSearch(IModel),
// IElasticSearchEvents), its dialog (View.ElasticSearch) and the host's IDMNode calls. The run itself is
// ElasticSearchIndexing.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using STATISTICA;
using Window = System.Windows.Window;
using STATISTICADataMiner;

using VNM = AlreRen.DataMinerNodes.ViewModel;
using SVNM = AlreRen.DataMinerNodes.View;
using ESSupport = AlreRen.DataMinerNodes.Support;

namespace AlreRen.DataMinerNodes.Model
{
  [ComVisible(true)]
  // CLSID not confirmed: the free number next to the view model's c9e2a0b6..c9e2a0bb.
  [Guid("c9e2a0bc-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class ElasticSearch : DataMinerModelBase, VNM.IModelUnitTesting, IDMNode, VNM.IElasticSearchEvents
  {
    public override VNM.ViewModelMainBase NewParameters
    {
      get { return new VNM.ElasticSearch(this); }
    }

    public string CLSID
    {
      get { return "{c9e2a0bc-3d45-11d4-9ff4-00c04fa0d540}"; }
    }

    public DMNodePlacement Placement
    {
      get { return DMNodePlacement.scDMPlacementAnalysis; }
    }

    public override bool RequiresInput(IDMNodeHelper DataMiner, DataMinerNode pThisNode)
    {
      // Documents may come from a folder or an existing index.
      return false;
    }

    public override bool HasOutputDataset
    {
      get { return true; }
    }

    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      bChangesMade = false;
      bOutputDatasetChanged = false;

      var parameters = Parameters.CreateCopy() as VNM.ElasticSearch;
      parameters.WireCommands(this);
      parameters.Specifications.EnableTextFromSpreadsheet = DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0;

      var dialog = new SVNM.ElasticSearch();
      dialog.DataContext = parameters;
      bool? result = dialog.ShowDialog(HWNDParent, this);
      if (result.HasValue && result.Value)
      {
        Parameters = dialog.DataContext as VNM.ElasticSearch;
        bChangesMade = true;
        bOutputDatasetChanged = true;
      }
    }

    public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs, out InputDescriptor ppOutputData)
    {
      ppOutputData = null;
      var parameters = Parameters as VNM.ElasticSearch;
      var specs = parameters.Specifications;

      // Values of the %user%, %computer% and %mode% tokens not confirmed.
      string index = specs.ESIndex.Replace("%user%", Environment.UserName).Replace("%computer%", Environment.MachineName)
                                  .Replace("%mode%", specs.ESDeploy ? "deploy" : "analyze").ToLowerInvariant();
      var configuration = new ElasticSearchConfiguration(specs.ESUrl);
      Nest.ElasticClient client = string.IsNullOrEmpty(specs.ESUserName)
        ? configuration.GetClient(index, specs.RequestTimeout)
        : configuration.GetClient(index, specs.ESUserName, ViewValue(specs.ESPwd), specs.RequestTimeout);

      DumpFileReader reader = null;
      if (specs.GetTextFromFile)
      {
        reader = new DumpFileReader(specs.FilesDir, specs.FileTypes);
      }
      else if (specs.GetTextFromSpreadsheet)
      {
        var inputArray = inputDescriptorArray as Array;
        if (inputArray == null || inputArray.Length != 1)
        {
          throw new Exception(Support.ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
        }
        var pInputData = (InputDescriptor)inputArray.GetValue(inputArray.GetLowerBound(0));
        reader = new DumpFileReader(pInputData.DataSource as Spreadsheet, VariablesStringToIntegerArray(specs.FirstVariableString));
      }

      int documents;
      if (reader != null)
      {
        var descriptor = new ESSupport.ESDescriptor
        {
          Attachment = specs.GetTextFromFile,
          IndexName = index,
          AnalyzerName = ESSupport.CodeTemplates.ID_ANALYZERS[specs.StemmingLanguage],
          NoStopList = specs.NoStopList,
          StopList = specs.CustomStopList ? System.IO.File.ReadAllLines(specs.StopWordsFile).ToList() : null,
          SynonymList = specs.CombineSynonyms ? System.IO.File.ReadAllLines(specs.SynonymsFile).ToList() : null
        };
        documents = ElasticSearchIndexing.IndexDocuments(client, descriptor, reader.Documents, specs.OverwriteIndex,
          specs.BulkRequestSize, specs.DegofParalellism, specs.BackoffRetries, specs.BackoffTime, specs.RequestTimeout);
      }
      else
      {
        documents = (int)client.Count<TextMinerDoc>(c => c.Index(index)).Count;
      }

      // The frequency matrix: one case per document, one variable per term. Concepts (the
      // decomposition the other output type names) are not computed here.
      var frequencies = ElasticSearchIndexing.ReadTermFrequencies(client, index, specs.GetTextFromFile, documents).ToList();
      var terms = frequencies.SelectMany(d => d.Value.Keys).Distinct().OrderBy(t => t, StringComparer.Ordinal).ToList();
      var matrix = pThisNode.Application.Spreadsheets.New() as Spreadsheet;
      matrix.SetSize(Math.Max(frequencies.Count, 1), Math.Max(terms.Count, 1));
      for (int j = 0; j < terms.Count; j++)
      {
        matrix.get_Variable(j + 1).ColumnName = terms[j];
      }
      for (int i = 0; i < frequencies.Count; i++)
      {
        matrix.set_CaseName(i + 1, frequencies[i].Key);
        for (int j = 0; j < terms.Count; j++)
        {
          Nest.TermVectorTerm term;
          matrix.set_Value(i + 1, j + 1, frequencies[i].Value.TryGetValue(terms[j], out term) ? term.TermFrequency : 0);
        }
      }

      if (parameters.Results.FrequencyMatrix)
      {
        pResultsDocs.Add(matrix);
      }
      if (parameters.OutputDocumentType != VNM.ElasticSearchOutputDocumentTypes.scNone)
      {
        ppOutputData = ModelBase.GenerateDownstreamDoc(matrix);
      }

      if (specs.DeleteIndex)
      {
        client.Indices.Delete(index);
      }
    }

    // The password is kept encrypted by the host (IDMNodeHelper); key not confirmed.
    public string ViewValue(string value)
    {
      string decrypted = null;
      if (DataMinerHelper != null)
      {
        DataMinerHelper.Ifqkwxc(false, value, CLSID, out decrypted);
      }
      return decrypted;
    }

    public string Parse(string value)
    {
      string encrypted = null;
      if (DataMinerHelper != null)
      {
        DataMinerHelper.Ifqkwxc(true, value, CLSID, out encrypted);
      }
      return encrypted;
    }

    public void event_FileOpenDialog(object sender, EventArgs e)
    {
      var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNM.ElasticSearch).Specifications;
      var folderDialog = new FolderBrowserDialog();
      if (folderDialog.ShowDialog() == DialogResult.OK)
      {
        specs.FilesDir = folderDialog.SelectedPath;
      }
    }

    public void event_StopWordFileOpenDialog(object sender, EventArgs e)
    {
      var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNM.ElasticSearch).Specifications;
      string fileName = OpenTextFile();
      if (fileName != null)
      {
        specs.StopWordsFile = fileName;
      }
    }

    public void event_SynonymFileOpenDialog(object sender, EventArgs e)
    {
      var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNM.ElasticSearch).Specifications;
      string fileName = OpenTextFile();
      if (fileName != null)
      {
        specs.SynonymsFile = fileName;
      }
    }

    public void event_SelectDownstreamVariablesDialog(object sender, EventArgs e)
    {
      var specs = (((VNM.ViewModelEventArgs)e).Parameters as VNM.ElasticSearch).Specifications;
      bool valueEncoded = false;
      InputSpreadsheet pInput = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out valueEncoded);
      if (pInput == null)
      {
        throw new COMException(Support.ErrorMessages.UnableToGetSpreadsheetStructure, Support.ComExceptionCodes.E_FAIL);
      }

      object selectedVars = null;
      var hwnd = new WindowInteropHelper(ModelBase.FindParent<System.Windows.Window>((FrameworkElement)sender)).Handle;
      if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)hwnd, 1, null, Support.Resource.ID_VARIABLESELECTION_TITLE, Support.Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT, 0, 0, pInput.NumberOfVariables, ref selectedVars) &&
          selectedVars != null)
      {
        specs.DownstreamVariables = TableWriteVarList(ModelBase.VariableListTextFlag.Numeric, SupportFunctions.ConvertToArray<int>(selectedVars), pInput);
      }
    }

    private static string OpenTextFile()
    {
      var openFileDialog = new OpenFileDialog();
      openFileDialog.Filter = "txt files (*.txt)|*.txt";
      openFileDialog.RestoreDirectory = true;
      return openFileDialog.ShowDialog() == DialogResult.OK ? openFileDialog.FileName : null;
    }
  }
}
