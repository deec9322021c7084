/*
 * Declares the GPU shared-memory allocation entry points and the IR builder behind shared
 * variables. Each method of __shared__ formats a message and hands it to its own host-failure
 * closure, so its body does no allocation. SharedVariableCreatorAttribute, placed on both Variable
 * overloads, implements ICustomCallBuilder. It builds the IR type of the generic argument and adds
 * a module global in the shared address space with that type's alignment and an initializer. It
 * then returns a pointer to that global, typed with the attribute's qualifier and the shared
 * address space.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.IO;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Licensing;

namespace Alea
{
    using static Alea.Builders;
    using static Alea.Constructs;

    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal class SharedVariableCreatorAttribute : Attribute, ICustomCallBuilder
    {
        /// <summary>
        /// Qualifier stamped on the returned pointer type; the constructor sets it to Mutable.
        /// </summary>
        internal TypeQualifier qualifier;

        public SharedVariableCreatorAttribute()
        {
            this.qualifier = TypeQualifier.Mutable;
        }

        /// <summary>
        /// Handles only static calls with zero or one argument; the zero-argument form initializes
        /// with the type's default value, the one-argument form with the given value.
        /// </summary>
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext ctx, FSharpOption<IRValue> thisPointer, MethodInfo method, FSharpList<IRValue> args)
        {
            var T = method.GetGenericArguments()[EmbeddedData.ReadInt32(8516)];
            var TIR = IRTypeBuilder.Instance.Build(ctx, T);
            // The compile options' address size is passed to the pointer type so it matches the
            // target's pointer width.
            var addressSize = ctx.CompileOptions.AddressSize;
            var addressSpace = AddressSpace.Shared;

            // F# None is null, so only static calls are lowered.
            if (null == thisPointer)
            {
                // A null tail means the argument list is empty, which matches the parameterless
                // Variable overload.
                if (null == args.TailOrNull)
                {
                    // A global needs an initializer, so the type's default value is supplied.
                    var initValue = IRCommonInstructionBuilder.Instance.BuildDefaultValue(ctx, TIR);
                    // The global lives at module scope in the shared address space, not on the
                    // stack; the address space's integer code is what the LLVM call takes.
                    var alloca = LLVMInterop.AddGlobalInAddressSpace.Value.Invoke(ctx.IRModule.LLVM, TIR.LLVM, StringPool.ReadString(9126), (uint)addressSpace.Int);
                    // Alignment comes from the IR type's size information, so a wider type gets a
                    // correspondingly aligned global.
                    LLVMInterop.SetAlignment.Value.Invoke(alloca, (uint)TIR.SizeInfo.alignment);
                    LLVMInterop.SetInitializer.Value.Invoke(alloca, initValue.LLVM);
                    // The pointer type records the shared address space, so later uses of the
                    // value address it correctly.
                    var typeIR = IRPointerType.Create(ctx.IRContext, addressSize, TIR, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                    return FSharpOption<IRValue>.Some(new IRValue(alloca, typeIR));
                }
                var argsTail = args;
                // A one-element list has a non-null tail whose own tail is null, so this is the
                // initial-value overload.
                if (null == argsTail.TailOrNull.TailOrNull)
                {
                    var initValue = argsTail.HeadOrDefault;
                    // A global initializer must be a compile-time constant, so a non-constant
                    // value routes a formatted message to the failure closure.
                    if (!initValue.IsConstantLLVM)
                    {
                        PrintfModule.PrintFormatToStringThen<Unit, Unit>(
                            new FunctionClosures2.SharedInitValueNotConstantFailure(),
                            new PrintfFormat<Unit, Unit, string, Unit, Unit>(StringPool.ReadString(9470)));
                    }
                    var alloca = LLVMInterop.AddGlobalInAddressSpace.Value.Invoke(ctx.IRModule.LLVM, TIR.LLVM, StringPool.ReadString(9126), (uint)addressSpace.Int);
                    LLVMInterop.SetAlignment.Value.Invoke(alloca, (uint)TIR.SizeInfo.alignment);
                    // The caller's value becomes the initializer in place of the default value
                    // used in the parameterless branch.
                    LLVMInterop.SetInitializer.Value.Invoke(alloca, initValue.LLVM);
                    var typeIR = IRPointerType.Create(ctx.IRContext, addressSize, TIR, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                    return FSharpOption<IRValue>.Some(new IRValue(alloca, typeIR));
                }
            }
            // More than one argument, or an instance call, yields None, so no IR is produced for
            // the call.
            return null;
        }
    }

    /// <summary>
    /// Sealed and AbstractClass mark an F#-style module, matching the static class declaration.
    /// </summary>
    [Serializable]
    [SealedAttribute]
    [AbstractClass]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public static class __shared__
    {
        /// <summary>
        /// GPU shared memory array allocation
        /// </summary>
        /// <typeparam name="T">Type of array element</typeparam>
        /// <param name="length">Length of the allocated array</param>
        /// <returns>Array[length]</returns>
        [SharedArrayCreator]
        public static T[] Array<T>(int length)
        {
            // The shared format string is completed with an overload-specific string and the
            // result goes to this overload's host-failure closure; whatever that closure returns
            // is the method's result.
            return PrintfModule.PrintFormatToStringThen<T[], FSharpFunc<string, T[]>>(
                new FunctionClosures2.SharedArrayHostFailure<T>(),
                new PrintfFormat<FSharpFunc<string, T[]>, Unit, string, T[], string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(9600));
        }

        /// <summary>
        /// GPU shared memory array allocation
        /// </summary>
        /// <typeparam name="T">Type of array element</typeparam>
        /// <param name="length">Length of the allocated array</param>
        /// <param name="alignment">Alignment of the allocated array in byte</param>
        /// <returns>Array[length]</returns>
        [SharedArrayCreator]
        public static T[] Array<T>(int length, int alignment)
        {
            // The aligned overload differs only in its failure closure and message string;
            // alignment is not read here.
            return PrintfModule.PrintFormatToStringThen<T[], FSharpFunc<string, T[]>>(
                new FunctionClosures2.SharedAlignedArrayHostFailure<T>(),
                new PrintfFormat<FSharpFunc<string, T[]>, Unit, string, T[], string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(9649));
        }

        /// <summary>
        /// GPU shared memory 2-D array allocation
        /// </summary>
        /// <typeparam name="T">Type of array element</typeparam>
        /// <param name="rows">Rows of the allocated array</param>
        /// <param name="cols">Cols of the allocated array</param>
        /// <returns>Array[rows, cols]</returns>
        [SharedArray2DCreator]
        public static T[,] Array2D<T>(int rows, int cols)
        {
            // Same pattern, returning a two-dimensional array type.
            return PrintfModule.PrintFormatToStringThen<T[,], FSharpFunc<string, T[,]>>(
                new FunctionClosures2.SharedArray2DHostFailure<T>(),
                new PrintfFormat<FSharpFunc<string, T[,]>, Unit, string, T[,], string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(9720));
        }

        /// <summary>
        /// GPU extern shared memory array allocation
        /// </summary>
        /// <typeparam name="T">Type of array element</typeparam>
        /// <returns>Array[length]</returns>
        [SharedExternArrayCreator]
        public static T[] ExternArray<T>()
        {
            // The extern form takes no length, so nothing about the array's size appears in this
            // body.
            return PrintfModule.PrintFormatToStringThen<T[], FSharpFunc<string, T[]>>(
                new FunctionClosures2.SharedExternArrayHostFailure<T>(),
                new PrintfFormat<FSharpFunc<string, T[]>, Unit, string, T[], string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(9781));
        }

        /// <summary>
        /// GPU extern shared memory array allocation
        /// </summary>
        /// <typeparam name="T">Type of array element</typeparam>
        /// <param name="alignment">Alignment of the allocated array in byte</param>
        /// <returns>Array[length]</returns>
        [SharedExternArrayCreator]
        public static T[] ExternArray<T>(int alignment)
        {
            // The alignment parameter is not read here; only the failure closure and message
            // differ from the unaligned extern form.
            return PrintfModule.PrintFormatToStringThen<T[], FSharpFunc<string, T[]>>(
                new FunctionClosures2.SharedAlignedExternArrayHostFailure<T>(),
                new PrintfFormat<FSharpFunc<string, T[]>, Unit, string, T[], string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(9830));
        }

        /// <summary>
        /// GPU shared memory variable allocation.
        /// initial value is not defines
        /// </summary>
        /// <typeparam name="T">Type of variable</typeparam>
        /// <returns>Shared variable</returns>
        [SharedVariableCreator]
        public static FSharpRef<T> Variable<T>()
        {
            // Returns an F# ref cell type, matching the pointer value that
            // SharedVariableCreatorAttribute builds for this call.
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(
                new FunctionClosures2.SharedVariableHostFailure<T>(),
                new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(9897));
        }

        /// <summary>
        /// GPU shared memory variable allocation with initial value specified
        /// </summary>
        /// <typeparam name="T">Type of variable</typeparam>
        /// <param name="initValue">Initial value</param>
        /// <returns>Shared variable</returns>
        [SharedVariableCreator]
        public static FSharpRef<T> Variable<T>(T initValue)
        {
            // initValue is not read here; during lowering it becomes the global's initializer and
            // must be constant.
            return PrintfModule.PrintFormatToStringThen<FSharpRef<T>, FSharpFunc<string, FSharpRef<T>>>(
                new FunctionClosures2.SharedInitVariableHostFailure<T>(),
                new PrintfFormat<FSharpFunc<string, FSharpRef<T>>, Unit, string, FSharpRef<T>, string>(StringPool.ReadString(6583)))
                .Invoke(StringPool.ReadString(9940));
        }
    }
}
