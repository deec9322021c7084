/*
 * Counts JIT compilations by subscribing a handler to the shared Events.Instance JITCompiled event
 * when constructed; the handler appends entries to the compilations list. Brief prints that count,
 * and Assert and AssertOrZero compare it with an expected number. Dispose detaches the handler, so
 * the count stops growing after disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Alea
{
    /// <summary>
    /// Monitor and check the JIT compile behavor of a piece of code.
    /// </summary>
    [Serializable]
    public class JITCompileMonitor : DisposableObject
    {
        /// <summary>
        /// One entry per JITCompiled notification received; only its Count is read here.
        /// </summary>
        internal List<string> compilations;
        /// <summary>
        /// The same delegate instance is kept so Dispose can remove exactly what the constructor
        /// added.
        /// </summary>
        internal JITCompiledEventHandler handler;

        public JITCompileMonitor()
        {
            this.compilations = new List<string>();
            // The handler wraps a closure over this monitor, whose AddCompilation method feeds the
            // compilations list.
            this.handler = new JITCompiledEventHandler(new Licensing.FunctionClosures.CompilationLogAdder(this).AddCompilation);
            Events.Instance.JITCompiled += this.handler;
        }

        public override void Dispose(bool disposing)
        {
            var events = Events.Instance;
            var onApp = this.handler;
            // Unsubscribes through the event's Publish side rather than the JITCompiled accessor;
            // the disposing flag is not consulted.
            events.jitCompiledEvent.Publish.RemoveHandler(onApp);
        }

        /// <summary>
        /// Show a brief summary of the compile histry.
        /// </summary>
        public void Brief()
        {
            var format = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>, System.IO.TextWriter, Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.Unit, int>(Licensing.StringPool.ReadString(22946));
            // Writes one line to Console.Out, formatting the current compilation count with a
            // format string read from the string pool.
            Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>(Console.Out, format).Invoke(compilations.Count);
        }

        /// <summary>
        /// Check compilations' are the number of times we wanted.
        /// </summary>
        /// <param name="times">Compilation times.</param>
        public void Assert(int times)
        {
            if (times != compilations.Count)
            {
                // On a mismatch, builds a curried formatter whose finished string is passed to the
                // ThrowingStringToUnit4 closure.
                var info = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>>(
                    new Licensing.FunctionClosures.ThrowingStringToUnit4(),
                    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<int, int>>(Licensing.StringPool.ReadString(23003)));
                // Supplies the expected and actual counts, in that order, to the formatter.
                Microsoft.FSharp.Core.FSharpFunc<int, int>.InvokeFast<Microsoft.FSharp.Core.Unit>(new Licensing.FunctionClosures.IntToUnitCurry4(info), times, compilations.Count);
            }
        }

        public void AssertOrZero(int times)
        {
            bool failed;
            if (compilations.Count != 0)
            {
                // The 1-or-0 match flag is compared with an embedded value, so which outcome
                // counts as failure depends on that value.
                failed = (times == compilations.Count ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(13188);
            }
            else
            {
                // With no compilations recorded, failure depends only on whether a second embedded
                // value is nonzero, not on times.
                failed = Licensing.EmbeddedData.ReadInt32(13192) != 0;
            }

            if (failed)
            {
                var info = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>>(
                    new Licensing.FunctionClosures.ThrowingStringToUnit5(),
                    new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit, string, Microsoft.FSharp.Core.Unit, Tuple<int, int>>(Licensing.StringPool.ReadString(23128)));
                // Passes the expected and actual counts to the formatter, as Assert does.
                Microsoft.FSharp.Core.FSharpFunc<int, int>.InvokeFast<Microsoft.FSharp.Core.Unit>(new Licensing.FunctionClosures.IntToUnitCurry5(info), times, compilations.Count);
            }
        }
    }
}
