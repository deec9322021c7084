/*
 * Turns a pair of a string and a printf format into a callable message function by passing both to
 * Messages.MessageCatalog.ApplyFormat. Each factory class here unpacks the tuple, calls
 * ApplyFormat, and wraps the curried result in a matching wrapper class. The wrapper classes only
 * forward calls, so any output comes from the function ApplyFormat returned. For two-argument
 * formats, the first string is applied as soon as it arrives, and the second is applied when the
 * returned inner function is invoked. The factories hold no state, so one instance can be reused
 * for many tuples.
 */
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
	internal static partial class ClosureFactories
	{
		internal partial class CurriedPartialApply : FSharpFunc<string, FSharpFunc<string, string>>
		{
			/// <summary>
			/// NoInlining keeps this method as its own frame in stack traces, and every member in
			/// this file carries the same attribute.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(string clo1arg)
			{
				// Inner is applied to the first string right away, so any work or exception from
				// that first stage happens during partial application rather than when the final
				// string is requested.
				FSharpFunc<string, string> clo2arg = Inner.Invoke(clo1arg);
				// Only the one-argument function that Inner returned is wrapped, so the adapter
				// never sees the first string.
				return new StringFunctionAdapter(clo2arg);
			}
		}

		/// <summary>
		/// Has no fields, so serializing an instance carries nothing beyond its type.
		/// </summary>
		[Serializable]
		internal class PrintfPairFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PrintfPairFactory()
			{
			}

			/// <summary>
			/// Only the first item of the tuple is read on its own, and ApplyFormat decides what it
			/// means.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
			{
				string target = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
				// This assignment is an implicit upcast, because in FSharp.Core the five-parameter
				// PrintfFormat derives from the four-parameter one. The tuple type parameter is
				// dropped before the format is passed on.
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> pf = item2;
				// Returns a function curried over two strings, and this is the only call that does
				// real work in the factory.
				FSharpFunc<string, FSharpFunc<string, string>> f = Messages.MessageCatalog.ApplyFormat(target, pf);
				// Wraps ApplyFormat's function with CurriedPartialApply, which the partial class
				// declaration above supplies with its Invoke behaviour.
				return new CurriedPartialApply(f);
			}
		}

		/// <summary>
		/// Forwards a single string to Target and returns that result unchanged. Target must be
		/// serializable as well if an instance is serialized.
		/// </summary>
		[Serializable]
		internal class StringFuncWrapper13 : FSharpFunc<string, string>
		{
			/// <summary>
			/// Hidden from debugger variable windows, and so are the other stored functions in this
			/// file.
			/// </summary>
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Target;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StringFuncWrapper13(FSharpFunc<string, string> clo2)
			{
				Target = clo2;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(string clo1arg)
			{
				// No check is made on Target, so whatever Target.Invoke returns or throws reaches
				// the caller directly.
				return Target.Invoke(clo1arg);
			}
		}

		/// <summary>
		/// Second stage of the CurriedFuncWrapper and StringFuncWrapper13 pair. Invoke("x") calls
		/// Callback.Invoke("x") and gets g back, then returns StringFuncWrapper13(g). Calling that
		/// result with "y" yields g.Invoke("y").
		/// </summary>
		[Serializable]
		internal class CurriedFuncWrapper : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Callback;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedFuncWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1)
			{
				Callback = clo1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(string clo1arg)
			{
				// Callback is evaluated eagerly on the first string, not deferred until the second
				// one arrives.
				FSharpFunc<string, string> clo2arg = Callback.Invoke(clo1arg);
				return new StringFuncWrapper13(clo2arg);
			}
		}

		/// <summary>
		/// Does the same work as PrintfPairFactory, except that it wraps the result with
		/// CurriedFuncWrapper.
		/// </summary>
		[Serializable]
		internal class PrintfPairBuilder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PrintfPairBuilder()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
			{
				string target = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> pf = item2;
				// ApplyFormat receives both the string and the upcast format, and its curried
				// result is returned only after wrapping.
				FSharpFunc<string, FSharpFunc<string, string>> f = Messages.MessageCatalog.ApplyFormat(target, pf);
				// The wrapper keeps a reference to f, so every later call goes through the same
				// function object.
				return new CurriedFuncWrapper(f);
			}
		}

		/// <summary>
		/// Used only by CurriedAdapter. It passes its argument to Next and returns that result.
		/// </summary>
		[Serializable]
		internal class StringFuncAdapter11 : FSharpFunc<string, string>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Next;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StringFuncAdapter11(FSharpFunc<string, string> clo2)
			{
				Next = clo2;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(string clo1arg)
			{
				return Next.Invoke(clo1arg);
			}
		}

		/// <summary>
		/// Applies Source to the first string and wraps the resulting function in
		/// StringFuncAdapter11.
		/// </summary>
		[Serializable]
		internal class CurriedAdapter : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Source;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedAdapter(FSharpFunc<string, FSharpFunc<string, string>> clo1)
			{
				Source = clo1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(string clo1arg)
			{
				// Calling this twice with the same string calls Source twice, because nothing here
				// caches the intermediate function.
				FSharpFunc<string, string> clo2arg = Source.Invoke(clo1arg);
				return new StringFuncAdapter11(clo2arg);
			}
		}

		/// <summary>
		/// Takes the same input as the other pair factories and differs only in wrapping the result
		/// with CurriedAdapter.
		/// </summary>
		[Serializable]
		internal class PrintfPairCreator : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PrintfPairCreator()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
			{
				string target = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> pf = item2;
				FSharpFunc<string, FSharpFunc<string, string>> f = Messages.MessageCatalog.ApplyFormat(target, pf);
				// CurriedAdapter holds f as Source until it is invoked.
				return new CurriedAdapter(f);
			}
		}

		/// <summary>
		/// Final forwarder paired with CurriedHolder, and it stores the function that was produced
		/// from the first argument.
		/// </summary>
		[Serializable]
		internal class StringFuncHolder2 : FSharpFunc<string, string>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Wrapped;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StringFuncHolder2(FSharpFunc<string, string> clo2)
			{
				Wrapped = clo2;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(string clo1arg)
			{
				return Wrapped.Invoke(clo1arg);
			}
		}

		/// <summary>
		/// Holds the curried function in Func and applies it to the first string as soon as that
		/// string is given.
		/// </summary>
		[Serializable]
		internal class CurriedHolder : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Func;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedHolder(FSharpFunc<string, FSharpFunc<string, string>> clo1)
			{
				Func = clo1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(string clo1arg)
			{
				FSharpFunc<string, string> clo2arg = Func.Invoke(clo1arg);
				// The returned StringFuncHolder2 calls the intermediate function for the second
				// string.
				return new StringFuncHolder2(clo2arg);
			}
		}

		/// <summary>
		/// Pair factory whose result is wrapped in CurriedHolder.
		/// </summary>
		[Serializable]
		internal class PrintfPairMaker : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PrintfPairMaker()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
			{
				string target = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> pf = item2;
				FSharpFunc<string, FSharpFunc<string, string>> f = Messages.MessageCatalog.ApplyFormat(target, pf);
				return new CurriedHolder(f);
			}
		}

		/// <summary>
		/// Wraps a one-string function directly, so PrintfTripleFactory2 can use it as its only
		/// layer.
		/// </summary>
		[Serializable]
		internal class StringFormatAdapter : FSharpFunc<string, string>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Delegate;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StringFormatAdapter(FSharpFunc<string, string> clo1)
			{
				Delegate = clo1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(string clo1arg)
			{
				return Delegate.Invoke(clo1arg);
			}
		}

		/// <summary>
		/// Handles formats that take one string, so its result needs only one layer of wrapping,
		/// unlike the pair factories.
		/// </summary>
		[Serializable]
		internal class PrintfTripleFactory2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PrintfTripleFactory2()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
			{
				string target = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> item2 = tupledArg.Item2;
				// The same upcast as in the pair factories, this time from the five-parameter
				// single-argument format.
				PrintfFormat<FSharpFunc<string, string>, Unit, string, string> pf = item2;
				// With one string argument, ApplyFormat returns a function from string to string,
				// not a curried pair.
				FSharpFunc<string, string> f = Messages.MessageCatalog.ApplyFormat(target, pf);
				// The adapter passes each call straight to f.
				return new StringFormatAdapter(f);
			}
		}

		/// <summary>
		/// Forwarder used by CurriedDecorator for the second string.
		/// </summary>
		[Serializable]
		internal class StringFuncDecorator2 : FSharpFunc<string, string>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Original;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StringFuncDecorator2(FSharpFunc<string, string> clo2)
			{
				Original = clo2;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(string clo1arg)
			{
				return Original.Invoke(clo1arg);
			}
		}

		/// <summary>
		/// Applies Base to the first string and wraps the intermediate function in
		/// StringFuncDecorator2.
		/// </summary>
		[Serializable]
		internal class CurriedDecorator : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Base;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedDecorator(FSharpFunc<string, FSharpFunc<string, string>> clo1)
			{
				Base = clo1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(string clo1arg)
			{
				FSharpFunc<string, string> clo2arg = Base.Invoke(clo1arg);
				return new StringFuncDecorator2(clo2arg);
			}
		}

		/// <summary>
		/// Pair factory that builds a CurriedDecorator around ApplyFormat's result.
		/// </summary>
		[Serializable]
		internal class PrintfPairBinder : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PrintfPairBinder()
			{
			}

			/// <summary>
			/// Each call unpacks a new tuple, so the string and format can differ from one call to
			/// the next on a shared instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
			{
				string target = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> item2 = tupledArg.Item2;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> pf = item2;
				FSharpFunc<string, FSharpFunc<string, string>> f = Messages.MessageCatalog.ApplyFormat(target, pf);
				return new CurriedDecorator(f);
			}
		}

		/// <summary>
		/// Final stage paired with CurriedProxy, and it forwards the second string to Subject.
		/// </summary>
		[Serializable]
		internal class StringFuncProxy2 : FSharpFunc<string, string>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Subject;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal StringFuncProxy2(FSharpFunc<string, string> clo2)
			{
				Subject = clo2;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override string Invoke(string clo1arg)
			{
				return Subject.Invoke(clo1arg);
			}
		}

		/// <summary>
		/// Applies Previous to the first string right away and wraps the result in
		/// StringFuncProxy2.
		/// </summary>
		[Serializable]
		internal class CurriedProxy : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Previous;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CurriedProxy(FSharpFunc<string, FSharpFunc<string, string>> clo1)
			{
				Previous = clo1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override FSharpFunc<string, string> Invoke(string clo1arg)
			{
				FSharpFunc<string, string> clo2arg = Previous.Invoke(clo1arg);
				// The second string reaches the intermediate function only when the returned proxy
				// is invoked.
				return new StringFuncProxy2(clo2arg);
			}
		}

		[Serializable]
		internal partial class PrintfPairThunk : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			/// <summary>
			/// Has an empty parameterless constructor like the other factories, and this partial
			/// declaration adds no fields.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal PrintfPairThunk()
			{
			}
		}
	}
}
