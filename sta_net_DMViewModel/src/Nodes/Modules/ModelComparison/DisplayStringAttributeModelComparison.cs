/*
 * Supplies a display-string attribute for model comparison. When no description value is set, it
 * finds the description by matching ResourceName against column names returned from a native call
 * and returning the localized name at the same position.
 */
using System;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Attributes;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Modules.ModelComparison {
  [ComVisible(false)]
  public class DisplayStringAttributeModelComparison : AlreRen.STATISTICA.NET.Include.Attributes.DisplayStringAttribute {

		/// <summary>
		/// Standard-call import that fills the two by-ref objects with arrays of localized and
		/// plain column names; here it is always called with model type 0.
		/// </summary>
		[DllImport("sta_rpd.dll", CallingConvention = CallingConvention.StdCall)]
		public static extern int ModelQualityColumnNames(ref int iModelType, ref object ArrLocalizedColNames, ref object ArrColNames);

    // Constructor Declaration
    public DisplayStringAttributeModelComparison(string resourcename, Type objecttype) : base(resourcename, objecttype) {
    }

    public override string Description {
      get {
        // Nothing is cached, so while DescriptionValue is null the native lookup runs again on
        // every read.
        if (DescriptionValue == null) {
          int iModelType = 0;
          object objectLocalizedColNames = null;
          object objectColNames = null;

          ModelQualityColumnNames(ref iModelType, ref objectLocalizedColNames, ref objectColNames);

          string[] LocalizedColNames = objectLocalizedColNames.ConvertToArray<string>();
          string[] ColNames = objectColNames.ConvertToArray<string>();

          // Missing arrays or arrays of different lengths give null instead of risking a
          // mismatched index.
          if (LocalizedColNames == null || ColNames == null || LocalizedColNames.Length != ColNames.Length)
            return null;

          // For example, with ColNames {"A","B"}, LocalizedColNames {"a1","b1"} and ResourceName
          // "B", this returns "b1"; CompareTo is culture-sensitive, and with no match the null
          // DescriptionValue is returned.
          for (int i = 0; i < LocalizedColNames.Length; i++) {
            if (ResourceName.CompareTo(ColNames[i]) == 0)
              return LocalizedColNames[i];
          }
        }

        return DescriptionValue;
      }
    }
  }
}
