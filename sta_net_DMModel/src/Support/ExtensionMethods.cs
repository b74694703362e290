using System;
using System.Windows;

namespace AlreRen.DataMinerNodes.Model
{
    /// <summary>
    /// The extension forms in which the nodes call the small array and visual-tree helpers; each
    /// hands on to the helper of the same name.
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

        internal static Array ResizeArray(this Array oldArray, int newSize)
        {
            return SupportFunctions.ResizeArray(oldArray, newSize);
        }

        internal static T[] TruncateList<T>(this T[] source, int N)
        {
            return SupportFunctions.TruncateList<T>(source, N);
        }

        internal static string[] ConvertToStringArray(this object value)
        {
            return SupportFunctions.ConvertToStringArray(value);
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
