using System;
using System.Collections.Generic;
using System.Reflection;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Type = System.Type;

namespace Alea
{
    /// <summary>
    /// A collection of Builders to be used in F#.
    /// </summary>
    public static partial class Builders
    {
        /// <summary>
        /// A builder to build an IRStructOrUnionFieldType, which can rescue the custom type builders.
        /// </summary>
        public sealed partial class IRStructOrUnionFieldTypeBuilder
        {
            /// <summary>
            /// The order of this list is the order in which TryPick tries the builders.
            /// StructFieldCurrier runs first and StructFieldBuilderTypeInvokeClosure runs last.
            /// Reordering the list changes which builder wins when more than one could handle a
            /// field.
            /// </summary>
            internal FSharpList<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<IRType>>>>>> customTypeBuilders<T>()
                where T : FieldInfo
            {
                return FSharpList<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<IRType>>>>>>.Cons(new StructFieldCurrier<T>(this),
                    FSharpList<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<IRType>>>>>>.Cons(new StructFieldBuilderClosure<T>(this),
                    FSharpList<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<IRType>>>>>>.Cons(new StructFieldBuilderTypeClosure<T>(this),
                    FSharpList<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<IRType>>>>>>.Cons(new StructFieldBuilderTypeInvokeClosure<T>(this),
                    FSharpList<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<T, FSharpOption<IRType>>>>>>.Empty))));
            }

            /// <summary>
            /// Four curried groups of one argument each, so F# callers can partially apply this
            /// method.
            /// </summary>
            [CompilationArgumentCounts(new[] { 1, 1, 1, 1 })]
            internal IRType BuildFieldType(
                FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> parentBuild,
                IRModuleBuildingContext ctx,
                IRTypeBuilderContext typeBuilderCtx,
                FieldInfo field)
            {
                // Runs the custom builders in list order and keeps the first one that yields Some.
                // If they all yield None, TryPick returns None, which appears here as null.
                var irTypeOpt = ListModule.TryPick(
                    new FallbackFieldTypeBuilder(parentBuild, ctx, typeBuilderCtx, field),
                    this.customTypeBuilders<FieldInfo>());
                // Fallback: when no custom builder claims the field, the field's declared type is
                // built with the parent build function in the same type builder context.
                return irTypeOpt == null ? FSharpFunc<IRTypeBuilderContext, Type>.InvokeFast(parentBuild, typeBuilderCtx, field.FieldType) : irTypeOpt.Value;
            }
        }
        
