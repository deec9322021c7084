/*
 * Turns a printf-style format text into a curried F# function that collects one argument per %d,
 * %f or %s. Once the format text is used up, that function fills a separate .NET composite message
 * string with the collected arguments. FormatMessage scans the format text and hands each '%' to
 * ApplyFormatSpecifier. That step either skips a literal "%%" or returns a function of the result
 * type that conses its argument onto the list and re-enters FormatMessage through a
 * FormatArgsClosure. Arguments build up newest first, so ReverseSequence restores call order
 * before substitution. The static constructor fills MessageCatalog's lazy resource manager and the
 * open FSharpFunc type that ApplyFormatSpecifier matches against, and the StringMapper factories
 * wrap string-to-string functions returned by MessageCatalog.ApplyFormat.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using Messages;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Resources2;

namespace FormatClosures
{
    internal static partial class ClosureFactories
    {
        /// <summary>
        /// The attribute hides this int from debugger variable windows; it keeps the default 0
        /// unless assigned elsewhere.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int DebugVisibility;

        /// <summary>
        /// Scans formatText from position up to length and returns either the finished string or
        /// the function built for the next specifier. Precondition: length must not exceed
        /// formatText.Length, because formatText[position] is read whenever position &lt; length.
        /// args holds the values collected so far, newest first. Example: message "{0} of {1}",
        /// text "%d of %s" (length 8), result type int -&gt; string -&gt; string. Applying 3 and
        /// then "x" re-enters this method at positions 2 and 8 with args [3] and then ["x"; 3], and
        /// the second call returns "3 of x".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatMessage(string message, string formatText, int length, FSharpList<object> args, Type resultType, int position)
        {
            while (true)
            {
                // Captures the three fixed inputs so that each function returned by
                // ApplyFormatSpecifier can resume scanning with the same message and format text.
                // Only the arguments, the result type and the position change between calls.
                FSharpFunc<FSharpList<object>, FSharpFunc<Type, FSharpFunc<int, object>>> formatter = new FormatArgsClosure(message, formatText, length);
                bool atEnd;
                // Scanning ends when position reaches length, or when a '%' is the last character.
                // For "50%" with length 3, position 2 ends the scan instead of reading a
                // conversion letter past the end.
                if (position >= length)
                {
                    atEnd = true;
                }
                else
                {
                    atEnd = (formatText[position] == '%') && (position + 1 >= length);
                }

                if (atEnd)
                {
                    StringBuilder builder = new StringBuilder();
                    // message is used as a composite format, so {0} receives the first argument
                    // collected. AppendFormat throws FormatException if message refers to an index
                    // beyond the number of collected arguments.
                    builder.AppendFormat(message, SeqModule.ToArray<object>(new ReverseSequence(args, null, null, 0, null)));
                    return builder.ToString();
                }

                // Steps over both halves of a surrogate pair. IsSurrogatePair is false at the last
                // index, so this never moves past the end by itself.
                if (char.IsSurrogatePair(formatText, position))
                {
                    position = position + 2;
                    continue;
                }

                if (formatText[position] == '%')
                {
                    // position + 1 is below length here, because a trailing '%' was already
                    // handled as the end of the text.
                    return MessageCatalog.ApplyFormatSpecifier(formatText, position + 1, args, resultType, formatter);
                }

                // Literal characters between specifiers are skipped and never reach the output,
                // which comes only from message.
                position = position + 1;
            }
        }

        /// <summary>
        /// FormatMessage with the message text, format text and length already given: it takes the
        /// arguments collected so far, the type still to be produced and the position to go on
        /// from.
        /// </summary>
        [Serializable]
        internal class FormatArgsClosure : OptimizedClosures.FSharpFunc<FSharpList<object>, Type, int, object>
        {
            /// <summary>
            /// The three values fixed for one formatting run; only FormatMessage reads them,
            /// through Invoke.
            /// </summary>
            public string Message;
            public string FormatText;
            public int Length;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatArgsClosure(string message, string formatText, int length)
            {
                Message = message;
                FormatText = formatText;
                Length = length;
            }

            /// <summary>
            /// Because this class derives from the three-argument optimized closure, InvokeFast
            /// with three arguments calls this method directly instead of applying the arguments
            /// one at a time.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object Invoke(FSharpList<object> args, Type resultType, int position)
            {
                return FormatMessage(Message, FormatText, Length, args, resultType, position);
            }
        }

        /// <summary>
        /// The collected arguments, newest first, enumerated oldest first.
        /// </summary>
        [Serializable]
        internal sealed class ReverseSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<object>
        {
            /// <summary>
            /// The input list, newest argument first, as built by consing in ApplyFormatSpecifier.
            /// </summary>
            public FSharpList<object> Args;
            /// <summary>
            /// Holds the reversed copy that is actually enumerated; it is null until the first
            /// GenerateNext call.
            /// </summary>
            public FSharpList<object> Reversed;
            public System.Collections.Generic.IEnumerator<object> Enumerator;
            /// <summary>
            /// State of the generator: 0 = not started, 1 = yielding items, 2 = finished.
            /// </summary>
            public int Pc;
            public object Current;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ReverseSequence(FSharpList<object> args, FSharpList<object> reversed, System.Collections.Generic.IEnumerator<object> enumerator, int pc, object current)
            {
                Args = args;
                Reversed = reversed;
                Enumerator = enumerator;
                Pc = pc;
                Current = current;
            }

            /// <summary>
            /// Returning 1 yields LastGenerated; returning 0 ends the sequence. The ref parameter
            /// is left untouched because this generator never delegates to another sequence.
            /// </summary>
            public override int GenerateNext(ref System.Collections.Generic.IEnumerable<object> next)
            {
                // On the first call the list is reversed once, and the enumerator then walks it.
                // For args ["x"; 3], the items come out as 3 and then "x".
                if (Pc == 0)
                {
                    Reversed = ListModule.Reverse(Args);
                    Enumerator = ((System.Collections.Generic.IEnumerable<object>)Reversed).GetEnumerator();
                    Pc = 1;
                }
                if (Pc == 1 && Enumerator.MoveNext())
                {
                    Current = Enumerator.Current;
                    return 1;
                }
                // Reached when the items run out, or on any call after the generator has finished.
                // Because Pc is 2 at that point, the items are never restarted.
                Close();
                return 0;
            }

            /// <summary>
            /// The null check makes repeated Close calls harmless. Setting Pc to 2 makes every
            /// later GenerateNext end at once.
            /// </summary>
            public override void Close()
            {
                if (Enumerator != null)
                    Enumerator.Dispose();
                Enumerator = null;
                Pc = 2;
                Current = null;
            }

            /// <summary>
            /// A close is needed only while an enumerator is open partway through the items.
            /// </summary>
            public override bool CheckClose
            {
                get { return Pc == 1; }
            }

            public override object LastGenerated
            {
                get { return Current; }
            }

            /// <summary>
            /// Each fresh enumeration gets its own instance in state 0 that shares the same Args,
            /// so enumerating twice gives the same items without disturbing the first enumerator.
            /// </summary>
            public override System.Collections.Generic.IEnumerator<object> GetFreshEnumerator()
            {
                return new ReverseSequence(Args, null, null, 0, null);
            }
        }

        /// <summary>
        /// The order of these steps matters. The runtime is set up first. Then the lazy resource
        /// manager is stored, then the FSharpFunc definition, and then the Initialized flag is cleared.
        /// InitializationLevel rises through 1, 4 and 12 as each step finishes, so code reading the
        /// catalog can tell how far setup has got.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ClosureFactories()
        {
            RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            // ResourceManagerFactory is not invoked here; the ResourceManager is built only when
            // the lazy value is first forced.
            MessageCatalog.ResourceManagerCache = LazyExtensions.Create<ResourceManager>(new ResourceManagerFactory());
            MessageCatalog.InitializationLevel = 1;
            // Yields the open generic FSharpFunc<,> from a closed instance. ApplyFormatSpecifier
            // compares the generic definitions of result types against this value, so it must be
            // set before any specifier is applied.
            MessageCatalog.FunctionTypeDefinition = typeof(FSharpFunc<object, object>).GetGenericTypeDefinition();
            MessageCatalog.InitializationLevel = 4;
            MessageCatalog.Initialized = false;
            MessageCatalog.InitializationLevel = 12;
        }

        /// <summary>
        /// Supplies the ResourceManager for the lazy cache set up in the static constructor. Its
        /// Unit argument carries no data.
        /// </summary>
        [Serializable]
        internal class ResourceManagerFactory : FSharpFunc<Unit, ResourceManager>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ResourceManagerFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override ResourceManager Invoke(Unit unit)
            {
                // The base name is looked up in the string table by key, and resources are read
                // from the assembly that contains this code. Each call builds a new
                // ResourceManager, so reuse depends on the lazy cache.
                return new ResourceManager(StringTable.GetString2(285874), Assembly.GetExecutingAssembly());
            }
        }

        /// <summary>
        /// Wraps a string-to-string function and forwards every call to it unchanged; the output is
        /// whatever Inner returns.
        /// </summary>
        [Serializable]
        internal class StringMapperOne : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            /// <summary>
            /// The runtime is made ready before the wrapped function is stored, as in every
            /// constructor in this class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperOne(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Turns a pair of text and format into a StringMapperOne. The pair is taken apart inside
        /// Invoke, so callers pass a single tuple.
        /// </summary>
        [Serializable]
        internal class StringMapperOneFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperOneFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                // The five-parameter PrintfFormat derives from the four-parameter one, so this
                // assignment is a plain upcast of the same object and matches what ApplyFormat
                // accepts.
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                // Whatever ApplyFormat returns is wrapped without being checked or called here.
                FSharpFunc<string, string> func = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(text, baseFormat);
                return new StringMapperOne(func);
            }
        }

        /// <summary>
        /// Same forwarding wrapper as StringMapperOne; Inner receives each input and its result is
        /// returned as is.
        /// </summary>
        [Serializable]
        internal class StringMapperTwo : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperTwo(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Builds a StringMapperTwo from a (text, format) pair through ApplyFormat, the same way
        /// StringMapperOneFactory does.
        /// </summary>
        [Serializable]
        internal class StringMapperTwoFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperTwoFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> func = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(text, baseFormat);
                return new StringMapperTwo(func);
            }
        }

        /// <summary>
        /// Forwarding wrapper around Inner; it adds no behaviour of its own.
        /// </summary>
        [Serializable]
        internal class StringMapperThree : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperThree(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Builds a StringMapperThree from a (text, format) pair; the format is upcast before it is
        /// passed to ApplyFormat.
        /// </summary>
        [Serializable]
        internal class StringMapperThreeFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperThreeFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> func = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(text, baseFormat);
                return new StringMapperThree(func);
            }
        }

        /// <summary>
        /// Forwarding wrapper around Inner, like the other StringMapper classes.
        /// </summary>
        [Serializable]
        internal class StringMapperFour : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperFour(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Builds a StringMapperFour from a (text, format) pair through ApplyFormat.
        /// </summary>
        [Serializable]
        internal class StringMapperFourFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperFourFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> func = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(text, baseFormat);
                return new StringMapperFour(func);
            }
        }

        /// <summary>
        /// Forwarding wrapper around Inner.
        /// </summary>
        [Serializable]
        internal class StringMapperFive : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperFive(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Builds a StringMapperFive from a (text, format) pair through ApplyFormat.
        /// </summary>
        [Serializable]
        internal class StringMapperFiveFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperFiveFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> func = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(text, baseFormat);
                return new StringMapperFive(func);
            }
        }

        /// <summary>
        /// Forwarding wrapper around Inner.
        /// </summary>
        [Serializable]
        internal class StringMapperSix : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperSix(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Builds a StringMapperSix from a (text, format) pair through ApplyFormat.
        /// </summary>
        [Serializable]
        internal class StringMapperSixFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperSixFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> func = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(text, baseFormat);
                return new StringMapperSix(func);
            }
        }

        /// <summary>
        /// Forwarding wrapper around Inner.
        /// </summary>
        [Serializable]
        internal class StringMapperSeven : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperSeven(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Builds a StringMapperSeven from a (text, format) pair through ApplyFormat.
        /// </summary>
        [Serializable]
        internal class StringMapperSevenFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperSevenFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> func = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(text, baseFormat);
                return new StringMapperSeven(func);
            }
        }

        /// <summary>
        /// Forwarding wrapper around Inner.
        /// </summary>
        [Serializable]
        internal class StringMapperEight : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperEight(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Builds a StringMapperEight from a (text, format) pair through ApplyFormat.
        /// </summary>
        [Serializable]
        internal class StringMapperEightFactory : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperEightFactory()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string, string> Invoke(Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>> tupledArg)
            {
                string text = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string> format = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string, string>, Unit, string, string> baseFormat = format;
                FSharpFunc<string, string> func = MessageCatalog.ApplyFormat<FSharpFunc<string, string>>(text, baseFormat);
                return new StringMapperEight(func);
            }
        }

        /// <summary>
        /// Forwarding wrapper around Inner; its constructor is the way to build one here.
        /// </summary>
        [Serializable]
        internal class StringMapperNine : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringMapperNine(FSharpFunc<string, string> inner)
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                Inner = inner;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }

        [Serializable]
        internal partial class FormatCurriedFunc : FSharpFunc<Tuple<string, PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>>, FSharpFunc<string, string>>
        {
            /// <summary>
            /// Only ensures the runtime is initialized; the type's signature matches the
            /// StringMapper factories.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatCurriedFunc()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
        }
    }
}

namespace Messages
{
    internal partial class MessageCatalog
    {
        /// <summary>
        /// Reads the conversion after a '%' at position in formatText. "%%" stands for itself and
        /// formatting goes on after it; %d, %f and %s take one argument: the result is a function
        /// of resultType's argument that adds the argument to args and goes on with the rest of the
        /// text, producing the function's result type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplyFormatSpecifier(string formatText, int position, FSharpList<object> args, Type resultType, FSharpFunc<FSharpList<object>, FSharpFunc<Type, FSharpFunc<int, object>>> formatter)
        {
            // formatText[position] is the character right after the '%'. FormatMessage guarantees
            // that position is within the scanned length.
            switch (formatText[position])
            {
                case '%':
                    // "%%" adds no argument: scanning resumes after the second '%', with the same
                    // args and result type.
                    return FSharpFunc<FSharpList<object>, Type>.InvokeFast<int, object>(formatter, args, resultType, position + 1);
                case 'd':
                case 'f':
                case 's':
                    // The letters d, f and s are handled alike: any value passed to the returned
                    // function is collected, whatever the letter.
                    Type functionType = resultType;
                    // The result type is an F# function type, or derives from one.
                    while (!(functionType.IsGenericType && functionType.GetGenericTypeDefinition().Equals(FunctionTypeDefinition)))
                        functionType = functionType.BaseType ?? throw new FormatException(string.Format("{0} is not a function type.", resultType));
                    // The second generic argument is the function's result type, and it becomes
                    // the result type for the rest of the text. For FSharpFunc<int,
                    // FSharpFunc<string, string>>, the rest of the text is formatted toward
                    // FSharpFunc<string, string>.
                    Type rangeType = functionType.GetGenericArguments()[1];
                    // MakeFunction gives the untyped converter the exact function type the caller
                    // expects. Each call conses onto the immutable args list instead of changing
                    // it, so the returned function can be applied many times, each time with a
                    // different argument.
                    return Microsoft.FSharp.Reflection.FSharpValue.MakeFunction(functionType, FSharpFunc<object, object>.FromConverter(argument =>
                        FSharpFunc<FSharpList<object>, Type>.InvokeFast<int, object>(formatter, FSharpList<object>.Cons(argument, args), rangeType, position + 1)));
                default:
                    // Any other conversion letter, such as the 'x' in "%x", is rejected with a
                    // FormatException that names it.
                    throw new FormatException(string.Format("Bad format specifier '%{0}'.", formatText[position]));
            }
        }
    }
}
