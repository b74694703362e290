/*
 * Lists three access levels, from none through read to write, with fixed int values.
 */
namespace TalreRix {
    public enum AccessType : int
    {
        swcNoAccess = 0,
        swcReadAccess = 1,
        swcWriteAccess = 2,
    }
}
