/*
 * Integer codes for the data update mode; the declared values must stay fixed.
 */
namespace STATISTICA
{
    public enum InitialDataUpdateType : int
    {
        scDataUpdateAutomatic = 0,
        scDataUpdateManual = 1,
        scDataUpdateLocked = 2
    }
}
