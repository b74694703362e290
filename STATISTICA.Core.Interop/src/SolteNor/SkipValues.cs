/*
 * Lists the skip-value modes as fixed integers passed across COM.
 */
namespace SolteNor {
    public enum SkipValues {
        scgSkipValuesOff = 0,
        scgSkipValuesAuto = 1,
        scgSkipValuesCount = 2,
    }
}
