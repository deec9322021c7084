/*
 * Lists two warp-level reduction choices, Smem and Shfl, with default values 0 and 1.
 */
namespace Alea.Parallel.Warp
{
    public enum WarpReduceAlgorithm
    {
        Smem,

        Shfl
    }
}
