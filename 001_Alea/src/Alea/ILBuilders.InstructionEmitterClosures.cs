/*
 * Function objects implement curried F# functions for IR building, each a subclass of the F#
 * function type. Chains of forwarding closures take one argument at a time: each applies its
 * stored inner function to the argument and wraps the partial result in the next closure type,
 * until the last one returns the inner function's result as is. One chain runs through
 * InstructionEmitter and IntOpCodeFunction down to OptionalIRValueFunction, and shorter chains
 * handle string, Type and IRValue, or Instruction and IRValue. Other closures throw an exception
 * with a given message, return their input, feed a captured IRValue to a callback, or turn types
 * and quoted expressions into IR through a building context.
 */
using Alea.IL;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using IRValue = Alea.Constructs.IRValue;
using IRType = Alea.Constructs.IRType;

namespace Alea
{
    public static partial class ILBuilders
    {
        internal partial class InstructionEmitter : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>>>
        {
            /// <summary>
            /// Takes the string argument, the first of eight curried arguments that end in an
            /// optional IRValue and produce an FSharpOption&lt;Unit&gt;.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>> Invoke(string arg10)
            {
                // Continuation is applied to only the string, so its result is a partial function
                // that still waits for the remaining seven arguments.
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>> next = Continuation.Invoke(arg10);
                // The partial result is wrapped again rather than returned directly, so the next
                // argument applied also goes through a closure object of this file's kind.
                return new ILBuilders.IntPairArgumentClosure(next);
            }
        }

        /// <summary>
        /// Any call to Invoke throws a System.Exception with the supplied string as its message.
        /// TResult only fixes the declared return type, because no value is ever returned.
        /// </summary>
        [Serializable]
        internal class ThrowingFunction<TResult> : FSharpFunc<string, TResult>
        {
            internal ThrowingFunction()
            {
            }

            public override TResult Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// The last link of the Instruction-then-IRValue chain: it passes the IRValue to the
        /// wrapped function and returns that result unchanged.
        /// </summary>
        [Serializable]
        internal class BoundFunction<TResult> : FSharpFunc<IRValue, TResult>
        {
            /// <summary>
            /// Hidden from the debugger's variable windows; the field is still public and can still
            /// be read or replaced at run time.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, TResult> WrappedFunction;

            internal BoundFunction(FSharpFunc<IRValue, TResult> wrappedFunction)
            {
                WrappedFunction = wrappedFunction;
            }

            public override TResult Invoke(IRValue arg20)
            {
                return WrappedFunction.Invoke(arg20);
            }
        }

        /// <summary>
        /// Takes the Instruction argument: the inner function is applied to it, and the partial
        /// result is wrapped in a BoundFunction, which then waits for the IRValue.
        /// </summary>
        [Serializable]
        internal class InstructionFunction<TResult> : FSharpFunc<Instruction, FSharpFunc<IRValue, TResult>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Instruction, FSharpFunc<IRValue, TResult>> InnerFunction;

            internal InstructionFunction(FSharpFunc<Instruction, FSharpFunc<IRValue, TResult>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpFunc<IRValue, TResult> Invoke(Instruction arg10)
            {
                // Applying only the Instruction here means the inner function runs its first stage
                // now, before any IRValue is supplied.
                FSharpFunc<IRValue, TResult> bound = InnerFunction.Invoke(arg10);
                return new ILBuilders.BoundFunction<TResult>(bound);
            }
        }

        /// <summary>
        /// Maps a CLR Type to an IRType through the shared IRTypeBuilder instance, using the module
        /// context of the captured function-building context.
        /// </summary>
        [Serializable]
        internal class TypeResolver : FSharpFunc<Type, IRType>
        {
            public ILBuilders.CIRFunctionBuildingContext ctx;

            internal TypeResolver(ILBuilders.CIRFunctionBuildingContext context)
            {
                ctx = context;
            }

            public override IRType Invoke(Type ilType)
            {
                // ctx.ModuleContext is read on each call, not at construction, so every call uses
                // whatever module context ctx holds at that moment.
                return Builders.IRTypeBuilder.Instance.Build(ctx.ModuleContext, ilType);
            }
        }

        /// <summary>
        /// A string-to-Unit function that never returns normally: it throws a System.Exception
        /// whose message is the argument.
        /// </summary>
        [Serializable]
        internal class FailingUnitFunction : FSharpFunc<string, Unit>
        {
            internal FailingUnitFunction()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Behaves the same as FailingUnitFunction: each call throws a System.Exception carrying
        /// the given message.
        /// </summary>
        [Serializable]
        internal class FailingUnitHandler : FSharpFunc<string, Unit>
        {
            internal FailingUnitHandler()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Declared as returning int, but Invoke only raises, through F#'s failwith, an exception
        /// carrying the message.
        /// </summary>
        [Serializable]
        internal class FailIntFunction : FSharpFunc<string, int>
        {
            internal FailIntFunction()
            {
            }

            public override int Invoke(string message)
            {
                // The type argument only satisfies the declared int result; FailWith throws before
                // any value exists.
                return Operators.FailWith<int>(message);
            }
        }

