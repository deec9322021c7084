/*
 * Closures that the IL-to-IR translation passes around as F# function values. Several take unit
 * and return an optional IR value: each tries one way of turning a method call, property access or
 * object creation into IR, and returns None (null in C#) when that way does not apply. PhaseRunner
 * and PhaseRunnerAlt just invoke such a phase with unit. The property, call and new-object phases
 * give their builder singleton a quotation converter, which builds expressions through
 * IRInstructionBuilder in the captured context's module context. The rest are throwing failure
 * callbacks, no-op and assignment callbacks, parameter-to-value mappers, and curry wrappers that
 * feed a multi-argument function one argument at a time.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using static Microsoft.FSharp.Quotations.PatternsModule;
using static Microsoft.FSharp.Quotations.DerivedPatternsModule;
using Microsoft.FSharp.Collections;
using T = Alea.Constructs;

namespace Alea
{
    public static partial class ILBuilders
    {

        internal partial class ConstructorParamsHolder : FSharpFunc<Unit, FSharpOption<T.IRValue>>
        {

            /// <summary>
            /// Never yields None: it always wraps the constructor and its IR arguments in a
            /// DynamicObject and turns that into an object value through the context.
            /// </summary>
            public override FSharpOption<T.IRValue> Invoke(Unit unit)
            {
                // Tracing only writes to standard output and leaves the result unchanged; it shows
                // the constructor, then its reflected and declaring types.
                if (Settings.Instance.Diagnostics.Trace)
                {
                    // F# printf called from C#: PrintFormatLineToTextWriter returns a function
                    // that takes the %A argument, prints it and ends the line.
                    FSharpFunc<System.Reflection.ConstructorInfo, Unit> f1 = PrintfModule.PrintFormatLineToTextWriter(Console.Out, new PrintfFormat<FSharpFunc<System.Reflection.ConstructorInfo,Unit>,TextWriter,Unit,Unit,System.Reflection.ConstructorInfo>("Try Invoke Ctor: %A"));
                    f1.Invoke(ctorInfo);
                    // The same function variable is reused for both type lines because both
                    // formats take a single Type.
                    FSharpFunc<Type, Unit> f2 = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Type,Unit>>(Console.Out, new PrintfFormat<FSharpFunc<Type,Unit>,TextWriter,Unit,Unit,Type>("    ReflectedType = %A"));
                        f2.Invoke(ctorInfo.ReflectedType);
                        f2 = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<Type,Unit>>(Console.Out, new PrintfFormat<FSharpFunc<Type,Unit>,TextWriter,Unit,Unit,Type>("    DelcaringType = %A"));;
                        f2.Invoke(ctorInfo.DeclaringType);
                }
                // The captured IR arguments are passed on as they are; nothing here checks them
                // against the constructor's parameters.
                return FSharpOption<T.IRValue>.Some(ctx.CreateObjectValue(new ILBuilders.DynamicObject(ctorInfo, irParams)));
            }
        }

        /// <summary>
        /// Applies a phase to unit and passes its optional result back unchanged; a phase returning
        /// null (None) gives null.
        /// </summary>
        [System.Serializable]
        internal class PhaseRunner : FSharpFunc<FSharpFunc<Unit, FSharpOption<T.IRValue>>, FSharpOption<T.IRValue>>
        {

            internal PhaseRunner()
            {
            }
            public override Microsoft.FSharp.Core.FSharpOption<T.IRValue> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.FSharpOption<T.IRValue>> phase)
            {
                return phase.Invoke(null);
            }
        }

        /// <summary>
        /// Failure callback: Operators.FailWith raises an exception carrying the message, so the
        /// declared option result is never produced.
        /// </summary>
        [System.Serializable]
        internal class FailPhase : FSharpFunc<string, FSharpOption<Unit>>
        {

            internal FailPhase()
            {
            }
            public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(string message)
            {
                return Operators.FailWith<FSharpOption<Unit>>(message);
            }
        }

        /// <summary>
        /// Maps a reflected parameter to the IR value that the context's stack value creates for
        /// the parameter's declared type; for a ref or out parameter that type is the by-reference
        /// type, passed on unchanged.
        /// </summary>
        [System.Serializable]
        internal class ParameterTypeMapper : FSharpFunc<System.Reflection.ParameterInfo, T.IRValue>
        {

            public CIRFunctionBuildingContext ctx;
            internal ParameterTypeMapper(CIRFunctionBuildingContext context)
            {
                this.ctx = context;
            }
            public override T.IRValue Invoke(System.Reflection.ParameterInfo param)
            {
                return this.ctx.StackValue.CreateValueForType(param.ParameterType);
            }
        }

        /// <summary>
        /// Deferred assignment: running it records obj as the known object behind irObject by
        /// setting Properties3.TryObject, replacing any earlier value. A null obj still becomes
        /// Some null, not None. Unit is returned as null, the C# form of F# unit.
        /// </summary>
        [System.Serializable]
        internal class TryObjectAssigner : FSharpFunc<Unit, Unit>
        {

            public T.IRValue irObject;
            public object obj;
            internal TryObjectAssigner(T.IRValue irObject, object obj)
            {
                this.irObject = irObject;
                this.obj = obj;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                this.irObject.Properties3.TryObject = FSharpOption<object>.Some(this.obj);
                return null;
            }
        }

        /// <summary>
        /// Does nothing and returns unit as null; it fits any slot that takes a unit-to-unit
        /// function.
        /// </summary>
        [System.Serializable]
        internal class UnitPhase : FSharpFunc<Unit, Unit>
        {

            internal UnitPhase()
            {
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                return null;
            }
        }

        /// <summary>
        /// Quotation converter handed to the builders: turns an F# quotation into an IR value with
        /// IRInstructionBuilder. Only ModuleContext is read from the captured context.
        /// </summary>
        [System.Serializable]
        internal class QuotationToIRValue : FSharpFunc<FSharpExpr, T.IRValue>
        {

            public CIRFunctionBuildingContext ctx;
            internal QuotationToIRValue(CIRFunctionBuildingContext context)
            {
                this.ctx = context;
            }
            public override T.IRValue Invoke(FSharpExpr expr)
            {
                return Alea.Builders.IRInstructionBuilder.Instance.BuildExpr(this.ctx.ModuleContext, expr);
            }
        }

        /// <summary>
        /// Captures a method call (method, IR arguments, optional IR target object) for the
        /// property-getter phase, and hosts the accessor lookup that the setter phase shares.
        /// </summary>
        [System.Serializable]
        internal class MethodCallContext : FSharpFunc<Unit, FSharpOption<T.IRValue>>
        {

            public CIRFunctionBuildingContext ctx;
            public System.Reflection.MethodInfo methodInfo;
            public FSharpList<T.IRValue> irParams;
            public FSharpOption<T.IRValue> irObjectOpt;
            internal MethodCallContext(CIRFunctionBuildingContext context, System.Reflection.MethodInfo methodInfo, FSharpList<T.IRValue> irParams, FSharpOption<T.IRValue> irObjectOpt)
            {
                this.ctx = context;
                this.methodInfo = methodInfo;
                this.irParams = irParams;
                this.irObjectOpt = irObjectOpt;
            }

            /// <summary>
            /// A call of a property getter goes to the property-get builders, which hold the custom
            /// reads of properties (device pointers, arrays, thread indices...). None for any other
            /// method, or when no property builder takes it; MethodCallThunk does the same for
            /// setters.
            /// </summary>
            public override FSharpOption<T.IRValue> Invoke(Unit unit)
            {
                // Passing true compares against get accessors. A method that is not a getter gives
                // null, so the builders are never consulted.
                System.Reflection.PropertyInfo property = AccessedProperty(this.methodInfo, true);
                // A getter's own parameters are only its indices, so the argument list goes to the
                // builder whole, without the split the setter phase makes.
                return property == null ? null : Alea.Builders.IRPropertyGetBuilder.Instance.TryBuild(new ILBuilders.QuotationToIRValue(this.ctx), this.ctx.ModuleContext, this.irObjectOpt, property, this.irParams);
            }

            /// <summary>The property whose getter (or setter) the method is, if any.</summary>
            internal static System.Reflection.PropertyInfo AccessedProperty(System.Reflection.MethodInfo method, bool getter)
            {
                // Accessors carry the special-name flag, so ordinary methods are rejected here
                // without any scan. Operators and constructors carry it too and simply find no
                // matching property below.
                if (!method.IsSpecialName)
                {
                    return null;
                }
                // All four flags are needed: without NonPublic, a private or internal property
                // would be missed, and without Static, a static property's accessor would never
                // match.
                foreach (System.Reflection.PropertyInfo property in method.DeclaringType.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
                {
                    // The true argument makes GetGetMethod and GetSetMethod return non-public
                    // accessors too, so a property with a private getter still matches. The first
                    // property whose accessor matches wins.
                    if (SameMethod(getter ? property.GetGetMethod(true) : property.GetSetMethod(true), method))
                    {
                        return property;
                    }
                }
                return null;
            }

            /// <summary>
            /// Compares metadata token and module rather than references, so two MethodInfo objects
            /// for the same accessor definition match even when they are distinct instances, for
            /// example ones obtained through different reflected types. The module check keeps
            /// equal tokens from different modules apart, and a property that lacks the accessor
            /// gives null, which never matches.
            /// </summary>
            private static bool SameMethod(System.Reflection.MethodInfo accessor, System.Reflection.MethodInfo method)
            {
                return accessor != null && accessor.MetadataToken == method.MetadataToken && accessor.Module == method.Module;
            }
        }

        /// <summary>
        /// Same conversion as QuotationToIRValue; the setter phase creates this one.
        /// </summary>
        [System.Serializable]
        internal class QuotationToIRValueAlt : FSharpFunc<FSharpExpr, T.IRValue>
        {

            public CIRFunctionBuildingContext ctx;
            internal QuotationToIRValueAlt(CIRFunctionBuildingContext context)
            {
                this.ctx = context;
            }
            public override T.IRValue Invoke(FSharpExpr expr)
            {
                return Alea.Builders.IRInstructionBuilder.Instance.BuildExpr(this.ctx.ModuleContext, expr);
            }
        }

        /// <summary>
        /// Holds the same call data as MethodCallContext but routes property-setter calls to
        /// IRPropertySetBuilder.
        /// </summary>
        [System.Serializable]
        internal class MethodCallThunk : FSharpFunc<Unit, FSharpOption<T.IRValue>>
        {

            public CIRFunctionBuildingContext ctx;
            public System.Reflection.MethodInfo methodInfo;
            public FSharpList<T.IRValue> irParams;
            public FSharpOption<T.IRValue> irObjectOpt;
            internal MethodCallThunk(CIRFunctionBuildingContext context, System.Reflection.MethodInfo methodInfo, FSharpList<T.IRValue> irParams, FSharpOption<T.IRValue> irObjectOpt)
            {
                this.ctx = context;
                this.methodInfo = methodInfo;
                this.irParams = irParams;
                this.irObjectOpt = irObjectOpt;
            }

            /// <summary>
            /// A call of a property setter goes to the property-set builders; the setter's last
            /// argument is the value, the ones before it the indices. None for any other method,
            /// or when no property builder takes it.
            /// </summary>
            public override FSharpOption<T.IRValue> Invoke(Unit unit)
            {
                // Passing false compares against set accessors, reusing the getter phase's lookup.
                System.Reflection.PropertyInfo property = MethodCallContext.AccessedProperty(this.methodInfo, false);
                if (property == null)
                {
                    return null;
                }
                // Splits the arguments with one reversal. For an indexer setter this[i, j] = v
                // with irParams [i; j; v], reversed is [v; j; i]: Head gives the value v, and Tail
                // [j; i] reversed back gives the indices [i; j] in call order. A plain property
                // setter gives the value and an empty index list. An empty irParams would make
                // Head throw, so the list must hold at least the value.
                FSharpList<T.IRValue> reversed = ListModule.Reverse(this.irParams);
                return Alea.Builders.IRPropertySetBuilder.Instance.TryBuild(new ILBuilders.QuotationToIRValueAlt(this.ctx), this.ctx.ModuleContext, this.irObjectOpt, property, ListModule.Reverse(reversed.Tail), reversed.Head);
            }
        }

        /// <summary>
        /// Another copy of the same quotation converter, created by MethodCallPhase.
        /// </summary>
        [System.Serializable]
        internal class QuotationToIRValueSecond : FSharpFunc<FSharpExpr, T.IRValue>
        {

            public CIRFunctionBuildingContext ctx;
            internal QuotationToIRValueSecond(CIRFunctionBuildingContext context)
            {
                this.ctx = context;
            }
            public override T.IRValue Invoke(FSharpExpr expr)
            {
                return Alea.Builders.IRInstructionBuilder.Instance.BuildExpr(this.ctx.ModuleContext, expr);
            }
        }

        /// <summary>
        /// General call phase: offers the method, its optional target and its IR arguments to
        /// IRCallBuilder with no property check. It yields whatever that builder returns, None when
        /// the builder does not take the method.
        /// </summary>
        [System.Serializable]
        internal class MethodCallPhase : FSharpFunc<Unit, FSharpOption<T.IRValue>>
        {

            public CIRFunctionBuildingContext ctx;
            public System.Reflection.MethodInfo methodInfo;
            public FSharpList<T.IRValue> irParams;
            public FSharpOption<T.IRValue> irObjectOpt;
            internal MethodCallPhase(CIRFunctionBuildingContext context, System.Reflection.MethodInfo methodInfo, FSharpList<T.IRValue> irParams, FSharpOption<T.IRValue> irObjectOpt)
            {
                this.ctx = context;
                this.methodInfo = methodInfo;
                this.irParams = irParams;
                this.irObjectOpt = irObjectOpt;
            }
            public override Microsoft.FSharp.Core.FSharpOption<T.IRValue> Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                return Alea.Builders.IRCallBuilder.Instance.TryBuild(new ILBuilders.QuotationToIRValueSecond(this.ctx), this.ctx.ModuleContext, this.irObjectOpt, this.methodInfo, this.irParams);
            }
        }

        /// <summary>
        /// Same behaviour as PhaseRunner: runs a phase with unit and returns its option untouched.
        /// </summary>
        [System.Serializable]
        internal class PhaseRunnerAlt : FSharpFunc<FSharpFunc<Unit, FSharpOption<T.IRValue>>, FSharpOption<T.IRValue>>
        {

            internal PhaseRunnerAlt()
            {
            }
            public override Microsoft.FSharp.Core.FSharpOption<T.IRValue> Invoke(Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit,Microsoft.FSharp.Core.FSharpOption<T.IRValue>> phase)
            {
                return phase.Invoke(null);
            }
        }

        /// <summary>
        /// Failure callback that throws a plain System.Exception carrying the message, built
        /// directly rather than through FailWith.
        /// </summary>
        [System.Serializable]
        internal class ThrowingFailure : FSharpFunc<string, FSharpOption<Unit>>
        {

            internal ThrowingFailure()
            {
            }
            public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Last link of the curry chain below: forwards the Type to the wrapped function and
        /// returns its option of unit as is, adding no behaviour of its own.
        /// </summary>
        [System.Serializable]
        internal class TypeCheckWrapper : FSharpFunc<Type, FSharpOption<Unit>>
        {

            /// <summary>
            /// Hidden from the debugger's variable view; this is the wrapper's only state, the next
            /// function in the chain.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>> Inner;
            internal TypeCheckWrapper(FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit> Invoke(Type type)
            {
                return this.Inner.Invoke(type);
            }
        }

        /// <summary>
        /// Applies the wrapped function to the MethodInfo and wraps the partial result in a
        /// TypeCheckWrapper, which then takes the Type.
        /// </summary>
        [System.Serializable]
        internal class MethodInfoCurry : FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Unit>>>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>> Inner;
            internal MethodInfoCurry(FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>> Invoke(System.Reflection.MethodInfo methodInfo)
            {
                FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>> next = this.Inner.Invoke(methodInfo);
                return new ILBuilders.TypeCheckWrapper(next);
            }
        }

        /// <summary>
        /// One step of the chain: applies the OpCode, then hands the remaining function to
        /// MethodInfoCurry.
        /// </summary>
        [System.Serializable]
        internal class OpCodeCurry : FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Unit>>>>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>> Inner;
            internal OpCodeCurry(FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>> Invoke(System.Reflection.Emit.OpCode opCode)
            {
                FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>> next = this.Inner.Invoke(opCode);
                return new ILBuilders.MethodInfoCurry(next);
            }
        }

        /// <summary>
        /// Applies an int, then wraps the remaining function in OpCodeCurry.
        /// </summary>
        [System.Serializable]
        internal class IntCurry : FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Unit>>>>>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> Inner;
            internal IntCurry(FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>> Invoke(int value)
            {
                FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>> next = this.Inner.Invoke(value);
                return new ILBuilders.OpCodeCurry(next);
            }
        }

        /// <summary>
        /// Entry of a five-argument chain (int, int, OpCode, MethodInfo, Type) to an option of
        /// unit. Each wrapper applies Inner to one argument and wraps what comes back in the next
        /// class, so f a b op m t through TwoIntCurry yields exactly Inner a b op m t, one Invoke
        /// per argument. Inner is called at each step, so any work it does on partial application
        /// happens as the arguments arrive, not at the end.
        /// </summary>
        [System.Serializable]
        internal class TwoIntCurry : FSharpFunc<int, FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Unit>>>>>>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> Inner;
            internal TwoIntCurry(FSharpFunc<int, FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> Invoke(int value)
            {
                FSharpFunc<int, FSharpFunc<System.Reflection.Emit.OpCode, FSharpFunc<System.Reflection.MethodInfo, FSharpFunc<Type, FSharpOption<Microsoft.FSharp.Core.Unit>>>>> next = this.Inner.Invoke(value);
                return new ILBuilders.IntCurry(next);
            }
        }

        /// <summary>
        /// Same mapping as ParameterTypeMapper: a parameter becomes the value the stack value
        /// creates for its declared type.
        /// </summary>
        [System.Serializable]
        internal class ParameterTypeMapperAlt : FSharpFunc<System.Reflection.ParameterInfo, T.IRValue>
        {

            public CIRFunctionBuildingContext ctx;
            internal ParameterTypeMapperAlt(CIRFunctionBuildingContext context)
            {
                this.ctx = context;
            }
            public override T.IRValue Invoke(System.Reflection.ParameterInfo param)
            {
                return this.ctx.StackValue.CreateValueForType(param.ParameterType);
            }
        }

        /// <summary>
        /// Quotation converter created by NewObjectPhase; the conversion is the same as in the
        /// other copies.
        /// </summary>
        [System.Serializable]
        internal class QuotationToIRValueThird : FSharpFunc<FSharpExpr, T.IRValue>
        {

            public CIRFunctionBuildingContext ctx;
            internal QuotationToIRValueThird(CIRFunctionBuildingContext context)
            {
                this.ctx = context;
            }
            public override T.IRValue Invoke(FSharpExpr expr)
            {
                return Alea.Builders.IRInstructionBuilder.Instance.BuildExpr(this.ctx.ModuleContext, expr);
            }
        }

        /// <summary>
        /// Object-creation phase: offers the target IR type, the constructor and the IR arguments
        /// to IRNewObjectBuilder. It yields None when that builder does not take the constructor,
        /// unlike ConstructorParamsHolder, which always produces a value.
        /// </summary>
        [System.Serializable]
        internal class NewObjectPhase : FSharpFunc<Unit, FSharpOption<T.IRValue>>
        {

            public CIRFunctionBuildingContext ctx;
            public System.Reflection.ConstructorInfo ctorInfo;
            public FSharpList<T.IRValue> irParams;
            public T.IRType irType;
            internal NewObjectPhase(CIRFunctionBuildingContext context, System.Reflection.ConstructorInfo ctorInfo, FSharpList<T.IRValue> irParams, T.IRType irType)
            {
                this.ctx = context;
                this.ctorInfo = ctorInfo;
                this.irParams = irParams;
                this.irType = irType;
            }
            public override Microsoft.FSharp.Core.FSharpOption<T.IRValue> Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                return Alea.Builders.IRNewObjectBuilder.Instance.TryBuild(new ILBuilders.QuotationToIRValueThird(this.ctx), this.ctx.ModuleContext, this.irType, this.ctorInfo, this.irParams);
            }
        }

        /// <summary>
        /// Throws a System.Exception carrying the message. It is typed to return an option of IR
        /// value, so it can stand where a phase result is expected, but it never returns.
        /// </summary>
        [System.Serializable]
        internal class ThrowingPhase : FSharpFunc<string, FSharpOption<T.IRValue>>
        {

            internal ThrowingPhase()
            {
            }
            public override Microsoft.FSharp.Core.FSharpOption<T.IRValue> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Final link of the constructor chain: forwards the Type and returns the wrapped
        /// function's option unchanged.
        /// </summary>
        [System.Serializable]
        internal class TypeCurry : FSharpFunc<Type, FSharpOption<T.IRValue>>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpOption<T.IRValue>> Inner;
            internal TypeCurry(FSharpFunc<Type, FSharpOption<T.IRValue>> inner)
            {
                this.Inner = inner;
            }
            public override Microsoft.FSharp.Core.FSharpOption<T.IRValue> Invoke(Type type)
            {
                return this.Inner.Invoke(type);
            }
        }

        /// <summary>
        /// Two-argument chain, ConstructorInfo then Type: applies the constructor at once and wraps
        /// the partial function in TypeCurry, so the end result equals calling Inner with both
        /// arguments.
        /// </summary>
        [System.Serializable]
        internal class ConstructorCurry : FSharpFunc<System.Reflection.ConstructorInfo, FSharpFunc<Type, FSharpOption<T.IRValue>>>
        {

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FSharpFunc<System.Reflection.ConstructorInfo, FSharpFunc<Type, FSharpOption<T.IRValue>>> Inner;
            internal ConstructorCurry(FSharpFunc<System.Reflection.ConstructorInfo, FSharpFunc<Type, FSharpOption<T.IRValue>>> inner)
            {
                this.Inner = inner;
            }
            public override FSharpFunc<Type, FSharpOption<T.IRValue>> Invoke(System.Reflection.ConstructorInfo ctorInfo)
            {
                FSharpFunc<Type, FSharpOption<T.IRValue>> next = this.Inner.Invoke(ctorInfo);
                return new ILBuilders.TypeCurry(next);
            }
        }

        [System.Serializable]
        internal partial class ConstructorArgsHolder : FSharpFunc<Unit, FSharpOption<T.IRValue>>
        {

            public CIRFunctionBuildingContext ctx;
            public System.Reflection.ConstructorInfo ctorInfo;
            /// <summary>
            /// Unlike the irParams fields elsewhere in this file, these are reflected ParameterInfo
            /// descriptions, not IR values. ParameterTypeMapper and ParameterTypeMapperAlt are the
            /// closures here that turn one into an IR value.
            /// </summary>
            public FSharpList<System.Reflection.ParameterInfo> parameters;
            public System.Type clrType;
            public T.IRType irType;
        }
    }
}
