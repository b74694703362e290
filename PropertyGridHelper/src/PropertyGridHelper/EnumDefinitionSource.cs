using AlreRen.STATISTICA.Solution.Resources.GenericCodeNode;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Xceed.Wpf.Toolkit.PropertyGrid;

namespace PropertyGridHelper
{
    /// <summary>
    /// Annotates an EnumDefinitionCollection which ensures:
    /// a) Number of enum definitions >= 1
    /// b) Every enum has a valid identifier name and integer value
    /// c) No enum name or enum value is duplicated    
    /// </summary>
    public class EnumDefinitionCollectValidationAttribute : ValidationAttribute
    {
        /// <summary>
        /// Only the collection-wide result decides validity here. Per-row errors show in the grid
        /// through each EnumDefinition. Values that are not an EnumDefinitionCollection fall
        /// through to the base implementation.
        /// </summary>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // An empty string ("") enum name key of this collection has a value
            // that's used to report a global error that a simple entry of { EnumName, EnumValue }
            // cannot override. Examples of these global errors are:
            //  a) no enum definition;                                
            //  b) duplicate enum name or enum value
            //  c) not all enums have a valid ENUM name or ENUM value in them
            var enumDefCollection = value as EnumDefinitionCollection;
            if (enumDefCollection != null)
            {
                // The collection indexer ignores its argument, so this key just runs the
                // whole-collection check. The check returns null when every rule passes.
                string sEnunNameKeyErrorValue = enumDefCollection[""];

                // Global, non-overridable errors found using empty indexer...
                if (String.IsNullOrEmpty(sEnunNameKeyErrorValue))
                {
                    //...no global errors found.
                    return ValidationResult.Success;
                }

                // Global, non-overridable errors can be handled specifically here to
                // produce a very informative top-level error for the PropertyItem error path.
                return new ValidationResult(sEnunNameKeyErrorValue);
            }

