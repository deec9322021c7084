/*
 * Builders that each add one item to an IR module being built and return a named resource for it,
 * together with the Resources types they return and the code that launches a compiled kernel. Each
 * builder's Invoke takes an IRModuleBuildingContext, draws a fresh name from one of the context's
 * name builders, and pushes a source location. It then declares and defines the IR item, pops the
 * location and returns a resource that carries only the name, plus the address space and length
 * for globals. The small closure classes pass curried printf arguments along to build the location
 * strings for globals. A Kernel<T> resource later turns a driver function handle, launch
 * dimensions, a stream and an unmanaged parameter buffer into a curried function of the kernel's
 * arguments, which marshals them and calls cuLaunchKernel once the last one arrives.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Alea.CUDA;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Reflection;
using static Alea.CUDA.Primitive;

namespace Alea.CUDA
{
    public static partial class Compilation
    {
        internal partial class ConstantGlobalVariable<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.GlobalVariable<T>>
        {
            /// <summary>
            /// Emits a constant-address-space global typed by ClrType and initialized from
            /// InitValue; one irType value is used both to declare the global and to build the
            /// constant, so the declaration and the initializer share one IR type.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Resources.GlobalVariable<T> Invoke(Contexts.IRModuleBuildingContext a)
            {
                {
                    // The generated name is the only thing the returned resource carries, so it is
                    // how host code later refers to this global.
                    var name = a.IRGlobalVariableNameBuilder.build(Contexts.NameSchema.Auto);
                    // Turns the format into a curried string -> Type -> string function;
                    // InvokeFast on the next line applies name and type in one call to produce the
                    // location text.
                    var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Type, string>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<Type, string>>, Unit, string, string, Tuple<string, Type>>("global variable [%s Type: %A]"));
                    // Pushed before any IR is built and popped just before returning, so the
                    // location brackets the declare and define steps.
                    a.PushSourceLocation(FSharpFunc<string, Type>.InvokeFast<string>(new Alea.CUDA.Compilation.CurriedTypeNameFormatter(format), name, ClrType));
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, ClrType);
                    var typeQual = new Common.TypeQualifier(true, false);
                    var addrSpace = Common.AddressSpace.Constant;
                    var irGlobal = Builders.IRGlobalVariableBuilder.Instance.Declare(a, name, irType, typeQual, addrSpace);
                    var irValue = Builders.IRConstantBuilder.Instance.Build<T>(a, irType, InitValue);
                    // Define takes the global returned by Declare, so the declaration has to exist
                    // before the initializer is attached.
                    Builders.IRGlobalVariableBuilder.Instance.Define(a, irGlobal, irValue);
                    a.PopSourceLocation();
                    // The IR objects stay inside the context; only the name and address space
                    // leave the builder.
                    return new Resources.GlobalVariable<T>(name, addrSpace);
                }
            }
        }
        /// <summary>
        /// Same steps as ConstantGlobalVariable, but the CLR type comes from the ElementType field
        /// and the initializer is the IR default value for that type rather than a supplied value.
        /// </summary>
        [Serializable]
        internal class DefaultGlobalVariable<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.GlobalVariable<T>>
        {
            /// <summary>
            /// CLR type of the variable, set once by the constructor; within this class T appears
            /// only in the type of the returned resource.
            /// </summary>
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
                    // The location text is built through CurriedNameClosure, the two-argument
                    // chain defined below.
                    a.PushSourceLocation(FSharpFunc<string, Type>.InvokeFast<string>(new Alea.CUDA.Compilation.CurriedNameClosure(format), name, ElementType));
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, ElementType);
                    var typeQual = new Common.TypeQualifier(true, false);
                    var addrSpace = Common.AddressSpace.Constant;
                    var irGlobal = Builders.IRGlobalVariableBuilder.Instance.Declare(a, name, irType, typeQual, addrSpace);
                    // BuildDefaultValue derives the initializer from irType alone, so no CLR value
                    // is needed.
                    var irValue = Builders.IRCommonInstructionBuilder.Instance.BuildDefaultValue(a, irType);
                    Builders.IRGlobalVariableBuilder.Instance.Define(a, irGlobal, irValue);
                    a.PopSourceLocation();
                    return new Resources.GlobalVariable<T>(name, addrSpace);
                }
            }
        }
        /// <summary>
        /// Declares a constant-space array of Length elements of ElementType; unlike the scalar
        /// builders it calls Define without an initializer value.
        /// </summary>
        [Serializable]
        internal class GlobalArrayVariable<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.GlobalArray<T>>
        {
            /// <summary>
            /// Element count, used both for the IR array type and for the returned GlobalArray, so
            /// the host side sees the same length that was declared.
            /// </summary>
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
                    // Three-argument form of the location text; for a length of 16 it ends in
                    // "Length: 16]".
                    var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<Type, FSharpFunc<int, string>>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<Type, FSharpFunc<int, string>>>, Unit, string, string, Tuple<string, Type, int>>("global variable [%s Type: %A Length: %d]"));
                    // NameTypeIntClosure takes name, element type and length one at a time and
                    // hands each on to the format function.
                    a.PushSourceLocation(FSharpFunc<string, Type>.InvokeFast<int, string>(new Alea.CUDA.Compilation.NameTypeIntClosure(format), name, ElementType, Length));
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, ElementType);
                    // The element IR type is wrapped in an array type of Length elements, and that
                    // array type is what gets declared.
                    var irType2 = Constructs.IRArrayType.Create(a.IRContext, irType, Length, null);
                    var typeQual = new Common.TypeQualifier(true, false);
                    var addrSpace = Common.AddressSpace.Constant;
                    var irGlobal = Builders.IRGlobalVariableBuilder.Instance.Declare(a, name, irType2, typeQual, addrSpace);
                    // Two-argument Define: the array is defined without an explicit initial value.
                    Builders.IRGlobalVariableBuilder.Instance.Define(a, irGlobal);
                    a.PopSourceLocation();
                    return new Resources.GlobalArray<T>(name, addrSpace, Length);
                }
            }
        }
        /// <summary>
        /// Compiles a quoted F# function into a device function: FunctionType must map to an IR
        /// lambda type, which becomes a device function signature, is declared under a fresh
        /// device-function name and gets its body from FunctionExpr.
        /// </summary>
        [Serializable]
        internal class DeviceFunctionBuilder<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.Function<T>>
        {
            /// <summary>
            /// Quoted function body; it is also pushed as the source location while the function is
            /// built.
            /// </summary>
            public FSharpExpr<T> FunctionExpr;
            /// <summary>
            /// CLR function type, used only to derive the IR signature.
            /// </summary>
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
                    // Unlike the global builders, the location pushed here is the expression
                    // itself, not a formatted string.
                    a.PushSourceLocation(FunctionExpr);
                    var name = a.IRDeviceFunctionNameBuilder.build(Contexts.NameSchema.Auto);
                    var irType = Builders.IRTypeBuilder.Instance.Build(a, FunctionType);
                    // A non-lambda IR type means the function type did not produce a function
                    // shape; the code reports an InvalidFunctionExpression compile error in that
                    // case before any signature is derived.
                    if (irType.TryLambda == null)
                    {
                        Common.compilefailwith<Unit>(Common.CompileError.NewInvalidFunctionExpression("Function expression is invalid. It might be caused when the lambda expression(s) are not inlined."));
                    }
                    var irDeviceFunType = Builders.IRTypeBuilder.Instance.BuildDeviceFunctionTypeFromLambdaType(a, irType);
                    var irFunc = Builders.IRFunctionBuilder.Instance.Declare(a, name, irDeviceFunType);

                    // The last argument is an F# option and null is its None value; the two
                    // sibling builders differ from this one only by passing Some(true) or
                    // Some(false) here.
                    Builders.IRFunctionBuilder.Instance.DefineFunction(a, irFunc, FunctionExpr, null);
                    a.PopSourceLocation();
                    return new Resources.Function<T>(name);
                }
            }
        }
        /// <summary>
        /// Same steps as DeviceFunctionBuilder; the only difference is that DefineFunction receives
        /// Some(true).
        /// </summary>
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
                    Builders.IRFunctionBuilder.Instance.DefineFunction(a, irFunc, FunctionExpr, FSharpOption<bool>.Some(true));
                    a.PopSourceLocation();
                    return new Resources.Function<T>(name);
                }
            }
        }
        /// <summary>
        /// Same steps as DeviceFunctionBuilder; the only difference is that DefineFunction receives
        /// Some(false).
        /// </summary>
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
                    Builders.IRFunctionBuilder.Instance.DefineFunction(a, irFunc, FunctionExpr, FSharpOption<bool>.Some(false));
                    a.PopSourceLocation();
                    return new Resources.Function<T>(name);
                }
            }
        }
        /// <summary>
        /// Kernel counterpart of DeviceFunctionBuilder: the name comes from the kernel name
        /// builder, the signature from BuildKernelFunctionTypeFromLambdaType and the body from
        /// DefineKernel.
        /// </summary>
        [Serializable]
        internal class KernelFunctionBuilder<T> : FSharpFunc<Contexts.IRModuleBuildingContext, Resources.Kernel<T>>
        {
            public FSharpExpr<T> FunctionExpr;
            /// <summary>
            /// CLR kernel type used to build the IR signature; Kernel&lt;T&gt; later derives its
            /// parameter layout from T, not from this field.
            /// </summary>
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
                    if (irType.TryLambda == null)
                    {
                        Common.compilefailwith<Unit>(Common.CompileError.NewInvalidFunctionExpression("Function expression is invalid. It might be caused when the lambda expression(s) are not inlined."));
                    }
                    var irKernelFuncType = Builders.IRTypeBuilder.Instance.BuildKernelFunctionTypeFromLambdaType(a, irType);
                    var irKernel = Builders.IRFunctionBuilder.Instance.Declare(a, name, irKernelFuncType);
                    Builders.IRFunctionBuilder.Instance.DefineKernel(a, irKernel, FunctionExpr);
                    a.PopSourceLocation();
                    // The returned Kernel<T> also keeps FunctionExpr, which it exposes through
                    // Expr.
                    return new Resources.Kernel<T>(name, FunctionExpr);
                }
            }
        }
        /// <summary>
        /// Last link of the chain that NameTypeIntClosure starts: applying it to the length passes
        /// the length to the format function and returns the finished string.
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
        /// <summary>
        /// Middle link: applies the type argument to the format function and wraps the partial
        /// result in an IntNameClosure.
        /// </summary>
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
        /// <summary>
        /// Entry point for the three-argument location text. Each application passes one argument
        /// to the wrapped format function and wraps what comes back, so name, type and length reach
        /// the format one at a time and in that order.
        /// </summary>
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
        /// Two-argument counterpart used by DefaultGlobalVariable: applying the name gives a
        /// TypeNameClosure, which completes the string once the type is supplied.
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
        /// <summary>
        /// Final link after CurriedNameClosure; it adds nothing beyond passing the type to the
        /// wrapped function.
        /// </summary>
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

namespace Alea.CUDA
{
    /// <summary>
    /// What a template defines in a module, by name: the compile step makes these, and a loaded
    /// Program turns them into their Engine counterparts.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Resources
    {
        /// <summary>
        /// Handle for a compiled device function, identified only by the name its builder
        /// generated.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class Function<T>
        {
            internal string name;

            public Function(string name)
            {
                this.name = name;
            }

            public string Name { get { return name; } }
        }

        /// <summary>
        /// Handle for a global variable: the generated name plus the address space it was declared
        /// in.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class GlobalVariable<T>
        {
            internal string name;
            internal Common.AddressSpace addrSpace;

            public GlobalVariable(string name, Common.AddressSpace addrSpace)
            {
                this.name = name;
                this.addrSpace = addrSpace;
            }

            public string Name { get { return name; } }
        }

        /// <summary>
        /// Array handle; Length repeats the element count that GlobalArrayVariable declared.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class GlobalArray<T>
        {
            internal string name;
            internal Common.AddressSpace addrSpace;
            internal int length;

            public GlobalArray(string name, Common.AddressSpace addrSpace, int length)
            {
                this.name = name;
                this.addrSpace = addrSpace;
                this.length = length;
            }

            public string Name { get { return name; } }

            public int Length { get { return length; } }
        }

        /// <summary>
        /// Non-generic base that holds only the kernel name, so code that does not know T can still
        /// read Name.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class Kernel
        {
            internal string kernelName;

            public Kernel(string kernelName)
            {
                this.kernelName = kernelName;
            }

            public string Name { get { return kernelName; } }
        }

        /// <summary>
        /// A kernel of the curried F# function type T. CULaunch takes the eval that runs a driver
        /// call on the worker, the function handle, grid, block, shared memory size, stream and
        /// the parameter buffer, and gives back a T: applying it to the kernel's arguments
        /// marshals them into the buffer and launches.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class Kernel<T> : Kernel
        {
            internal FSharpExpr<T> expr;
            /// <summary>
            /// Computed from typeof(T) on first use and reused by every launch; Lazy&lt;T&gt; in
            /// its default mode runs BuildParamLayout at most once, even under concurrent access.
            /// </summary>
            internal Lazy<Tuple<Type, Constructs.IRType, int>[]> paramLayout;

            public Kernel(string kernelName, FSharpExpr<T> expr) : base(kernelName)
            {
                this.expr = expr;
                this.paramLayout = new Lazy<Tuple<Type, Constructs.IRType, int>[]>(() => BuildParamLayout(typeof(T)));
            }

            public FSharpExpr<T> Expr { get { return expr; } }

            /// <summary>
            /// Each parameter's CLR type, IR type and byte offset, aligned as the IR type asks.
            /// </summary>
            internal static Tuple<Type, Constructs.IRType, int>[] BuildParamLayout(Type funcType)
            {
                var layout = new List<Tuple<Type, Constructs.IRType, int>>();
                var offset = 0;
                // Takes one argument type off the curried function type per pass until the result
                // is no longer a function, so int -> double -> unit gives two entries and the unit
                // result gives none.
                while (FSharpType.IsFunction(funcType))
                {
                    var elements = FSharpType.GetFunctionElements(funcType);
                    // This overload of Build takes no module context.
                    var irType = Builders.IRTypeBuilder.Instance.Build(elements.Item1);
                    var alignment = irType.SizeInfo.alignment;
                    // Rounds offset up to a multiple of the alignment. Example: after a 4-byte
                    // parameter at 0, offset is 4, so a parameter with alignment 8 gets (4 + 7) /
                    // 8 * 8 = 8, and the next one starts at 8 plus its size.
                    offset = (offset + alignment - 1) / alignment * alignment;
                    layout.Add(Tuple.Create(elements.Item1, irType, offset));
                    offset += irType.SizeInfo.size;
                    funcType = elements.Item2;
                }
                return layout.ToArray();
            }

            /// <summary>
            /// Parameter values first, then one pointer to each of them, as cuLaunchKernel takes
            /// them.
            /// </summary>
            internal int PointerArrayOffset
            {
                get
                {
                    var layout = paramLayout.Value;
                    // With no parameters the pointer array starts at byte 0, and ParamBufferSize
                    // is then 0.
                    if (layout.Length == 0) return 0;
                    var last = layout[layout.Length - 1];
                    var end = last.Item3 + last.Item2.SizeInfo.size;
                    // The pointer array starts after the last value, rounded up to pointer size.
                    // Example with 8-byte pointers: values ending at byte 12 give (12 + 7) / 8 * 8
                    // = 16.
                    return (end + IntPtr.Size - 1) / IntPtr.Size * IntPtr.Size;
                }
            }

            internal int ParamBufferSize
            {
                // Value area plus one pointer slot per parameter; two parameters ending at 16 with
                // 8-byte pointers need 16 + 2 * 8 = 32 bytes. The buffer passed to Launch must be
                // at least this large.
                get { return PointerArrayOffset + paramLayout.Value.Length * IntPtr.Size; }
            }

            public FSharpFunc<FSharpFunc<FSharpFunc<Unit, Unit>, Unit>, FSharpFunc<nint, FSharpFunc<dim3, FSharpFunc<dim3, FSharpFunc<int, FSharpFunc<nint, FSharpFunc<nint, T>>>>>>> CULaunch
            {
                // Each read builds a new closure. KernelLaunchClosure takes the five launch
                // settings together, KernelArgumentsClosure takes stream and buffer, and the
                // kernel's own arguments then follow one by one.
                get { return new KernelLaunchClosure<T>(this); }
            }

            internal void Launch(FSharpFunc<FSharpFunc<Unit, Unit>, Unit> eval, nint handle, dim3 gridDim, dim3 blockDim, int sharedMemorySize, nint stream, nint paramBuffer, object[] args)
            {
                // args must hold one value per layout entry, in parameter order.
                var layout = paramLayout.Value;
                var pointers = paramBuffer + PointerArrayOffset;
                // Marshaling happens on the calling thread before eval is invoked. Each value is
                // written at its layout offset, and its address goes into slot i of the pointer
                // array, which cuLaunchKernel reads as kernelParams.
                for (var i = 0; i < layout.Length; i++)
                {
                    var address = paramBuffer + layout[i].Item3;
                    Builders.ToUnmanagedMarshaler.Instance.Marshal<object>(layout[i].Item2, args[i], address);
                    Marshal.WriteIntPtr(pointers, i * IntPtr.Size, address);
                }
                // Only the driver call itself goes through eval. The final IntPtr.Zero is the
                // driver's extra argument, left empty because parameters travel through the
                // pointer array, and the call's status is passed to cuSafeCall.
                eval.Invoke(FSharpFunc<Unit, Unit>.FromConverter(_ =>
                {
                    CUDAInteropEx.cuSafeCall(CUDAInterop.cuLaunchKernel(handle,
                        (uint)gridDim.x, (uint)gridDim.y, (uint)gridDim.z,
                        (uint)blockDim.x, (uint)blockDim.y, (uint)blockDim.z,
                        (uint)sharedMemorySize, stream, pointers, IntPtr.Zero));
                    return null;
                }));
            }

            /// <summary>
            /// Builds a value of the curried function type funcType that collects one argument per
            /// application and launches once the last one is given.
            /// </summary>
            internal object Collect(Type funcType, object[] args, int index, FSharpFunc<object[], Unit> launch)
            {
                // funcType must be a function type. range is the type left after this argument:
                // while it is still a function, the next argument is collected recursively, and
                // otherwise the filled array goes to launch.
                var range = FSharpType.GetFunctionElements(funcType).Item2;
                return FSharpValue.MakeFunction(funcType, FSharpFunc<object, object>.FromConverter(arg =>
                {
                    // The array is copied on each application, so a partially applied kernel can
                    // be applied again without one call overwriting another's arguments. Example:
                    // for a two-argument kernel, applying it to 1 gives g, and g 2 and g 3 launch
                    // with [1, 2] and [1, 3].
                    var next = (object[])args.Clone();
                    next[index] = arg;
                    if (FSharpType.IsFunction(range)) return Collect(range, next, index + 1, launch);
                    return launch.Invoke(next);
                }));
            }
        }

        /// <summary>
        /// Takes eval, handle, grid, block and shared memory size in one optimized invocation and
        /// returns a closure that waits for the stream and the parameter buffer.
        /// </summary>
        [Serializable]
        internal class KernelLaunchClosure<T> : OptimizedClosures.FSharpFunc<FSharpFunc<FSharpFunc<Unit, Unit>, Unit>, nint, dim3, dim3, int, FSharpFunc<nint, FSharpFunc<nint, T>>>
        {
            public Kernel<T> kernel;

            internal KernelLaunchClosure(Kernel<T> kernel)
            {
                this.kernel = kernel;
            }

            public override FSharpFunc<nint, FSharpFunc<nint, T>> Invoke(FSharpFunc<FSharpFunc<Unit, Unit>, Unit> eval, nint handle, dim3 gridDim, dim3 blockDim, int sharedMemorySize)
            {
                return new KernelArgumentsClosure<T>(this.kernel, eval, handle, gridDim, blockDim, sharedMemorySize);
            }
        }

        /// <summary>
        /// Holds every launch setting; applying stream and buffer starts argument collection with
        /// an array sized to the kernel's parameter count.
        /// </summary>
        [Serializable]
        internal class KernelArgumentsClosure<T> : OptimizedClosures.FSharpFunc<nint, nint, T>
        {
            public Kernel<T> kernel;
            public FSharpFunc<FSharpFunc<Unit, Unit>, Unit> eval;
            public nint handle;
            public dim3 gridDim;
            public dim3 blockDim;
            public int sharedMemorySize;

            internal KernelArgumentsClosure(Kernel<T> kernel, FSharpFunc<FSharpFunc<Unit, Unit>, Unit> eval, nint handle, dim3 gridDim, dim3 blockDim, int sharedMemorySize)
            {
                this.kernel = kernel;
                this.eval = eval;
                this.handle = handle;
                this.gridDim = gridDim;
                this.blockDim = blockDim;
                this.sharedMemorySize = sharedMemorySize;
            }

            public override T Invoke(nint stream, nint paramBuffer)
            {
                // launch closes over stream and paramBuffer, so every argument list completed from
                // this closure is marshaled into the same buffer.
                var launch = FSharpFunc<object[], Unit>.FromConverter(args =>
                {
                    kernel.Launch(eval, handle, gridDim, blockDim, sharedMemorySize, stream, paramBuffer, args);
                    return null;
                });
                // Collect's result comes from FSharpValue.MakeFunction for typeof(T), which is
                // what makes the cast to T hold.
                return (T)kernel.Collect(typeof(T), new object[kernel.paramLayout.Value.Length], 0, launch);
            }
        }
    }
}
