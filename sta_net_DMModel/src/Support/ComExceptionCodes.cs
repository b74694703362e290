/*
 * Holds HRESULT values as signed ints for comparison with COM error codes. unchecked lets hex
 * literals above int.MaxValue wrap to their negative form.
 */
using Statistica.Spotfire;

namespace AlreRen.DataMinerNodes.Model.Support
{
    class ComExceptionCodes
    {
        internal static int E_FAIL { get { return unchecked((int)0x80004005); } } 

        internal static int E_NOTIMPL { get { return unchecked((int)0x80004001); } } 

        internal static int E_DM_MUST_EXECUTE { get { return unchecked((int)0x8004185A); } }

        internal static int E_DM_MUST_EXECUTE_QUERY { get { return unchecked((int)0x8004185D); } } 

        internal static int ECODE_OP_CANCELLED { get { return unchecked((int)0x80041855); } } 
    }
}
