/*
 * Turns a pair of a string and an F# printf format into a curried string function by passing both
 * to Messages.MessageCatalog.ApplyFormat and wrapping the function it returns. Factory classes
 * receive the tuple, widen the format to its four-parameter base type, get the curried function k,
 * and hand it to a wrapper of matching arity. Each wrapper level applies its Inner to one string
 * and wraps the partial result in the next-level wrapper, so arguments pass through the chain one
 * at a time until the last level returns Inner's string unchanged. No state is shared between
 * objects; each wrapper holds only its own Inner reference.
 */
using Microsoft.FSharp.Core;
using System;
using System.Diagnostics;

namespace FormatClosures
{
	static partial class ClosureFactories
	{
		internal partial class CurriedPrintfCreator : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			/// <summary>
			/// Unpacks the tuple, resolves the format through the catalog and returns k inside a
			/// ChainedStringFunc3; the catalog call happens here, once per tuple, not later when
			/// the returned function is applied.
			/// </summary>
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
			{
				string i = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> fmt = tupledArg.Item2;
				// The five-parameter PrintfFormat derives from the four-parameter one, so this
				// assignment is an implicit reference upcast to the type ApplyFormat accepts; the
				// extra tuple type parameter is dropped only from the static type.
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> fmt2 = fmt;
				// The generic argument is the curried two-string function type, matching the
				// format's first type parameter, so k takes its two strings one at a time.
				FSharpFunc<string, FSharpFunc<string, string>> k = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(i, fmt2);
				return new ClosureFactories.ChainedStringFunc3(k);
			}
		}

		/// <summary>
		/// Serializable lets formatters that honour the attribute serialize the closure, but this
		/// only succeeds if the object held in Inner is serializable too.
		/// </summary>
		[Serializable]
		internal class StringFuncWrapper9 : FSharpFunc<string, string>
		{
			/// <summary>
			/// Hidden from debugger variable windows, yet still a public writable field, so
			/// replacing it after construction changes what later Invoke calls forward to.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Inner;

			/// <summary>
			/// No null check: a null clo2 is accepted and fails with NullReferenceException only
			/// when Invoke runs.
			/// </summary>
			internal StringFuncWrapper9(FSharpFunc<string, string> clo2)
			{
				Inner = clo2;
			}

			/// <summary>
			/// Last step of a chain: passes the final string straight to Inner and returns its
			/// result unchanged.
			/// </summary>
			public override string Invoke(string a)
			{
				return Inner.Invoke(a);
			}
		}

		[Serializable]
		internal class CurriedStringWrapper : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Inner;

			internal CurriedStringWrapper(FSharpFunc<string, FSharpFunc<string, string>> clo1)
			{
				Inner = clo1;
			}

