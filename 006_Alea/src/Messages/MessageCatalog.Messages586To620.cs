using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace Messages {
    internal partial class MessageCatalog {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult586() {
            int num = 586;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125014));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125024), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult587() {
            int num = 587;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125072));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125082), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatArgError588(string a) {
            return new Tuple<int, string>(0x24c, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>( new FormatClosures.ClosureFactories.PrintfStringClosureFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(125172), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(125234))), a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult589() {
            int num = 0x24d;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125254));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125264), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult590() {
            int num = 590;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125298));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125308), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult591() {
            int num = 0x24f;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125372));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125382), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult592() {
            int num = 0x250;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125418));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125428), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult593() {
            int num = 0x251;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125460));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125470), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult594() {
            int num = 0x252;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125504));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125514), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult595() {
            int num = 0x253;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125562));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125572), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult596() {
            int num = 0x254;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125610));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125620), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult597() {
            int num = 0x255;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125666));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125676), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult598() {
            int num = 0x256;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125760));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125770), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult599() {
            int num = 0x257;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125814));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(125824), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildMessage() {
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(125892));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(125902), format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatArgError601(string a) {
            return new Tuple<int, string>(0x259, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>( new FormatClosures.ClosureFactories.PrintfForwarderClosureFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(125946), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(125988))), a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> FormatArgError602(string a) {
            return new Tuple<int, string>(0x25a, FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, string>.InvokeFast<string>( new FormatClosures.ClosureFactories.PrintfWrapperClosureFactory(), new Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>(Resources2.StringTable.GetString2(126008), new Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(126038))), a));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult603() {
            int num = 0x25b;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126058));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126068), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult604() {
            int num = 0x25c;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126118));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126128), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult609() {
            int num = 0x261;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126168));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126178), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult610() {
            int num = 610;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126214));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126224), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult611() {
            int num = 0x263;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126306));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126316), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult612() {
            int num = 612;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126366));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126376), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult613() {
            int num = 0x265;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126428));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126438), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult615() {
            int num = 0x267;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126498));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126508), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildNotice() {
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126566));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return ApplyFormat<string>(Resources2.StringTable.GetString2(126576), format);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult618() {
            int num = 0x26a;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126664));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126674), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult619() {
            int num = 0x26b;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126734));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126744), format));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Tuple<int, string> ErrorResult620() {
            int num = 620;
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit> pf = new Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string, Unit>(Resources2.StringTable.GetString2(126824));
            Microsoft.FSharp.Core.PrintfFormat<string, Unit, string, string> format = pf;
            return new Tuple<int, string>(num, ApplyFormat<string>(Resources2.StringTable.GetString2(126834), format));
        }
    }
}
