/*
 * Marks a struct with one integer alignment, stored exactly as given and exposed read-only through
 * Alignment; at most one instance is allowed per struct.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [AttributeUsage(AttributeTargets.Struct, AllowMultiple = false)]
    public class AlignAttribute : Attribute {
        internal int alignment;

        public AlignAttribute(int alignment)
        {
            this.alignment = alignment;
        }

        public int Alignment
        {
            get { return alignment; }
        }
    }
}