        /// <summary>
        /// Returns its string argument unchanged, null included.
        /// </summary>
        [Serializable]
        internal class IdentityStringFunction2 : FSharpFunc<string, string>
        {
            internal IdentityStringFunction2()
            {
            }

            public override string Invoke(string x)
            {
                return Operators.Identity<string>(x);
            }
        }

        /// <summary>
        /// Stores one IRValue at construction; each Invoke passes that same value to the callback
        /// it is given and returns the callback's Unit.
        /// </summary>
        [Serializable]
        internal class RebindIRValue : FSharpFunc<FSharpFunc<IRValue, Unit>, Unit>
        {
            public IRValue irValue;

            internal RebindIRValue(IRValue value)
            {
                irValue = value;
            }

            /// <summary>
            /// The callback's own effects and exceptions pass straight through; this closure adds
            /// nothing before or after the call.
            /// </summary>
            public override Unit Invoke(FSharpFunc<IRValue, Unit> rebind)
            {
                return rebind.Invoke(irValue);
            }
        }

        /// <summary>
        /// Same behaviour as RebindIRValue: hands the IRValue captured at construction to the
        /// supplied callback.
        /// </summary>
        [Serializable]
        internal class RebindIRValueCopy : FSharpFunc<FSharpFunc<IRValue, Unit>, Unit>
        {
            public IRValue irValue;

            internal RebindIRValueCopy(IRValue value)
            {
                irValue = value;
            }

            public override Unit Invoke(FSharpFunc<IRValue, Unit> rebind)
            {
                return rebind.Invoke(irValue);
            }
        }

        /// <summary>
        /// Typed as returning an optional Unit, yet every call throws a System.Exception built from
        /// the message.
        /// </summary>
        [Serializable]
        internal class FailingOptionFunction : FSharpFunc<string, FSharpOption<Unit>>
        {
            internal FailingOptionFunction()
            {
            }

            public override FSharpOption<Unit> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// The last link of the string, Type, IRValue chain: it forwards the IRValue to the inner
        /// function and returns its optional result. In F#, None is null at run time.
        /// </summary>
        [Serializable]
        internal class IRValueOptionFunction : FSharpFunc<IRValue, FSharpOption<Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<IRValue, FSharpOption<Unit>> InnerFunction;

            internal IRValueOptionFunction(FSharpFunc<IRValue, FSharpOption<Unit>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpOption<Unit> Invoke(IRValue arg30)
            {
                return InnerFunction.Invoke(arg30);
            }
        }

        /// <summary>
        /// Applies the inner function to the Type and wraps what remains in an
        /// IRValueOptionFunction, so the IRValue comes next.
        /// </summary>
        [Serializable]
        internal class TypedIRValueFunction : FSharpFunc<Type, FSharpFunc<IRValue, FSharpOption<Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<IRValue, FSharpOption<Unit>>> InnerFunction;

            internal TypedIRValueFunction(FSharpFunc<Type, FSharpFunc<IRValue, FSharpOption<Unit>>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpFunc<IRValue, FSharpOption<Unit>> Invoke(Type arg20)
            {
                // Partial result of the inner function once the Type is fixed, still waiting for
                // the IRValue.
                FSharpFunc<IRValue, FSharpOption<Unit>> next = InnerFunction.Invoke(arg20);
                return new ILBuilders.IRValueOptionFunction(next);
            }
        }

        /// <summary>
        /// The first link of the string, Type, IRValue chain. For example, Invoke("x") gives a
        /// TypedIRValueFunction; applying a Type to that gives an IRValueOptionFunction, and the
        /// final IRValue call returns the inner function's result.
        /// </summary>
        [Serializable]
        internal class NamedTypedIRValueFunction : FSharpFunc<string, FSharpFunc<Type, FSharpFunc<IRValue, FSharpOption<Unit>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<Type, FSharpFunc<IRValue, FSharpOption<Unit>>>> InnerFunction;

            internal NamedTypedIRValueFunction(FSharpFunc<string, FSharpFunc<Type, FSharpFunc<IRValue, FSharpOption<Unit>>>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpFunc<Type, FSharpFunc<IRValue, FSharpOption<Unit>>> Invoke(string arg10)
            {
                FSharpFunc<Type, FSharpFunc<IRValue, FSharpOption<Unit>>> next = InnerFunction.Invoke(arg10);
                return new ILBuilders.TypedIRValueFunction(next);
            }
        }

        /// <summary>
        /// Same pattern as RebindIRValue, except that the captured value is hidden from the
        /// debugger's variable windows.
        /// </summary>
        [Serializable]
        internal class RebindIRValueTracked : FSharpFunc<FSharpFunc<IRValue, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRValue irValue;

            internal RebindIRValueTracked(IRValue value)
            {
                irValue = value;
            }

            public override Unit Invoke(FSharpFunc<IRValue, Unit> rebind)
            {
                return rebind.Invoke(irValue);
            }
        }

