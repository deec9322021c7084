namespace Alea.IL.Tests
{
    /// <summary>
    /// Methods whose own IL the tests disassemble, analyse and reassemble.
    /// </summary>
    public static class Samples
    {
        public static void Doubled(int[] source, int[] target, int count)
        {
            for (var i = 0; i < count; i++)
                target[i] = source[i] * 2;
        }

        public static int[] Squares(int count)
        {
            var result = new int[count];
            for (var i = 0; i < count; i++)
                result[i] = i * i;
            return result;
        }

        public static int Abs(int x)
        {
            if (x < 0)
                return -x;
            return x;
        }

        public static void StoreHash(int[] target, int x)
        {
            target[0] = x.GetHashCode();
        }

        public static void Alternate(int[] first, int[] second, int count)
        {
            var current = first;
            var i = 0;
            do
            {
                current[i] = i;
                current = second;
                i++;
            } while (i < count);
        }

        public static int Countdown(int x)
        {
        top:
            x--;
            switch (x)
            {
                case 0: goto top;
                case 1: goto top;
                case 2: return 7;
            }
            return x;
        }

        public static void Scale(double[] values, double factor)
        {
            values[0] = values[0] * factor + 1.0;
        }

        public class Holder
        {
            public int[] Values;
        }

        public static void ReverseHeld(Holder holder)
        {
            System.Array.Reverse(holder.Values);
        }

        public static void Mask(long[] values, long mask)
        {
            values[0] = (values[0] & mask) + 1L;
        }
    }
}
