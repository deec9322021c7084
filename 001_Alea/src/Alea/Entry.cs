/*
 * Wraps a function from Program to T in the internal Compute field; the constructor only stores
 * it.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [HostOnly]
    public class Entry<T> {
        internal FSharpFunc<Program, T> Compute;

        public Entry(FSharpFunc<Program, T> compute)
        {
            this.Compute = compute;
        }
    }
}
