/*
 * Integer division rounded up: DivUp(10, 4) = (10 + 3) / 4 = 3.
 */
namespace Alea.Parallel.Common
{
    public static class Util
    {
        public static int DivUp(int num, int den)
        {
            return (num + den - 1) / den;
        }
    }
}