            // Now call the base implementation...
            return base.IsValid(value, validationContext);
        }
    }

    /// <summary>
    /// The simple data model for describing enums
    /// to the editor
    /// </summary>
    public class EnumDefinition : IEditableObject, INotifyPropertyChanged, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// EnumValue backing variable
        /// </summary>
        private string sEnumValue;

        /// <summary>
        /// Validate that the EnumValue is:
        /// a) Not empty or whitespace (Required validator)
        /// b) Only integers             
        /// </summary>
        [Required(ErrorMessage = "An integer value is required.", AllowEmptyStrings = false)]
        [RegularExpression(@"^[+-]?[0-9]+$", ErrorMessage = "A valid integer is required.")]
        public string EnumValue
        { 
            // The attributes on this property are not enforced on assignment. The IDataErrorInfo
            // indexer below reads them. The pattern checks form only: "-12" and "+7" pass, "1.5"
            // and " 3" fail.
            get { return sEnumValue; }
            set
            {
                // Skipping unchanged values keeps PropertyChanged from firing on no-op
                // assignments.
                if (sEnumValue == value) { return; }

                sEnumValue = value;

                OnPropertyChanged("EnumValue");
            }
        }

        /// <summary>
        /// EnumName backing variable
        /// </summary>
        private string sEnumName;

        /// <summary>
        /// Validate that the EnumName is:
        /// a) Not empty or whitespace (Required validator)
        /// b) Only contains letters A through Z, digits 0 through 9, spaces and underscores
        ///    are allowed
        /// </summary>
        [Required(ErrorMessage = "A string value is required.", AllowEmptyStrings = false)]
        [RegularExpression(@"^[A-Za-z0-9_][A-Za-z0-9_ ]*$",
            ErrorMessage = "Only letters A through Z, digits 0 through 9, spaces and underscores are allowed.")]
        public string EnumName
        {
            // The first character may not be a space: "My Enum 2" passes, " A" fails.
            get { return sEnumName; }
            set
            {
                if (sEnumName == value) { return; }

                sEnumName = value;

                OnPropertyChanged("EnumName");
            }
        }
        
        /// <summary>
        /// Static helper function that removes all non-word 
        /// characters to generate a valid "identifier" token
        /// that is used as the key in a dictionary, among other things
        /// </summary>
        /// <param name="sName"></param>
        /// <returns></returns>
        static public string EnumNameToken(string sName)
        {
            // This removes every run of non-word characters, so "My Enum 2" becomes "MyEnum2".
            // Distinct names can collide here: "A B" and "AB" both give "AB". A null name makes
            // Replace throw.
            return new System.Text.RegularExpressions.Regex(@"[^\w]+").Replace(sName, "");
        }

        // Default constructor
        public EnumDefinition() {}

        public EnumDefinition(string eName, string eValue)
        {
            EnumValue = eValue;

            EnumName = eName;
        }

        #region IEditableObject support

        /// <summary>
        /// Backing memory to support edit "cancel"
        /// </summary>
        private EnumDefinition backupCopy;

        /// <summary>
        /// Flag to support edit "cancel"
        /// </summary>
        private bool inEdit;        
                
        /// <summary>
        /// Start editing an EnumDefinition object
        /// </summary>
        public void BeginEdit()
        {
            // A nested BeginEdit keeps the first snapshot. CancelEdit then restores the values
            // from before the outermost edit.
            if (inEdit) { return; }

            inEdit = true;

            // A shallow copy is enough because both edited fields are immutable strings.
            backupCopy = this.MemberwiseClone() as EnumDefinition;
        }

        /// <summary>
        /// Cancel editing and revert a rejected
        /// EnumDefinition instance to its original value
        /// </summary>
        public void CancelEdit()
        {
            if (!inEdit) { return; }

            inEdit = false;

            // Restoring goes through the setters, so PropertyChanged fires and bound cells show
            // the reverted values.
            EnumValue = backupCopy.EnumValue;
            
            EnumName = backupCopy.EnumName;
        }

        /// <summary>
        /// Accept editing and store an accepted
        /// EnumDefinition instance with new values
        /// </summary>
        public void EndEdit()
        {
            if (!inEdit) { return; }

            inEdit = false;

            backupCopy = null;
        }
        #endregion IEditableObject support


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged Members

        #region IDataErrorInfo Members
        [System.ComponentModel.Browsable(false)] // VERY IMPORTANT Stops the class from populating the PropertyGrid
        public string Error
        {
            get { return m_sObjectError; }
        }

        private string m_sObjectError = "";

        /// <summary>
        /// Only EnumName and EnumValue are validated. Null means no error.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // I: Get the string value of the property by its name
                object oValue = null;
                if (columnName == "EnumName")
                {
                    oValue = EnumName;
                }
                else if (columnName == "EnumValue")
                {
                    oValue = EnumValue;
                }

                // This return also keeps GetProperty below from ever being called with a name
                // other than the two known properties.
                if (oValue == null) { return null; } // To be more robust...

                // II: Get all validation attributes of this property (exercise III trigger)
                var attributes = this.GetType().GetProperty(columnName)
                                                .GetCustomAttributes(typeof(ValidationAttribute), true)
                                                .Cast<ValidationAttribute>();

                // III: Prepare the validation arguments
                var context = new ValidationContext(oValue, null, null);
                var results = new List<ValidationResult>();

                // IV: Validate!
                if (Validator.TryValidateValue(oValue, context, results, attributes)) { return null; }  // No verification errors
                
                // V: Concatenate all error messages
                var _objError = new System.Text.StringBuilder();
                foreach (var result in results)
                {
                    _objError.AppendLine(result.ErrorMessage);
                }

                // Messages from both attributes are joined by newlines, and Trim drops the
                // trailing one.
                m_sObjectError = _objError.ToString().Trim();

                return m_sObjectError;
            }
        }
        #endregion IDataErrorInfo Members
    }

    /// <summary>
    /// The observable collection representing the
    /// enum definitions
    /// </summary>
    public class EnumDefinitionCollection : ObservableCollection<EnumDefinition>, System.ComponentModel.IDataErrorInfo
    {
        /// <summary>
        /// Used by the Value Converter to retrieve the appropriate string <=> enum mapping
        /// for a given type representation (a GUID)
        /// </summary>
        public static Dictionary<Guid, EnumDefinitionCollection> CurrentEnumDefinitions 
            = new Dictionary<Guid, EnumDefinitionCollection>();

        /// <summary>
        /// This stays null until SetPropertyItemToNotify is called. Until then, collection changes
        /// are not pushed to any property item.
        /// </summary>
        private PropertyItem m_pibObj = null;

        // Default constructor
        public EnumDefinitionCollection() {}

        public EnumDefinitionCollection(Dictionary<string, int> edDict)
        {                                                                                   
            foreach (var kvPair in edDict)
            {
                var ed = new EnumDefinition(kvPair.Key, kvPair.Value.ToString());
                // The label is the name cut to 8 characters plus the value. For example,
                // "Temperature" with 3 gives "Temperat : 3".
                var sDisplayName = ((kvPair.Key.Length > 8) ? kvPair.Key.Substring(0, 8) : kvPair.Key) + " : " + kvPair.Value.ToString();

                // TypeDescriptor attaches the label to this instance only. The EnumDefinition type
                // is left unchanged.
                System.ComponentModel.TypeDescriptor.AddAttributes(ed, new DisplayNameAttribute(sDisplayName));

                this.Add(ed);
            }

            // The handler is subscribed after the initial Adds, so building the collection does
            // not fire it. The default constructor never subscribes.
            this.CollectionChanged += this.EnumDefinitionCollection_CollectionChanged;                                    
        }

        /// <summary>
        /// Have the PropertyItem template *know* this EnumDefinitionCollection changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnumDefinitionCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The cast throws if the stored item is not a CustomPropertyItem.
            if (m_pibObj != null)
            {
                ((CustomPropertyItem)m_pibObj).Value = this;
            }
        }

        /// <summary>
        /// Store the PropertyItem to take action on otherwise fires 
        /// during designer construction.
        /// </summary>
        /// <param name="thisPIObj"></param>
        public void SetPropertyItemToNotify(PropertyItem thisPIObj)
        {
            // A null argument is ignored and the previously stored item is kept.
            if (thisPIObj != null) { m_pibObj = thisPIObj; }
        }

        #region IDataErrorInfo Members

        public string Error
        {
            get {                
                // Error re-runs the full check on every read and never returns a cached result.
                m_sObjectError = this[""];

                return m_sObjectError; 
            }
        }

        private string m_sObjectError = "";

        /// <summary>
        /// Validates all enum definitions as a whole   
        /// - NO empty strings containing only whitespace for keys AND values.
        /// - At least ONE enum
        /// - NO duplicate keys AND values.                
        /// - ALL(value === integer) because a string is an invalid integer anyway ;)
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public string this[string columnName]
        {
            // The rules run in order and the first failure wins. Comparisons are ordinal and
            // case-sensitive, so "Red" and "red" may coexist. Distinct treats nulls as equal, so
            // two blank new rows report duplicate names, not invalid definitions.
            get
            {
                // Step I: No validation of local or "self-validating" enum definition items
                //         Validate the enum definition collection...

                // I.a: Top-level errors / warnings go here...
                var oKeys = (from x in this select x.EnumName).ToList<string>();
                var oValues = (from x in this select x.EnumValue).ToList<string>();
                // An empty collection always fails with NoEnumDefinitionsFound.
                if (oKeys.Count() > 0) {

                    // #. Non-recoverable errors that cannot be over-ridden
                    //    by a simple entry of { EnumName, EnumValue }                    
                    if (oKeys.Count() != oKeys.Distinct().Count() ) {
                        m_sObjectError = GCNResources.DuplicateEnumNamesNotAllowed;
                        
                        return m_sObjectError;
                    }

                    if (oValues.Count() != oValues.Distinct().Count()) {
                        m_sObjectError = GCNResources.DuplicateEnumValuesNotAllowed;
                        
                        return m_sObjectError;
                    }

                    if ((from x in this select string.IsNullOrWhiteSpace(x.EnumName) || string.IsNullOrWhiteSpace(x.EnumValue)).Any(x => x)) {
                        m_sObjectError = GCNResources.InvalidEnumDefinitionsFound;
                        return m_sObjectError;
                    }                    
                }
                else // Non-recoverable but's okay to break out with a simple assignment now ;^)
                {                    
                    m_sObjectError = GCNResources.NoEnumDefinitionsFound;
                    return m_sObjectError;
                }

                // I.b: Report any error that occur using empty indexer
                if (this.Items.Any(x => x["EnumName"] != null)) {
                    // This is reached only when names and values are distinct and non-blank. From
                    // here, each item's own attribute checks decide, names before values.
                    m_sObjectError = GCNResources.InvalidEnumNamesFound;                        
                    
                    return m_sObjectError;
                }

                if (this.Items.Any(x => x["EnumValue"] != null)) {
                    m_sObjectError = GCNResources.InvalidEnumValuesFound;

                    return m_sObjectError;
                }

                // Step II: Validate everything checks out...
                m_sObjectError = null;

                // Null here is what IsValid treats as success.
                return null;
            }
        }
        #endregion
    }
}
