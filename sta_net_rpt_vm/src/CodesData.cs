using System;
using System.Linq;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// Essentially, this is the data container which defines the value labels, or "Codes" for a variable within a reporting table
    /// This is the foundational object class for which we determine the categories within a predictor, be it as a row, column, or Layer, within a table
    /// </summary>
    public class CodesData
    {
        /// <summary>
        /// The numeric value of the category this label belongs to.
        /// </summary>
        public Double Code { get; set; } 
        public String TextLabel { get; set; } //original text label from the given variable itself
        public String CustomTextLabel { get; set; } //Preferred Text Label if one exists
        public Boolean IsInclude { get; set; } //Placeholder Bool which determines whether or not we engage the value label when constructing a table
        public Boolean IsUserAddedCode { get; set; }

        /// <summary>
        /// CustomTextLabel is left null, so there is no custom label until one is set.
        /// </summary>
        public CodesData()
        {
            Code = 0;
            TextLabel = "";
            IsInclude = false;
        }
        public CodesData(Double iCode, String sTextLabel, String sCustomTextLabel, Boolean bIsInclude, Boolean bIsUserAddedCode = false)
        {
            Code = iCode;
            TextLabel = sTextLabel;
            CustomTextLabel = sCustomTextLabel;
            IsInclude = bIsInclude;
            IsUserAddedCode = bIsUserAddedCode;
        }
        /// <summary>
        /// Makes an independent copy so edits to the copy do not change this entry; the strings are
        /// shared, which is harmless as they cannot change.
        /// </summary>
        public CodesData ReturnACopy()
        {
            return new CodesData(Code, TextLabel, CustomTextLabel, IsInclude, IsUserAddedCode);
        }

    }
}