        /// <summary>
        /// Also captures an IRValue hidden from the debugger and gives it to each callback passed
        /// to Invoke.
        /// </summary>
        [Serializable]
        internal class RebindIRValueDebug : FSharpFunc<FSharpFunc<IRValue, Unit>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public IRValue irValue;

            internal RebindIRValueDebug(IRValue value)
            {
                irValue = value;
            }

            public override Unit Invoke(FSharpFunc<IRValue, Unit> rebind)
            {
                return rebind.Invoke(irValue);
            }
        }

        /// <summary>
        /// Converts an F# quotation expression into an IRValue through the shared
        /// IRInstructionBuilder, using the module context of the captured function-building
        /// context.
        /// </summary>
        [Serializable]
        internal class ExpressionToIRValue : FSharpFunc<FSharpExpr, IRValue>
        {
            public ILBuilders.CIRFunctionBuildingContext ctx;

            internal ExpressionToIRValue(ILBuilders.CIRFunctionBuildingContext context)
            {
                ctx = context;
            }

            public override IRValue Invoke(FSharpExpr arg00)
            {
                // The builder instance and the module context are both fetched per call, so a
                // change to ctx.ModuleContext after construction affects later conversions.
                Builders.IRInstructionBuilder builder = Builders.IRInstructionBuilder.Instance;
                IRModuleBuildingContext moduleContext = ctx.ModuleContext;
                return builder.Build(moduleContext, arg00);
            }
        }

        /// <summary>
        /// Each call throws a System.Exception with the given message; it never produces an option.
        /// </summary>
        [Serializable]
        internal class FailingOptionHandler : FSharpFunc<string, FSharpOption<Unit>>
        {
            internal FailingOptionHandler()
            {
            }

            public override FSharpOption<Unit> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// The last link of the eight-argument chain: it passes the optional IRValue to the inner
        /// function and returns its FSharpOption&lt;Unit&gt; as is.
        /// </summary>
        [Serializable]
        internal class OptionalIRValueFunction : FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>> InnerFunction;

            internal OptionalIRValueFunction(FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpOption<Unit> Invoke(FSharpOption<IRValue> arg80)
            {
                return InnerFunction.Invoke(arg80);
            }
        }

        /// <summary>
        /// Applies the bool, the seventh curried argument, and wraps the rest in an
        /// OptionalIRValueFunction.
        /// </summary>
        [Serializable]
        internal class BoolToOptionalFunction : FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>> InnerFunction;

            internal BoolToOptionalFunction(FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>> Invoke(bool arg70)
            {
                FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>> next = InnerFunction.Invoke(arg70);
                return new ILBuilders.OptionalIRValueFunction(next);
            }
        }

        /// <summary>
        /// Applies the FieldInfo, the sixth argument, and wraps the rest in a
        /// BoolToOptionalFunction.
        /// </summary>
        [Serializable]
        internal class FieldInfoFunction : FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>> InnerFunction;

            internal FieldInfoFunction(FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>> Invoke(FieldInfo arg60)
            {
                FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>> next = InnerFunction.Invoke(arg60);
                return new ILBuilders.BoolToOptionalFunction(next);
            }
        }

        /// <summary>
        /// Applies the Type, the fifth argument, and wraps the rest in a FieldInfoFunction.
        /// </summary>
        [Serializable]
        internal class TypeFieldFunction : FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>> InnerFunction;

            internal TypeFieldFunction(FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>> Invoke(Type arg50)
            {
                FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>> next = InnerFunction.Invoke(arg50);
                return new ILBuilders.FieldInfoFunction(next);
            }
        }

        /// <summary>
        /// Applies the OpCode, the fourth argument, and wraps the rest in a TypeFieldFunction.
        /// </summary>
        [Serializable]
        internal class OpCodeFunction : FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>> InnerFunction;

            internal OpCodeFunction(FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>> Invoke(OpCode arg40)
            {
                FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>> next = InnerFunction.Invoke(arg40);
                return new ILBuilders.TypeFieldFunction(next);
            }
        }

        /// <summary>
        /// Applies an int and wraps the rest in an OpCodeFunction. For example, applying 3, then an
        /// OpCode, a Type, a FieldInfo, true and an optional IRValue in turn creates five more
        /// wrapper objects. Only the last call gives the inner function's result.
        /// </summary>
        [Serializable]
        internal class IntOpCodeFunction : FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>> InnerFunction;

            internal IntOpCodeFunction(FSharpFunc<int, FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>>> innerFunction)
            {
                InnerFunction = innerFunction;
            }

            public override FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>> Invoke(int arg30)
            {
                // Each stage calls the inner function right away, so work the inner function does
                // per argument happens at this point, before any later arguments are known.
                FSharpFunc<OpCode, FSharpFunc<Type, FSharpFunc<FieldInfo, FSharpFunc<bool, FSharpFunc<FSharpOption<IRValue>, FSharpOption<Unit>>>>>> next = InnerFunction.Invoke(arg30);
                return new ILBuilders.OpCodeFunction(next);
            }
        }
    }
}
