/*
 * Builds, once per process, a set of regular expressions and the numeric tags read from embedded
 * data. The static constructor reads each tag value and builds each pattern by formatting a pooled
 * format string with a tag from DebugInfoViz, then passing the text through a string continuation.
 * The fields are readonly and set only here, except LastIndex, which the constructor leaves at 0.
 */
using System.Diagnostics;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Core;

namespace Licensing
{
    internal static class DebugTagPatterns
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly uint FileTag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Regex FilePattern;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly uint SubProgramTag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Regex SubProgramPattern;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly uint BlockTag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Regex BlockPattern;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Regex MetadataPattern;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly uint AutoVarTag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Regex AutoVarPattern;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly uint ArgVarTag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Regex ArgVarPattern;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly uint GlobalVarTag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly Regex GlobalVarPattern;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int LastIndex;
        static DebugTagPatterns()
        {
            // Any exception here, such as a bad pattern rejected by Regex, surfaces as a
            // TypeInitializationException on the first use of the class.
            FileTag = (uint)EmbeddedData.ReadInt32(124443);
            FilePattern = BuildTagPattern(new Alea.DebugInfoViz.FileNameFormatter(), 84216, Alea.DebugInfoViz.tagDIFile);
            SubProgramTag = (uint)EmbeddedData.ReadInt32(124447);
            SubProgramPattern = BuildTagPattern(new Alea.DebugInfoViz.StringIdentity(), 84422, Alea.DebugInfoViz.tagDISubProgram);
            BlockTag = (uint)EmbeddedData.ReadInt32(124451);
            BlockPattern = BuildTagPattern(new Alea.DebugInfoViz.FileNameFormatter(), 84752, Alea.DebugInfoViz.tagDIBlock);
            // MetadataPattern is taken straight from the pool, with no tag formatted into it.
            MetadataPattern = new Regex(StringPool.ReadString(84930));
            AutoVarTag = (uint)EmbeddedData.ReadInt32(124455);
            AutoVarPattern = BuildTagPattern(new Alea.DebugInfoViz.AutoVarNameFormatter(), 85064, Alea.DebugInfoViz.tagDIAutoVar);
            ArgVarTag = (uint)EmbeddedData.ReadInt32(124459);
            // AutoVarPattern and ArgVarPattern share format 85064 and differ only in the tag and
            // the continuation.
            ArgVarPattern = BuildTagPattern(new Alea.DebugInfoViz.ArgVarNameFormatter(), 85064, Alea.DebugInfoViz.tagDIArgVar);
            GlobalVarTag = (uint)EmbeddedData.ReadInt32(124463);
            GlobalVarPattern = BuildTagPattern(new Alea.DebugInfoViz.GlobalVarNameFormatter(), 85262, Alea.DebugInfoViz.tagDIGlobalVar);
        }

        /// <summary>
        /// The pooled string is typed to take one uint, so it must hold a single placeholder for an
        /// unsigned integer.
        /// </summary>
        private static Regex BuildTagPattern(FSharpFunc<string, string> continuation, int formatId, uint tag)
        {
            PrintfFormat<FSharpFunc<uint, string>, Unit, string, string> format = new PrintfFormat<FSharpFunc<uint, string>, Unit, string, string, uint>(StringPool.ReadString(formatId));
            // The printer formats the tag and feeds the resulting text to the continuation; the
            // continuation's output is the pattern text.
            FSharpFunc<uint, string> printer = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<uint, string>>(continuation, format);
            return new Regex(printer.Invoke(tag));
        }
    }
}
