/*
 * Lowers single-argument floating-point method calls to IR by rebuilding a stored F# quotation
 * that refers to LibDevice and to the argument's element type. Each LibDeviceCallBuilder passes
 * its own ids to BuildForSingleArgument. That method accepts only a static call with exactly one
 * floating-point argument, then picks the float or double record for BuildQuotedCall.
 * BuildQuotedCall reads that record from EmbeddedData, deserializes it with the argument as
 * splice, and hands the result to the shared IRInstructionBuilder. InstantiateQuotation and
 * DefaultCallBuild are F# function objects that carry the context and call operands into
 * IRInstructionBuilder and IRCallBuilder.
 */
using System;
using System.Reflection;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using Licensing;

namespace Alea {

	public static partial class Overrides {

		public static partial class CustomCallBuilders {

			/// <summary>
			/// Every record shares one layout of 4-byte fields read at fixed offsets from dataId:
			/// array lengths, the slot index of each entry, then the byte count at +40 and the
			/// bytes from +44. For example, with dataId 79950 the referenced-type count is read at
			/// 79950 and the LibDevice slot at 79954. The method always returns Some.
			/// </summary>
			static FSharpOption<Constructs.IRValue> BuildQuotedCall (IRModuleBuildingContext ctx, Constructs.IRValue argument, Type elementType, int dataId)
			{
				Builders.IRInstructionBuilder builder = Builders.IRInstructionBuilder.Instance;

				// The record decides each type's position in the array, so the order of these
				// assignments does not set the slot order.
				var referencedTypes = new Type [EmbeddedData.Int32 (dataId)];
				referencedTypes [EmbeddedData.Int32 (dataId + 4)] = typeof (LibDevice);
				referencedTypes [EmbeddedData.Int32 (dataId + 8)] = elementType;
				referencedTypes [EmbeddedData.Int32 (dataId + 12)] = typeof (Tuple<,>);
				referencedTypes [EmbeddedData.Int32 (dataId + 16)] = typeof (string);
				referencedTypes [EmbeddedData.Int32 (dataId + 20)] = typeof (Tuple<,,,,>);
				referencedTypes [EmbeddedData.Int32 (dataId + 24)] = typeof (int);

				var spliceTypes = new Type [EmbeddedData.Int32 (dataId + 28)];

				var spliceExprs = new FSharpExpr [EmbeddedData.Int32 (dataId + 32)];
				// The argument is injected as the quotation's only splice, so the rebuilt call
				// operates on the caller's value.
				spliceExprs [EmbeddedData.Int32 (dataId + 36)] = argument.Properties3.Expr;

				var serialized = new byte [EmbeddedData.Int32 (dataId + 40)];
				EmbeddedData.Fill (serialized, dataId + 44);

				// BuilderRegistry2 is the qualifying type for resolving names inside the
				// quotation. The rebuilt expression is then lowered into IR within ctx.
				FSharpExpr quotation = FSharpExpr.Deserialize40 (typeof (BuilderRegistry2), referencedTypes, spliceTypes, spliceExprs, serialized);
				return FSharpOption<Constructs.IRValue>.Some (builder.BuildExpr (ctx, quotation));
			}

			static FSharpOption<Constructs.IRValue> BuildForSingleArgument (IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FSharpList<Constructs.IRValue> irParams, int singleKindId, int singleDataId, int doubleDataId)
			{
				// In the F# runtime, None and the empty list's tail are null. This rejects
				// instance calls (irObject is Some) and calls with no arguments.
				if (irObject != null || irParams.TailOrNull == null)
					return null;
				// A second tail means two or more arguments. Returning null (None) tells the
				// caller that this builder does not handle the call.
				if (irParams.TailOrNull.TailOrNull != null)
					return null;

				Constructs.IRValue argument = irParams.HeadOrDefault;
				Constructs.IRType type = argument.Type;
				// Non-floating types, such as integers, are declined here and not converted.
				if (type.TryFloatingPoint == null)
					return null;

				// Single precision is chosen only when the argument's floating-point kind matches
				// the stored kind. Every other kind falls through to the double-precision
				// routine.
				bool isSingle = type.FloatingPoint.Kind.Tag == EmbeddedData.Int32 (singleKindId);
				// The element type spliced into the quotation matches the chosen precision: float
				// for the single record, double otherwise.
				if (isSingle)
					return BuildQuotedCall (ctx, argument, typeof (float), singleDataId);

				return BuildQuotedCall (ctx, argument, typeof (double), doubleDataId);
			}

			internal sealed class LibDeviceCallBuilder1 : Builders.ICustomCallBuilder {

				FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build (IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
				{
					// The three ids are the single-precision kind, the float record and the double
					// record. Each builder differs from the others only in these ids. They are this
					// table's positions: the first builder reads the records of
					// FloatingPointIntrinsicCallBuilder, the next two those that follow it.
					return BuildForSingleArgument (ctx, irObject, irParams, 79946, 79950, 80442);
				}
			}

			internal sealed class LibDeviceCallBuilder2 : Builders.ICustomCallBuilder {

				FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build (IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
				{
					return BuildForSingleArgument (ctx, irObject, irParams, 80933, 80937, 81430);
				}
			}

			internal sealed class LibDeviceCallBuilder3 : Builders.ICustomCallBuilder {

				FSharpOption<Constructs.IRValue> Builders.ICustomCallBuilder.Build (IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, MethodInfo info, FSharpList<Constructs.IRValue> irParams)
				{
					return BuildForSingleArgument (ctx, irObject, irParams, 81922, 81926, 82418);
				}
			}

			/// <summary>
			/// An F# function value that lowers any quotation into IR within the context it
			/// captured.
			/// </summary>
			internal class InstantiateQuotation : FSharpFunc<FSharpExpr, Constructs.IRValue> {

				public IRModuleBuildingContext ctx;

				internal InstantiateQuotation (IRModuleBuildingContext ctx)
				{
					this.ctx = ctx;
				}

				public override Constructs.IRValue Invoke (FSharpExpr expr)
				{
					return Builders.IRInstructionBuilder.Instance.BuildExpr (ctx, expr);
				}
			}

			/// <summary>
			/// Captures the call's context, target and arguments, so that a caller only needs to
			/// supply the MethodInfo to build the call.
			/// </summary>
			internal class DefaultCallBuild : FSharpFunc<MethodInfo, Constructs.IRValue> {

				public IRModuleBuildingContext ctx;
				public FSharpOption<Constructs.IRValue> irObject;
				public FSharpList<Constructs.IRValue> irParams;

				internal DefaultCallBuild (IRModuleBuildingContext ctx, FSharpOption<Constructs.IRValue> irObject, FSharpList<Constructs.IRValue> irParams)
				{
					this.ctx = ctx;
					this.irObject = irObject;
					this.irParams = irParams;
				}

				public override Constructs.IRValue Invoke (MethodInfo info)
				{
					// IRCallBuilder is given a way to lower quotations in the same context as the
					// call it builds.
					FSharpFunc<FSharpExpr, Constructs.IRValue> instantiate = new InstantiateQuotation (ctx);
					return Builders.IRCallBuilder.Instance.Build (instantiate, ctx, irObject, info, irParams);
				}
			}
		}
	}
}
