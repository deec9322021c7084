/*
 * Selects a pseudo-random generator kind; values start at 1, so 0 is not a member.
 */
namespace Alea.Parallel
{
    public enum PseudoRandomType
    {
        XORWOW = 1,
        MRG32K3A = 2,
        MTGP32 = 3,
        MT19937 = 4,
        PHILOX4_32_10 = 5
    }
}
