/*
 * Defines small F# function objects and the DIScope node type used by DebugInfoViz. Most of the
 * types are curried adapters: each Invoke applies one argument to its Inner function and either
 * returns the partial result or wraps it in the next adapter, so a chain of single-argument calls
 * ends in the same string the inner function would give. Three types are string identity
 * functions. DIScopeWriter and ScopeWriterFunc each capture one StringBuilder and hand every
 * DIScope they get, with that builder, to a scope-writing routine. DIScope holds an id, a debug
 * object, an optional parent and its own list of children.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    public static partial class DebugInfoViz
    {
        internal partial class ArgVarFormatter : FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>
        {
            /// <summary>
            /// Holds the whole four-argument curried function, and each Invoke in the chain takes
            /// off one argument.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>> Inner;

            internal ArgVarFormatter(FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Applies only the first int and wraps the remaining three-argument function, so
            /// Invoke(1) gives an object whose Invoke(2) is Inner applied to 1 and 2, still waiting
            /// for a string and an int.
            /// </summary>
            public override FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>> Invoke(int value)
            {
                FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>> applied = Inner.Invoke(value);
                return new IntToStringToIntStringPartialFactory(applied);
            }
        }
        /// <summary>
        /// Returns its argument unchanged, so as a printf continuation it leaves the formatted text
        /// as it is.
        /// </summary>
        [Serializable]
        internal class ArgVarNameContinuation : FSharpFunc<string, string>
        {
            internal ArgVarNameContinuation()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Forwards the final string to Inner and adds nothing else; it only gives the last step of
        /// ArgVarNameFormatter2 its own type.
        /// </summary>
        [Serializable]
        internal class StringFuncAdapter1 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringFuncAdapter1(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Applies the int and wraps the string step in StringFuncAdapter1, so
        /// Invoke(3).Invoke("x") equals Inner applied to 3 and then "x".
        /// </summary>
        [Serializable]
        internal class ArgVarNameFormatter2 : FSharpFunc<int, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, string>> Inner;
            internal ArgVarNameFormatter2(FSharpFunc<int, FSharpFunc<string, string>> inner)
            {
                Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(int value)
            {
                FSharpFunc<string, string> applied = Inner.Invoke(value);
                return new StringFuncAdapter1(applied);
            }
        }
        /// <summary>
        /// Identity on strings, the same as ArgVarNameContinuation.
        /// </summary>
        [Serializable]
        internal class GlobalVarContinuation : FSharpFunc<string, string>
        {
            internal GlobalVarContinuation()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Last step of the GlobalVarFormatter chain: it passes the final int to Inner and returns
        /// the resulting string.
        /// </summary>
        [Serializable]
        internal class IntToStringFuncAdapter2 : FSharpFunc<int, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, string> Inner;
            internal IntToStringFuncAdapter2(FSharpFunc<int, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(int value)
            {
                return Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Middle step of the chain: it applies the string and wraps the int-to-string remainder in
        /// IntToStringFuncAdapter2.
        /// </summary>
        [Serializable]
        internal class StringToIntFuncAdapter : FSharpFunc<string, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<int, string>> Inner;
            internal StringToIntFuncAdapter(FSharpFunc<string, FSharpFunc<int, string>> inner)
            {
                Inner = inner;
            }
            public override FSharpFunc<int, string> Invoke(string value)
            {
                FSharpFunc<int, string> applied = Inner.Invoke(value);
                return new IntToStringFuncAdapter2(applied);
            }
        }
        /// <summary>
        /// First step of a three-step chain, where each step builds a fresh object:
        /// Invoke(1).Invoke("a").Invoke(2) goes through StringToIntFuncAdapter and then
        /// IntToStringFuncAdapter2, and equals Inner applied to 1, "a" and 2.
        /// </summary>
        [Serializable]
        internal class GlobalVarFormatter : FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>> Inner;
            internal GlobalVarFormatter(FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>> inner)
            {
                Inner = inner;
            }
            public override FSharpFunc<string, FSharpFunc<int, string>> Invoke(int value)
            {
                FSharpFunc<string, FSharpFunc<int, string>> applied = Inner.Invoke(value);
                return new StringToIntFuncAdapter(applied);
            }
        }
        /// <summary>
        /// Identity on strings, like the other two continuations.
        /// </summary>
        [Serializable]
        internal class GlobalVarNameContinuation : FSharpFunc<string, string>
        {
            internal GlobalVarNameContinuation()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        [Serializable]
        internal class StringFuncAdapter2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;
            internal StringFuncAdapter2(FSharpFunc<string, string> inner)
            {
                Inner = inner;
            }
            public override string Invoke(string value)
            {
                return Inner.Invoke(value);
            }
        }
        /// <summary>
        /// Mirrors ArgVarNameFormatter2 but wraps the string step in StringFuncAdapter2.
        /// </summary>
        [Serializable]
        internal class GlobalVarNameFormatter2 : FSharpFunc<int, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, string>> Inner;
            internal GlobalVarNameFormatter2(FSharpFunc<int, FSharpFunc<string, string>> inner)
            {
                Inner = inner;
            }
            public override FSharpFunc<string, string> Invoke(int value)
            {
                FSharpFunc<string, string> applied = Inner.Invoke(value);
                return new StringFuncAdapter2(applied);
            }
        }
        /// <summary>
        /// Captures a builder so that writing a scope becomes a one-argument F# function; every
        /// call appends to the same builder, so the order of the calls sets the order of the text.
        /// </summary>
        [Serializable]
        internal class DIScopeWriter : FSharpFunc<DIScope, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public StringBuilder sb;
            internal DIScopeWriter(StringBuilder builder)
            {
                sb = builder;
            }
            public override Unit Invoke(DIScope scope)
            {
                AppendScopeTree(sb, scope);
                // F# represents the unit value as null, so this is the ordinary unit result.
                return null;
            }
        }
        /// <summary>
        /// Takes the remaining arguments of a partly applied format one at a time.
        /// </summary>
        [Serializable]
        internal class IntToStringToIntStringPartialFactory : FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>> Inner;

            internal IntToStringToIntStringPartialFactory(FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>> inner)
            {
                Inner = inner;
            }

            /// <summary>
            /// Unlike ArgVarFormatter, it returns Inner's result unwrapped, so the wrapping stops
            /// after the second int.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<int, string>> Invoke(int value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Applies the first int and returns Inner's int-to-string function as it is.
        /// </summary>
        [Serializable]
        internal class IntToIntToStringFactoryFirst : FSharpFunc<int, FSharpFunc<int, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<int, FSharpFunc<int, string>> Inner;

            internal IntToIntToStringFactoryFirst(FSharpFunc<int, FSharpFunc<int, string>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<int, string> Invoke(int value)
            {
                return Inner.Invoke(value);
            }
        }

        /// <summary>
        /// Writes the links between a scope and the scopes below it; DIScopeWriter writes the
        /// scopes themselves.
        /// </summary>
        [Serializable]
        internal class ScopeWriterFunc : FSharpFunc<DIScope, Unit>
        {
            /// <summary>
            /// The builder is shared, not copied, so the caller sees every appended line in its own
            /// StringBuilder.
            /// </summary>
            public StringBuilder StringBuilder;

            internal ScopeWriterFunc(StringBuilder builder)
            {
                StringBuilder = builder;
            }

            public override Unit Invoke(DIScope scope)
            {
                WriteScopeTree(StringBuilder, scope);
                // Unit result, as in DIScopeWriter.
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class DIScope
        {
            internal int id;
            internal DIObject diObject;
            /// <summary>
            /// Null is the compiled form of F# None, so a new scope starts with no parent.
            /// </summary>
            internal FSharpOption<DIScope> parent;
            internal List<DIScope> children;

            internal DIScope(int id, DIObject diObject)
            {
                this.id = id;
                this.diObject = diObject;
                this.parent = null;
                // Each scope gets its own list, so adding a child to one scope never changes
                // another.
                this.children = new List<DIScope>();
            }
        }

    }
}
