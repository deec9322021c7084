/*
 * Turns CLR constant values into IR values for module building. Each nested builder class
 * implements ICustomConstantBuilder.Build: it unboxes the incoming object to one CLR type and
 * passes it, with the IRModuleBuildingContext, to a helper that produces the IR value. The static
 * properties return stored (Type, builder) pairs, a list of such pairs and a set of Type values,
 * and read them from their stored members on every access. Tuples take a longer path:
 * TupleConstantBuilder computes an argument value for the whole tuple, while the
 * TupleFieldConstant closures read one component by reflection and build a constant for it from
 * that field's IR type. Every Build method shown wraps its result in Some, so none of them returns
 * None.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    using static Alea.Constructs;
    using static Alea.Builders;

    public static partial class Overrides
    {
        public static partial class CustomConstantBuilders
        {
            /// <summary>
            /// A serializable F# function object that returns its string argument unchanged. It
            /// holds no fields, so one instance can be shared freely.
            /// </summary>
            [Serializable]
            internal class StringIdentity : FSharpFunc<string, string>
            {
                internal StringIdentity() { }

                /// <summary>
                /// Passes x straight through Operators.Identity, so a null string comes back as
                /// null and any other string comes back as the same reference.
                /// </summary>
                public override string Invoke(string x)
                {
                    return Operators.Identity(x);
                }
            }

            /// <summary>
            /// Returns a (Type, ICustomConstantBuilder) pair read from a stored static member each
            /// time it is accessed; nothing is built or cached here. Tuple2 through Tuple8 follow
            /// the same shape and differ only in the stored member they return.
            /// </summary>
            public static Tuple<Type, ICustomConstantBuilder> Tuple1
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cfdaf99d9b015cd8779dafad08be4a662;
                }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple2
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c6a13d09b44d37f6eab2573a1949dd5d1;
                }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple3
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cb7a498a161d5d3245b185510c64e26fa;
                }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple4
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c4f4fa71b5ece85e9c472407fcce8e6d9;
                }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple5
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c6d5a8cfbf107894d894cdf75ca53d0d8;
                }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple6
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c5c3e80a6c0cc76a579d6b6f480cc610e;
                }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple7
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c96e51f3418534ad89cee913c33b85514;
                }
            }

            public static Tuple<Type, ICustomConstantBuilder> Tuple8
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ca1288e3ae0a997ce8d2997dad7b0b8ce;
                }
            }

            /// <summary>
            /// The F# list of (Type, constant builder) pairs. FSharpList is immutable, so a caller
            /// that wants extra entries has to build a new list, for example by consing onto this
            /// one; adding to this list in place is not possible.
            /// </summary>
            public static FSharpList<Tuple<Type, ICustomConstantBuilder>> builders
            {
                get 
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c1ed2951677a283f14bbf2f2ed953dce2;
                }
            }

            /// <summary>
            /// Builds the unit constant. Both irType and value are ignored, so any input, null
            /// included, produces the same kind of IR value for the given context.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class UnitConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.cefcb1df7398f2c51e4774a7b931bf3c3.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx));
                }
            }

            /// <summary>
            /// Unboxes value to bool before building. A null value throws NullReferenceException
            /// and a value of another boxed type throws InvalidCastException, so the failure shows
            /// up as an exception rather than as None.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class BoolConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.cc73f0e3a5e987765e51117fb64a81e5c.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (bool)value));
                }
            }

            /// <summary>
            /// Unboxing needs the exact boxed type. A boxed int holding 5 that is passed here
            /// throws InvalidCastException, even though 5 fits in an sbyte, so callers must pick
            /// the builder that matches the value's runtime type.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class SByteConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c706a7aaeeb68fd1297f5e9492e935396.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (sbyte)value));
                }
            }

            /// <summary>
            /// Like the other numeric builders, this one never reads irType; only ctx and the
            /// unboxed byte reach the helper.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class ByteConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c740d3de9f58781043fb77b4bb97ffb07.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (byte)value));
                }
            }

            /// <summary>
            /// Unboxes to short. A boxed ushort or int fails here even when its value is in range,
            /// because unboxing does not convert between integer types.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class Int16ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c85eb74235886ee3cbec8ba3e9596e20f.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (short)value));
                }
            }

            /// <summary>
            /// Unboxes to ushort; the same exact-type rule applies, so a boxed short such as 1
            /// throws instead of converting.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class UInt16ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.cb2320b2681abc5862d3ffc95f9f8c3ac.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (ushort)value));
                }
            }

            /// <summary>
            /// Unboxes to int. A boxed long or uint with a small value still throws
            /// InvalidCastException.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class Int32ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c1e85957b59f38b6c70eccd0b1db571b7.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (int)value));
                }
            }

            /// <summary>
            /// Unboxes to uint; null input throws NullReferenceException before the helper runs.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class UInt32ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c5f75ae600b70bc1839c37ac3a435b685.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (uint)value));
                }
            }

            /// <summary>
            /// Unboxes to long. A boxed int such as 42 is rejected here and must go through the
            /// Int32 builder.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class Int64ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c246317edcd254e0477544aae5d8b7a25.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (long)value));
                }
            }

            /// <summary>
            /// Unboxes to ulong; as with every numeric builder, irType is ignored.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class UInt64ConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c29dd23d4825d4008f990c9f0a39e976d.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (ulong)value));
                }
            }

            /// <summary>
            /// Unboxes to float (System.Single). A boxed double such as 1.5 throws rather than
            /// narrowing.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class SingleConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c40ded79aad61bccae7d445e658740977.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (float)value));
                }
            }

            /// <summary>
            /// Unboxes to double. A boxed float is rejected, because unboxing does not widen.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class DoubleConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c3c3be15ea37623ad2a4f1e9aabce5cee.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (double)value));
                }
            }

            /// <summary>
            /// The string cast is a reference conversion, so, unlike the numeric builders, a null
            /// value does not throw here and is passed on to the helper as null. A non-string
            /// object throws InvalidCastException.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class StringConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    return FSharpOption<IRValue>.Some(A.c1bd7d0d892abe77e697cb9ebcf5cb764.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, (string)value));
                }
            }

            /// <summary>
            /// Returns a stored Type on every access. BuilderType2 through BuilderType8 have the
            /// same shape and differ only in the stored member they read.
            /// </summary>
            internal static Type BuilderType1
            {
                get { return A.c8bc481e119aaa15e84ecffc257917eba.c19dfac524ee1cbc2f7f2a86f1b12496b; }
            }

            internal static Type BuilderType2
            {
                get { return A.c8bc481e119aaa15e84ecffc257917eba.cc86529a8b7014376ad37cb3ecb3da914; }
            }

            internal static Type BuilderType3
            {
                get { return A.c8bc481e119aaa15e84ecffc257917eba.caa18c30daa231fa66e4e14753d60a377; }
            }

            internal static Type BuilderType4
            {
                get { return A.c8bc481e119aaa15e84ecffc257917eba.ced063d50ec4781f44f657e52a2e8c95f; }
            }

            internal static Type BuilderType5
            {
                get { return A.c8bc481e119aaa15e84ecffc257917eba.c5be5ca556fc430e62dd28d3f71063acf; }
            }

            internal static Type BuilderType6
            {
                get { return A.c8bc481e119aaa15e84ecffc257917eba.ccf529ef4db04a07c5bfde351245aa2b9; }
            }

            internal static Type BuilderType7
            {
                get { return A.c8bc481e119aaa15e84ecffc257917eba.ce3c2a067a14c2f1e8f844b594119040e; }
            }

            internal static Type BuilderType8
            {
                get { return A.c8bc481e119aaa15e84ecffc257917eba.c95a1b891de7111627d436324b9829b3a; }
            }

            /// <summary>
            /// A closure that turns one IR struct field description into a constant IR value taken
            /// from a captured CLR tuple. Each Invoke handles exactly one field and shares ctx and
            /// clrTuple across calls.
            /// </summary>
            [Serializable]
            internal class TupleFieldConstant : FSharpFunc<Constructs.IRStructFieldInfo, IRValue>
            {
                /// <summary>
                /// The module-building context, handed unchanged to the per-field Build call; it is
                /// hidden from the debugger's variable view.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public IRModuleBuildingContext ctx;
                /// <summary>
                /// The boxed tuple instance whose components are read by reflection. Its runtime
                /// type, not any static type, decides which properties can be found.
                /// </summary>
                public object clrTuple;

                /// <summary>
                /// Stores both values without checking them; a null clrTuple only fails later, when
                /// Invoke calls GetType on it.
                /// </summary>
                internal TupleFieldConstant(IRModuleBuildingContext ctx, object clrTuple)
                {
                    this.ctx = ctx;
                    this.clrTuple = clrTuple;
                }

                /// <summary>
                /// Works in three steps: it formats a property name from the field's hbx value plus
                /// a number, reads that property from clrTuple by reflection, then builds an IR
                /// constant of the field's hca type from the value it read.
                /// </summary>
                public override IRValue Invoke(Constructs.IRStructFieldInfo irFieldInfo)
                {
                    // The continuation, the format and the numeric offset all come from helper
                    // calls. The resulting name must match a public property of clrTuple's runtime
                    // type; otherwise GetProperty returns null and the next line throws
                    // NullReferenceException.
                    var getterName = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>((FSharpFunc<string, string>)A.cbe56010a36ce5f973d66492efeab2774.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(54157))).Invoke(irFieldInfo.hbx + A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66257));
                    // A property getter takes no parameters, so reflection accepts the argument
                    // array only when its length is zero. The component comes back boxed as
                    // object.
                    var arg = ((MethodBase)clrTuple.GetType().GetProperty(getterName).GetGetMethod()).Invoke(clrTuple, new object[A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66261)]);
                    // Builds the component from the field's IR type (hca) and the same ctx, so the
                    // kind of constant produced for each component depends on that field's type,
                    // not on the tuple's.
                    return A.c415cb48780964b8e7d7ca5bafa8769f5.cb7f686060b01cb1bdc8f1b3ceac472ad().Build<object>(ctx, irFieldInfo.hca, arg);
                }
            }

            /// <summary>
            /// The same stateless string identity function as StringIdentity, kept as a separate
            /// class.
            /// </summary>
            [Serializable]
            internal class StringIdentity2 : FSharpFunc<string, string>
            {
                internal StringIdentity2() { }

                public override string Invoke(string x)
                {
                    return Operators.Identity(x);
                }
            }

            /// <summary>
            /// Follows the same three steps as TupleFieldConstant, but gets its continuation and
            /// its numbers from its own helper calls, so editing one closure leaves the other
            /// unchanged.
            /// </summary>
            [Serializable]
            internal class TupleFieldConstant2 : FSharpFunc<Constructs.IRStructFieldInfo, IRValue>
            {
                /// <summary>
                /// The context passed through to the per-field Build call, hidden from the
                /// debugger's variable view.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                public IRModuleBuildingContext ctx;
                /// <summary>
                /// The boxed tuple that the reflective property read works on.
                /// </summary>
                public object clrTuple;

                internal TupleFieldConstant2(IRModuleBuildingContext ctx, object clrTuple)
                {
                    this.ctx = ctx;
                    this.clrTuple = clrTuple;
                }

                public override IRValue Invoke(Constructs.IRStructFieldInfo irFieldInfo)
                {
                    // The formatted name has to name a public property of clrTuple's runtime type,
                    // or the reflective lookup on the next line gets null.
                    var getterName = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>((FSharpFunc<string, string>)A.c36adf8aa2ef4708d985db3e33cfbf823.cb7f686060b01cb1bdc8f1b3ceac472ad(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(A.c196897362e769c4e6039d8285fd887cb.c174a196669edb499e5800b33cb491505(54157))).Invoke(irFieldInfo.hbx + A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66265));
                    var arg = ((MethodBase)clrTuple.GetType().GetProperty(getterName).GetGetMethod()).Invoke(clrTuple, new object[A.cea986332cb970d6f69e4d7d31d3ea497.cc4a92925e5e837d176c86c550df36387(66269)]);
                    // Builds the IR constant for this component from the field's hca type and the
                    // captured context.
                    return A.c415cb48780964b8e7d7ca5bafa8769f5.cb7f686060b01cb1bdc8f1b3ceac472ad().Build<object>(ctx, irFieldInfo.hca, arg);
                }
            }

            /// <summary>
            /// Builds a constant for a whole tuple value in two stages: it first computes argv from
            /// ctx, irType and value, then passes argv with ctx to a helper that produces the IR
            /// value.
            /// </summary>
            [Serializable]
            [CompilationMapping(SourceConstructFlags.Closure), StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
            internal sealed class TupleConstantBuilder : ICustomConstantBuilder
            {
                FSharpOption<IRValue> ICustomConstantBuilder.Build(IRModuleBuildingContext ctx, IRType irType, object value)
                {
                    // Unlike the primitive builders, this path passes irType on, to the
                    // CustomConstantBuilders member that computes argv.
                    var argv = Overrides.CustomConstantBuilders.c3c26f0e6bb1d8c61307cf81bf4f4ec49(ctx, irType, value);
                    // The result is wrapped in Some, as in every other builder here.
                    return FSharpOption<IRValue>.Some(A.cb25ccd04f5b29ddbdd389cf05960b49a.c19891eb7025ab5a35d29efa4f1cf754f(A.cafd55632476f840a827e27f166d11d91.cb7f686060b01cb1bdc8f1b3ceac472ad(), ctx, argv));
                }
            }
        }

        public static partial class CustomTypeBuilders
        {
            /// <summary>
            /// Returns a (Type, ICustomTypeBuilder) pair read from a stored member on every access.
            /// The other properties in this class follow the same pattern and differ only in which
            /// stored pair they return.
            /// </summary>
            public static Tuple<Type, ICustomTypeBuilder> Unit
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ce286d993694f728fe726ccd99a29d2be;
                }
            }

            public static Tuple<Type, ICustomTypeBuilder> Void
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.cce0f340d4ec82eb67e861b8fcb0b23a3;
                }
            }

            public static Tuple<Type, ICustomTypeBuilder> Bool
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c024fd267ff191a738826b44ebc3af4cd;
                }
            }

            public static Tuple<Type, ICustomTypeBuilder> SInt8
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c8d2c949bf2eeaa7a1823919700046640;
                }
            }

            public static Tuple<Type, ICustomTypeBuilder> UInt8
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.caab6ca230e557f3c2fb260732c24da8f;
                }
            }

            public static Tuple<Type, ICustomTypeBuilder> SInt16
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c727beccce438233996467bf1f2454833;
                }
            }

            public static Tuple<Type, ICustomTypeBuilder> UInt16
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.ceafbb82fe713cb0e5eab1b9aaff0c596;
                }
            }

            public static Tuple<Type, ICustomTypeBuilder> SInt32
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c2bc3bc4f04b57310e97d52628bb27d90;
                }
            }

            public static Tuple<Type, ICustomTypeBuilder> UInt32
            {
                get
                {
                    return A.c8bc481e119aaa15e84ecffc257917eba.c110edc4b6fb4be5a01953d626cffa77a;
                }
            }
        }
    }
}
