using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using STATISTICA;
using AlreRen.DataMinerRecipe.Core;
using AlreRen.DataMinerRecipe.Engine;
using AlreRen.DataMinerRecipe.View;
using Enums = AlreRen.DataMinerRecipe.Core.Enums;

namespace AlreRen.DataMinerRecipe.Model
{
    /// <summary>
    /// The project's data file: where the user's data is (OriginalDataFile), the project's working
    /// copy of it (OriginalWorkingFile, made by the data definition step), the file the validated
    /// data is kept in (SavedFileAfterDataDefinitionValidation), and the data definition options
    /// that RunAndValidate applies to the data in this order: sub-sampling, duplicate cases, valid
    /// data range, outliers, missing data. Saved with the data definition model.
    /// </summary>
    [ComVisible(false)]
    public class InputDataFileAccess
    {
        /// <summary>
        /// A data file with more cases than this is large: sub-sampling is on by default, and
        /// the default samples keep at most this many cases.
        /// </summary>
        public const int MaximumNumberOfCasesForDefaultSetting = 100000;
        /// <summary>
        /// The default simple random sample has this many cases per selected variable.
        /// </summary>
        public const int MultiplierNVars = 100;
        /// <summary>
        /// The default simple random sample has at least this many cases.
        /// </summary>
        public const int MinimumNumberOfCases = 1000;
        /// <summary>
        /// Largest number of cases a sample can be asked for.
        /// </summary>
        public const int MaximumNumberOfCases = 99999999;

        private ProjectProperties m_ProjectProperties = null;
        private string m_OriginalDataFile = null;
        private string m_OriginalWorkingFile = null;
        private string m_DataInWorkbook = null;
        private Enums.InputDataType m_InputDataType = Enums.InputDataType.NotDefined;
        private bool m_IsSubSampleUsed = false;
        private bool m_DataFileLarge = false;
        private bool m_RemoveDuplicateCases = false;
        private bool m_ApplyValidRange = false;
        private bool m_RemoveOutlier = false;
        private bool m_ApplyMissingData = false;
        private bool m_IsDataFileInResultWorkbook = false;
        private int m_NumberOfCasesInTrainingData = 0;
        private int m_NumberOfCasesInTestingData = 0;
        private SamplingCasesForModeling m_Sampling = new SamplingCasesForModeling();
        private DuplicateCases m_DuplicateCases = new DuplicateCases();
        private Outlier m_Outliers = new Outlier();
        private MissingDataDefinition m_MissingData = new MissingDataDefinition();

        public InputDataFileAccess()
        {
        }

        #region Data file

        /// <summary>
        /// Takes the data the user chose (a spreadsheet or database document of the host) as the
        /// project's data file. Data that has no file of its own (an Excel document, an unsaved
        /// spreadsheet) is saved as a spreadsheet in the folder for unsaved data files first.
        /// Unless the project is being opened again, the data file starts with the default
        /// options for its size.
        /// </summary>
        internal void InitializeDataFile(ProjectProperties pp, object data, bool bOpenFileForAlreadyOpenProject, bool bForceSpreadsheetCloseInOpenDataFile)
        {
            m_ProjectProperties = pp;
            Spreadsheet spr = (Spreadsheet)data;
            string file = spr.FullName;
            Enums.InputDataType type = spr.IsDatabase ? Enums.InputDataType.InPlaceDB : Enums.InputDataType.Spreadsheet;
            if (file != null && string.Compare(Path.GetExtension(file), ApplicationResource.ID_STATISTICA_Excel_Extension, StringComparison.OrdinalIgnoreCase) == 0)
                type = Enums.InputDataType.Excel;
            m_InputDataType = type;
            m_DataInWorkbook = null;
            if (string.IsNullOrEmpty(file) || type == Enums.InputDataType.Excel)
            {
                // The name decides the copy's name: the document's file, else its title.
                m_OriginalDataFile = string.IsNullOrEmpty(file) ? spr.Name + ApplicationResource.ID_STATISTICA_Spreadsheet_Extension : file;
                string unsaved = UnsavedFile;
                Directory.CreateDirectory(Path.GetDirectoryName(unsaved));
                spr.SaveCopyAs(unsaved, true);
                if (string.IsNullOrEmpty(file)) file = unsaved;
            }
            m_OriginalDataFile = file;
            if (!bOpenFileForAlreadyOpenProject)
            {
                m_OriginalWorkingFile = null;
                m_NumberOfCasesInTrainingData = spr.NumberOfCases;
                m_NumberOfCasesInTestingData = 0;
                m_DataFileLarge = spr.NumberOfCases > MaximumNumberOfCasesForDefaultSetting;
                m_IsSubSampleUsed = m_DataFileLarge;
                m_IsDataFileInResultWorkbook = false;
            }
        }

