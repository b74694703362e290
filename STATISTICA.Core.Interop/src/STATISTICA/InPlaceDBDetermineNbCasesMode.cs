/*
 * Integer values held by InPlaceDBOption.NumberOfCasesMode; they must match the server's.
 */
namespace STATISTICA
{
    public enum InPlaceDBDetermineNbCasesMode : int
    {
        scIPDBAutomaticallyDetermine = 0,
        scIPDBAssumeFewerThan = 1
    }
}
