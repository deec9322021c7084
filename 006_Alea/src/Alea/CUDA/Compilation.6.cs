using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Alea.CUDA;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.CUDA
{
    public static partial class Compilation
    {
        internal partial class ConstantGlobalVariable<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.GlobalVariable<T>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Resources.GlobalVariable<T> Invoke(Contexts.IRModuleBuildingContext a)
            {
                {
                    // The name is built before the source location is pushed because the location
                    // text includes the name.
                    var name = a.IRGlobalVariableNameBuilder.build(Contexts.NameSchema.Auto);
                    var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Type, string>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<Type, string>>, Unit, string, string, Tuple<string, Type>>("global variable [%s Type: %A]"));
                    // Produces the text "global variable [<name> Type: <type>]" and pushes it as
                    // the location for errors raised while building this variable.
                    a.PushSourceLocation(FSharpFunc<string, Type>.InvokeFast<string>(new Alea.CUDA.Compilation.CurriedTypeNameFormatter(format), name, ClrType));
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, ClrType);
                    // Uses the same qualifier and Constant address space as the other global
                    // builders. The returned resource carries addrSpace, so the two must stay in
                    // step.
                    var typeQual = new Common.TypeQualifier(true, false);
                    var addrSpace = Common.AddressSpace.Constant;
                    var irGlobal = Builders.IRGlobalVariableBuilder.Instance.Declare(a, name, irType, typeQual, addrSpace);
                    // The IR constant is built from InitValue using irType, so the value must
                    // match ClrType.
                    var irValue = Builders.IRConstantBuilder.Instance.Build<T>(a, irType, InitValue);
                    Builders.IRGlobalVariableBuilder.Instance.Define(a, irGlobal, irValue);
                    // Pops the location pushed above, so the context's location stack is the same
                    // after this builder returns.
                    a.PopSourceLocation();
                    return new Resources.GlobalVariable<T>(name, addrSpace);
                }
            }
        }
        /// <summary>
        /// Declares a constant-memory scalar of ElementType initialized to its default value.
        /// </summary>
        [Serializable]
        internal class DefaultGlobalVariable<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.GlobalVariable<T>>
        {
            public Type ElementType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DefaultGlobalVariable(Type a) 
            {
                this.ElementType = a;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Resources.GlobalVariable<T> Invoke(Contexts.IRModuleBuildingContext a)
            {
                {
                    var name = a.IRGlobalVariableNameBuilder.build(Contexts.NameSchema.Auto);
                    var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Type, string>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<Type, string>>, Unit, string, string, Tuple<string, Type>>("global variable [%s Type: %A]"));
                    a.PushSourceLocation(FSharpFunc<string, Type>.InvokeFast<string>(new Alea.CUDA.Compilation.CurriedNameClosure(format), name, ElementType));
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, ElementType);
                    var typeQual = new Common.TypeQualifier(true, false);
                    var addrSpace = Common.AddressSpace.Constant;
                    var irGlobal = Builders.IRGlobalVariableBuilder.Instance.Declare(a, name, irType, typeQual, addrSpace);
                    // With no initial value, the variable is defined with the default value of its
                    // IR type.
                    var irValue = Builders.IRCommonInstructionBuilder.Instance.BuildDefaultValue(a, irType);
                    Builders.IRGlobalVariableBuilder.Instance.Define(a, irGlobal, irValue);
                    a.PopSourceLocation();
                    return new Resources.GlobalVariable<T>(name, addrSpace);
                }
            }
        }
        /// <summary>
        /// Declares a constant-memory array of Length elements of ElementType.
        /// </summary>
        [Serializable]
        internal class GlobalArrayVariable<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.GlobalArray<T>>
        {
            public int Length;
            public Type ElementType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal GlobalArrayVariable(int a, Type b) 
            {
                this.Length = a;
                this.ElementType = b;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Resources.GlobalArray<T> Invoke(Contexts.IRModuleBuildingContext a)
            {
                {
                    var name = a.IRGlobalVariableNameBuilder.build(Contexts.NameSchema.Auto);
                    var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Type, FSharpFunc<int, string>>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<Type, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, Type, int>>("global variable [%s Type: %A Length: %d]"));
                    // Example location text: "global variable [<name> Type: System.Single Length:
                    // 16]".
                    a.PushSourceLocation(FSharpFunc<string, Type>.InvokeFast<int, string>(new Alea.CUDA.Compilation.NameTypeIntClosure(format), name, ElementType, Length));
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, ElementType);
                    // The element type is wrapped in a fixed-length array type. Length is taken as
                    // given here and also stored in the returned resource.
                    var irType2 = Constructs.IRArrayType.Create(a.IRContext, irType, Length, null);
                    var typeQual = new Common.TypeQualifier(true, false);
                    var addrSpace = Common.AddressSpace.Constant;
                    var irGlobal = Builders.IRGlobalVariableBuilder.Instance.Declare(a, name, irType2, typeQual, addrSpace);
                    // Defined without an initializer, unlike the scalar variables.
                    Builders.IRGlobalVariableBuilder.Instance.Define(a, irGlobal);
                    a.PopSourceLocation();
                    // The resource keeps Length so callers know the array size without the IR
                    // type.
                    return new Resources.GlobalArray<T>(name, addrSpace, Length);
                }
            }
        }
        /// <summary>
        /// Compiles a quotation into a named device function, with inlining left to the function
        /// builder.
        /// </summary>
        [Serializable]
        internal class DeviceFunctionBuilder<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.Function<T>>
        {
            public FSharpExpr<T> FunctionExpr;
            public Type FunctionType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DeviceFunctionBuilder(FSharpExpr<T> functionExpr, Type a) 
            {
                this.FunctionExpr = functionExpr;
                this.FunctionType = a;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Resources.Function<T> Invoke(Contexts.IRModuleBuildingContext a)
            {
                {
                    // The location is pushed before naming and type building, so errors from those
                    // steps report this quotation. It is popped after the definition, so the push
                    // and pop stay paired on success.
                    a.PushSourceLocation(FunctionExpr);
                    var name = a.IRDeviceFunctionNameBuilder.build(Contexts.NameSchema.Auto);
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, FunctionType);
                    // A null TryLambda means the built type is not a function type, so the
                    // expression cannot become a device function; compilefailwith stops
                    // compilation here with an InvalidFunctionExpression error.
                    if (irType.TryLambda == null)
                    {
                        Common.compilefailwith<Unit>(Common.CompileError.NewInvalidFunctionExpression("Function expression is invalid. It might be caused when the lambda expression(s) are not inlined."));
                    }
                    var irDeviceFunType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(a, irType);
                    var irFunc = Builders.IRFunctionBuilder.Instance.Declare(a, name, irDeviceFunType);

                    // A null inline option leaves inlining to DefineFunction's default, unlike the
                    // explicit builders below.
                    Builders.IRFunctionBuilder.Instance.DefineFunction(a, irFunc, FunctionExpr, null);
                    a.PopSourceLocation();
                    return new Resources.Function<T>(name);
                }
            }
        }
        [Serializable]
        internal class InlineDeviceFunctionBuilder<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.Function<T>>
        {
            public FSharpExpr<T> FunctionExpr;
            public Type FunctionType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal InlineDeviceFunctionBuilder(FSharpExpr<T> functionExpr, Type a) 
            {
                this.FunctionExpr = functionExpr;
                this.FunctionType = a;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Resources.Function<T> Invoke(Contexts.IRModuleBuildingContext a)
            {
                {
                    a.PushSourceLocation(FunctionExpr);
                    var name = a.IRDeviceFunctionNameBuilder.build(Contexts.NameSchema.Auto);
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, FunctionType);
                    if (irType.TryLambda == null)
                    {
                        Common.compilefailwith<Unit>(Common.CompileError.NewInvalidFunctionExpression("Function expression is invalid. It might be caused when the lambda expression(s) are not inlined."));
                    }
                    var irDeviceFunType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(a, irType);
                    var irFunc = Builders.IRFunctionBuilder.Instance.Declare(a, name, irDeviceFunType);
                    // Some(true) requests inlining of this function; otherwise the build is the
                    // same as DeviceFunctionBuilder.
                    Builders.IRFunctionBuilder.Instance.DefineFunction(a, irFunc, FunctionExpr, FSharpOption<bool>.Some(true));
                    a.PopSourceLocation();
                    return new Resources.Function<T>(name);
                }
            }
        }
        [Serializable]
        internal class NoInlineDeviceFunctionBuilder<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.Function<T>>
        {
            public FSharpExpr<T> FunctionExpr;
            public Type FunctionType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NoInlineDeviceFunctionBuilder(FSharpExpr<T> functionExpr, Type a) 
            {
                this.FunctionExpr = functionExpr;
                this.FunctionType = a;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Resources.Function<T> Invoke(Contexts.IRModuleBuildingContext a)
            {
                {
                    a.PushSourceLocation(FunctionExpr);
                    var name = a.IRDeviceFunctionNameBuilder.build(Contexts.NameSchema.Auto);
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, FunctionType);
                    if (irType.TryLambda == null)
                    {
                        Common.compilefailwith<Unit>(Common.CompileError.NewInvalidFunctionExpression("Function expression is invalid. It might be caused when the lambda expression(s) are not inlined."));
                    }
                    var irDeviceFunType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(a, irType);
                    var irFunc = Builders.IRFunctionBuilder.Instance.Declare(a, name, irDeviceFunType);
                    // Some(false) keeps this function out of line; otherwise the build is the same
                    // as DeviceFunctionBuilder.
                    Builders.IRFunctionBuilder.Instance.DefineFunction(a, irFunc, FunctionExpr, FSharpOption<bool>.Some(false));
                    a.PopSourceLocation();
                    return new Resources.Function<T>(name);
                }
            }
        }
        /// <summary>
        /// Compiles a quotation into a named kernel entry.
        /// </summary>
        [Serializable]
        internal class KernelFunctionBuilder<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.Kernel<T>>
        {
            public FSharpExpr<T> FunctionExpr;
            public Type KernelType;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal KernelFunctionBuilder(FSharpExpr<T> functionExpr, Type a) 
            {
                this.FunctionExpr = functionExpr;
                this.KernelType = a;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Resources.Kernel<T> Invoke(Contexts.IRModuleBuildingContext a)
            {
                {
                    a.PushSourceLocation(FunctionExpr);
                    var name = a.IRKernelFunctionNameBuilder.build(Contexts.NameSchema.Auto);
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, KernelType);
                    // The same lambda-type check as for device functions; a kernel body must also
                    // be a function type.
                    if (irType.TryLambda == null)
                    {
                        Common.compilefailwith<Unit>(Common.CompileError.NewInvalidFunctionExpression("Function expression is invalid. It might be caused when the lambda expression(s) are not inlined."));
                    }
                    // Kernels take a kernel function type, not a device function type, built from
                    // the same lambda type.
                    var irKernelFuncType = Builders.IRTypeBuilder.Instance.BuildKernelFunctionTypeFromLambdaType(a, irType);
                    var irKernel = Builders.IRFunctionBuilder.Instance.Declare(a, name, irKernelFuncType);
                    Builders.IRFunctionBuilder.Instance.DefineKernel(a, irKernel, FunctionExpr);
                    a.PopSourceLocation();
                    // The kernel resource keeps the quotation as well as the name, unlike
                    // Function<T>, which keeps only the name.
                    return new Resources.Kernel<T>(name, FunctionExpr);
                }
            }
        }
        /// <summary>
        /// The closures below split the curried printf formatter into one-argument steps: string,
        /// then Type, then int. Each step wraps the next partial application.
        /// </summary>
        [Serializable]
        internal class IntNameClosure : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> NameFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntNameClosure(FSharpFunc<int, string> clo3) 
            {
                this.NameFunction = clo3;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(int a)
            {
                return this.NameFunction.Invoke(a);
            }
        }
        [Serializable]
        internal class TypeIntNameClosure : FSharpFunc<Type, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, FSharpFunc<int, string>> Function;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeIntNameClosure(FSharpFunc<Type, FSharpFunc<int, string>> clo2) 
            {
                this.Function = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int, string> Invoke(Type a)
            {
                var clo3 = Function.Invoke(a);
                return new Alea.CUDA.Compilation.IntNameClosure(clo3);
            }
        }
        [Serializable]
        internal class NameTypeIntClosure : FSharpFunc<string, FSharpFunc<Type, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<Type, FSharpFunc<int, string>>> Function;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal NameTypeIntClosure(FSharpFunc<string, FSharpFunc<Type, FSharpFunc<int, string>>> clo1) 
            {
                this.Function = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Type, FSharpFunc<int, string>> Invoke(string a)
            {
                var clo2 = Function.Invoke(a);
                return new Alea.CUDA.Compilation.TypeIntNameClosure(clo2);
            }
        }
        /// <summary>
        /// The two-argument form used by the scalar global-variable location text: string, then
        /// Type.
        /// </summary>
        [Serializable]
        internal class CurriedNameClosure : FSharpFunc<string, FSharpFunc<Type, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<Type, string>> NameFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedNameClosure(FSharpFunc<string, FSharpFunc<Type, string>> clo1) 
            {
                this.NameFunction = clo1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<Type, string> Invoke(string a)
            {
                var clo2 = NameFunction.Invoke(a);
                return new Alea.CUDA.Compilation.TypeNameClosure(clo2);
            }
        }
        [Serializable]
        internal class TypeNameClosure : FSharpFunc<Type, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, string> NameFunction;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal TypeNameClosure(FSharpFunc<Type, string> clo2) 
            {
                this.NameFunction = clo2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(Type a)
            {
                return this.NameFunction.Invoke(a);
            }
        }
    }
}
