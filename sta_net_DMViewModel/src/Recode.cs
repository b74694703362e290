using System;
using AlreRen;
using STATISTICA;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AlreRen.DataMinerNodes.ViewModel.Support;
using System.ComponentModel;

namespace AlreRen.DataMinerNodes.ViewModel {
    namespace Nodes.DataPreperation {
        /// <summary>
        /// The fixed GUID is the COM class identity, so changing it breaks any COM client that
        /// creates or looks up this class by that identifier.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(true)]
        [System.Runtime.InteropServices.Guid("c9e2a114-3d45-11d4-9ff4-00c04fa0d540")]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
        public class Recode : ViewModelMainBase, IRecode {
            /// <summary>
            /// These six parallel arrays are the persisted form of the rows. Index i in every array
            /// belongs to row i, so all six must keep the same length and order.
            /// </summary>
            private string[] m_RecodeItemTextOn;
            private string[] m_RecodeItemVisibilityDetails;
            private bool[] m_RecodeItemCreateNewVariable;
            private string[] m_RecodeItemVariableName;
            private string[] m_RecodeItemNewVariable;
            private string[] m_RecodeItemConditions;
            /// <summary>
            /// The last entry is normally the collapsed "add row" placeholder, so a list with one
            /// real row holds two items.
            /// </summary>
            private List<RecodeItem> m_RecodeRowCollections = new List<RecodeItem>();
            #region Constructor
            /// <summary>
            /// This constructor leaves the list empty so the XML serializer can fill the arrays
            /// first; rows are then built lazily from them.
            /// </summary>
            public Recode() {
            }

            /// <summary>
            /// Pass true to start with one empty row plus the add-row placeholder.
            /// </summary>
            public Recode(bool bInitCollection) : this() {
                if (bInitCollection)
                    InitializeItemCollection();
            }
            #endregion

