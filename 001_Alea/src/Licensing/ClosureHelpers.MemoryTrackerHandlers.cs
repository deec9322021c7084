/*
 * Provides F# function objects that the tracker and GPU module code pass around as callbacks. One
 * group captures an ImplicitMemoryTracker and, for each Memory value, calls
 * SetManagedMarshalContext or SetUnmanagedMarshalContext with two flags read from embedded data.
 * Another group registers or disposes tracker entries, and FindTrackerEntry builds new entries
 * around weak GC handles. The GPU module chain starts at KernelEntryInitializer, which names a new
 * GpuModuleSymbols and binds the kernel definition to KernelEntryBinder; that binder adds the
 * kernel and binds the auto-global lookup to GpuModuleEntityBuilder, which adds the globals and
 * returns the entry. All three steps share and change one symbols object, so they must run in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

using Alea;
using static Alea.Builders;
using static Alea.Compilation;
using static Alea.Constructs;

namespace Licensing
{
	internal static partial class ClosureHelpers
	{
		/// <summary>
		/// Holds the tracker so that GetTrackerEntry can be handed over as a one-argument callback;
		/// the instance carries no other state.
		/// </summary>
		[Serializable]
		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		[SpecialName]
		[CompilationMapping(SourceConstructFlags.Closure)]
		internal sealed class TrackerEntryGetter
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			public TrackerEntryGetter(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			/// <summary>
			/// Gives the entry for an object the captured tracker meets for the first time; it has
			/// the shape of the tracker's create-value callback.
			/// </summary>
			internal ImplicitMemoryTrackerEntry GetTrackerEntry(object handle)
			{
				// Each call goes to FindTrackerEntry, which allocates a new handle, so two calls
				// for the same object give two distinct entries; nothing here checks for an
				// existing one.
				return ClosureHelpers.FindTrackerEntry(this.@this, handle);
			}
		}

		/// <summary>
		/// Makes the entry for a newly tracked object: the object is held through a weak handle so
		/// tracking does not keep it alive, the handle goes into the tracker's index, and disposing
		/// the entry releases the handle again.
		/// </summary>
		internal static ImplicitMemoryTrackerEntry FindTrackerEntry(ImplicitMemoryTracker tracker, object target)
		{
			// A weak handle does not stop the collector; once the target is collected, the
			// handle's Target reads null, while the handle slot itself stays allocated until it is
			// freed.
			GCHandle handle = GCHandle.Alloc(target, GCHandleType.Weak);
			// The handle is put in the tracker's index before the entry exists, so the index
			// already holds it when the entry is returned; the last argument is passed as null.
			ClosureHelpers.TrackPinnedHandle(tracker, handle, null);
			// The release action captures both tracker and handle, so the entry alone carries
			// everything needed to undo this registration.
			return new ImplicitMemoryTrackerEntry(new TrackerHandleReleaseAction(tracker, handle));
		}

		/// <summary>
		/// An F# function over Memory that forwards the captured context and the memory to
		/// SetUnmanagedMarshalContext, together with two flags that are true when their embedded
		/// 32-bit values are nonzero.
		/// </summary>
		[Serializable]
		internal class ReleaseCopyAction : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Context context;

			internal ReleaseCopyAction(ImplicitMemoryTracker tracker, Context context)
			{
				this.@this = tracker;
				this.context = context;
			}

			public override Unit Invoke(Memory memory)
			{
				// Both flags are read again on every call rather than cached in the instance.
				this.@this.SetUnmanagedMarshalContext(EmbeddedData.ReadInt32(48363) != 0, EmbeddedData.ReadInt32(48367) != 0, context, memory);
				// Returning null is how a C# subclass of FSharpFunc yields the F# unit value.
				return null;
			}
		}

		/// <summary>
		/// Same shape as ReleaseCopyAction, including the captured context; only the offsets of the
		/// two embedded flags differ.
		/// </summary>
		[Serializable]
		internal class ReleaseDisposeAction : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Context context;

			internal ReleaseDisposeAction(ImplicitMemoryTracker tracker, Context context)
			{
				this.@this = tracker;
				this.context = context;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetUnmanagedMarshalContext(EmbeddedData.ReadInt32(48371) != 0, EmbeddedData.ReadInt32(48375) != 0, context, memory);
				return null;
			}
		}

		/// <summary>
		/// Again the unmanaged variant with a captured context; it differs from the two classes
		/// above only in the offsets it reads.
		/// </summary>
		[Serializable]
		internal class ReleaseCopyHandler : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Context context;

			internal ReleaseCopyHandler(ImplicitMemoryTracker tracker, Context context)
			{
				this.@this = tracker;
				this.context = context;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetUnmanagedMarshalContext(EmbeddedData.ReadInt32(48379) != 0, EmbeddedData.ReadInt32(48383) != 0, context, memory);
				return null;
			}
		}

		/// <summary>
		/// Managed variant: captures only the tracker, and SetManagedMarshalContext receives the
		/// two embedded flags and the memory, with no context.
		/// </summary>
		[Serializable]
		internal class SimpleHandler : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			internal SimpleHandler(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(Memory memory)
			{
				// Each flag is the comparison of an embedded 32-bit value with zero, so any
				// nonzero value counts as true.
				this.@this.SetManagedMarshalContext(EmbeddedData.ReadInt32(48387) != 0, EmbeddedData.ReadInt32(48391) != 0, memory);
				return null;
			}
		}

		/// <summary>
		/// Same shape as SimpleHandler; only the embedded offsets differ.
		/// </summary>
		[Serializable]
		internal class MemoryEventHandler : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			internal MemoryEventHandler(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetManagedMarshalContext(EmbeddedData.ReadInt32(48395) != 0, EmbeddedData.ReadInt32(48399) != 0, memory);
				return null;
			}
		}

		/// <summary>
		/// Same shape as SimpleHandler, with its own pair of embedded offsets.
		/// </summary>
		[Serializable]
		internal class FreeHandler : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			internal FreeHandler(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetManagedMarshalContext(EmbeddedData.ReadInt32(48403) != 0, EmbeddedData.ReadInt32(48407) != 0, memory);
				return null;
			}
		}

		/// <summary>
		/// Same shape as SimpleHandler, with its own pair of embedded offsets.
		/// </summary>
		[Serializable]
		internal class FinalizeHandler : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			internal FinalizeHandler(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetManagedMarshalContext(EmbeddedData.ReadInt32(48411) != 0, EmbeddedData.ReadInt32(48415) != 0, memory);
				return null;
			}
		}

		/// <summary>
		/// Captures only the tracker and registers each target and entry with it.
		/// </summary>
		[Serializable]
		internal class TrackerEntryAction : OptimizedClosures.FSharpFunc<object, ImplicitMemoryTrackerEntry, Unit>
		{
			public ImplicitMemoryTracker @this;

			internal TrackerEntryAction(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			/// <summary>
			/// The two-argument OptimizedClosures form takes target and entry in one call instead
			/// of returning an intermediate curried closure; the trailing argument is passed as
			/// null.
			/// </summary>
			public override Unit Invoke(object target, ImplicitMemoryTrackerEntry entry)
			{
				ClosureHelpers.RegisterGenericHandler(this.@this, target, entry, null);
				return null;
			}
		}

		/// <summary>
		/// Same managed shape as SimpleHandler, with its own pair of embedded offsets.
		/// </summary>
		[Serializable]
		internal class GenericHandler : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			internal GenericHandler(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetManagedMarshalContext(EmbeddedData.ReadInt32(48423) != 0, EmbeddedData.ReadInt32(48427) != 0, memory);
				return null;
			}
		}

		/// <summary>
		/// Same two-argument shape as TrackerEntryAction, but each pair goes to
		/// RegisterReleaseHandler instead.
		/// </summary>
		[Serializable]
		internal class TrackerEntryActionAlt : OptimizedClosures.FSharpFunc<object, ImplicitMemoryTrackerEntry, Unit>
		{
			public ImplicitMemoryTracker @this;

			internal TrackerEntryActionAlt(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(object target, ImplicitMemoryTrackerEntry entry)
			{
				ClosureHelpers.RegisterReleaseHandler(this.@this, target, entry, null);
				return null;
			}
		}

		/// <summary>
		/// Same managed shape as SimpleHandler, with its own pair of embedded offsets.
		/// </summary>
		[Serializable]
		internal class ReleaseHandler : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			internal ReleaseHandler(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetManagedMarshalContext(EmbeddedData.ReadInt32(48435) != 0, EmbeddedData.ReadInt32(48439) != 0, memory);
				return null;
			}
		}

		/// <summary>
		/// Two-argument closure that hands each target and entry to DisposeTrackedEntry together
		/// with the captured tracker.
		/// </summary>
		[Serializable]
		internal class TrackerEntryActionExtra : OptimizedClosures.FSharpFunc<object, ImplicitMemoryTrackerEntry, Unit>
		{
			public ImplicitMemoryTracker @this;

			internal TrackerEntryActionExtra(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(object target, ImplicitMemoryTrackerEntry entry)
			{
				ClosureHelpers.DisposeTrackedEntry(this.@this, target, entry, null);
				return null;
			}
		}

		/// <summary>
		/// Same managed shape as SimpleHandler, with its own pair of embedded offsets.
		/// </summary>
		[Serializable]
		internal class DisposeHandler : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			internal DisposeHandler(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetManagedMarshalContext(EmbeddedData.ReadInt32(48447) != 0, EmbeddedData.ReadInt32(48451) != 0, memory);
				return null;
			}
		}

		/// <summary>
		/// Same managed shape as SimpleHandler, with its own pair of embedded offsets.
		/// </summary>
		[Serializable]
		internal class DisposeTrackerAction : FSharpFunc<Memory, Unit>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public ImplicitMemoryTracker @this;

			internal DisposeTrackerAction(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(Memory memory)
			{
				this.@this.SetManagedMarshalContext(EmbeddedData.ReadInt32(48455) != 0, EmbeddedData.ReadInt32(48459) != 0, memory);
				return null;
			}
		}

		/// <summary>
		/// Two-argument closure that hands each target and entry to DisposeTrackedTracker, passing
		/// null as the last argument.
		/// </summary>
		[Serializable]
		internal class TrackerEntryActionLast : OptimizedClosures.FSharpFunc<object, ImplicitMemoryTrackerEntry, Unit>
		{
			public ImplicitMemoryTracker @this;

			internal TrackerEntryActionLast(ImplicitMemoryTracker tracker)
			{
				this.@this = tracker;
			}

			public override Unit Invoke(object target, ImplicitMemoryTrackerEntry entry)
			{
				ClosureHelpers.DisposeTrackedTracker(this.@this, target, entry, null);
				return null;
			}
		}

		[Serializable]
		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		[SpecialName]
		[CompilationMapping(SourceConstructFlags.Closure)]
		internal sealed class FeatureFlagProvider
		{
			public FeatureFlagProvider()
			{
			}

			/// <summary>
			/// The result depends only on the embedded value read here and is true when that value
			/// is nonzero.
			/// </summary>
			internal bool IsFeatureEnabled(int feature, bool defaultValue)
			{
				return EmbeddedData.ReadInt32(48467) != 0;
			}
		}

		/// <summary>
		/// An F# function from string to unit that never returns normally.
		/// </summary>
		[Serializable]
		internal class ExceptionThrower3 : FSharpFunc<string, Unit>
		{
			internal ExceptionThrower3()
			{
			}

			public override Unit Invoke(string message)
			{
				// Every call throws a plain Exception carrying the given message, so callers can
				// use this value where a failure continuation is expected.
				throw new Exception(message);
			}
		}

		[Serializable]
		internal class GlobalSymbolsReader : FSharpFunc<IRModuleBuildingContext, Dictionary<GlobalSymbol, string>>
		{
			internal GlobalSymbolsReader()
			{
			}

			public override Dictionary<GlobalSymbol, string> Invoke(IRModuleBuildingContext ctx)
			{
				Dictionary<string, object> properties = ctx.UserProperties;
				// The lookup key comes from the string pool. When the context's user properties
				// lack that key, a fresh empty dictionary is returned and not stored back, so
				// entries added to it are not seen by later calls.
				if (properties.ContainsKey(StringPool.ReadString(12310)))
				{
					// The cast throws InvalidCastException if a value of another type is stored
					// under the key.
					return (Dictionary<GlobalSymbol, string>)properties[StringPool.ReadString(12310)];
				}
				return new Dictionary<GlobalSymbol, string>();
			}
		}

		[Serializable]
		internal class SymbolsHolder : OptimizedClosures.FSharpFunc<Program, Unit, GpuModuleEntities>
		{
			public GpuModuleSymbols symbols;

			internal SymbolsHolder(GpuModuleSymbols symbols)
			{
				this.symbols = symbols;
			}

			/// <summary>
			/// Resolves the symbols against the loaded program.
			/// </summary>
			public override GpuModuleEntities Invoke(Program program, Unit unitVar)
			{
				// The unit argument is ignored; the captured symbols and the given program are the
				// only inputs to Create.
				return GpuModuleEntities.Create(this.symbols, program);
			}
		}

		[Serializable]
		internal class IdentityStringFunction : FSharpFunc<string, string>
		{
			internal IdentityStringFunction()
			{
			}

			public override string Invoke(string x)
			{
				// Operators.Identity returns its argument unchanged, so this behaves the same as
				// PassThroughStringFunction.
				return Operators.Identity<string>(x);
			}
		}

		[Serializable]
		internal class PassThroughStringFunction : FSharpFunc<string, string>
		{
			internal PassThroughStringFunction()
			{
			}

			public override string Invoke(string x)
			{
				// Serves as the continuation for PrintFormatToStringThen, leaving the formatted
				// text unchanged.
				return x;
			}
		}

		/// <summary>
		/// Wraps an existing MethodInfo-to-string function and delegates each call to it unchanged.
		/// </summary>
		[Serializable]
		internal class MethodNameFormatter : FSharpFunc<MethodInfo, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<MethodInfo, string> Formatter;

			internal MethodNameFormatter(FSharpFunc<MethodInfo, string> formatter)
			{
				Formatter = formatter;
			}

			public override string Invoke(MethodInfo method)
			{
				return Formatter.Invoke(method);
			}
		}

		/// <summary>
		/// Applies the first argument of a curried Type-then-MethodInfo formatter and wraps the
		/// partial application in a MethodNameFormatter.
		/// </summary>
		[Serializable]
		internal class MethodNameFormatterFactory : FSharpFunc<Type, FSharpFunc<MethodInfo, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Type, FSharpFunc<MethodInfo, string>> Formatter;

			internal MethodNameFormatterFactory(FSharpFunc<Type, FSharpFunc<MethodInfo, string>> formatter)
			{
				Formatter = formatter;
			}

			public override FSharpFunc<MethodInfo, string> Invoke(Type type)
			{
				FSharpFunc<MethodInfo, string> methodFormatter = Formatter.Invoke(type);
				// Formatter.Invoke(type) returns the function still waiting for the method, and
				// the wrapper completes it later.
				return new MethodNameFormatter(methodFormatter);
			}
		}

		/// <summary>
		/// Last step of the kernel chain: it receives the auto-global dictionary and finishes the
		/// entry from the shared symbols object.
		/// </summary>
		[Serializable]
		internal class GpuModuleEntityBuilder : FSharpFunc<Dictionary<GlobalSymbol, string>, Template<Entry<FSharpFunc<Unit, GpuModuleEntities>>>>
		{
			public GpuModuleSymbols symbols;

			internal GpuModuleEntityBuilder(GpuModuleSymbols symbols)
			{
				this.symbols = symbols;
			}

			public override Template<Entry<FSharpFunc<Unit, GpuModuleEntities>>> Invoke(Dictionary<GlobalSymbol, string> globals)
			{
				// Changes the symbols object that KernelEntryBinder has already filled with the
				// kernel, so the entry created next sees both the kernel and the auto globals.
				symbols.AddAutoGlobalSymbols(globals);
				// Return wraps the finished entry in the template without adding any further step.
				return gpumodule.Return<Entry<FSharpFunc<Unit, GpuModuleEntities>>>(GpuModuleEntities.CreateEntry(symbols));
			}
		}

		[Serializable]
		internal class KernelEntryBinder : FSharpFunc<KernelSymbol, Template<Entry<FSharpFunc<Unit, GpuModuleEntities>>>>
		{
			public MethodInfo kernelMethodInfo;
			public FSharpOption<object> instanceOpt;
			public FSharpList<object> arguments;
			public GpuModuleSymbols symbols;

			internal KernelEntryBinder(MethodInfo kernelMethodInfo, FSharpOption<object> instanceOpt, FSharpList<object> arguments, GpuModuleSymbols symbols)
			{
				this.kernelMethodInfo = kernelMethodInfo;
				this.instanceOpt = instanceOpt;
				this.arguments = arguments;
				this.symbols = symbols;
			}

			public override Template<Entry<FSharpFunc<Unit, GpuModuleEntities>>> Invoke(KernelSymbol kernelSymbol)
			{
				// The key is derived from the same method, instance option and arguments that
				// defined the kernel, so it identifies exactly this kernel in symbols.kernels.
				FunctionKey key = IRCommonInstructionBuilder.CreateFunctionKey(kernelMethodInfo, instanceOpt, arguments);
				symbols.kernels.Add(key, kernelSymbol);
				// Bind runs the auto-global lookup template and passes the dictionary it yields to
				// GpuModuleEntityBuilder, which holds this same symbols object.
				return gpumodule.Bind<Dictionary<GlobalSymbol, string>, Entry<FSharpFunc<Unit, GpuModuleEntities>>>(GpuModuleSymbols.GetAutoGlobalSymbols(), new GpuModuleEntityBuilder(symbols));
			}
		}

		/// <summary>
		/// Start of the chain: given unit, it names a new symbols object and defines the kernel
		/// from the captured method, instance option and arguments.
		/// </summary>
		[Serializable]
		internal class KernelEntryInitializer : FSharpFunc<Unit, Template<Entry<FSharpFunc<Unit, GpuModuleEntities>>>>
		{
			public MethodInfo kernelMethodInfo;
			public FSharpOption<object> instanceOpt;
			public FSharpList<object> arguments;

			internal KernelEntryInitializer(MethodInfo kernelMethodInfo, FSharpOption<object> instanceOpt, FSharpList<object> arguments)
			{
				this.kernelMethodInfo = kernelMethodInfo;
				this.instanceOpt = instanceOpt;
				this.arguments = arguments;
			}

			public override Template<Entry<FSharpFunc<Unit, GpuModuleEntities>>> Invoke(Unit unitVar)
			{
				// Builds a curried formatter from a pooled format string that takes a Type and
				// then a MethodInfo; PassThroughStringFunction as the continuation returns the
				// formatted text as is.
				FSharpFunc<Type, FSharpFunc<MethodInfo, string>> formatter = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<Type, FSharpFunc<MethodInfo, string>>>(
					new PassThroughStringFunction(),
					new PrintfFormat<FSharpFunc<Type, FSharpFunc<MethodInfo, string>>, Unit, string, string, Tuple<Type, MethodInfo>>(StringPool.ReadString(44756)));
				// InvokeFast supplies both curried arguments at once: the method's ReflectedType
				// first, then the method itself; the resulting string names the new symbols
				// object.
				string symbolsName = FSharpFunc<Type, MethodInfo>.InvokeFast<string>(new MethodNameFormatterFactory(formatter), kernelMethodInfo.ReflectedType, kernelMethodInfo);
				GpuModuleSymbols symbols = new GpuModuleSymbols(symbolsName);
				// The kernel is defined first, and KernelEntryBinder then registers it and
				// continues with the globals, so the symbols object is only complete once the
				// whole chain has run.
				return gpumodule.Bind<KernelSymbol, Entry<FSharpFunc<Unit, GpuModuleEntities>>>(Compiler.DefineKernelFromMethod(kernelMethodInfo, instanceOpt, arguments), new KernelEntryBinder(kernelMethodInfo, instanceOpt, arguments, symbols));
			}
		}

		/// <summary>
		/// Defers entity creation until it is called with unit; every call invokes Create again
		/// with the captured symbols and program.
		/// </summary>
		[Serializable]
		internal class GpuModuleEntitiesFactory : FSharpFunc<Unit, GpuModuleEntities>
		{
			public GpuModuleSymbols symbols;
			public Program program;

			internal GpuModuleEntitiesFactory(GpuModuleSymbols symbols, Program program)
			{
				this.symbols = symbols;
				this.program = program;
			}

			public override GpuModuleEntities Invoke(Unit unitVar)
			{
				return GpuModuleEntities.Create(symbols, program);
			}
		}

		[Serializable]
		internal class TupleEntryBinder<T> : FSharpFunc<Program, Tuple<T, FSharpFunc<Unit, GpuModuleEntities>>>
		{
			public GpuModuleSymbols symbols;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Entry<T> entry;

			internal TupleEntryBinder(GpuModuleSymbols symbols, Entry<T> entry)
			{
				this.symbols = symbols;
				this.entry = entry;
			}

			public override Tuple<T, FSharpFunc<Unit, GpuModuleEntities>> Invoke(Program program)
			{
				FSharpFunc<Unit, GpuModuleEntities> entitiesFactory = new GpuModuleEntitiesFactory(symbols, program);
				// Pairs the entry's computed value for this program with a factory bound to the
				// same program, so entities can be built later on demand rather than now.
				return new Tuple<T, FSharpFunc<Unit, GpuModuleEntities>>(entry.Compute.Invoke(program), entitiesFactory);
			}
		}

		[Serializable]
		internal partial class AutoSymbolsContinuation<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Collections.Generic.Dictionary<global::Alea.GlobalSymbol, string>, global::Alea.Template<global::Alea.Entry<global::System.Tuple<T, global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::Alea.GpuModuleEntities>>>>>
		{
			/// <summary>
			/// Holds the symbols and the entry that this continuation over the auto-global
			/// dictionary works with.
			/// </summary>
			public GpuModuleSymbols symbols;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public Entry<T> entry;

			internal AutoSymbolsContinuation(GpuModuleSymbols symbols, Entry<T> entry)
			{
				this.symbols = symbols;
				this.entry = entry;
			}
		}
	}
}
