/*
 * Supplies the F# closure objects that the IR builders pass around as first-class functions:
 * argument collectors for curried lambda and function calls, freeze mappers, a parameter binder, a
 * thunk that compiles a quotation into a separate device function, printf continuations and
 * parameterless builder factories. The two collectors take argument groups one application at a
 * time. While too few groups have arrived, they return an IRLambdaValue wrapping a new collector
 * that holds the groups so far. Once enough have arrived, they emit the real call. Most closures
 * capture the builder and module building context they were created with and forward to a method
 * on that builder.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Builders
    {
        internal partial class LambdaArgumentCollector : FSharpFunc<FSharpList<FSharpList<Constructs.IRValue>>, Constructs.IRValue>
        {
            /// <summary>
            /// Each element of args is one argument group, so counts are in groups, not values.
            /// With numValues groups already held and numVars needed, there are three cases:
            /// exactly enough, too few, or too many. For example, with numVars 2 and numValues 1,
            /// one new group finishes the call. Three new groups make four in all: two go to finish
            /// and the result is applied to the last two.
            /// </summary>
            public override Constructs.IRValue Invoke(FSharpList<FSharpList<Constructs.IRValue>> args)
            {
                var numArgs = args.Length;
                var total = numValues + numArgs;
                // Exactly enough groups: every group collected so far is handed to finish, in
                // order.
                if (total == numVars)
                    return finish.Invoke(ListModule.Append(irValues, args));

                // Too few: the new groups are frozen before they are stored. The partial
                // application becomes a new lambda value of the same irLambdaType whose builder
                // carries all groups held so far, so the next application resumes counting from
                // the new total.
                if (total < numVars)
                {
                    var frozen = ListModule.Map(new ValueListFreezer(@this, ctx), args);
                    var next = CreateCallBuilder(@this, ctx, lambdaExpr, bodyExpr, build, irLambdaType, irVariableTable, vars, ListModule.Append(irValues, frozen));
                    return new Constructs.IRLambdaValue(irLambdaType, next);
                }

                // Too many: the combined list is split into a run of numVars groups passed to
                // finish and everything from index numVars onward. The function value returned by
                // finish is then applied to those leftover groups through BuildApplication.
                var all = ArrayModule.OfList(ListModule.Append(irValues, args));
                var consumed = ListModule.OfArray(ArrayModule.GetSubArray(all, Licensing.EmbeddedData.GetValue(117351), numVars));
                var rest = ListModule.OfArray(ArrayModule.GetSubArray(all, numVars, all.Length - numVars));
                var irFunc = finish.Invoke(consumed);
                return @this.BuildApplication(ctx, irFunc, rest);
            }
        }

        /// <summary>
        /// Packs call arguments into a single IR value. One argument stands for itself, two or more
        /// become a tuple built with BuildTupleNew, and an empty list is rejected with an
        /// exception. For example, [a] yields a, while [a; b] yields a new tuple of a and b.
        /// </summary>
        [Serializable]
        internal class CallArgumentBuilder : FSharpFunc<FSharpList<Constructs.IRValue>, Constructs.IRValue>
        {
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;

            internal CallArgumentBuilder(IRCommonInstructionBuilder @this, IRModuleBuildingContext ctx)
            {
                this.@this = @this;
                this.ctx = ctx;
            }

            public override Constructs.IRValue Invoke(FSharpList<Constructs.IRValue> irParams)
            {
                if (!irParams.IsEmpty)
                {
                    if (irParams.Tail.IsEmpty)
                        return irParams.Head;
                    return @this.BuildTupleNew(ctx, irParams);
                }
                throw new Exception(Licensing.StringPool.GetString(76192));
            }
        }

        /// <summary>
        /// Applies BuildValueFreeze to a single value using the captured builder and context;
        /// ValueListFreezeMapper maps it over one argument group.
        /// </summary>
        [Serializable]
        internal class ValueFreezeMapper : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
        {
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;

            internal ValueFreezeMapper(IRCommonInstructionBuilder @this, IRModuleBuildingContext ctx)
            {
                this.@this = @this;
                this.ctx = ctx;
            }

            public override Constructs.IRValue Invoke(Constructs.IRValue irParam)
            {
                return @this.BuildValueFreeze(ctx, irParam);
            }
        }

        /// <summary>
        /// Freezes every value of one group. Mapping this over a list of groups, as
        /// FunctionApplicationAccumulator does, freezes each value of each group while keeping the
        /// grouping unchanged.
        /// </summary>
        [Serializable]
        internal class ValueListFreezeMapper : FSharpFunc<FSharpList<Constructs.IRValue>, FSharpList<Constructs.IRValue>>
        {
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;

            internal ValueListFreezeMapper(IRCommonInstructionBuilder @this, IRModuleBuildingContext ctx)
            {
                this.@this = @this;
                this.ctx = ctx;
            }

            public override FSharpList<Constructs.IRValue> Invoke(FSharpList<Constructs.IRValue> irParams)
            {
                return ListModule.Map(new ValueFreezeMapper(@this, ctx), irParams);
            }
        }

        [Serializable]
        internal class FunctionApplicationAccumulator : FSharpFunc<FSharpList<FSharpList<Constructs.IRValue>>, Constructs.IRValue>
        {
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;
            public Constructs.IRValue irLambda;
            public Constructs.IRFunctionType irFunctionType;
            public FSharpList<FSharpList<Constructs.IRValue>> irParams;
            /// <summary>
            /// Number of argument groups already accumulated in irParams.
            /// </summary>
            public int numParams;

            internal FunctionApplicationAccumulator(IRCommonInstructionBuilder @this, IRModuleBuildingContext ctx, Constructs.IRValue irLambda, Constructs.IRFunctionType irFunctionType, FSharpList<FSharpList<Constructs.IRValue>> irParams, int numParams)
            {
                this.@this = @this;
                this.ctx = ctx;
                this.irLambda = irLambda;
                this.irFunctionType = irFunctionType;
                this.irParams = irParams;
                this.numParams = numParams;
            }

            /// <summary>
            /// Counts groups against irFunctionType.NumParams. An exact count emits the call with
            /// BuildCallValue over all groups. A short count freezes the new groups and returns a
            /// lambda value whose builder holds them, typed with a fresh IRLambdaType from the IR
            /// context. An excess count throws, so unlike LambdaArgumentCollector nothing is
            /// applied to leftovers. Example: with NumParams 3 and one group held, one new group
            /// gives a lambda holding two, and a further group reaches three and builds the call.
            /// </summary>
            public override Constructs.IRValue Invoke(FSharpList<FSharpList<Constructs.IRValue>> args)
            {
                var total = numParams + args.Length;
                if (total == irFunctionType.NumParams)
                    return BuildCallValue(@this, ctx, irLambda, ListModule.Append(irParams, args));

                if (total < irFunctionType.NumParams)
                {
                    var frozen = ListModule.Map(new ValueListFreezeMapper(@this, ctx), args);
                    Constructs.IRType irType = Constructs.IRLambdaType.Create(ctx.IRContext);
                    var next = CreateFunctionCallBuilder(@this, ctx, irLambda, irFunctionType, ListModule.Append(irParams, frozen));
                    return new Constructs.IRLambdaValue(irType, next);
                }
                throw new Exception(Licensing.StringPool.GetString(76251));
            }
        }

        /// <summary>
        /// Binds a quotation variable to the IR value supplied for it, as a two-argument closure so
        /// a caller can invoke it without currying.
        /// </summary>
        [Serializable]
        internal class ParameterBinder : OptimizedClosures.FSharpFunc<FSharpVar, Constructs.IRValue, Unit>
        {
            public IRCommonInstructionBuilder @this;
            public IRModuleBuildingContext ctx;

            internal ParameterBinder(IRCommonInstructionBuilder @this, IRModuleBuildingContext ctx)
            {
                this.@this = @this;
                this.ctx = ctx;
            }

            public override Unit Invoke(FSharpVar variable, Constructs.IRValue irParam)
            {
                // When the diagnostic-info option's tag equals the stored value, the binding goes
                // through BuildVarBind with automatic variable type. Otherwise the value is
                // written straight into the current function's variable table under the variable's
                // name, and no binding instruction is emitted.
                if (ctx.CompileOptions.DiagnosticInfo.Tag == Licensing.EmbeddedData.GetValue(117355))
                {
                    @this.BuildVarBind(ctx, variable, irParam, VariableType.Auto);
                    // F# unit is represented as null, so returning null is the unit result.
                    return null;
                }
                ctx.CurrentIRFunctionBuildingContext.VariableTable[variable.Name] = irParam;
                return null;
            }
        }

        /// <summary>
        /// Continuation for a formatted failure: it raises the formatted message through FailWith.
        /// The declared Type result is never produced and only fixes the type of the surrounding
        /// expression.
        /// </summary>
        [Serializable]
        internal class FailWithTypeFunc : FSharpFunc<string, Type>
        {
            internal FailWithTypeFunc()
            {
            }

            public override Type Invoke(string message)
            {
                return Operators.FailWith<Type>(message);
            }
        }

        [Serializable]
        internal class ValueTypeSelector : FSharpFunc<Constructs.IRValue, Constructs.IRType>
        {
            internal ValueTypeSelector()
            {
            }

            /// <summary>
            /// Projects a value to its IR type; used to turn the argument list into the parameter
            /// type list of a generated function.
            /// </summary>
            public override Constructs.IRType Invoke(Constructs.IRValue irParam)
            {
                return irParam.Type;
            }
        }

        [Serializable]
        internal class IdentityStringFunc : FSharpFunc<string, string>
        {
            internal IdentityStringFunc()
            {
            }

            /// <summary>
            /// Continuation that returns the formatted string unchanged, so formatting through it
            /// yields the plain text.
            /// </summary>
            public override string Invoke(string x)
            {
                return Operators.Identity(x);
            }
        }

        /// <summary>
        /// Deferred work that compiles lambdaExpr into a standalone device function. Its parameter
        /// types come from irParams and its return type from info. The result pairs the IR function
        /// with the building context it was built in.
        /// </summary>
        [Serializable]
        internal class AutoGeneratedFunctionFactory : FSharpFunc<Unit, Tuple<Constructs.IRValue, IRFunctionBuildingContext>>
        {
            public IRModuleBuildingContext ctx;
            public MethodBase info;
            public FSharpExpr lambdaExpr;
            public FSharpList<Constructs.IRValue> irParams;

            internal AutoGeneratedFunctionFactory(IRModuleBuildingContext ctx, MethodBase info, FSharpExpr lambdaExpr, FSharpList<Constructs.IRValue> irParams)
            {
                this.ctx = ctx;
                this.info = info;
                this.lambdaExpr = lambdaExpr;
                this.irParams = irParams;
            }

            public override Tuple<Constructs.IRValue, IRFunctionBuildingContext> Invoke(Unit unitVar)
            {
                Type returnType;
                // Only a MethodInfo carries a return type. Any other MethodBase, such as a
                // constructor, makes the formatted failure throw with info in the message.
                var methodInfo = info as MethodInfo;
                if (methodInfo != null)
                {
                    returnType = methodInfo.ReturnType;
                }
                else
                {
                    returnType = PrintfModule.PrintFormatToStringThen<Type, FSharpFunc<MethodBase, Type>>(
                        new FailWithTypeFunc(),
                        new PrintfFormat<FSharpFunc<MethodBase, Type>, Unit, string, Type, MethodBase>(Licensing.StringPool.GetString(76362)))
                        .Invoke(info);
                }

                var irParamTypes = ListModule.Map(new ValueTypeSelector(), irParams);
                // Defining the new function moves the LLVM builder into that function's blocks.
                // The current insert block is saved here and restored at the end, so later
                // instructions for the caller do not land inside the generated function.
                var savedBlock = LLVMInterop.GetInsertBlock.Value.Invoke(ctx.IRBuilder.LLVM);

                var name = ctx.IRDeviceFunctionNameBuilder.Build(NameSchema.Auto);
                var irFunctionCtx = new IRFunctionBuildingContext(ctx, name);
                // The new function context is pushed so that the declaration and definition below
                // build into it. It and the source location are popped before returning, in
                // reverse order of the pushes.
                ctx.PushIRResourceBuildingContext(irFunctionCtx);

                SourceLocation sourceLocation;
                var quotationLocation = QuotationSourceLocation.TryGet(lambdaExpr);
                // The quotation's own source location is preferred; when none is attached, a
                // description formatted from the generated name is used instead.
                if (quotationLocation == null)
                {
                    sourceLocation = SourceLocation.NewDescription(
                        PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(
                            new IdentityStringFunc(),
                            new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Licensing.StringPool.GetString(46017)))
                            .Invoke(name));
                }
                else
                {
                    sourceLocation = SourceLocation.NewQuotation(quotationLocation.Value);
                }
                ctx.PushSourceLocation(sourceLocation);

                var functionBuilder = IRFunctionBuilder.Instance;
                var irReturnType = IRTypeBuilder.Instance.Build(ctx, returnType);
                // The device function type is derived from the CLR return type and from the IR
                // types of the actual arguments, not from info's declared parameters.
                var irFunctionType = IRTypeBuilder.Instance.BuildDeviceFunctionType(ctx, irReturnType, irParamTypes);
                var irFunction = functionBuilder.Declare(ctx, name, irFunctionType);
                functionBuilder.DefineFunction(ctx, irFunction, lambdaExpr, null);

                ctx.PopSourceLocation();
                ctx.PopIRResourceBuildingContext();
                LLVMInterop.PositionBuilderAtEnd.Value.Invoke(ctx.IRBuilder.LLVM, savedBlock);
                return new Tuple<Constructs.IRValue, IRFunctionBuildingContext>(irFunction, irFunctionCtx);
            }
        }

        [Serializable]
        internal class IdentityFunc : FSharpFunc<string, string>
        {
            internal IdentityFunc()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }

        /// <summary>
        /// Forwards each call to the wrapped closure, giving a separate closure object around the
        /// same string function.
        /// </summary>
        [Serializable]
        internal class CompositeStringFunc : FSharpFunc<string, string>
        {
            public FSharpFunc<string, string> InnerClosure;

            internal CompositeStringFunc(FSharpFunc<string, string> innerClosure)
            {
                InnerClosure = innerClosure;
            }

            public override string Invoke(string arg)
            {
                return InnerClosure.Invoke(arg);
            }
        }

        [Serializable]
        internal class CurriedStringFunc : FSharpFunc<string, FSharpFunc<string, string>>
        {
            public FSharpFunc<string, FSharpFunc<string, string>> OuterClosure;

            internal CurriedStringFunc(FSharpFunc<string, FSharpFunc<string, string>> outerClosure)
            {
                OuterClosure = outerClosure;
            }

            /// <summary>
            /// Calls the outer closure with the first argument and wraps the returned inner
            /// function, so a curried two-string function is passed through one layer at a time.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(string arg)
            {
                var inner = OuterClosure.Invoke(arg);
                return new CompositeStringFunc(inner);
            }
        }

        /// <summary>
        /// Each invocation creates a new IRGlobalVariableBuilder; nothing is cached here.
        /// </summary>
        [Serializable]
        internal class GlobalVariableBuilderFactory : FSharpFunc<Unit, IRGlobalVariableBuilder>
        {
            internal GlobalVariableBuilderFactory()
            {
            }

            public override IRGlobalVariableBuilder Invoke(Unit unitVar)
            {
                return new IRGlobalVariableBuilder();
            }
        }

        [Serializable]
        internal class GlobalInitializer : FSharpFunc<IntPtr, Unit>
        {
            public Constructs.IRValue irPointer;
            public Constructs.IRValue irInitValue;

            internal GlobalInitializer(Constructs.IRValue irPointer, Constructs.IRValue irInitValue)
            {
                this.irPointer = irPointer;
                this.irInitValue = irInitValue;
            }

            /// <summary>
            /// Applied to the LLVM handle of a global. Its alignment is taken from the size info of
            /// the type the IR pointer points to, and its initializer is set to the LLVM value of
            /// irInitValue.
            /// </summary>
            public override Unit Invoke(IntPtr llvmPointer)
            {
                var pointeeType = irPointer.Type.Pointer.PointeeType;
                var alignment = (uint)pointeeType.SizeInfo.alignment;
                LLVMInterop.SetAlignment.Value.Invoke(llvmPointer, alignment);
                LLVMInterop.SetInitializer.Value.Invoke(llvmPointer, irInitValue.LLVM);
                return null;
            }
        }

        /// <summary>
        /// Like the other parameterless factories below, Invoke ignores its unit argument and
        /// returns a new builder on every call.
        /// </summary>
        [Serializable]
        internal class IRTypeBuilderFactory : FSharpFunc<Unit, IRTypeBuilder>
        {
            internal IRTypeBuilderFactory()
            {
            }

            public override IRTypeBuilder Invoke(Unit unitVar)
            {
                return new IRTypeBuilder();
            }
        }

        [Serializable]
        internal class IRStructOrUnionFieldTypeBuilderFactory : FSharpFunc<Unit, IRStructOrUnionFieldTypeBuilder>
        {
            internal IRStructOrUnionFieldTypeBuilderFactory()
            {
            }

            public override IRStructOrUnionFieldTypeBuilder Invoke(Unit unitVar)
            {
                return new IRStructOrUnionFieldTypeBuilder();
            }
        }

        [Serializable]
        internal class ConstantBuilderFactory : FSharpFunc<Unit, IRConstantBuilder>
        {
            internal ConstantBuilderFactory()
            {
            }

            public override IRConstantBuilder Invoke(Unit unitVar)
            {
                return new IRConstantBuilder();
            }
        }

        [Serializable]
        internal partial class ConstantFactory : OptimizedClosures.FSharpFunc<Constructs.IRType, object, Constructs.IRValue>
        {
            public IRConstantBuilder @this;
            public IRModuleBuildingContext ctx;

            internal ConstantFactory(IRConstantBuilder @this, IRModuleBuildingContext ctx)
            {
                this.@this = @this;
                this.ctx = ctx;
            }

            /// <summary>
            /// Uncurried two-argument entry point that builds a constant of the given IR type from
            /// a CLR object by calling BuildValue with the captured context.
            /// </summary>
            public override Constructs.IRValue Invoke(Constructs.IRType irType, object clrObject)
            {
                return this.@this.BuildValue(this.ctx, irType, clrObject);
            }
        }

        [Serializable]
        internal class ObjectToValueAdapter<T> : FSharpFunc<T, Constructs.IRValue>
        {
            public FSharpFunc<object, Constructs.IRValue> InnerClosure;

            internal ObjectToValueAdapter(FSharpFunc<object, Constructs.IRValue> innerClosure)
            {
                InnerClosure = innerClosure;
            }

            /// <summary>
            /// The typed argument is passed on as object, so a value-type T is boxed before the
            /// inner closure sees it.
            /// </summary>
            public override Constructs.IRValue Invoke(T arg)
            {
                return InnerClosure.Invoke(arg);
            }
        }

        [Serializable]
        internal class GenericTypeAdapter<T> : FSharpFunc<Constructs.IRType, FSharpFunc<T, Constructs.IRValue>>
        {
            public FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> OuterClosure;

            internal GenericTypeAdapter(FSharpFunc<Constructs.IRType, FSharpFunc<object, Constructs.IRValue>> outerClosure)
            {
                OuterClosure = outerClosure;
            }

            /// <summary>
            /// Applies the outer closure to the IR type and wraps the result, so callers can pass a
            /// typed value rather than an object.
            /// </summary>
            public override FSharpFunc<T, Constructs.IRValue> Invoke(Constructs.IRType irType)
            {
                var inner = OuterClosure.Invoke(irType);
                return new ObjectToValueAdapter<T>(inner);
            }
        }

        [Serializable]
        internal class ConstantBuilderContextFactory<T> : FSharpFunc<IRModuleBuildingContext, FSharpFunc<Constructs.IRType, FSharpFunc<T, Constructs.IRValue>>>
        {
            public IRConstantBuilder @this;

            internal ConstantBuilderContextFactory(IRConstantBuilder @this)
            {
                this.@this = @this;
            }

            /// <summary>
            /// Produces the curried form: context, then IR type, then typed value. The constant
            /// builder is created for the given context, and its object-taking inner functions are
            /// adapted to T.
            /// </summary>
            public override FSharpFunc<Constructs.IRType, FSharpFunc<T, Constructs.IRValue>> Invoke(IRModuleBuildingContext ctx)
            {
                var builder = CreateConstantBuilder(@this, ctx);
                return new GenericTypeAdapter<T>(builder);
            }
        }

        [Serializable]
        internal class CallBuilderFactory : FSharpFunc<Unit, IRCallBuilder>
        {
            internal CallBuilderFactory()
            {
            }

            public override IRCallBuilder Invoke(Unit unitVar)
            {
                return new IRCallBuilder();
            }
        }

        [Serializable]
        internal class FieldGetBuilderFactory : FSharpFunc<Unit, IRFieldGetBuilder>
        {
            internal FieldGetBuilderFactory()
            {
            }

            public override IRFieldGetBuilder Invoke(Unit unitVar)
            {
                return new IRFieldGetBuilder();
            }
        }

        [Serializable]
        internal class FieldSetBuilderFactory : FSharpFunc<Unit, IRFieldSetBuilder>
        {
            internal FieldSetBuilderFactory()
            {
            }

            public override IRFieldSetBuilder Invoke(Unit unitVar)
            {
                return new IRFieldSetBuilder();
            }
        }

        [Serializable]
        internal class PropertyGetBuilderFactory : FSharpFunc<Unit, IRPropertyGetBuilder>
        {
            internal PropertyGetBuilderFactory()
            {
            }

            public override IRPropertyGetBuilder Invoke(Unit unitVar)
            {
                return new IRPropertyGetBuilder();
            }
        }

        [Serializable]
        internal class PropertySetBuilderFactory : FSharpFunc<Unit, IRPropertySetBuilder>
        {
            internal PropertySetBuilderFactory()
            {
            }

            public override IRPropertySetBuilder Invoke(Unit unitVar)
            {
                return new IRPropertySetBuilder();
            }
        }

        [Serializable]
        internal class NewObjectBuilderFactory : FSharpFunc<Unit, IRNewObjectBuilder>
        {
            internal NewObjectBuilderFactory()
            {
            }

            public override IRNewObjectBuilder Invoke(Unit unitVar)
            {
                return new IRNewObjectBuilder();
            }
        }

        [Serializable]
        internal class InstructionBuilderFactory : FSharpFunc<Unit, IRInstructionBuilder>
        {
            internal InstructionBuilderFactory()
            {
            }

            public override IRInstructionBuilder Invoke(Unit unitVar)
            {
                return new IRInstructionBuilder();
            }
        }

        [Serializable]
        internal class FunctionBuilderFactory : FSharpFunc<Unit, IRFunctionBuilder>
        {
            internal FunctionBuilderFactory()
            {
            }

            public override IRFunctionBuilder Invoke(Unit unitVar)
            {
                return new IRFunctionBuilder();
            }
        }

        [Serializable]
        internal class FailWithValueFunc : FSharpFunc<string, Constructs.IRValue>
        {
            internal FailWithValueFunc()
            {
            }

            /// <summary>
            /// Same continuation as FailWithTypeFunc but typed as an IR value, for formatted
            /// failures in expressions that would otherwise yield one.
            /// </summary>
            public override Constructs.IRValue Invoke(string message)
            {
                return Operators.FailWith<Constructs.IRValue>(message);
            }
        }

        [Serializable]
        internal partial class VarIdentityFunc : FSharpFunc<FSharpVar, FSharpVar>
        {
            internal VarIdentityFunc()
            {
            }
        }
    }
}
