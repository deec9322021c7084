/*
 * Lifts the marshaler's plain-result unmarshal function into curried F# functions that take a
 * marshal context, an IR type, a CLR type and a native pointer, and return an optional result.
 * Each factory class takes the recursive unmarshal function and passes it, with its captured
 * marshaler, to one of the static lift methods at the end. It then wraps the lifted function in a
 * chain of one-argument closures. Every link applies one argument to its inner function and wraps
 * the partial result in the next link, so the outer signature can name the narrower TIRType and
 * TType while the inner function still takes IRType and Type. The real work happens only in the
 * four-argument closures, which call a Try method on the marshaler; their option reaches the
 * caller unchanged through the forwarding links.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
using Alea;
using static Alea.Constructs;

namespace Alea
{
	public static partial class Builders
	{
		internal partial class ListBuilderFactory<TIRType, TType> : FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>>
			where TIRType : IRType
			where TType : Type
		{
			/// <summary>
			/// The marshaler is stored once, and every Invoke pairs it with the unmarshal function
			/// it receives, so one factory instance can lift several such functions.
			/// </summary>
			internal ListBuilderFactory(OfUnmanagedMarshaler marshaler)
			{
				this.marshaler = marshaler;
			}

			/// <summary>
			/// Despite its name, the parameter is the whole four-argument unmarshal function
			/// returning a plain result, not a context; the return value is the same function
			/// lifted to answer an option.
			/// </summary>
			public override FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> Invoke(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> context)
			{
				// The lift has to happen before the typed wrapper is built, because the wrapper
				// expects an option-returning inner function.
				FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> step = ToOptionMarshalStep(this.marshaler, context);
				// ContextClrTypeBinder takes the lifted function and is returned as the function
				// typed over TIRType and TType that this factory promises.
				return new ContextClrTypeBinder<TIRType, TType>(step);
			}
		}

		/// <summary>
		/// A four-argument step made by LiftToOptionalHandlerAlt that forwards every call to
		/// TryMarshalUnion. Deriving from the OptimizedClosures base lets a caller pass all four
		/// arguments in one Invoke; passing them one at a time goes through the base class's
		/// partial application, and the override below runs once the fourth arrives.
		/// </summary>
		[Serializable]
		internal class MarshalOptionClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<OfUnmanagedMarshalContext, IRType, Type, IntPtr, FSharpOption<OfUnmanagedMarshalResult>>
		{
			
			/// <summary>
			/// The plain-result unmarshal function, handed unchanged to TryMarshalUnion on every
			/// call.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> Inner;

			/// <summary>
			/// The marshaler whose TryMarshalUnion runs each call; it is shared with any other
			/// closure built from the same factory.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public OfUnmanagedMarshaler @this;

			internal MarshalOptionClosure(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> inner, OfUnmanagedMarshaler @this)
			{
				Inner = inner;
				this.@this = @this;
			}

		    /// <summary>
		    /// Returns TryMarshalUnion's option as is and changes no field, so one instance can
		    /// serve any number of calls.
		    /// </summary>
		    public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult> Invoke(global::Alea.OfUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, global::System.Type clrType, global::System.IntPtr buffer)
		    {
		        return this.@this.TryMarshalUnion(this.Inner, ctx, irType, clrType, buffer);
		    }
		}

		/// <summary>
		/// The pointer-taking tail of the chain that ContextMarshalFactory builds, reached through
		/// ContextMarshalClosure, IRTypeMarshalClosure and TypeMarshalClosure.
		/// </summary>
		[Serializable]
		internal class OptionResultClosure : FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> Inner;

			internal OptionResultClosure(FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> inner)
			{
				Inner = inner;
			}

			/// <summary>
			/// The pointer goes straight to the inner function, so a None from the inner step comes
			/// back as None and a Some comes back unchanged.
			/// </summary>
			public override FSharpOption<OfUnmanagedMarshalResult> Invoke(IntPtr pv)
			{
				return Inner.Invoke(pv);
			}
		}

		/// <summary>
		/// Takes the CLR type as TType and applies it to an inner function typed over Type. Because
		/// TType derives from Type, the call needs no cast, and this is how the chain narrows the
		/// argument type its callers see.
		/// </summary>
		[Serializable]
		internal class TypeMarshalClosure<TType> : FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> Inner;

			internal TypeMarshalClosure(FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> inner)
			{
				Inner = inner;
			}

			public override FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> Invoke(TType type)
			{
				// Applying the type leaves a function that still needs the pointer.
				FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> next = Inner.Invoke(type);
				// The remainder is wrapped rather than returned as is, so the final call still
				// goes through a link of this chain.
				return new OptionResultClosure(next);
			}
		}

		/// <summary>
		/// Takes the IR type as TIRType and applies it to an inner function over IRType, using the
		/// same narrowing as TypeMarshalClosure one level up.
		/// </summary>
		[Serializable]
		internal class IRTypeMarshalClosure<TIRType, TType> : FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>
			where TIRType : IRType
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> Inner;

			internal IRTypeMarshalClosure(FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> inner)
			{
				Inner = inner;
			}

			public override FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> Invoke(TIRType irType)
			{
				FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> next = Inner.Invoke(irType);
				// TType is passed on here so the next link keeps the CLR type parameter fixed by
				// the factory.
				return new TypeMarshalClosure<TType>(next);
			}
		}

		/// <summary>
		/// The outermost link returned by ContextMarshalFactory. For example, calling it with ctx,
		/// then irType, then clrType, then a pointer runs ContextMarshalClosure,
		/// IRTypeMarshalClosure, TypeMarshalClosure and OptionResultClosure in turn, and only that
		/// last Invoke reaches ContextMarshalWrapper's four-argument body.
		/// </summary>
		[Serializable]
		internal class ContextMarshalClosure<TIRType, TType> : FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>
			where TIRType : IRType
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> Inner;

			internal ContextMarshalClosure(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> inner)
			{
				Inner = inner;
			}

			public override FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> Invoke(OfUnmanagedMarshalContext context)
			{
				// The inner function is an OptimizedClosures value, so a one-argument Invoke gives
				// back a partial application and does not run the marshaler yet.
				FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> next = Inner.Invoke(context);
				return new IRTypeMarshalClosure<TIRType, TType>(next);
			}
		}

		/// <summary>
		/// Has the same shape as ListBuilderFactory, but it lifts through ToOptionContextStep, so
		/// the work falls to TryMarshalFromAttributes, and it builds its own closure chain in place
		/// of ContextClrTypeBinder.
		/// </summary>
		[Serializable]
		internal class ContextMarshalFactory<TIRType, TType> : FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>>
			where TIRType : IRType
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public OfUnmanagedMarshaler @this;

			internal ContextMarshalFactory(OfUnmanagedMarshaler marshaler)
			{
				// The marshaler is kept in the verbatim-named @this field that the lifted closures
				// also use.
				this.@this = marshaler;
			}

			public override FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> Invoke(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> context)
			{
				// A new lifted step is made per Invoke, so each unmarshal function gets its own
				// closure while the marshaler object is shared.
				FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> step = ToOptionContextStep(this.@this, context);
				return new ContextMarshalClosure<TIRType, TType>(step);
			}
		}

		/// <summary>
		/// A four-argument step made by ToOptionContextStep; it keeps the plain-result unmarshal
		/// function and the marshaler and hands both, with the call's four arguments, to
		/// TryMarshalFromAttributes.
		/// </summary>
		[Serializable]
		internal class ContextMarshalWrapper : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<OfUnmanagedMarshalContext, IRType, Type, IntPtr, FSharpOption<OfUnmanagedMarshalResult>>
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> Inner;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public OfUnmanagedMarshaler @this;

			internal ContextMarshalWrapper(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> inner, OfUnmanagedMarshaler @this)
			{
				Inner = inner;
				this.@this = @this;
			}

		    public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult> Invoke(global::Alea.OfUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, global::System.Type clrType, global::System.IntPtr buffer)
		    {
		        // TryMarshalFromAttributes gets the recursive function as its first argument and
		        // decides the option returned here.
		        return this.@this.TryMarshalFromAttributes(this.Inner, ctx, irType, clrType, buffer);
		    }
		}

		/// <summary>
		/// The pointer-taking tail of the chain built by ContextRetainFactory, reached through
		/// ContextMarshalStep, IRTypeMarshalWrapper and TypeMarshalWrapper; it only forwards.
		/// </summary>
		[Serializable]
		internal class OptionResultWrapper : FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> Inner;

			internal OptionResultWrapper(FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> inner)
			{
				Inner = inner;
			}

			public override FSharpOption<OfUnmanagedMarshalResult> Invoke(IntPtr pv)
			{
				return Inner.Invoke(pv);
			}
		}

		/// <summary>
		/// Narrows the CLR type argument to TType for the ContextRetainFactory chain, as
		/// TypeMarshalClosure does for the attribute chain.
		/// </summary>
		[Serializable]
		internal class TypeMarshalWrapper<TType> : FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> Inner;

			internal TypeMarshalWrapper(FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> inner)
			{
				Inner = inner;
			}

			public override FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> Invoke(TType type)
			{
				FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> next = Inner.Invoke(type);
				// Wrapping keeps the pointer stage inside this chain's own classes.
				return new OptionResultWrapper(next);
			}
		}

		/// <summary>
		/// Narrows the IR type argument to TIRType, then passes the remainder to TypeMarshalWrapper
		/// with TType unchanged.
		/// </summary>
		[Serializable]
		internal class IRTypeMarshalWrapper<TIRType, TType> : FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>
			where TIRType : IRType
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> Inner;

			internal IRTypeMarshalWrapper(FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> inner)
			{
				Inner = inner;
			}

			public override FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> Invoke(TIRType irType)
			{
				FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> next = Inner.Invoke(irType);
				return new TypeMarshalWrapper<TType>(next);
			}
		}

		/// <summary>
		/// The outermost link returned by ContextRetainFactory. Applying the context yields a
		/// partial application of ContextRetainClosure, which is then wrapped so the next argument
		/// is typed as TIRType.
		/// </summary>
		[Serializable]
		internal class ContextMarshalStep<TIRType, TType> : FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>
			where TIRType : IRType
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> Inner;

			internal ContextMarshalStep(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> inner)
			{
				Inner = inner;
			}

			public override FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> Invoke(OfUnmanagedMarshalContext context)
			{
				FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> next = Inner.Invoke(context);
				return new IRTypeMarshalWrapper<TIRType, TType>(next);
			}
		}

		/// <summary>
		/// Lifts through ToOptionRetainStep, whose closure calls TryMarshalByBuilder, and returns
		/// the ContextMarshalStep chain over the lifted function.
		/// </summary>
		[Serializable]
		internal class ContextRetainFactory<TIRType, TType> : FSharpFunc<FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>>, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>>>
			where TIRType : IRType
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public OfUnmanagedMarshaler @this;

			internal ContextRetainFactory(OfUnmanagedMarshaler marshaler)
			{
				this.@this = marshaler;
			}

			public override FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> Invoke(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> context)
			{
				// As in the other factories, lifting comes first, because ContextMarshalStep wraps
				// an option-returning function.
				FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>> step = ToOptionRetainStep(this.@this, context);
				return new ContextMarshalStep<TIRType, TType>(step);
			}
		}

		/// <summary>
		/// A four-argument step made by ToOptionRetainStep that forwards each call, together with
		/// the recursive unmarshal function, to TryMarshalByBuilder.
		/// </summary>
		[Serializable]
		internal class ContextRetainClosure : Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<OfUnmanagedMarshalContext, IRType, Type, IntPtr, FSharpOption<OfUnmanagedMarshalResult>>
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> Inner;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public OfUnmanagedMarshaler @this;

			internal ContextRetainClosure(FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> inner, OfUnmanagedMarshaler @this)
			{
				Inner = inner;
				this.@this = @this;
			}

		    public override global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult> Invoke(global::Alea.OfUnmanagedMarshalContext ctx, global::Alea.Constructs.IRType irType, global::System.Type clrType, global::System.IntPtr buffer)
		    {
		        // The option from TryMarshalByBuilder is returned unchanged, so Some or None is
		        // entirely that method's decision.
		        return this.@this.TryMarshalByBuilder(this.Inner, ctx, irType, clrType, buffer);
		    }
		}

		/// <summary>
		/// The pointer-taking tail reached from IRTypeRetainStep through TypeRetainStep; it
		/// forwards the pointer and returns the inner option.
		/// </summary>
		[Serializable]
		internal class OptionResultStep : FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> Inner;

			internal OptionResultStep(FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> inner)
			{
				Inner = inner;
			}

			public override FSharpOption<OfUnmanagedMarshalResult> Invoke(IntPtr pv)
			{
				return Inner.Invoke(pv);
			}
		}

		/// <summary>
		/// Takes the CLR type as TType for the IRTypeRetainStep chain and wraps what is left in
		/// OptionResultStep.
		/// </summary>
		[Serializable]
		internal class TypeRetainStep<TType> : FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> Inner;

			internal TypeRetainStep(FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> inner)
			{
				Inner = inner;
			}

			public override FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> Invoke(TType type)
			{
				FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>> next = Inner.Invoke(type);
				return new OptionResultStep(next);
			}
		}

		/// <summary>
		/// Takes the IR type as TIRType and applies it to an inner function over IRType, forming a
		/// third chain with the same shape as the other two.
		/// </summary>
		[Serializable]
		internal class IRTypeRetainStep<TIRType, TType> : FSharpFunc<TIRType, FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>>
			where TIRType : IRType
			where TType : Type
		{
			
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> Inner;

			internal IRTypeRetainStep(FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>>> inner)
			{
				Inner = inner;
			}

			public override FSharpFunc<TType, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> Invoke(TIRType irType)
			{
				FSharpFunc<Type, FSharpFunc<IntPtr, FSharpOption<OfUnmanagedMarshalResult>>> next = Inner.Invoke(irType);
				// TType carries through, so the pointer stage is reached with both type parameters
				// already applied.
				return new TypeRetainStep<TType>(next);
			}
		}

	    // The five steps of OfUnmanagedMarshaler, in the order GetMarshalers tries them. Each pairs the
	    // marshaler with the recursive unmarshal function and answers Some once it has read the value.

	    /// <summary>Step 1: an in-place object that reads itself back.</summary>
	    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult>>>>> ToOptionMarshalStep(global::Alea.Builders.OfUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Alea.OfUnmanagedMarshalResult>>>> unmarshal)
	    {
	        // ListBuilderFactory lifts through here; OfUnmanagedMarshalClosure receives the
	        // recursive function first and the marshaler second.
	        return new global::Alea.Builders.OfUnmanagedMarshalClosure(unmarshal, marshaler);
	    }

	    /// <summary>Step 2: marshaler attributes on the CLR type.</summary>
	    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult>>>>> ToOptionContextStep(global::Alea.Builders.OfUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Alea.OfUnmanagedMarshalResult>>>> unmarshal)
	    {
	        // ContextMarshalFactory lifts through here; the wrapper's body runs
	        // TryMarshalFromAttributes.
	        return new global::Alea.Builders.ContextMarshalWrapper(unmarshal, marshaler);
	    }

	    /// <summary>Step 3: marshalers registered for the CLR type.</summary>
	    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult>>>>> ToOptionRetainStep(global::Alea.Builders.OfUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Alea.OfUnmanagedMarshalResult>>>> unmarshal)
	    {
	        // ContextRetainFactory lifts through here, and the closure built runs
	        // TryMarshalByBuilder with the same recursive function.
	        return new global::Alea.Builders.ContextRetainClosure(unmarshal, marshaler);
	    }

	    /// <summary>Step 4: primitives, structs, enums and arrays.</summary>
	    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult>>>>> LiftToOptionalHandler(global::Alea.Builders.OfUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Alea.OfUnmanagedMarshalResult>>>> unmarshal)
	    {
	        // Passes the same two arguments, in the same order, to MarshalerFastClosure, which
	        // does this step's work.
	        return new global::Alea.Builders.MarshalerFastClosure(unmarshal, marshaler);
	    }

	    /// <summary>Step 5: F# union values.</summary>
	    internal static global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Microsoft.FSharp.Core.FSharpOption<global::Alea.OfUnmanagedMarshalResult>>>>> LiftToOptionalHandlerAlt(global::Alea.Builders.OfUnmanagedMarshaler marshaler, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.OfUnmanagedMarshalContext, global::Microsoft.FSharp.Core.FSharpFunc<global::Alea.Constructs.IRType, global::Microsoft.FSharp.Core.FSharpFunc<global::System.Type, global::Microsoft.FSharp.Core.FSharpFunc<global::System.IntPtr, global::Alea.OfUnmanagedMarshalResult>>>> unmarshal)
	    {
	        // The MarshalOptionClosure built here sends each four-argument call to
	        // TryMarshalUnion.
	        return new global::Alea.Builders.MarshalOptionClosure(unmarshal, marshaler);
	    }
	}
}
