/*
 * Builds numbered message entries: each method reads a format string from Resources2.StringTable
 * by integer key, wraps it in an F# PrintfFormat that takes no arguments, and passes it with a
 * second table string to ApplyFormat. The coded methods pair that result with a fixed integer code
 * in a Tuple, where Item1 is the code and Item2 the text. The methods share no state and need no
 * call order. Every call repeats both lookups and allocates a fresh format and tuple. Codes here
 * run from 923 to 949, six methods share 942, and FormattedText returns its text with no code.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// Every method below repeats these steps with different constants. When adding one, a
        /// maintainer changes only the code and the two string keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage923()
        {
            // This code is written in decimal, while the rest of the file uses hex; 923 is 0x39b,
            // one below the 0x39c in the next method.
            int num = 923;
            // With both the printer and result type parameters set to string, this is the F# shape
            // of a format that consumes no arguments and yields a string directly. The integer key
            // goes straight to GetString2.
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(151776));
            // This is only a reference upcast to the four-parameter base type handed to
            // ApplyFormat. Both variables name the same object, so nothing is converted.
            PrintfFormat<string, Unit, string, string> format2 = format;
            // The second key, 151786, is the first key plus 10. Every method in the file keeps
            // this spacing between its two lookups, and keys rise steadily from method to method
            // down the file.
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(151786), format2));
        }

        /// <summary>
        /// NoInlining stops the JIT from inlining each of these methods, so every call runs in its
        /// own frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage924()
        {
            // 0x39c works out as 3×256 + 9×16 + 12 = 924.
            int num = 0x39c;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(151852));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(151862), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage925()
        {
            // 0x39d is 925: the same base of 3×256 + 9×16 = 912, plus 13.
            int num = 0x39d;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(151904));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(151914), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage926()
        {
            // 0x39e is 926. Each step of one in the low hex digit adds one to the code.
            int num = 0x39e;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(151962));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(151972), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage927()
        {
            // 0x39f is 927, the last value before the middle digit rolls over.
            int num = 0x39f;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152066));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(152076), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage928()
        {
            // 0x3a0 is 928: 768 + 10×16 + 0. The carry from 0x39f moves the middle digit from 9 to
            // a.
            int num = 0x3a0;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152166));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(152176), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage929()
        {
            // 0x3a1 is 929.
            int num = 0x3a1;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152268));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(152278), format2));
        }

        /// <summary>
        /// This method follows the same lookup and format steps as the coded methods but pairs the
        /// text with no integer. Callers get a bare string and cannot look it up or compare it by
        /// code. Its keys, 152330 and 152340, fall between those of its neighbours.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormattedText()
        {
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152330));
            PrintfFormat<string, Unit, string, string> format2 = format;
            // Here the ApplyFormat result is returned as is, rather than wrapped in a Tuple.
            return ApplyFormat<string>(Resources2.StringTable.GetString2(152340), format2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage931()
        {
            // 0x3a3 is 768 + 160 + 3 = 931.
            int num = 0x3a3;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152440));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(152450), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage932()
        {
            // 0x3a4 is 932.
            int num = 0x3a4;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152574));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(152584), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage934()
        {
            // 0x3a6 is 934.
            int num = 0x3a6;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152678));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(152688), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage935()
        {
            // 0x3a7 is 935. This method's keys are 152832 and 152842, keeping the gap of 10.
            int num = 0x3a7;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152832));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(152842), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage936()
        {
            // 0x3a8 is 936.
            int num = 0x3a8;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(152942));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(152952), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage937()
        {
            // 0x3a9 is 937.
            int num = 0x3a9;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153028));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153038), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage938()
        {
            // 0x3aa is 938. The low hex digit a stands for 10, so the sum is 768 + 160 + 10.
            int num = 0x3aa;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153106));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153116), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage939()
        {
            // 0x3ab is 939.
            int num = 0x3ab;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153198));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153208), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage940()
        {
            // 0x3ac is 940.
            int num = 0x3ac;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153268));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153278), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage941()
        {
            // 0x3ad is 941.
            int num = 0x3ad;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153384));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153394), format2));
        }

        /// <summary>
        /// CodedMessage942 and the five lettered methods after it, B through F, return the same
        /// code. The string keys are the only difference between these six methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage942()
        {
            // 0x3ae = 3×256 + 10×16 + 14 = 942.
            int num = 0x3ae;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153484));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153494), format2));
        }

        /// <summary>
        /// A caller that gets this tuple can tell it apart from the other 942 entries only by its
        /// text, because Item1 is equal for all six.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage942B()
        {
            // The code is again 0x3ae, or 942. The keys move on to 153546 and 153556, so the text
            // comes from different table entries.
            int num = 0x3ae;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153546));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153556), format2));
        }

        /// <summary>
        /// This is the third of the six methods that return 942.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage942C()
        {
            // The code is the same 942. Its keys are 153616 and 153626.
            int num = 0x3ae;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153616));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153626), format2));
        }

        /// <summary>
        /// This is the fourth of the six methods that share 942.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage942D()
        {
            // The code is still 0x3ae. Its keys are 153698 and 153708.
            int num = 0x3ae;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153698));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153708), format2));
        }

        /// <summary>
        /// This is the fifth of the six methods that share 942.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage942E()
        {
            // The code is 0x3ae once more. Its keys are 153768 and 153778.
            int num = 0x3ae;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153768));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153778), format2));
        }

        /// <summary>
        /// CodedMessage942F is the last method that returns 942. The next method moves the code on
        /// to 943.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage942F()
        {
            // The code is 0x3ae, and the keys are 153842 and 153852.
            int num = 0x3ae;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153842));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153852), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage943()
        {
            // 0x3af is 943, the first code after the block of methods that share 942.
            int num = 0x3af;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(153908));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(153918), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage944()
        {
            // 0x3b0 is 944: 768 + 11×16 + 0, after the middle digit carries from a to b.
            int num = 0x3b0;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(154016));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(154026), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage945()
        {
            // 0x3b1 is 945.
            int num = 0x3b1;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(154094));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(154104), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage946()
        {
            // 0x3b2 is 946.
            int num = 0x3b2;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(154166));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(154176), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage947()
        {
            // 0x3b3 is 947.
            int num = 0x3b3;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(154244));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(154254), format2));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage948()
        {
            // 0x3b4 is 948.
            int num = 0x3b4;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(154340));
            PrintfFormat<string, Unit, string, string> format2 = format;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(154350), format2));
        }

        /// <summary>
        /// This is the final method in the file and follows the same template as the ones above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> CodedMessage949()
        {
            // 0x3b5 = 768 + 176 + 5 = 949, the highest code returned here.
            int num = 0x3b5;
            PrintfFormat<string, Unit, string, string, Unit> format = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(154414));
            PrintfFormat<string, Unit, string, string> format2 = format;
            // Its second key, 154424, is again 10 above its first key, 154414.
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(154424), format2));
        }
    }
}
