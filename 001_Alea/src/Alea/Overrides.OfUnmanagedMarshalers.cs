/*
 * Pairs primitive CLR types with marshalers that read values back from unmanaged memory, and holds
 * a second set of pairs for the other direction plus entries for tuples of one to eight elements.
 * Each reading marshaler reads the raw pointer at the width of its type and boxes the value, so
 * its exact runtime type goes along with it. It passes the box to one shared conversion call and
 * wraps the result in Some. The context, IR type and Type arguments reach every reading marshaler,
 * but none of them reads them, so only the bytes at the pointer feed the conversion.
 */
using System;
using Microsoft.FSharp.Core;
using static Alea.Builders;
using Type = System.Type;
using Microsoft.FSharp.Collections;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using static Alea.Constructs;
namespace Alea
{
    [AutoOpen]
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Overrides
    {
        /// <summary>
        /// Holds the from-unmanaged entries; each property is a Tuple whose Item1 is a Type and
        /// whose Item2 is the ICustomOfUnmanagedMarshaler paired with it.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        public static class CustomOfUnmanagedMarshaler
        {
            /// <summary>
            /// The bool entry has no logic of its own, so changing how bool is read means changing
            /// the marshaler it returns, not this getter.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> Bool
            {
                get
                {
                    // The getter only returns a static member reached through A and computes
                    // nothing itself.
                    return A.c8bc481e119aaa15e84ecffc257917eba.c2cd22322b77471c1d9b750ab83a17e97;
                }
            }

            /// <summary>
            /// Like its siblings this property is read-only, so callers cannot swap the pair at run
            /// time through it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> SInt8
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cdcc1c0aa3f1ba833d59cca5e58893f81;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> UInt8
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cee7035aa6e02625f4012bb94fe5cdf01;
                }
            }

