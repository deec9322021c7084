/*
 * Maps an IR integer type to a conversion method and its ICustomCallBuilder, and declares generic
 * placeholder methods tagged with attributes for numeric constants, a NaN test and numeric
 * conversions. FindIntegerConversion is the only method here that computes anything. It splits on
 * signedness, then compares the type's bit width against values read from Licensing.EmbeddedData,
 * and returns the matching CustomCallBuilders pair wrapped in an F# option. Every other method,
 * public or internal, has a body that throws NotSupportedException. For those, the attribute, name
 * and generic signature are all the code attaches to them.
 */
using System;
using System.Reflection;
using static Alea.Builders;
using static Alea.Constructs;
using Microsoft.FSharp.Core;
using static Alea.Overrides;

namespace Alea
{
    [AutoOpen]
    public static partial class LibDeviceEx
    {
        /// <summary>
        /// Returns Some(method, builder) for a recognised signed or unsigned width and None
        /// otherwise. It is a chain of equality tests, and the first matching branch wins. If two
        /// keys ever read the same value, the earlier branch shadows the later one. For example, if
        /// the values at 51379 and 51383 were equal, a matching width would always get
        /// OperatorToInt8.
        /// </summary>
        internal static FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>> FindIntegerConversion(IRType type, Unit unit)
        {
            // These locals are assigned on every path that reaches the final return. The
            // non-matching else branches return early, which keeps definite assignment satisfied.
            MethodInfo method;
            ICustomCallBuilder builder;
            int bits;
            // Signedness picks between two separate key sets. The same bit width can therefore
            // resolve to a signed operator, an unsigned one, or to nothing, depending on this
            // flag.
            if (type.Integer.Signed)
            {
                // Only exact equality with a read value selects an operator. Widths between or
                // beyond the read values fall through to None; nothing is rounded up.
                bits = type.Integer.Bits;
                // Each width is compared against a value read from Licensing.EmbeddedData. Each branch
                // reads its own key, so changing a key changes which operator that width selects.
                if (bits == Licensing.EmbeddedData.ReadInt32(51379))
                {
                    // Worked case: a signed type whose Bits equals the value read at key 51379
                    // takes this branch, and the method and builder both come from the same
                    // OperatorToInt8 tuple.
                    method = CustomCallBuilders.OperatorToInt8.Item1;
                    builder = CustomCallBuilders.OperatorToInt8.Item2;
                }
                else if (bits == Licensing.EmbeddedData.ReadInt32(51383))
                {
                    method = CustomCallBuilders.OperatorToInt16.Item1;
                    builder = CustomCallBuilders.OperatorToInt16.Item2;
                }
                else if (bits == Licensing.EmbeddedData.ReadInt32(51387))
                {
                    method = CustomCallBuilders.OperatorToInt32.Item1;
                    builder = CustomCallBuilders.OperatorToInt32.Item2;
                }
                else if (bits == Licensing.EmbeddedData.ReadInt32(51391))
                {
                    method = CustomCallBuilders.OperatorToInt64.Item1;
                    builder = CustomCallBuilders.OperatorToInt64.Item2;
                }
                else
                {
                    // Returning null here yields None, because F# represents an empty option as
                    // null.
                    return null;
                }
            }
            else
            {
                // The unsigned branch mirrors the signed one but reads its own four keys (51395 to
                // 51407). A width that matches only a signed key still returns None for an
                // unsigned type.
                bits = type.Integer.Bits;
                // Keys are tried in ascending order, so a width equal to the value at 51395 gets
                // OperatorToUInt8 without the later keys being read.
                if (bits == Licensing.EmbeddedData.ReadInt32(51395))
                {
                    method = CustomCallBuilders.OperatorToUInt8.Item1;
                    builder = CustomCallBuilders.OperatorToUInt8.Item2;
                }
                else if (bits == Licensing.EmbeddedData.ReadInt32(51399))
                {
                    method = CustomCallBuilders.OperatorToUInt16.Item1;
                    builder = CustomCallBuilders.OperatorToUInt16.Item2;
                }
                else if (bits == Licensing.EmbeddedData.ReadInt32(51403))
                {
                    method = CustomCallBuilders.OperatorToUInt32.Item1;
                    builder = CustomCallBuilders.OperatorToUInt32.Item2;
                }
                else if (bits == Licensing.EmbeddedData.ReadInt32(51407))
                {
                    method = CustomCallBuilders.OperatorToUInt64.Item1;
                    builder = CustomCallBuilders.OperatorToUInt64.Item2;
                }
                else
                {
                    // An unsigned width matching none of the four read values produces None, just
                    // like the signed fallback.
                    return null;
                }
            }
            // Item1 and Item2 are taken from the same OperatorTo tuple in each branch, so the
            // MethodInfo and its builder always stay paired in the returned tuple.
            return FSharpOption<Tuple<MethodInfo, ICustomCallBuilder>>.Some(new Tuple<MethodInfo, ICustomCallBuilder>(method, builder));
        }

