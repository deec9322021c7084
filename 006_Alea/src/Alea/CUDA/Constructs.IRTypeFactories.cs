/*
 * Adds checked accessors to IRType that unwrap its optional function, lambda and CLR-object views,
 * plus predicates that combine its struct view with its value or reference kind. Several function
 * objects turn IR types into LLVM type handles by calling the matching LLVM C API constructor. The
 * void, bool, integer and floating-point factories build in the LLVM context passed to them, while
 * the array factory ignores that argument. Integer widths other than 8, 16, 32 and 64 are
 * formatted into a message and raised through TypeErrorThrower. Most other closures are curried
 * forwarders: each applies one argument to the function it holds and wraps the partial result in
 * the next link, until the last link returns a string. FieldNameTypePairFactory pairs a field type
 * with a positional name, and FieldOffsetAssigner holds size, alignment and running-offset state
 * for a two-argument int/IRType function.
 */
using System;
using Microsoft.FSharp.Core;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        public abstract partial class IRType
        {
            /// <summary>
            /// Returns the function view when TryFunction holds one. Otherwise it prints this type
            /// with %A into "Function (...)" and passes that text to a FunctionTypeThrower
            /// continuation, whose result becomes the return value. The getter stores nothing and
            /// asks TryFunction on every read.
            /// </summary>
            public IRFunctionType Function
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<IRFunctionType> functionType = this.TryFunction;
                    // An F# option of None is represented as null, so this null test is how a
                    // missing function view is detected.
                    if (functionType == null)
                    {
                        // PrintFormatToStringThen builds the string from the format and hands it
                        // to the continuation; Invoke(this) supplies the value for %A.
                        return PrintfModule.PrintFormatToStringThen<IRFunctionType, FSharpFunc<IRType, IRFunctionType>>(new FunctionTypeThrower(), new PrintfFormat<FSharpFunc<IRType, IRFunctionType>, Unit, string, IRFunctionType, IRType>("Function (%A)")).Invoke(this);
                    }
                    return functionType.Value;
                }
            }

            /// <summary>
            /// Same pattern as Function, but for the lambda view: a missing view produces the text
            /// "Lambda (...)" for the LambdaTypeThrower continuation.
            /// </summary>
            public IRLambdaType Lambda
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<IRLambdaType> lambdaType = this.TryLambda;
                    if (lambdaType == null)
                    {
                        return PrintfModule.PrintFormatToStringThen<IRLambdaType, FSharpFunc<IRType, IRLambdaType>>(new LambdaTypeThrower(), new PrintfFormat<FSharpFunc<IRType, IRLambdaType>, Unit, string, IRLambdaType, IRType>("Lambda (%A)")).Invoke(this);
                    }
                    return lambdaType.Value;
                }
            }

            /// <summary>
            /// Same pattern for the CLR object view. Note that the message prefix is "CLRObjectType
            /// (", not the property name, which matters when searching logs.
            /// </summary>
            public IRCLRObjectType CLRObject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<IRCLRObjectType> clrObjectType = this.TryCLRObject;
                    if (clrObjectType == null)
                    {
                        return PrintfModule.PrintFormatToStringThen<IRCLRObjectType, FSharpFunc<IRType, IRCLRObjectType>>(new ClrObjectTypeThrower(), new PrintfFormat<FSharpFunc<IRType, IRCLRObjectType>, Unit, string, IRCLRObjectType, IRType>("CLRObjectType (%A)")).Invoke(this);
                    }
                    return clrObjectType.Value;
                }
            }

            /// <summary>
            /// True only when the type has a struct view and is also a value type. A value type
            /// without a struct view gives false because TryStruct is None.
            /// </summary>
            public bool IsValStruct
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.TryStruct != null)
                    {
                        return this.IsValType;
                    }
                    return false;
                }
            }

            /// <summary>
            /// Mirror of IsValStruct: true only for a type that has a struct view and is a
            /// reference type.
            /// </summary>
            public bool IsRefStruct
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.TryStruct != null)
                    {
                        return this.IsRefType;
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the LLVM void type handle owned by the given LLVM context. LLVM types from
        /// different contexts must not be mixed, so the context passed in decides where the handle
        /// can be used.
        /// </summary>
        [Serializable]
        internal class VoidTypeFactory : FSharpFunc<nint, nint>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal VoidTypeFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(nint llvmContext)
            {
                return LLVMInterop.LLVMVoidTypeInContext(llvmContext);
            }
        }

        /// <summary>
        /// Booleans map to LLVM's 1-bit integer type i1 in the given context, not to an 8-bit
        /// integer.
        /// </summary>
        [Serializable]
        internal class BoolTypeFactory : FSharpFunc<nint, nint>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal BoolTypeFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(nint llvmContext)
            {
                return LLVMInterop.LLVMInt1TypeInContext(llvmContext);
            }
        }

        /// <summary>
        /// Continuation for printf-style error messages. FailWith raises a System.Exception
        /// carrying the message, so Invoke never returns normally. Its nint return type only lets
        /// it stand where a type handle is expected.
        /// </summary>
        [Serializable]
        internal class TypeErrorThrower : FSharpFunc<string, nint>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeErrorThrower()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(string message)
            {
                return Operators.FailWith<nint>(message);
            }
        }

        /// <summary>
        /// Maps an IR integer type to the LLVM integer type of the same width in the given context.
        /// The width is read from the captured IR type at the time of each Invoke.
        /// </summary>
        [Serializable]
        internal class IntegerTypeFactory : FSharpFunc<nint, nint>
        {
            /// <summary>
            /// IR integer type whose bit width is used; it must be assigned before Invoke is
            /// called.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRIntegerType @this;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(nint llvmContext)
            {
                int bits = this.@this.bits;
                // Only the widths 8, 16, 32 and 64 have a case. A width of 24, for example, falls
                // to the default branch.
                switch (bits)
                {
                    case 8:
                        return LLVMInterop.LLVMInt8TypeInContext(llvmContext);
                    case 16:
                        return LLVMInterop.LLVMInt16TypeInContext(llvmContext);
                    case 32:
                        return LLVMInterop.LLVMInt32TypeInContext(llvmContext);
                    case 64:
                        return LLVMInterop.LLVMInt64TypeInContext(llvmContext);
                    default:
                        // For an unsupported width such as 24, the message "No type for integer of
                        // 24 bits" is formatted and passed to TypeErrorThrower, which raises an
                        // exception instead of returning a handle.
                        return PrintfModule.PrintFormatToStringThen<nint, FSharpFunc<int, nint>>(new TypeErrorThrower(), new PrintfFormat<FSharpFunc<int, nint>, Unit, string, nint, int>("No type for integer of %A bits")).Invoke(this.@this.bits);
                }
            }
        }

        /// <summary>
        /// Chooses between the LLVM float and double types, in the given context, from the
        /// floating-point kind of the captured IR type.
        /// </summary>
        [Serializable]
        internal class FloatingPointTypeFactory : FSharpFunc<nint, nint>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public IRFloatingPointType @this;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(nint llvmContext)
            {
                // Only the Single tag selects the 32-bit float type; any other tag of
                // FloatingPointKind yields double.
                if (this.@this.kind.Tag == Common.FloatingPointKind.Tags.Single)
                {
                    return LLVMInterop.LLVMFloatTypeInContext(llvmContext);
                }
                return LLVMInterop.LLVMDoubleTypeInContext(llvmContext);
            }
        }

        /// <summary>
        /// Builds an LLVM array type from the captured IR array's element type and length. The
        /// context argument goes unused because LLVMArrayType takes its context from the element
        /// type handle.
        /// </summary>
        [Serializable]
        internal class ArrayTypeFactory : FSharpFunc<nint, nint>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public IRArrayType @this;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override nint Invoke(nint _arg1)
            {
                // The length is reinterpreted as unsigned, so it is expected to be non-negative.
                // For example, length 4 with a float element gives the LLVM type [4 x float].
                return LLVMInterop.LLVMArrayType(this.@this.elementType.LLVM, (uint)this.@this.length);
            }
        }

        /// <summary>
        /// Last link of the chain that ArrayTypeFormatter starts. It holds a printer that already
        /// has its int argument and forwards the IRType to it, returning the finished string.
        /// </summary>
        [Serializable]
        internal class TypeNameMapper : FSharpFunc<IRType, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeNameMapper(FSharpFunc<IRType, string> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(IRType arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Wrapper over a printer that takes an int and then an IRType. Invoke applies the int to
        /// the held printer and wraps the partly applied result in a TypeNameMapper, so the IRType
        /// can be supplied later.
        /// </summary>
        [Serializable]
        internal class ArrayTypeFormatter : FSharpFunc<int, FSharpFunc<IRType, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IRType, string>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ArrayTypeFormatter(FSharpFunc<int, FSharpFunc<IRType, string>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<IRType, string> Invoke(int arg10)
            {
                FSharpFunc<IRType, string> pr1Res = this.Inner.Invoke(arg10);
                return new TypeNameMapper(pr1Res);
            }
        }

        /// <summary>
        /// Last link of the ColumnMajorArray2DFormatter chain: it passes the IRType to a printer
        /// that already holds both int arguments.
        /// </summary>
        [Serializable]
        internal class TypeNameForwarder : FSharpFunc<IRType, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeNameForwarder(FSharpFunc<IRType, string> clo3)
            {
                this.Inner = clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(IRType arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle link of the ColumnMajorArray2DFormatter chain: it applies the second int and
        /// wraps the result in a TypeNameForwarder.
        /// </summary>
        [Serializable]
        internal class IndexedTypeNameForwarder : FSharpFunc<int, FSharpFunc<IRType, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IRType, string>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexedTypeNameForwarder(FSharpFunc<int, FSharpFunc<IRType, string>> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<IRType, string> Invoke(int arg20)
            {
                FSharpFunc<IRType, string> pr1Res = this.Inner.Invoke(arg20);
                return new TypeNameForwarder(pr1Res);
            }
        }

        /// <summary>
        /// Entry of a three-argument chain (int, int, IRType) to string. Each Invoke applies one
        /// argument to the held function and returns the next wrapper, so
        /// Invoke(2).Invoke(3).Invoke(t) ends up computing Inner(2)(3)(t).
        /// </summary>
        [Serializable]
        internal class ColumnMajorArray2DFormatter : FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ColumnMajorArray2DFormatter(FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<IRType, string>> Invoke(int arg10)
            {
                FSharpFunc<int, FSharpFunc<IRType, string>> pr1Res = this.Inner.Invoke(arg10);
                return new IndexedTypeNameForwarder(pr1Res);
            }
        }

        /// <summary>
        /// Last link of the DoubleIndexedTypeNameCurry chain: it passes the IRType to a printer
        /// that already has both ints.
        /// </summary>
        [Serializable]
        internal class TypeNameWrapper : FSharpFunc<IRType, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeNameWrapper(FSharpFunc<IRType, string> clo3)
            {
                this.Inner = clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(IRType arg30)
            {
                return this.Inner.Invoke(arg30);
            }
        }

        /// <summary>
        /// Middle link of the DoubleIndexedTypeNameCurry chain: it applies the second int and wraps
        /// the result in a TypeNameWrapper.
        /// </summary>
        [Serializable]
        internal class IndexedTypeNameWrapper : FSharpFunc<int, FSharpFunc<IRType, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IRType, string>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexedTypeNameWrapper(FSharpFunc<int, FSharpFunc<IRType, string>> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<IRType, string> Invoke(int arg20)
            {
                FSharpFunc<IRType, string> pr1Res = this.Inner.Invoke(arg20);
                return new TypeNameWrapper(pr1Res);
            }
        }

        /// <summary>
        /// Entry of a second (int, int, IRType) to string chain, built the same way as
        /// ColumnMajorArray2DFormatter but through IndexedTypeNameWrapper and TypeNameWrapper.
        /// </summary>
        [Serializable]
        internal class DoubleIndexedTypeNameCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DoubleIndexedTypeNameCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<IRType, string>>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<IRType, string>> Invoke(int arg10)
            {
                FSharpFunc<int, FSharpFunc<IRType, string>> pr1Res = this.Inner.Invoke(arg10);
                return new IndexedTypeNameWrapper(pr1Res);
            }
        }

        /// <summary>
        /// Names a field by its position and pairs the name with the field's type: index 0 gives
        /// ("f0", type) and index 12 gives ("f12", type). Because it derives from
        /// OptimizedClosures.FSharpFunc, a caller can pass both arguments in one Invoke instead of
        /// applying them one at a time.
        /// </summary>
        [Serializable]
        internal class FieldNameTypePairFactory : OptimizedClosures.FSharpFunc<int, IRType, Tuple<string, IRType>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldNameTypePairFactory()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Tuple<string, IRType> Invoke(int i, IRType irFieldType)
            {
                // %d prints the index in decimal, with a leading minus for a negative index, so
                // the names are distinct exactly when the indices are.
                return new Tuple<string, IRType>(PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("f%d")).Invoke(i), irFieldType);
            }
        }

        /// <summary>
        /// Last link of the five-int chain that FieldLayoutFormatter starts: it applies the fifth
        /// int and returns the finished string.
        /// </summary>
        [Serializable]
        internal class IndexedNameWrapper : FSharpFunc<int, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IndexedNameWrapper(FSharpFunc<int, string> clo5)
            {
                this.Inner = clo5;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(int arg50)
            {
                return Inner.Invoke(arg50);
            }
        }

        /// <summary>
        /// Fourth link of the five-int chain: it applies the fourth int and wraps the result in an
        /// IndexedNameWrapper.
        /// </summary>
        [Serializable]
        internal class DoubleIndexedNameMapper : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DoubleIndexedNameMapper(FSharpFunc<int, FSharpFunc<int, string>> clo4)
            {
                this.Inner = clo4;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(int arg40)
            {
                var pr1Res = Inner.Invoke(arg40);
                return new IndexedNameWrapper(pr1Res);
            }
        }

        /// <summary>
        /// Third link of the five-int chain: it applies the third int and wraps the result in a
        /// DoubleIndexedNameMapper.
        /// </summary>
        [Serializable]
        internal class TripleIndexedNameCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TripleIndexedNameCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> clo3)
            {
                this.Inner = clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int arg30)
            {
                var pr1Res = Inner.Invoke(arg30);
                return new DoubleIndexedNameMapper(pr1Res);
            }
        }

        /// <summary>
        /// Second link of the five-int chain: it applies the second int and wraps the result in a
        /// TripleIndexedNameCurry.
        /// </summary>
        [Serializable]
        internal class QuadIndexedNameCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal QuadIndexedNameCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> clo2)
            {
                this.Inner = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> Invoke(int arg20)
            {
                var pr1res = Inner.Invoke(arg20);
                return new TripleIndexedNameCurry(pr1res);
            }
        }

        /// <summary>
        /// Entry of a chain that takes five int arguments and returns a string. Invoke applies the
        /// first int and returns a QuadIndexedNameCurry; TripleIndexedNameCurry,
        /// DoubleIndexedNameMapper and IndexedNameWrapper then take the remaining ints in turn.
        /// </summary>
        [Serializable]
        internal class FieldLayoutFormatter : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FieldLayoutFormatter(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>> clo1)
            {
                this.Inner = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> Invoke(int arg10)
            {
                var pr1res = Inner.Invoke(arg10);
                return new QuadIndexedNameCurry(pr1res);
            }
        }

        [Serializable]
        internal partial class FieldOffsetAssigner : OptimizedClosures.FSharpFunc<int, IRType, int>
        {
            /// <summary>
            /// Captured array of field sizes. Arrays are reference types, so the closure shares
            /// this array with whoever assigned it instead of holding a copy.
            /// </summary>
            public int[] fieldSizes;

            /// <summary>
            /// Captured array of alignment values, shared by reference in the same way as
            /// fieldSizes.
            /// </summary>
            public int[] nextFieldAlignments;

            /// <summary>
            /// Mutable cell holding the running offset. FSharpRef is a class, so a change made
            /// through it is seen by every holder of the same cell.
            /// </summary>
            public FSharpRef<int> currentOffset;
        }
    }
}
