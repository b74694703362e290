using System;
using System.Windows;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The extension forms in which the nodes call the small array and visual-tree helpers.
    /// Written from those callers.
    /// </summary>
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Extension form of ModelBase.FindParent: item itself when it is a T, else the first
        /// visual ancestor of type T, or null.
        /// </summary>
        internal static T FindParent<T>(this DependencyObject item) where T : class
        {
            return ModelBase.FindParent<T>(item);
        }

        /// <summary>
        /// Works like VB ReDim Preserve: a new array of the same element type, the overlap copied.
        /// A null array gives null.
        /// </summary>
        internal static Array ResizeArray(this Array oldArray, int newSize)
        {
            if (oldArray == null)
                return null;
            Array newArray = Array.CreateInstance(oldArray.GetType().GetElementType(), newSize);
            int preserveLength = Math.Min(oldArray.Length, newSize);
            if (preserveLength > 0)
                Array.Copy(oldArray, newArray, preserveLength);
            return newArray;
        }

        /// <summary>
        /// The first N elements when the source is longer than N, otherwise the source itself.
        /// </summary>
        internal static T[] TruncateList<T>(this T[] source, int N)
        {
            if (source == null || N <= 0 || N >= source.Length)
                return source;
            T[] dest = new T[N];
            Array.Copy(source, dest, N);
            return dest;
        }

        /// <summary>
        /// Element-wise ToString of an array that came back from COM; a single value gives one
        /// element, null gives null.
        /// </summary>
        internal static string[] ConvertToStringArray(this object value)
        {
            if (value == null)
                return null;
            Array array = value as Array;
            if (array == null)
                return new string[] { Convert.ToString(value) };
            string[] result = new string[array.Length];
            int i = 0;
            foreach (object o in array)
                result[i++] = Convert.ToString(o);
            return result;
        }

        internal static string[] GetStringArray(this object[] array)
        {
            return ConvertToStringArray(array);
        }

        internal static object[] ArrayToObjectArray<T>(this T[] array)
        {
            return AlreRen.STATISTICA.NET.Include.Support.Funcs.ArrayToObjectArray<T>(array);
        }
    }
}