        /// <summary>
        /// A builder to build IRType
        /// </summary>
        [Serializable]
        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public sealed partial class IRTypeBuilder : OverloadableBuilder<Type, ICustomTypeBuilder>
        {
            internal FSharpRef<IRTypeBuilder> @this;

            internal IRTypeBuilder()
            {
                this.@this = new FSharpRef<IRTypeBuilder>(this);
                this.runtimeContext32 = new Lazy<IRModuleBuildingContext>(() => this.CreateModuleBuildingContext(CompileOptions.CreateOptimizedConfig(AddressSize.Address32)));
                this.runtimeContext64 = new Lazy<IRModuleBuildingContext>(() => this.CreateModuleBuildingContext(CompileOptions.CreateOptimizedConfig(AddressSize.Address64)));
            }

            /// <summary>
            /// Created lazily, so a context is only built the first time it is requested.
            /// </summary>
            internal Lazy<IRModuleBuildingContext> runtimeContext32;

            internal Lazy<IRModuleBuildingContext> runtimeContext64;

            internal static Lazy<IRTypeBuilder> instance;

            /// <summary>
            /// The instance is made by the start-up of its module (BuilderBootstrap).
            /// </summary>
            static IRTypeBuilder()
            {
                _ = Licensing.BuilderBootstrap.Version;
            }
            internal static int initStage;

            /// <summary>
            /// Gets the singleton of <see cref="IRTypeBuilder"/>.
            /// </summary>
            public static IRTypeBuilder Instance => instance.Value;
            
            /// <summary>
            /// Gets the runtime context based on the current address size of local computer.
            /// </summary>
            public IRModuleBuildingContext RuntimeContext => this.SelectRuntimeContext(PlatformUtil.Instance.processBitness).Value;

            /// <summary>
            /// Gets the runtime context of 32-bit.
            /// </summary>
            public IRModuleBuildingContext RuntimeContext32 => runtimeContext32.Value;

            /// <summary>
            /// Gets the runtime context of 64-bit.
            /// </summary>
            public IRModuleBuildingContext RuntimeContext64 => runtimeContext64.Value;
            
            /// <summary>
            /// Builds IRType for compilation.
            /// </summary>
            public IRType Build(IRModuleBuildingContext ctx, Type clrType)
            {
                // Each top-level build gets a new context: an empty object option and a new, empty
                // closure set. Nothing carries over between separate Build calls.
                return this.BuildType(ctx, new IRTypeBuilderContext(LazyExtensions.CreateFromValue<FSharpOption<object>>(null), new HashSet<object>()), clrType);
            }

            /// <summary>
            /// Builds IRType with clr object for compilation.
            /// </summary>
            /// <remarks>
            /// This is the place where the user can influence the way how the IR type converted from
            /// a CLR type. The attributes provide some default behavior. However, in given cases, it is
            /// <c>not</c> enough. Here, we give a way to let user specify a clr object to let user have
            /// full power to influence the building process.
            /// </remarks>
            public IRType Build(IRModuleBuildingContext ctx, Type clrType, Lazy<FSharpOption<object>> clrObjectOpt)
            {
                // The closure set comes from a fresh context whose object option is empty. So only
                // the caller's clrObjectOpt differs from the plain Build overload, and the set
                // still starts empty on every call.
                return this.BuildType(ctx, new IRTypeBuilderContext(clrObjectOpt, new IRTypeBuilderContext(LazyExtensions.CreateFromValue<FSharpOption<object>>(null), new HashSet<object>()).closureSet), clrType);
            }

            /// <summary>
            /// Builds IRType with 32-bit local computer.
            /// </summary>
            public IRType Build32(Type clrType)
            {
                return this.BuildType(this.RuntimeContext32, new IRTypeBuilderContext(LazyExtensions.CreateFromValue<FSharpOption<object>>(null), new HashSet<object>()), clrType);
            }

            /// <summary>
            /// Builds IRType with 64-bit local computer.
            /// </summary>
            public IRType Build64(Type clrType)
            {
                return this.BuildType(this.RuntimeContext64, new IRTypeBuilderContext(LazyExtensions.CreateFromValue<FSharpOption<object>>(null), new HashSet<object>()), clrType);
            }

            /// <summary>
            /// Builds IRType with addressSize.
            /// </summary>
            public IRType Build(Type clrType, [OptionalArgument] FSharpOption<AddressSize> addressSize)
            {
                // A missing addressSize falls back to the bitness of the running process. So the
                // same call can give different results in a 32-bit process and a 64-bit process.
                var addressSize_ = Operators.DefaultArg(addressSize, PlatformUtil.Instance.processBitness);
                return addressSize_.IsAddress32 ? Build32(clrType) : Build64(clrType);
            }

            /// <summary>
            /// Builds IRType with addressSize for generic type.
            /// </summary>
            public IRType Build<T>([OptionalArgument] FSharpOption<AddressSize> addressSize)
            {
                // The default is resolved here and passed on as Some, so the non-generic overload
                // never applies its own default.
                var addressSize_ = Operators.DefaultArg(addressSize, PlatformUtil.Instance.processBitness);
                return Build(typeof(T), FSharpOption<AddressSize>.Some(addressSize_));
            }

            /// <summary>
            /// Size of object in LLVM.
            /// </summary>
            public int SizeOf(IRModuleBuildingContext ctx, Type clrType)
            {
                var t = this.Build(ctx, clrType);
                // The type is built in full first, and only its size is read. Each SizeOf call
                // repeats the whole build.
                return t.SizeInfo.size;
            }

            /// <summary>
            /// Size of object in LLVM for 32-bit address size.
            /// </summary>
            public int SizeOf32(Type clrType)
            {
                var t = this.Build32(clrType);
                return t.SizeInfo.size;
            }

            /// <summary>
            /// Size of object in LLVM for 64-bit address size.
            /// </summary>
            public int SizeOf64(Type clrType)
            {
                var t = this.Build64(clrType);
                return t.SizeInfo.size;
            }

            /// <summary>
            /// Size of object in LLVM for given address size.
            /// </summary>
            public int SizeOf(Type clrType, [OptionalArgument] FSharpOption<AddressSize> addressSize)
            {
                // Size depends on address size. Without an explicit value the process bitness
                // decides, for the same reason as in Build.
                var addressSize_ = Operators.DefaultArg(addressSize, PlatformUtil.Instance.processBitness);
                return addressSize_.IsAddress32 ? SizeOf32(clrType) : SizeOf64(clrType);
            }

            /// <summary>
            /// Size of object in LLVM for given address size for generic type.
            /// </summary>
            public int SizeOf<T>([OptionalArgument] FSharpOption<AddressSize> addressSize)
            {
                var addressSize_ = Operators.DefaultArg(addressSize, PlatformUtil.Instance.processBitness);
                return this.SizeOf(typeof(T), FSharpOption<AddressSize>.Some(addressSize_));
            }

            /// <summary>
            /// Alignment constraint of object.
            /// </summary>
            public int AlignOf(IRModuleBuildingContext ctx, Type clrType)
            {
                var t = this.Build(ctx, clrType);
                // The whole type is built just to read its alignment, the same as in SizeOf.
                return t.SizeInfo.alignment;
            }

            /// <summary>
            /// Alignment constraint of object for 32-bit address size.
            /// </summary>
            public int AlignOf32(Type clrType)
            {
                var t = this.Build32(clrType);
                return t.SizeInfo.alignment;
            }

            /// <summary>
            /// Alignment constraint of object for 64-bit address size.
            /// </summary>
            public int AlignOf64(Type clrType)
            {
                var t = this.Build64(clrType);
                return t.SizeInfo.alignment;
            }

            /// <summary>
            /// Alignment constraint of object.
            /// </summary>
            public int AlignOf(Type clrType, [OptionalArgument] FSharpOption<AddressSize> addressSize)
            {
                // Alignment follows the same defaulting rule as SizeOf and Build.
                var addressSize_ = Operators.DefaultArg(addressSize, PlatformUtil.Instance.processBitness);
                return addressSize_.IsAddress32 ? AlignOf32(clrType) : AlignOf64(clrType);
            }

            /// <summary>
            /// Alignment constraint of generic object.
            /// </summary>
            public int AlignOf<T>([OptionalArgument] FSharpOption<AddressSize> addressSize)
            {
                var addressSize_ = Operators.DefaultArg(addressSize, PlatformUtil.Instance.processBitness);
                return this.AlignOf(typeof(T), FSharpOption<AddressSize>.Some(addressSize_));
            }

            /// <summary>
            /// Builds a device function IR type.
            /// </summary>
            /// <remarks>
            /// This special IR function type is used for device functions.
            /// </remarks>
            public IRType BuildDeviceFunctionType(IRModuleBuildingContext ctx, IRType irReturnType, FSharpList<IRType> irParamTypes)
            {
                // Picks how the return value crosses the call boundary. Void is passed by value. A
                // type with no size info is handed to the formatter with an "IRType is not
                // supported" message. A value struct is returned by reference with a (true, true)
                // qualifier, a reference type by reference with a (false, false) qualifier, both
                // in the generic address space. Any other sized type is returned by value. The
                // order matters: the void test comes before the size-info test, so void never
                // reaches the unsupported branch.
                var irReturnTypeSlot =
                    irReturnType.TryVoid != null ? IRFunctionParamSlot.NewByVal(irReturnType) :
                    irReturnType.TrySizeInfo == null ? new Licensing.SourceComparers.ThrowingFunc<IRFunctionParamSlot>().Invoke($"IRType is not supported by class IRTypeBuilder: {irReturnType}. ") :
                    irReturnType.IsValStruct ? IRFunctionParamSlot.NewByRef(irReturnType, new TypeQualifier(true, true), AddressSpace.Generic) :
                    irReturnType.IsRefType ? IRFunctionParamSlot.NewByRef(irReturnType, new TypeQualifier(false, false), AddressSpace.Generic) :
                    IRFunctionParamSlot.NewByVal(irReturnType);
                // Each parameter's slot is chosen by DeviceParamSlot.
                var irParamTypeSlots = ListModule.Map(FuncConvert.FromFunc<IRType, IRFunctionParamSlot>(DeviceParamSlot), irParamTypes);
                return new IRFunctionType(ctx.IRContext, irReturnTypeSlot, irParamTypeSlots); 
            }

            /// <summary>
            /// How a device function takes a parameter: a value struct by reference in the generic
            /// space, a reference type by reference as its own hint says, any other sized type by
            /// value. A type with no size cannot be a parameter.
            /// </summary>
            private static IRFunctionParamSlot DeviceParamSlot(IRType irParamType)
            {
                if (irParamType.TrySizeInfo == null)
                    return new Licensing.SourceComparers.ThrowingFunc<IRFunctionParamSlot>().Invoke($"IRType is not supported by class IRTypeBuilder: {irParamType}. ");
                if (irParamType.IsValStruct)
                    return IRFunctionParamSlot.NewByRef(irParamType, new TypeQualifier(true, false), AddressSpace.Generic);
                if (irParamType.IsRefType)
                    return IRFunctionParamSlot.NewByRef(irParamType, irParamType.RefTypeHint.Qualifier, irParamType.RefTypeHint.AddressSpace);
                return IRFunctionParamSlot.NewByVal(irParamType);
            }

            /// <summary>
            /// Builds a kernel function IR type.
            /// </summary>
            /// <remarks>
            /// This special IR function type is used for kernel functions.
            /// </remarks>
            public IRType BuildKernelFunctionType(IRModuleBuildingContext ctx, IRType irReturnType, FSharpList<IRType> irParamTypes)
            {
                // A kernel accepts only a void return. Any other return type, even a sized one,
                // goes straight to the formatter with the "not supported" message. This is
                // stricter than the device function path above.
                var irReturnTypeSlot =
                    irReturnType.TryVoid != null ? IRFunctionParamSlot.NewByVal(irReturnType) :
                    new Licensing.SourceComparers.ThrowingFunc<IRFunctionParamSlot>().Invoke($"IRType is not supported by class IRTypeBuilder: {irReturnType}. ");
                // Every kernel parameter is passed by value.
                var irParamTypeSlots = ListModule.Map(FuncConvert.FromFunc<IRType, IRFunctionParamSlot>(IRFunctionParamSlot.NewByVal), irParamTypes);
                return new IRFunctionType(ctx.IRContext, irReturnTypeSlot, irParamTypeSlots);
            }

            /// <summary>
            /// Builds a kernel function IR type from method info.
            /// </summary>
            public IRType BuildKernelFunctionTypeFromMethodInfo(IRModuleBuildingContext ctx, MethodInfo methodInfo)
            {
                var b = this;
                // The return type and every parameter type are built in the same ctx. The checks
                // on the return slot are then left to BuildKernelFunctionType.
                var irReturnType = b.Build(ctx, methodInfo.ReturnType);
                // Parameters keep the order given by GetParameters. A method with no parameters
                // gives an empty list.
                var irParamTypes = SeqModule.ToList(SeqModule.Map(FuncConvert.FromFunc<ParameterInfo, IRType>(p => b.Build(ctx, p.ParameterType)), methodInfo.GetParameters()));
                return b.BuildKernelFunctionType(ctx, irReturnType, irParamTypes);
            }
        }
    }
}
