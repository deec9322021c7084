/*
 * Holds a record that describes one memory copy: destination buffer and offset, source buffer and
 * offset, a length, and an optional stream. The constructor stores all six values, and read-only
 * properties expose them. Equality and hashing are structural over the same six fields, using F#
 * generic equality either with a supplied comparer or in ER mode. The hash mixes the fields in
 * reverse order, so a field added to equality also needs a step in GetHashCode. ToString builds a
 * stream prefix first, then formats it together with the offsets, buffers and length.
 */
using Licensing;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Diagnostics;

namespace Alea
{
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    [HostOnly]
    public sealed class MemoryCopyInfo : IEquatable<MemoryCopyInfo>, IStructuralEquatable
    {
        /// <summary>
        /// The backing fields are hidden from the debugger so that it shows the record properties
        /// instead. The constructor is the only place in this class that assigns them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Memory DestinationBuffer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IntPtr DestinationStart;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal Memory SourceBuffer;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IntPtr SourceStart;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal IntPtr CopyLength;
        /// <summary>
        /// An F# option whose None case is represented as null; ToString relies on this by testing
        /// the field against null before reading Value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal FSharpOption<Stream> StreamOption;

        /// <summary>
        /// Stores the arguments exactly as given with no range checks, so zero or negative offsets
        /// and lengths are accepted unchanged.
        /// </summary>
        public MemoryCopyInfo(Memory destination, IntPtr destinationOffset, Memory source, IntPtr sourceOffset, IntPtr length, FSharpOption<Stream> streamOpt)
        {
            this.DestinationBuffer = destination;
            this.DestinationStart = destinationOffset;
            this.SourceBuffer = source;
            this.SourceStart = sourceOffset;
            this.CopyLength = length;
            this.StreamOption = streamOpt;
        }
        /// <summary>
        /// The Field indices 0 to 5 fix the record's field order, which matches the constructor's
        /// parameter order.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Memory Destination
        {
            get
            {
                return this.DestinationBuffer;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public IntPtr DestinationOffset
        {
            get
            {
                return this.DestinationStart;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public Memory Source
        {
            get
            {
                return this.SourceBuffer;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public IntPtr SourceOffset
        {
            get
            {
                return this.SourceStart;
            }
        }
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public IntPtr Length
        {
            get
            {
                return this.CopyLength;
            }
        }

        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public FSharpOption<Stream> StreamOpt
        {
            get
            {
                return this.StreamOption;
            }
        }

        /// <summary>
        /// Starts from a stored seed and folds each field into the running hash as constant +
        /// (fieldHash + (hash &lt;&lt; a) + (hash &gt;&gt; b)). The fields go in reverse
        /// declaration order: StreamOption, CopyLength, SourceStart, SourceBuffer,
        /// DestinationStart, DestinationBuffer. Arithmetic is unchecked, so overflow wraps rather
        /// than throwing.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                int hash = EmbeddedData.ReadInt32(10364);
                hash = EmbeddedData.ReadInt32(10368)
                    + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<Stream>>(comp, this.StreamOption)
                    + ((hash << EmbeddedData.ReadInt32(10372)) + (hash >> EmbeddedData.ReadInt32(10376))));

                int seed = EmbeddedData.ReadInt32(10380);
                // The nint is cast through nuint and ulong down to int, keeping only its low 32
                // bits; on a 64-bit process an offset of 0x1_0000_0005 contributes 5, the same as
                // an offset of 5.
                nint offset = this.CopyLength;
                hash = seed + ((int)(ulong)(nuint)offset
                    + ((hash << EmbeddedData.ReadInt32(10384)) + (hash >> EmbeddedData.ReadInt32(10388))));

                seed = EmbeddedData.ReadInt32(10392);
                offset = this.SourceStart;
                hash = seed + ((int)(ulong)(nuint)offset
                    + ((hash << EmbeddedData.ReadInt32(10396)) + (hash >> EmbeddedData.ReadInt32(10400))));

                // Memory fields are hashed through the supplied comparer, so their hash follows
                // that comparer's rules rather than reference identity.
                hash = EmbeddedData.ReadInt32(10404)
                    + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Memory>(comp, this.SourceBuffer)
                    + ((hash << EmbeddedData.ReadInt32(10408)) + (hash >> EmbeddedData.ReadInt32(10412))));

                seed = EmbeddedData.ReadInt32(10416);
                offset = this.DestinationStart;
                hash = seed + ((int)(ulong)(nuint)offset
                    + ((hash << EmbeddedData.ReadInt32(10420)) + (hash >> EmbeddedData.ReadInt32(10424))));

                hash = EmbeddedData.ReadInt32(10428)
                    + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Memory>(comp, this.DestinationBuffer)
                    + ((hash << EmbeddedData.ReadInt32(10432)) + (hash >> EmbeddedData.ReadInt32(10436))));
                return hash;
            }
            return EmbeddedData.ReadInt32(10440);
        }

        /// <summary>
        /// Passes F#'s GenericEqualityComparer, so this hash matches what Equals(object,
        /// IEqualityComparer) sees when given that same comparer.
        /// </summary>
        public override sealed int GetHashCode()
        {
            IEqualityComparer genericEqualityComparer = LanguagePrimitives.GenericEqualityComparer;
            return this.GetHashCode(genericEqualityComparer);
        }

        /// <summary>
        /// Tests the type with as, then compares fields in this order: DestinationBuffer,
        /// DestinationStart, SourceBuffer, SourceStart, CopyLength, StreamOption. The first
        /// mismatch returns a flag read from embedded data, and the last comparison's result is
        /// returned directly.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                // Any obj that is not a MemoryCopyInfo, including null, falls through to the flag
                // read below.
                MemoryCopyInfo info = obj as MemoryCopyInfo;
                if (info != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Memory>(comp, this.DestinationBuffer, info.DestinationBuffer))
                    {
                        if (this.DestinationStart != info.DestinationStart)
                        {
                            return EmbeddedData.ReadInt32(10456) != 0;
                        }
                        if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Memory>(comp, this.SourceBuffer, info.SourceBuffer))
                        {
                            return EmbeddedData.ReadInt32(10452) != 0;
                        }
                        if (this.SourceStart != info.SourceStart)
                        {
                            return EmbeddedData.ReadInt32(10448) != 0;
                        }
                        if (this.CopyLength != info.CopyLength)
                        {
                            return EmbeddedData.ReadInt32(10444) != 0;
                        }
                        // StreamOption is compared last, through the comparer; two None values are
                        // both null here and go through generic equality like any other pair.
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<Stream>>(comp, this.StreamOption, info.StreamOption);
                    }
                    return EmbeddedData.ReadInt32(10460) != 0;
                }
                return EmbeddedData.ReadInt32(10464) != 0;
            }
            return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(10468);
        }

        /// <summary>
        /// The stream handle prefix is built first because the main format takes it as a string
        /// argument.
        /// </summary>
        public override string ToString()
        {
            string prefix;
            FSharpOption<Stream> streamOpt = this.StreamOption;
            if (streamOpt != null)
            {
                // Value is read only after the null test, since a None option is null.
                Stream stream = streamOpt.Value;
                prefix = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<IntPtr, string>>(
                    new ClosureHelpers.StringCopy(),
                    new PrintfFormat<FSharpFunc<IntPtr, string>, Unit, string, string, IntPtr>(StringPool.ReadString(18651)))
                    .Invoke(stream.Handle);
            }
            else
            {
                prefix = StringPool.ReadString(18674);
            }

            FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<Memory, FSharpFunc<IntPtr, FSharpFunc<Memory, FSharpFunc<IntPtr, string>>>>>> formatter =
                PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<Memory, FSharpFunc<IntPtr, FSharpFunc<Memory, FSharpFunc<IntPtr, string>>>>>>>(
                    new ClosureHelpers.StringEcho(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<IntPtr, FSharpFunc<Memory, FSharpFunc<IntPtr, FSharpFunc<Memory, FSharpFunc<IntPtr, string>>>>>>, Unit, string, string, Tuple<string, IntPtr, Memory, IntPtr, Memory, IntPtr>>(StringPool.ReadString(18687)));
            // Wraps the curried formatter so that InvokeFast can apply five arguments in one call;
            // the following Invoke supplies the sixth, CopyLength.
            ClosureHelpers.StringCurryOuter curried = new ClosureHelpers.StringCurryOuter(formatter);

            // The argument order must match the format's placeholders: prefix, source offset,
            // source buffer, destination offset, destination buffer, length. This differs from the
            // field order, so reordering here changes the printed text.
            return FSharpFunc<string, IntPtr>.InvokeFast<Memory, IntPtr, Memory, FSharpFunc<IntPtr, string>>(
                    curried, prefix, this.SourceStart, this.SourceBuffer, this.DestinationStart, this.DestinationBuffer)
                .Invoke(this.CopyLength);
        }

        /// <summary>
        /// Uses the same field order as the comparer version, but calls GenericEqualityERIntrinsic
        /// instead of a supplied comparer. ReferenceEquals checks for null before any field of obj
        /// is dereferenced.
        /// </summary>
        public bool Equals(MemoryCopyInfo obj)
        {
            if (this != null)
            {
                if (object.ReferenceEquals(obj, null))
                {
                    return EmbeddedData.ReadInt32(10492) != 0;
                }
                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Memory>(this.DestinationBuffer, obj.DestinationBuffer))
                {
                    if (this.DestinationStart != obj.DestinationStart)
                    {
                        return EmbeddedData.ReadInt32(10484) != 0;
                    }
                    if (!LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Memory>(this.SourceBuffer, obj.SourceBuffer))
                    {
                        return EmbeddedData.ReadInt32(10480) != 0;
                    }
                    if (this.SourceStart != obj.SourceStart)
                    {
                        return EmbeddedData.ReadInt32(10476) != 0;
                    }
                    if (this.CopyLength != obj.CopyLength)
                    {
                        return EmbeddedData.ReadInt32(10472) != 0;
                    }
                    // The comparison of the stream options decides the result once every earlier
                    // field has matched.
                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<Stream>>(this.StreamOption, obj.StreamOption);
                }
                return EmbeddedData.ReadInt32(10488) != 0;
            }
            return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(10496);
        }

        /// <summary>
        /// Routes any MemoryCopyInfo argument to the typed Equals, so both overloads share ER-mode
        /// comparison. Any other object, or null, gets a flag read from embedded data.
        /// </summary>
        public override sealed bool Equals(object obj)
        {
            MemoryCopyInfo info = obj as MemoryCopyInfo;
            if (info != null)
            {
                return this.Equals(info);
            }
            return EmbeddedData.ReadInt32(10500) != 0;
        }
    }
}
