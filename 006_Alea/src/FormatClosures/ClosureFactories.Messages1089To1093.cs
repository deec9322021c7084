/*
 * Turns a message key and an F# printf format into a callable formatter. Each factory's Invoke
 * unpacks a (key, format) tuple, passes both to Messages.MessageCatalog.ApplyFormat and wraps the
 * curried function it returns in a wrapper class that only forwards calls. One-argument formats,
 * string or int, come back as a single wrapper whose Invoke returns the final string.
 * Multi-argument formats come back as a chain: each Invoke takes one string and returns a fresh
 * wrapper around the rest, and the last call yields the text. Every constructor here calls
 * RuntimeSupport.RuntimeInitializer.EnsureInitialized first; the factories hold no fields, and
 * each class that declares a field holds just the function it forwards to.
 */
namespace FormatClosures {

internal static partial class ClosureFactories {

    internal partial class StringPairCurry : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
        /// <summary>
        /// Applies the held two-argument function to the first string and returns the one-argument
        /// remainder inside a StringWrapper3, so the caller gets a wrapper back rather than the raw
        /// remainder; the second string goes to that returned object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string value) {
            // InnerCurried is invoked once per call, and if it is null this line throws
            // NullReferenceException before any wrapper is built.
            var next = InnerCurried.Invoke(value);
            // A new StringWrapper3 is allocated per call, so applying this object to "a" and then
            // to "b" yields two independent wrappers and leaves this instance unchanged.
            return new ClosureFactories.StringWrapper3(next);
        }
    }

    /// <summary>
    /// Maps a (message key, format) pair to a two-string formatter. The format's printer type is
    /// string -&gt; string -&gt; string and its tuple parameter is Tuple&lt;string, string&gt;, so
    /// only formats whose printer takes exactly two strings fit this signature.
    /// </summary>
    [System.Serializable]
    internal class TwoArgFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> {
        /// <summary>
        /// Takes no arguments and sets no fields, so one instance can be reused for any number of
        /// Invoke calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TwoArgFormatFactory() {
            // Called before anything else in the constructor, so it has already run by the time
            // Invoke reaches ApplyFormat.
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
        /// <summary>
        /// A null tupledArg throws at the Item1 read. Neither the key nor the format is checked
        /// here; both go straight to ApplyFormat, and its result alone decides what the returned
        /// formatter does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string>>> tupledArg) {
            var messageKey = tupledArg.Item1;
            var format = tupledArg.Item2;
            // baseFormat is a second name for the same reference, with the same static type;
            // nothing is copied or converted.
            var baseFormat = format;
            // The type argument fixes the curried shape that ApplyFormat must return: string ->
            // (string -> string).
            var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>(messageKey, baseFormat);
            // The formatter is handed to StringPairCurry, whose Invoke consumes the first string
            // and wraps what is left.
            return new ClosureFactories.StringPairCurry(formatter);
        }
    }

    /// <summary>
    /// Forwards a one-string formatter unchanged: Invoke passes its argument to InnerFunc and
    /// returns that result as is, so wrapping adds a distinct runtime type but alters no output.
    /// OneArgFormatFactory builds it.
    /// </summary>
    [System.Serializable]
    internal class StringFuncWrapper2 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
        /// <summary>
        /// The function every Invoke delegates to. The attribute hides it from debugger variable
        /// views; being a public field, it can also be read or reassigned after construction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        /// <summary>
        /// NoInlining keeps each of these small methods as its own call frame, so they stay visible
        /// separately in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringFuncWrapper2(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            // No null check: a null inner is stored as given and fails only later, with
            // NullReferenceException, when Invoke runs.
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string value) {
            // Nothing is cached, so each call runs InnerFunc again, even for an argument seen
            // before.
            return InnerFunc.Invoke(value);
        }
    }

    /// <summary>
    /// Same steps as TwoArgFormatFactory, for a format with one string hole: printer string -&gt;
    /// string, tuple parameter string. The formatter comes back in a StringFuncWrapper2, so a
    /// single Invoke yields the finished string.
    /// </summary>
    [System.Serializable]
    internal class OneArgFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal OneArgFormatFactory() {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
            var messageKey = tupledArg.Item1;
            var format = tupledArg.Item2;
            var baseFormat = format;
            // ApplyFormat receives the key first and the format second, in the same order the
            // tuple holds them.
            var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(messageKey, baseFormat);
            return new ClosureFactories.StringFuncWrapper2(formatter);
        }
    }

    /// <summary>
    /// Integer counterpart of the string wrappers: Invoke(5) hands 5 to InnerFunc and returns
    /// whatever string it builds, with no conversion of its own.
    /// </summary>
    [System.Serializable]
    internal class IntFuncWrapper : Microsoft.FSharp.Core.FSharpFunc<int, string> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<int, string> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IntFuncWrapper(Microsoft.FSharp.Core.FSharpFunc<int, string> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(int value) {
            return InnerFunc.Invoke(value);
        }
    }

    /// <summary>
    /// Handles a format with one integer hole, printer int -&gt; string and tuple parameter int,
    /// and wraps the result in IntFuncWrapper. A format with a string hole has a different printer
    /// type and does not match this signature.
    /// </summary>
    [System.Serializable]
    internal class IntFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>>, Microsoft.FSharp.Core.FSharpFunc<int, string>> {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal IntFormatFactory() {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>, Microsoft.FSharp.Core.Unit, string, string, int>> tupledArg) {
            var messageKey = tupledArg.Item1;
            var format = tupledArg.Item2;
            var baseFormat = format;
            // The type argument here is int -> string, matching the printer type of the format
            // taken from the tuple.
            var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<int, string>>(messageKey, baseFormat);
            return new ClosureFactories.IntFuncWrapper(formatter);
        }
    }

    /// <summary>
    /// Same pass-through as StringFuncWrapper2: Invoke returns InnerFunc's output for the given
    /// string. ThreeArgFormatFactory is the class here that builds it.
    /// </summary>
    [System.Serializable]
    internal class ForwardingStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ForwardingStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string value) {
            return InnerFunc.Invoke(value);
        }
    }

    /// <summary>
    /// By its types this takes a format with one string hole, exactly like OneArgFormatFactory. The
    /// one difference in behavior is that the formatter comes back as a ForwardingStringFunc.
    /// </summary>
    [System.Serializable]
    internal class ThreeArgFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ThreeArgFormatFactory() {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
            var messageKey = tupledArg.Item1;
            var format = tupledArg.Item2;
            var baseFormat = format;
            var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(messageKey, baseFormat);
            return new ClosureFactories.ForwardingStringFunc(formatter);
        }
    }

    /// <summary>
    /// One-string pass-through built by ChainedFormatFactory; Invoke returns InnerFunc's output
    /// unchanged.
    /// </summary>
    [System.Serializable]
    internal class ChainedStringFunc2 : Microsoft.FSharp.Core.FSharpFunc<string, string> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ChainedStringFunc2(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string value) {
            return InnerFunc.Invoke(value);
        }
    }

    /// <summary>
    /// Same flow as OneArgFormatFactory except that the formatter is wrapped in ChainedStringFunc2,
    /// so choosing this factory decides only the runtime type of the returned function.
    /// </summary>
    [System.Serializable]
    internal class ChainedFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ChainedFormatFactory() {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
            var messageKey = tupledArg.Item1;
            var format = tupledArg.Item2;
            var baseFormat = format;
            var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(messageKey, baseFormat);
            return new ClosureFactories.ChainedStringFunc2(formatter);
        }
    }

    /// <summary>
    /// One-string pass-through built by LabelledFormatFactory; Invoke forwards the value to
    /// InnerFunc and returns the result untouched.
    /// </summary>
    [System.Serializable]
    internal class LabelledStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal LabelledStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string value) {
            return InnerFunc.Invoke(value);
        }
    }

    /// <summary>
    /// One-string factory of the same shape as the others; its only distinct step is wrapping the
    /// formatter in LabelledStringFunc.
    /// </summary>
    [System.Serializable]
    internal class LabelledFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal LabelledFormatFactory() {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
            var messageKey = tupledArg.Item1;
            var format = tupledArg.Item2;
            var baseFormat = format;
            var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(messageKey, baseFormat);
            return new ClosureFactories.LabelledStringFunc(formatter);
        }
    }

    /// <summary>
    /// Last link of the three-string chain. CurriedStringWrapper2 builds it around the function
    /// that remains once two strings have been applied, and its Invoke supplies the third string
    /// and returns the finished text.
    /// </summary>
    [System.Serializable]
    internal class CurriedResultFunc : Microsoft.FSharp.Core.FSharpFunc<string, string> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CurriedResultFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string value) {
            return InnerFunc.Invoke(value);
        }
    }

    /// <summary>
    /// Middle link of the chain: Invoke applies one string to a two-argument function and wraps the
    /// one-argument remainder in CurriedResultFunc.
    /// </summary>
    [System.Serializable]
    internal class CurriedStringWrapper2 : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal CurriedStringWrapper2(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(string value) {
            // Each call allocates a new CurriedResultFunc, so applying one wrapper to two
            // different strings gives two independent results, and the wrapper itself does not
            // change.
            var next = InnerFunc.Invoke(value);
            return new ClosureFactories.CurriedResultFunc(next);
        }
    }

    /// <summary>
    /// First link of the three-string chain. For f built from a three-hole format, Invoke("x")
    /// gives a CurriedStringWrapper2 around f "x", whose Invoke("y") gives a CurriedResultFunc
    /// around f "x" "y", whose Invoke("z") returns f "x" "y" "z", the formatted string.
    /// </summary>
    [System.Serializable]
    internal class NestedCurriedWrapper : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal NestedCurriedWrapper(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string value) {
            // Applying the first string here narrows the three-argument function to two arguments
            // before wrapping.
            var next = InnerFunc.Invoke(value);
            return new ClosureFactories.CurriedStringWrapper2(next);
        }
    }

    /// <summary>
    /// Handles formats with three string holes: printer string -&gt; string -&gt; string -&gt;
    /// string and tuple parameter Tuple&lt;string, string, string&gt;. It returns the head of the
    /// chain, so callers supply the three strings one Invoke at a time.
    /// </summary>
    [System.Serializable]
    internal class ThreeValueFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>>, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>> {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ThreeValueFormatFactory() {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, string, string>>> tupledArg) {
            var messageKey = tupledArg.Item1;
            var format = tupledArg.Item2;
            var baseFormat = format;
            var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(messageKey, baseFormat);
            // Only the first link is built here; the other two are created later, one per Invoke
            // along the chain.
            return new ClosureFactories.NestedCurriedWrapper(formatter);
        }
    }

    /// <summary>
    /// One-string pass-through built by TaggedFormatFactory; Invoke returns InnerFunc's output for
    /// the given value.
    /// </summary>
    [System.Serializable]
    internal class TaggedStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TaggedStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string value) {
            return InnerFunc.Invoke(value);
        }
    }

    /// <summary>
    /// One-string factory identical in flow to OneArgFormatFactory, returning its formatter inside
    /// a TaggedStringFunc.
    /// </summary>
    [System.Serializable]
    internal class TaggedFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TaggedFormatFactory() {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg) {
            var messageKey = tupledArg.Item1;
            var format = tupledArg.Item2;
            var baseFormat = format;
            var formatter = Messages.MessageCatalog.ApplyFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>>(messageKey, baseFormat);
            return new ClosureFactories.TaggedStringFunc(formatter);
        }
    }

    /// <summary>
    /// One-string pass-through built by StringFormatFactory; a null InnerFunc throws only when
    /// Invoke is called.
    /// </summary>
    [System.Serializable]
    internal class WrappedStringFunc : Microsoft.FSharp.Core.FSharpFunc<string, string> {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public Microsoft.FSharp.Core.FSharpFunc<string, string> InnerFunc;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal WrappedStringFunc(Microsoft.FSharp.Core.FSharpFunc<string, string> inner) {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            InnerFunc = inner;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string Invoke(string value) {
            return InnerFunc.Invoke(value);
        }
    }

    [System.Serializable]
    internal partial class StringFormatFactory : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<string, Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, string>>, Microsoft.FSharp.Core.FSharpFunc<string, string>> {
        /// <summary>
        /// Like the other factories, the constructor only runs the initializer and stores nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StringFormatFactory() {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
        }

        /// <summary>
        /// Same one-string flow as the other factories, written without most locals: the key is
        /// read inline from tupledArg.Item1, passed with the format to ApplyFormat, and the
        /// formatter is wrapped in WrappedStringFunc.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override global::Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(global::System.Tuple<string, global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>> tupledArg)
        {
            // Assigning to the four-parameter PrintfFormat is an implicit upcast, because
            // FSharp.Core's five-parameter PrintfFormat derives from it; the tuple type parameter
            // leaves the static type, but the object is the same.
            global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>, global::Microsoft.FSharp.Core.Unit, string, string> format = tupledArg.Item2;
            // Item2 is read before Item1 here, unlike in the other factories; both are plain
            // property reads on the tuple, so the order changes nothing.
            return new ClosureFactories.WrappedStringFunc(Messages.MessageCatalog.ApplyFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, string>>(tupledArg.Item1, format));
        }
    }
}
}
