namespace ComHelper
{
    class ComHelper
    {
        /// <summary>
        /// Releases a COM reference and clears the caller's variable so it cannot be released or
        /// used a second time; a null reference is left untouched. ReleaseComObject throws for an
        /// object that is not a COM object; such an object has no wrapper to release.
        /// </summary>
        public static void SafeRelease<T>(ref T obj)
        {
            if (obj != null)
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj))
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = default(T);
            }
        }
    }
}
