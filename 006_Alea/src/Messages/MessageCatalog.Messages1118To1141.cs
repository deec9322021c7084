namespace Messages {
    using System;
    internal partial class MessageCatalog {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorOneArg1118(string a) {
            return new global::System.Tuple<int, string>(1118,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfTupleToStringE(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(165238),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(165286))), a));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorOneArg1119(string a) {
            return new global::System.Tuple<int, string>(1119,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfTupleToStringF(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(165306),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(165350))), a));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetDefaultMessage2() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(165370));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(165380), b);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatStringArgument(string a) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfTupleToStringG(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(165444),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(165534))), a);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetFallbackMessage() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(165554));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(165564), b);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorNoArgs1123() {
            int c = 1123;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(165658));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int, string>(c, global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(165668), b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorTwoArgs1124(string a, string b) {
            return new global::System.Tuple<int, string>(1124,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>,string>.InvokeFast<string,string>(
            new global::FormatClosures.ClosureFactories.PrintfBinaryLiftFactory(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>(global::Resources2.StringTable.GetString2(165718),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>(global::Resources2.StringTable.GetString2(165834))), a, b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorTwoArgs1125(string a, string b) {
            return new global::System.Tuple<int, string>(1125,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>,string>.InvokeFast<string,string>(
            new global::FormatClosures.ClosureFactories.PrintfBinaryCurriedFactory(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>(global::Resources2.StringTable.GetString2(165864),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>(global::Resources2.StringTable.GetString2(165966))), a, b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorNoArgs1126() {
            int c = 1126;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(165996));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int, string>(c, global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(166006), b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorNoArgs1127() {
            int c = 1127;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(166064));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int, string>(c, global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(166074), b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorNoArgs1128() {
            int c = 1128;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(166132));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int, string>(c, global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(166142), b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorTwoArgs1129(string a, string b) {
            return new global::System.Tuple<int, string>(1129,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>,string>.InvokeFast<string,string>(
            new global::FormatClosures.ClosureFactories.PrintfCurriedStringFactory(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>>(global::Resources2.StringTable.GetString2(166192),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,global::Microsoft.FSharp.Core.FSharpFunc<string,string>>,global::Microsoft.FSharp.Core.Unit,string,string,global::System.Tuple<string,string>>(global::Resources2.StringTable.GetString2(166254))), a, b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorNoArgs1130() {
            int c = 1130;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(166284));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int, string>(c, global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(166294), b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorOneArg1132(string a) {
            return new global::System.Tuple<int, string>(1132,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfStringFactory6(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(166336),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(166378))), a));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorOneArg1133(string a) {
            return new global::System.Tuple<int, string>(1133,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfStringBridgeFactory(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(166398),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(166466))), a));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorOneArg1135(string a) {
            return new global::System.Tuple<int, string>(1135,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfStringCarrierFactory(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(166486),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(166536))), a));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorNoArgs1136() {
            int c = 1136;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(166556));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int, string>(c, global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(166566), b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorNoArgs1138() {
            int c = 1138;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(166622));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int, string>(c, global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(166632), b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatMessageOneArg(string a) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfStringHolderFactory(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(166680),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(166748))), a);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetPlainMessage() {
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(166768));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(166778), b);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string FormatNamedMessage(string a) {
            return global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfStringWrapperFactory(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(166856),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(166894))), a);
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorNoArgs1140() {
            int c = 1140;
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit> a = new global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string,global::Microsoft.FSharp.Core.Unit>(global::Resources2.StringTable.GetString2(166914));
            global::Microsoft.FSharp.Core.PrintfFormat<string,global::Microsoft.FSharp.Core.Unit,string,string> b = a;
            return new global::System.Tuple<int, string>(c, global::Messages.MessageCatalog.ApplyFormat<string>(global::Resources2.StringTable.GetString2(166924), b));
        }
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::System.Tuple<int, string> BuildErrorOneArg1141(string a) {
            return new global::System.Tuple<int, string>(1141,
            global::Microsoft.FSharp.Core.FSharpFunc<global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>,string>.InvokeFast<string>(
            new global::FormatClosures.ClosureFactories.PrintfStringCapsuleFactory(),
            new global::System.Tuple<string,global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>>(global::Resources2.StringTable.GetString2(166976),
            new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string,string>,global::Microsoft.FSharp.Core.Unit,string,string,string>(global::Resources2.StringTable.GetString2(167030))), a));
        }
    }
}
