using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// Class representing the variable specifications classes
    /// </summary>
    [ComVisible(true), Guid("c9e2a3c0-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class VariableSpecs : IVariableSpecs
    {       
        public VariableSpecs()
        {
            InputName = "";
            Name = "";
            LongName = "";
            Type = VariableType.scDouble;
            Length = 0;
            MeasurementType = MeasureType.scAuto;
            Format = "General";
            MissingDataCode = 0;
            ValidSpecs = ValidSpecs.scNone;
        }

        #region Redefined properties

        public bool ValidName
        {
            get { return (ValidSpecs & ValidSpecs.scName) != 0; }
        }

        public bool ValidLongName
        {
            get { return (ValidSpecs & ValidSpecs.scLongName) != 0; }
        }

        public bool ValidType
        {
            get { return (ValidSpecs&ValidSpecs.scType)!=0; }
        }

        public bool ValidMeasurementType
        {
            get { return (ValidSpecs & ValidSpecs.scMeasurementType) != 0; }
        }

        public bool ValidLength
        {
            get { return (ValidSpecs&ValidSpecs.scLength)!=0; }
        }

        public bool ValidFormat
        {
            get { return (ValidSpecs & ValidSpecs.scFormat) != 0; }
        }

        public bool ValidMissingDataCode
        {
            get { return (ValidSpecs & ValidSpecs.scMissingDataCode) != 0; }
        }

        public bool ValidLabel
        {
            get { return (ValidSpecs & ValidSpecs.scLabel) != 0; }
        }

        public bool ValidExcluded
        {
            get { return (ValidSpecs & ValidSpecs.scExcluded) != 0; }
        }

        /// <summary>
        /// Marks in ValidSpecs each property that differs from the other object and returns true if
        /// any does; InputName is set to the other object's Name.
        /// </summary>
        public bool Diff(VariableSpecs o)
        {
            ValidSpecs = ValidSpecs.scNone;
            InputName = o.Name;
            if (!Name.Equals(o.Name)) ValidSpecs |= ValidSpecs.scName;
            if (!LongName.Equals(o.LongName)) ValidSpecs |= ValidSpecs.scLongName;
            if (!Type.Equals(o.Type)) ValidSpecs |= ValidSpecs.scType;
            if (!MeasurementType.Equals(o.MeasurementType)) ValidSpecs |= ValidSpecs.scMeasurementType;
            // Label and Excluded are compared directly, so both objects are expected to have them
            // set.
            if (!Label.Equals(o.Label)) ValidSpecs |= ValidSpecs.scLabel;
            if (!Excluded.Equals(o.Excluded)) ValidSpecs |= ValidSpecs.scExcluded;
            // Length is compared only for text variables, and also counts as changed when the
            // other variable is not text; Format and missing-data code are compared only for
            // non-text types.
            if (Type == VariableType.scText)
            {
                if (!Length.Equals(o.Length) || o.Type != VariableType.scText) ValidSpecs |= ValidSpecs.scLength;
            }
            else
            {
                if (!Format.Equals(o.Format)) ValidSpecs |= ValidSpecs.scFormat;
                if (!MissingDataCode.Equals(o.MissingDataCode)) ValidSpecs |= ValidSpecs.scMissingDataCode;
            }
            return ((uint)ValidSpecs != (uint) ValidSpecs.scNone) ? true : false;
        }
        #endregion

        #region IVariableSpecs Members

        /// <summary>
        /// Gets the first occurrence of the variable.
        /// </summary>
        public string InputName { get; set; }

        /// <summary>
        /// Gets or sets the variable name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the variable's long name.
        /// </summary>
        public string LongName { get; set; }

        /// <summary>
        /// Gets or sets the variable type.
        /// </summary>
        public VariableType Type { get; set; }

        /// <summary>
        /// Gets or sets the length of variables that support variable length.
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// Gets or sets the measurement type of the variable.
        /// </summary>
        public MeasureType MeasurementType { get; set; }

        /// <summary>
        /// Gets or sets the variable's format.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Gets or sets the missing data code for the variable.
        /// </summary>
        public double MissingDataCode { get; set; }

        /// <summary>
        /// Indicates whether this variable contains labels.
        /// </summary>
        public bool Label { get; set; }

        /// <summary>
        /// Indicates whether this variable is excluded.
        /// </summary>
        public bool Excluded { get; set; }

        /// <summary>
        /// Gets or sets a bit-mapped value indicating which of the specifications are valid.
        /// </summary>
        public ValidSpecs ValidSpecs { get; set; }
        #endregion
    }
}