			/// <summary>
			/// Applies one argument: Inner.Invoke(a) yields a one-string function, which is wrapped
			/// rather than returned directly, so every level of the chain is a class from this
			/// file.
			/// </summary>
			public override FSharpFunc<string, string> Invoke(string a)
			{
				// Inner runs on every call and partial results are not cached, so applying the
				// same wrapper to "a" twice calls Inner twice and builds two StringFuncWrapper9
				// objects.
				FSharpFunc<string, string> b = Inner.Invoke(a);
				return new ClosureFactories.StringFuncWrapper9(b);
			}
		}

		[Serializable]
		internal class TwoArgCurriedFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			/// <summary>
			/// Holds no fields; all input arrives through the tuple given to Invoke, so one
			/// instance can serve any number of calls.
			/// </summary>
			internal TwoArgCurriedFormatFactory()
			{
			}

			/// <summary>
			/// Same steps as CurriedPrintfCreator.Invoke but wraps k in CurriedStringWrapper.
			/// Example: Invoke((x, fmt)) gives k, and applying the result to "a" and then "b"
			/// returns k.Invoke("a").Invoke("b").
			/// </summary>
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
			{
				string i = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> fmt = tupledArg.Item2;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> fmt2 = fmt;
				FSharpFunc<string, FSharpFunc<string, string>> k = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(i, fmt2);
				return new ClosureFactories.CurriedStringWrapper(k);
			}
		}

		[Serializable]
		internal class StringFuncForwarder4 : FSharpFunc<string, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Inner;

			internal StringFuncForwarder4(FSharpFunc<string, string> clo2)
			{
				Inner = clo2;
			}

			public override string Invoke(string a)
			{
				return Inner.Invoke(a);
			}
		}

		[Serializable]
		internal class CurriedStringForwarder : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Inner;

			internal CurriedStringForwarder(FSharpFunc<string, FSharpFunc<string, string>> clo1)
			{
				Inner = clo1;
			}

			/// <summary>
			/// Same pattern as CurriedStringWrapper.Invoke, with StringFuncForwarder4 as the second
			/// level.
			/// </summary>
			public override FSharpFunc<string, string> Invoke(string a)
			{
				FSharpFunc<string, string> b = Inner.Invoke(a);
				return new ClosureFactories.StringFuncForwarder4(b);
			}
		}

		[Serializable]
		internal class TupleFormatFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			internal TupleFormatFactory()
			{
			}

			/// <summary>
			/// Differs from TwoArgCurriedFormatFactory only in the wrapper classes it returns; for
			/// the same k the resulting function yields the same strings.
			/// </summary>
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>> tupledArg)
			{
				string i = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>> fmt = tupledArg.Item2;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string> fmt2 = fmt;
				FSharpFunc<string, FSharpFunc<string, string>> k = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, string>>>(i, fmt2);
				return new ClosureFactories.CurriedStringForwarder(k);
			}
		}

		/// <summary>
		/// Third and last level of the three-argument chain built by ThreeArgFormatFactory2.
		/// </summary>
		[Serializable]
		internal class StringFuncRelay6 : FSharpFunc<string, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Inner;

			internal StringFuncRelay6(FSharpFunc<string, string> clo3)
			{
				Inner = clo3;
			}

			public override string Invoke(string a)
			{
				return Inner.Invoke(a);
			}
		}

		[Serializable]
		internal class CurriedStringRelay : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Inner;

			internal CurriedStringRelay(FSharpFunc<string, FSharpFunc<string, string>> clo2)
			{
				Inner = clo2;
			}

			/// <summary>
			/// Second level of the three-argument chain: receives the function left after the first
			/// argument and wraps what remains after the second.
			/// </summary>
			public override FSharpFunc<string, string> Invoke(string a)
			{
				FSharpFunc<string, string> b = Inner.Invoke(a);
				return new ClosureFactories.StringFuncRelay6(b);
			}
		}

		[Serializable]
		internal class CurriedThreeArgWrapper : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

			internal CurriedThreeArgWrapper(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
			{
				Inner = clo1;
			}

			/// <summary>
			/// First level: applies the first string to the full three-argument function and passes
			/// the remainder to CurriedStringRelay.
			/// </summary>
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
			{
				FSharpFunc<string, FSharpFunc<string, string>> b = Inner.Invoke(a);
				return new ClosureFactories.CurriedStringRelay(b);
			}
		}

		[Serializable]
		internal class ThreeArgFormatFactory2 : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
		{
			internal ThreeArgFormatFactory2()
			{
			}

			/// <summary>
			/// Resolves a three-argument format; the format's last type parameter is a three-string
			/// tuple instead of a pair, but the upcast drops it just as in the two-argument
			/// factories.
			/// </summary>
			public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
			{
				string i = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> fmt = tupledArg.Item2;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> fmt2 = fmt;
				FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> k = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(i, fmt2);
				// Example: with result f, f.Invoke("a").Invoke("b").Invoke("c") passes through
				// CurriedThreeArgWrapper, CurriedStringRelay and StringFuncRelay6, and returns
				// k.Invoke("a").Invoke("b").Invoke("c").
				return new ClosureFactories.CurriedThreeArgWrapper(k);
			}
		}

		[Serializable]
		internal class StringFuncChain : FSharpFunc<string, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Inner;

			internal StringFuncChain(FSharpFunc<string, string> clo3)
			{
				Inner = clo3;
			}

			public override string Invoke(string a)
			{
				// Forwards the third string to Inner; any exception Inner throws propagates to the
				// caller unchanged.
				return Inner.Invoke(a);
			}
		}

		[Serializable]
		internal class CurriedStringChain : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Inner;

			internal CurriedStringChain(FSharpFunc<string, FSharpFunc<string, string>> clo2)
			{
				Inner = clo2;
			}

			/// <summary>
			/// Second level of the chain built by ThreeArgChainFactory, handing the last one-string
			/// function to StringFuncChain.
			/// </summary>
			public override FSharpFunc<string, string> Invoke(string a)
			{
				FSharpFunc<string, string> b = Inner.Invoke(a);
				return new ClosureFactories.StringFuncChain(b);
			}
		}

		[Serializable]
		internal class CurriedThreeArgChain : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

			internal CurriedThreeArgChain(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
			{
				Inner = clo1;
			}

			/// <summary>
			/// Same first-level step as CurriedThreeArgWrapper, chaining into CurriedStringChain
			/// and then StringFuncChain.
			/// </summary>
			public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string a)
			{
				FSharpFunc<string, FSharpFunc<string, string>> b = Inner.Invoke(a);
				return new ClosureFactories.CurriedStringChain(b);
			}
		}

		[Serializable]
		internal class ThreeArgChainFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>
		{
			internal ThreeArgChainFactory()
			{
			}

			/// <summary>
			/// Identical to ThreeArgFormatFactory2.Invoke except for the wrapper chain; both return
			/// functions whose final string is the one k produces.
			/// </summary>
			public override FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>> tupledArg)
			{
				string i = tupledArg.Item1;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>> fmt = tupledArg.Item2;
				PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string> fmt2 = fmt;
				FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> k = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(i, fmt2);
				return new ClosureFactories.CurriedThreeArgChain(k);
			}
		}

		[Serializable]
		internal class StringFuncLink : FSharpFunc<string, string>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, string> Inner;

			internal StringFuncLink(FSharpFunc<string, string> clo2)
			{
				Inner = clo2;
			}

			public override string Invoke(string a)
			{
				return Inner.Invoke(a);
			}
		}

		[Serializable]
		internal class CurriedStringLink : FSharpFunc<string, FSharpFunc<string, string>>
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			public FSharpFunc<string, FSharpFunc<string, string>> Inner;

			internal CurriedStringLink(FSharpFunc<string, FSharpFunc<string, string>> clo1)
			{
				Inner = clo1;
			}

			/// <summary>
			/// Same two-level forwarding as CurriedStringWrapper, ending in StringFuncLink.
			/// </summary>
			public override FSharpFunc<string, string> Invoke(string a)
			{
				FSharpFunc<string, string> b = Inner.Invoke(a);
				return new ClosureFactories.StringFuncLink(b);
			}
		}

		[Serializable]
		internal partial class PrintfPairToCurriedTwo : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>>, FSharpFunc<string, FSharpFunc<string, string>>>
		{
			/// <summary>
			/// Takes no arguments and stores nothing, like the other factory constructors here.
			/// </summary>
			internal PrintfPairToCurriedTwo()
			{
			}
		}
	}
}