            #region Properties
            /// <summary>
            ///  TO enable/disable "OK" button of the main dialog. Have to have at least one row of parameters
            /// </summary>
            public Boolean IsOKButtonEnabled {
                get {
                    // One item is always the add-row placeholder. Count - 1 >= 1 therefore means
                    // at least one real row, for example Count 2 enables OK and Count 1 does not.
                    if ((this.ItemCollection.Count - 1) >= 1) {
                        return true;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Recode Item Collections
            /// </summary>
            [XmlIgnore]
            public List<RecodeItem> ItemCollection {
                get {
                    // An empty or null list is rebuilt from the persisted arrays. This is how rows
                    // reappear after deserialization, and after an array setter clears the list.
                    // If the arrays are empty the list stays empty or null.
                    if ((m_RecodeRowCollections == null) || ((m_RecodeRowCollections != null) && (m_RecodeRowCollections.Count == 0))) {
                        ParseSampleItemArrays();
                    }
                    return m_RecodeRowCollections;
                }
                // Every assignment rewrites the persisted arrays from the new list. Replacing the
                // list, rather than editing it in place, is what keeps the arrays in step.
                set {
                    m_RecodeRowCollections = value;
                    this.OnPropertyChanged("ItemCollection");
                    GenerateRecodeItemArrays();
                }
            }

            /// <summary>
            /// Exposes the same list as the non-generic IList, for callers that cannot use
            /// List&lt;RecodeItem&gt;.
            /// </summary>
            [XmlIgnore]
            public IList Recodes {
                get {
                    return ItemCollection;
                }
            }

            /// <summary>
            /// Shares the source list instance rather than copying its rows, so later edits through
            /// either object show in both.
            /// </summary>
            private void ShallowCopy(Recode obj) {
                this.ItemCollection = obj.ItemCollection;
            }

            int m_ColumnWidth = 70;
            /// <summary>
            /// Does not serialize because, it is dependent on no. of rows and therefore does not have to be part of 
            /// serialization.
            /// </summary>
            [XmlIgnore]
            public int ColumnWidth {
                get {
                    // The width is recomputed on every read and ignores any value set earlier.
                    // With two or fewer items (one real row plus the add row) it is 95, otherwise
                    // 70.
                    m_ColumnWidth = (this.ItemCollection.Count <= 2 ? 95 : 70);
                    return m_ColumnWidth;
                }
                set {
                    m_ColumnWidth = value;
                    OnPropertyChanged("ColumnWidth");
                }
            }

            [XmlIgnore]
            public Visibility DeleteVisibility {
                get {
                    // With two items or fewer, only one real row is left, so deleting is hidden to
                    // keep at least one row.
                    if (ItemCollection == null || ItemCollection.Count <= 2) {
                        return Visibility.Hidden;
                    }
                    return Visibility.Visible;
                }
            }
            #endregion

            #region Methods

            /// <summary>
            /// Remove Recode row from a row collection.
            /// </summary>
            /// <param name="item"></param>
            public void DeleteRecodeRow(RecodeItem item) {
                // A row that is not in the list is ignored by Remove, but the notifications below
                // still fire.
                m_RecodeRowCollections.Remove(item);
                // Hands the setter a new list instance so bound views see a changed reference and
                // the persisted arrays are regenerated.
                List<RecodeItem> listtoTrigger = new List<RecodeItem>();
                foreach (RecodeItem listItem in m_RecodeRowCollections) {
                    listtoTrigger.Add(listItem);
                }
                ItemCollection = listtoTrigger;
                OnPropertyChanged("ColumnWidth");
                OnPropertyChanged("IsOKButtonEnabled");
                OnPropertyChanged("DeleteVisibility");
            }

            /// <summary>
            /// This method is used to add sample rows. 
            /// </summary>
            public void AddRecodeRow(RecodeItem row) {
                // Inserts before the last item so the add-row placeholder stays at the end. This
                // needs at least one item already in the list; on an empty list Count - 1 is -1
                // and Insert throws.
                m_RecodeRowCollections.Insert(m_RecodeRowCollections.Count - 1, row);
                // Same new-instance handoff as in DeleteRecodeRow, so the setter refreshes
                // bindings and arrays.
                List<RecodeItem> listtoTrigger = new List<RecodeItem>();
                foreach (RecodeItem listItem in m_RecodeRowCollections) {
                    listtoTrigger.Add(listItem);
                }
                ItemCollection = listtoTrigger;
                OnPropertyChanged("ColumnWidth");
                OnPropertyChanged("IsOKButtonEnabled");
                OnPropertyChanged("DeleteVisibility");
            }

            /// <summary>
            /// Flattens the rows into the six parallel arrays. An empty or null list leaves the
            /// previous arrays untouched, so stale arrays can outlive an emptied list.
            /// </summary>
            private void GenerateRecodeItemArrays() {
                if (m_RecodeRowCollections != null && m_RecodeRowCollections.Count > 0) {
                    int listItemCount = (int)m_RecodeRowCollections.Count;
                    RecodeItemTextOnArrayString = new string[listItemCount];
                    RecodeItemVisibilityDetailsArrayString = new string[listItemCount];
                    RecodeItemCreateNewVariableArrayBoolean = new bool[listItemCount];
                    RecodeItemVariableNameArrayString = new string[listItemCount];
                    RecodeItemNewVariableArrayString = new string[listItemCount];
                    RecodeItemConditionsArrayString = new string[listItemCount];
                    for (int i = 0; i < listItemCount; ++i) {
                        // A null button text is stored as "?" and null names or conditions as
                        // empty strings, so the arrays hold no nulls for the macro writers below.
                        RecodeItemTextOnArrayString[i] = this.ItemCollection[i].TextOnButton ?? "?";
                        // Only Visible is kept as such; every other visibility value is stored as
                        // "Collapsed".
                        RecodeItemVisibilityDetailsArrayString[i] = this.ItemCollection[i].VisibilityDetails == Visibility.Visible ? "Visible" : "Collapsed";
                        RecodeItemCreateNewVariableArrayBoolean[i] = this.ItemCollection[i].CreateNewVariable;
                        RecodeItemVariableNameArrayString[i] = this.ItemCollection[i].VariableName ?? string.Empty;
                        RecodeItemNewVariableArrayString[i] = this.ItemCollection[i].NewVariableName ?? string.Empty;
                        RecodeItemConditionsArrayString[i] = this.ItemCollection[i].RecodeConditions ?? string.Empty;
                    }
                }
            }

            /// <summary>
            /// Rebuilds rows only when all six arrays are non-null and non-empty; otherwise the
            /// current list is left as it is.
            /// </summary>
            private void ParseSampleItemArrays() {
                if (RecodeItemTextOnArrayString != null && RecodeItemTextOnArrayString.Length > 0 &&
                    RecodeItemVisibilityDetailsArrayString != null && RecodeItemVisibilityDetailsArrayString.Length > 0 &&
                    RecodeItemCreateNewVariableArrayBoolean != null && RecodeItemCreateNewVariableArrayBoolean.Length > 0 &&
                    RecodeItemVariableNameArrayString != null && RecodeItemVariableNameArrayString.Length > 0 &&
                    RecodeItemNewVariableArrayString != null && RecodeItemNewVariableArrayString.Length > 0 &&
                    RecodeItemConditionsArrayString != null && RecodeItemConditionsArrayString.Length > 0) {
                    m_RecodeRowCollections = new List<RecodeItem>();
                    // The row count comes from the text array alone. Any other array shorter than
                    // it makes the loop throw IndexOutOfRangeException.
                    int totalItems = RecodeItemTextOnArrayString.Length;
                    for (int i = 0; i < totalItems; ++i) {
                        m_RecodeRowCollections.Add(new RecodeItem {
                            TextOnButton = RecodeItemTextOnArrayString[i],
                            VisibilityDetails = RecodeItemVisibilityDetailsArrayString[i] == "Visible" ? Visibility.Visible : Visibility.Collapsed,
                            CreateNewVariable = RecodeItemCreateNewVariableArrayBoolean[i],
                            VariableName = RecodeItemVariableNameArrayString[i],
                            VariableNameDisplay = DisplaySelectedVariable(RecodeItemVariableNameArrayString[i]),
                            NewVariableName = RecodeItemNewVariableArrayString[i],
                            RecodeConditions = RecodeItemConditionsArrayString[i]
                        });
                    }
                }
            }

            #region Serialization

            /// <summary>
            /// Besides answering the serializer, this refreshes the arrays from the current rows
            /// before the array values are written.
            /// </summary>
            public bool ShouldSerializeRecodeItemTextOnArrayMacroString() {
                GenerateRecodeItemArrays();
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            /// <summary>
            /// RecodeItemTextOnArray to make case names from available case names; used
            /// only for macro/script recording; when a non-encoded variable is used, with a range sepecified, then this should be saved with comma seperated values
            /// as HTML Encoded string to perform HTML conversion
            /// </summary>
            [System.Xml.Serialization.XmlElement("RecodeItemTextOnArray")]
            public string RecodeItemTextOnArrayMacroString {
                // When the macro flag is set, produces a literal such as Array("A","B") from
                // {"A","B"}. Without the flag it returns null, so no macro text is produced.
                get {
                    string[] variableArray = RecodeItemTextOnArrayString;
                    string variableList = null;
                    if (variableArray != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
                        variableList = string.Empty;
                        #region Build List of Variables
                        foreach (string variable in variableArray) {
                            variableList = variableList + string.Format("\"{0}\"", variable) + ",";
                        }
                        // Trim drops the trailing comma left by the loop. An empty array gives
                        // "Array()".
                        variableList = variableList.Trim(',');
                        #endregion
                        return string.Format("Array({0})", variableList);
                    }
                    return variableList;
                }
                // The value read back from XML is ignored on purpose; the rows are restored
                // through the object-typed array properties.
                set {
                    //We are not initializing anything. Setting RecodeItemsArrayString to null using
                    //this call would result in the deletion of the Recode items that was set as
                    //a list. We loose the Recode items that was set earlier.
                    //Initialize using List(string)Macro instead.
                }
            }

            /// <summary>
            /// The plain array form is written only when the xmlAll flag is set; the macro string
            /// form depends on xmlrecordMacro.
            /// </summary>
            public bool ShouldSerializeRecodeItemTextOnArrayString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
            }

            public string[] RecodeItemTextOnArrayString {
                get {
                    return this.m_RecodeItemTextOn;
                }
                set {
                    this.m_RecodeItemTextOn = value;
                }
            }

            /// <summary>
            /// Object type used to serialize
            /// </summary>
            [System.Xml.Serialization.XmlIgnore()]
            public object RecodeItemTextOnArray {
                get {
                    return RecodeItemTextOnArrayString;
                }
                // Of the six object setters only this one clears the row list, so setting it marks
                // the rows for a rebuild from the arrays on the next ItemCollection read.
                set {
                    if (value == null) {
                        this.m_RecodeItemTextOn = null;
                        return;

                    }
                    //Collection has to be set to null when it is going to be initialized
                    //if not the data will not refresh.
                    this.m_RecodeRowCollections = null;
                    // The conversion of the incoming object into a string array is left to
                    // SupportFunctions.
                    this.m_RecodeItemTextOn = SupportFunctions.SetObjectValueOfArray<string>(value);
                }
            }

            public bool ShouldSerializeRecodeItemVisibilityDetailsArrayMacroString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            /// <summary>
            /// RecodeItemVisibilityDetailsArray to make case names from available case names; used
            /// only for macro/script recording; when a non-encoded variable is used, with a range sepecified, then this should be saved with comma seperated values
            /// as HTML Encoded string to perform HTML conversion
            /// </summary>
            [System.Xml.Serialization.XmlElement("RecodeItemVisibilityDetailsArray")]
            public string RecodeItemVisibilityDetailsArrayMacroString {
                // Same "Array(...)" pattern, for example Array("Visible","Collapsed").
                get {
                    string[] variableArray = RecodeItemVisibilityDetailsArrayString;
                    string variableList = null;
                    if (variableArray != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
                        variableList = string.Empty;
                        #region Build List of Variables
                        foreach (string variable in variableArray) {
                            variableList = variableList + string.Format("\"{0}\"", variable) + ",";
                        }
                        variableList = variableList.Trim(',');
                        #endregion
                        return string.Format("Array({0})", variableList);
                    }
                    return variableList;
                }
                // Ignored on read-back; see the note on the text array.
                set {
                    //We are not initializing anything. Setting RecodeItemsArrayString to null using
                    //this call would result in the deletion of the Recode items that was set as
                    //a list. We loose the Recode items that was set earlier.
                    //Initialize using List(string)Macro instead.
                }
            }

            public bool ShouldSerializeRecodeItemVisibilityDetailsArrayString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
            }

            public string[] RecodeItemVisibilityDetailsArrayString {
                get {
                    return this.m_RecodeItemVisibilityDetails;
                }
                set {
                    this.m_RecodeItemVisibilityDetails = value;
                }
            }

            /// <summary>
            /// Object type used to serialize
            /// </summary>
            [System.Xml.Serialization.XmlIgnore()]
            public object RecodeItemVisibilityDetailsArray {
                get {
                    return RecodeItemVisibilityDetailsArrayString;
                }
                // This setter does not clear the row list. A rebuild happens only if the text
                // array setter or an empty list triggers one.
                set {
                    if (value == null) {
                        this.m_RecodeItemVisibilityDetails = null;
                        return;

                    }
                    this.m_RecodeItemVisibilityDetails = SupportFunctions.SetObjectValueOfArray<string>(value);
                }
            }


            public bool ShouldSerializeRecodeItemCreateNewVariableArrayMacroString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            /// <summary>
            /// RecodeItemCreateNewVariableArray to make case names from available case names; used
            /// only for macro/script recording; when a non-encoded variable is used, with a range sepecified, then this should be saved with comma seperated values
            /// as HTML Encoded string to perform HTML conversion
            /// </summary>
            [System.Xml.Serialization.XmlElement("RecodeItemCreateNewVariableArray")]
            public string RecodeItemCreateNewVariableArrayMacroString {
                // Booleans are written unquoted with .NET formatting, for example {true,false}
                // gives Array(True,False).
                get {
                    bool[] variableArray = RecodeItemCreateNewVariableArrayBoolean;
                    string variableList = null;
                    if (variableArray != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
                        variableList = string.Empty;
                        #region Build List of Variables
                        foreach (bool variable in variableArray) {
                            variableList = variableList + string.Format("{0}", variable) + ",";
                        }
                        variableList = variableList.Trim(',');
                        #endregion
                        return string.Format("Array({0})", variableList);
                    }
                    return variableList;
                }
                // Ignored on read-back; see the note on the text array.
                set {
                    //We are not initializing anything. Setting RecodeItemsArrayString to null using
                    //this call would result in the deletion of the Recode items that was set as
                    //a list. We loose the Recode items that was set earlier.
                    //Initialize using List(string)Macro instead.
                }
            }

            public bool ShouldSerializeRecodeItemCreateNewVariableArrayBoolean() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
            }

            public bool[] RecodeItemCreateNewVariableArrayBoolean {
                get {
                    return this.m_RecodeItemCreateNewVariable;
                }
                set {
                    this.m_RecodeItemCreateNewVariable = value;
                }
            }

            /// <summary>
            /// Object type used to serialize
            /// </summary>
            [System.Xml.Serialization.XmlIgnore()]
            public object RecodeItemCreateNewVariableArray {
                get {
                    return RecodeItemCreateNewVariableArrayBoolean;
                }
                // This setter does not clear the row list either.
                set {
                    if (value == null) {
                        this.m_RecodeItemCreateNewVariable = null;
                        return;

                    }
                    this.m_RecodeItemCreateNewVariable = SupportFunctions.SetObjectValueOfArray<bool>(value);
                }
            }

            public bool ShouldSerializeRecodeItemVariableNameArrayMacroString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            /// <summary>
            /// RecodeItemVariableNameArray to make case names from available case names; used
            /// only for macro/script recording; when a non-encoded variable is used, with a range sepecified, then this should be saved with comma seperated values
            /// as HTML Encoded string to perform HTML conversion
            /// </summary>
            [System.Xml.Serialization.XmlElement("RecodeItemVariableNameArray")]
            public string RecodeItemVariableNameArrayMacroString {
                // Variable names are quoted as they are, without escaping, for example
                // Array("v1","v2").
                get {
                    string[] variableArray = RecodeItemVariableNameArrayString;
                    string variableList = null;
                    if (variableArray != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
                        variableList = string.Empty;
                        #region Build List of Variables
                        foreach (string variable in variableArray) {
                            variableList = variableList + string.Format("\"{0}\"", variable) + ",";
                        }
                        variableList = variableList.Trim(',');
                        #endregion
                        return string.Format("Array({0})", variableList);
                    }
                    return variableList;
                }
                // Ignored on read-back; see the note on the text array.
                set {
                    //We are not initializing anything. Setting RecodeItemsArrayString to null using
                    //this call would result in the deletion of the Recode items that was set as
                    //a list. We loose the Recode items that was set earlier.
                    //Initialize using List(string)Macro instead.
                }
            }

            public bool ShouldSerializeRecodeItemVariableNameArrayString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
            }