        /// <summary>
        /// Gives the data file (read from a project file) its project again.
        /// </summary>
        internal void InitializeDataFile(ref ProjectProperties pp)
        {
            m_ProjectProperties = pp;
        }

        /// <summary>
        /// Whether the user's data file can still be read where it was chosen. With bMessage the
        /// user is told when it cannot.
        /// </summary>
        internal bool DataFileFromOriginalLocation(bool bMessage)
        {
            if (m_OriginalDataFile != null && File.Exists(m_OriginalDataFile)) return true;
            if (bMessage)
                Resource.MessageBoxOK(ApplicationResource.ID_STATISTICA_DMR_DataFileOpenProblemFromOriginalLoacation + "\n" + m_OriginalDataFile, m_ProjectProperties);
            return false;
        }

        /// <summary>
        /// Saves the data file kept in the results workbook as the working file; false when the
        /// workbook has none.
        /// </summary>
        internal bool DataFileFromResultsWorkbook(WorkbookExtractOptions option)
        {
            if (m_ProjectProperties == null || m_ProjectProperties.Project.ResultWorkbook == null) return false;
            NodeTag node = m_ProjectProperties.Project.FirstNode;
            object item = m_ProjectProperties.Project.ResultWorkbook.ExtractItemFromWorkBook(ref node, WorkbookItemType._1_Spreadsheet, ApplicationResource.ID_STATISTICA_DataFileID, option);
            if (item == null) return false;
            string file = OriginalWorkingFile;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            ((Spreadsheet)item).SaveAs(file, true);
            CommonFunctions.ReleaseComObject(ref item);
            return File.Exists(file);
        }

        /// <summary>
        /// Puts the validated data file into the results workbook (under the first step), so that
        /// the saved workbook carries the data. True when it was added.
        /// </summary>
        internal bool AddDataFileToResultWorkbook()
        {
            if (m_IsDataFileInResultWorkbook || m_ProjectProperties == null || m_ProjectProperties.Project.ResultWorkbook == null) return false;
            string file = SavedFileAfterDataDefinitionValidation;
            if (!File.Exists(file)) return false;
            MakeDataSpreadsheetInVisible(file);
            object spr = m_ProjectProperties.Application.Spreadsheets.Open(file, false);
            NodeTag node = m_ProjectProperties.Project.FirstNode;
            m_ProjectProperties.Project.ResultWorkbook.AddItemToWorkBook(ref spr, WorkbookItemType._1_Spreadsheet, ApplicationResource.ID_STATISTICA_DataFileID, ref node, DataFileNameOnly, true);
            CommonFunctions.ReleaseComObject(ref spr);
            m_IsDataFileInResultWorkbook = true;
            return true;
        }

