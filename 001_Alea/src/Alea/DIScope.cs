/*
 * Pairs a native debug-scope handle with a file path and collects the symbol names added to it;
 * the HashSet keeps each name once, so calling AddSymbol again with the same name changes nothing.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;

namespace Alea {
    [Serializable]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public class DIScope {
        internal string filepath;
        internal IntPtr diScope;
        internal HashSet<string> symbols;

        public DIScope(IntPtr diScope, string filepath)
        {
            this.diScope = diScope;
            this.filepath = filepath;
            this.symbols = new HashSet<string>();
        }

        /// <summary>Records a name that has a debug entry in this scope.</summary>
        public void AddSymbol(string name)
        {
            symbols.Add(name);
        }
    }
}
