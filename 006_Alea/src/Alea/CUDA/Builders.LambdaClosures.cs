/*
 * Builds IR for lambdas and function pointers applied one argument group at a time, and finds
 * custom builders for constant values. Each application hands a collector closure some argument
 * groups, and the collector adds them to the groups it already holds. When the total reaches the
 * parameter count, it either binds the lambda's variables in a new scope and builds the body, or
 * emits one call. When the total is still short, it passes the new groups through BuildValueFreeze
 * and returns an IRLambdaValue that wraps a new collector holding the longer list. Too many groups
 * throws. IRConstantBuilder looks up constant builders by the value's runtime type, first in a
 * registry and then in attributes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static Alea.CUDA.Common;
using static Alea.CUDA.Constructs;
using static Alea.CUDA.Contexts;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using ArrayModule = Microsoft.FSharp.Collections.ArrayModule;
using ListModule = Microsoft.FSharp.Collections.ListModule;

namespace Alea.CUDA
{
    public static partial class Builders
    {
        internal partial class NestedVarBindingBuilder : FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue>
        {
            /// <summary>
            /// Runs once all argument groups are present. It binds every lambda variable to its
            /// value in a new scope of the captured variable table, builds the body, and then
            /// undoes both the scope and the table swap.
            /// </summary>
            public override IRValue Invoke(FSharpList<FSharpList<IRValue>> irValues)
            {
                // The body must see the variables that were in scope where the lambda was defined,
                // not the caller's. The swap installs the captured table and returns the current
                // one, which the finally block puts back.
                SymbolTable<IRValue> savedTable = BuildingContext.SwapIRVariableTable(VariableTable);
                SymbolTable<IRValue> table = BuildingContext.IRVariableTable;
                // The new empty dictionary goes on top of the scope stack, so bindings made here
                // hide outer names and are dropped again by DecreaseScope.
                table.scopeStack = FSharpList<Dictionary<string, IRValue>>.Cons(new Dictionary<string, IRValue>(), table.scopeStack);
                FSharpList<FSharpList<FSharpVar>> varLists = ListModule.Map<FSharpList<FSharpVar>, FSharpList<FSharpVar>>(new MutableVarListCopy(), VarLists);
                IRValue result;
                try
                {
                    FSharpFunc<FSharpList<FSharpVar>, FSharpFunc<FSharpList<IRValue>, Unit>> bind = new ParameterBinderFunction(Builder, BuildingContext);
                    // The i-th variable list is paired with the i-th value list. F# Iterate2
                    // throws if the two lists differ in length; the collectors only call this once
                    // the group count equals the parameter count.
                    ListModule.Iterate2<FSharpList<FSharpVar>, FSharpList<IRValue>>(bind, varLists, irValues);
                    result = BuildBody.Invoke(null);
                }
                finally
                {
                    // The scope is popped while the captured table is still installed. Swapping
                    // back first would pop a scope from the caller's table instead.
                    BuildingContext.IRVariableTable.DecreaseScope();
                    BuildingContext.SwapIRVariableTable(savedTable);
                }
                return result;
            }
        }

        /// <summary>
        /// Passes one value through BuildValueFreeze using the captured builder and context.
        /// FreezeValuesFunction maps it over a group.
        /// </summary>
        [Serializable]
        internal class ValueFreezeFunction : FSharpFunc<IRValue, IRValue>
        {
            public IRCommonInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ValueFreezeFunction(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(IRValue irValue)
            {
                return Builder.BuildValueFreeze(Context, irValue);
            }
        }

        /// <summary>
        /// Applies BuildValueFreeze to every value of one argument group and keeps the order.
        /// </summary>
        [Serializable]
        internal class FreezeValuesFunction : FSharpFunc<FSharpList<IRValue>, FSharpList<IRValue>>
        {
            public IRCommonInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal FreezeValuesFunction(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override FSharpList<IRValue> Invoke(FSharpList<IRValue> irValues)
            {
                return ListModule.Map<IRValue, IRValue>(new ValueFreezeFunction(Builder, Context), irValues);
            }
        }

        /// <summary>
        /// Partial-application state for a lambda. ParamCount is the number of variable groups;
        /// AppliedCount is the number of value groups already held in AppliedValues.
        /// </summary>
        [Serializable]
        internal class LambdaArgumentCollector : FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue>
        {
            public IRCommonInstructionBuilder Builder;
            public IRModuleBuildingContext Context;
            public FSharpFunc<Unit, IRValue> BuildBody;
            public IRType ReturnType;
            public SymbolTable<IRValue> VariableTable;
            public FSharpList<FSharpList<FSharpVar>> Vars;
            public FSharpList<FSharpList<IRValue>> AppliedValues;
            public FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> Finish;
            public int ParamCount;
            public int AppliedCount;

            internal LambdaArgumentCollector(IRCommonInstructionBuilder builder, IRModuleBuildingContext context, FSharpFunc<Unit, IRValue> buildBody, IRType returnType, SymbolTable<IRValue> irVariableTable, FSharpList<FSharpList<FSharpVar>> vars, FSharpList<FSharpList<IRValue>> irValues, FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> finish, int paramCount, int appliedCount)
            {
                Builder = builder;
                Context = context;
                BuildBody = buildBody;
                ReturnType = returnType;
                VariableTable = irVariableTable;
                Vars = vars;
                AppliedValues = irValues;
                Finish = finish;
                ParamCount = paramCount;
                AppliedCount = appliedCount;
            }

            /// <summary>
            /// Worked example: for fun a (b, c) -&gt; ..., ParamCount is 2. Applying [[x]] gives a
            /// count of 1, so x is frozen and a new lambda value holding [[x']] is returned.
            /// Applying that to [[y; z]] gives a count of 2, and Finish receives [[x']; [y; z]].
            /// Only groups stored for later are frozen; the last groups pass through unchanged.
            /// </summary>
            public override IRValue Invoke(FSharpList<FSharpList<IRValue>> irValues)
            {
                int count = AppliedCount + irValues.Length;
                if (count == ParamCount)
                {
                    return Finish.Invoke(Operators.op_Append<FSharpList<IRValue>>(AppliedValues, irValues));
                }
                if (count > ParamCount)
                {
                    // More groups than the lambda has parameter groups is an error; no partial
                    // result is built.
                    throw new Exception(Resources2.StringTable.GetString2(264356));
                }
                FSharpList<FSharpList<IRValue>> frozen = ListModule.Map<FSharpList<IRValue>, FSharpList<IRValue>>(new FreezeValuesFunction(Builder, Context), irValues);
                // The held list is appended to, never changed, so this collector stays valid and
                // can be applied again with other arguments. The new collector gets its
                // AppliedCount from the new list's length.
                FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> next = Builders.BuildLambdaCollector(Builder, Context, BuildBody, ReturnType, VariableTable, Vars, Operators.op_Append<FSharpList<IRValue>>(AppliedValues, frozen));
                // The type given to the new lambda value is the one held in ReturnType, which
                // BuildLambdaCollector fills from its irLambdaType argument.
                return new IRLambdaValue(ReturnType, next);
            }
        }

        [Serializable]
        internal class TupleOrSingleFunction : FSharpFunc<FSharpList<IRValue>, IRValue>
        {
            public IRCommonInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal TupleOrSingleFunction(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            /// <summary>
            /// Turns one argument group into one call argument. Example: [a] gives a itself, [b; c]
            /// gives a tuple built by BuildTupleNew, and an empty group throws.
            /// </summary>
            public override IRValue Invoke(FSharpList<IRValue> irValues)
            {
                if (irValues.IsEmpty)
                {
                    throw new Exception(Resources2.StringTable.GetString2(264426));
                }
                if (irValues.Tail.IsEmpty)
                {
                    return irValues.Head;
                }
                return Builder.BuildTupleNew(Context, irValues);
            }
        }

        /// <summary>
        /// Passes one function-pointer argument through BuildValueFreeze; ParamsFreezeFunction maps
        /// it over a group.
        /// </summary>
        [Serializable]
        internal class ParamFreezeFunction : FSharpFunc<IRValue, IRValue>
        {
            public IRCommonInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ParamFreezeFunction(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override IRValue Invoke(IRValue irValue)
            {
                return Builder.BuildValueFreeze(Context, irValue);
            }
        }

        /// <summary>
        /// Applies BuildValueFreeze to each value of one group and keeps the order, like
        /// FreezeValuesFunction.
        /// </summary>
        [Serializable]
        internal class ParamsFreezeFunction : FSharpFunc<FSharpList<IRValue>, FSharpList<IRValue>>
        {
            public IRCommonInstructionBuilder Builder;
            public IRModuleBuildingContext Context;

            internal ParamsFreezeFunction(IRCommonInstructionBuilder builder, IRModuleBuildingContext context)
            {
                Builder = builder;
                Context = context;
            }

            public override FSharpList<IRValue> Invoke(FSharpList<IRValue> irParams)
            {
                return ListModule.Map<IRValue, IRValue>(new ParamFreezeFunction(Builder, Context), irParams);
            }
        }

        /// <summary>
        /// Partial-application state for a call through a function value. The limit is
        /// FunctionType.NumParams, and Arguments holds the groups supplied so far.
        /// </summary>
        [Serializable]
        internal class FunctionApplyFunction : FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue>
        {
            public IRCommonInstructionBuilder Builder;
            public IRValue Function;
            public IRModuleBuildingContext Context;
            public IRFunctionType FunctionType;
            public FSharpList<FSharpList<IRValue>> Arguments;
            public int AppliedCount;

            internal FunctionApplyFunction(IRCommonInstructionBuilder builder, IRValue function, IRModuleBuildingContext context, IRFunctionType functionType, FSharpList<FSharpList<IRValue>> irParams, int appliedCount)
            {
                Builder = builder;
                Function = function;
                Context = context;
                FunctionType = functionType;
                Arguments = irParams;
                AppliedCount = appliedCount;
            }

            /// <summary>
            /// Works like the lambda collector. Example: with NumParams = 3 and one group held,
            /// applying two groups emits the call with all three groups, applying one group returns
            /// another collector holding two, and applying three throws.
            /// </summary>
            public override IRValue Invoke(FSharpList<FSharpList<IRValue>> irParams)
            {
                int count = AppliedCount + irParams.Length;
                if (count == FunctionType.NumParams)
                {
                    return Builders.BuildFunctionApplication(Builder, Function, Context, Operators.op_Append<FSharpList<IRValue>>(Arguments, irParams));
                }
                if (count > FunctionType.NumParams)
                {
                    throw new Exception(Resources2.StringTable.GetString2(264488));
                }
                FSharpList<FSharpList<IRValue>> frozen = ListModule.Map<FSharpList<IRValue>, FSharpList<IRValue>>(new ParamsFreezeFunction(Builder, Context), irParams);
                // A partial call has no lambda type of its own, so a fresh lambda type is created
                // from the module's IRContext.
                IRType lambdaType = IRLambdaType.Create(Context.IRContext);
                FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> next = Builders.BuildApplicationCollector(Builder, Function, Context, FunctionType, Operators.op_Append<FSharpList<IRValue>>(Arguments, frozen));
                return new IRLambdaValue(lambdaType, next);
            }
        }

        /// <summary>
        /// The collector of a lambda's argument groups, holding those applied so far.
        /// </summary>
        internal static FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> BuildLambdaCollector(IRCommonInstructionBuilder builder, IRModuleBuildingContext ctx, FSharpFunc<Unit, IRValue> buildBody, IRType irLambdaType, SymbolTable<IRValue> irVariableTable, FSharpList<FSharpList<FSharpVar>> vars, FSharpList<FSharpList<IRValue>> irValues)
        {
            // ParamCount is the number of variable groups and AppliedCount the number of groups
            // already given. The finisher shares the same variable table and variables, so it
            // binds the full list of groups against them.
            return new LambdaArgumentCollector(builder, ctx, buildBody, irLambdaType, irVariableTable, vars, irValues, new NestedVarBindingBuilder(builder, ctx, buildBody, irVariableTable, vars), vars.Length, irValues.Length);
        }

        /// <summary>
        /// The collector of a function pointer's argument groups, holding those applied so far.
        /// </summary>
        internal static FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> BuildApplicationCollector(IRCommonInstructionBuilder builder, IRValue function, IRModuleBuildingContext ctx, IRFunctionType functionType, FSharpList<FSharpList<IRValue>> irParams)
        {
            // AppliedCount starts at the length of the groups already supplied, so the count check
            // in FunctionApplyFunction includes them.
            return new FunctionApplyFunction(builder, function, ctx, functionType, irParams, irParams.Length);
        }

        /// <summary>
        /// Calls the function with one argument per group: a tupled group becomes one tuple.
        /// </summary>
        internal static IRValue BuildFunctionApplication(IRCommonInstructionBuilder builder, IRValue function, IRModuleBuildingContext ctx, FSharpList<FSharpList<IRValue>> irParams)
        {
            // The call gets exactly one argument per group, in the order the groups were applied.
            return builder.BuildCall(ctx, function, ListModule.Map<FSharpList<IRValue>, IRValue>(new TupleOrSingleFunction(builder, ctx), irParams));
        }

        /// <summary>
        /// Binds one quotation variable to an IR value in the context's current variable table.
        /// </summary>
        [Serializable]
        internal class BindVariableFunction : OptimizedClosures.FSharpFunc<FSharpVar, IRValue, Unit>
        {
            public IRModuleBuildingContext Context;

            internal BindVariableFunction(IRModuleBuildingContext context)
            {
                Context = context;
            }

            public override Unit Invoke(FSharpVar variable, IRValue irValue)
            {
                // The key is the variable's Name string, not the Var object itself.
                Context.IRVariableTable[variable.Name] = irValue;
                // F# represents unit as null, so returning null is the unit result.
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Sealed]
        public sealed partial class IRConstantBuilder : OverloadableBuilder<Type, ICustomConstantBuilder>
        {
            /// <summary>
            /// A reference cell to this instance; the lookup methods read customBuilders through
            /// it.
            /// </summary>
            internal FSharpRef<IRConstantBuilder> SelfRef;

            internal IRConstantBuilder()
            {
                SelfRef = new FSharpRef<IRConstantBuilder>(this);
            }
            internal static Lazy<IRConstantBuilder> InstanceLazy;
            /// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
            static IRConstantBuilder()
            {
                global::Globals.BuildersStartupState.InitializationState = 0;
            }
            internal static int StaticInitCounter;
            internal int InitCounter;

            /// <summary>
            /// The instance is created on first access through the lazy value and shared by every
            /// caller afterwards.
            /// </summary>
            public static IRConstantBuilder Instance
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return IRConstantBuilder.InstanceLazy.Value;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue Build<F>(IRModuleBuildingContext ctx, IRType irType, F clrObject)
            {
                // Wraps this builder in a ConstantBuildFunction and applies it to the context, IR
                // type and CLR value in one call; the generic F is kept in that call.
                return FSharpFunc<IRModuleBuildingContext, IRType>.InvokeFast<F, IRValue>(
                    new ConstantBuildFunction<F>(this), ctx, irType, clrObject);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Type GetObjectType(object obj)
            {
                // A null value is treated as having type object, so lookups for null use the
                // builders and attributes of object.
                return obj != null ? obj.GetType()
                    : typeof(object);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new[] { 1, 1, 1, 1 })]
            internal FSharpOption<IRValue> TryBuildFromCustomBuilders(FSharpFunc<IRType, FSharpFunc<object, IRValue>> builder,
                IRModuleBuildingContext ctx, IRType irType, object clrObject)
            {
                var t = this.GetObjectType(clrObject);
                // Generic type definitions never match. For a registered type, TryPick tries that
                // type's builders in list order and returns the first Some. An unregistered type
                // gives null, which is None in F#.
                return !t.IsGenericTypeDefinition
                    && SelfRef.contents.customBuilders.ContainsKey(t)
                    ? ListModule.TryPick<ICustomConstantBuilder, IRValue>(new CustomBuildArguments(ctx, irType, clrObject), SelfRef.contents.customBuilders[t])
                    : null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [CompilationArgumentCounts(new[] { 1, 1, 1, 1 })]
            internal FSharpOption<IRValue> TryBuildFromAttributes(FSharpFunc<IRType, FSharpFunc<object, IRValue>> builder,
                IRModuleBuildingContext ctx, IRType irType, object clrObject)
            {
                var t = this.GetObjectType(clrObject);
                // Attribute lookup passes true for inherit, so an ICustomConstantBuilder attribute on a
                // base class also applies. The first attribute that yields a value is used, and
                // None means no attribute could build one.
                return ArrayModule.TryPick<object, IRValue>(new AttributeConstantBuilderFunction(ctx, irType, clrObject),
                    t.GetCustomAttributes(typeof(ICustomConstantBuilder), true));
            }
        }
    }
}
