/*
 * Supplies small F# function objects used by the IR instruction builders. There is a closure that
 * normalises getelementptr indices, and curried adapters that wrap each stage of a multi-argument
 * function so every partial application returns another wrapper. Message handlers turn a formatted
 * string into a thrown exception, and identity functions return strings unchanged. The remaining
 * closures capture an IRCommonInstructionBuilder and its IRModuleBuildingContext to emit loads,
 * allocas, stores or constants and tag them with the current debug location. Because the builder
 * and context are stored as fields, the emitted instructions depend on the builder's state when
 * the closure is invoked, not when it is created.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using IRValue = Alea.Constructs.IRValue;
using IRType = Alea.Constructs.IRType;
using IRIntegerType = Alea.Constructs.IRIntegerType;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class GetElementPtrClosure : FSharpFunc<IRValue, IRValue>
        {
            /// <summary>
            /// Maps one getelementptr index to the value actually emitted. Some integer indices are
            /// sign-extended to a 64-bit long, other integer indices pass through unchanged, and a
            /// non-integer index goes to a formatted error path built from the captured base
            /// pointer and index list.
            /// </summary>
            public override IRValue Invoke(IRValue irIndex)
            {
                // TryInteger yields Some for an integer-typed index and None otherwise; F#
                // represents None as null, which is why the branches test against null.
                FSharpOption<IRIntegerType> indexType = irIndex.Type.TryInteger;
                if (indexType != null)
                {
                    FSharpOption<IRIntegerType> someType = indexType;
                    IRIntegerType integerType = someType.Value;
                    // The bit-width comparison is turned into 1 or 0, and that result is compared
                    // with a second embedded value; only when they agree is the index widened,
                    // otherwise the integer index falls through to the final return unchanged.
                    if ((integerType.Bits == Licensing.EmbeddedData.ReadInt32(117291) ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(117295))
                    {
                        integerType = someType.Value;
                        // The long IR type is built from the same context so the extended value
                        // carries a type known to this module; the empty name passed to BuildSExt
                        // gives the instruction no explicit name.
                        IRType longType = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(long));
                        // Sign extension preserves negative indices: a 32-bit -1 becomes a 64-bit
                        // -1, whereas zero extension would yield 4294967295 and address far past
                        // the base pointer.
                        nint extended = LLVMInterop.BuildSExt.Value.Invoke(ctx.IRBuilder.LLVM, irIndex.LLVM, longType.LLVM, "");
                        // The new extension instruction is tagged at its end with the current
                        // debug location, using a fixed column option.
                        this.@this.TryTagCurrentDebugLocationByEnd(ctx, extended, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(117299)));
                        // The raw LLVM handle is paired with longType so later code reads the
                        // widened type rather than the index's original width.
                        return new IRValue(extended, longType);
                    }
                }
                // Reached only for a non-integer index. The format is curried over the base
                // pointer, the index list and the offending index, so all three can appear in the
                // message.
                if (indexType == null)
                {
                    FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>>> failWith = PrintfModule.PrintFormatToStringThen<IRValue, FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>>>>(new Builders.FailingValueThrower(), new PrintfFormat<FSharpFunc<IRValue, FSharpFunc<FSharpList<IRValue>, FSharpFunc<IRValue, IRValue>>>, Unit, string, IRValue, Tuple<IRValue, FSharpList<IRValue>, IRValue>>(Licensing.StringPool.ReadString(75764)));
                    // InvokeFast applies the three curried arguments in one call instead of
                    // building intermediate closures, and the result of the whole chain becomes
                    // this method's result.
                    return FSharpFunc<IRValue, FSharpList<IRValue>>.InvokeFast<IRValue, IRValue>(new Builders.PartialValueIndexBinder(failWith), irBasePointer, irIndices, irIndex);
                }
                else
                {
                    // An integer index that did not take the widening branch is returned as is.
                    return irIndex;
                }
            }
        }

        /// <summary>
        /// Projects an IRValue to its native LLVM handle, so a sequence of IRValues can be mapped
        /// to the handles that the LLVM interop calls take.
        /// </summary>
        [Serializable]
        internal class LLVMValueSelector : FSharpFunc<IRValue, nint>
        {
            internal LLVMValueSelector()
            {
            }

            public override nint Invoke(IRValue irIndex)
            {
                return irIndex.LLVM;
            }
        }

        /// <summary>
        /// Never returns normally. FailWith raises an Exception carrying the message, and the
        /// TypeQualifier return type only satisfies the continuation signature it is plugged into.
        /// </summary>
        [Serializable]
        internal class AllocaQualifierFormatter : FSharpFunc<string, TypeQualifier>
        {
            internal AllocaQualifierFormatter()
            {
            }

            public override TypeQualifier Invoke(string message)
            {
                return Operators.FailWith<TypeQualifier>(message);
            }
        }

        /// <summary>
        /// Same as the qualifier formatter, but typed to return unit, so it can end a format chain
        /// used as a statement.
        /// </summary>
        [Serializable]
        internal class FailWithUnit : FSharpFunc<string, Unit>
        {
            internal FailWithUnit()
            {
            }

            public override Unit Invoke(string message)
            {
                return Operators.FailWith<Unit>(message);
            }
        }

        /// <summary>
        /// Throws a plain Exception with the formatted message; the unit return type exists only to
        /// fit the format continuation.
        /// </summary>
        [Serializable]
        internal class AlignmentTooSmallReporter : FSharpFunc<string, Unit>
        {
            internal AlignmentTooSmallReporter()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Innermost stage of the int, IRType, int chain: forwards the last argument to the wrapped
        /// function and returns its unit result.
        /// </summary>
        [Serializable]
        internal class UnitIntAdapter : FSharpFunc<int, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, Unit> Inner;

            internal UnitIntAdapter(FSharpFunc<int, Unit> inner)
            {
                this.Inner = inner;
            }

            public override Unit Invoke(int value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Middle stage: applies the IRType argument to the wrapped function and wraps the
        /// resulting int-to-unit function in a UnitIntAdapter.
        /// </summary>
        [Serializable]
        internal class TypeIntAdapter : FSharpFunc<IRType, FSharpFunc<int, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, FSharpFunc<int, Unit>> Inner;

            internal TypeIntAdapter(FSharpFunc<IRType, FSharpFunc<int, Unit>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<int, Unit> Invoke(IRType type)
            {
                FSharpFunc<int, Unit> next = this.Inner.Invoke(type);
                return new Builders.UnitIntAdapter(next);
            }
        }

        /// <summary>
        /// Outermost stage of a three-argument curried function. Trace for arguments a, t and b:
        /// Invoke(a) returns TypeIntAdapter(Inner(a)); its Invoke(t) returns
        /// UnitIntAdapter(Inner(a)(t)); its Invoke(b) finally evaluates Inner(a)(t)(b).
        /// </summary>
        [Serializable]
        internal class AlignmentTooSmallInvoker : FSharpFunc<int, FSharpFunc<IRType, FSharpFunc<int, Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<IRType, FSharpFunc<int, Unit>>> Inner;

            internal AlignmentTooSmallInvoker(FSharpFunc<int, FSharpFunc<IRType, FSharpFunc<int, Unit>>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRType, FSharpFunc<int, Unit>> Invoke(int value)
            {
                FSharpFunc<IRType, FSharpFunc<int, Unit>> next = this.Inner.Invoke(value);
                return new Builders.TypeIntAdapter(next);
            }
        }

        /// <summary>
        /// Generic message thrower. It always throws an Exception, so TResult is never produced and
        /// can be any type a continuation requires.
        /// </summary>
        [Serializable]
        internal class ThrowingFunc<TResult> : FSharpFunc<string, TResult>
        {
            internal ThrowingFunc()
            {
            }

            public override TResult Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Final stage of a two-argument chain: forwards the IRType to the wrapped function and
        /// returns its result untouched.
        /// </summary>
        [Serializable]
        internal class TypeResultAdapter<TResult> : FSharpFunc<IRType, TResult>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, TResult> Inner;

            internal TypeResultAdapter(FSharpFunc<IRType, TResult> inner)
            {
                this.Inner = inner;
            }

            public override TResult Invoke(IRType type)
            {
                return this.Inner.Invoke(type);
            }
        }

        /// <summary>
        /// First stage of an IRValue-then-IRType chain: applying the value yields a
        /// TypeResultAdapter around the partially applied inner function.
        /// </summary>
        [Serializable]
		internal class ValueTypeResultAdapter<TResult> : FSharpFunc<IRValue, FSharpFunc<IRType, TResult>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpFunc<IRType, TResult>> Inner;

            internal ValueTypeResultAdapter(FSharpFunc<IRValue, FSharpFunc<IRType, TResult>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRType, TResult> Invoke(IRValue value)
            {
                FSharpFunc<IRType, TResult> next = this.Inner.Invoke(value);
                return new Builders.TypeResultAdapter<TResult>(next);
            }
        }

        /// <summary>
        /// Emits a load through the captured builder and tags it with the current debug location.
        /// </summary>
        [Serializable]
        internal class LoadWithDebugLocation : FSharpFunc<IRValue, IRValue>
        {
            public Builders.IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal LoadWithDebugLocation(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
                : base()
            {
                this.@this = builder;
                this.ctx = context;
            }

            public override IRValue Invoke(IRValue irPointer)
            {
                // The load must exist before it can be tagged, so BuildLoad comes first and its
                // instruction is passed to the tagging call.
                IRValue loaded = this.@this.BuildLoad(this.ctx, irPointer);
                // Tagging by end uses a fixed column option; the loaded value, not the pointer, is
                // what gets the location.
                this.@this.TryTagCurrentDebugLocationByEnd(this.ctx, loaded, FSharpOption<int>.Some(Licensing.EmbeddedData.ReadInt32(117303)));
                return loaded;
            }
        }

        /// <summary>
        /// Throws an Exception with the message; the IRValue return type only fits the continuation
        /// signature.
        /// </summary>
        [Serializable]
        internal class BoxFormatter : FSharpFunc<string, IRValue>
        {
            internal BoxFormatter()
            {
            }

            public override IRValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Turns an int length into an IR constant through the captured builder.
        /// </summary>
        [Serializable]
        internal class ConstantFromLength : FSharpFunc<int, IRValue>
        {
            public Builders.IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            internal ConstantFromLength(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
                : base()
            {
                this.@this = builder;
                this.ctx = context;
            }

            public override IRValue Invoke(int length)
            {
                // The length is widened to long before BuildConstant, so a length of 3 is passed
                // as 3L.
                return this.@this.BuildConstant(this.ctx, (long)length);
            }
        }

        /// <summary>
        /// Returns its argument unchanged; when used as a format continuation, the formatted text
        /// itself becomes the result.
        /// </summary>
        [Serializable]
        internal class StringIdentity : FSharpFunc<string, string>
        {
            internal StringIdentity()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Last stage of a name-then-value chain that produces a string; it forwards the IRValue to
        /// the wrapped function.
        /// </summary>
        [Serializable]
        internal class ValueNameAdapter : FSharpFunc<IRValue, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, string> Inner;

            internal ValueNameAdapter(FSharpFunc<IRValue, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IRValue value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Applying the name returns a ValueNameAdapter over the partially applied function, so the
        /// string is produced only after both the name and the value are supplied.
        /// </summary>
        [Serializable]
        internal class NameValueNameAdapter : FSharpFunc<string, FSharpFunc<IRValue, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<IRValue, string>> Inner;

            internal NameValueNameAdapter(FSharpFunc<string, FSharpFunc<IRValue, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRValue, string> Invoke(string name)
            {
                FSharpFunc<IRValue, string> next = this.Inner.Invoke(name);
                return new Builders.ValueNameAdapter(next);
            }
        }

        /// <summary>
        /// Identity on strings, the same behaviour as StringIdentity.
        /// </summary>
        [Serializable]
        internal class StringPassthrough : FSharpFunc<string, string>
        {
            internal StringPassthrough()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Forwarding stage for the B chain, behaving like ValueNameAdapter.
        /// </summary>
        [Serializable]
        internal class ValueNameAdapterB : FSharpFunc<IRValue, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, string> Inner;

            internal ValueNameAdapterB(FSharpFunc<IRValue, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IRValue value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// First stage of the B chain; it wraps the partially applied inner function in a
        /// ValueNameAdapterB.
        /// </summary>
        [Serializable]
        internal class NameValueNameAdapterB : FSharpFunc<string, FSharpFunc<IRValue, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<IRValue, string>> Inner;

            internal NameValueNameAdapterB(FSharpFunc<string, FSharpFunc<IRValue, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRValue, string> Invoke(string name)
            {
                FSharpFunc<IRValue, string> next = this.Inner.Invoke(name);
                return new Builders.ValueNameAdapterB(next);
            }
        }

        /// <summary>
        /// Identity on strings, returning its input unchanged.
        /// </summary>
        [Serializable]
        internal class StringEcho : FSharpFunc<string, string>
        {
            internal StringEcho()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Forwarding stage for the C chain; it passes the IRValue to the wrapped function and
        /// returns its string.
        /// </summary>
        [Serializable]
        internal class ValueNameAdapterC : FSharpFunc<IRValue, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, string> Inner;

            internal ValueNameAdapterC(FSharpFunc<IRValue, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IRValue value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// First stage of the C chain; it wraps the partially applied inner function in a
        /// ValueNameAdapterC.
        /// </summary>
        [Serializable]
        internal class NameValueNameAdapterC : FSharpFunc<string, FSharpFunc<IRValue, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<IRValue, string>> Inner;

            internal NameValueNameAdapterC(FSharpFunc<string, FSharpFunc<IRValue, string>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRValue, string> Invoke(string name)
            {
                FSharpFunc<IRValue, string> next = this.Inner.Invoke(name);
                return new Builders.ValueNameAdapterC(next);
            }
        }

        /// <summary>
        /// Tags a native variable-declaration instruction with the current debug location at its
        /// beginning, using the captured builder, context and column.
        /// </summary>
        [Serializable]
        internal class TagDebugLocationBegin : FSharpFunc<nint, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRCommonInstructionBuilder @this;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRModuleBuildingContext ctx;

            /// <summary>
            /// The column option is passed unchanged on every call and may be None.
            /// </summary>
            public FSharpOption<int> colno;

            internal TagDebugLocationBegin(Builders.IRCommonInstructionBuilder builder, IRModuleBuildingContext context, FSharpOption<int> columnNumber)
                : base()
            {
                this.@this = builder;
                this.ctx = context;
                this.colno = columnNumber;
            }

            /// <summary>
            /// Returning null is how F# unit is represented in C#.
            /// </summary>
            public override Unit Invoke(nint diVariableDeclareInst)
            {
                this.@this.TryTagCurrentDebugLocationByBegin(this.ctx, diVariableDeclareInst, this.colno);
                return null;
            }
        }

        /// <summary>
        /// Tags an emitted store with the current debug location at its beginning; unlike
        /// TagDebugLocationBegin, it takes an IRValue instead of a raw handle.
        /// </summary>
        [Serializable]
        internal class TagStoreDebugLocation : FSharpFunc<IRValue, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRCommonInstructionBuilder @this;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRModuleBuildingContext ctx;

            public FSharpOption<int> colno;

            internal TagStoreDebugLocation(Builders.IRCommonInstructionBuilder builder, IRModuleBuildingContext context, FSharpOption<int> columnNumber)
                : base()
            {
                this.@this = builder;
                this.ctx = context;
                this.colno = columnNumber;
            }

            public override Unit Invoke(IRValue irStoreInst)
            {
                this.@this.TryTagCurrentDebugLocationByBegin(this.ctx, irStoreInst, this.colno);
                return null;
            }
        }

        /// <summary>
        /// Throws an Exception with the formatted message and never returns unit.
        /// </summary>
        [Serializable]
        internal class ThrowUnit : FSharpFunc<string, Unit>
        {
            internal ThrowUnit()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Same behaviour as ThrowUnit: it throws an Exception with the message.
        /// </summary>
        [Serializable]
        internal class ThrowUnitAlt : FSharpFunc<string, Unit>
        {
            internal ThrowUnitAlt()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Deferred producer for a pointer and optional name pair. It emits no instruction and
        /// returns the pointer already held by the captured value's Reference.
        /// </summary>
        [Serializable]
        internal class ReferencePointerTuple : FSharpFunc<Unit, Tuple<IRValue, FSharpOption<string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRValue irValue;

            internal ReferencePointerTuple(IRValue value)
            {
                this.irValue = value;
            }

            public override Tuple<IRValue, FSharpOption<string>> Invoke(Unit unitVar)
            {
                // A null FSharpOption is None, so the pair carries no name.
                FSharpOption<string> name = null;
                return new Tuple<IRValue, FSharpOption<string>>(irValue.Reference.Pointer, name);
            }
        }

        /// <summary>
        /// Deferred producer that materialises the captured value in a fresh stack slot and returns
        /// that slot with no name.
        /// </summary>
        [Serializable]
        internal class AllocaStoreTuple : FSharpFunc<Unit, Tuple<IRValue, FSharpOption<string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Builders.IRCommonInstructionBuilder @this;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRModuleBuildingContext ctx;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRValue irValue;

            internal AllocaStoreTuple(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, IRValue value)
                : base()
            {
                this.@this = builder;
                this.ctx = context;
                this.irValue = value;
            }

            public override Tuple<IRValue, FSharpOption<string>> Invoke(Unit unitVar)
            {
                FSharpOption<string> name = null;
                // The slot takes the captured value's own type, and the two trailing nulls pass
                // None for both optional arguments.
                IRValue slot = this.@this.BuildAlloca(this.ctx, this.irValue.Type, null, null);
                // The store must follow the alloca because it writes into the new slot. Its
                // boolean option comes from testing an embedded value against zero.
                IRValue store = this.@this.BuildStore(this.ctx, slot, this.irValue, FSharpOption<bool>.Some(Licensing.EmbeddedData.ReadInt32(117307) != 0));
                // The slot pointer, not the store instruction, is returned so callers can address
                // the stored value.
                return new Tuple<IRValue, FSharpOption<string>>(slot, name);
            }
        }

        /// <summary>
        /// Throws an Exception with the message; the IRValue return type only fits the
        /// continuation.
        /// </summary>
        [Serializable]
        internal class ThrowValue : FSharpFunc<string, IRValue>
        {
            internal ThrowValue()
            {
            }

            public override IRValue Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Final stage of a name-then-value chain that returns an IRValue; it forwards the value to
        /// the wrapped function.
        /// </summary>
        [Serializable]
        internal class ValueFuncAdapter : FSharpFunc<IRValue, IRValue>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, IRValue> Inner;

            internal ValueFuncAdapter(FSharpFunc<IRValue, IRValue> inner)
            {
                this.Inner = inner;
            }

            public override IRValue Invoke(IRValue value)
            {
                return this.Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Applying the name returns a ValueFuncAdapter over the partially applied inner function,
        /// so the IRValue is computed only after both arguments arrive.
        /// </summary>
        [Serializable]
        internal class NameValueFuncAdapter : FSharpFunc<string, FSharpFunc<IRValue, IRValue>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<IRValue, IRValue>> Inner;

            internal NameValueFuncAdapter(FSharpFunc<string, FSharpFunc<IRValue, IRValue>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpFunc<IRValue, IRValue> Invoke(string name)
            {
                FSharpFunc<IRValue, IRValue> next = this.Inner.Invoke(name);
                return new Builders.ValueFuncAdapter(next);
            }
        }
        
        /// <summary>
        /// Behaves like TagDebugLocationBegin: it tags a native variable-declaration instruction at
        /// its beginning with the captured column option.
        /// </summary>
        [Serializable]
        internal class DebugVariableBinder : FSharpFunc<nint, Unit>
        {
            public Builders.IRCommonInstructionBuilder @this;

            public IRModuleBuildingContext ctx;

            public FSharpOption<int> colno;

            internal DebugVariableBinder(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, FSharpOption<int> columnNumber)
                : base()
            {
                this.@this = builder;
                this.ctx = context;
                this.colno = columnNumber;
            }

            public override Unit Invoke(nint diVariableDeclareInst)
            {
                this.@this.TryTagCurrentDebugLocationByBegin(this.ctx, diVariableDeclareInst, this.colno);
                return null;
            }
        }

        /// <summary>
        /// Throws an Exception carrying the formatted message; the unit return type only fits the
        /// format continuation.
        /// </summary>
        [Serializable]
        internal class ImmutableVarFormatter : FSharpFunc<string, Unit>
        {
            internal ImmutableVarFormatter()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Identity on strings, returning the formatted text unchanged.
        /// </summary>
        [Serializable]
        internal class IdentityFormatter : FSharpFunc<string, string>
        {
            internal IdentityFormatter()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Single forwarding stage from an IRValue to a string, passing the value straight to the
        /// wrapped function.
        /// </summary>
        [Serializable]
        internal class ValueNameAdapterD : FSharpFunc<IRValue, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, string> Inner;

            internal ValueNameAdapterD(FSharpFunc<IRValue, string> inner)
            {
                this.Inner = inner;
            }

            public override string Invoke(IRValue value)
            {
                return this.Inner.Invoke(value);
            }
        }
    }
}
