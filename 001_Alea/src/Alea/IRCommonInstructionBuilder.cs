/*
 * Builds the keys that identify a compiled method call, and attaches source-position metadata to
 * LLVM values. CreateFunctionKey reduces a method, its optional instance and its arguments to the
 * method plus static type info, taking IR types from the shared IRTypeBuilder. Each of the four
 * TryTag methods first checks a switch chosen by the diagnostic-info mode in the compile options,
 * then passes any quotation source location to a tagger object. AttachDebugMetadata runs a chain
 * of gates and, if all pass, builds an MD node from line, column, scope and inlined-at and sets it
 * on the value. Instance may only be read once initState has reached its threshold.
 */
using System;
using System.Reflection;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Quotations;
using Licensing;

namespace Alea
{
	using static Alea.Constructs;

	public static partial class Builders
	{
		[Serializable, CompilationMapping(SourceConstructFlags.ObjectType), Sealed]
		public sealed partial class IRCommonInstructionBuilder
		{
			/// <summary>
			/// Holds the single builder; Instance forces it only after the initState check passes.
			/// </summary>
			internal static Lazy<IRCommonInstructionBuilder> instanceLazy;

			/// <summary>
			/// The instance is made by the start-up of its module (BuilderBootstrap).
			/// </summary>
			static IRCommonInstructionBuilder()
			{
			    // The value read is discarded; the access is there so that BuilderBootstrap's type
			    // is initialized before this class's members are used.
			    _ = Licensing.BuilderBootstrap.Version;
			}
			internal static int initState;

			public static IRCommonInstructionBuilder Instance
			{
				get
				{
					// Volatile.Read makes a value written on another thread visible here; below
					// the threshold read from embedded data, FailStaticInit is called and Value is
					// never reached.
					if (Volatile.Read(ref initState) < EmbeddedData.ReadInt32(115367))
					{
						LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
					}
					return IRCommonInstructionBuilder.instanceLazy.Value;
				}
			}

			public static FunctionKey CreateFunctionKey(MethodInfo methodInfo, FSharpOption<object> instanceOpt, FSharpList<object> arguments)
			{
				// All IR types in this overload are built in the runtime context of the shared
				// type builder, not in a caller's module context.
				var ctx = Builders.IRTypeBuilder.Instance.RuntimeContext;

				FSharpOption<IRType> irInstanceTypeOpt;
				// An F# None option is null, so a null instanceOpt means a call with no instance
				// and the key gets NoStaticInfo.
				if (instanceOpt != null)
				{
					var instance = instanceOpt.Value;
					var instanceType = instance.GetType();

					// The type comes from the runtime object rather than from the method's
					// declaring type, and the instance is passed as an already-evaluated lazy
					// value so the type builder can look at it.
					var irInstanceType = Builders.IRTypeBuilder.Instance.Build(ctx, instanceType, LazyExtensions.CreateFromValue(Microsoft.FSharp.Core.FSharpOption<object>.Some(instance)));
					irInstanceTypeOpt = FSharpOption<IRType>.Some(irInstanceType);
				}
				else
				{
					irInstanceTypeOpt = null;
				}

				// Each argument object becomes an IR value, and only the static info of each
				// value's type goes into the key, in argument order.
				var irArgumentTypes = ListModule.Map(new ArgumentToIRValueMapper(ctx), arguments);

				return new FunctionKey
					(
						methodInfo,
						(irInstanceTypeOpt != null) ? irInstanceTypeOpt.Value.staticInfo : IRTypeStaticInfo.NoStaticInfo,
						ListModule.Map(new StaticInfoOfIRType(), irArgumentTypes)
					);
			}

			/// <summary>
			/// Gives the same kind of key as the object overload but for values already in IR form,
			/// so no type is built here.
			/// </summary>
			public static FunctionKey CreateFunctionKey(MethodInfo methodInfo, FSharpOption<IRValue> irInstanceOpt, FSharpList<IRValue> irParams)
			{
				return new FunctionKey
					(
						methodInfo,
						(irInstanceOpt != null) ? irInstanceOpt.Value.Type.staticInfo : IRTypeStaticInfo.NoStaticInfo,
						ListModule.Map(new StaticInfoOfIRValue(), irParams)
					);
			}