        /// <summary>
        /// Takes the data file out of the results workbook again.
        /// </summary>
        internal void RemoveDataFileFromResultWorkbook()
        {
            if (m_ProjectProperties != null && m_ProjectProperties.Project.ResultWorkbook != null)
                m_ProjectProperties.Project.ResultWorkbook.DeleteItem(m_ProjectProperties.Project.FirstNode, WorkbookItemType._1_Spreadsheet, ApplicationResource.ID_STATISTICA_DataFileID);
            m_IsDataFileInResultWorkbook = false;
        }

        /// <summary>
        /// Closes the host's spreadsheet of the current data file, if one is open, so that the
        /// file can be replaced or deleted.
        /// </summary>
        internal void MakeCurrentDataSpreadsheetInVisible()
        {
            MakeDataSpreadsheetInVisible(CurrentDataFile);
        }

        /// <summary>
        /// Closes, without saving, every spreadsheet the host has open from the file.
        /// </summary>
        internal void MakeDataSpreadsheetInVisible(string file)
        {
            if (file == null || m_ProjectProperties == null || m_ProjectProperties.Application == null) return;
            StaDocuments docs = m_ProjectProperties.Application.Spreadsheets;
            ArrayList open = new ArrayList();
            for (int i = 1; i <= docs.Count; i++)
            {
                Spreadsheet doc = (Spreadsheet)docs[i];
                if (string.Compare(doc.FullName, file, StringComparison.OrdinalIgnoreCase) == 0) open.Add(doc);
            }
            foreach (Spreadsheet doc in open) doc.Close(false, null);
        }

        #endregion

        #region Validation

        /// <summary>
        /// Applies the data definition options to the data in spr and saves the result over the
        /// working file (SaveDataFileAfterValidation later keeps it as the validated data file). Returns 0, or 1 with messageID set
        /// when an option could not be applied.
        /// </summary>
        internal int RunAndValidate(ref string messageID, ref object data)
        {
            Spreadsheet spr = (Spreadsheet)data;
            try
            {
                if (IsSubSampleUsed)
                {
                    ApplySampling(ref spr);
                    if (spr.NumberOfCases < Engine.DataDefinition.Const_MinimumNumberOfCases)
                    {
                        messageID = Message.ID_STATISTICA_Error_SamplingFailed;
                        return 1;
                    }
                }
                if (RemoveDuplicateCases && m_DuplicateCases != null)
                    STATISTICASamplingFunctions.RemoveDuplicateCases(ref spr, m_DuplicateCases.ListOfVariables, m_DuplicateCases.UseCaseNames);
                if (ApplyValidRange)
                    ApplyValidDataRange(ref spr);
                if (RemoveOutlier && m_Outliers != null)
                    m_Outliers.ApplyOutlierRemoval(m_ProjectProperties, ref spr);
                if (ApplyMissingData && m_MissingData != null)
                    ApplyMissingDataDefinition(ref spr);
            }
            catch (Exception ex)
            {
                messageID = ex.Message;
                return 1;
            }
            // The working file takes the validated data: the step's results are computed from
            // it, and a failed validation deletes it so that the next run starts again from the
            // original data.
            spr.SaveAs(CurrentDataFile, true);
            data = spr;
            return 0;
        }

        /// <summary>
        /// Keeps the validated working file as the validated data file; from now on that file
        /// is the current data file.
        /// </summary>
        internal void SaveDataFileAfterValidation()
        {
            string file = SavedFileAfterDataDefinitionValidation;
            if (file == null) return;
            string current = CurrentDataFile;
            if (current != null && File.Exists(current) && current != file)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                MakeDataSpreadsheetInVisible(file);
                File.Copy(current, file, true);
            }
            if (File.Exists(file))
                m_OriginalWorkingFile = file;
        }

