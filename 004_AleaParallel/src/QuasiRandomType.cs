/*
 * Selects a quasi-random sequence kind; values start at 1, so 0 is not a member.
 */
namespace Alea.Parallel
{
    public enum QuasiRandomType
    {
        Sobol32 = 1,
        ScrambledSobol32 = 2,
        Sobol64 = 3,
        ScrambledSobol64 = 4
    }
}
