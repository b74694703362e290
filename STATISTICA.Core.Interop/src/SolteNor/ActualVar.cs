/*
 * Names two axes, X as 1 and Y as 2; a zero default matches neither.
 */
namespace SolteNor
{
    using System.Runtime.CompilerServices;
    using System.Runtime.Versioning;
    using System.Security.Permissions;
    using Microsoft.Win32;


    public enum ActualVar
    {
        scgActualX = 1,
        scgActualY = 2
    }
}
