/*
 * Turns a pair of a string key and an F# format into a formatting function, then wraps that
 * function in a small forwarding closure. Each factory class takes the tuple apart, upcasts the
 * format to its four-parameter base type, and passes key and format to
 * Messages.MessageCatalog.ApplyFormat. It then hands the returned function to a matching wrapper,
 * which keeps it in one field and forwards each argument to it. IntPrefixedTransform adds one
 * curried step: it applies its inner function to an int and wraps the string-to-string result in a
 * StringLookupWrapper. Each constructor calls RuntimeSupport.RuntimeInitializer.EnsureInitialized
 * before it stores anything.
 */
using System;

namespace FormatClosures
{
    static partial class ClosureFactories
    {
		internal partial class StringLookupWrapper : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			/// <summary>
			/// NoInlining stops the JIT from folding this override into its callers, so the
			/// forwarding step stays a frame of its own in stack traces. Every method in this file
			/// carries the same attribute.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// The field WrappedFunc is declared and set by the constructor in the other part
				// of the class (ClosureFactories.Messages976To985.cs); Invoke forwards the argument unchanged
				// and returns whatever that function returns.
				return WrappedFunc.Invoke(a);
			}
		}
		/// <summary>
		/// Function of an int that returns a string function: it passes the int to InnerFactory and
		/// wraps what comes back. Serializable lets the closure go through binary serialization
		/// along with the function in its field, provided that function is serializable too.
		/// </summary>
		[Serializable]
		internal class IntPrefixedTransform : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			/// <summary>
			/// The curried int-then-string function whose first step this class forwards. It is
			/// hidden from debugger variable windows, and it is public and not readonly, so it can
			/// be replaced after construction.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFactory;
			/// <summary>
			/// clo1 is stored without a null check, so a null value is accepted here and only fails
			/// with a NullReferenceException when Invoke runs.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal IntPrefixedTransform(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
			{
				// Runtime setup is requested before the field is written. Each constructor in this
				// file keeps this order.
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerFactory = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(int a)
			{
				// Only the first, int argument is applied here; the string comes later through the
				// wrapper. Example: Invoke(5) takes f = InnerFactory.Invoke(5), and calling the
				// returned wrapper with "x" yields f.Invoke("x").
				Microsoft.FSharp.Core.FSharpFunc<string, string> clo1 = InnerFactory.Invoke(a);
				// A new wrapper is built on each call, so two calls with the same int return
				// distinct objects even if InnerFactory returns the same function both times.
				return new StringLookupWrapper(clo1);
			}
		}
		/// <summary>
		/// Stateless factory for formats that take an int followed by a string. The format's last
		/// type argument, Tuple&lt;int, string&gt;, and its first, FSharpFunc&lt;int,
		/// FSharpFunc&lt;string, string&gt;&gt;, both show that argument order.
		/// </summary>
		[Serializable]
		internal class IntFormatFactory2 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, string>>>, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
		{
			/// <summary>
			/// The constructor takes no parameters and keeps no state, so one instance can serve
			/// any number of Invoke calls.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal IntFormatFactory2()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, string>>> tupledArg)
			{
				// Item1 is the string key passed on to ApplyFormat. A null tuple makes this line
				// throw a NullReferenceException.
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, string>> b = tupledArg.Item2;
				// The assignment is an implicit upcast. The five-parameter PrintfFormat derives
				// from the four-parameter one, and the conversion drops the argument-tuple type,
				// which ApplyFormat's parameter does not carry.
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				// ApplyFormat receives the key and the upcast format and returns a function typed
				// by the format's first type parameter. Any use of the key happens inside
				// Messages.MessageCatalog.
				Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(a, clo1);
				// The int-then-string function is wrapped in IntPrefixedTransform. As a result,
				// applying the int later yields a StringLookupWrapper rather than the raw inner
				// function.
				return new IntPrefixedTransform(clo2);
			}
		}
		/// <summary>
		/// One-argument string closure that forwards to InnerTransform; StringFormatFactory3
		/// produces it.
		/// </summary>
		[Serializable]
		internal class ChainedStringTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			/// <summary>
			/// Set by the constructor and not written again by any code here.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerTransform;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal ChainedStringTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerTransform = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// Returns the inner result unchanged. Any exception thrown by the inner function
				// reaches the caller uncaught.
				return InnerTransform.Invoke(a);
			}
		}
		/// <summary>
		/// Factory for formats that take a single string, as the format's last type argument string
		/// shows. Its steps match IntFormatFactory2, except that the result needs no further
		/// currying.
		/// </summary>
		[Serializable]
		internal class StringFormatFactory3 : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringFormatFactory3()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
			{
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
				// Same upcast as in the int factory: the fifth type argument is dropped so the
				// value fits ApplyFormat's parameter.
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				// Here ApplyFormat's type argument is FSharpFunc<string, string>, so the function
				// it returns takes the one remaining string and produces the final text.
				Microsoft.FSharp.Core.FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, clo1);
				return new ChainedStringTransform(clo2);
			}
		}
		/// <summary>
		/// Forwarding closure of the same shape as ChainedStringTransform, holding its function in
		/// InnerMapper; WrappedStringFormatFactory produces it.
		/// </summary>
		[Serializable]
		internal class WrappedStringTransform : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerMapper;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal WrappedStringTransform(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerMapper = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// A null string is passed on to InnerMapper as is; nothing here checks it.
				return InnerMapper.Invoke(a);
			}
		}
		/// <summary>
		/// Takes the same tuple type as StringFormatFactory3 and runs the same steps; only the
		/// wrapper class it returns differs.
		/// </summary>
		[Serializable]
		internal class WrappedStringFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal WrappedStringFormatFactory()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
			{
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				// The key and the upcast format go to ApplyFormat, and the resulting string
				// function becomes the new wrapper's InnerMapper.
				Microsoft.FSharp.Core.FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, clo1);
				return new WrappedStringTransform(clo2);
			}
		}
		/// <summary>
		/// Wraps a function from int to string, the shape produced by formats whose only argument
		/// is an int.
		/// </summary>
		[Serializable]
		internal class IntToStringFunc3 : Microsoft.FSharp.Core.FSharpFunc<int, string>
		{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<int, string> IntInnerFunc;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal IntToStringFunc3(Microsoft.FSharp.Core.FSharpFunc<int, string> clo1)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				IntInnerFunc = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(int a)
			{
				// The argument is an int value type, so no null case can arise at this step.
				return IntInnerFunc.Invoke(a);
			}
		}
		/// <summary>
		/// Factory for formats whose argument type is a single int. It yields an int-to-string
		/// function rather than a curried one.
		/// </summary>
		[Serializable]
		internal class IntFormatToString : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>>, Microsoft.FSharp.Core.FSharpFunc<int, string>>
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal IntFormatToString()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>> tupledArg)
			{
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int> b = tupledArg.Item2;
				// The upcast drops the int argument-type parameter, because ApplyFormat accepts
				// only the four-parameter base type.
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				Microsoft.FSharp.Core.FSharpFunc<int, string> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>>(a, clo1);
				// Unlike IntFormatFactory2, no second wrapping level is needed: the int is the
				// last argument, so applying it produces the final string.
				return new IntToStringFunc3(clo2);
			}
		}
		/// <summary>
		/// Single-field string forwarder; StringComposeFactory produces it.
		/// </summary>
		[Serializable]
		internal class StringCompose : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerSelector;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringCompose(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerSelector = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// The wrapper adds no behaviour of its own: for every s,
				// StringCompose(f).Invoke(s) returns f.Invoke(s).
				return InnerSelector.Invoke(a);
			}
		}
		/// <summary>
		/// Same input type and steps as StringFormatFactory3; the result is returned as a
		/// StringCompose.
		/// </summary>
		[Serializable]
		internal class StringComposeFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringComposeFactory()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
			{
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				// ApplyFormat runs on each Invoke, so every call builds a new function from the
				// key and format it is given; nothing is cached between calls.
				Microsoft.FSharp.Core.FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, clo1);
				return new StringCompose(clo2);
			}
		}
		/// <summary>
		/// String forwarder that keeps the function StringPipeFactory builds from a key and format.
		/// </summary>
		[Serializable]
		internal class StringPipe2 : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerPipe;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringPipe2(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerPipe = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// The result of InnerPipe is returned as is, including null if the inner function
				// returns null.
				return InnerPipe.Invoke(a);
			}
		}
		/// <summary>
		/// Same tuple type and steps as the other string factories; it differs only in returning a
		/// StringPipe2.
		/// </summary>
		[Serializable]
		internal class StringPipeFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringPipeFactory()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
			{
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				// The function from ApplyFormat is the only state handed to the wrapper; the key
				// and format are not kept.
				Microsoft.FSharp.Core.FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, clo1);
				return new StringPipe2(clo2);
			}
		}
		/// <summary>
		/// String forwarder holding the function built by StringMapFactory in InnerMap.
		/// </summary>
		[Serializable]
		internal class StringMap : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerMap;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringMap(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerMap = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// One call to the inner function per Invoke; the wrapper neither caches nor
				// changes the result.
				return InnerMap.Invoke(a);
			}
		}
		/// <summary>
		/// Builds a StringMap from a key and a one-string format, following the same steps as
		/// StringFormatFactory3.
		/// </summary>
		[Serializable]
		internal class StringMapFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringMapFactory()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
			{
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				// A null format in Item2 is passed to ApplyFormat as is; this method does no
				// checking of its own.
				Microsoft.FSharp.Core.FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, clo1);
				return new StringMap(clo2);
			}
		}
		/// <summary>
		/// String forwarder holding the function built by StringFilterFactory in InnerFilter.
		/// </summary>
		[Serializable]
		internal class StringFilter : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFilter;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringFilter(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerFilter = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// Forwards the argument and returns InnerFilter's result unchanged.
				return InnerFilter.Invoke(a);
			}
		}
		/// <summary>
		/// Builds a StringFilter from a key and a one-string format; its steps are the same as in
		/// the other string factories.
		/// </summary>
		[Serializable]
		internal class StringFilterFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringFilterFactory()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
			{
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				// The generic argument given to ApplyFormat must match the format's first type
				// parameter, here FSharpFunc<string, string>, or the call would not compile.
				Microsoft.FSharp.Core.FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, clo1);
				return new StringFilter(clo2);
			}
		}
		/// <summary>
		/// String forwarder holding the function built by StringChooserFactory in InnerChooser.
		/// </summary>
		[Serializable]
		internal class StringChooser : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerChooser;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringChooser(Microsoft.FSharp.Core.FSharpFunc<string, string> clo1)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerChooser = clo1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// Forwards the argument unchanged and returns whatever InnerChooser yields.
				return InnerChooser.Invoke(a);
			}
		}
		/// <summary>
		/// Builds a StringChooser from a key and a one-string format, by the same steps as the
		/// other string factories.
		/// </summary>
		[Serializable]
		internal class StringChooserFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringChooserFactory()
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
			{
				string a = tupledArg.Item1;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string> b = tupledArg.Item2;
				Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string> clo1 = b;
				// The function that ApplyFormat returns is stored in the new StringChooser, whose
				// Invoke later supplies the string argument.
				Microsoft.FSharp.Core.FSharpFunc<string, string> clo2 = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(a, clo1);
				return new StringChooser(clo2);
			}
		}
		/// <summary>
		/// Forwarding string closure of the same shape as StringChooser; its constructor parameter
		/// is named clo2.
		/// </summary>
		[Serializable]
		internal class StringWrapper3 : Microsoft.FSharp.Core.FSharpFunc<string, string>
		{
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerWrapped;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringWrapper3(Microsoft.FSharp.Core.FSharpFunc<string, string> clo2)
			{
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				// Stored as given, with no null check, after the runtime setup call.
				InnerWrapped = clo2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string Invoke(string a)
			{
				// Forwards the argument to InnerWrapped and returns its result unchanged.
				return InnerWrapped.Invoke(a);
			}
		}
		[Serializable]
		internal partial class StringPairCurry : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>
		{
			/// <summary>
			/// Two-step string function: applied to one string, it returns a function of the second
			/// string. It is hidden from the debugger like the other stored closures.
			/// </summary>
			[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
			public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerCurried;
			/// <summary>
			/// clo1 is stored as given; the constructor does not apply it.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal StringPairCurry(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo1)
			{
				// Initialization comes before the field is written, as in every constructor in
				// this file.
				RuntimeSupport.RuntimeInitializer.EnsureInitialized();
				InnerCurried = clo1;
			}
		}
    }
}
