/*
 * Lists two uniqueness options, valued 0 and 1 in declaration order.
 */
namespace TalreRix
{
    public enum KeyPieceLabelUniqueOption
    {
        swcUniqueWithinSample,
        swcUniqueWithinStandardProfile
    }
}
