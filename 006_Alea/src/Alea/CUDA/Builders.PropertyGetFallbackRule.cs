/*
 * Builds the curried F# function values that carry a property-get request to an
 * IRPropertyGetBuilder. It also holds a parallel chain of closures for a four-step string
 * formatter, a closure that replays five captured property-get arguments against any rule, and the
 * fields and constructors of IRPropertySetBuilder. FallbackPropertyGetRule takes the
 * expression-building function and returns a chain. In that chain ContextBinder, ObjectBinder,
 * PropertyContinuationInvoker and ArgumentListInvoker each accept one argument, apply it to the
 * inner function and wrap the result in the next adapter. Only when the argument list arrives does
 * BuildPropertyGetInvoker call BuildPropertyGet with all five values. The adapters are needed
 * because the outer signature uses the generic TContext and TProperty, while the inner function
 * takes IRModuleBuildingContext and PropertyInfo, and F# function types do not convert between the
 * two.
 */
namespace Alea.CUDA
{
	using static Alea.CUDA.Contexts;
	using static Alea.CUDA.Constructs;
	using Microsoft.FSharp.Collections;
	using Microsoft.FSharp.Core;
	using Microsoft.FSharp.Core.CompilerServices;
	using Microsoft.FSharp.Quotations;
	using System;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq.Expressions;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;


	public static partial class Builders
	{
		/// <summary>
		/// Has the same outer signature as FallbackPropertyGetRule, but Invoke pairs a
		/// PropertyGetCurriedInvoker with a ContextWrapper instead of BuildPropertyGetInvoker with
		/// ContextBinder. Invoke itself only constructs those two objects, and what happens to
		/// later arguments is decided by those types.
		/// </summary>
		[Serializable]
		internal class NullInstancePropertyGetRule<TContext, TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public IRPropertyGetBuilder Builder;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal NullInstancePropertyGetRule(IRPropertyGetBuilder builder)
			{
				this.Builder = builder;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> buildExpr)
			{
				FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> phase = new PropertyGetCurriedInvoker(buildExpr, this.Builder);
				return new ContextWrapper<TContext, TProperty>(phase);
			}
		}

		/// <summary>
		/// Fixes buildExpr and the builder at construction and takes the remaining four arguments
		/// as an OptimizedClosures function. When called with all four at once, as InvokeFast does,
		/// it goes straight to BuildPropertyGet. When called one argument at a time, the F# base
		/// class gathers partial applications until the last one arrives.
		/// </summary>
		[Serializable]
		internal class BuildPropertyGetInvoker : OptimizedClosures.FSharpFunc<IRModuleBuildingContext, FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<FSharpExpr, IRValue> Phase;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public IRPropertyGetBuilder Builder;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal BuildPropertyGetInvoker(FSharpFunc<FSharpExpr, IRValue> phase, IRPropertyGetBuilder builder)
			{
				this.Phase = phase;
				this.Builder = builder;
			}

