/*
 * Keeps named bindings of type T in nested scopes, held as an immutable F# list of dictionaries
 * with the innermost scope at the head. _IncreaseScope conses a fresh dictionary onto the list and
 * _DecreaseScope drops the head. Lookups through TryGetSymbol and the indexer getter search from
 * the head outward, while the indexer setter writes only into the head. A scope must be open
 * before any name can be bound.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Serializable]
    public class SymbolTable<T>
    {
        /// <summary>
        /// Innermost scope is at the head. The empty list means no scope is open, and IsEmpty,
        /// CurrentScope, the setter and _DecreaseScope detect that by TailOrNull being null.
        /// </summary>
        internal FSharpList<Dictionary<string, T>> scopeStack;

        /// <summary>A table with no scope open yet; bindings need _IncreaseScope first.</summary>
        public SymbolTable()
        {
            scopeStack = FSharpList<Dictionary<string, T>>.Empty;
        }

        /// <summary>
        /// A table whose new, empty scope lies over the scopes of parent: parent's names are seen,
        /// names bound here stay out of parent.
        /// </summary>
        public SymbolTable(SymbolTable<T> parent)
        {
            // The parent's list is shared, not copied, so both tables see and change the
            // dictionaries already in it. A scope the parent opens later is not seen here, because
            // this table kept the list as it was at construction.
            scopeStack = FSharpList<Dictionary<string, T>>.Cons(new Dictionary<string, T>(), parent.scopeStack);
        }
        public bool IsEmpty
        {
            get
            {
                return null == scopeStack.TailOrNull;
            }
        }

        public Dictionary<string, T> CurrentScope
        {
            get
            {
                FSharpList<Dictionary<string, T>> scopes;
                scopes = scopeStack;
                if (null != scopes.TailOrNull)
                {
                    return scopes.HeadOrDefault;
                }
                throw new Exception(StringPool.ReadString(3631));
            }
        }

        public bool HasSymbol(string name)
        {
            return ListModule.Exists<Dictionary<string, T>>(new SourceComparers.HasSymbolScopeTest<T>(name), scopeStack);
        }

        public FSharpOption<T> TryGetSymbol(string name)
        {
            FSharpOption<Dictionary<string, T>> found;
            // TryFind walks the list from the head, so the innermost matching scope is used. An F#
            // None option is represented as null, hence the null test.
            found = ListModule.TryFind<Dictionary<string, T>>(new SourceComparers.TryGetSymbolScopeTest<T>(name), scopeStack);
            if (null != found)
            {
                Dictionary<string, T> x = found.Value;
                return FSharpOption<T>.Some(x[name]);
            }
            return null;
        }

        public T this[string name]
        {
            get
            {
                FSharpOption<T> symbol;
                symbol = this.TryGetSymbol(name);
                if (null == symbol)
                {
                    // A missing name is passed into a formatted message built from the pooled
                    // format string and handed to ThrowingValueFunc, and that call's result is
                    // returned.
                    return PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, T>>(new SourceComparers.ThrowingValueFunc<T>(), new PrintfFormat<FSharpFunc<string, T>, Unit, string, T, string>(StringPool.ReadString(3664))).Invoke(name);
                }
                return symbol.Value;
            }
            set
            {
                FSharpList<Dictionary<string, T>> scopes;
                scopes = scopeStack;
                if (null == scopes.TailOrNull)
                {
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new SourceComparers.NoOpenScopeFailure(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>(StringPool.ReadString(3703))).Invoke(name);
                    return;
                }
                // The binding always goes into the innermost scope. It replaces a binding of the
                // same name there and leaves outer scopes untouched, so it shadows them.
                scopes.HeadOrDefault[name] = value;
            }
        }

        public FSharpList<Dictionary<string, T>> Scopes
        {
            get
            {
                // The live list is returned. The list itself cannot be changed through it, but the
                // dictionaries in it can.
                return scopeStack;
            }
        }

        public void _IncreaseScope()
        {
            scopeStack = FSharpList<Dictionary<string, T>>.Cons(new Dictionary<string, T>(), scopeStack);
        }

        public void _DecreaseScope()
        {
            FSharpList<Dictionary<string, T>> scopes;
            scopes = this.scopeStack;
            if (null == scopes.TailOrNull)
            {
                throw new Exception(StringPool.ReadString(3764));
            }
            // Dropping the head discards that scope's bindings. For a table built from a parent,
            // popping past its own scope reaches the parent's shared dictionaries.
            this.scopeStack = scopes.TailOrNull;
        }

        public void Dump()
        {
            PrintfFormat<Unit, TextWriter, Unit, Unit> format;
            format = new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(StringPool.ReadString(3823));
            PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Out, format);
            int depth;
            depth = scopeStack.Length;
            PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit> depthFormat = new PrintfFormat<FSharpFunc<int, Unit>, TextWriter, Unit, Unit, int>(StringPool.ReadString(3878));
            PrintfModule.PrintFormatLineToTextWriter<FSharpFunc<int, Unit>>(Console.Out, depthFormat).Invoke(depth);
            // Each scope is visited with its position in the list, 0 being the innermost, and the
            // iterator is also given the total depth.
            ListModule.IterateIndexed<Dictionary<string, T>>(new SourceComparers.DictionaryEntryIterator<T>(depth), scopeStack);
            format = new PrintfFormat<Unit, TextWriter, Unit, Unit, Unit>(StringPool.ReadString(3911));
            PrintfModule.PrintFormatLineToTextWriter<Unit>(Console.Out, format);
        }
    }
}
