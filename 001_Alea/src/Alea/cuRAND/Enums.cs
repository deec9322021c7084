namespace Alea.cuRAND
{
    // The enumerations of cuRAND, with the values of the public curand.h.

    public enum Status
    {
        SUCCESS = 0,
        VERSION_MISMATCH = 100,
        NOT_INITIALIZED = 101,
        ALLOCATION_FAILED = 102,
        TYPE_ERROR = 103,
        OUT_OF_RANGE = 104,
        LENGTH_NOT_MULTIPLE = 105,
        DOUBLE_PRECISION_REQUIRED = 106,
        LAUNCH_FAILURE = 201,
        PREEXISTING_FAILURE = 202,
        INITIALIZATION_FAILED = 203,
        ARCH_MISMATCH = 204,
        INTERNAL_ERROR = 999
    }

    /// <summary>
    /// Each generator has the header's name and a short one; both give the same value.
    /// </summary>
    public enum RngType
    {
        CURAND_RNG_TEST = 0,
        CURAND_RNG_PSEUDO_DEFAULT = 100,
        CURAND_RNG_PSEUDO_XORWOW = 101,
        CURAND_RNG_PSEUDO_MRG32K3A = 121,
        CURAND_RNG_PSEUDO_MTGP32 = 141,
        CURAND_RNG_PSEUDO_MT19937 = 142,
        CURAND_RNG_PSEUDO_PHILOX4_32_10 = 161,
        CURAND_RNG_QUASI_DEFAULT = 200,
        CURAND_RNG_QUASI_SOBOL32 = 201,
        CURAND_RNG_QUASI_SCRAMBLED_SOBOL32 = 202,
        CURAND_RNG_QUASI_SOBOL64 = 203,
        CURAND_RNG_QUASI_SCRAMBLED_SOBOL64 = 204,
        Test = CURAND_RNG_TEST,
        PseudoDefault = CURAND_RNG_PSEUDO_DEFAULT,
        PseudoXORWOW = CURAND_RNG_PSEUDO_XORWOW,
        PseudoMRG32K3A = CURAND_RNG_PSEUDO_MRG32K3A,
        PseudoMTGP32 = CURAND_RNG_PSEUDO_MTGP32,
        PseudoMT19937 = CURAND_RNG_PSEUDO_MT19937,
        PseudoPhilox4_32_10 = CURAND_RNG_PSEUDO_PHILOX4_32_10,
        QuasiDefault = CURAND_RNG_QUASI_DEFAULT,
        QuasiSobol32 = CURAND_RNG_QUASI_SOBOL32,
        QuasiScrambledSobol32 = CURAND_RNG_QUASI_SCRAMBLED_SOBOL32,
        QuasiSobol64 = CURAND_RNG_QUASI_SOBOL64,
        QuasiScrambledSobol64 = CURAND_RNG_QUASI_SCRAMBLED_SOBOL64
    }

    public enum Ordering
    {
        PSEUDO_BEST = 100,
        PSEUDO_DEFAULT = 101,
        PSEUDO_SEEDED = 102,
        QUASI_DEFAULT = 201
    }

    public enum DirectionVectorSet
    {
        JOEKUO6_32 = 101,
        SCRAMBLED_JOEKUO6_32 = 102,
        JOEKUO6_64 = 103,
        SCRAMBLED_JOEKUO6_64 = 104
    }

    public enum Method
    {
        CHOOSE_BEST = 0,
        ITR = 1,
        KNUTH = 2,
        HITR = 3,
        M1 = 4,
        M2 = 5,
        BINARY_SEARCH = 6,
        DISCRETE_GAUSS = 7,
        REJECTION = 8,
        DEVICE_API = 9,
        FAST_REJECTION = 10,
        _3RD = 11,
        DEFINITION = 12,
        POISSON = 13
    }
}
