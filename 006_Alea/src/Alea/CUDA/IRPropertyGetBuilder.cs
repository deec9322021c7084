/*
 * Turns IR build requests into function objects and builds IR values for property reads.
 * FallbackFieldSetPhase, given an expression converter, returns a chain of one-argument functions:
 * ContextFieldFunc, then OptionFieldFunc, FieldValueFunc and OptionValueFunc each take one
 * argument and return the next link, until FieldSetBuildFunction calls
 * IRFieldSetBuilder.TryBuildStructFieldSet with all of them. BuildPhaseInvoker stores one full set
 * of arguments and applies any phase of that curried shape to them in a single call.
 * IRPropertyGetBuilder is a lazily created instance guarded by init-stage counters. Its Build
 * forwards to ResolveGet, and each of its Try* strategies returns an F# option, where a null
 * reference is None.
 */
namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class FieldSetBuildFunction : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::System.Reflection.FieldInfo, global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>
        {
            /// <summary>
            /// Stores the expression converter and the field-set builder; every Invoke passes both
            /// on unchanged, so one instance can serve any number of field-set requests.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FieldSetBuildFunction(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue, global::Alea.CUDA.Builders.IRFieldSetBuilder fieldSetBuilder)
            {
                this.ExprToValue = exprToValue;
                this.FieldSetBuilder = fieldSetBuilder;
            }
            /// <summary>
            /// Runs when all four arguments are supplied together. Because the base is the
            /// four-argument optimized function type, an argument-by-argument application is
            /// collected by the base class and ends here too. The option returned by
            /// TryBuildStructFieldSet is passed back without inspection.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.FieldInfo field, global::Alea.CUDA.Constructs.IRValue value)
            {
                return this.FieldSetBuilder.TryBuildStructFieldSet(this.ExprToValue, ctx, irObject, field, value);
            }
        }

        /// <summary>
        /// Last link of the curried chain. It takes the value being assigned, typed as TValue, and
        /// gives back the option result of the wrapped one-argument function.
        /// </summary>
        [global::System.Serializable]
        internal class OptionValueFunc<TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> where TValue : global::Alea.CUDA.Constructs.IRValue
        {
            /// <summary>
            /// Function built by the previous link from the field; applying it to the value
            /// finishes the whole request.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> ValueFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OptionValueFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> valueFunc)
            {
                this.ValueFunc = valueFunc;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(TValue value)
            {
                // The constraint TValue : IRValue means the cast through object always succeeds; a
                // null value stays null and is handed on as is.
                return this.ValueFunc.Invoke((global::Alea.CUDA.Constructs.IRValue)(object)value);
            }
        }

        /// <summary>
        /// Third link of the chain. It takes the field, applies the stored function to it, and
        /// wraps the result so that the returned function accepts a TValue rather than a plain
        /// IRValue.
        /// </summary>
        [global::System.Serializable]
        internal class FieldValueFunc<TField, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> where TField : global::System.Reflection.FieldInfo where TValue : global::Alea.CUDA.Constructs.IRValue
        {
            /// <summary>
            /// Curried function expecting the FieldInfo first and then the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> FieldFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FieldValueFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> fieldFunc)
            {
                this.FieldFunc = fieldFunc;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> Invoke(TField field)
            {
                // Applying the field here fixes it for the rest of the call, so the returned link
                // only waits for the value.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>> next = this.FieldFunc.Invoke((global::System.Reflection.FieldInfo)(object)field);
                // Wrapping narrows the parameter type to TValue; the wrapped function itself is
                // not changed.
                return new global::Alea.CUDA.Builders.OptionValueFunc<TValue>(next);
            }
        }

        /// <summary>
        /// Second link of the chain. It takes the optional IR object, applies the stored function
        /// to it, and returns a FieldValueFunc waiting for the field.
        /// </summary>
        [global::System.Serializable]
        internal class OptionFieldFunc<TField, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> where TField : global::System.Reflection.FieldInfo where TValue : global::Alea.CUDA.Constructs.IRValue
        {
            /// <summary>
            /// Curried function expecting the optional IR object, then the field, then the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> OptionFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal OptionFieldFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> optionFunc)
            {
                this.OptionFunc = optionFunc;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> Invoke(global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject)
            {
                // The option is passed on as received; a null reference, meaning None, is not
                // checked at this step.
                global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>> next = this.OptionFunc.Invoke(irObject);
                return new global::Alea.CUDA.Builders.FieldValueFunc<TField, TValue>(next);
            }
        }

        /// <summary>
        /// First link after the converter. It takes the module-building context and returns an
        /// OptionFieldFunc; TContext, TField and TValue only narrow the parameter types seen by
        /// callers.
        /// </summary>
        [global::System.Serializable]
        internal class ContextFieldFunc<TContext, TField, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>> where TContext : global::Alea.CUDA.Contexts.IRModuleBuildingContext where TField : global::System.Reflection.FieldInfo where TValue : global::Alea.CUDA.Constructs.IRValue
        {
            /// <summary>
            /// Curried four-step function; in the chain built by FallbackFieldSetPhase this is a
            /// FieldSetBuildFunction.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>> ContextFunc;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ContextFieldFunc(global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>> contextFunc)
            {
                this.ContextFunc = contextFunc;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> Invoke(TContext ctx)
            {
                // The context is cast to its constraint type, which always succeeds, and applied
                // first, so every later link shares this one context.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>> next = this.ContextFunc.Invoke((global::Alea.CUDA.Contexts.IRModuleBuildingContext)(object)ctx);
                return new global::Alea.CUDA.Builders.OptionFieldFunc<TField, TValue>(next);
            }
        }

        /// <summary>
        /// Entry point of the field-set chain. With TContext, TField and TValue set to their
        /// constraint types, it has exactly the phase type that BuildPhaseInvoker.Invoke accepts.
        /// </summary>
        [global::System.Serializable]
        internal class FallbackFieldSetPhase<TContext, TField, TValue> : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>> where TContext : global::Alea.CUDA.Contexts.IRModuleBuildingContext where TField : global::System.Reflection.FieldInfo where TValue : global::Alea.CUDA.Constructs.IRValue
        {
            /// <summary>
            /// Builder that ends every chain this phase creates; it is shared by all
            /// FieldSetBuildFunction objects made from this instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Alea.CUDA.Builders.IRFieldSetBuilder FieldSetBuilder;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal FallbackFieldSetPhase(global::Alea.CUDA.Builders.IRFieldSetBuilder fieldSetBuilder)
            {
                this.FieldSetBuilder = fieldSetBuilder;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpFunc<TContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<TField, global::Microsoft.FSharp.Core.FSharpFunc<TValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue)
            {
                // A new FieldSetBuildFunction is made for each converter, so chains built from
                // different converters never share state apart from FieldSetBuilder.
                global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>> next = new global::Alea.CUDA.Builders.FieldSetBuildFunction(exprToValue, this.FieldSetBuilder);
                // For a call with (conv, ctx, obj, field, v), the chain runs
                // ContextFieldFunc(ctx), then OptionFieldFunc(obj), then FieldValueFunc(field),
                // then OptionValueFunc(v), which ends in TryBuildStructFieldSet(conv, ctx, obj,
                // field, v).
                return new global::Alea.CUDA.Builders.ContextFieldFunc<TContext, TField, TValue>(next);
            }
        }

        /// <summary>
        /// Function from a message to any result type. Since Invoke never returns normally, it can
        /// be used wherever a string-to-TResult function is expected.
        /// </summary>
        [global::System.Serializable]
        internal class ExceptionThrower<TResult> : global::Microsoft.FSharp.Core.FSharpFunc<string, TResult>
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal ExceptionThrower() : base()
            {
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override TResult Invoke(string message)
            {
                // A plain System.Exception carrying the given message; no more specific exception
                // type is used.
                throw new global::System.Exception(message);
            }
        }

        /// <summary>
        /// Holds the five arguments of one field-set request so that the same request can be
        /// applied to any phase given to Invoke. The fields are public and can be changed between
        /// calls.
        /// </summary>
        [global::System.Serializable]
        internal class BuildPhaseInvoker : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>>, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>
        {
            /// <summary>
            /// Converter handed to the phase as its first argument.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> ExprConverter;

            public global::Alea.CUDA.Contexts.IRModuleBuildingContext Context;

            /// <summary>
            /// Optional IR object; a null reference is F#'s None and is stored as is.
            /// </summary>
            public global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> IrObject;

            public global::System.Reflection.FieldInfo Field;

            /// <summary>
            /// Value to be assigned, handed to the phase last.
            /// </summary>
            public global::Alea.CUDA.Constructs.IRValue Argument;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal BuildPhaseInvoker(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.FieldInfo field, global::Alea.CUDA.Constructs.IRValue value)
            {
                this.ExprConverter = exprToValue;
                this.Context = ctx;
                this.IrObject = irObject;
                this.Field = field;
                this.Argument = value;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> Invoke(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Contexts.IRModuleBuildingContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Reflection.FieldInfo, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>>>>> phase)
            {
                // InvokeFast supplies all five arguments at once. If the phase is a matching
                // five-argument optimized function it is called directly; otherwise the arguments
                // are applied one at a time, as with FallbackFieldSetPhase, whose links consume
                // them in that order.
                return global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue>, global::Alea.CUDA.Contexts.IRModuleBuildingContext>.InvokeFast<global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>, global::System.Reflection.FieldInfo, global::Alea.CUDA.Constructs.IRValue, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>>(phase, this.ExprConverter, this.Context, this.IrObject, this.Field, this.Argument);
            }
        }

        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType), global::Microsoft.FSharp.Core.SealedAttribute]
        public sealed partial class IRPropertyGetBuilder : global::Alea.CUDA.Builders.OverloadableBuilder<global::System.Reflection.PropertyInfo, global::Alea.CUDA.Builders.ICustomPropertyGetBuilder>
        {
            /// <summary>
            /// Reference cell pointing at this instance, set by the constructor.
            /// TryBuildFromRegisteredBuilders reads customBuilders through it, and CheckThis raises
            /// an error if the cell is still empty.
            /// </summary>
            internal global::Microsoft.FSharp.Core.FSharpRef<global::Alea.CUDA.Builders.IRPropertyGetBuilder> instanceRef;

            internal IRPropertyGetBuilder()
            {
                // The cell is filled before initStage is raised, so anything that passes the
                // initStage check in Build finds instanceRef already set.
                this.instanceRef = new global::Microsoft.FSharp.Core.FSharpRef<global::Alea.CUDA.Builders.IRPropertyGetBuilder>(this);
                // Marks the instance as constructed; Build fails while this is below 1.
                this.initStage = 1;
            }

            /// <summary>
            /// Holds the single instance returned by Instance; creation runs on the first read of
            /// Value.
            /// </summary>
            internal static global::System.Lazy<global::Alea.CUDA.Builders.IRPropertyGetBuilder> lazyInstance;
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static IRPropertyGetBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }

            /// <summary>
            /// Start-up progress of the type. Instance refuses to run until it reaches 12.
            /// </summary>
            internal static int staticInitStage;

            /// <summary>
            /// Per-instance construction marker, set to 1 at the end of the constructor.
            /// </summary>
            internal int initStage;

            /// <summary>
            /// Shared builder instance. It can only be read once start-up has progressed far
            /// enough, and it is then created on first use.
            /// </summary>
            public static global::Alea.CUDA.Builders.IRPropertyGetBuilder Instance
            {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    // While start-up is not far enough along, FailStaticInit raises an error, so
                    // lazyInstance is never read in that state.
                    if (global::Alea.CUDA.Builders.IRPropertyGetBuilder.staticInitStage < 12)
                    {
                        global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return global::Alea.CUDA.Builders.IRPropertyGetBuilder.lazyInstance.Value;
                }
            }

            /// <summary>
            /// Main entry for a property read. The first parameter converts F# quotation
            /// expressions to IR values, irObject is the optional instance, and irParams holds
            /// index arguments. After the init check, all arguments go unchanged to ResolveGet,
            /// which returns a plain IRValue rather than an option.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public global::Alea.CUDA.Constructs.IRValue Build(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> a, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
            {
                // Local alias for this instance; the ResolveGet call below goes through it.
                global::Alea.CUDA.Builders.IRPropertyGetBuilder _enclosure = this;
                if (this.initStage < 1)
                {
                    // Raises an error if Build is reached before the constructor has set
                    // initStage.
                    global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return _enclosure.ResolveGet(a, ctx, irObject, info, irParams);
            }

            /// <summary>
            /// Tries the ICustomPropertyGetBuilder attributes placed on the property itself,
            /// without searching inherited members. TryPick goes through them in array order and
            /// returns the first Some; with no such attribute, or when every one declines, the
            /// result is None.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildFromCustomAttributes(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
            {
                // CustomPropertyGetInvoker carries the context, object, property and parameters
                // and is applied to each attribute in turn.
                return global::Microsoft.FSharp.Collections.ArrayModule.TryPick<object, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.CustomPropertyGetInvoker(ctx, irObject, info, irParams), info.GetCustomAttributes(typeof(global::Alea.CUDA.Builders.ICustomPropertyGetBuilder), false));
            }

            /// <summary>
            /// Same search as TryBuildFromCustomAttributes, but over the attributes on
            /// ReflectedType, the type through which this PropertyInfo was obtained. It uses
            /// CustomPropertyGetUnboxInvoker rather than CustomPropertyGetInvoker.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildFromDeclaringTypeAttributes(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
            {
                return global::Microsoft.FSharp.Collections.ArrayModule.TryPick<object, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.CustomPropertyGetUnboxInvoker(ctx, irObject, info, irParams), info.ReflectedType.GetCustomAttributes(typeof(global::Alea.CUDA.Builders.ICustomPropertyGetBuilder), false));
            }

            /// <summary>
            /// Looks the property up in the customBuilders table reached through instanceRef. If it
            /// is registered, its builders are tried in list order until one returns Some; a
            /// property with no entry gives None without invoking anything.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildFromRegisteredBuilders(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
            {
                // ContainsKey is checked before the indexer, so a property without an entry never
                // reaches the indexer's missing-key error.
                if (global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.CUDA.Builders.IRPropertyGetBuilder>(this.instanceRef.contents).customBuilders.ContainsKey(info))
                {
                    return global::Microsoft.FSharp.Collections.ListModule.TryPick<global::Alea.CUDA.Builders.ICustomPropertyGetBuilder, global::Alea.CUDA.Constructs.IRValue>(new global::Alea.CUDA.Builders.CustomBuilderInvoker(ctx, irObject, info, irParams), global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<global::Alea.CUDA.Builders.IRPropertyGetBuilder>(this.instanceRef.contents).customBuilders[info]);
                }
                // A null option is None: no builder is registered for this property.
                return null;
            }

            /// <summary>
            /// Treats the property read as a call to its getter method and hands it to
            /// TryBuildReflectedCall, with the same instance and parameter list.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildReflectedGet(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
            {
                // GetGetMethod() with no argument returns only a public getter; for a property
                // whose getter is not public it yields null.
                return global::Alea.CUDA.Builders.IRCommonInstructionBuilder.Instance.TryBuildReflectedCall(ctx, exprToValue, irObject, info.GetGetMethod(), irParams);
            }

            /// <summary>
            /// Handles reading the contents of an F# ref cell. It returns Some only when there is
            /// an instance, the parameter list is empty, the reflected type is some
            /// FSharpRef&lt;T&gt;, and the property name equals one of two names from the string
            /// table. In every other case it returns None.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildRefCellValue(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
            {
                global::System.Type reflectedType = info.ReflectedType;
                // TailOrNull is null only for an empty F# list, so any index argument, or a
                // missing instance, rules this path out. For example, a read with one index
                // argument returns None here.
                if (irObject == null || irParams.TailOrNull != null)
                    return null;
                bool isRefCell;
                if (reflectedType.IsGenericType)
                {
                    global::System.Type genericDefinition = reflectedType.GetGenericTypeDefinition();
                    // FSharpRef<object> is used only to get its generic definition; comparing
                    // definitions lets FSharpRef<int>, FSharpRef<string> and every other
                    // instantiation match.
                    global::System.Type refType = typeof(global::Microsoft.FSharp.Core.FSharpRef<object>);
                    global::System.Type refDefinition;
                    if (refType.IsGenericType)
                        refDefinition = refType.GetGenericTypeDefinition();
                    else
                        refDefinition = refType;
                    // Compares the two type definitions for equality; a non-generic reflected type
                    // never reaches this point and counts as not a ref cell.
                    isRefCell = global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Type>(genericDefinition, refDefinition);
                }
                else
                    isRefCell = false;
                bool isValueAccess;
                if (isRefCell)
                {
                    // String.Equals compares ordinally and is case-sensitive, so only exact
                    // spellings of the two names match.
                    if (global::System.String.Equals(info.Name, global::Resources2.StringTable.GetString2(265458)))
                        isValueAccess = true;
                    else
                        isValueAccess = global::System.String.Equals(info.Name, global::Resources2.StringTable.GetString2(265478));
                }
                else
                    isValueAccess = false;
                if (isValueAccess)
                {
                    // The ref cell itself, not a value read from it, is passed to BuildReference
                    // with null as the third argument; the resulting IR value is wrapped in Some.
                    global::Alea.CUDA.Constructs.IRValue refCell = irObject.Value;
                    return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(global::Alea.CUDA.Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx, refCell, null));
                }
                return null;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [global::Microsoft.FSharp.Core.CompilationArgumentCounts(new int[] { 1, 1, 1, 1, 1 })]
            internal global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> TryBuildStructFieldGet(global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Quotations.FSharpExpr, global::Alea.CUDA.Constructs.IRValue> exprToValue, global::Alea.CUDA.Contexts.IRModuleBuildingContext ctx, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> irObject, global::System.Reflection.PropertyInfo info, global::Microsoft.FSharp.Collections.FSharpList<global::Alea.CUDA.Constructs.IRValue> irParams)
            {
                // The field name comes from PropertyNameFormatter and is computed lazily. It is
                // only built when a struct type is reached, and the same cached string is used for
                // both HasField and BuildStructFieldGet.
                global::System.Lazy<string> fieldName = global::Microsoft.FSharp.Control.LazyExtensions.Create<string>(new global::Alea.CUDA.Builders.PropertyNameFormatter(info));
                if (irObject != null)
                {
                    global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue> instance = irObject;
                    // Only reads without index arguments qualify; an indexed property falls
                    // through to None.
                    if (irParams.TailOrNull == null)
                    {
                        global::Alea.CUDA.Constructs.IRValue value = instance.Value;
                        global::Alea.CUDA.Constructs.IRType type = value.Type;
                        bool hasField;
                        // TryStruct being non-null means the instance's IR type is a struct; any
                        // other IR type counts as having no field and skips the name lookup.
                        if (type.TryStruct != null)
                            hasField = value.Type.Struct.HasField(fieldName.Value);
                        else
                            hasField = false;
                        if (hasField)
                        {
                            // Reads the same instance value again before emitting the field read;
                            // this does not change the result.
                            value = instance.Value;
                            return global::Microsoft.FSharp.Core.FSharpOption<global::Alea.CUDA.Constructs.IRValue>.Some(global::Alea.CUDA.Builders.IRCommonInstructionBuilder.Instance.BuildStructFieldGet(ctx, value, fieldName.Value));
                        }
                    }
                }
                // None covers a missing instance, index arguments, a non-struct type, or a struct
                // without a field of the formatted name.
                return null;
            }
        }
    }
}
