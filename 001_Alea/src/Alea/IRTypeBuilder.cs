/*
 * Supplies the rules that map CLR types to IR types, and the contexts those rules run in. Each
 * Build function here closes over the type builder and a recursive build function and returns a
 * curried function of module context, type-builder context and type that yields an optional IR
 * type. CreateOverloadBuilders collects nine rule objects into an F# list. IRTypeBuilder also
 * makes fresh module-building contexts and picks one of its two lazy runtime contexts by address
 * size, and Worker exposes the builder and type size info to IL code.
 */
using System;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Licensing;

namespace Alea
{
	using static Alea.Constructs;

	public static partial class Builders
    {
		/// <summary>
		/// The build argument lets a rule build nested types through the same builder; the returned
		/// closure holds both it and the builder.
		/// </summary>
		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildCustomTypeLookup(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new IRTypeBuildClosure(build, builder);
		}

		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildGenericCustomTypeLookup(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new IRTypeBuilderClosure(build, builder);
		}

		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildPointerTypeLookup(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new TypeBuilderBindingState(build, builder);
		}

		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildFunctionTypeLookup(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new TypeBuilderBindingStateTwo(build, builder);
		}

		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildStructTypeLookup(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new TypeBuilderBindingStateThree(build, builder);
		}

		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildFourthTypeLookup(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new TypeBuilderBindingStateFour(build, builder);
		}

		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildDelegateTypeRule(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new TypeMapperClosure(build, builder);
		}

		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildEnumTypeRule(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new TypeMapperContextClosure(build, builder);
		}

		internal static FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, FSharpOption<IRType>>>> BuildClassTypeRule(IRTypeBuilder builder, FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>> build)
		{
			return new IRTypeBuildFunction(build, builder);
		}

		public sealed partial class IRTypeBuilder : OverloadableBuilder<Type, ICustomTypeBuilder>
		{
			/// <summary>
			/// The list keeps the array's order, from the generic lookup first to the class rule
			/// last; TType narrows the type that the returned functions accept.
			/// </summary>
			internal FSharpList<FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<IRType>>>>>> CreateOverloadBuilders<TType>()
				where TType : Type
			{
				var builders = new FSharpFunc<FSharpFunc<IRTypeBuilderContext, FSharpFunc<Type, IRType>>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<IRTypeBuilderContext, FSharpFunc<TType, FSharpOption<IRType>>>>>[]
				{
					new GenericBuilderLookup<TType>(this),
					new ArrayTypeRule<TType>(this),
					new PointerTypeRule<TType>(this),
					new FunctionTypeRule<TType>(this),
					new StructTypeRule<TType>(this),
					new TypeBuilderBindingStageFour<TType>(this),
					new DelegateTypeRule<TType>(this),
					new EnumTypeRule<TType>(this),
					new ClassTypeRule<TType>(this)
				};
				return ListModule.OfArray(builders);
			}

			internal IRModuleBuildingContext CreateModuleBuildingContext(CompileOptions options)
			{
				// Each call makes a new context with its own zero-filled byte buffer sized from
				// embedded data, None as the third argument and a flag read from embedded data.
				return new IRModuleBuildingContext(options, FSharpOption<byte[]>.Some(new byte[EmbeddedData.ReadInt32(115347)]), null, EmbeddedData.ReadInt32(115351) != 0);
			}

			internal Lazy<IRModuleBuildingContext> SelectRuntimeContext(AddressSize addressSize)
			{
				// Only a tag equal to the embedded value picks runtimeContext64; every other tag
				// picks runtimeContext32. The lazy is returned without being forced.
				return ((addressSize.Tag == EmbeddedData.ReadInt32(115355)) ? runtimeContext64 : runtimeContext32);
			}
		}
    }
}

namespace Alea.IL
{
    using Microsoft.FSharp.Core;

    /// <summary>
    /// The IR types that the device intrinsics lay their values out by.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Worker
    {
        public static Alea.Constructs.IRType toIRType(Alea.IRModuleBuildingContext ctx, System.Type clrType)
        {
            // Builds in the caller's context through the shared builder, so the Instance check and
            // the builder's rules both apply.
            return Alea.Builders.IRTypeBuilder.Instance.Build(ctx, clrType);
        }

        /// <summary>The size and alignments of an IR type.</summary>
        public static Alea.Constructs.IRTypeSizeInfo toIRTypeCore(Alea.Constructs.IRType irType)
        {
            // Only reads the size info the IR type already carries, so no context is needed.
            return irType.SizeInfo;
        }
    }

    /// <summary>
    /// Module opened by the parallel kernels (LibParallel); they take nothing from it by name.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static class Layers
    {
    }
}

