/*
 * Validates that a value, taken as text, is a well-formed regular expression pattern; it does not
 * match the value against any pattern.
 */
namespace PropertyGridHelper
{
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Xml.Serialization;
    using Xceed.Wpf.Toolkit.PropertyGrid;

    public class RegularExpressionValidatorAttribute : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            try
            {
                // Null and empty text count as valid. Example: "a+b" passes, while "[a-z" fails
                // because constructing the Regex throws and the catch leads to false.
                if (value == null)
                {
                    return true;
                }

                string strValue = value.ToString();
                if (string.IsNullOrEmpty(strValue))
                {
                    return true;
                }

                Regex re = new Regex(strValue);
                // will throw exception incase of malformed regex//
                return true;
            }
            catch { }
            return false;
        }
    }
}