        /// <summary>
        /// Each constant has an internal Impl method that takes a witness value and a result value
        /// of independent generic types. Calling it on the host throws regardless of the arguments.
        /// </summary>
        internal static TResult PosInfinityImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// The public constant accessors take no arguments and are generic only in the return type
        /// T. Calling one directly throws, so the attribute is the only thing that ties it to its
        /// constant.
        /// </summary>
        [PosInfinity]
        public static T __posinf<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult NegInfinityImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [NegInfinity]
        public static T __neginf<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult EpsilonImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [Epsilon]
        public static T __epsilon<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult MaxValImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [MaxVal]
        public static T __maxval<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult MinValImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [MinVal]
        public static T __minval<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult OneImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [One]
        public static T __one<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult MinusOneImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [MinusOne]
        public static T __minus_one<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult TwoImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [Two]
        public static T __two<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult MinusTwoImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [MinusTwo]
        public static T __minus_two<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult PiImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [Pi]
        public static T __pi<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult Sqrt2PiImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [Sqrt2Pi]
        public static T __sqrt2pi<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult OneOver2To32Impl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [OneOver2To32]
        public static T __oneover2to32<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult OneOver2To32MinusOneImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [OneOver2To32MinusOne]
        public static T __oneover2to32minus1<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult EulerEImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [EulerE]
        public static T __e<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult Sqrt2Impl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [Sqrt2]
        public static T __sqrt2<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult HalfImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [Half]
        public static T __half<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult QuarterImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [Quarter]
        public static T __quarter<T>()
        {
            throw new NotSupportedException();
        }
        internal static TResult NanImpl<TWitness, TResult>(TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        [Nan]
        public static T __nan<T>()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Unlike the other Impl methods, this one returns bool rather than a generic result, and
        /// it takes the tested value after the witness.
        /// </summary>
        internal static bool IsNanImpl<TWitness, TValue>(TWitness witness, TValue value)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Of the placeholders in this group, this is the only public one that takes an argument.
        /// It is still generic in T and throws when called directly.
        /// </summary>
        [IsNan]
        public static bool __isnan<T>(T x)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Blend through Accumulate share one shape: a source value, a witness and a result, each
        /// of its own generic type. The shape alone does not distinguish them, and every one of
        /// them throws.
        /// </summary>
        internal static TResult Blend<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Mix<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Select<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Clamp<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Scale<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Reduce<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Transform<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Pack<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Unpack<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult Accumulate<TSource, TWitness, TResult>(TSource value, TWitness witness, TResult result)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// ScaleByInt32 and ScaleByInt64 replace the witness with a concrete int or long count, and
        /// they throw the same way as the generic group above.
        /// </summary>
        internal static TResult ScaleByInt32<TSource, TResult>(TSource value, int number, TResult result)
        {
            throw new NotSupportedException();
        }
        internal static TResult ScaleByInt64<TSource, TResult>(TSource value, long number, TResult result)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// All twelve conversion placeholders carry the same GConv attribute. Only the method name
        /// and the generic parameters a and b tell them apart, so renaming one changes how it can
        /// be identified.
        /// </summary>
        [GConv]
        public static b __gconv<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __gfloat<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __gint<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __guint<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __gint2float<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __gfloat2int<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __guint2float<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __gfloat2uint<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __gint2uint<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        [GConv]
        public static b __guint2int<a, b>(a num)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Here the source type is fixed to Int32 and only the target b is generic, unlike the
        /// two-parameter conversions above.
        /// </summary>
        [GConv]
        public static b __gofint32<b>(Int32 num)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// This is the Int64 counterpart of __gofint32: the source type is fixed and the target b
        /// is generic. Like every placeholder here, calling it directly throws
        /// NotSupportedException.
        /// </summary>
        [GConv]
        public static b __gofint64<b>(Int64 num)
        {
            throw new NotSupportedException();
        }
    }
}
