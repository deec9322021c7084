/*
 * Builds message text from a string table by numeric id and runs it through F# printf-style
 * formats. The parameterless methods read a format and a second table string and pass both to
 * ApplyFormat. The methods with arguments build a pair of a table string and a format, then hand
 * that pair and the arguments to a closure from FormatClosures.ClosureFactories through
 * FSharpFunc.InvokeFast. The Create methods wrap their text in a tuple whose first item is a fixed
 * code, 1089 to 1095, each code used by exactly one method. These methods store nothing between
 * calls, and each call builds a new format object.
 */
using System;
using Microsoft.FSharp.Core;
using System.Runtime.CompilerServices;
namespace Messages
{
	internal partial class MessageCatalog
	{
		/// <summary>
		/// NoInlining stops the JIT from folding each of these methods into its caller.
		/// FormatIndexedMessage turns one int argument into a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatIndexedMessage(int a)
		{
			// InvokeFast applies the factory closure to two arguments in one call: first the pair
			// of table string 161728 and the format read from id 161776, then the int. The
			// format's type arguments declare one int input and a string result. The format text
			// is read at runtime, so the compiler cannot check it against those types.
			return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>>, int>.InvokeFast(new FormatClosures.ClosureFactories.IntFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>>(Resources2.StringTable.GetString2(161728), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(161776))), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage01()
		{
			// With string as the first type argument and Unit as the last, this format takes no
			// values and yields its string directly.
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(161796));
			// Assigning to the four-parameter PrintfFormat is an upcast to its base type, which is
			// the type ApplyFormat takes. The object itself is unchanged.
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			// ApplyFormat gets a second table string (id 161806) along with the format, and its
			// result is returned as is. Each BuildMessage method repeats these three steps with
			// its own pair of ids, so a change to the pattern has to be made in every one of them.
			return ApplyFormat<string>(Resources2.StringTable.GetString2(161806), a);
		}

		/// <summary>
		/// Same three steps as BuildMessage01, with the format from id 161844 and the companion
		/// string from 161854.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage02()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(161844));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(161854), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage03()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(161912));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(161922), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage04()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(161974));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(161984), a);
		}

		/// <summary>
		/// Same pattern again: the format comes from 162014 and the companion string from 162024.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage05()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162014));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162024), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage06()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162054));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162064), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage07()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162100));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162110), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage08()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162146));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162156), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage09()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162206));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162216), a);
		}

		/// <summary>
		/// Same pattern, with ids 162254 for the format and 162264 for the companion string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage10()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162254));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162264), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage11()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162296));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162306), a);
		}

		/// <summary>
		/// FormatLabel2 formats one string argument. The format type declares a single string input
		/// and a string result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatLabel2(string a)
		{
			// The pair handed over first holds table string 162360 and the format from 162398, and
			// a follows it. Nothing here checks a, so a null value reaches the factory unchanged.
			return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new FormatClosures.ClosureFactories.ThreeArgFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(162360), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(162398))), a);
		}

		/// <summary>
		/// Has the same shape as FormatLabel2. The two differ only in the factory
		/// (ChainedFormatFactory) and the table ids (162418 and 162454).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatDetail(string a)
		{
			return FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new FormatClosures.ClosureFactories.ChainedFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(162418), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(162454))), a);
		}

		/// <summary>
		/// Back to the parameterless pattern, with ids 162474 and 162484.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage12()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162474));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162484), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage13()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162574));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162584), a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage14()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162678));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162688), a);
		}

		/// <summary>
		/// Last of the parameterless BuildMessage methods, reading ids 162752 and 162762.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string BuildMessage15()
		{
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162752));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			return ApplyFormat<string>(Resources2.StringTable.GetString2(162762), a);
		}

		/// <summary>
		/// Returns a tuple whose Item1 is 1089 and whose Item2 is text formatted from a.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Tuple<int, string> CreateCodedMessage(string a)
		{
			// The code is a literal, so a caller that branches on Item1 sees 1089 whatever a
			// holds. Only Item2 depends on the table entries 162808 and 162858 and on the factory.
			return new Tuple<int, string>(1089, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new FormatClosures.ClosureFactories.LabelledFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(162808), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(162858))), a));
		}

		/// <summary>
		/// The tagged form of the parameterless pattern. Item1 is 1090, and Item2 is ApplyFormat's
		/// result for ids 162878 and 162888.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Tuple<int, string> CreateCodedPlainMessage()
		{
			int item = 1090;
			PrintfFormat<string, Unit, string, string, Unit> printfFormat = new PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(162878));
			PrintfFormat<string, Unit, string, string> a = printfFormat;
			// The tuple is built only after ApplyFormat returns, so an exception thrown while
			// formatting leaves the caller with no tuple at all.
			return new Tuple<int, string>(item, ApplyFormat<string>(Resources2.StringTable.GetString2(162888), a));
		}

		/// <summary>
		/// Takes three strings and returns code 1091 with the formatted text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Tuple<int, string> CreateCodedTripleMessage(string a, string b, string c)
		{
			// The format type describes a curried function of three strings whose tuple form is
			// (string, string, string). InvokeFast receives the factory plus four arguments: the
			// (text, format) pair, then a, b and c in that order, so swapping the parameters
			// changes what the factory gets in each position.
			return new Tuple<int, string>(1091, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>, string>.InvokeFast(new FormatClosures.ClosureFactories.ThreeValueFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>>(Resources2.StringTable.GetString2(162970), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(163020))), a, b, c));
		}

		/// <summary>
		/// Returns code 1092 with text from one string argument, using TaggedFormatFactory and ids
		/// 163060 and 163102.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Tuple<int, string> CreateCodedFieldMessage(string a)
		{
			return new Tuple<int, string>(1092, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new FormatClosures.ClosureFactories.TaggedFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(163060), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(163102))), a));
		}

		/// <summary>
		/// Returns code 1093. Only the factory (StringFormatFactory) and the ids (163122, 163178)
		/// differ from the method above.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Tuple<int, string> CreateCodedValueMessage(string a)
		{
			return new Tuple<int, string>(1093, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new FormatClosures.ClosureFactories.StringFormatFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(163122), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(163178))), a));
		}

		/// <summary>
		/// Returns code 1094, formatting a with TupleFormatFactoryB and ids 163198 and 163242.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Tuple<int, string> CreateCodedNameMessage(string a)
		{
			return new Tuple<int, string>(1094, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new FormatClosures.ClosureFactories.TupleFormatFactoryB(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(163198), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(163242))), a));
		}

		/// <summary>
		/// Returns code 1095, the highest code here, formatting a with TupleFormatFactoryC and ids
		/// 163262 and 163314.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Tuple<int, string> CreateCodedPathMessage(string a)
		{
			return new Tuple<int, string>(1095, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast(new FormatClosures.ClosureFactories.TupleFormatFactoryC(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(163262), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(163314))), a));
		}
	}
}
