using System;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Globalization;

namespace AlreRen.DataMinerNodes.ViewModel.Support
{
    public class AMSNameValidationRule : ValidationRule
    {
        /// <summary>
        /// Keeps letters, digits, '-' and '_', and collapses runs of the separator and trims them
        /// off the ends. For example, "a  b!" with "_" becomes "a_b". With an empty separator the
        /// collapse step is skipped, as there is nothing to collapse.
        /// </summary>
        public static string ReplaceNonAlphanumericCharacters(string strName, string strReplaceWith = "")
        {
            // Replace all except numbers, letters, underscore and dash with [strReplaceWith] character (by default with empty string)
            Regex objSpaceValidationExpression1 = new Regex(@"[^a-zA-Z0-9-_]");
            strName = objSpaceValidationExpression1.Replace(strName,strReplaceWith);
            if (String.IsNullOrEmpty(strReplaceWith))
            {
                return strName;
            }

            // Collapse more than one occurance of separator into one only, and trim from it
            Regex objSpaceValidationExpression = new Regex(String.Format("[{0}]",strReplaceWith) + @"{2,}");
            return objSpaceValidationExpression.Replace(strName, strReplaceWith).Trim(strReplaceWith.ToCharArray());
        }
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            string strName = value as string;

            // A null, a non-string or an empty value fails with the first error message.
            if (String.IsNullOrEmpty(strName))
            {
                return new ValidationResult(false, Resource.ID_ARTIFACTMANAGEMENTSERVER_NAME_ERROR1);
            }

            // \w also lets through Unicode letters and digits, so this test is looser than
            // ReplaceNonAlphanumericCharacters.
            if (!System.Text.RegularExpressions.Regex.IsMatch(strName, @"^[\w-_]+$"))
            {
                return new ValidationResult(false, String.Format(Resource.ID_ARTIFACTMANAGEMENTSERVER_NAME_ERROR2, strName));
            }

            return new ValidationResult(true, null);
        }
    }
}
