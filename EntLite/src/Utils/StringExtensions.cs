namespace EntLite.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// A multipart part name as sent in Content-Disposition, without its quotes.
        /// </summary>
        public static string NormalizeName(this string name)
        {
            return name == null ? null : name.Replace("\"", "");
        }
    }
}