            public string[] RecodeItemVariableNameArrayString {
                get {
                    return this.m_RecodeItemVariableName;
                }
                set {
                    this.m_RecodeItemVariableName = value;
                }
            }

            /// <summary>
            /// Object type used to serialize
            /// </summary>
            [System.Xml.Serialization.XmlIgnore()]
            public object RecodeItemVariableNameArray {
                get {
                    return RecodeItemVariableNameArrayString;
                }
                set {
                    if (value == null) {
                        this.m_RecodeItemVariableName = null;
                        return;

                    }
                    this.m_RecodeItemVariableName = SupportFunctions.SetObjectValueOfArray<string>(value);
                }
            }

            public bool ShouldSerializeRecodeItemNewVariableArrayMacroString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }

            /// <summary>
            /// RecodeItemNewVariableArray to make case names from available case names; used
            /// only for macro/script recording; when a non-encoded variable is used, with a range sepecified, then this should be saved with comma seperated values
            /// as HTML Encoded string to perform HTML conversion
            /// </summary>
            [System.Xml.Serialization.XmlElement("RecodeItemNewVariableArray")]
            public string RecodeItemNewVariableArrayMacroString {
                // New variable names are quoted as they are; an empty name gives "".
                get {
                    string[] variableArray = RecodeItemNewVariableArrayString;
                    string variableList = null;
                    if (variableArray != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
                        variableList = string.Empty;
                        #region Build List of Variables
                        foreach (string variable in variableArray) {
                            variableList = variableList + string.Format("\"{0}\"", variable) + ",";
                        }
                        variableList = variableList.Trim(',');
                        #endregion
                        return string.Format("Array({0})", variableList);
                    }
                    return variableList;
                }
                // Ignored on read-back; see the note on the text array.
                set {
                    //We are not initializing anything. Setting RecodeItemsArrayString to null using
                    //this call would result in the deletion of the Recode items that was set as
                    //a list. We loose the Recode items that was set earlier.
                    //Initialize using List(string)Macro instead.
                }
            }

