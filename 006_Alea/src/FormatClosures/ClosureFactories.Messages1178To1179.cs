/*
 * Turns a message key and an F# format descriptor into a curried string formatter, then wraps each
 * stage of that formatter in small forwarding function objects. Each tuple-taking factory reads
 * the key and format from its argument, passes both to MessageCatalog.ApplyFormat, and wraps the
 * returned function in the outermost adapter of one chain. There are three three-argument chains
 * and one two-argument chain, and they all have the same shape. Calling an outer adapter with one
 * string applies the wrapped function to it and returns a fresh adapter one level down; the
 * innermost adapter returns the final string. Adapters hold nothing but their Function field, and
 * Invoke never writes to it.
 */
using System;

namespace FormatClosures
{
	internal static partial class ClosureFactories
	{
		internal partial class PrintfCurriedTripleFactory : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
		{
			/// <summary>
			/// Takes a (key, format) pair and returns a formatter that expects three strings,
			/// supplied one at a time. The key and format go to MessageCatalog.ApplyFormat
			/// unchanged, and its result is wrapped in Curried3StringAdapter. A null tupledArg
			/// fails with NullReferenceException when Item1 is read, before the catalog is reached.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>> tupledArg)
			{
				// The key is passed through as given; this method neither checks nor trims it.
				string key = tupledArg.Item1;
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>> tupledFormat = tupledArg.Item2;
				// This is a reference upcast to the four-parameter base PrintfFormat, so no new
				// object is created. It drops the extra type argument that lists the format's
				// arguments as a tuple of three strings.
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledFormat;
				// The generic argument equals the format's printer type, string -> string ->
				// string -> string. So ApplyFormat hands back a function that takes the three
				// strings one by one.
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> fmt = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(key, format);
				// Wrapping happens once per call, so every Invoke produces a new adapter around
				// the function just returned by the catalog.
				return new global::FormatClosures.ClosureFactories.Curried3StringAdapter(fmt);
			}
		}

		/// <summary>
		/// Innermost stage of the first three-argument chain: it receives the last of the three
		/// strings and returns the formatted result.
		/// </summary>
		[global::System.Serializable]
		internal class StringMapper4 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			/// <summary>
			/// Holds the formatter after two strings have already been applied. DebuggerBrowsable
			/// Never hides it from debugger variable views.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Function;

			/// <summary>
			/// Stores the function as given, with no null check; a null here only surfaces later as
			/// a NullReferenceException from Invoke.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringMapper4(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3)
			{
				this.Function = clo3;
			}