            /// <summary>
            /// The two-byte entries, signed and unsigned, differ only in the marshaler they hold;
            /// see SInt16Marshaler and UInt16Marshaler for how the same bytes give different
            /// numbers.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> SInt16
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ced6739ebbee7bc14b99078a1027bc784;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> UInt16
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c1f26187902cc124e177ac22e90d2a7eb;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> SInt32
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c4964ff130c377f84452f1d23592bf944;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> UInt32
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c4345b27bbcc7a91cf781426c806aa285;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> SInt64
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c2915c004ef2fb6590970beed3ed281f5;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> UInt64
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c74605b29f8b4bd42da60fd76fd03eccd;
                }
            }

            /// <summary>
            /// The native-size entries pair with marshalers whose read width follows the process,
            /// so the same pair reads different byte counts in 32-bit and 64-bit processes.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> SIntPtr
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c4dfc2a3e863d3abf99a72d7da67c083b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> UIntPtr
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cf7078750c4bd11ede0599d0fde2252e3;
                }
            }

            /// <summary>
            /// The floating-point entries hold marshalers that reinterpret bits rather than convert
            /// integers, so no rounding takes place on the read.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> Single
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c61bf5a55e58c413d3b9abb0f5febaa97;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomOfUnmanagedMarshaler> Double
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c82a3e2c1fa87b0b318bd53a8f497e631;
                }
            }

            /// <summary>
            /// Exposes the pairs as an F# list, which is immutable; a caller can walk it to pick a
            /// marshaler but cannot add one through this property.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static FSharpList<Tuple<Type, ICustomOfUnmanagedMarshaler>> marshalers
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ca96c193a836635278984873858b78a05;
                }
            }

            /// <summary>
            /// Reads a one-byte boolean: exactly one byte at ptr is compared, so for a wider native
            /// boolean only the byte at the lowest address would be looked at.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [CompilationMapping(SourceConstructFlags.Closure)]
            [SpecialName]
            internal sealed class BoolMarshaler : ICustomOfUnmanagedMarshaler
            {
                /// <summary>
                /// Needs ptr to address at least one readable byte; it never returns None, because
                /// Some is built on the only path.
                /// </summary>
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    // This one byte is the only memory touched; bytes after ptr are never read.
                    byte value = *(byte*) num;
                    // The equality test gives true only for the byte that matches the value
                    // returned for the argument 38448 and false for every other byte; the
                    // resulting bool is then boxed and converted like the numeric cases.
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) (value == A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(38448))));
                }
            }

            /// <summary>
            /// Reads one byte as signed, so the pattern 0xFF becomes -1, while UInt8Marshaler reads
            /// the same byte as 255.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure)]
            [SpecialName]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class SInt8Marshaler : ICustomOfUnmanagedMarshaler
            {
                /// <summary>
                /// Like every reading marshaler here, it uses only ptr; the other three parameters
                /// exist to satisfy the interface.
                /// </summary>
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    // Boxing keeps the runtime type sbyte, so the shared conversion call gets a
                    // value whose type tells it apart from the unsigned byte case even when the
                    // bits match.
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(sbyte*) num));
                }
            }

            /// <summary>
            /// Unsigned one-byte read: every byte maps into 0 to 255 and there is no sign
            /// extension.
            /// </summary>
            [SpecialName]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class UInt8Marshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(byte*) num));
                }
            }

            /// <summary>
            /// Reads two bytes as short; on a little-endian machine the bytes 0x34 0x12 give 4660,
            /// and 0xFF 0xFF gives -1.
            /// </summary>
            [Serializable]
            [SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class SInt16Marshaler : ICustomOfUnmanagedMarshaler
            {
                /// <summary>
                /// ptr must cover two readable bytes; the read is a single dereference with no
                /// length check.
                /// </summary>
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(short*) num));
                }
            }

            /// <summary>
            /// Reads the same two bytes as SInt16Marshaler but unsigned, so 0xFF 0xFF gives 65535
            /// instead of -1.
            /// </summary>
            [Serializable]
            [SpecialName]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class UInt16Marshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(ushort*) num));
                }
            }

            /// <summary>
            /// Four bytes as int, range -2147483648 to 2147483647; ptr must cover all four bytes.
            /// </summary>
            [SpecialName]
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class SInt32Marshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(int*) num));
                }
            }

            /// <summary>
            /// Four bytes as uint; 0xFFFFFFFF comes back as 4294967295 where SInt32Marshaler would
            /// give -1.
            /// </summary>
            [SpecialName]
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure)]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class UInt32Marshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(uint*) num));
                }
            }

            /// <summary>
            /// Eight bytes as long; the read checks neither length nor alignment, so the caller
            /// must supply a ptr to eight readable bytes.
            /// </summary>
            [SpecialName]
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure)]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class SInt64Marshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(long*) num));
                }
            }

            /// <summary>
            /// Eight bytes as ulong, range 0 to 18446744073709551615, so the all-ones pattern stays
            /// positive.
            /// </summary>
            [SpecialName]
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class UInt64Marshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(ulong*) num));
                }
            }

            /// <summary>
            /// Reads a native-size signed integer, so the number of bytes taken from ptr depends on
            /// the process: 4 in a 32-bit process and 8 in a 64-bit one.
            /// </summary>
            [Serializable]
            [SpecialName]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class SIntPtrMarshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(nint*) num));
                }
            }

            /// <summary>
            /// Native-size unsigned read; in a 32-bit process 0xFFFFFFFF becomes 4294967295, and in
            /// a 64-bit process eight bytes are read instead.
            /// </summary>
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [CompilationMapping(SourceConstructFlags.Closure)]
            [SpecialName]
            internal sealed class UIntPtrMarshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(nuint*) num));
                }
            }

            /// <summary>
            /// Reinterprets four bytes as an IEEE 754 single; on a little-endian machine 00 00 80
            /// 3F gives 1.0f, and NaN or infinity patterns pass through unchanged.
            /// </summary>
            [SpecialName]
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            [CompilationMapping(SourceConstructFlags.Closure)]
            internal sealed class SingleMarshaler : ICustomOfUnmanagedMarshaler
            {
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(float*) num));
                }
            }

            /// <summary>
            /// Reinterprets eight bytes as an IEEE 754 double; on a little-endian machine 00 00 00
            /// 00 00 00 F0 3F gives 1.0.
            /// </summary>
            [SpecialName]
            [CompilationMapping(SourceConstructFlags.Closure)]
            [Serializable]
            [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class DoubleMarshaler : ICustomOfUnmanagedMarshaler
            {
                /// <summary>
                /// As with the other reading marshalers, the boxed double is handed to the shared
                /// conversion call, and its result is wrapped in Some unchanged.
                /// </summary>
                unsafe FSharpOption<OfUnmanagedMarshalResult> Builders.ICustomOfUnmanagedMarshaler.Marshal(OfUnmanagedMarshalContext context, IRType irType, Type type, nint ptr)
                {
                    nint num = ptr;
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(A.c5d7ead1197d9d73631acf2e97af0a776.cb7f686060b01cb1bdc8f1b3ceac472ad((object) *(double*) num));
                }
            }
        }

        [CompilationMapping(SourceConstructFlags.Module)]
        public static partial class CustomToUnmanagedMarshaler
        {
            /// <summary>
            /// This is the first entry of the to-unmanaged set; each Tuple pairs a Type with an
            /// ICustomToUnmanagedMarshaler, mirroring the reading entries above.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Bool
            {
                get
                {
                    // Like the reading entries, the getter returns a static member reached through
                    // A and holds no logic of its own.
                    return A.c8bc481e119aaa15e84ecffc257917eba.cc5c716bb5600b0e92cc53dc35d018ce6;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> SInt8
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ce6dabed8e2f0df6dc5e891edc652849d;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> UInt8
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c89672b02f3a145caca5ed2b36f6e8a88;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> SInt16
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c5c77f1e9dbc4c4fad2f9c17b52054969;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> UInt16
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c93ccf89e55536fc98d0b5e73ce077a51;
                }
            }

            /// <summary>
            /// The integer entries in this set run in the same order and widths as the reading set,
            /// from 8-bit up to native size.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> SInt32
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.caf1dac486c126b37f1a3da84833e54a1;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> UInt32
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c7f309f6bcb5029f8b96a2d9b1ea7e739;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> SInt64
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c129fc99e95509a8fab3cb8e270aadaa3;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> UInt64
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c7d65b1f60decd0b8077659e4dfef0a5b;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> SIntPtr
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c34002c928e36308ba2a061551bae426f;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> UIntPtr
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c600c39b9f4ed1c2722ab44e4974867ed;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Single
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c74ce1afc2470f34187b9468678dab6e4;
                }
            }

            /// <summary>
            /// The double entry is the last of the primitive pairs; the tuple entries follow.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Double
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c7309bc0a4341ff0ed8b71b9aa0e770ba;
                }
            }

            /// <summary>
            /// Unlike the other entries, this is a bare marshaler with no Type attached, so it
            /// cannot be matched by Type on its own; the TupleN properties are the ones that carry
            /// a Type.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static ICustomToUnmanagedMarshaler TupleMarshaler
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cc16a0d9f4bd4d5dc2b35d448746a4b99;
                }
            }

            /// <summary>
            /// Each TupleN pair below has a matching internal TupleNType property; the pair is
            /// public and the bare Type is visible only inside this assembly.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Tuple1
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c71161a1a567ae2c9359ea309fabe2d1c;
                }
            }

            /// <summary>
            /// This is a Type only, not a pair, so it carries no marshaler.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Type Tuple1Type
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c15cb0c67ccbd0e79f2140f46aa82f921;
                }
            }

            /// <summary>
            /// Two-element entry; it follows the same pattern as Tuple1, with a public pair and an
            /// internal Type next to it.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Tuple2
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cab6385a9af10d9b3ec39cc77b2bb31d3;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Type Tuple2Type
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cf7c5ac2dc2412ef23f257e978679ee69;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Tuple3
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c3de147f9aca77987c5815fccc91e5788;
                }
            }

            /// <summary>
            /// Internal Type for three elements; code outside the assembly reaches it only through
            /// the Tuple3 pair, if at all.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Type Tuple3Type
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cda99bff3ac311331cfa1dfcefb667db4;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Tuple4
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c55ceb6c284df513ede50557259c11808;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Type Tuple4Type
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c8c6a3c3f9051d785b036b4fc0a24f547;
                }
            }

            /// <summary>
            /// Five-element entry; each arity from one to eight has its own property rather than a
            /// single generic one.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Tuple5
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c20ba23af4241529e2e1fb7013c45ef08;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Type Tuple5Type
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cc9584499d82465e9d6ac96f7a2733a17;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Tuple6
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cd8261daadf42247fe725549f6364d12d;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Type Tuple6Type
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ceb483f21d48e67a1f23627f9d7640b26;
                }
            }

            /// <summary>
            /// Seven-element entry, paired with Tuple7Type below.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Tuple7
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c11d5435cfce96ce575e361f18dc77ffa;
                }
            }

            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Type Tuple7Type
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cd4d7a46f91dcd0afcd96797c1f4c117a;
                }
            }

            /// <summary>
            /// Eight-element entry, the largest arity in this set; no TupleN property here exists
            /// for a tuple with more elements.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            public static Tuple<Type, ICustomToUnmanagedMarshaler> Tuple8
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cbd0ddce67d29ff91cee22742b706568e;
                }
            }

            /// <summary>
            /// Internal Type for eight elements, which closes the list of tuple entries.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Type Tuple8Type
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c4052a05524811db2eb34c86555aed5e5;
                }
            }
        }
    }
}
