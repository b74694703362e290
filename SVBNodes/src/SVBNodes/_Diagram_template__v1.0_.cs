/*
 * Builds view-model objects for a WPF parameter editor from dictionaries of parameter attributes
 * and picks a data template for each. ValueType's constructor reads keys such as TYPE, LONGNAME,
 * CurrentValue, MIN and MAX from one dictionary. It stores the current value as text, a double or
 * a boolean, sets at most one flag for a special string kind, and creates a nested info object
 * holding that kind's limits or options. DummyDataTemplateSelector then reads the stored type name
 * and those flags to choose a DataTemplate resource by key. RulesInfo routes button commands to a
 * rules editor on the model behind the owning view, and OTFClass is a separate dynamic object
 * whose members live in a dictionary.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;
using System.Linq;
using AlreRen.STATISTICA.NET.Include.Command;


namespace SVBNodes
{
    /// <summary>
    /// Dynamic object whose members are entries of m_PropertyDictionary. A name must first be added
    /// with AddProperty; after that, dynamic reads and writes go to the dictionary, and writes
    /// raise PropertyChanged for bindings.
    /// </summary>
    public class OTFClass : DynamicObject, INotifyPropertyChanged
    {
        
        /// <summary>
        /// Initialized with an empty delegate so OnPropertyChanged can invoke it without a null
        /// check, even when nothing has subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        private Dictionary<string, object> m_PropertyDictionary;
        public OTFClass()
        {
            m_PropertyDictionary = new Dictionary<string, object>();
        }

        /// <summary>
        /// Returns the dictionary's live key view, so names added later appear in it, and adding a
        /// name while enumerating it throws.
        /// </summary>
        public Dictionary<string, object>.KeyCollection GetPropertyNames()
        {
            return m_PropertyDictionary.Keys;
        }

        /// <summary>
        /// Defines a member. Dictionary.Add throws ArgumentException if the name already exists,
        /// and no change event is raised here.
        /// </summary>
        public void AddProperty(string sPropertyName, object oPropertyValue)
        {
            m_PropertyDictionary.Add(sPropertyName, oPropertyValue);
        }

        /// <summary>
        /// Changes only names already added. An unknown name is ignored silently, and the event
        /// fires only after a value has actually been stored.
        /// </summary>
        public void SetProperty(string sPropertyName, object oPropertyValue)
        {
            if (m_PropertyDictionary.ContainsKey(sPropertyName))
            {
                m_PropertyDictionary[sPropertyName] = oPropertyValue;
                OnPropertyChanged(sPropertyName);
            }
        }
        /// <summary>
        /// Returns null both for an unknown name and for a name whose value is null; callers that
        /// must tell these apart can check GetPropertyNames.
        /// </summary>
        public object GetProperty(string sPropertyName)
        {
            if (!m_PropertyDictionary.ContainsKey(sPropertyName))
            {
                return null;
            }

            return m_PropertyDictionary[sPropertyName];
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// DynamicObject's base implementation finds no dynamic member, so reads fall through to
        /// the dictionary. An unknown name returns false, which makes the C# runtime binder raise
        /// its usual missing-member error.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            var success = base.TryGetMember(binder, out result);
            if (!success)
            {
                result = GetProperty(binder.Name);
                // A name added with a null value is found and reads as null.
                success = m_PropertyDictionary.ContainsKey(binder.Name);
            }

            return success;
        }

        /// <summary>
        /// Reports success once the base declines, so assigning an unknown name through dynamic
        /// neither throws nor adds the name; SetProperty drops it.
        /// </summary>
        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            var success = base.TrySetMember(binder, value);
            if (!success)
            {
                SetProperty(binder.Name, value);
                success = true;
            }
            return success;
        }
    }

    /// <summary>
    /// Describes one parameter row for binding: its label, description, current value and CLR type
    /// name, plus flags and an info object that choose and configure its editor. Apart from the
    /// notifying setters and the flag setters, everything is fixed in the constructor.
    /// </summary>
    public class ValueType :
        INotifyPropertyChanged
    {
        private NumericInfo m_NumericInfoObject;
        private VarSelInfo m_VarSelInfoObject;
        private CodeSelInfo m_CodeSelInfoObject;
        private FileInfo m_FileInfoObject;
        private EntObjInfo m_EntObjInfoObject;
        private FolderInfo m_FolderInfoObject;
        private RulesInfo m_RulesInfoObject;
        /// <summary>
        /// Current value: text for integers and string-like kinds, a double for single and double,
        /// a bool for booleans, and null for enumerations, whose choice is held in EnumInfo.
        /// </summary>
        private object m_objValue;
        private string m_objLabel;
        private Type m_objType;
        /// <summary>
        /// Holds Type.ToString of m_objType, for example "System.Int32"; DummyDataTemplateSelector
        /// switches on this text.
        /// </summary>
        private string m_objTypeName;
        private string m_ControlName;
        private string m_Description;
        private bool m_bObjIsHidden;
        /// <summary>
        /// Raw CurrentValue entry before conversion; RulesInfo takes its text from here rather than
        /// from m_objValue.
        /// </summary>
        private object tempObjValue;
        private EnumInfo m_EnumInfoObject;
        private StringInfo m_StringInfoObject;

        /// <summary>
        /// Button captions are read from the resource class once per instance, when the object is
        /// created.
        /// </summary>
        private string m_buttonContentSelect = AlreRen.STATISTICA.Solution.Resources.SVBNodes.SVBNodesResource.ID_SVBNODES_SELECT;
        private string m_buttonContentEdit = AlreRen.STATISTICA.Solution.Resources.SVBNodes.SVBNodesResource.ID_SVBNODES_EDIT;
        private string m_buttonContentAssign = AlreRen.STATISTICA.Solution.Resources.SVBNodes.SVBNodesResource.ID_SVBNODES_ASSIGN;


        /// <summary>
        /// The constructor sets at most one of these flags, for the matching string TYPE; for every
        /// other type all of them stay false.
        /// </summary>
        private bool m_bIsLongText;
        private bool m_bIsVarSel;
        private bool m_bIsCodeSel;
        private bool m_bIsEntObjSel;
        private bool m_bIsFileSel;
        private bool m_bIsFolderSel;
        private bool m_bIsPasswordSel;
        private bool m_bIsAssignDialogSel;
        private bool m_bIsAssignRulesSel;
        private bool m_bIsGroupBySel;

        /// <summary>
        /// Each info object is null unless the constructor's branch for this TYPE created it.
        /// </summary>
        public NumericInfo NumericInfoObject { get { return m_NumericInfoObject; } }
        public VarSelInfo VarSelInfoObject { get { return m_VarSelInfoObject; } }
        public CodeSelInfo CodeSelInfoObject { get { return m_CodeSelInfoObject; } }
        public FileInfo FileInfoObject { get { return m_FileInfoObject; } }
        public EntObjInfo EntObjectObject { get { return m_EntObjInfoObject; } }
        public FolderInfo FolderInfoObject { get { return m_FolderInfoObject; } }
        public RulesInfo RulesInfoObject { get { return m_RulesInfoObject; } }
        public EnumInfo EnumInfoObject { get { return m_EnumInfoObject; } }

        public StringInfo StringInfoObject { get { return m_StringInfoObject; } }
        

       public bool IsLongText
        {
            get { return m_bIsLongText; }
            set { m_bIsLongText = value; }
        }

        public bool IsVarSel
        {
            get { return m_bIsVarSel; }
            set { m_bIsVarSel = value; }
        }
        public bool IsCodeSel
        {
            get { return m_bIsCodeSel; }
            set { m_bIsCodeSel = value; }
        }
        public bool IsEntObjSel
        {
            get { return m_bIsEntObjSel; }
            set { m_bIsEntObjSel = value; }
        }
        public bool IsFileSel
        {
            get { return m_bIsFileSel; }
            set { m_bIsFileSel = value; }
        }
        public bool IsFolderSel
        {
            get { return m_bIsFolderSel; }
            set { m_bIsFolderSel = value; }
        }
        public bool IsPasswordSel
        {
            get { return m_bIsPasswordSel; }
            set { m_bIsPasswordSel = value; }
        }
        public bool IsAssignDialogSel
        {
            get { return m_bIsAssignDialogSel; }
            set { m_bIsAssignDialogSel = value; }
        }
        public bool IsAssignRulesSel
        {
            get { return m_bIsAssignRulesSel; }
            set { m_bIsAssignRulesSel = value; }
        }
        public bool IsGroupBySel
        {
            get { return m_bIsGroupBySel; }
            set { m_bIsGroupBySel = value; }
        }
        /// <summary>
        /// Parses an enumeration spec of '|'-separated entries into parallel lists of integer
        /// levels and display labels, and tracks the selected position in them. Each entry is an
        /// integer level followed by display text.
        /// </summary>
        public class EnumInfo
        {
            string m_sSrcString;
            private List<string> m_DisplayList;
            private List<int> m_enumLevels;
            private int m_Index = 0;

            /// <summary>
            /// Example: srcString "0 Off|1 Low|2 High" with currValue 2 gives options Off, Low and
            /// High, levels 0, 1 and 2, and index 2. A level that is not an integer makes int.Parse
            /// throw. If currValue matches no entry the index stays 0, and if it matches several,
            /// the last one wins.
            /// </summary>
            public EnumInfo(string srcString, int currValue)
            {
                m_sSrcString = srcString;
                List<string> enumList = new List<string>(srcString.Split('|'));
                m_DisplayList = new List<string>();
                m_enumLevels = new List<int>();
                int listIdx = 0;
                foreach (string enumString in enumList)
                {
                    string[] subHalfs = enumString.Trim().Split(' ');
                    int enumValue = int.Parse(subHalfs[0]);
                    m_enumLevels.Add(enumValue);
                    // Blanking the level token before the join leaves a leading space, which the
                    // Trim below removes, so only the text after the level is displayed.
                    subHalfs[0] = "";
                    string displayValue = string.Join(" ", subHalfs);
                    m_DisplayList.Add(displayValue.Trim());

                    if (enumValue == currValue)
                    {
                        m_Index = listIdx;
                    }
                    listIdx += 1;
                }
            }

            public List<string> EnumOptions
            {
                get { return m_DisplayList; }
            }

            /// <summary>
            /// Values outside the list are ignored, which keeps the index valid for both the labels
            /// and the levels.
            /// </summary>
            public int SelectedIndex
            {
                get
                {
                    return m_Index;
                }
                set
                {
                    if(value >= 0 && value < m_DisplayList.Count)
                    {
                         m_Index = value;
                    }
                }
            }
            /// <summary>
            /// Maps the selected position back to its integer level. For example, with "0 A|5 B"
            /// and index 1 this returns 5, so levels need not be consecutive.
            /// </summary>
            public int GetSelectedValueForWriteBack()
            {
                return m_enumLevels[m_Index];
            }
        }

        /// <summary>
        /// Holds the lower and upper limits for a numeric editor, as ints or as doubles depending
        /// on isInt; only the matching pair is filled, and the other pair stays zero.
        /// </summary>
        public class NumericInfo
        {
            private int m_minIntValue;
            private int m_maxIntValue;
            
            private double m_minDoubleValue;
            private double m_maxDoubleValue;
            private int m_increment = 1;

            /// <summary>
            /// Takes max before min. Integer limits are parsed with the current culture and must be
            /// numbers. Double limits are parsed with en-US, so a dot is the decimal separator, and
            /// the word none stands for the extreme double value on that side.
            /// </summary>
            public NumericInfo(string maxString, string minString, bool isInt)
            {
                if(isInt)
                {
                    m_minIntValue = Int32.Parse(minString);
                    m_maxIntValue = Int32.Parse(maxString);
                }
                else
                {
                    System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                    if(maxString.Equals("none"))
                    {
                        m_maxDoubleValue = double.MaxValue;
                    }
                    else
                    {
                        m_maxDoubleValue = Double.Parse(maxString, numberFormat);
                    }
                    if(minString.Equals("none"))
                    {
                        m_minDoubleValue = double.MinValue;
                    }
                    else
                    {
                        m_minDoubleValue = Double.Parse(minString, numberFormat);
                    }
                }
            }

            public int MinIntValue { get { return m_minIntValue; } }
            public int MaxIntValue { get { return m_maxIntValue; } }
            public double MinDoubleValue { get { return m_minDoubleValue; } }
            public double MaxDoubleValue { get { return m_maxDoubleValue; } }
            /// <summary>
            /// Step size is 1 in every case, since nothing changes it after initialization.
            /// </summary>
            public int Increment { get { return m_increment; } }
        }

        public class VarSelInfo
        {
            private int m_minValue = 1;
            private int m_maxValue = 1;

            /// <summary>
            /// Takes min before max, the opposite order from NumericInfo; int.Parse throws on text
            /// that is not a number.
            /// </summary>
            public VarSelInfo(string min, string max)
            {
                m_minValue = int.Parse(min);
                m_maxValue = int.Parse(max);
            }
            public int MinValue { get { return m_minValue; } }
            public int MaxValue { get { return m_maxValue; } }
        }

        /// <summary>
        /// Limits on how many codes may be selected, plus the VARIABLE_PARAM and CAPTION texts that
        /// ValueType passes on.
        /// </summary>
        public class CodeSelInfo
        {
            private int m_minValue = 1;
            private int m_maxValue = 1;
            private string m_varSelection = "";
            private string m_codeSelCaption = "";

            public CodeSelInfo(string min, string max, string variableSel, string codeSelCaption)
            {
                m_minValue = int.Parse(min);
                m_maxValue = int.Parse(max);
                m_varSelection = variableSel;
                m_codeSelCaption = codeSelCaption;
            }
            public int MinValue { get { return m_minValue; } }
            public int MaxValue { get { return m_maxValue; } }
            public string VarSelection { get { return m_varSelection; } }
            public string CodeSelCaption { get { return m_codeSelCaption;  } }
        }

        /// <summary>
        /// File dialog settings. MaxFiles and MinFiles are kept as text and are parsed only when
        /// MultiFile is read.
        /// </summary>
        public class FileInfo
        {
            private bool m_fileOpen;
            private string m_filerFilter = "";
            private string m_fileDefExt = "";
            private string m_maxFiles = "";
            private string m_minFiles = "";
            public FileInfo(string filter, string defExt, bool fOpen, string maxFiles, string minFiles)
            {
                m_filerFilter = filter;
                m_fileDefExt = defExt;
                m_fileOpen = fOpen;
                m_maxFiles = maxFiles;
                m_minFiles = minFiles;
            }

            public string Filter { get { return m_filerFilter; } }
            public string DefaultExtension { get { return m_fileDefExt; } }
            public bool FileOpen { get { return m_fileOpen; } }
            /// <summary>
            /// True only when the maximum is greater than 1. ValueType defaults MAX to "1", so this
            /// is false unless MAX is given; text that is not a number throws on every read.
            /// </summary>
            public bool MultiFile { get { return (int.Parse(m_maxFiles) > 1) ? true : false; } }
            public string MaxFiles { get { return m_maxFiles; } }
            public string MinFiles { get { return m_minFiles; } }
        }

        /// <summary>
        /// Caption plus object types and flags parsed as integers; the constructor takes types
        /// before flags.
        /// </summary>
        public class EntObjInfo
        {
            private int m_types;
            private int m_flags;
            private string m_caption = "";

            public EntObjInfo(string caption, string types, string flags)
            {
                m_caption = caption;
                m_types = int.Parse(types);
                m_flags = int.Parse(flags);
            }

            public string Caption { get { return m_caption;  } }
            public int  Types { get { return m_types; } }
            public int Flags { get { return m_flags; } }
        }

        public class FolderInfo
        {
            private string m_minFiles = "";

            public FolderInfo(string minFiles)
            {
                m_minFiles = minFiles;
            }

            /// <summary>
            /// True when the minimum is above 0. ValueType defaults MIN to "1", so this is true
            /// unless MIN is given.
            /// </summary>
            public bool MinFile { get { return (int.Parse(m_minFiles) > 0)? true : false; } }
        }

        /// <summary>
        /// Exposes three commands that open the rules editor on the view's model and store the text
        /// it returns in RulesValue. The mode flag passed to the editor is m_bBLink.
        /// </summary>
        public class RulesInfo
        {
            /// <summary>
            /// bLink starts as the mode derived from the current value. The Embedded and Linked
            /// commands overwrite it, and TopMenu reuses whichever value was set last.
            /// </summary>
            public RulesInfo(SVBNodeView objView, bool bLink)
            {
                m_ViewObj = objView;
                m_bBLink = bLink;
                EmbeddedCommand = new RelayCommand(EmbeddedHandler);
                LinkedCommand = new RelayCommand(LinkedHandler);
                TopMenuCommand = new RelayCommand(TopMenuHandler);
            }

            public ICommand EmbeddedCommand { get; internal set; }

            public ICommand LinkedCommand { get; internal set; }

            public ICommand TopMenuCommand { get; internal set; }

            public string RulesValue { get; set; }

            private SVBNodeView m_ViewObj;
            private bool m_bBLink;
            /// <summary>
            /// Passes the view window's handle, the current text and mode false to EditRules on the
            /// view's model cast to SVBNodes; the returned text replaces RulesValue.
            /// </summary>
            public void EmbeddedHandler(object x)
            {
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(m_ViewObj);
                IntPtr hWnd = helper.Handle;
                m_bBLink = false;
                RulesValue = (m_ViewObj.m_ModelInterface as SVBNodes).EditRules(RulesValue, hWnd, m_bBLink);
            }

            /// <summary>
            /// Same as EmbeddedHandler, but sets the mode to true before calling EditRules.
            /// </summary>
            public void LinkedHandler(object x)
            {
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(m_ViewObj);
                IntPtr hWnd = helper.Handle;
                m_bBLink = true;
                RulesValue = (m_ViewObj.m_ModelInterface as SVBNodes).EditRules(RulesValue, hWnd, m_bBLink);
            }

            /// <summary>
            /// Keeps the current mode, so it edits the way the constructor or the last Embedded or
            /// Linked command left it.
            /// </summary>
            public void TopMenuHandler(object x)
            {
                System.Windows.Interop.WindowInteropHelper helper = new System.Windows.Interop.WindowInteropHelper(m_ViewObj);
                IntPtr hWnd = helper.Handle;
                RulesValue = (m_ViewObj.m_ModelInterface as SVBNodes).EditRules(RulesValue, hWnd, m_bBLink);
            }
        }

        /// <summary>
        /// Password masking settings: the mask character is '*' when bIsPassword is true and the
        /// null character otherwise.
        /// </summary>
        public class StringInfo
        {
            bool m_bIsPassword;
            char m_cPasswordChar;
            public StringInfo(bool bIsPassword = false)
            {
                m_bIsPassword = bIsPassword;
                if(m_bIsPassword)
                {
                    m_cPasswordChar = '*';
                    
                }
                else
                {
                    m_cPasswordChar = '\0';
                }
            }

            public bool IsPassword { get { return m_bIsPassword; }  }
            public char PasswordChar { get { return m_cPasswordChar; } }
        }

        /// <summary>
        /// ControlName, TYPE and LONGNAME are read with the indexer, so a missing key throws
        /// KeyNotFoundException, and the same holds for CurrentValue except in the boolean branch.
        /// DESCRIPTION, MIN, MAX and the type-specific keys are optional and have defaults.
        /// </summary>
        public ValueType(Dictionary<string, object> inputDict, STATISTICADataMiner.DataMinerNode nodePtr, STATISTICADataMiner.IDMNodeHelper DataMinerHelper, SVBNodeView objView)
        {
            // Text defaults for a missing MAX: Int32.MaxValue for variable selection and 500 for
            // code selection.
            string maxFilesValue = "2147483647";
            string maxCodesValue = "500";

            // A USERACCESS value containing webstatisticaonly, in any letter case, hides the row
            // and returns at once, leaving the label, value, type name and all info objects unset.
            if(inputDict.ContainsKey("USERACCESS") && inputDict["USERACCESS"].ToString().IndexOf("webstatisticaonly", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                m_bObjIsHidden = true;
                return;
            }
            else
            {
                m_bObjIsHidden = false;
            }
            m_objValue = null;
            m_EnumInfoObject = null;
            m_ControlName = inputDict["ControlName"].ToString();

            object strDescription;
            string temp = "";
            // A missing, null or empty DESCRIPTION becomes null, so later code has only one case
            // to test.
            strDescription = inputDict.ContainsKey("DESCRIPTION") ? inputDict["DESCRIPTION"] : null;
            temp = (strDescription != null) ? strDescription.ToString() : "";
            m_Description = (temp.Length > 0) ? temp : null;

            // TYPE is lowercased for the case labels, while the checks inside the string branch
            // compare the original text ignoring case.
            switch (inputDict["TYPE"].ToString().ToLower())
            {
                case "long":
                case "integer":
                    // With ENUM, the selection is held in EnumInfo and m_objValue stays null. The
                    // break skips the numeric limits and the description wrapping.
                    if(inputDict.ContainsKey("ENUM"))
                    {
                        string enumString = inputDict["ENUM"].ToString();
                        // CurrentValue must parse as an Int32 here, or the constructor throws.
                        int currValue = Int32.Parse(inputDict["CurrentValue"].ToString());
                        m_EnumInfoObject = new EnumInfo(enumString, currValue);
                        m_objValue = null;
                        m_objLabel = inputDict["LONGNAME"].ToString();
                        m_objType = typeof(int);
                        m_objTypeName = m_objType.ToString();
                        break;
                    }
                    // The integer value is kept as text, with "0" for a null entry, and is not
                    // checked against the limits.
                    tempObjValue = inputDict["CurrentValue"];
                    if (tempObjValue != null)
                    {
                        m_objValue = tempObjValue.ToString();
                    }
                    else
                    {
                        m_objValue = "0";
                    }

                    string strIntMaxVal = "0";
                    string strIntMinVal = "0";
                    // Missing limits become the Int32 bounds as text, which NumericInfo parses
                    // back into numbers.
                    strIntMaxVal = (inputDict.ContainsKey("MAX") ? inputDict["MAX"] : Int32.MaxValue.ToString()).ToString();
                    strIntMinVal = (inputDict.ContainsKey("MIN") ? inputDict["MIN"] : Int32.MinValue.ToString()).ToString();
                    m_NumericInfoObject = new NumericInfo(strIntMaxVal, strIntMinVal, true);
                    m_objLabel = inputDict["LONGNAME"].ToString();
                    m_objType = typeof(int);
                    m_objTypeName = m_objType.ToString();

                    // Descriptions are wrapped at about 90 characters per line, and only for the
                    // integer and double editors.
                    if (m_Description != null && m_Description != "")
                    {
                        int nLength = 90;
                        m_Description = SpliceText(m_Description, nLength);
                    }
                    break;
                case "single":
                case "double":
                    tempObjValue = inputDict["CurrentValue"];
                    if (tempObjValue != null)
                    {
                        // The current value is converted with en-US, as NumericInfo parses the
                        // limits. A missing MIN or MAX is passed as "none", meaning unbounded.
                        m_objValue = Convert.ToDouble(tempObjValue, new System.Globalization.CultureInfo("en-US", false).NumberFormat);
                    }
                    else
                    {
                        m_objValue = 0.0;
                    }

                    string strDoubleMaxVal = "0";
                    string strDoubleMinVal = "0";
                    strDoubleMaxVal = (inputDict.ContainsKey("MAX") ? inputDict["MAX"].ToString() : "none");
                    strDoubleMinVal = (inputDict.ContainsKey("MIN") ? inputDict["MIN"].ToString() : "none");
                    m_NumericInfoObject = new NumericInfo(strDoubleMaxVal, strDoubleMinVal, false);
                    m_objLabel = inputDict["LONGNAME"].ToString();
                    m_objType = typeof(double);
                    m_objTypeName = m_objType.ToString();

                    if(m_Description != null && m_Description != "")
                    {
                        int nLength = 90;
                        m_Description = SpliceText(m_Description, nLength);
                    }
                    break;
                case "boolean":
                    // TryGetValue sets the out value to null when the key is missing, so a missing
                    // or null CurrentValue gives false.
                    object tempBooleanObj = "";
                    inputDict.TryGetValue("CurrentValue", out tempBooleanObj);
                    if(tempBooleanObj == null)
                    {
                        m_objValue = false;
                    }
                    else if(inputDict["CurrentValue"].Equals("0") || inputDict["CurrentValue"].Equals("1"))
                    {
                        m_objValue = Convert.ToBoolean(Convert.ToInt32(inputDict["CurrentValue"]));
                    }
                    else
                    {
                        m_objValue =Boolean.Parse(inputDict["CurrentValue"].ToString().ToLower());
                    }
                    m_objLabel = inputDict["LONGNAME"].ToString();
                    m_objType = typeof(bool);
                    m_objTypeName = m_objType.ToString();
                    break;
                case "password":
                case "string":
                case "text":
                case "longtext":
                case "file":
                case "variableselection1":
                case "folder":
                case "enterpriseobject":
                case "specialsvxui":
                case "rules":
                case "groupby":
                case "codeselection":
                    // Every string-like kind keeps its value as text, using "" for null. The TYPE
                    // checks below then set at most one flag and create that kind's info object.
                    tempObjValue = inputDict["CurrentValue"];
                    if (tempObjValue != null)
                    {
                        m_objValue = tempObjValue.ToString();
                    }
                    else
                    {
                        m_objValue = "";
                    }
                    // LongText rows only get the flag; no info object is created for them.
                    if (inputDict["TYPE"].ToString().Equals("LongText", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsLongText = true;
                    }

                    // MIN defaults to "0" and MAX to the Int32.MaxValue text. VarSelInfo parses
                    // both, so limits that are not numbers throw here.
                    if(inputDict["TYPE"].ToString().Equals("VariableSelection1", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsVarSel = true;
                        string max = (inputDict.ContainsKey("MAX")) ? (inputDict["MAX"].ToString()) : (maxFilesValue);
                        string min = (inputDict.ContainsKey("MIN")) ? (inputDict["MIN"].ToString()) : "0";
                        this.m_VarSelInfoObject = new VarSelInfo(min, max);
                    }

                    if (inputDict["TYPE"].ToString().Equals("CodeSelection", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsCodeSel = true;
                        // MAX defaults to "500" and MIN to "0", while VARIABLE_PARAM and CAPTION
                        // default to empty text.
                        string max = (inputDict.ContainsKey("MAX")) ? (inputDict["MAX"].ToString()) : (maxCodesValue);
                        string min = (inputDict.ContainsKey("MIN")) ? (inputDict["MIN"].ToString()) : "0";
                        string variableSel = (inputDict.ContainsKey("VARIABLE_PARAM")) ? (inputDict["VARIABLE_PARAM"].ToString()) : "";
                        string codeSelCaption = (inputDict.ContainsKey("CAPTION")) ? (inputDict["CAPTION"].ToString()) : "";
                        this.m_CodeSelInfoObject = new CodeSelInfo(min, max, variableSel, codeSelCaption);
                    }

                    if(inputDict["TYPE"].ToString().Equals("SpecialSVXUI", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsAssignDialogSel = true;
                    }

                    if (inputDict["TYPE"].ToString().Equals("GroupBy", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsGroupBySel = true;
                    }

                    if (inputDict["TYPE"].ToString().Equals("Rules", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsAssignRulesSel = true;
                        bool bIsLinked = false;
                        // An empty value, or one starting with '<', gives mode false, and any
                        // other text gives true; for example, "<rules/>" yields false and
                        // "MyRules" yields true. RulesValue takes the raw entry, so it is null
                        // when CurrentValue is null even though m_objValue is "".
                        if(m_objValue.ToString() == "" || m_objValue.ToString()[0] == '<')
                        {
                            bIsLinked = false;
                        }
                        else
                        {
                            bIsLinked = true;
                        }
                        m_RulesInfoObject = new RulesInfo(objView, bIsLinked);
                        m_RulesInfoObject.RulesValue = (string)tempObjValue;
                    }
                    if (inputDict["TYPE"].ToString().Equals("File", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsFileSel = true;
                        string filter = (inputDict.ContainsKey("FFILTER")) ? (inputDict["FFILTER"].ToString()) : "";
                        string ext = (inputDict.ContainsKey("FDEFEXT")) ? (inputDict["FDEFEXT"].ToString()) : "";
                        // FOPEN is required for File rows and must read true or false in any
                        // letter case.
                        bool fopen = Boolean.Parse(inputDict["FOPEN"].ToString().ToLower());
                        // MAX defaults to "1" and MIN to "0", so without limits the dialog is
                        // single-file.
                        string maxFiles = (inputDict.ContainsKey("MAX")) ? (inputDict["MAX"].ToString()) : "1";
                        string minFiles = (inputDict.ContainsKey("MIN")) ? (inputDict["MIN"].ToString()) : "0";
                        this.m_FileInfoObject = new FileInfo(filter, ext, fopen, maxFiles, minFiles);
                    }

                    if (inputDict["TYPE"].ToString().Equals("EnterpriseObject", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsEntObjSel = true;
                        string caption = (inputDict.ContainsKey("CAPTION")) ? (inputDict["CAPTION"].ToString()) : "";
                        // Missing FLAGS and OBJ_TYPES default to "0", because EntObjInfo parses
                        // them as integers.
                        string flags = (inputDict.ContainsKey("FLAGS")) ? (inputDict["FLAGS"].ToString()) : "0";
                        string types = (inputDict.ContainsKey("OBJ_TYPES")) ? (inputDict["OBJ_TYPES"].ToString()) : "0";
                        this.m_EntObjInfoObject = new EntObjInfo(caption, types, flags);
                    }
                    m_objLabel = inputDict["LONGNAME"].ToString();
                    m_objType = typeof(string);
                    m_objTypeName = m_objType.ToString();

                    if (inputDict["TYPE"].ToString().Equals("Folder", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsFolderSel = true;
                        // MIN defaults to "1" for folders, which makes FolderInfo.MinFile true.
                        string minFile = (inputDict.ContainsKey("MIN")) ? (inputDict["MIN"].ToString()) : "1";
                        this.m_FolderInfoObject = new FolderInfo(minFile);
                    }

                    // Password rows only get the flag; the masking settings object is not created
                    // here.
                    if(inputDict["TYPE"].ToString().Equals("Password", StringComparison.CurrentCultureIgnoreCase))
                    {
                        this.IsPasswordSel = true;
                    }
                    
                    break;
                // An unknown TYPE becomes a string row with fixed text and no flags, which the
                // template selector shows with DTForString.
                default:
                    m_objValue = "Unsupported Control";
                    m_objLabel = inputDict["LONGNAME"].ToString();
                    m_objType = typeof(string);
                    m_objTypeName = m_objType.ToString();
                    break;
            }
        }
        /// <summary>
        /// Wraps text by grouping words on a running count of each word's length plus one space,
        /// divided by lineLength; a word whose total crosses the next multiple starts a new line.
        /// Example with lineLength 10 and "ab cdef ghijk l": totals 3, 8, 14 and 16 give keys 0, 0,
        /// 1 and 1, so the lines are "ab cdef" and "ghijk l". Repeated spaces are dropped, and a
        /// word longer than lineLength is never split.
        /// </summary>
        public string SpliceText(string text, int lineLength)
        {
            var charCount = 0;
            // charCount is captured by the lambda and advanced as GroupBy reads the words once, in
            // order, when ToArray runs; the keys therefore only grow, and each group is one
            // contiguous line.
            var lines = text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries)
                        .GroupBy(w => (charCount += w.Length + 1) / lineLength)
                        .Select(g => string.Join(" ", g));

            return string.Join("\n", lines.ToArray());
        }
        public string GetNameAsString()
        {
            return m_ControlName;
        }
        /// <summary>
        /// Returns null for a hidden row, because the constructor returns before setting the type
        /// name.
        /// </summary>
        public string GetTypeAsString()
        {
            return m_objTypeName;
        }

        #region events

        /// <summary>
        /// This event has no default handler, unlike OTFClass, so RaisePropertyChanged checks for
        /// subscribers before raising it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string objLabel
        {
            get
            {
                return m_objLabel;
            }

            set
            {
                m_objLabel = value;
                RaisePropertyChanged("objLabel");
            }
        }
        public string objDescription
        {
            get
            {
                return m_Description;
            }

            set
            {
                m_Description = value;
                RaisePropertyChanged("objDescription");
            }
        }

        /// <summary>
        /// The setter raises a change event so bound editors refresh, while the constructor writes
        /// the field directly and raises nothing.
        /// </summary>
        public Object objValue
        {
            get
            {
                return m_objValue;
            }
            set
            {
                m_objValue = value;
                RaisePropertyChanged("objValue");
            }
        }
        /// <summary>
        /// Read-only; set only from USERACCESS in the constructor.
        /// </summary>
        public bool objIsHidden
        {
            get
            {
                return m_bObjIsHidden;
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                
        }

        /// <summary>
        /// Captions are exposed as object for binding and are fixed when the object is created.
        /// </summary>
        public object buttonContentSelect
        {
            get
            {
                return m_buttonContentSelect;
            }
        }

        public object buttonContentEdit
        {
            get
            {
                return m_buttonContentEdit;
            }
        }

        public object buttonContentAssign
        {
            get
            {
                return m_buttonContentAssign;
            }
        }

        #endregion
    }

    /// <summary>
    /// Maps each ValueType to a DataTemplate resource key from its CLR type name and flags, then
    /// looks the key up starting at the container.
    /// </summary>
    public class DummyDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var viewModel = item as ValueType;
            string currentTypeStr = string.Empty;

            // Type names come from Type.ToString; for example, typeof(int) gives "System.Int32".
            switch (viewModel.GetTypeAsString())
            {
                case "System.String":
                        // Flags are tested in a fixed order and the first one set wins. A plain
                        // string or text row with no flags gets DTForString.
                        if (viewModel.IsLongText)
                        {
                            currentTypeStr = "DTForLongText";
                        }
                        else if (viewModel.IsVarSel)
                        {
                            currentTypeStr = "DTForVariableSelection1";
                        }
                        else if (viewModel.IsEntObjSel)
                        {
                            currentTypeStr = "DTEnterpriseObject";
                        }
                        else if(viewModel.IsFileSel)
                        {
                            currentTypeStr = "DTForFile";
                        }
                        else if(viewModel.IsFolderSel)
                        {
                            currentTypeStr = "DTForFolder";
                        }
                        else if(viewModel.IsPasswordSel)
                        {
                            currentTypeStr = "DTForPassword";
                        }
                        else if(viewModel.IsAssignDialogSel)
                        {
                            currentTypeStr = "DTForAssignDialog";
                        }
                        else if(viewModel.IsAssignRulesSel)
                        {
                            currentTypeStr = "DTForRules";
                        }
                        else if (viewModel.IsGroupBySel)
                        {
                            currentTypeStr = "DTForGroupBy";
                        }
                        else if (viewModel.IsCodeSel)
                        {
                            currentTypeStr = "DTForCodeSelection";
                        }
                        else
                        {
                            currentTypeStr = "DTForString";
                        }
                    break;
                case "System.Boolean":
                    currentTypeStr = "DTForBool";
                    break;
                case "System.Int32":
                    // Enumerations share the Int32 type and are told apart by a non-null
                    // EnumInfoObject.
                    if(viewModel.EnumInfoObject != null)
                    {
                        currentTypeStr = "DTForEnum";
                    }
                    else
                    {
                        currentTypeStr = "DTForInt";
                    }
                    
                    break;
                case "System.Double":
                    currentTypeStr = "DTForDouble";
                    break;
                default:
                    // A type name outside these four cases, including null, reaches this throw.
                    throw new InvalidOperationException(string.Format("There is no corresponding for {0}", viewModel.GetTypeAsString()));
            }
            // FindResource searches the element's resources and then its ancestors, and throws if
            // the key is absent. The as cast gives null for a resource that is not a DataTemplate.
            FrameworkElement element = container as FrameworkElement;
            return element.FindResource(currentTypeStr) as DataTemplate;
        }
    }
}
