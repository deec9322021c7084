using System;

namespace Messages
{
	internal partial class MessageCatalog
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage621()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(126926));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(621, ApplyFormat<String>(Resources2.StringTable.GetString2(126936), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessageWithArg622(String t)
		{
			return new System.Tuple<Int32, String>(622, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,String>, Microsoft.FSharp.Core.Unit, String, String, String>>, String>.InvokeFast<String>(new FormatClosures.ClosureFactories.PrintfUnwrapperClosureFactory(), new System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,String>, Microsoft.FSharp.Core.Unit, String, String, String>>(Resources2.StringTable.GetString2(126994), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,String>, Microsoft.FSharp.Core.Unit, String, String, String>(Resources2.StringTable.GetString2(127052))), t));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage623()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127072));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(623, ApplyFormat<String>(Resources2.StringTable.GetString2(127082), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String PlainMessage1()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127172));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return ApplyFormat<String>(Resources2.StringTable.GetString2(127182), fmt2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String PlainMessage2()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127250));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return ApplyFormat<String>(Resources2.StringTable.GetString2(127260), fmt2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String PlainMessage3()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127334));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return ApplyFormat<String>(Resources2.StringTable.GetString2(127344), fmt2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage627()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127412));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(627, ApplyFormat<String>(Resources2.StringTable.GetString2(127422), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessageWithArg629(String name)
		{
			return new System.Tuple<Int32, String>(629, Microsoft.FSharp.Core.FSharpFunc<System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,String>, Microsoft.FSharp.Core.Unit, String, String, String>>, String>.InvokeFast<String>(new FormatClosures.ClosureFactories.PrintfRelayClosureFactory(), new System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,String>, Microsoft.FSharp.Core.Unit, String, String, String>>(Resources2.StringTable.GetString2(127510), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,String>, Microsoft.FSharp.Core.Unit, String, String, String>(Resources2.StringTable.GetString2(127556))), name));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage630()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127576));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(630, ApplyFormat<String>(Resources2.StringTable.GetString2(127586), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage632()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127660));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(632, ApplyFormat<String>(Resources2.StringTable.GetString2(127670), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage633()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127736));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(633, ApplyFormat<String>(Resources2.StringTable.GetString2(127746), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage634()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127796));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(634, ApplyFormat<String>(Resources2.StringTable.GetString2(127806), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage635()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127886));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(635, ApplyFormat<String>(Resources2.StringTable.GetString2(127896), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String PlainMessage4()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(127940));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return ApplyFormat<String>(Resources2.StringTable.GetString2(127950), fmt2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage636()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128016));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(636, ApplyFormat<String>(Resources2.StringTable.GetString2(128026), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String PlainMessage5()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128090));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return ApplyFormat<String>(Resources2.StringTable.GetString2(128100), fmt2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String PlainMessage6()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128160));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return ApplyFormat<String>(Resources2.StringTable.GetString2(128170), fmt2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage640()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128226));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(640, ApplyFormat<String>(Resources2.StringTable.GetString2(128236), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage641()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128286));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(641, ApplyFormat<String>(Resources2.StringTable.GetString2(128296), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String PlainMessage7()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128358));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return ApplyFormat<String>(Resources2.StringTable.GetString2(128368), fmt2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage201()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128446));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(201, ApplyFormat<String>(Resources2.StringTable.GetString2(128456), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage644()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128520));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(644, ApplyFormat<String>(Resources2.StringTable.GetString2(128530), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage645()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128614));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(645, ApplyFormat<String>(Resources2.StringTable.GetString2(128624), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static System.Tuple<Int32, String> CodedMessage646()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128688));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return new System.Tuple<Int32, String>(646, ApplyFormat<String>(Resources2.StringTable.GetString2(128698), fmt2));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String PlainMessage8()
		{
			var fmt = new Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String,Microsoft.FSharp.Core.Unit>(Resources2.StringTable.GetString2(128776));
			var fmt2 = (Microsoft.FSharp.Core.PrintfFormat<String,Microsoft.FSharp.Core.Unit,String,String>)fmt;
			return ApplyFormat<String>(Resources2.StringTable.GetString2(128786), fmt2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String FormatPair2(String format, String name)
		{
			var template = new System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>>(Resources2.StringTable.GetString2(128852), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>(Resources2.StringTable.GetString2(128936)));
			return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>>, String>.InvokeFast<String, String>(new FormatClosures.ClosureFactories.PrintfCurriedStringFactory3(), template, format, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String FormatPairAlternate(String format, String name)
		{
			var template = new System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>>(Resources2.StringTable.GetString2(128966), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>(Resources2.StringTable.GetString2(129030)));
			return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>>, String>.InvokeFast<String, String>(new FormatClosures.ClosureFactories.PrintfCurriedChainFactory(), template, format, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static String FormatPairSecond(String format, String name)
		{
			var template = new System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>>(Resources2.StringTable.GetString2(129060), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>(Resources2.StringTable.GetString2(129102)));
			return Microsoft.FSharp.Core.FSharpFunc<System.Tuple<String, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<String,Microsoft.FSharp.Core.FSharpFunc<String,String>>,Microsoft.FSharp.Core.Unit,String,String,System.Tuple<String, String>>>, String>.InvokeFast<String, String>(new FormatClosures.ClosureFactories.PrintfChainedRelayFactory(), template, format, name);
		}
	}
}
