/*
 * Lowers calls to methods tagged with an atomic-operation attribute into IR values, and supplies
 * the small F# function objects that code relies on. Build picks a path from the tagged operation
 * name and the argument shape. Two names with a static two-argument call go straight to
 * BuildAtomicFunctionCall. A third name with a floating-point operand is done as an integer
 * read-modify-write between bit casts. Everything else falls through to TryBuildAtomicOperation.
 * The remaining classes hold no shared state beyond their constructor-set fields: they raise an
 * exception on a message, return a string unchanged, or forward curried calls to an inner function
 * one argument at a time.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Alea.Constructs;

namespace Alea
{
    public static partial class Intrinsic
    {
        internal partial class FailWithStringFuncOne<T> : FSharpFunc<string, T>
        {
            /// <summary>
            /// Hands the message to F#'s Operators.FailWith, which raises an exception carrying it,
            /// so Invoke never returns a value. T only lets this closure fit wherever a function
            /// from string to some result type is expected.
            /// </summary>
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Same raising behaviour as the class above, but serializable. Its parameterless internal
        /// constructor means an instance carries no state, so any two instances act alike.
        /// </summary>
        [Serializable]
        internal class FailWithStringFuncTwo<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncTwo()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncThree<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncThree()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Raising closure with its result type fixed to int, for places that need a string-to-int
        /// function rather than a generic one.
        /// </summary>
        [Serializable]
        internal class FailWithStringIntFuncOne : FSharpFunc<string, int>
        {
            internal FailWithStringIntFuncOne()
            {
            }

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncFour<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncFour()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringIntFuncTwo : FSharpFunc<string, int>
        {
            internal FailWithStringIntFuncTwo()
            {
            }

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncFive<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncFive()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringIntFuncThree : FSharpFunc<string, int>
        {
            internal FailWithStringIntFuncThree()
            {
            }

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncSix<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncSix()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringIntFuncFour : FSharpFunc<string, int>
        {
            internal FailWithStringIntFuncFour()
            {
            }

            public override int Invoke(string message)
            {
                return Operators.FailWith<int>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncSeven<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncSeven()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        /// <summary>
        /// Attribute whose single string names an atomic operation. Through ICustomCallBuilder it
        /// turns a call to the tagged method into IR instead of an ordinary call. The string is
        /// compared with names from Licensing.StringPool using string.Equals, which is ordinal and
        /// case-sensitive, so only an exact match reaches a special branch.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal class AtomicOperationAttribute : Attribute, Builders.ICustomCallBuilder
        {
            /// <summary>
            /// Set once by the constructor and only read in Build. There it selects the branch and
            /// is passed on unchanged to TryBuildAtomicOperation.
            /// </summary>
            internal string operation;

            public AtomicOperationAttribute(string operation)
            {
                this.operation = operation;
            }

            /// <summary>
            /// Receives the context, the receiver as an F# option, the reflected method and the IR
            /// arguments as an F# list. Its two direct paths return their IR value wrapped in Some.
            /// Every other case returns whatever TryBuildAtomicOperation produces.
            /// </summary>
            FSharpOption<IRValue> Builders.ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> instance, MethodInfo method, FSharpList<IRValue> args)
            {
                var op = this.operation;
                // True only for a call with no receiver (a None FSharpOption is null) and exactly
                // two arguments. Each TailOrNull steps past one element, and the empty list's
                // TailOrNull is null. For [p; v] the three tests see non-null, non-null, null, so
                // the result is true. [p] fails the second test. [p; v; x] fails the third,
                // because its last tail is the empty list rather than null.
                bool isStaticPair = instance == null
                    && args.TailOrNull != null
                    && args.TailOrNull.TailOrNull != null
                    && args.TailOrNull.TailOrNull.TailOrNull == null;

                // For either of the first two names, a static two-argument call is built by
                // BuildAtomicFunctionCall from the first and second arguments. Any other shape,
                // such as an instance call or a different argument count, is handed to the general
                // builder.
                if (string.Equals(op, Licensing.StringPool.GetMessage(65747)) || string.Equals(op, Licensing.StringPool.GetMessage(65825)))
                {
                    if (isStaticPair)
                    {
                        return FSharpOption<IRValue>.Some(
                            BuildAtomicFunctionCall(this, ctx, args.HeadOrDefault, args.TailOrNull.HeadOrDefault));
                    }
                    return TryBuildAtomicOperation(this, args, instance, ctx, op, null);
                }

                // Taken only for the third name, a static pair, and a second argument whose IR
                // type reports floating point (TryFloatingPoint gives a non-null option). The &&
                // order matters: the second argument is read only after isStaticPair has confirmed
                // two elements. For a one-element list, HeadOrDefault of the empty tail would be
                // null and .Type would throw.
                if (string.Equals(op, Licensing.StringPool.GetMessage(65651)) && isStaticPair
                    && args.TailOrNull.HeadOrDefault.Type.TryFloatingPoint != null)
                {
                    var value = args.TailOrNull.HeadOrDefault;
                    var pointer = args.HeadOrDefault;
                    // The operand's size selects an integer type from two embedded constants: a
                    // match with the first gives int, a match with the second gives long. Any
                    // other size is passed with the operand to FailUnsupportedOperation, so this
                    // branch has no integer type of its own to offer for it.
                    int size = value.Type.SizeInfo.size;
                    IRType integerType =
                        size == Licensing.EmbeddedData.GetInt(114275) ? Builders.IRTypeBuilder.Instance.Build(ctx, typeof(int))
                      : size == Licensing.EmbeddedData.GetInt(114279) ? Builders.IRTypeBuilder.Instance.Build(ctx, typeof(long))
                      : FailUnsupportedOperation<IRType>(this, value);
                    // Both the pointer and the value are reinterpreted as the chosen integer type,
                    // so BuildAtomicRMW works on integers. This is a bit cast, not a numeric
                    // conversion, so the floating operand's bits reach the operation as they are.
                    var integerPointer = Builders.IRCommonInstructionBuilder.Instance.BuildPointerBitCast(ctx, pointer, integerType);
                    var integerValue = Builders.IRCommonInstructionBuilder.Instance.BuildBitCast(ctx, value, integerType);
                    var result = BuildAtomicRMW(this, ctx, integerPointer, integerValue);
                    // The integer result of the read-modify-write is bit cast back to the
                    // operand's own type, so the caller gets a value of the floating type it
                    // passed in.
                    return FSharpOption<IRValue>.Some(
                        Builders.IRCommonInstructionBuilder.Instance.BuildBitCast(ctx, result, value.Type));
                }

                // Every remaining case lands here with the same arguments and a null final
                // argument. That includes the third name with a non-floating operand, calls with a
                // receiver, and argument counts other than two.
                return TryBuildAtomicOperation(this, args, instance, ctx, op, null);
            }
        }

        /// <summary>
        /// Throws a plain System.Exception with the given message instead of going through
        /// Operators.FailWith. The generic T lets it stand in for any function that takes a string.
        /// </summary>
        [Serializable]
        internal class OperationErrorReporter<T> : FSharpFunc<string, T>
        {
            internal OperationErrorReporter()
            {
            }

            public override T Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Pure forwarding wrapper over a function taking an IRType. Inner is hidden from the
        /// debugger's variable view, and Invoke adds nothing beyond the delegation.
        /// </summary>
        [Serializable]
        internal class BoundIRTypeFunc<T> : FSharpFunc<IRType, T>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRType, T> Inner;

            internal BoundIRTypeFunc(FSharpFunc<IRType, T> inner)
            {
                Inner = inner;
            }

            public override T Invoke(IRType type)
            {
                return Inner.Invoke(type);
            }
        }

        [Serializable]
        internal class BindIRTypeFunc<T> : FSharpFunc<string, FSharpFunc<IRType, T>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<IRType, T>> Inner;

            internal BindIRTypeFunc(FSharpFunc<string, FSharpFunc<IRType, T>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies Inner to the format string and wraps the returned function in
            /// BoundIRTypeFunc. So f.Invoke(format).Invoke(type) reaches Inner with the same
            /// arguments in the same order.
            /// </summary>
            public override FSharpFunc<IRType, T> Invoke(string format)
            {
                FSharpFunc<IRType, T> next = Inner.Invoke(format);
                return new BoundIRTypeFunc<T>(next);
            }
        }

        /// <summary>
        /// Behaves like OperationErrorReporter: it throws System.Exception with the message and
        /// never returns.
        /// </summary>
        [Serializable]
        internal class AddressSpaceErrorReporter<T> : FSharpFunc<string, T>
        {
            internal AddressSpaceErrorReporter()
            {
            }

            public override T Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Forwarding wrapper over a function taking an AddressSpace. It mirrors BoundIRTypeFunc
        /// with a different argument type.
        /// </summary>
        [Serializable]
        internal class BoundAddressSpaceFunc<T> : FSharpFunc<AddressSpace, T>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<AddressSpace, T> Inner;

            internal BoundAddressSpaceFunc(FSharpFunc<AddressSpace, T> inner)
            {
                Inner = inner;
            }

            public override T Invoke(AddressSpace addressSpace)
            {
                return Inner.Invoke(addressSpace);
            }
        }

        [Serializable]
        internal class AddressSpaceErrorFormatter<T> : FSharpFunc<string, FSharpFunc<AddressSpace, T>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<AddressSpace, T>> Inner;

            internal AddressSpaceErrorFormatter(FSharpFunc<string, FSharpFunc<AddressSpace, T>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies Inner to the format, then wraps the partial result in BoundAddressSpaceFunc,
            /// so the second argument, an AddressSpace, is passed straight through to Inner's
            /// result.
            /// </summary>
            public override FSharpFunc<AddressSpace, T> Invoke(string format)
            {
                FSharpFunc<AddressSpace, T> next = Inner.Invoke(format);
                return new BoundAddressSpaceFunc<T>(next);
            }
        }

        [Serializable]
        internal class FloatAtomicSuffixFormatter : FSharpFunc<string, string>
        {
            internal FloatAtomicSuffixFormatter()
            {
            }

            /// <summary>
            /// Identity on strings: returns its input unchanged, including null.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Last link of a three-int chain: it passes the final int to Inner and returns Inner's
        /// string as is.
        /// </summary>
        [Serializable]
        internal class IntToStringFuncOne : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;

            internal IntToStringFuncOne(FSharpFunc<int, string> inner)
            {
                Inner = inner;
            }

            public override string Invoke(int value)
            {
                return Inner.Invoke(value);
            }
        }

        [Serializable]
        internal class IntToStringPartialOne : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;

            internal IntToStringPartialOne(FSharpFunc<int, FSharpFunc<int, string>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies Inner to the second int and wraps the result in IntToStringFuncOne, which
            /// will receive the third.
            /// </summary>
            public override FSharpFunc<int, string> Invoke(int value)
            {
                FSharpFunc<int, string> next = Inner.Invoke(value);
                return new IntToStringFuncOne(next);
            }
        }

        [Serializable]
        internal class FloatAtomicNameBuilder : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> Inner;

            internal FloatAtomicNameBuilder(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Entry of a curried three-int-to-string function. Each Invoke applies Inner to one
            /// int and wraps the partial result in the next class down. For example,
            /// Invoke(1).Invoke(2).Invoke(3) goes through IntToStringPartialOne and then
            /// IntToStringFuncOne and yields Inner.Invoke(1).Invoke(2).Invoke(3).
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int value)
            {
                FSharpFunc<int, FSharpFunc<int, string>> next = Inner.Invoke(value);
                return new IntToStringPartialOne(next);
            }
        }

        [Serializable]
        internal class IdentityStringFuncTwo : FSharpFunc<string, string>
        {
            internal IdentityStringFuncTwo()
            {
            }

            /// <summary>
            /// Another identity closure on strings, separate from FloatAtomicSuffixFormatter but
            /// with the same behaviour.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class IntToStringFuncTwo : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;

            internal IntToStringFuncTwo(FSharpFunc<int, string> inner)
            {
                Inner = inner;
            }

            public override string Invoke(int value)
            {
                return Inner.Invoke(value);
            }
        }

        [Serializable]
        internal class IntToStringPartialThree : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;

            internal IntToStringPartialThree(FSharpFunc<int, FSharpFunc<int, string>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<int, string> Invoke(int value)
            {
                FSharpFunc<int, string> next = Inner.Invoke(value);
                return new IntToStringFuncTwo(next);
            }
        }

        [Serializable]
        internal class IntToStringPartialFour : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> Inner;

            internal IntToStringPartialFour(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Same three-step forwarding as FloatAtomicNameBuilder, with IntToStringPartialThree
            /// and then IntToStringFuncTwo as the intermediate wrappers. The ints reach Inner in
            /// call order.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int value)
            {
                FSharpFunc<int, FSharpFunc<int, string>> next = Inner.Invoke(value);
                return new IntToStringPartialThree(next);
            }
        }

        [Serializable]
        internal class IdentityStringFuncThree : FSharpFunc<string, string>
        {
            internal IdentityStringFuncThree()
            {
            }

            /// <summary>
            /// Identity on strings; the returned reference is the input itself.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class IntToStringFuncThree : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;

            internal IntToStringFuncThree(FSharpFunc<int, string> inner)
            {
                Inner = inner;
            }

            public override string Invoke(int value)
            {
                return Inner.Invoke(value);
            }
        }

        [Serializable]
        internal class IntToStringPartialFive : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;

            internal IntToStringPartialFive(FSharpFunc<int, FSharpFunc<int, string>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<int, string> Invoke(int value)
            {
                FSharpFunc<int, string> next = Inner.Invoke(value);
                return new IntToStringFuncThree(next);
            }
        }

        [Serializable]
        internal class IntToStringPartialSix : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> Inner;

            internal IntToStringPartialSix(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Third copy of the three-int forwarding chain, stepping through
            /// IntToStringPartialFive and then IntToStringFuncThree before the final string is
            /// returned from Inner.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int value)
            {
                FSharpFunc<int, FSharpFunc<int, string>> next = Inner.Invoke(value);
                return new IntToStringPartialFive(next);
            }
        }

        [Serializable]
        internal class IdentityStringFuncFour : FSharpFunc<string, string>
        {
            internal IdentityStringFuncFour()
            {
            }

            /// <summary>
            /// Identity on strings, like the other identity closures in this class.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class IdentityStringFuncFive : FSharpFunc<string, string>
        {
            internal IdentityStringFuncFive()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class IdentityStringFuncSix : FSharpFunc<string, string>
        {
            internal IdentityStringFuncSix()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class IdentityStringFuncSeven : FSharpFunc<string, string>
        {
            internal IdentityStringFuncSeven()
            {
            }

            /// <summary>
            /// Last of the string identity closures; it adds no formatting of its own.
            /// </summary>
            public override string Invoke(string x)
            {
                return x;
            }
        }

        [Serializable]
        internal class FailWithStringFuncEight<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncEight()
            {
            }

            /// <summary>
            /// Raising closure again: the message becomes the text of the exception that
            /// Operators.FailWith raises.
            /// </summary>
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncNine<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncNine()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncTen<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncTen()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncEleven<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncEleven()
            {
            }

            public override T Invoke(string message)
            {
                // Same raising behaviour. These classes differ only in type identity, so code that
                // picks one by type gets identical runtime behaviour from any of them.
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncTwelve<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncTwelve()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncThirteen<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncThirteen()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncFourteen<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncFourteen()
            {
            }

            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }

        [Serializable]
        internal class FailWithStringFuncFifteen<T> : FSharpFunc<string, T>
        {
            internal FailWithStringFuncFifteen()
            {
            }

            /// <summary>
            /// Final raising closure. Like the others, it stores no state and depends only on the
            /// message it is given.
            /// </summary>
            public override T Invoke(string message)
            {
                return Operators.FailWith<T>(message);
            }
        }
    }
}
