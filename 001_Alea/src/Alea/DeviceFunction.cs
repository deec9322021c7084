/*
 * Every member gets its result through FSharp.Core's PrintFormatToStringThen. A format read from
 * pooled string 6583, which all members share, is applied to one string argument taken from a
 * pooled string picked per member. The formatted text then goes to a continuation object from
 * Licensing.ConversionBuilderLookup, and that object's output is the return value. The boolean
 * members reduce an int result by comparing it with embedded integers. The four non-raw shuffles
 * pass a pipeline-produced int to Alea.Intrinsic, and the IsNaN overloads combine the framework
 * NaN test with embedded integers. The class keeps no fields, so the shown code imposes no order
 * between calls.
 */
namespace Alea
{
    [System.Serializable]
    [Microsoft.FSharp.Core.SealedAttribute()]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    [Microsoft.FSharp.Core.AbstractClassAttribute()]
    public static partial class DeviceFunction
    {
        /// <summary>
        /// Extension method on one-dimensional arrays that yields a deviceptr&lt;T&gt; built by
        /// StringToDevicePtr1&lt;T&gt;. The 2-D and 3-D overloads below follow the same steps and
        /// differ only in their continuation type and their pooled argument string.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static Alea.deviceptr<T> AddressOfArray<T>(this T[] array)
        {
            // The PrintfFormat type arguments say the format consumes one string and then yields
            // deviceptr<T>, so PrintFormatToStringThen returns an FSharpFunc<string,
            // deviceptr<T>>. Invoke supplies pooled string 10147 as that argument. The formatted
            // text is handed to the continuation, whose result is returned unchanged. Nothing here
            // catches exceptions, so a failure in the pool lookup, the formatting or the
            // continuation reaches the caller.
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Alea.deviceptr<T>, Microsoft.FSharp.Core.FSharpFunc<System.String, Alea.deviceptr<T>>>(new Licensing.ConversionBuilderLookup.StringToDevicePtr1<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Alea.deviceptr<T>>, Microsoft.FSharp.Core.Unit, string, Alea.deviceptr<T>, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10147));
        }
        /// <summary>
        /// Overload for rectangular two-dimensional arrays. It uses continuation
        /// StringToDevicePtr2&lt;T&gt; and pooled argument string 10184.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static Alea.deviceptr<T> AddressOfArray<T>(this T[,] array)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Alea.deviceptr<T>, Microsoft.FSharp.Core.FSharpFunc<System.String, Alea.deviceptr<T>>>(new Licensing.ConversionBuilderLookup.StringToDevicePtr2<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Alea.deviceptr<T>>, Microsoft.FSharp.Core.Unit, string, Alea.deviceptr<T>, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10184));
        }
        /// <summary>
        /// Overload for three-dimensional arrays. It uses continuation StringToDevicePtr3&lt;T&gt;
        /// and pooled argument string 10225.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static Alea.deviceptr<T> AddressOfArray<T>(this T[,,] array)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Alea.deviceptr<T>, Microsoft.FSharp.Core.FSharpFunc<System.String, Alea.deviceptr<T>>>(new Licensing.ConversionBuilderLookup.StringToDevicePtr3<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Alea.deviceptr<T>>, Microsoft.FSharp.Core.Unit, string, Alea.deviceptr<T>, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10225));
        }
        /// <summary>
        /// The getter reruns the whole pipeline on every read, allocating a new continuation and
        /// format each time, and nothing caches the value. Pooled argument 10275 is the same entry
        /// the four non-raw Shuffle methods use for their third intrinsic argument, so editing that
        /// entry changes all five members.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static int WarpSize
        {
            get { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt1(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10275)); }
        }
        /// <summary>
        /// The int comes from StringToInt2 applied to the text formatted with pooled argument
        /// 10298. Like every property here, it is recomputed on each read.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static int LaneId
        {
            get { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt2(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10298)); }
        }
        /// <summary>
        /// The int comes from StringToInt3 with pooled argument 10315. The underscore-prefixed name
        /// is kept as declared, because callers bind to it.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static int _WarpId
        {
            get { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt3(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10315)); }
        }
        /// <summary>
        /// Returns nothing to the caller. The Unit produced by StringToUnit1 from pooled argument
        /// 10359's neighbour 10332 is dropped, so the call's only effect is whatever the formatting
        /// and that continuation do.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static void SyncThreads()
        {
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.Unit>>(new Licensing.ConversionBuilderLookup.StringToUnit1(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, System.String, Microsoft.FSharp.Core.Unit, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10332));
        }
        /// <summary>
        /// Returns the int that StringToInt4 produces from the text formatted with pooled argument
        /// 10359, with no further arithmetic.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static int SyncThreadsCount(bool predicate)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt4(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10359));
        }
        /// <summary>
        /// The int from StringToInt5 is folded to bool in two steps. First it is compared with
        /// embedded integer 8540, giving 1 on a match and 0 otherwise. That indicator is then
        /// compared with embedded integer 8544.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static bool SyncThreadsAnd(bool predicate)
        {
            // Worked trace: if the pipeline returns exactly the value stored at 8540, the
            // indicator is 1 and the result is true only when the value at 8544 is 1. For any
            // other pipeline value the indicator is 0 and the result is true only when 8544 holds
            // 0.
            return (Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt5(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10398)) == Licensing.EmbeddedData.ReadInt32(8540) ? 1 : 0)
                == Licensing.EmbeddedData.ReadInt32(8544);
        }
        /// <summary>
        /// Same two-step fold as SyncThreadsAnd, but with continuation StringToInt6, pooled
        /// argument 10433 and embedded integers 8548 and 8552. A different pipeline int therefore
        /// flips the result only by matching or missing 8548.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static bool SyncThreadsOr(bool predicate)
        {
            return (Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt6(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10433)) == Licensing.EmbeddedData.ReadInt32(8548) ? 1 : 0)
                == Licensing.EmbeddedData.ReadInt32(8552);
        }
        /// <summary>
        /// The name is spelled as declared, so callers must use this spelling. It runs
        /// StringToUnit2 on the text formatted with pooled argument 10466 and discards the Unit.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static void ThreadFenchBlock()
        {
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.Unit>>(new Licensing.ConversionBuilderLookup.StringToUnit2(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, System.String, Microsoft.FSharp.Core.Unit, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10466));
        }
        /// <summary>
        /// Runs StringToUnit3 on the text formatted with pooled argument 10505. It returns nothing,
        /// so its effect lies entirely in that call.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static void ThreadFence()
        {
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.Unit>>(new Licensing.ConversionBuilderLookup.StringToUnit3(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, System.String, Microsoft.FSharp.Core.Unit, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10505));
        }
        /// <summary>
        /// Runs StringToUnit4 on the text formatted with pooled argument 10532 and discards the
        /// Unit result.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static void ThreadFenceSystem()
        {
            Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.Unit>>(new Licensing.ConversionBuilderLookup.StringToUnit4(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit, System.String, Microsoft.FSharp.Core.Unit, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10532));
        }
        /// <summary>
        /// The four lane-mask getters share one shape. Each returns the uint from its own
        /// continuation, StringToUInt1 to StringToUInt4, with pooled arguments 10573, 10600, 10627
        /// and 10654 in declaration order. None of them cache their value.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static uint LaneMaskLessThan
        {
            get { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.UInt32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>>(new Licensing.ConversionBuilderLookup.StringToUInt1(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>, Microsoft.FSharp.Core.Unit, System.String, System.UInt32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10573)); }
        }
        /// <summary>
        /// Uses StringToUInt2 with pooled argument 10600, and its value is recomputed on every
        /// read.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static uint LaneMaskLessOrEqual
        {
            get { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.UInt32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>>(new Licensing.ConversionBuilderLookup.StringToUInt2(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>, Microsoft.FSharp.Core.Unit, System.String, System.UInt32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10600)); }
        }
        /// <summary>
        /// Uses StringToUInt3 with pooled argument 10627, and its value is recomputed on every
        /// read.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static uint LaneMaskGreaterThan
        {
            get { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.UInt32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>>(new Licensing.ConversionBuilderLookup.StringToUInt3(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>, Microsoft.FSharp.Core.Unit, System.String, System.UInt32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10627)); }
        }
        /// <summary>
        /// Uses StringToUInt4 with pooled argument 10654, and its value is recomputed on every
        /// read.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static uint LaneMaskGreaterOrEqual
        {
            get { return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.UInt32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>>(new Licensing.ConversionBuilderLookup.StringToUInt4(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>, Microsoft.FSharp.Core.Unit, System.String, System.UInt32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10654)); }
        }
        /// <summary>
        /// Reduces the StringToInt7 result the same way SyncThreadsAnd does. A match with embedded
        /// integer 8556 gives indicator 1, otherwise 0, and the bool is whether that indicator
        /// equals embedded integer 8560.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static bool All(bool predicate)
        {
            return (Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt7(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10681)) == Licensing.EmbeddedData.ReadInt32(8556) ? 1 : 0)
                == Licensing.EmbeddedData.ReadInt32(8560);
        }
        /// <summary>
        /// Same fold, using StringToInt8, pooled argument 10692 and embedded integers 8564 and
        /// 8568. Only whether the pipeline int equals the 8564 value affects the outcome.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static bool Any(bool predicate)
        {
            return (Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt8(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10692)) == Licensing.EmbeddedData.ReadInt32(8564) ? 1 : 0)
                == Licensing.EmbeddedData.ReadInt32(8568);
        }
        /// <summary>
        /// Returns the uint produced by StringToUInt5 from pooled argument 10703 directly, with no
        /// comparison step like the bool voting members use.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static uint Ballot(bool predicate)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.UInt32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>>(new Licensing.ConversionBuilderLookup.StringToUInt5(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.UInt32>, Microsoft.FSharp.Core.Unit, System.String, System.UInt32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10703));
        }
        /// <summary>
        /// The raw shuffle family lets the caller pass the third value, shflC. The non-raw Shuffle
        /// methods instead compute that value and call Alea.Intrinsic. Here the T result comes
        /// straight from StringToValue1&lt;T&gt; with pooled argument 10720.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T RawShuffle<T>(T input, int srcLane, int shflC)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue1<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10720)); }
        /// <summary>
        /// Same shape as RawShuffle, with continuation StringToValue2&lt;T&gt; and pooled argument
        /// 10741. The T result is whatever that continuation yields.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T RawShuffleUp<T>(T input, int delta, int shflC)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue2<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10741)); }
        /// <summary>
        /// Same shape as RawShuffle, with continuation StringToValue3&lt;T&gt; and pooled argument
        /// 10768.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T RawShuffleDown<T>(T input, int delta, int shflC)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue3<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10768)); }
        /// <summary>
        /// Same shape as RawShuffle, with continuation StringToValue4&lt;T&gt; and pooled argument
        /// 10799.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T RawShuffleXor<T>(T input, int laneMask, int shflC)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue4<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10799)); }
        /// <summary>
        /// Forwards input and srcLane unchanged to Alea.Intrinsic.__shfl and returns that call's
        /// result. Only the third argument is computed here.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T Shuffle<T>(T input, int srcLane)
        {
            // The third argument is an int from StringToInt9 applied to pooled argument 10275, the
            // same argument WarpSize formats, though through a different continuation type. The
            // pipeline runs before the intrinsic call, so an exception in it means the intrinsic
            // is never reached.
            return Alea.Intrinsic.__shfl<T>(input, srcLane, Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt9(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10275)));
        }
        /// <summary>
        /// Forwards input and delta to Alea.Intrinsic.__shfl_up. The third argument comes from
        /// StringToInt10 over pooled argument 10275.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T ShuffleUp<T>(T input, int delta)
        {
            return Alea.Intrinsic.__shfl_up<T>(input, delta, Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt10(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10275)));
        }
        /// <summary>
        /// Forwards input and delta to Alea.Intrinsic.__shfl_down. The third argument comes from
        /// StringToInt11 over pooled argument 10275.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T ShuffleDown<T>(T input, int delta)
        {
            return Alea.Intrinsic.__shfl_down<T>(input, delta, Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt11(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10275)));
        }
        /// <summary>
        /// Forwards input and laneMask to Alea.Intrinsic.__shfl_xor. The third argument comes from
        /// StringToInt12 over pooled argument 10275.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T ShuffleXor<T>(T input, int laneMask)
        {
            return Alea.Intrinsic.__shfl_xor<T>(input, laneMask, Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<System.Int32, Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>>(new Licensing.ConversionBuilderLookup.StringToInt12(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<System.String, System.Int32>, Microsoft.FSharp.Core.Unit, System.String, System.Int32, System.String>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10275)));
        }
        /// <summary>
        /// The atomic family takes a deviceptr&lt;T&gt; plus one or two T values and returns a T.
        /// Each member's result comes from its own continuation, StringToValue5&lt;T&gt; to
        /// StringToValue12&lt;T&gt;, in declaration order. AtomicAdd uses pooled argument 10828.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T AtomicAdd<T>(Alea.deviceptr<T> address, T value)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue5<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10828));
        }
        /// <summary>
        /// Returns the T that StringToValue6&lt;T&gt; produces from pooled argument 10853.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T AtomicSub<T>(Alea.deviceptr<T> address, T value)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue6<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10853));
        }
        /// <summary>
        /// Returns the T that StringToValue7&lt;T&gt; produces from pooled argument 10878.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T AtomicExchange<T>(Alea.deviceptr<T> address, T value)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue7<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10878)); }
        /// <summary>
        /// Returns the T that StringToValue8&lt;T&gt; produces from pooled argument 10905.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T AtomicMin<T>(Alea.deviceptr<T> address, T value)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue8<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10905)); }
        /// <summary>
        /// Returns the T that StringToValue9&lt;T&gt; produces from pooled argument 10930.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T AtomicMax<T>(Alea.deviceptr<T> address, T value)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue9<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10930)); }
        /// <summary>
        /// Returns the T that StringToValue10&lt;T&gt; produces from pooled argument 10955.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T AtomicIncrease<T>(Alea.deviceptr<T> address, T value)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue10<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10955)); }
        /// <summary>
        /// Returns the T that StringToValue11&lt;T&gt; produces from pooled argument 10980.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T AtomicDecrease<T>(Alea.deviceptr<T> address, T value)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue11<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(10980)); }
        /// <summary>
        /// Takes both a compare value and a replacement value. Its T result comes from
        /// StringToValue12&lt;T&gt; with pooled argument 11005.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T AtomicCompareAndSwap<T>(Alea.deviceptr<T> address, T compare, T value)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue12<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(11005));
        }
        /// <summary>
        /// The result depends on x only through float.IsNaN, which is true for NaN alone, not for
        /// infinities. NaN picks embedded integer 8572 and any other value picks 8576. The pick is
        /// compared with 8580 to give indicator 1 or 0, and that indicator is compared with 8584.
        /// So every NaN input gives one fixed result, and every non-NaN input, including positive
        /// and negative infinity, gives the other path's fixed result.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static bool IsNaN(float x)
        {
            return ((float.IsNaN(x) ? Licensing.EmbeddedData.ReadInt32(8572) : Licensing.EmbeddedData.ReadInt32(8576)) == Licensing.EmbeddedData.ReadInt32(8580) ? 1 : 0)
                    == Licensing.EmbeddedData.ReadInt32(8584);
        }
        /// <summary>
        /// Double counterpart with the same three-step selection, using double.IsNaN and embedded
        /// integers 8588, 8592, 8596 and 8600. All NaN payloads therefore behave alike.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static bool IsNaN(double x)
        {
            return ((double.IsNaN(x) ? Licensing.EmbeddedData.ReadInt32(8588) : Licensing.EmbeddedData.ReadInt32(8592)) == Licensing.EmbeddedData.ReadInt32(8596) ? 1 : 0)
                    == Licensing.EmbeddedData.ReadInt32(8600);
        }
        /// <summary>
        /// Carries the Convert attribute rather than ReflectedDefinition. Only TDst shapes the
        /// computation: StringToValue13&lt;TDst&gt; receives the text formatted with pooled
        /// argument 11030, and its output is returned as TDst.
        /// </summary>
        [Convert()]
        public static TDst Convert<TSrc, TDst>(TSrc src)
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<TDst, Microsoft.FSharp.Core.FSharpFunc<System.String, TDst>>(new Licensing.ConversionBuilderLookup.StringToValue13<TDst>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, TDst>, Microsoft.FSharp.Core.Unit, string, TDst, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(11030));
        }
        /// <summary>
        /// Takes no arguments. It returns the T that StringToValue14&lt;T&gt; builds from pooled
        /// argument 11097, and runs the full pipeline on each call.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T Undefined<T>()
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue14<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(11097));
        }
        /// <summary>
        /// Takes no arguments. It returns the T that StringToValue15&lt;T&gt; builds from pooled
        /// argument 11112, so the value is whatever that continuation produces for the given T.
        /// </summary>
        [Microsoft.FSharp.Core.ReflectedDefinitionAttribute()]
        public static T Default<T>()
        {
            return Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, Microsoft.FSharp.Core.FSharpFunc<System.String, T>>(new Licensing.ConversionBuilderLookup.StringToValue15<T>(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, T>, Microsoft.FSharp.Core.Unit, string, T, string>(Licensing.StringPool.ReadString(6583))).Invoke(Licensing.StringPool.ReadString(11112));
        }
    }
}