            public bool ShouldSerializeRecodeItemNewVariableArrayString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
            }

            public string[] RecodeItemNewVariableArrayString {
                get {
                    return this.m_RecodeItemNewVariable;
                }
                set {
                    this.m_RecodeItemNewVariable = value;
                }
            }

            /// <summary>
            /// Object type used to serialize
            /// </summary>
            [System.Xml.Serialization.XmlIgnore()]
            public object RecodeItemNewVariableArray {
                get {
                    return RecodeItemNewVariableArrayString;
                }
                set {
                    if (value == null) {
                        this.m_RecodeItemNewVariable = null;
                        return;

                    }
                    this.m_RecodeItemNewVariable = SupportFunctions.SetObjectValueOfArray<string>(value);
                }
            }

            public bool ShouldSerializeRecodeItemConditionsArrayMacroString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
            }
            /// <summary>
            /// RecodeItemConditionsArray to make case names from available case names; used
            /// only for macro/script recording; when a non-encoded variable is used, with a range sepecified, then this should be saved with comma seperated values
            /// as HTML Encoded string to perform HTML conversion
            /// </summary>
            [System.Xml.Serialization.XmlElement("RecodeItemConditionsArray")]
            public string RecodeItemConditionsArrayMacroString {
                // Conditions are free text, so they are escaped before quoting. Embedded quotes
                // are doubled and line breaks become "##", for example the text a"b plus a newline
                // plus c is written as "a""b##c".
                get {
                    string[] variableArray = RecodeItemConditionsArrayString;
                    string variableList = null;
                    if (variableArray != null && IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro)) {
                        variableList = string.Empty;
                        #region Build List of Variables
                        foreach (string variable in variableArray) {
                            // A null condition would throw here; GenerateRecodeItemArrays stores
                            // empty strings instead of nulls.
                            variableList += string.Format("\"{0}\",", variable.Replace("\"", "\"\"").Replace(Environment.NewLine, "##").Replace("\n", "##"));
                        }
                        variableList = variableList.Trim(',');
                        #endregion
                        return string.Format("Array({0})", variableList);
                    }
                    return variableList;
                }
                // Ignored on read-back; see the note on the text array.
                set {
                    //We are not initializing anything. Setting RecodeItemsArrayString to null using
                    //this call would result in the deletion of the Recode items that was set as
                    //a list. We loose the Recode items that was set earlier.
                    //Initialize using List(string)Macro instead.
                }
            }

            public bool ShouldSerializeRecodeItemConditionsArrayString() {
                return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
            }

            public string[] RecodeItemConditionsArrayString {
                get {
                    return this.m_RecodeItemConditions;
                }
                set {
                    this.m_RecodeItemConditions = value;
                }
            }

            /// <summary>
            /// Object type used to serialize
            /// </summary>
            [System.Xml.Serialization.XmlIgnore()]
            public object RecodeItemConditionsArray {
                get {
                    return RecodeItemConditionsArrayString;
                }
                set {
                    if (value == null) {
                        this.m_RecodeItemConditions = null;
                        return;

                    }
                    // Incoming conditions carry the macro escaping, so it is undone here: "" goes
                    // back to " and ## back to a line break.
                    this.m_RecodeItemConditions = SupportFunctions.SetObjectValueOfArray<string>(value);
                    for (int i = 0; i < this.m_RecodeItemConditions.Length; i++) {
                        this.m_RecodeItemConditions[i] = this.m_RecodeItemConditions[i].Replace("\"\"", "\"").Replace("##", "\n").Replace("##", Environment.NewLine);
                    }
                }
            }

            #endregion


            /// <summary>
            /// The arrays are refreshed first, as a side effect of validation. The error message
            /// comes from the first row that fails, and the check stops there.
            /// </summary>
            public bool IsRecodeDefinitionComplete(out string errormessage) {
                GenerateRecodeItemArrays();
                errormessage = null;
                // An empty list reaches this check only if the lazy rebuild from the arrays also
                // found nothing.
                if (this.ItemCollection == null || this.ItemCollection.Count <= 0) {
                    errormessage = Support.Resource.ERROR_RECODE_ADVANCEDRECODE_NORECODECONDITIONDEFINED;
                    return false;
                }
                foreach (RecodeItem item in this.ItemCollection) {
                    if (item.IsRecodeDefinitionComplete(out errormessage)) {
                        continue;
                    }
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Seeds one empty row and a collapsed add-row placeholder, and only when no rows exist
            /// or can be rebuilt.
            /// </summary>
            private void InitializeItemCollection() {
                if (this.ItemCollection.Count == 0) {
                    this.ItemCollection = new List<RecodeItem> { new RecodeItem(), new RecodeItem { VisibilityDetails = Visibility.Collapsed } };
                }
            }

            /// <summary>
            /// Afterwards exactly one add row exists. If more than one is found, all of them are
            /// removed and a single fresh one is appended with this object as its owner.
            /// </summary>
            public override void WireCommands(IModel model) {
                base.WireCommands(model);
                foreach (RecodeItem item in this.ItemCollection) {
                    item.WireCommands(this);
                }
                int rowsCount = 0;
                //Have to initialize the collection before wiring in case it is empty.
                InitializeItemCollection();
                foreach (RecodeItem item in ItemCollection) {
                    if (item.IsAddRow) {
                        rowsCount++;
                    }
                    item.WireCommands(this);
                }
                //If there are more than one Add Category rows then we need to fix it.
                if(rowsCount > 1) {
                    List<RecodeItem> rows = new List<RecodeItem>();
                    foreach(RecodeItem item in ItemCollection) {
                        if(item.IsAddRow) {
                            rows.Add(item);
                        }
                    }
                    foreach(RecodeItem row in rows) {
                        ItemCollection.Remove(row);
                    }
                    rowsCount = 0;
                }
                // Also covers lists that never had an add row, such as ones rebuilt from the
                // arrays.
                if (rowsCount <= 0)
                    ItemCollection.Add(new RecodeItem(this) { VisibilityDetails = Visibility.Collapsed });
            }

            /// <summary>
            /// Names longer than 25 characters are looked up through the input descriptor and shown
            /// as a single variable index. If they do not resolve to exactly one index, or there is
            /// no ParametersObject to look them up with, the display text is empty.
            /// </summary>
            private string DisplaySelectedVariable(string varName) {
                string displayVarName = string.Empty;
                if (varName != null && varName.Trim().Length > 0) {
                    if (varName.Length > 25 && ParametersObject != null) {
                        InputDescriptorInfo iDesc = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                        var variableindexes = iDesc.VariablesStringToIntegerArray(varName);
                        if (variableindexes != null) {
                            if (variableindexes.Length == 1) {
                                displayVarName = variableindexes[0].ToString();
                            }
                        }
                    } else {
                        displayVarName = varName;
                    }
                } else {
                    // Null or whitespace-only names show the resource text for an empty variable.
                    displayVarName = Support.Resource.ID_RECODE_VARIABLENAME_EMPTY;
                }
                return displayVarName;
            }

            public void Action(RecodeRowAction action, RecodeItem row, object sender) {
                switch (action) {
                    case RecodeRowAction.SelectVariable:
                    case RecodeRowAction.DefineRecodeCondition: {
                            // The selection or condition dialog is run by the model. A null result
                            // means nothing changed.
                            object result = this.ModelInterface.GetInformation(ModelInformationType.None, new object[] { action, row, sender });
                            if (result != null) {
                                if (action == RecodeRowAction.SelectVariable) {
                                    row.VariableName = (string)result;
                                    row.VariableNameDisplay = DisplaySelectedVariable(row.VariableName);
                                } else if (action == RecodeRowAction.DefineRecodeCondition) {
                                    // For conditions the model returns either the condition string
                                    // alone, or object[] { variableName, conditions } when the
                                    // variable changed too.
                                    if (result is object[]) {
                                        row.RecodeConditions = (string)(((object[])result)[1]);
                                        row.VariableName = ((string)((object[])result)[0]);
                                        row.VariableNameDisplay = DisplaySelectedVariable(row.VariableName);
                                    } else {
                                        row.RecodeConditions = (string)result;
                                    }
                                }
                            }
                            break;
                        }
                    case RecodeRowAction.DeleteRow:
                        DeleteRecodeRow(row);
                        break;
                    case RecodeRowAction.AddRow:
                        // The new row is inserted just before the add-row placeholder, with this
                        // object as its owner.
                        AddRecodeRow(new RecodeItem(this));
                        break;
                    default:
                        break;
                }
            }

            #endregion

            #region Overrides
            protected override object CreateCopyViewModel() {
                // A copy made by an XML round trip shares no rows or arrays with this instance.
                return Serialization.DeserializeObject<Recode>(SaveXML());
            }
            protected override string SaveXMLViewModel() {
                return Serialization.SerializeObject(this);
            }
            protected override void LoadThisObject(object obj) {
                base.LoadThisObject(obj);
                // A non-Recode argument becomes null here and its ItemCollection read throws.
                ShallowCopy(obj as Recode);
            }
            public override void LoadDefaultForNode(string xml) {				// present dialog with defaults
                // Defaults are restored from XML and then take over the rows by sharing the list
                // reference.
                Recode newRecode = Serialization.DeserializeObject<Recode>(xml);
                ShallowCopy(newRecode);
            }
            public override string SaveDefaultForNode() {						// save current options as defaults
                return SaveXML();
            }
            #endregion
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public class RecodeOutliersObject {
            #region Fields
            public string[] InputVariablesArray;
            /// <summary>
            /// Defaults to a single iteration.
            /// </summary>
            public int KIterations = 1;
            public bool RepeatUntillAllRecoded;
            public global::STATISTICA.MeasurementType[] MeasurementType;
            public SelectionCondition SelectionConditions = new SelectionCondition();
            public bool UseCaseWeight;
            public global::STATISTICA.OutlierTestType[] OutlierTestType;
            public double[] ParametersArray;
            public global::STATISTICA.OutlierRecodeType[] OutlierRecodeType;
            public string[] Value;
            public int[] OutlierMarkType;
            public string OutputVariables = "";
            public string[] OutputVariablesArray;
            public bool CreateNewSpreadsheet;
            public bool CopyFormatting;
            #endregion

            #region Constructors
            public RecodeOutliersObject() {
            }
            #endregion
        }
    }
}