        private void ApplySampling(ref Spreadsheet spr)
        {
            if (m_Sampling == null) return;
            int n = spr.NumberOfCases;
            int[] keep = null;
            switch (m_Sampling.SamplingMethod)
            {
                case Enums.SamplingMethod.Systematic:
                    keep = STATISTICASamplingFunctions.SystematicSample(n, m_Sampling.SystematicSamplingSettings.KValue);
                    break;
                case Enums.SamplingMethod.SimpleRandom:
                    SimpleRandomSampling s = m_Sampling.SimpleRandomSamplingSettings;
                    int size = s.IsPercentage ? (int)Math.Round(n * s.Percentage / 100.0) : s.Cases;
                    keep = STATISTICASamplingFunctions.SimpleRandomSample(n, size, s.RandomSeed);
                    break;
                case Enums.SamplingMethod.Stratified:
                    keep = STATISTICASamplingFunctions.StratifiedSample(ref spr, m_Sampling.StratifiedSamplingSettings);
                    break;
            }
            if (keep != null) STATISTICASamplingFunctions.KeepCases(ref spr, keep);
        }

        /// <summary>
        /// Values of continuous variables outside their valid range become missing data.
        /// </summary>
        private void ApplyValidDataRange(ref Spreadsheet spr)
        {
            DataDefinition dd = m_ProjectProperties.DataDefinitionModel;
            foreach (DictionaryEntry entry in dd.Variables)
            {
                VariableData v = (VariableData)((ObjectWithKey)entry.Value).Value;
                if (v.VariableType != Enums.TypeOfVariable.Continuous) continue;
                if (double.IsNaN(v.LowerSpecLimit) && double.IsNaN(v.UpperSpecLimit)) continue;
                int varno = spr.VariableNumber(v.VariableName);
                if (varno <= 0) continue;
                for (int c = 1; c <= spr.NumberOfCases; c++)
                {
                    if (spr.get_MissingData(c, varno)) continue;
                    double value = spr.get_Value(c, varno);
                    if ((!double.IsNaN(v.LowerSpecLimit) && value < v.LowerSpecLimit) || (!double.IsNaN(v.UpperSpecLimit) && value > v.UpperSpecLimit))
                        spr.set_Value(c, varno, null);
                }
            }
        }

