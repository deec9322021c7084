/*
 * Supplies small F# function objects for the Constructs code. Printf-style formatters render IR
 * values through format strings read from the resource string table. Curried two-argument
 * formatters are split into an outer step and a forwarding inner step: the outer object applies
 * its captured function to the first argument and wraps the partial result, and the wrapper passes
 * the second argument through unchanged. A family of typed functions turns a message into a thrown
 * exception, so a failure can stand where a value of a particular type is expected. The rest
 * checks struct field layouts, appends alignment errors to a caller-owned list, and pads and
 * assembles table columns with an optional title cell.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Operators = Microsoft.FSharp.Core.Operators;
using Unit = Microsoft.FSharp.Core.Unit;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        internal partial class IRFunctionParamSlotFormatter : FSharpFunc<IRFunctionParamSlot, string>
        {
            /// <summary>
            /// Turns one parameter slot into text, as sprintf would with a format of one argument.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(IRFunctionParamSlot slot)
            {
                // The format text is read from the resource string table under a numeric key. Its
                // PrintfFormat type, whose first argument is FSharpFunc<IRFunctionParamSlot,
                // string>, requires that text to consume exactly one slot and nothing else.
                // PrintFormatToStringThen yields that function, which is applied to the slot at
                // once. The lookup repeats on every call, and nothing is stored on the instance.
                return
                    PrintfModule.PrintFormatToStringThen(
                        new PrintfFormat<FSharpFunc<IRFunctionParamSlot, string>, Unit, string, string, IRFunctionParamSlot>(
                            Resources2.StringTable.GetString2(271330)))
                        .Invoke(slot);
            }
        }

        /// <summary>
        /// Inner half of a curried two-string formatter. It holds the partial function that
        /// FunctionTypeFormatter gets from the first string and applies it to the second.
        /// </summary>
        [Serializable]
        internal class StringFuncForwarder : FSharpFunc<string, string>
        {
            /// <summary>
            /// The already partially applied function. Invoke dereferences it with no null check.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc<string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncForwarder(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg20)
            {
                // The result is whatever the wrapped function returns, since no text is added or
                // changed here.
                return this.Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Outer half of a curried two-string formatter. Applying it to the first string gives a
        /// StringFuncForwarder that waits for the second string, so the full result needs both
        /// applications in that order.
        /// </summary>
        [Serializable]
        internal class FunctionTypeFormatter : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <string, FSharpFunc<string, string>> Outer;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FunctionTypeFormatter(FSharpFunc<string, FSharpFunc<string, string>> outer)
            {
                this.Outer = outer;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                // Applying Outer fixes the first argument. For an Outer built from a two-argument
                // format, arg10 fills the first slot, and the returned function still expects the
                // second string.
                FSharpFunc<string, string> inner = this.Outer.Invoke(arg10);
                // The wrapper adds no behaviour, so the returned function formats exactly as inner
                // would.
                return new Constructs.StringFuncForwarder(inner);
            }
        }

        /// <summary>
        /// Inner half of a curried IRType formatter. It receives the partial function that
        /// IRTypeStringFuncCurriedForwarder builds from the first IRType.
        /// </summary>
        [Serializable]
        internal class IRTypeStringFuncForwarder : FSharpFunc<IRType, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <IRType, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IRTypeStringFuncForwarder(FSharpFunc<IRType, string> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(IRType arg20)
            {
                // Forwards the second IRType unchanged and returns the wrapped function's text.
                return this.Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Follows the same two-step application as FunctionTypeFormatter, but over two IRType
        /// arguments. The first IRType fixes Outer, and the second reaches the forwarder.
        /// </summary>
        [Serializable]
        internal class IRTypeStringFuncCurriedForwarder : FSharpFunc<IRType, FSharpFunc<IRType, string>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <IRType, FSharpFunc<IRType, string>> Outer;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IRTypeStringFuncCurriedForwarder(FSharpFunc<IRType, FSharpFunc<IRType, string>> outer)
            {
                this.Outer = outer;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<IRType, string> Invoke(IRType arg10)
            {
                // Outer runs once per first argument. Each call builds a fresh forwarder, so
                // partial applications for different first types do not share state.
                FSharpFunc<IRType, string> inner = this.Outer.Invoke(arg10);
                return new Constructs.IRTypeStringFuncForwarder(inner);
            }
        }

        /// <summary>
        /// Failure function typed to return nint, so a branch that must yield a native-int value
        /// can raise instead. Invoke never returns normally.
        /// </summary>
        [Serializable]
        internal class IntPtrThrower : FSharpFunc<string, nint>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntPtrThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override nint Invoke(string message)
            {
                // The message becomes the Exception message unchanged. A null message gives an
                // Exception carrying the runtime's default message.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Same raise-only pattern as IntPtrThrower, typed to IRTypeSizeInfo so it fits where size
        /// information is expected.
        /// </summary>
        [Serializable]
        internal class MissingSizeInfoFormatter : FSharpFunc<string, IRTypeSizeInfo>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MissingSizeInfoFormatter()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRTypeSizeInfo Invoke(string message)
            {
                // Always throws, so callers receive no IRTypeSizeInfo from this path.
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to F# unit, for failure branches in code that returns nothing.
        /// </summary>
        [Serializable]
        internal class UnitThrower : FSharpFunc<string, Unit>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal UnitThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                // Operators.FailWith raises a System.Exception with the message, matching the
                // other raise-only functions here. The assignment and the return below it are
                // never reached.
                Unit result = Operators.FailWith<Unit>(message);
                return result;
            }
        }

        /// <summary>
        /// Raise-only function typed to IRRefTypeHint. Invoke throws before any hint value could be
        /// produced.
        /// </summary>
        [Serializable]
        internal class MissingRefTypeHintFormatter : FSharpFunc<string, IRRefTypeHint>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MissingRefTypeHintFormatter()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRRefTypeHint Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRVoidType.
        /// </summary>
        [Serializable]
        internal class MissingVoidFormatter : FSharpFunc<string, IRVoidType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MissingVoidFormatter()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRVoidType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRBoolType.
        /// </summary>
        [Serializable]
        internal class BoolTypeThrower : FSharpFunc<string, IRBoolType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BoolTypeThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRBoolType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRIntegerType.
        /// </summary>
        [Serializable]
        internal class IntegerTypeThrower : FSharpFunc<string, IRIntegerType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntegerTypeThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRIntegerType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRFloatingPointType.
        /// </summary>
        [Serializable]
        internal class FloatingPointTypeThrower : FSharpFunc<string, IRFloatingPointType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FloatingPointTypeThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRFloatingPointType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRArrayType.
        /// </summary>
        [Serializable]
        internal class ArrayTypeThrower : FSharpFunc<string, IRArrayType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ArrayTypeThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRArrayType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRArray2DType.
        /// </summary>
        [Serializable]
        internal class Array2DTypeThrower : FSharpFunc<string, IRArray2DType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal Array2DTypeThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRArray2DType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRStructType. The thrown message is exactly the string
        /// passed in.
        /// </summary>
        [Serializable]
        internal class MissingStructFormatter : FSharpFunc<string, IRStructType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MissingStructFormatter()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRStructType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRUnionType.
        /// </summary>
        [Serializable]
        internal class MissingUnionFormatter : FSharpFunc<string, IRUnionType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MissingUnionFormatter()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRUnionType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRPointerType.
        /// </summary>
        [Serializable]
        internal class MissingPointerFormatter : FSharpFunc<string, IRPointerType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal MissingPointerFormatter()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRPointerType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRFunctionType.
        /// </summary>
        [Serializable]
        internal class FunctionTypeThrower : FSharpFunc<string, IRFunctionType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FunctionTypeThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRFunctionType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRLambdaType.
        /// </summary>
        [Serializable]
        internal class LambdaTypeThrower : FSharpFunc<string, IRLambdaType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LambdaTypeThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRLambdaType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Raise-only function typed to IRCLRObjectType. Like every other thrower in this group, it
        /// raises a plain System.Exception, so a handler cannot tell from the exception type which
        /// expected type was missing; only the message differs.
        /// </summary>
        [Serializable]
        internal class ClrObjectTypeThrower : FSharpFunc<string, IRCLRObjectType>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ClrObjectTypeThrower()
            {
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override IRCLRObjectType Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Predicate over struct field layouts. It returns true when padding is negative or smaller
        /// than naturalPadding.
        /// </summary>
        [Serializable]
        internal class FieldLayoutPredicate : FSharpFunc<IRStructFieldLayout, bool>
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FieldLayoutPredicate()
            {
            }

            /// <summary>
            /// The class holds no fields, so the answer depends only on the layout passed in, and
            /// one instance can serve any number of checks.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override bool Invoke(IRStructFieldLayout layout)
            {
                // A negative padding flags the field at once, without reading naturalPadding.
                if (layout.padding < 0)
                {
                    return true;
                }
                else
                {
                    // Reached only when padding is zero or more, so false means padding is at
                    // least naturalPadding.
                    int value = layout.padding;
                    int y = layout.naturalPadding;
                    // Flags the field when padding falls short of naturalPadding; padding equal to naturalPadding passes. With
                    // padding 6 and naturalPadding 4, 6 - 4 = 2 is not below zero, so false; with padding 2
                    // and naturalPadding 4, 2 - 4 = -2, so true.
                    return value - y < 0;
                }
            }
        }

        /// <summary>
        /// Inner half of a curried formatter whose second argument is an int. It applies the
        /// partial function to that int.
        /// </summary>
        [Serializable]
        internal class IntToStringFuncForwarder : FSharpFunc<int, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <int, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntToStringFuncForwarder(FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(int arg20)
            {
                // Forwards the int as is. Nothing here bounds or converts its value.
                return this.Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Applies a string first and an int second. The string fixes Outer, and the returned
        /// IntToStringFuncForwarder takes the int.
        /// </summary>
        [Serializable]
        internal class IntToStringFuncCurriedForwarder : FSharpFunc<string, FSharpFunc<int, string>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <string, FSharpFunc<int, string>> Outer;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntToStringFuncCurriedForwarder(FSharpFunc<string, FSharpFunc<int, string>> outer)
            {
                this.Outer = outer;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(string arg10)
            {
                // For an Outer built from a format taking a string then an int, arg10 fills the
                // string slot, and the partial function still waits for the int.
                FSharpFunc<int, string> inner = this.Outer.Invoke(arg10);
                return new Constructs.IntToStringFuncForwarder(inner);
            }
        }

        /// <summary>
        /// Has the same shape as IntToStringFuncForwarder: a pass-through from an int to the
        /// wrapped partial function.
        /// </summary>
        [Serializable]
        internal class IntStringFuncForwarder : FSharpFunc<int, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <int, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntStringFuncForwarder(FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(int arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Has the same two-step application as IntToStringFuncCurriedForwarder, but wraps its
        /// result in IntStringFuncForwarder.
        /// </summary>
        [Serializable]
        internal class IntStringFuncCurriedForwarder : FSharpFunc<string, FSharpFunc<int, string>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <string, FSharpFunc<int, string>> Outer;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal IntStringFuncCurriedForwarder(FSharpFunc<string, FSharpFunc<int, string>> outer)
            {
                this.Outer = outer;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(string arg10)
            {
                // The result of Outer is not cached, so each first string triggers a new
                // application and a new wrapper.
                FSharpFunc<int, string> inner = this.Outer.Invoke(arg10);
                return new Constructs.IntStringFuncForwarder(inner);
            }
        }

        [Serializable]
        internal partial class FieldLayoutReporter : OptimizedClosures.FSharpFunc<int, IRStructFieldLayout, Unit>
        {
            /// <summary>
            /// The struct whose layouts are being checked. Only its fieldNames are read, indexed by
            /// the same i passed to Invoke, so i must be a valid position in that collection.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public IRStructType
                @this;

            /// <summary>
            /// Caller-owned list that Invoke appends to. Nothing here clears it, so errors from
            /// earlier calls remain and reporters sharing the list add to the same collection.
            /// </summary>
            public List<string> errors;

            /// <summary>
            /// Both references are stored as given, so the caller sees appended messages in its own
            /// list after the reporter has run.
            /// </summary>
            internal FieldLayoutReporter(IRStructType @this, List<string> errors)
            {
                this.@this = @this;
                this.errors = errors;
            }

            /// <summary>
            /// Reports field i when its offset is not a multiple of its alignment.
            /// </summary>
            public override Unit Invoke(int i, IRStructFieldLayout layout)
            {
                // An offset counts as aligned only when it leaves no remainder. For example,
                // byteOffset 6 with alignmentValue 4 gives 6 % 4 = 2 and is reported, while offset
                // 8 gives 0 and adds nothing.
                if (layout.byteOffset % layout.alignmentValue != 0)
                {
                    // Each message names the index, the field name, the offset and the alignment.
                    // Two misaligned fields therefore produce two separate entries in list order.
                    errors.Add(string.Format("Field {0} ({1}) at offset {2} is not aligned to {3}.", i, this.@this.fieldNames[i], layout.byteOffset, layout.alignmentValue));
                }
                // F# represents unit as null, so null is the unit result the two-argument closure
                // must return.
                return null;
            }
        }

        /// <summary>
        /// Inner half of LeftPadFormat. It receives the format with its first string already
        /// supplied and applies it to the second.
        /// </summary>
        [Serializable]
        internal class LeftPadFormatRest : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LeftPadFormatRest(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg20)
            {
                return this.Inner.Invoke(arg20);
            }
        }

        /// <summary>
        /// Outer half of the padding format used by LeftPadFunc. Its first argument is the padding
        /// and its second is the text being padded.
        /// </summary>
        [Serializable]
        internal class LeftPadFormat : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <string, FSharpFunc<string, string>> Outer;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LeftPadFormat(FSharpFunc<string, FSharpFunc<string, string>> outer)
            {
                this.Outer = outer;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(string arg10)
            {
                // Applying Outer fixes the padding. The wrapper then supplies the text, so the
                // padding is written before the text.
                FSharpFunc<string, string> inner = this.Outer.Invoke(arg10);
                return new Constructs.LeftPadFormatRest(inner);
            }
        }

        /// <summary>
        /// Pads a string on the left to a fixed width held in length, for aligned columns in layout
        /// reports.
        /// </summary>
        /// <summary>
        /// Pads a cell on the right to the column width.
        /// </summary>
        [Serializable]
        internal class LengthPadder : FSharpFunc<string, string>
        {
            /// <summary>
            /// Target width of the cell, in characters.
            /// </summary>
            public int length;

            internal LengthPadder(int length)
            {
                this.length = length;
            }

            public override string Invoke(string str)
            {
                // PadRight appends spaces until the width is reached, so length 6 and "ab" give
                // "ab" followed by four spaces. A string already at or beyond length comes back
                // unchanged, and a negative length throws ArgumentOutOfRangeException.
                return str.PadRight(this.length);
            }
        }

        /// <summary>
        /// A column: the title, when there is one, then one cell per item.
        /// </summary>
        [Serializable]
        internal class TitledFormatter<T> : FSharpFunc<FSharpFunc<T, string>, FSharpFunc<IEnumerable<T>, string[]>>
        {
            /// <summary>
            /// In the F# option representation, None is null, so the null test in the builder is
            /// the Some test.
            /// </summary>
            public FSharpOption<string> title;

            internal TitledFormatter(FSharpOption<string> title)
            {
                this.title = title;
            }

            /// <summary>
            /// Takes the per-item formatter first and returns the column builder. The same title
            /// can therefore be paired with different item formatters.
            /// </summary>
            public override FSharpFunc<IEnumerable<T>, string[]> Invoke(FSharpFunc<T, string> format)
            {
                // Copied into a local so the lambda captures the option value rather than this
                // instance.
                var title = this.title;
                // With title Some "Name" and items a and b, the array is "Name", format(a),
                // format(b), three cells in all. With None, only the two item cells appear.
                return FSharpFunc<IEnumerable<T>, string[]>.FromConverter(items =>
                {
                    var cells = new List<string>();
                    if (title != null) cells.Add(title.Value);
                    // Items are enumerated once per call, in order. An empty sequence gives a
                    // one-cell array with a title and an empty array without one.
                    foreach (var item in items) cells.Add(format.Invoke(item));
                    return cells.ToArray();
                });
            }
        }

        /// <summary>
        /// Adds nothing to TitledFormatter. It passes the title to the base constructor, so both
        /// build identical arrays.
        /// </summary>
        [Serializable]
        internal class TitledHeaderTableClosure<T> : TitledFormatter<T>
        {
            internal TitledHeaderTableClosure(FSharpOption<string> title) : base(title)
            {
            }
        }

        /// <summary>
        /// Left-pads a string by writing copies of a unit string from the string table in front of
        /// it, through a two-argument format.
        /// </summary>
        [Serializable]
        internal class LeftPadFunc : FSharpFunc<string, string>
        {
            /// <summary>
            /// Target width, counted in copies of the unit plus the characters of str. The result
            /// is exactly length characters wide only when the unit is one character long.
            /// </summary>
            public int length;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal LeftPadFunc(int length)
            {
                this.length = length;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string str)
            {
                // The Tuple<string, string> type argument gives the format two string arguments.
                // The function it yields takes the padding first and str second.
                FSharpFunc<string, FSharpFunc<string, string>> format =
                    PrintfModule.PrintFormatToStringThen(
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string,
                            Tuple<string, string>>(
                            Resources2.StringTable.GetString2(271482)));
                // The number of copies is length minus str.Length, so length 8 and "abc" repeat
                // the unit 5 times, and a str exactly length long gets none. A longer str gives a
                // negative count, which String.replicate rejects with an ArgumentException.
                // LeftPadFormat is a plain one-argument closure, so InvokeFast applies it to the
                // padding and then applies the result to str.
                return FSharpFunc<string, string>.InvokeFast(
                    new Constructs.LeftPadFormat(format), StringModule.Replicate(this.length - str.Length,
                        Resources2.StringTable.GetString2(271494)), str);
            }
        }

        /// <summary>
        /// A plain pass-through of one string function. It has the same shape as
        /// StringFuncForwarder and LeftPadFormatRest, and its result is whatever Inner returns.
        /// </summary>
        [Serializable]
        internal class StringFuncWrapper : FSharpFunc<string, string>
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] public FSharpFunc
                <string, string> Inner;

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal StringFuncWrapper(FSharpFunc<string, string> inner)
            {
                this.Inner = inner;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string Invoke(string arg20)
            {
                // Inner is dereferenced with no null check. Whatever Inner returns or throws
                // reaches the caller unchanged.
                return this.Inner.Invoke(arg20);
            }
        }
    }
}
