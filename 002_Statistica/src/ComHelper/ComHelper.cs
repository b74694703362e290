namespace ComHelper
{
    class ComHelper
    {
        /// <summary>
        /// Releases a COM reference and clears the caller's variable so it cannot be released or
        /// used a second time; a null reference is left untouched.
        /// </summary>
        public static void SafeRelease<T>(ref T obj)
        {
            if (obj != null)
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = default(T);
            }
        }
    }
}