			internal void AttachDebugMetadata(IRModuleBuildingContext ctx, IntPtr llvmValue, int line, int col, IntPtr scope, IntPtr inlinedAt, bool overwrite)
			{
				bool isConstant = LLVMInterop.IsConstant.Value.Invoke(llvmValue) == EmbeddedData.ReadInt32(115371);

				int enabled;
				// The diagnostic-info mode picks which embedded value switches this method on.
				switch (ctx.CompileOptions.DiagnosticInfoValue.Tag)
				{
					case DiagnosticInfo.Tags.DebugInfo:
						enabled = EmbeddedData.ReadInt32(115379);
						break;
					case DiagnosticInfo.Tags.LineInfo:
						enabled = EmbeddedData.ReadInt32(115383);
						break;
					default:
						enabled = EmbeddedData.ReadInt32(115375);
						break;
				}

				// Each gate is evaluated only when the one before it is nonzero; otherwise it
				// takes a fallback read from embedded data. This gate compares the LLVM handle
				// with an embedded pointer value.
				int isValid = (enabled != 0)
					? (((llvmValue == (IntPtr)EmbeddedData.ReadInt64(115387)) ? 1 : 0) == EmbeddedData.ReadInt32(115395) ? 1 : 0)
					: EmbeddedData.ReadInt32(115399);

				int isEligible = (isValid != 0)
					? ((isConstant ? 1 : 0) == EmbeddedData.ReadInt32(115403) ? 1 : 0)
					: EmbeddedData.ReadInt32(115407);

				int canAttach;
				if (isEligible != 0)
				{
					// With overwrite set, the gate takes an embedded value directly; without it,
					// GetMetadata is called and its result is compared with an embedded pointer,
					// so metadata already on the value decides.
					canAttach = overwrite
						? EmbeddedData.ReadInt32(115411)
						: (LLVMInterop.GetMetadata.Value.Invoke(llvmValue, (uint)EmbeddedData.ReadInt32(115415)) == (IntPtr)EmbeddedData.ReadInt64(115419) ? 1 : 0);
				}
				else
				{
					canAttach = EmbeddedData.ReadInt32(115427);
				}

				int hasLine = (canAttach != 0)
					? (((line == EmbeddedData.ReadInt32(115431)) ? 1 : 0) == EmbeddedData.ReadInt32(115435) ? 1 : 0)
					: EmbeddedData.ReadInt32(115439);

				// Any closed gate ends the method before any LLVM node is made.
				if (hasLine == 0) return;

				// The array size and every slot index come from embedded data; four slots get
				// embedded pointer constants, and the rest get line, column, scope and inlinedAt.
				var operands = new IntPtr[EmbeddedData.ReadInt32(115443)];
				operands[EmbeddedData.ReadInt32(115447)] = (IntPtr)EmbeddedData.ReadInt64(115451);
				operands[EmbeddedData.ReadInt32(115459)] = (IntPtr)EmbeddedData.ReadInt64(115463);
				operands[EmbeddedData.ReadInt32(115471)] = (IntPtr)EmbeddedData.ReadInt64(115475);
				operands[EmbeddedData.ReadInt32(115483)] = (IntPtr)EmbeddedData.ReadInt64(115487);

				var intType = Builders.IRTypeBuilder.Instance.Build(ctx, typeof(int));
				// line and col are cast to ulong, so a negative value such as -1 keeps its
				// two's-complement bits (0xFFFFFFFFFFFFFFFF); the third argument tells ConstInt
				// how to read them.
				operands[EmbeddedData.ReadInt32(115495)] = LLVMInterop.ConstInt.Value.Invoke(intType.LLVM, (ulong)line, EmbeddedData.ReadInt32(115499));
				operands[EmbeddedData.ReadInt32(115503)] = LLVMInterop.ConstInt.Value.Invoke(intType.LLVM, (ulong)col, EmbeddedData.ReadInt32(115507));
				operands[EmbeddedData.ReadInt32(115511)] = scope;
				operands[EmbeddedData.ReadInt32(115515)] = inlinedAt;

				// The node is built in the module's LLVM context and set on the value under the
				// embedded kind id.
				var md = LLVMInterop.LLVMMDNodeInContextEx(ctx.IRContext.LLVM, operands);
				LLVMInterop.SetMetadata.Value.Invoke(llvmValue, (uint)EmbeddedData.ReadInt32(115519), md);
			}

			public void TryTagDebugLocationByBegin(IRModuleBuildingContext ctx, IntPtr llvmValue, FSharpExpr expr, FSharpOption<int> col)
			{
				if (!IsSourceLocationEnabled(ctx, 115527, 115531, 115523)) return;

				// QuotationSourceLocation.TryGet yields an option; Iterate calls the tagger only
				// for Some, so an expression without a location leaves the value untouched.
				OptionModule.Iterate(new BeginDebugLocationTagger(this, ctx, llvmValue, col), QuotationSourceLocation.TryGet(expr));
			}

			public void TryTagDebugLocationByEnd(IRModuleBuildingContext ctx, IntPtr llvmValue, FSharpExpr expr, FSharpOption<int> col)
			{
				if (!IsSourceLocationEnabled(ctx, 115539, 115543, 115535)) return;

				// Same gating and option handling as the begin variant, but the location goes to a
				// DebugEndLocationSetter.
				OptionModule.Iterate(new DebugEndLocationSetter(this, ctx, llvmValue, col), QuotationSourceLocation.TryGet(expr));
			}

			public void TryTagCurrentDebugLocationByBegin(IRModuleBuildingContext ctx, IntPtr llvmValue, FSharpOption<int> col)
			{
				if (!IsSourceLocationEnabled(ctx, 115551, 115555, 115547)) return;

				// Uses the location the context currently holds rather than one read from an
				// expression; if the context holds none, nothing happens.
				OptionModule.Iterate(new CurrentBeginDebugLocationTagger(this, ctx, llvmValue, col), ctx.TryCurrentQuotationSourceLocation);
			}

			public void TryTagCurrentDebugLocationByEnd(IRModuleBuildingContext ctx, IntPtr llvmValue, FSharpOption<int> col)
			{
				if (!IsSourceLocationEnabled(ctx, 115563, 115567, 115559)) return;

				OptionModule.Iterate(new CurrentEndDebugLocationTagger(this, ctx, llvmValue, col), ctx.TryCurrentQuotationSourceLocation);
			}

			/// <summary>
			/// Returns the embedded flag whose id matches the mode: firstId for DebugInfo, secondId
			/// for LineInfo, otherId for any other tag. Each caller passes its own three ids, so
			/// the four TryTag methods can be switched on separately.
			/// </summary>
			private static bool IsSourceLocationEnabled(IRModuleBuildingContext ctx, int firstId, int secondId, int otherId)
			{
				switch (ctx.CompileOptions.DiagnosticInfoValue.Tag)
				{
					case DiagnosticInfo.Tags.DebugInfo:
						return EmbeddedData.ReadInt32(firstId) != 0;
					case DiagnosticInfo.Tags.LineInfo:
						return EmbeddedData.ReadInt32(secondId) != 0;
					default:
						return EmbeddedData.ReadInt32(otherId) != 0;
				}
			}
		}
	}
}
