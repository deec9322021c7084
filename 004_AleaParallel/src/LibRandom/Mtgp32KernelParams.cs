/*
 * Holds an MTGP32 generator's parameter tables and mask as host arrays, in one- and
 * two-dimensional form.
 */
namespace Alea.Parallel.LibRandom
{
    public struct Mtgp32KernelParams
    {
        public uint[] PosTbl;
        public uint[,] ParamTbl;
        public uint[,] TemperTbl;
        public uint[,] SingleTemperTbl;
        public uint[] Sh1Tbl;
        public uint[] Sh2Tbl;
        public uint Mask;
    }
}