			/// <summary>
			/// Returns BuildPropertyGet's option unchanged, so a None from the builder reaches
			/// whoever applied the chain.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpOption<IRValue> Invoke(IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams)
			{
				return this.Builder.BuildPropertyGet(this.Phase, context, irObject, property, irParams);
			}
		}

		/// <summary>
		/// Last link of the adapter chain: applies the IR argument list to the function produced by
		/// the earlier links and returns its optional IR value as is.
		/// </summary>
		[Serializable]
		internal class ArgumentListInvoker : FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Continuation;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ArgumentListInvoker(FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> continuation)
			{
				this.Continuation = continuation;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpOption<IRValue> Invoke(FSharpList<IRValue> irParams)
			{
				return this.Continuation.Invoke(irParams);
			}
		}

		[Serializable]
		internal class PropertyContinuationInvoker<TProperty> : FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> where TProperty : PropertyInfo
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Continuation;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PropertyContinuationInvoker(FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> continuation)
			{
				this.Continuation = continuation;
			}

			/// <summary>
			/// TProperty is constrained to derive from PropertyInfo, so the property passes to the
			/// PropertyInfo-typed continuation by an implicit upcast. The returned function is
			/// rewrapped so its type stays expressed in this class's signature.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> Invoke(TProperty property)
			{
				FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>> next = this.Continuation.Invoke(property);
				return new ArgumentListInvoker(next);
			}
		}

		/// <summary>
		/// Binds the optional IR value for the target object, then hands back a
		/// PropertyContinuationInvoker so that the next argument can be typed as TProperty again.
		/// </summary>
		[Serializable]
		internal class ObjectBinder<TProperty> : FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> where TProperty : PropertyInfo
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Continuation;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ObjectBinder(FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> continuation)
			{
				this.Continuation = continuation;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> Invoke(FSharpOption<IRValue> irObject)
			{
				FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>> next = this.Continuation.Invoke(irObject);
				return new PropertyContinuationInvoker<TProperty>(next);
			}
		}

		/// <summary>
		/// First link returned by FallbackPropertyGetRule.Invoke. Applying rule, buildExpr,
		/// context, object, property and arguments walks ContextBinder, ObjectBinder,
		/// PropertyContinuationInvoker and ArgumentListInvoker in that order before reaching
		/// BuildPropertyGet.
		/// </summary>
		[Serializable]
		internal class ContextBinder<TContext, TProperty> : FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Continuation;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ContextBinder(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> continuation)
			{
				this.Continuation = continuation;
			}

			/// <summary>
			/// Upcasts the TContext to IRModuleBuildingContext for the wrapped function and returns
			/// an ObjectBinder for the next argument.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> Invoke(TContext context)
			{
				FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>> next = this.Continuation.Invoke(context);
				return new ObjectBinder<TProperty>(next);
			}
		}

		/// <summary>
		/// Holds only the builder. Each Invoke builds fresh closures around the buildExpr it
		/// receives, so one rule instance can serve many expression builders without sharing state
		/// between them.
		/// </summary>
		[Serializable]
		internal class FallbackPropertyGetRule<TContext, TProperty> : FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> where TContext : IRModuleBuildingContext where TProperty : PropertyInfo
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public IRPropertyGetBuilder Builder;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal FallbackPropertyGetRule(IRPropertyGetBuilder builder)
			{
				this.Builder = builder;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<TContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<TProperty, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> Invoke(FSharpFunc<FSharpExpr, IRValue> buildExpr)
			{
				// BuildPropertyGetInvoker is typed on the non-generic base types, and
				// ContextBinder restores the TContext/TProperty signature this class promises.
				FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>> phase = new BuildPropertyGetInvoker(buildExpr, this.Builder);
				return new ContextBinder<TContext, TProperty>(phase);
			}
		}

		/// <summary>
		/// Innermost link of the formatting chain: applies the IR argument list to the wrapped
		/// formatter and returns its string unchanged.
		/// </summary>
		[Serializable]
		internal class ArgumentListFormatter : FSharpFunc<FSharpList<IRValue>, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<FSharpList<IRValue>, string> Formatter;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ArgumentListFormatter(FSharpFunc<FSharpList<IRValue>, string> formatter)
			{
				this.Formatter = formatter;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(FSharpList<IRValue> irParams)
			{
				return this.Formatter.Invoke(irParams);
			}
		}

		/// <summary>
		/// Applies the string argument to the wrapped formatter and wraps the result so the
		/// argument list can be supplied next.
		/// </summary>
		[Serializable]
		internal class NameFormatterFunction : FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>> Formatter;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal NameFormatterFunction(FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>> formatter)
			{
				this.Formatter = formatter;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<FSharpList<IRValue>, string> Invoke(string name)
			{
				FSharpFunc<FSharpList<IRValue>, string> next = this.Formatter.Invoke(name);
				return new ArgumentListFormatter(next);
			}
		}

		/// <summary>
		/// Applies the Type argument and returns a NameFormatterFunction for the string that
		/// follows.
		/// </summary>
		[Serializable]
		internal class TypeNameFormatter : FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>> Formatter;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal TypeNameFormatter(FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>> formatter)
			{
				this.Formatter = formatter;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>> Invoke(Type type)
			{
				FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>> next = this.Formatter.Invoke(type);
				return new NameFormatterFunction(next);
			}
		}

		/// <summary>
		/// Outer link of a formatting chain shaped like the property-get adapters. Applying a
		/// PropertyInfo, then a Type, then a string, then the IR argument list yields a string.
		/// Each class forwards one argument to its Formatter and wraps the next step, and the
		/// wrapped Formatter does all the formatting.
		/// </summary>
		[Serializable]
		internal class FormatPrinter : FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>>> Formatter;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal FormatPrinter(FSharpFunc<PropertyInfo, FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>>> formatter)
			{
				this.Formatter = formatter;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>> Invoke(PropertyInfo property)
			{
				FSharpFunc<Type, FSharpFunc<string, FSharpFunc<FSharpList<IRValue>, string>>> next = this.Formatter.Invoke(property);
				return new TypeNameFormatter(next);
			}
		}

		/// <summary>
		/// Captures one concrete property-get request, made of the expression builder, the context,
		/// the optional target object, the property and the argument list. The request can then be
		/// offered to a rule chosen later, with Invoke taking that rule as a curried five-argument
		/// function.
		/// </summary>
		[Serializable]
		internal class PropertyGetBuilderClosure : FSharpFunc<FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>>, FSharpOption<IRValue>>
		{
			public FSharpFunc<FSharpExpr, IRValue> Phase;
			public IRModuleBuildingContext Context;
			public FSharpOption<IRValue> IrObject;
			public PropertyInfo Property;
			public FSharpList<IRValue> IrParams;
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PropertyGetBuilderClosure(FSharpFunc<FSharpExpr, IRValue> phase, IRModuleBuildingContext context, FSharpOption<IRValue> irObject, PropertyInfo property, FSharpList<IRValue> irParams)
			{
				this.Phase = phase;
				this.Context = context;
				this.IrObject = irObject;
				this.Property = property;
				this.IrParams = irParams;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpOption<IRValue> Invoke(FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpOption<IRValue>, FSharpFunc<PropertyInfo, FSharpFunc<FSharpList<IRValue>, FSharpOption<IRValue>>>>>> phase)
			{
				// InvokeFast calls a five-argument Invoke directly only when the rule is an
				// optimized closure of that arity. Otherwise it applies the arguments one at a
				// time. A FallbackPropertyGetRule is a one-argument FSharpFunc, so it takes the
				// second path, walking its adapter chain down to BuildPropertyGet.
				return FSharpFunc<FSharpFunc<FSharpExpr, IRValue>, IRModuleBuildingContext>.InvokeFast<FSharpOption<IRValue>, PropertyInfo, FSharpList<IRValue>, FSharpOption<IRValue>>(phase, this.Phase, this.Context, this.IrObject, this.Property, this.IrParams);
			}
		}

		[Serializable]
		[CompilationMapping(SourceConstructFlags.ObjectType)]
		[Sealed]
		public sealed partial class IRPropertySetBuilder : OverloadableBuilder<PropertyInfo, ICustomPropertySetBuilder>
		{
			/// <summary>
			/// Mutable reference cell that points at this instance. It is filled in the
			/// constructor, so code holding the cell can reach the builder.
			/// </summary>
			internal FSharpRef<IRPropertySetBuilder> SelfReference;

			internal IRPropertySetBuilder()
			{
				SelfReference = new FSharpRef<IRPropertySetBuilder>(this);
				// Every instance built by this constructor starts with Ordinal equal to 1.
				Ordinal = 1;
			}
			internal static Lazy<IRPropertySetBuilder> Instance2;
			/// <summary>Touching the module's start-up state runs its initialiser, which sets Instance.</summary>
			static IRPropertySetBuilder()
			{
			    // Runs once, before the first construction or static member access of
			    // IRPropertySetBuilder, so the shared startup state is touched before any instance
			    // exists.
			    global::Globals.BuildersStartupState.InitializationState = 0;
			}
			internal static int Counter;
			internal int Ordinal;
		}
	}
}
