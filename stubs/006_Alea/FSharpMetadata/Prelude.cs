// Stand-in for the F# metadata reader (Microsoft.FSharp.Metadata.Reader) that was merged into
// 006 and is not served by a package registry: only the members of its Prelude module that 006's
// start-up code (src/af/ag/.../Prelude.cs) sets.
using System;

namespace Microsoft.FSharp.Metadata.Reader.Internal
{
    internal static class Prelude
    {
        /// <summary>A line and column in a source file.</summary>
        internal sealed class pos
        {
            internal readonly int Line;
            internal readonly int Column;

            internal pos(int line, int column)
            {
                Line = line;
                Column = column;
            }
        }

        /// <summary>A span of a source file, from Start to End.</summary>
        internal sealed class range
        {
            internal readonly string FileName;
            internal readonly pos Start;
            internal readonly pos End;

            internal range(string fileName, pos start, pos end)
            {
                FileName = fileName;
                Start = start;
                End = end;
            }
        }

        /// <summary>The lines of an XML documentation comment.</summary>
        internal sealed class XmlDoc
        {
            internal readonly string[] Lines;

            private XmlDoc(string[] lines)
            {
                Lines = lines;
            }

            internal static XmlDoc NewXmlDoc(string[] lines)
            {
                return new XmlDoc(lines);
            }
        }

        /// <summary>The failure a lazy value of the reader holds once its computation has thrown.</summary>
        internal sealed class PPLazyFailure
        {
            /// <summary>The failure of a lazy value read before it was defined.</summary>
            internal static PPLazyFailure undefined;

            /// <summary>Start-up stage of this type, set once undefined is.</summary>
            internal static int ees;

            internal readonly Exception Error;

            internal PPLazyFailure(Exception error)
            {
                Error = error;
            }
        }
    }
}