        /// <summary>
        /// Treats the additional codes (and, if asked, text in numeric variables and blank text)
        /// as missing data, then deletes or recodes the missing data by variable type.
        /// </summary>
        private void ApplyMissingDataDefinition(ref Spreadsheet spr)
        {
            DataDefinition dd = m_ProjectProperties.DataDefinitionModel;
            ArrayList codes = new ArrayList();
            if (!string.IsNullOrEmpty(m_MissingData.AdditionalMDValues))
                foreach (string code in m_MissingData.AdditionalMDValues.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
                    codes.Add(code.Trim());
            ArrayList deleteCases = new ArrayList();
            foreach (DictionaryEntry entry in dd.Variables)
            {
                VariableData v = (VariableData)((ObjectWithKey)entry.Value).Value;
                int varno = spr.VariableNumber(v.VariableName);
                if (varno <= 0) continue;
                bool text = spr.get_VariableType(varno) == VariableType.scText;
                for (int c = 1; c <= spr.NumberOfCases; c++)
                {
                    string cell = spr.get_Text(c, varno);
                    double d;
                    if (codes.Contains(cell)
                        || (m_MissingData.WhiteSpaceAsMD && cell.Length > 0 && cell.Trim().Length == 0)
                        || (m_MissingData.NonNumericValueAsMD && !text && cell.Length > 0 && !double.TryParse(cell, out d)))
                        spr.set_Value(c, varno, null);
                }
                Enums.MissingDataAction action = v.VariableType == Enums.TypeOfVariable.Continuous ? m_MissingData.ContinuousMDAction : m_MissingData.CategoricalMDAction;
                if (action == Enums.MissingDataAction.DeleteMDCases)
                {
                    for (int c = 1; c <= spr.NumberOfCases; c++)
                        if (spr.get_MissingData(c, varno) && !deleteCases.Contains(c)) deleteCases.Add(c);
                }
                else if (action == Enums.MissingDataAction.RecodeToMean || action == Enums.MissingDataAction.RecodeToFrequentCategory)
                {
                    object replacement = action == Enums.MissingDataAction.RecodeToMean ? STATISTICASamplingFunctions.Mean(ref spr, varno) : STATISTICASamplingFunctions.MostFrequentValue(ref spr, varno);
                    if (replacement == null) continue;
                    for (int c = 1; c <= spr.NumberOfCases; c++)
                        if (spr.get_MissingData(c, varno)) spr.set_Value(c, varno, replacement);
                }
            }
            if (deleteCases.Count > 0)
            {
                ArrayList keep = new ArrayList();
                for (int c = 1; c <= spr.NumberOfCases; c++)
                    if (!deleteCases.Contains(c)) keep.Add(c);
                STATISTICASamplingFunctions.KeepCases(ref spr, (int[])keep.ToArray(typeof(int)));
            }
        }

        /// <summary>
        /// Simple random sampling starts with a sample of 100 cases per variable, at least
        /// MinimumNumberOfCases and at most MaximumNumberOfCasesForDefaultSetting (or 10 percent).
        /// </summary>
        internal void SetDefaultsForSimpleRandomSampling()
        {
            if (m_Sampling == null) m_Sampling = new SamplingCasesForModeling();
            SimpleRandomSampling s = m_Sampling.SimpleRandomSamplingSettings;
            if (s.Cases < 1)
            {
                int nvars = 1;
                if (m_ProjectProperties != null && m_ProjectProperties.DataDefinitionModel != null && m_ProjectProperties.DataDefinitionModel.Variables != null)
                    nvars = Math.Max(1, m_ProjectProperties.DataDefinitionModel.Variables.Count);
                s.Cases = Math.Min(Math.Max(MultiplierNVars * nvars, MinimumNumberOfCases), MaximumNumberOfCasesForDefaultSetting);
            }
            if (s.Percentage < 1) s.Percentage = 10;
        }

        /// <summary>
        /// Systematic sampling starts with the smallest k that keeps at most
        /// MaximumNumberOfCasesForDefaultSetting cases.
        /// </summary>
        internal void SetDefaultsForSystematicSampling()
        {
            if (m_Sampling == null) m_Sampling = new SamplingCasesForModeling();
            if (m_Sampling.SystematicSamplingSettings.KValue < 1)
                m_Sampling.SystematicSamplingSettings.KValue = Math.Max(2, (m_NumberOfCasesInTrainingData + MaximumNumberOfCasesForDefaultSetting - 1) / MaximumNumberOfCasesForDefaultSetting);
        }

        #endregion

        #region Properties

        [XmlIgnore]
        internal ProjectProperties ProjectProperties
        {
            get { return m_ProjectProperties; }
        }

        /// <summary>
        /// The data file the user chose.
        /// </summary>
        public string OriginalDataFile
        {
            get { return m_OriginalDataFile; }
            set { m_OriginalDataFile = value; }
        }

        /// <summary>
        /// The project's working copy of the data; unless set, the current spreadsheet file of
        /// the data definition step in the working directory.
        /// </summary>
        public string OriginalWorkingFile
        {
            get
            {
                if (m_OriginalWorkingFile == null && m_OriginalDataFile != null && m_ProjectProperties != null)
                    return m_ProjectProperties.PathToWorkingDirectory + "\\" + ApplicationResource.ID_STATISTICA_DataDefinition_CurrentSpreadsheet + "-" + DataFileNameOnly;
                return m_OriginalWorkingFile;
            }
            set { m_OriginalWorkingFile = value; }
        }

        /// <summary>
        /// The data file the steps work on now: the working copy, or the validated data.
        /// </summary>
        [XmlIgnore]
        public string CurrentDataFile
        {
            get { return OriginalWorkingFile; }
        }

        /// <summary>
        /// Where the validated data is kept.
        /// </summary>
        [XmlIgnore]
        public string SavedFileAfterDataDefinitionValidation
        {
            get
            {
                if (m_OriginalDataFile == null || m_ProjectProperties == null) return null;
                return m_ProjectProperties.PathToDataFileAfterDataDefinitionStep + "\\" + DataFileNameOnly;
            }
        }

        /// <summary>
        /// The spreadsheet copy of data that has no spreadsheet file of its own.
        /// </summary>
        [XmlIgnore]
        public string UnsavedFile
        {
            get
            {
                if (m_OriginalDataFile == null || m_ProjectProperties == null) return null;
                return m_ProjectProperties.PathToOriginalFileLocationForNotSavedFile + "\\" + DataFileNameOnly;
            }
        }

        /// <summary>
        /// Name of the data file as a spreadsheet file: Excel data gets the spreadsheet extension.
        /// </summary>
        [XmlIgnore]
        public string DataFileNameOnly
        {
            get
            {
                if (m_OriginalDataFile == null) return null;
                string name = Path.GetFileName(m_OriginalDataFile.Replace('\\', Path.DirectorySeparatorChar));
                if (m_InputDataType == Enums.InputDataType.Excel)
                    name = Path.GetFileNameWithoutExtension(name) + ApplicationResource.ID_STATISTICA_Spreadsheet_Extension;
                return name;
            }
        }

        [XmlIgnore]
        public string DataFileNameForDisplay
        {
            get
            {
                if (m_DataInWorkbook != null) return m_OriginalDataFile + " (" + m_DataInWorkbook + ")";
                return m_OriginalDataFile;
            }
        }

        public Enums.InputDataType InputDataTypeForProject
        {
            get { return m_InputDataType; }
            set { m_InputDataType = value; }
        }

        /// <summary>
        /// The workbook item the data is in, when the data file is a workbook.
        /// </summary>
        public string DataInWorkbook
        {
            get { return m_DataInWorkbook; }
            set { m_DataInWorkbook = value; }
        }

        public bool IsSubSampleUsed
        {
            get { return m_IsSubSampleUsed; }
            set { m_IsSubSampleUsed = value; }
        }

        public bool DataFileLarge
        {
            get { return m_DataFileLarge; }
            set { m_DataFileLarge = value; }
        }

        public bool RemoveDuplicateCases
        {
            get { return m_RemoveDuplicateCases; }
            set { m_RemoveDuplicateCases = value; }
        }

        public bool ApplyValidRange
        {
            get { return m_ApplyValidRange; }
            set { m_ApplyValidRange = value; }
        }

        public bool RemoveOutlier
        {
            get { return m_RemoveOutlier; }
            set { m_RemoveOutlier = value; }
        }

        public bool ApplyMissingData
        {
            get { return m_ApplyMissingData; }
            set { m_ApplyMissingData = value; }
        }

        public bool IsDataFileInResultWorkbook
        {
            get { return m_IsDataFileInResultWorkbook; }
            set { m_IsDataFileInResultWorkbook = value; }
        }

        public int NumberOfCasesInTrainingData
        {
            get { return m_NumberOfCasesInTrainingData; }
            set { m_NumberOfCasesInTrainingData = value; }
        }

        public int NumberOfCasesInTestingData
        {
            get { return m_NumberOfCasesInTestingData; }
            set { m_NumberOfCasesInTestingData = value; }
        }

        public SamplingCasesForModeling Sampling
        {
            get { return m_Sampling; }
            set { m_Sampling = value; }
        }

        public DuplicateCases DuplicateCasesDefinition
        {
            get { return m_DuplicateCases; }
            set { m_DuplicateCases = value; }
        }

        public Outlier Outliers
        {
            get { return m_Outliers; }
            set { m_Outliers = value; }
        }

        public MissingDataDefinition MissingData
        {
            get { return m_MissingData; }
            set { m_MissingData = value; }
        }

        #endregion
    }
}
