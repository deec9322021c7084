/*
 * Holds the closure classes that the ILBuilders partial class hands to F# collection, option and
 * printf functions while it lowers an IL method body into IR. The central one, BuildFunctionBody,
 * declares locals and creates one block builder per IL basic block through CreateBlockBuilder. It
 * then branches from the entry block into a chosen block, links the builders and maps them by name
 * through BlockNameTuple. Finally it builds every block through BuildBlockAction against one
 * shared CIRFunctionBuildingContext and balances the hook scopes it opened. The other classes
 * adapt single calls or wrap curried functions so that each partial application returns another
 * closure.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Alea.IL;
using Alea.IL.PDB;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
	public static partial class ILBuilders
	{
		/// <summary>
		/// Formats an optional object as text. None yields a pooled string. Arrays past a stored
		/// length or rank fall back to Array.ToString. Every other value goes through an F# printf
		/// format.
		/// </summary>
		[Serializable]
		internal class OptionValueFormatter : FSharpFunc<FSharpOption<object>, string>
		{
			internal OptionValueFormatter()
			{
			}

			public override string Invoke(FSharpOption<object> parameterObjOpt)
			{
				// F# represents None as null, so a null option is the empty case.
				if (parameterObjOpt == null)
				{
					return Licensing.StringPool.ReadString(54258);
				}

				var value = parameterObjOpt.Value;
				var array = value as Array;
				if (array != null)
				{
					// For arrays longer than the stored length, a stored flag alone decides.
					// Shorter arrays use ToString only when their rank exceeds a stored threshold.
					var useToString = array.Length > Licensing.EmbeddedData.ReadInt32(50787)
						? Licensing.EmbeddedData.ReadInt32(50791) != 0
						: array.Rank > Licensing.EmbeddedData.ReadInt32(50795);
					if (useToString)
					{
						return array.ToString();
					}
				}

				// PrintFormatToStringThen applies the given continuation to the formatted text.
				// The result is a function from object to string, which is then applied to the
				// value.
				var format = new PrintfFormat<FSharpFunc<object, string>, Unit, string, string, object>(Licensing.StringPool.ReadString(13489));
				return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<object, string>>(new IdentityStringConverter(), format).Invoke(value);
			}
		}

		/// <summary>
		/// Identity function on strings, shaped to serve as a printf-to-string continuation.
		/// </summary>
		[Serializable]
		internal class TraceArgumentsFormatIdentity : FSharpFunc<string, string>
		{
			internal TraceArgumentsFormatIdentity()
			{
			}

			public override string Invoke(string x)
			{
				return x;
			}
		}

		/// <summary>
		/// Forwards each Type to the wrapped action, so that a curried printer can be applied one
		/// argument at a time.
		/// </summary>
		[Serializable]
		internal class TypeActionClosure : FSharpFunc<Type, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Type, Unit> innerAction;

			internal TypeActionClosure(FSharpFunc<Type, Unit> action)
			{
				innerAction = action;
			}

			public override Unit Invoke(Type type)
			{
				return innerAction.Invoke(type);
			}
		}

		/// <summary>
		/// Applies the wrapped curried function to an index and wraps the resulting Type action in
		/// a TypeActionClosure.
		/// </summary>
		[Serializable]
		internal class TypeActionFactory : FSharpFunc<int, FSharpFunc<Type, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<int, FSharpFunc<Type, Unit>> innerFactory;

			internal TypeActionFactory(FSharpFunc<int, FSharpFunc<Type, Unit>> factory)
			{
				innerFactory = factory;
			}

			public override FSharpFunc<Type, Unit> Invoke(int index)
			{
				var action = innerFactory.Invoke(index);
				return new TypeActionClosure(action);
			}
		}

		/// <summary>
		/// Prints an index and a Type as one line on Console.Out. The two-argument Invoke lets
		/// callers pass both values at once instead of building an intermediate closure.
		/// </summary>
		[Serializable]
		internal class PrintIndexedTypeAction : OptimizedClosures.FSharpFunc<int, Type, Unit>
		{
			internal PrintIndexedTypeAction()
			{
			}

			public override Unit Invoke(int i, Type ilLocalType)
			{
				var format = new PrintfFormat<FSharpFunc<int, FSharpFunc<Type, Unit>>, TextWriter, Unit, Unit, Tuple<int, Type>>(Licensing.StringPool.ReadString(54267));
				var printer = PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, FSharpFunc<Type, Unit>>>(Console.Out, format);
				// InvokeFast feeds the index and then the type to the curried printer through the
				// factory wrapper.
				return FSharpFunc<int, Type>.InvokeFast<Unit>(new TypeActionFactory(printer), i, ilLocalType);
			}
		}

		/// <summary>
		/// Extracts the IR value from parameter metadata. A ByObject case has no IR value and
		/// raises an Exception. Any other case is cast to ByIRValue, so a case of another kind
		/// fails with InvalidCastException.
		/// </summary>
		[Serializable]
		internal class ParameterToIRValue : FSharpFunc<ILFunctionParameterMetadata, Constructs.IRValue>
		{
			internal ParameterToIRValue()
			{
			}

			public override Constructs.IRValue Invoke(ILFunctionParameterMetadata p)
			{
				if (p is ILFunctionParameterMetadata.ByObject)
				{
					throw new Exception(Licensing.StringPool.ReadString(53398));
				}
				return ((ILFunctionParameterMetadata.ByIRValue)p).item;
			}
		}

		/// <summary>
		/// Wraps one variable in a one-element F# list.
		/// </summary>
		[Serializable]
		internal class SingletonVarList : FSharpFunc<FSharpVar, FSharpList<FSharpVar>>
		{
			internal SingletonVarList()
			{
			}

			public override FSharpList<FSharpVar> Invoke(FSharpVar x)
			{
				return FSharpList<FSharpVar>.Cons(x, FSharpList<FSharpVar>.Empty);
			}
		}

		/// <summary>
		/// Meant for MapIndexed. The index is ignored, and each IL block gets a new block builder
		/// that shares the function builder's context.
		/// </summary>
		[Serializable]
		internal class CreateBlockBuilder : OptimizedClosures.FSharpFunc<int, BasicBlock, CIRBasicBlockBuilder>
		{
			public CIRFunctionBuilder builder;

			internal CreateBlockBuilder(CIRFunctionBuilder functionBuilder)
			{
				builder = functionBuilder;
			}

			public override CIRBasicBlockBuilder Invoke(int i, BasicBlock ilBasicBlock)
			{
				return new CIRBasicBlockBuilder(builder.ctx, ilBasicBlock);
			}
		}

		/// <summary>
		/// Pairs a block builder with its name so that a list of pairs can become a Map keyed by
		/// name. If two builders share a name, MapModule.OfList keeps the later one.
		/// </summary>
		[Serializable]
		internal class BlockNameTuple : FSharpFunc<CIRBasicBlockBuilder, Tuple<string, CIRBasicBlockBuilder>>
		{
			internal BlockNameTuple()
			{
			}

			public override Tuple<string, CIRBasicBlockBuilder> Invoke(CIRBasicBlockBuilder builder)
			{
				return new Tuple<string, CIRBasicBlockBuilder>(builder.name, builder);
			}
		}

		/// <summary>
		/// Builds one basic block against the shared function context and returns unit as null.
		/// </summary>
		[Serializable]
		internal class BuildBlockAction : FSharpFunc<CIRBasicBlockBuilder, Unit>
		{
			public CIRFunctionBuildingContext functionContext;

			internal BuildBlockAction(CIRFunctionBuildingContext context)
			{
				functionContext = context;
			}

			public override Unit Invoke(CIRBasicBlockBuilder bbBuilder)
			{
				bbBuilder.Build(functionContext);
				return null;
			}
		}

		/// <summary>
		/// Emits the IR body of one function. It is invoked with the entry block and a continuation
		/// that emits a return, and it keeps the inputs for the building context in its fields.
		/// </summary>
		[Serializable]
		internal class BuildFunctionBody : OptimizedClosures.FSharpFunc<Constructs.IRBasicBlock, FSharpFunc<Constructs.IRValue, Unit>, Unit>
		{
			public CIRFunctionBuilder builder;
			public bool isKernel;
			public FSharpOption<MethodSourceInfo> pdbMethodOpt;
			public bool isThisPointer;
			public FSharpMap<int, string> parameterDict;
			public Constructs.IRType returnType;

			internal BuildFunctionBody(CIRFunctionBuilder functionBuilder, bool kernel, FSharpOption<MethodSourceInfo> pdbMethod, bool thisPointer, FSharpMap<int, string> parameters, Constructs.IRType resultType)
			{
				builder = functionBuilder;
				isKernel = kernel;
				pdbMethodOpt = pdbMethod;
				isThisPointer = thisPointer;
				parameterDict = parameters;
				returnType = resultType;
			}

			public override Unit Invoke(Constructs.IRBasicBlock irFirstBasicBlock, FSharpFunc<Constructs.IRValue, Unit> irBuildReturn)
			{
				// Declared first, while the IR builder is still positioned in the entry block, so
				// that the storage comes before the branch emitted below.
				builder.DeclareLocals();

				// ToList forces the lazy sequence, so each block builder is created once. The same
				// instances are later linked, mapped and built.
				var blockBuilders = SeqModule.ToList(
					SeqModule.MapIndexed<BasicBlock, CIRBasicBlockBuilder>(new CreateBlockBuilder(builder), builder.ilBasicBlocks));

				// Picks the builder at a stored position in the list. ListModule.Item throws if
				// the list is too short.
				var firstBlock = ListModule.Item(Licensing.EmbeddedData.ReadInt32(50799), blockBuilders);
				// The entry block, which holds the locals' storage, goes on into the first IL block.
				LLVMInterop.BuildBr.Value.Invoke(builder.ctx.IRBuilder.LLVM, firstBlock.irBasicBlock.LLVM);
				// Once the branch is in place, further emission continues at the end of the target
				// block.
				LLVMInterop.PositionBuilderAtEnd.Value.Invoke(builder.ctx.IRBuilder.LLVM, firstBlock.irBasicBlock.LLVM);

				// Links neighbouring builders in list order before any block is built.
				CIRBasicBlockBuilder.LinkPairwise(blockBuilders);

				// This name-keyed map is what the context uses to find blocks by name.
				var blockMap = MapModule.OfList(ListModule.Map(new BlockNameTuple(), blockBuilders));
				var stack = new CIRStack();
				var context = new CIRFunctionBuildingContext(
					builder.methodInfo,
					builder.ctx,
					builder.ilMethodDisassembly,
					blockMap,
					returnType,
					irBuildReturn,
					stack,
					null,
					null,
					isKernel,
					Licensing.EmbeddedData.ReadInt32(50803) != 0,
					Licensing.EmbeddedData.ReadInt32(50807),
					pdbMethodOpt,
					parameterDict,
					new SymbolTable<FSharpFunc<Constructs.IRValue, Unit>>(),
					isThisPointer);
				// The stack was passed to the context's constructor, so its back-reference to the
				// context can only be set afterwards.
				stack.Context = context;

				var hooks = context.HookTable;
				// Pushes the outermost hook scope for this function. The final _DecreaseScope pops
				// it.
				hooks.scopeStack = FSharpList<Dictionary<string, FSharpFunc<Constructs.IRValue, Unit>>>.Cons(
					new Dictionary<string, FSharpFunc<Constructs.IRValue, Unit>>(), hooks.scopeStack);

				// Computed once, before any block is built.
				context.ComputeSkipScopes();
				ListModule.Iterate(new BuildBlockAction(context), blockBuilders);

				// Closes skip scopes that remain open after all blocks are built. The loop steps
				// from a stored start until it passes SkipCount. Each pass pops one hook scope
				// together with one debug-info block, so the two stay paired.
				if (context.SkipCount > Licensing.EmbeddedData.ReadInt32(50811))
				{
					var index = Licensing.EmbeddedData.ReadInt32(50815);
					var last = context.SkipCount;
					if (last >= index)
					{
						do
						{
							context.HookTable._DecreaseScope();
							context.ModuleContext.CurrentIRFunctionBuildingContext.DecreaseDIBlock();
							index += Licensing.EmbeddedData.ReadInt32(50819);
						} while (index != last + Licensing.EmbeddedData.ReadInt32(50823));
					}
				}

				// Pops the scope that was pushed before building. Afterwards TailOrNull is null
				// only for an empty F# list, so the exception fires if any scope is still open.
				context.HookTable._DecreaseScope();
				if (context.HookTable.scopeStack.TailOrNull != null)
				{
					throw new Exception(Licensing.StringPool.ReadString(54296));
				}
				return null;
			}
		}

		/// <summary>
		/// Ignores its argument and pops the context's current source location. Run through an
		/// option iterator, it pops once for Some and not at all for None.
		/// </summary>
		[Serializable]
		internal class PopSourceLocationAction : FSharpFunc<SourceLocation, Unit>
		{
			public CIRFunctionBuilder builder;

			internal PopSourceLocationAction(CIRFunctionBuilder functionBuilder)
			{
				builder = functionBuilder;
			}

			public override Unit Invoke(SourceLocation location)
			{
				builder.ctx.PopSourceLocation();
				return null;
			}
		}

		/// <summary>
		/// Lifts a plain object into parameter metadata.
		/// </summary>
		[Serializable]
		internal class ObjectParameterMetadataFactory : FSharpFunc<object, ILFunctionParameterMetadata>
		{
			internal ObjectParameterMetadataFactory()
			{
			}

			public override ILFunctionParameterMetadata Invoke(object value)
			{
				return ILFunctionParameterMetadata.FromObject(value);
			}
		}

		/// <summary>
		/// Does the same as ObjectParameterMetadataFactory.
		/// </summary>
		[Serializable]
		internal class ObjectParameterMetadataFactoryAlt : FSharpFunc<object, ILFunctionParameterMetadata>
		{
			internal ObjectParameterMetadataFactoryAlt()
			{
			}

			public override ILFunctionParameterMetadata Invoke(object value)
			{
				return ILFunctionParameterMetadata.FromObject(value);
			}
		}

		/// <summary>
		/// Lifts an IR value into parameter metadata.
		/// </summary>
		[Serializable]
		internal class IRValueParameterMetadataFactory : FSharpFunc<Constructs.IRValue, ILFunctionParameterMetadata>
		{
			internal IRValueParameterMetadataFactory()
			{
			}

			public override ILFunctionParameterMetadata Invoke(Constructs.IRValue value)
			{
				return ILFunctionParameterMetadata.FromIRValue(value);
			}
		}

		/// <summary>
		/// Does the same as IRValueParameterMetadataFactory.
		/// </summary>
		[Serializable]
		internal class IRValueParameterMetadataFactoryAlt : FSharpFunc<Constructs.IRValue, ILFunctionParameterMetadata>
		{
			internal IRValueParameterMetadataFactoryAlt()
			{
			}

			public override ILFunctionParameterMetadata Invoke(Constructs.IRValue value)
			{
				return ILFunctionParameterMetadata.FromIRValue(value);
			}
		}

		/// <summary>
		/// Throws an Exception that carries the message. The IRValue return type lets it stand
		/// wherever a value-producing function is required.
		/// </summary>
		[Serializable]
		internal class ThrowMessageValue : FSharpFunc<string, Constructs.IRValue>
		{
			internal ThrowMessageValue()
			{
			}

			public override Constructs.IRValue Invoke(string message)
			{
				throw new Exception(message);
			}
		}

		/// <summary>
		/// Forwards an integer type to the wrapped function and returns its IR value.
		/// </summary>
		[Serializable]
		internal class IntegerTypeValueFunc : FSharpFunc<Constructs.IRIntegerType, Constructs.IRValue>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Constructs.IRIntegerType, Constructs.IRValue> innerFunc;

			internal IntegerTypeValueFunc(FSharpFunc<Constructs.IRIntegerType, Constructs.IRValue> func)
			{
				innerFunc = func;
			}

			public override Constructs.IRValue Invoke(Constructs.IRIntegerType type)
			{
				return innerFunc.Invoke(type);
			}
		}

		/// <summary>
		/// Applies the wrapped curried function to the first integer type and wraps the result in
		/// an IntegerTypeValueFunc.
		/// </summary>
		[Serializable]
		internal class IntegerTypeValueFactory : FSharpFunc<Constructs.IRIntegerType, FSharpFunc<Constructs.IRIntegerType, Constructs.IRValue>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Constructs.IRIntegerType, FSharpFunc<Constructs.IRIntegerType, Constructs.IRValue>> innerFactory;

			internal IntegerTypeValueFactory(FSharpFunc<Constructs.IRIntegerType, FSharpFunc<Constructs.IRIntegerType, Constructs.IRValue>> factory)
			{
				innerFactory = factory;
			}

			public override FSharpFunc<Constructs.IRIntegerType, Constructs.IRValue> Invoke(Constructs.IRIntegerType type)
			{
				var func = innerFactory.Invoke(type);
				return new IntegerTypeValueFunc(func);
			}
		}

		/// <summary>
		/// Throws an Exception with the given message, typed to return an IR value.
		/// </summary>
		[Serializable]
		internal class ThrowMessageValueAlt : FSharpFunc<string, Constructs.IRValue>
		{
			internal ThrowMessageValueAlt()
			{
			}

			public override Constructs.IRValue Invoke(string message)
			{
				throw new Exception(message);
			}
		}

		/// <summary>
		/// Maps a value through TagDebugLocation on the captured context and returns what that call
		/// yields.
		/// </summary>
		[Serializable]
		internal class ContextValueMapper : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
		{
			public CIRFunctionBuildingContext ctx;

			internal ContextValueMapper(CIRFunctionBuildingContext context)
			{
				ctx = context;
			}

			public override Constructs.IRValue Invoke(Constructs.IRValue value)
			{
				return ctx.TagDebugLocation(value);
			}
		}

		/// <summary>
		/// Throws an Exception with the given message, typed to return a bool.
		/// </summary>
		[Serializable]
		internal class ThrowMessageBool : FSharpFunc<string, bool>
		{
			internal ThrowMessageBool()
			{
			}

			public override bool Invoke(string message)
			{
				throw new Exception(message);
			}
		}

		/// <summary>
		/// Stores the object as the reference's TryObject, replacing any earlier entry.
		/// </summary>
		[Serializable]
		internal class SetReferenceObject : FSharpFunc<object, Unit>
		{
			public Constructs.IRValue irReference;

			internal SetReferenceObject(Constructs.IRValue reference)
			{
				irReference = reference;
			}

			public override Unit Invoke(object obj)
			{
				irReference.Properties3.TryObject = FSharpOption<object>.Some(obj);
				return null;
			}
		}

		/// <summary>
		/// Builds a reference to the given pointer. If the captured source value carries an object,
		/// that object is copied onto the new reference.
		/// </summary>
		[Serializable]
		internal class BuildReferenceAndAssign : FSharpFunc<Constructs.IRValue, Constructs.IRValue>
		{
			public Constructs.IRValue irValue;
			public CIRFunctionBuildingContext ctx;

			internal BuildReferenceAndAssign(Constructs.IRValue value, CIRFunctionBuildingContext context)
			{
				irValue = value;
				ctx = context;
			}

			public override Constructs.IRValue Invoke(Constructs.IRValue irPointer)
			{
				var reference = Builders.IRCommonInstructionBuilder.Instance.BuildReference(ctx.ModuleContext, irPointer, null);
				// OptionModule.Iterate does nothing on None, so the reference keeps whatever
				// TryObject BuildReference gave it.
				OptionModule.Iterate<object>(new SetReferenceObject(reference), irValue.Properties3.TryObject);
				return reference;
			}
		}

		/// <summary>
		/// Stores the object as the pointer's TryObject, replacing any earlier entry.
		/// </summary>
		[Serializable]
		internal class SetPointerObject : FSharpFunc<object, Unit>
		{
			public Constructs.IRValue irPointer;

			internal SetPointerObject(Constructs.IRValue pointer)
			{
				irPointer = pointer;
			}

			public override Unit Invoke(object obj)
			{
				irPointer.Properties3.TryObject = FSharpOption<object>.Some(obj);
				return null;
			}
		}

		/// <summary>
		/// Forwards each IR value to the wrapped action.
		/// </summary>
		[Serializable]
		internal class ValueActionClosure : FSharpFunc<Constructs.IRValue, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Constructs.IRValue, Unit> innerAction;

			internal ValueActionClosure(FSharpFunc<Constructs.IRValue, Unit> action)
			{
				innerAction = action;
			}

			public override Unit Invoke(Constructs.IRValue value)
			{
				return innerAction.Invoke(value);
			}
		}

		/// <summary>
		/// Applies the wrapped curried function to an index and wraps the resulting value action.
		/// </summary>
		[Serializable]
		internal class ValueActionFactory : FSharpFunc<int, FSharpFunc<Constructs.IRValue, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<int, FSharpFunc<Constructs.IRValue, Unit>> innerFactory;

			internal ValueActionFactory(FSharpFunc<int, FSharpFunc<Constructs.IRValue, Unit>> factory)
			{
				innerFactory = factory;
			}

			public override FSharpFunc<Constructs.IRValue, Unit> Invoke(int index)
			{
				var action = innerFactory.Invoke(index);
				return new ValueActionClosure(action);
			}
		}

		/// <summary>
		/// Forwards each IR value to the wrapped action, as ValueActionClosure does.
		/// </summary>
		[Serializable]
		internal class ValueActionClosureAlt : FSharpFunc<Constructs.IRValue, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Constructs.IRValue, Unit> innerAction;

			internal ValueActionClosureAlt(FSharpFunc<Constructs.IRValue, Unit> action)
			{
				innerAction = action;
			}

			public override Unit Invoke(Constructs.IRValue value)
			{
				return innerAction.Invoke(value);
			}
		}

		/// <summary>
		/// Applies the wrapped curried function to one IR value and wraps the remaining one-value
		/// action.
		/// </summary>
		[Serializable]
		internal class ValueActionCurried : FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, Unit>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, Unit>> innerFactory;

			internal ValueActionCurried(FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, Unit>> factory)
			{
				innerFactory = factory;
			}

			public override FSharpFunc<Constructs.IRValue, Unit> Invoke(Constructs.IRValue value)
			{
				var action = innerFactory.Invoke(value);
				return new ValueActionClosureAlt(action);
			}
		}

		/// <summary>
		/// Applies the wrapped three-argument curried function to an index and wraps the rest in
		/// ValueActionCurried, so each further argument also goes through a wrapper.
		/// </summary>
		[Serializable]
		internal class IndexedValueActionFactory : FSharpFunc<int, FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, Unit>>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<int, FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, Unit>>> innerFactory;

			internal IndexedValueActionFactory(FSharpFunc<int, FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, Unit>>> factory)
			{
				innerFactory = factory;
			}

			public override FSharpFunc<Constructs.IRValue, FSharpFunc<Constructs.IRValue, Unit>> Invoke(int index)
			{
				var curried = innerFactory.Invoke(index);
				return new ValueActionCurried(curried);
			}
		}

		/// <summary>
		/// Throws an Exception with the given message, typed to return an IR value.
		/// </summary>
		[Serializable]
		internal class ThrowMessageValueOther : FSharpFunc<string, Constructs.IRValue>
		{
			internal ThrowMessageValueOther()
			{
			}

			public override Constructs.IRValue Invoke(string message)
			{
				throw new Exception(message);
			}
		}
	}
}