			/// <summary>
			/// Forwards the final string straight to the stored function and returns its result
			/// unchanged, adding no formatting of its own.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				return this.Function.Invoke(a);
			}
		}

		/// <summary>
		/// Middle stage of the first three-argument chain: it accepts the second string and hands
		/// back a StringMapper4 waiting for the third.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedStringFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			/// <summary>
			/// The formatter with only the first string applied; it still expects two more strings.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal CurriedStringFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2)
			{
				this.Function = clo2;
			}

			/// <summary>
			/// Applies the second string to the stored function, then wraps the resulting
			/// one-argument function in a new StringMapper4. Because nothing is cached, calling
			/// this twice with the same string yields two distinct StringMapper4 instances.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
			{
				// The wrapped function does the actual partial application; this class adds no
				// logic beyond the rewrap.
				global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3 = this.Function.Invoke(a);
				return new global::FormatClosures.ClosureFactories.StringMapper4(clo3);
			}
		}

		/// <summary>
		/// Outermost stage of the first three-argument chain, built by TupledThreeArgFormatter
		/// around the catalog's formatter. Worked trace: Invoke("a") returns a
		/// CurriedStringFunction holding fmt applied to "a". Its Invoke("b") returns a
		/// StringMapper4, and that one's Invoke("c") returns whatever fmt produces for "a", "b",
		/// "c".
		/// </summary>
		[global::System.Serializable]
		internal class CurriedThreeStringFunction : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
		{
			/// <summary>
			/// The full three-argument formatter as returned by MessageCatalog.ApplyFormat.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal CurriedThreeStringFunction(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo1)
			{
				this.Function = clo1;
			}

			/// <summary>
			/// Applies the first string and moves one level down the chain by wrapping the result
			/// in CurriedStringFunction.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string a)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2 = this.Function.Invoke(a);
				return new global::FormatClosures.ClosureFactories.CurriedStringFunction(clo2);
			}
		}

		/// <summary>
		/// Factory for the first full three-argument chain: it unpacks a (key, format) tuple and
		/// returns a CurriedThreeStringFunction. It has no fields, so one instance can serve any
		/// number of calls.
		/// </summary>
		[global::System.Serializable]
		internal class TupledThreeArgFormatter : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
		{
			/// <summary>
			/// Nothing to initialise, because every input arrives through Invoke's tuple argument.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TupledThreeArgFormatter()
			{
			}

			/// <summary>
			/// Same steps as the other tuple factories: split the tuple, widen the format, call
			/// ApplyFormat with the three-string printer type, and wrap the result. Only the
			/// adapter type chosen for the wrap differs.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>> tupledArg)
			{
				string key = tupledArg.Item1;
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>> tupledFormat = tupledArg.Item2;
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledFormat;
				// The catalog call is made on every Invoke, so nothing here reuses the formatter
				// from an earlier key.
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> fmt = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(key, format);
				// Starts the CurriedThreeStringFunction → CurriedStringFunction → StringMapper4
				// chain.
				return new global::FormatClosures.ClosureFactories.CurriedThreeStringFunction(fmt);
			}
		}

		/// <summary>
		/// Innermost stage of the second three-argument chain. It forwards the last string to the
		/// stored function.
		/// </summary>
		[global::System.Serializable]
		internal class TextTransformer : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			/// <summary>
			/// Formatter with two strings already applied, set by CurriedTextTransformer.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Function;

			/// <summary>
			/// Plain assignment, with no validation of the argument.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TextTransformer(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3)
			{
				this.Function = clo3;
			}

			/// <summary>
			/// Returns exactly what the stored function returns for the final string.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				return this.Function.Invoke(a);
			}
		}

		/// <summary>
		/// Middle stage of the second chain, standing between CurriedThreeTextTransformer and
		/// TextTransformer.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedTextTransformer : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			/// <summary>
			/// Formatter with one string applied, still expecting two.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal CurriedTextTransformer(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2)
			{
				this.Function = clo2;
			}

			/// <summary>
			/// Applies the second string, then wraps the one-argument remainder in a new
			/// TextTransformer.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
			{
				// The partial application happens here, inside the stored function.
				global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3 = this.Function.Invoke(a);
				return new global::FormatClosures.ClosureFactories.TextTransformer(clo3);
			}
		}

		/// <summary>
		/// Outermost stage of the second chain, produced by TupledThreeArgFormatterAlt. It accepts
		/// the first of three strings.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedThreeTextTransformer : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
		{
			/// <summary>
			/// The unapplied three-argument formatter obtained from the catalog.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal CurriedThreeTextTransformer(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo1)
			{
				this.Function = clo1;
			}

			/// <summary>
			/// Applies the first string, then returns a new CurriedTextTransformer around the
			/// two-argument remainder.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string a)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2 = this.Function.Invoke(a);
				return new global::FormatClosures.ClosureFactories.CurriedTextTransformer(clo2);
			}
		}

		/// <summary>
		/// Second factory for three-argument formats. Its input handling is the same as
		/// TupledThreeArgFormatter's; only the chain it returns differs.
		/// </summary>
		[global::System.Serializable]
		internal class TupledThreeArgFormatterAlt : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
		{
			/// <summary>
			/// No state is kept, so Invoke depends only on its tuple argument and the catalog.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TupledThreeArgFormatterAlt()
			{
			}

			/// <summary>
			/// Splits the (key, format) pair and widens the format for the catalog call. The
			/// formatter that comes back is wrapped in CurriedThreeTextTransformer.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>> tupledArg)
			{
				string key = tupledArg.Item1;
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>> tupledFormat = tupledArg.Item2;
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledFormat;
				// Requesting the three-string printer type makes the returned function take
				// exactly three curried strings.
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> fmt = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(key, format);
				// Starts the CurriedThreeTextTransformer → CurriedTextTransformer →
				// TextTransformer chain.
				return new global::FormatClosures.ClosureFactories.CurriedThreeTextTransformer(fmt);
			}
		}

		/// <summary>
		/// Innermost stage of the third three-argument chain. It passes the final string on and
		/// returns the formatted text.
		/// </summary>
		[global::System.Serializable]
		internal class TextFilter : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			/// <summary>
			/// Formatter with two strings applied, supplied by CurriedTextFilter.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TextFilter(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3)
			{
				this.Function = clo3;
			}

			/// <summary>
			/// Forwards to the stored function; if that function throws, the exception propagates
			/// to the caller unchanged.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				return this.Function.Invoke(a);
			}
		}

		/// <summary>
		/// Middle stage of the third chain, between CurriedThreeTextFilter and TextFilter.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedTextFilter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			/// <summary>
			/// Formatter with the first string applied.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal CurriedTextFilter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2)
			{
				this.Function = clo2;
			}

			/// <summary>
			/// Applies the second string, then wraps the remainder in a fresh TextFilter.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo3 = this.Function.Invoke(a);
				return new global::FormatClosures.ClosureFactories.TextFilter(clo3);
			}
		}

		/// <summary>
		/// Outermost stage of the third chain, created by TupledThreeArgFormatterSecond around the
		/// catalog's formatter.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedThreeTextFilter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
		{
			/// <summary>
			/// The unapplied three-argument formatter.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal CurriedThreeTextFilter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo1)
			{
				this.Function = clo1;
			}

			/// <summary>
			/// Applies the first string, then returns a CurriedTextFilter that waits for the
			/// second.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string a)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2 = this.Function.Invoke(a);
				return new global::FormatClosures.ClosureFactories.CurriedTextFilter(clo2);
			}
		}

		/// <summary>
		/// Third factory for three-argument formats. The tuple it accepts has the same type as the
		/// other two factories', so each factory takes the same input.
		/// </summary>
		[global::System.Serializable]
		internal class TupledThreeArgFormatterSecond : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
		{
			/// <summary>
			/// Has no fields; every call is independent.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TupledThreeArgFormatterSecond()
			{
			}

			/// <summary>
			/// Reads the key and format, asks the catalog for a three-string formatter, and wraps
			/// it in CurriedThreeTextFilter.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>>> tupledArg)
			{
				string key = tupledArg.Item1;
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string, string>> tupledFormat = tupledArg.Item2;
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledFormat;
				// The type argument must match the format's printer type, or this call does not
				// compile.
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>> fmt = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(key, format);
				// Starts the CurriedThreeTextFilter → CurriedTextFilter → TextFilter chain.
				return new global::FormatClosures.ClosureFactories.CurriedThreeTextFilter(fmt);
			}
		}

		/// <summary>
		/// Innermost stage of the two-argument chain. It receives the second and last string.
		/// </summary>
		[global::System.Serializable]
		internal class TextConverter : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			/// <summary>
			/// Formatter with the first of its two strings already applied.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TextConverter(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
			{
				this.Function = clo2;
			}

			/// <summary>
			/// Returns the stored function's result for the final string, unchanged.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				return this.Function.Invoke(a);
			}
		}

		/// <summary>
		/// Outermost stage of the two-argument chain, so it wraps the catalog formatter directly
		/// and skips a middle stage.
		/// </summary>
		[global::System.Serializable]
		internal class CurriedTextConverter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			/// <summary>
			/// The unapplied two-argument formatter returned by ApplyFormat.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal CurriedTextConverter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
			{
				this.Function = clo1;
			}

			/// <summary>
			/// Applies the first string, then wraps the one-argument remainder in a new
			/// TextConverter. Trace: Invoke("x") gives a TextConverter, and its Invoke("y") returns
			/// fmt's result for "x", "y".
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string a)
			{
				global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo2 = this.Function.Invoke(a);
				return new global::FormatClosures.ClosureFactories.TextConverter(clo2);
			}
		}

		/// <summary>
		/// Factory for two-argument formats. Its tuple carries a format whose printer type is
		/// string -&gt; string -&gt; string and whose argument tuple is (string, string).
		/// </summary>
		[global::System.Serializable]
		internal class TupledTwoArgFormatterShort : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>>, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>
		{
			/// <summary>
			/// No state; all inputs come through Invoke.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal TupledTwoArgFormatterShort()
			{
			}

			/// <summary>
			/// Splits the (key, format) pair and widens the format to its four-parameter base. It
			/// then obtains a two-string formatter from the catalog and wraps it in
			/// CurriedTextConverter.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>>> tupledArg)
			{
				string key = tupledArg.Item1;
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string, global::System.Tuple<string, string>> tupledFormat = tupledArg.Item2;
				// Reference upcast only; it drops the type argument that lists the two arguments
				// as a tuple.
				global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledFormat;
				// The printer type asked for here takes two strings, one level shorter than in the
				// three-argument factories.
				global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>> fmt = global::Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, string>>>(key, format);
				return new global::FormatClosures.ClosureFactories.CurriedTextConverter(fmt);
			}
		}

		/// <summary>
		/// Single-level forwarding wrapper around a string-to-string function, shaped like
		/// TextConverter.
		/// </summary>
		[global::System.Serializable]
		internal class StringFuncHolder6 : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			/// <summary>
			/// The one-argument function that Invoke forwards to; set only by the constructor.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public global::Microsoft.FSharp.Core.FSharpFunc<string, string> Function;

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringFuncHolder6(global::Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
			{
				this.Function = clo2;
			}

			/// <summary>
			/// Forwards its string to the stored function and returns that result with no change.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				return this.Function.Invoke(a);
			}
		}
	}
}
