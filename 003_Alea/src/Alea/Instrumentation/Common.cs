/*
 * Reads Mono.Cecil assembly metadata and keeps a small scoped symbol table.
 * findAleaAssemblyNameReferences narrows a module's assembly references to those named "Alea" that
 * match this running assembly's version and public key token. Attribute lookups go through the
 * get*CustomAttributes helpers, which filter by exact full name, and the Find*Attribute helpers,
 * which accept a result only when exactly one attribute matches;
 * getCustomAttributeConstructorArgument then reads positional arguments with optional defaults.
 * Param.Get and MethodParam.Get combine these to build immutable settings records from assembly-,
 * type- and method-level attributes, with mp filling the host-access pair. SymbolTable keeps a
 * stack of dictionaries whose head is the current scope, and the F# function subclasses below
 * supply its predicates, printers and throwers.
 */
using System;
using System.Collections.Generic;

namespace Alea.Instrumentation
{
    [global::Microsoft.FSharp.Core.AutoOpen]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    internal static partial class Common
    {
        /// <summary>
        /// Prints every key/value pair of one scope to Console.Out as "#.i: key =&gt; value", in
        /// the dictionary's enumeration order. The number i is chosen by the caller; ScopeDumper
        /// passes a number counted from the outermost scope.
        /// </summary>
        internal static void DumpScope<T>(int i, global::System.Collections.Generic.Dictionary<string, T> dict)
        {
            global::Microsoft.FSharp.Collections.SeqModule.Iterate<global::System.Collections.Generic.KeyValuePair<string, T>>(new global::Alea.Instrumentation.Common.SymbolPrinter<T>(i), dict);
        }
    
        /// <summary>
        /// Filters the module's assembly references in four lazy stages, applied innermost first:
        /// name exactly "Alea" (ordinal, case-sensitive), Version equal to the executing assembly's
        /// version, a non-null public key token, and a token whose bytes equal the executing
        /// assembly's token. ToArray forces the pipeline once; the result is empty when nothing
        /// matches and holds several entries if the module lists several such references.
        /// </summary>
        internal static global::Mono.Cecil.AssemblyNameReference[] findAleaAssemblyNameReferences(global::Mono.Cecil.ModuleDefinition moduleDefinition)
        {
            // The executing assembly is the one containing this code, so a reference passes only
            // when it names this same version and signing token.
            global::System.Version version = global::System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            byte[] publicKeyToken = global::System.Reflection.Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
            // Each predicate captures its expected value at construction, so every reference is
            // compared against one fixed version and one fixed token.
            global::Alea.Instrumentation.Common.PublicKeyTokenMatcher tokenMatcher = new global::Alea.Instrumentation.Common.PublicKeyTokenMatcher(publicKeyToken);
            global::Alea.Instrumentation.Common.HasPublicKeyTokenFilter tokenFilter = new global::Alea.Instrumentation.Common.HasPublicKeyTokenFilter();
            global::Alea.Instrumentation.Common.VersionMatcher versionMatcher = new global::Alea.Instrumentation.Common.VersionMatcher(version);
            global::Mono.Collections.Generic.Collection<global::Mono.Cecil.AssemblyNameReference> assemblyReferences = moduleDefinition.AssemblyReferences;
            // The innermost Filter runs first, so a reference reaches PublicKeyTokenMatcher only
            // after passing the name, version and non-null token checks. Example: a reference
            // named "Alea" with the right version but no token is dropped by
            // HasPublicKeyTokenFilter before any byte comparison.
            return global::Microsoft.FSharp.Collections.SeqModule.ToArray<global::Mono.Cecil.AssemblyNameReference>(global::Microsoft.FSharp.Collections.SeqModule.Filter<global::Mono.Cecil.AssemblyNameReference>(tokenMatcher, global::Microsoft.FSharp.Collections.SeqModule.Filter<global::Mono.Cecil.AssemblyNameReference>(tokenFilter, global::Microsoft.FSharp.Collections.SeqModule.Filter<global::Mono.Cecil.AssemblyNameReference>(versionMatcher, global::Microsoft.FSharp.Collections.SeqModule.Filter<global::Mono.Cecil.AssemblyNameReference>(new global::Alea.Instrumentation.Common.AleaNameMatcher(), assemblyReferences)))));
        }
    
        /// <summary>
        /// Returns the argument itself when the reference is already a MethodDefinition, so no
        /// resolution is attempted; otherwise it returns whatever Cecil's Resolve gives for the
        /// reference.
        /// </summary>
        internal static global::Mono.Cecil.MethodDefinition resolveMethod(global::Mono.Cecil.MethodReference methodReference)
        {
            global::Mono.Cecil.MethodDefinition md = methodReference as global::Mono.Cecil.MethodDefinition;
            if (null != md)
            {
                global::Mono.Cecil.MethodDefinition methodDefinition = md;
                return methodDefinition;
            }
            return methodReference.Resolve();
        }
    
        /// <summary>
        /// Fallback for a constructor argument that is absent. With a default (Some) it returns
        /// that value; with None it formats "Attribute &lt;type full name&gt; require constructor
        /// argument at &lt;index&gt;." and ThrowingFunc raises System.Exception with that text, so
        /// the method never returns normally in that case. The trailing unit argument carries no
        /// data; callers pass null.
        /// </summary>
        internal static T GetAttributeArgumentOrDefault<T>(global::Mono.Cecil.CustomAttribute attribute, int index, global::Microsoft.FSharp.Core.FSharpOption<T> defaultValueOpt, global::Microsoft.FSharp.Core.Unit unitVar0)
        {
            if (null == defaultValueOpt)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, T>> formatter = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, T>>>(new global::Alea.Instrumentation.Common.ThrowingFunc<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, T>>, global::Microsoft.FSharp.Core.Unit, string, T, global::System.Tuple<string, int>>("Attribute %s require constructor argument at %d."));
                // StringToIndexedFunc wraps the formatter so InvokeFast can apply the type name
                // and the index in one call. Example: index 2 on an attribute type A.B yields the
                // message "Attribute A.B require constructor argument at 2."
                return global::Microsoft.FSharp.Core.FSharpFunc<string, int>.InvokeFast<T>(new global::Alea.Instrumentation.Common.StringToIndexedFunc<T>(formatter), attribute.AttributeType.FullName, index);
            }
            // A non-null option here is Some, because F# represents None as null for FSharpOption.
            return defaultValueOpt.Value;
        }
    
        /// <summary>
        /// Reads the positional constructor argument at index and unboxes it to T, falling back to
        /// GetAttributeArgumentOrDefault when the attribute has no constructor arguments or fewer
        /// than index + 1. Example: an attribute built with (3, true) read at index 2 gives Count 2
        /// &gt; 2 false, so the default is returned, or an exception is thrown when defaultValueOpt
        /// is None.
        /// </summary>
        internal static T getCustomAttributeConstructorArgument<T>(global::Mono.Cecil.CustomAttribute attribute, int index, global::Microsoft.FSharp.Core.FSharpOption<T> defaultValueOpt)
        {
            if (attribute.HasConstructorArguments)
            {
                if (attribute.ConstructorArguments.Count > index)
                {
                    global::Mono.Cecil.CustomAttributeArgument arg = attribute.ConstructorArguments[index];
                    // UnboxGeneric requires the stored value to be of type T; an argument recorded
                    // as a different type, such as an int read as bool, throws
                    // InvalidCastException instead of falling back to the default.
                    return global::Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<T>(arg.Value);
                }
                // Arguments exist, but none at this position.
                return global::Alea.Instrumentation.Common.GetAttributeArgumentOrDefault<T>(attribute, index, defaultValueOpt, null);
            }
            // No arguments at all: the same fallback as a short argument list.
            return global::Alea.Instrumentation.Common.GetAttributeArgumentOrDefault<T>(attribute, index, defaultValueOpt, null);
        }
    
        /// <summary>
        /// Returns every custom attribute on the assembly whose type full name equals fullname
        /// exactly (ordinal, case-sensitive). A null assembly or one without attributes yields an
        /// empty array rather than null, so callers can test Length without a null check.
        /// </summary>
        internal static global::Mono.Cecil.CustomAttribute[] getAssemblyCustomAttributes(string fullname, global::Mono.Cecil.AssemblyDefinition assemblyDefinition)
        {
            if (null != assemblyDefinition)
            {
                // HasCustomAttributes is checked first, so the CustomAttributes collection is read
                // only when attributes exist.
                if (assemblyDefinition.HasCustomAttributes)
                {
                    global::Mono.Collections.Generic.Collection<global::Mono.Cecil.CustomAttribute> customAttributes = assemblyDefinition.CustomAttributes;
                    return global::Microsoft.FSharp.Collections.SeqModule.ToArray<global::Mono.Cecil.CustomAttribute>(global::Microsoft.FSharp.Collections.SeqModule.Filter<global::Mono.Cecil.CustomAttribute>(new global::Alea.Instrumentation.Common.AttributeNameFilter(fullname), customAttributes));
                }
                global::Mono.Cecil.CustomAttribute[] getAssemblyCustomAttributesResult = new global::Mono.Cecil.CustomAttribute[0];
                return getAssemblyCustomAttributesResult;
            }
            return new global::Mono.Cecil.CustomAttribute[0];
        }
    
        /// <summary>
        /// Same rules as getAssemblyCustomAttributes, applied to a type: exact full-name match, and
        /// an empty array for a null type or one with no attributes. FindTypeAttribute relies on
        /// that empty result to treat a null declaring type as not found.
        /// </summary>
        internal static global::Mono.Cecil.CustomAttribute[] getTypeCustomAttributes(string fullname, global::Mono.Cecil.TypeDefinition typeDefinition)
        {
            if (null != typeDefinition)
            {
                if (typeDefinition.HasCustomAttributes)
                {
                    global::Mono.Collections.Generic.Collection<global::Mono.Cecil.CustomAttribute> customAttributes = typeDefinition.CustomAttributes;
                    return global::Microsoft.FSharp.Collections.SeqModule.ToArray<global::Mono.Cecil.CustomAttribute>(global::Microsoft.FSharp.Collections.SeqModule.Filter<global::Mono.Cecil.CustomAttribute>(new global::Alea.Instrumentation.Common.TypeAttributeNameFilter(fullname), customAttributes));
                }
                global::Mono.Cecil.CustomAttribute[] getTypeCustomAttributesResult = new global::Mono.Cecil.CustomAttribute[0];
                return getTypeCustomAttributesResult;
            }
            return new global::Mono.Cecil.CustomAttribute[0];
        }
    
        /// <summary>
        /// Same rules as getAssemblyCustomAttributes, applied to a property; FindPropertyAttribute
        /// builds on it.
        /// </summary>
        internal static global::Mono.Cecil.CustomAttribute[] getPropertyCustomAttributes(string fullname, global::Mono.Cecil.PropertyDefinition propertyDefinition)
        {
            if (null != propertyDefinition)
            {
                if (propertyDefinition.HasCustomAttributes)
                {
                    global::Mono.Collections.Generic.Collection<global::Mono.Cecil.CustomAttribute> customAttributes = propertyDefinition.CustomAttributes;
                    return global::Microsoft.FSharp.Collections.SeqModule.ToArray<global::Mono.Cecil.CustomAttribute>(global::Microsoft.FSharp.Collections.SeqModule.Filter<global::Mono.Cecil.CustomAttribute>(new global::Alea.Instrumentation.Common.PropertyAttributeNameFilter(fullname), customAttributes));
                }
                global::Mono.Cecil.CustomAttribute[] getPropertyCustomAttributesResult = new global::Mono.Cecil.CustomAttribute[0];
                return getPropertyCustomAttributesResult;
            }
            return new global::Mono.Cecil.CustomAttribute[0];
        }
    
        /// <summary>
        /// Same rules as getAssemblyCustomAttributes, applied to a method; FindMethodAttribute
        /// builds on it for the method-level lookups in MethodParam.Get.
        /// </summary>
        internal static global::Mono.Cecil.CustomAttribute[] getMethodCustomAttributes(string fullname, global::Mono.Cecil.MethodDefinition methodDefinition)
        {
            if (null != methodDefinition)
            {
                if (methodDefinition.HasCustomAttributes)
                {
                    global::Mono.Collections.Generic.Collection<global::Mono.Cecil.CustomAttribute> customAttributes = methodDefinition.CustomAttributes;
                    return global::Microsoft.FSharp.Collections.SeqModule.ToArray<global::Mono.Cecil.CustomAttribute>(global::Microsoft.FSharp.Collections.SeqModule.Filter<global::Mono.Cecil.CustomAttribute>(new global::Alea.Instrumentation.Common.MethodAttributeNameFilter(fullname), customAttributes));
                }
                global::Mono.Cecil.CustomAttribute[] getMethodCustomAttributesResult = new global::Mono.Cecil.CustomAttribute[0];
                return getMethodCustomAttributesResult;
            }
            return new global::Mono.Cecil.CustomAttribute[0];
        }
    
        /// <summary>
        /// Yields Some only when exactly one assembly attribute has this full name; zero matches
        /// and two or more matches both give None, so a duplicated attribute is treated as absent.
        /// Example: an assembly carrying the attribute twice makes Param.Get keep its defaults.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute> FindAssemblyAttribute(string fullname, global::Mono.Cecil.AssemblyDefinition assemblyDefinition)
        {
            global::Mono.Cecil.CustomAttribute[] array = global::Alea.Instrumentation.Common.getAssemblyCustomAttributes(fullname, assemblyDefinition);
            // Length 1 is the only accepted count; the array is never null, since every path of
            // getAssemblyCustomAttributes returns an array.
            if (array.Length == 1)
            {
                return global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute>.Some(array[0]);
            }
            return null;
        }
    
        /// <summary>
        /// Type-level counterpart of FindAssemblyAttribute with the same exactly-one rule; a null
        /// type gives None because getTypeCustomAttributes returns an empty array for it.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute> FindTypeAttribute(string fullname, global::Mono.Cecil.TypeDefinition typeDefinition)
        {
            global::Mono.Cecil.CustomAttribute[] array = global::Alea.Instrumentation.Common.getTypeCustomAttributes(fullname, typeDefinition);
            if (array.Length == 1)
            {
                return global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute>.Some(array[0]);
            }
            return null;
        }
    
        /// <summary>
        /// Property-level counterpart of FindAssemblyAttribute with the same exactly-one rule and
        /// the same None for a null property.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute> FindPropertyAttribute(string fullname, global::Mono.Cecil.PropertyDefinition propertyDefinition)
        {
            global::Mono.Cecil.CustomAttribute[] array = global::Alea.Instrumentation.Common.getPropertyCustomAttributes(fullname, propertyDefinition);
            if (array.Length == 1)
            {
                return global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute>.Some(array[0]);
            }
            return null;
        }
    
        /// <summary>
        /// Method-level counterpart with the same exactly-one rule; MethodParam.Get goes through
        /// it, so a method carrying two copies of an attribute is read as if it had none.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        internal static global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute> FindMethodAttribute(string fullname, global::Mono.Cecil.MethodDefinition methodDefinition)
        {
            global::Mono.Cecil.CustomAttribute[] array = global::Alea.Instrumentation.Common.getMethodCustomAttributes(fullname, methodDefinition);
            if (array.Length == 1)
            {
                return global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute>.Some(array[0]);
            }
            return null;
        }
    
        /// <summary>
        /// Get and set forward directly to InfoLogger on c.g.Instrumentation.Common; this property
        /// holds no state of its own.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> logInfo
        {
            get
            {
                return global::c.g.Instrumentation.Common.InfoLogger;
            }
            set
            {
                global::c.g.Instrumentation.Common.InfoLogger = value;
            }
        }
    
        /// <summary>
        /// Get and set forward directly to DebugLogger on c.g.Instrumentation.Common; this property
        /// holds no state of its own.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> logDebug
        {
            get
            {
                return global::c.g.Instrumentation.Common.DebugLogger;
            }
            set
            {
                global::c.g.Instrumentation.Common.DebugLogger = value;
            }
        }
    
        /// <summary>
        /// Stack of string-keyed scopes held as an immutable F# list of mutable dictionaries, with
        /// the list head as the innermost, current scope. Lookups search from head to tail so inner
        /// names shadow outer ones, writes go only to the head, and _IncreaseScope and
        /// _DecreaseScope must be called in matching pairs around a nested region. The list itself
        /// is replaced on push and pop, while the dictionaries inside are changed in place.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        internal class SymbolTable<T>
        {
            /// <summary>
            /// Head is the current scope. An empty list means no scope is open; CurrentScope, the
            /// indexer setter and _DecreaseScope then throw.
            /// </summary>
            internal global::Microsoft.FSharp.Collections.FSharpList<global::System.Collections.Generic.Dictionary<string, T>> scopeStack;

            internal SymbolTable()
            {
                // A new table starts with no scopes, so _IncreaseScope must run before any symbol
                // is set.
                scopeStack = global::Microsoft.FSharp.Collections.FSharpList<global::System.Collections.Generic.Dictionary<string, T>>.Empty;
            }

            /// <summary>
            /// A copy of the table as it stands: the scopes are new dictionaries, so later writes to
            /// either table do not reach the other.
            /// </summary>
            internal SymbolTable(global::Alea.Instrumentation.Common.SymbolTable<T> table)
            {
                // Each dictionary is rebuilt with the Dictionary copy constructor, which copies
                // entries one level deep: for a reference type T both tables hold the same value
                // objects, so mutating such a value, as opposed to reassigning the key, is seen by
                // both. Scope order is kept, so the copy's current scope matches the source's.
                scopeStack = global::Microsoft.FSharp.Collections.ListModule.Map(new global::Alea.Instrumentation.Common.CopyDictionary<T>(), table.scopeStack);
            }

            internal bool IsEmpty
            {
                get
                {
                    // F# marks the empty list with a null tail, so a null TailOrNull means no
                    // scope has been pushed.
                    return null == scopeStack.TailOrNull;
                }
            }
    
            /// <summary>
            /// Returns the innermost dictionary itself, not a copy, so writes to it change the
            /// table.
            /// </summary>
            internal global::System.Collections.Generic.Dictionary<string, T> CurrentScope
            {
                get
                {
                    global::Microsoft.FSharp.Collections.FSharpList<global::System.Collections.Generic.Dictionary<string, T>> scopes = scopeStack;
                    if (null != scopes.TailOrNull)
                    {
                        return scopes.HeadOrDefault;
                    }
                    // Reached before the first _IncreaseScope or after every scope has been
                    // popped.
                    throw new global::System.Exception("No current scope");
                }
            }
    
            /// <summary>
            /// Searches the scopes from innermost to outermost and stops at the first one
            /// containing the name. ContainsKey rejects a null name with ArgumentNullException.
            /// </summary>
            internal bool HasSymbol(string name)
            {
                return global::Microsoft.FSharp.Collections.ListModule.Exists<global::System.Collections.Generic.Dictionary<string, T>>(new global::Alea.Instrumentation.Common.HasSymbolPredicate<T>(name), scopeStack);
            }
    
            internal global::Microsoft.FSharp.Core.FSharpOption<T> TryGetSymbol(string name)
            {
                // TryFind returns the first scope, head first, that holds the name, so the
                // innermost definition wins. Example: outer scope {x: 1} and inner scope {x: 2}
                // give Some 2; with only the outer scope the result is Some 1; a name absent
                // everywhere gives None.
                global::Microsoft.FSharp.Core.FSharpOption<global::System.Collections.Generic.Dictionary<string, T>> tryFindResult = global::Microsoft.FSharp.Collections.ListModule.TryFind<global::System.Collections.Generic.Dictionary<string, T>>(new global::Alea.Instrumentation.Common.TryGetSymbolPredicate<T>(name), scopeStack);
                if (null == tryFindResult)
                {
                    return null;
                }
                global::Microsoft.FSharp.Core.FSharpOption<global::System.Collections.Generic.Dictionary<string, T>> dictS = tryFindResult;
                global::System.Collections.Generic.Dictionary<string, T> scope = dictS.Value;
                // The key is known to be present in this scope, so this lookup finds it.
                return global::Microsoft.FSharp.Core.FSharpOption<T>.Some(scope[name]);
            }
    
            /// <summary>
            /// Reading searches all scopes like TryGetSymbol; writing touches only the current
            /// scope. Writing a name that already exists in an outer scope therefore adds a
            /// shadowing entry instead of changing the outer one, and after the inner scope is
            /// popped the outer value is visible again.
            /// </summary>
            internal T this[string name]
            {
                get
                {
                    global::Alea.Instrumentation.Common.SymbolTable<T> table = this;
                    global::Microsoft.FSharp.Core.FSharpOption<T> symbol = table.TryGetSymbol(name);
                    if (null == symbol)
                    {
                        // SymbolNotFoundThrower receives the formatted text "symbol <name> not
                        // found" and throws System.Exception, so no value of T is produced.
                        global::Microsoft.FSharp.Core.FSharpFunc<string, T> thrower = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<T, global::Microsoft.FSharp.Core.FSharpFunc<string, T>>(new global::Alea.Instrumentation.Common.SymbolNotFoundThrower<T>(), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, T>, global::Microsoft.FSharp.Core.Unit, string, T, string>("symbol %s not found"));
                        return thrower.Invoke(name);
                    }
                    return symbol.Value;
                }
                set
                {
                    global::Microsoft.FSharp.Collections.FSharpList<global::System.Collections.Generic.Dictionary<string, T>> scopes = scopeStack;
                    // With no scope open, the setter formats "no scope for setting symbol <name>"
                    // and NoScopeThrower throws System.Exception with it.
                    if (null == scopes.TailOrNull)
                    {
                        global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string> format = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>, global::Microsoft.FSharp.Core.Unit, string, global::Microsoft.FSharp.Core.Unit, string>("no scope for setting symbol %s");
                        global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> thrower = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>(new global::Alea.Instrumentation.Common.NoScopeThrower(), format);
                        thrower.Invoke(name);
                        return;
                    }
                    global::System.Collections.Generic.Dictionary<string, T> headOrDefault = scopes.HeadOrDefault;
                    // Dictionary indexer assignment adds the key or overwrites an existing entry
                    // in the current scope; duplicates are not rejected.
                    headOrDefault[name] = value;
                }
            }
    
            /// <summary>
            /// Exposes the list itself: the list cannot be altered through it, but the dictionaries
            /// it holds are the live scopes.
            /// </summary>
            internal global::Microsoft.FSharp.Collections.FSharpList<global::System.Collections.Generic.Dictionary<string, T>> Scopes
            {
                get
                {
                    return scopeStack;
                }
            }
    
            /// <summary>
            /// Pushes a fresh empty scope that becomes current; symbols set afterwards land in it
            /// until the matching _DecreaseScope.
            /// </summary>
            internal void _IncreaseScope()
            {
                scopeStack = global::Microsoft.FSharp.Collections.FSharpList<global::System.Collections.Generic.Dictionary<string, T>>.Cons(new global::System.Collections.Generic.Dictionary<string, T>(), scopeStack);
            }
    
            /// <summary>
            /// Pops the current scope and drops every symbol it held, leaving outer scopes
            /// untouched. On an empty stack it throws System.Exception, so an unbalanced pop
            /// surfaces at once.
            /// </summary>
            internal void _DecreaseScope()
            {
                global::Alea.Instrumentation.Common.SymbolTable<T> table = this;
                global::Microsoft.FSharp.Collections.FSharpList<global::System.Collections.Generic.Dictionary<string, T>> scopes = scopeStack;
                if (null == scopes.TailOrNull)
                {
                    throw new global::System.Exception("no more scopes for decreasing");
                }
                table.scopeStack = scopes.TailOrNull;
            }
    
            /// <summary>
            /// Writes the table to Console.Out: a header, "total scopes: n", each scope innermost
            /// first, then a closing line of dashes. Scope numbers run downward from n, so the
            /// outermost scope prints last as number 1.
            /// </summary>
            internal void Dump()
            {
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> fwf = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>("---- dump symbol table ----");
                global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.Unit>(global::System.Console.Out, fwf);
                int i = scopeStack.Length;
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> fwf2 = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, int>("total scopes: %d");
                global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit> thr = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>>(global::System.Console.Out, fwf2);
                thr.Invoke(i);
                // IterateIndexed passes index 0 for the head, and ScopeDumper prints it as n minus
                // that index. Example: with three scopes, the current scope prints as #.3, the
                // next as #.2 and the outermost as #.1.
                global::Microsoft.FSharp.Collections.ListModule.IterateIndexed<global::System.Collections.Generic.Dictionary<string, T>>(new global::Alea.Instrumentation.Common.ScopeDumper<T>(i), scopeStack);
                fwf = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.Unit, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit>("---------------------------");
                global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.Unit>(global::System.Console.Out, fwf);
            }
        }
    
        /// <summary>
        /// Predicate for ListModule.Exists in HasSymbol: true when the given scope dictionary
        /// contains the captured name.
        /// </summary>
        [global::System.Serializable]
        internal class HasSymbolPredicate<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Collections.Generic.Dictionary<string, T>, bool>
        {
            public string name;
    
            internal HasSymbolPredicate(string name)
            {
                this.name = name;
            }
            public override bool Invoke(global::System.Collections.Generic.Dictionary<string, T> dict)
            {
                return dict.ContainsKey(name);
            }
        }
    
        /// <summary>
        /// Predicate for ListModule.TryFind in TryGetSymbol; it runs the same ContainsKey test as
        /// HasSymbolPredicate.
        /// </summary>
        [global::System.Serializable]
        internal class TryGetSymbolPredicate<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Collections.Generic.Dictionary<string, T>, bool>
        {
            public string name;
    
            internal TryGetSymbolPredicate(string name)
            {
                this.name = name;
            }
            public override bool Invoke(global::System.Collections.Generic.Dictionary<string, T> dict)
            {
                return dict.ContainsKey(name);
            }
        }
    
        /// <summary>
        /// Continuation for the "symbol %s not found" format: throws System.Exception with the
        /// finished message instead of returning a T.
        /// </summary>
        [global::System.Serializable]
        internal class SymbolNotFoundThrower<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
        {
            internal SymbolNotFoundThrower()
            {
            }
            public override T Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
    
        /// <summary>
        /// Continuation for the setter's "no scope for setting symbol %s" format; throws
        /// System.Exception with the finished text.
        /// </summary>
        [global::System.Serializable]
        internal class NoScopeThrower : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
        {
            internal NoScopeThrower()
            {
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
    
        /// <summary>
        /// Last link of the curried printer chain used by SymbolPrinter: forwards the final string
        /// argument to the wrapped function.
        /// </summary>
        [global::System.Serializable]
        internal class LogFunctionAdapter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Inner;
    
            internal LogFunctionAdapter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> inner)
            {
                this.Inner = inner;
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(string arg)
            {
                return Inner.Invoke(arg);
            }
        }
    
        /// <summary>
        /// Middle link of the printer chain: applies the first string argument and wraps the
        /// resulting function in LogFunctionAdapter.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedLogAdapter : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> Inner;
    
            internal CurriedLogAdapter(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> inner)
            {
                this.Inner = inner;
            }
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> Invoke(string arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit> thr = Inner.Invoke(arg);
                return new global::Alea.Instrumentation.Common.LogFunctionAdapter(thr);
            }
        }
    
        /// <summary>
        /// Outer link of the printer chain: applies the int argument and wraps the result in
        /// CurriedLogAdapter, so InvokeFast can pass index, key and value through three levels.
        /// </summary>
        [global::System.Serializable]
        internal class IndexedLogAdapter : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>> Inner;
    
            internal IndexedLogAdapter(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>> inner)
            {
                this.Inner = inner;
            }
            public override global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> Invoke(int arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>> thr = Inner.Invoke(arg);
                return new global::Alea.Instrumentation.Common.CurriedLogAdapter(thr);
            }
        }
    
        /// <summary>
        /// Per-entry action for DumpScope; Index is the scope number printed in front of each
        /// entry.
        /// </summary>
        [global::System.Serializable]
        internal class SymbolPrinter<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Collections.Generic.KeyValuePair<string, T>, global::Microsoft.FSharp.Core.Unit>
        {
            public int Index;
    
            internal SymbolPrinter(int index)
            {
                this.Index = index;
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.Collections.Generic.KeyValuePair<string, T> pair)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>> printer;
                // A new format and printer are built for every entry, each writing one line to
                // Console.Out.
                global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit> format = new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>, global::System.IO.TextWriter, global::Microsoft.FSharp.Core.Unit, global::Microsoft.FSharp.Core.Unit, global::System.Tuple<int, string, string>>("#.%d: %s => %s");
                printer = global::Microsoft.FSharp.Core.PrintfModule.PrintFormatLineToTextWriter<global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>>>>(global::System.Console.Out, format);
                global::Alea.Instrumentation.Common.IndexedLogAdapter adapter = new global::Alea.Instrumentation.Common.IndexedLogAdapter(printer);
                // Example: Index 2 and the pair ("x", 5) print "#.2: x => 5". ToString is called
                // on the value, so a null value of a reference type throws NullReferenceException
                // here.
                return global::Microsoft.FSharp.Core.FSharpFunc<int, string>.InvokeFast<string, global::Microsoft.FSharp.Core.Unit>(adapter, Index, pair.Key, pair.Value.ToString());
            }
        }
    
        /// <summary>
        /// Two-argument closure for ListModule.IterateIndexed; TotalScopes is the list length taken
        /// before iteration starts.
        /// </summary>
        [global::System.Serializable]
        internal class ScopeDumper<T> : global::Microsoft.FSharp.Core.OptimizedClosures.FSharpFunc<int, global::System.Collections.Generic.Dictionary<string, T>, global::Microsoft.FSharp.Core.Unit>
        {
            public int TotalScopes;
    
            internal ScopeDumper(int totalScopes)
            {
                this.TotalScopes = totalScopes;
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(int i, global::System.Collections.Generic.Dictionary<string, T> dict)
            {
                // Converts the head-first index into a number counted from the outermost scope:
                // with TotalScopes 4, index 0 becomes 4 and index 3 becomes 1.
                global::Alea.Instrumentation.Common.DumpScope<T>(TotalScopes - i, dict);
                return null;
            }
        }
    
        /// <summary>
        /// Mapping function for the SymbolTable copy constructor: returns a new dictionary holding
        /// the same entries as its argument.
        /// </summary>
        [global::System.Serializable]
        internal class CopyDictionary<T> : global::Microsoft.FSharp.Core.FSharpFunc<global::System.Collections.Generic.Dictionary<string, T>, global::System.Collections.Generic.Dictionary<string, T>>
        {
            internal CopyDictionary()
            {
            }
            public override global::System.Collections.Generic.Dictionary<string, T> Invoke(global::System.Collections.Generic.Dictionary<string, T> dict)
            {
                return new global::System.Collections.Generic.Dictionary<string, T>(dict);
            }
        }
    
        /// <summary>
        /// Returns its string argument unchanged.
        /// </summary>
        [global::System.Serializable]
        internal class IdentityString : global::Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal IdentityString()
            {
            }
            public override string Invoke(string x)
            {
                return x;
            }
        }
    
        /// <summary>
        /// Forwards an int to the wrapped int-to-string function.
        /// </summary>
        [global::System.Serializable]
        internal class IntToStringAdapter : global::Microsoft.FSharp.Core.FSharpFunc<int, string>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<int, string> Inner;
    
            internal IntToStringAdapter(global::Microsoft.FSharp.Core.FSharpFunc<int, string> inner)
            {
                this.Inner = inner;
            }
            public override string Invoke(int arg)
            {
                return Inner.Invoke(arg);
            }
        }
    
        /// <summary>
        /// Applies the first int and wraps the resulting function in IntToStringAdapter.
        /// </summary>
        [global::System.Serializable]
        internal class CurriedIntToStringAdapter : global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> Inner;
    
            internal CurriedIntToStringAdapter(global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.FSharpFunc<int, string>> inner)
            {
                this.Inner = inner;
            }
            public override global::Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(int arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<int, string> thr = Inner.Invoke(arg);
                return new global::Alea.Instrumentation.Common.IntToStringAdapter(thr);
            }
        }
    
        /// <summary>
        /// Compares a reference's token with the captured token through F# generic equality, which
        /// compares arrays element by element, so two distinct arrays with the same bytes match.
        /// </summary>
        [global::System.Serializable]
        internal class PublicKeyTokenMatcher : global::Microsoft.FSharp.Core.FSharpFunc<global::Mono.Cecil.AssemblyNameReference, bool>
        {
            public byte[] publicKeyToken;
    
            internal PublicKeyTokenMatcher(byte[] publicKeyToken)
            {
                this.publicKeyToken = publicKeyToken;
            }
            public override bool Invoke(global::Mono.Cecil.AssemblyNameReference reference)
            {
                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<byte[]>(reference.PublicKeyToken, publicKeyToken);
            }
        }
    
        /// <summary>
        /// True when the reference carries a non-null public key token.
        /// </summary>
        [global::System.Serializable]
        internal class HasPublicKeyTokenFilter : global::Microsoft.FSharp.Core.FSharpFunc<global::Mono.Cecil.AssemblyNameReference, bool>
        {
            internal HasPublicKeyTokenFilter()
            {
            }
            public override bool Invoke(global::Mono.Cecil.AssemblyNameReference reference)
            {
                return !global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<byte[]>(reference.PublicKeyToken, null);
            }
        }
    
        [global::System.Serializable]
        internal class VersionMatcher : global::Microsoft.FSharp.Core.FSharpFunc<global::Mono.Cecil.AssemblyNameReference, bool>
        {
            public global::System.Version version;
    
            internal VersionMatcher(global::System.Version version)
            {
                this.version = version;
            }
            public override bool Invoke(global::Mono.Cecil.AssemblyNameReference reference)
            {
                return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<global::System.Version>(reference.Version, version);
            }
        }
    
        /// <summary>
        /// Ordinal, case-sensitive test for a reference name of exactly "Alea"; version and token
        /// are checked by the other filters.
        /// </summary>
        [global::System.Serializable]
        internal class AleaNameMatcher : global::Microsoft.FSharp.Core.FSharpFunc<global::Mono.Cecil.AssemblyNameReference, bool>
        {
            internal AleaNameMatcher()
            {
            }
            public override bool Invoke(global::Mono.Cecil.AssemblyNameReference reference)
            {
                return string.Equals(reference.Name, "Alea");
            }
        }
    
        /// <summary>
        /// Continuation for GetAttributeArgumentOrDefault's message: throws System.Exception with
        /// the formatted text, so its declared result T is never produced.
        /// </summary>
        [global::System.Serializable]
        internal class ThrowingFunc<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, T>
        {
            internal ThrowingFunc()
            {
            }
            public override T Invoke(string message)
            {
                throw new global::System.Exception(message);
            }
        }
    
        /// <summary>
        /// Inner link of the message chain: forwards the int argument to the wrapped function.
        /// </summary>
        [global::System.Serializable]
        internal class IndexedFuncAdapter<T> : global::Microsoft.FSharp.Core.FSharpFunc<int, T>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<int, T> Inner;
    
            internal IndexedFuncAdapter(global::Microsoft.FSharp.Core.FSharpFunc<int, T> inner)
            {
                this.Inner = inner;
            }
            public override T Invoke(int arg)
            {
                return Inner.Invoke(arg);
            }
        }
    
        /// <summary>
        /// Applies the string argument, then wraps the remaining int function in
        /// IndexedFuncAdapter, letting InvokeFast feed the type name and the index in one call.
        /// </summary>
        [global::System.Serializable]
        internal class StringToIndexedFunc<T> : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, T>>
        {
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, T>> Inner;
    
            internal StringToIndexedFunc(global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.FSharpFunc<int, T>> inner)
            {
                this.Inner = inner;
            }
            public override global::Microsoft.FSharp.Core.FSharpFunc<int, T> Invoke(string arg)
            {
                global::Microsoft.FSharp.Core.FSharpFunc<int, T> thr = Inner.Invoke(arg);
                return new global::Alea.Instrumentation.Common.IndexedFuncAdapter<T>(thr);
            }
        }
    
        /// <summary>
        /// Filter predicate for getAssemblyCustomAttributes: ordinal, case-sensitive comparison of
        /// the attribute type's full name with the captured name.
        /// </summary>
        [global::System.Serializable]
        internal class AttributeNameFilter : global::Microsoft.FSharp.Core.FSharpFunc<global::Mono.Cecil.CustomAttribute, bool>
        {
            public string fullname;
    
            internal AttributeNameFilter(string fullname)
            {
                this.fullname = fullname;
            }
            public override bool Invoke(global::Mono.Cecil.CustomAttribute attribute)
            {
                return string.Equals(attribute.AttributeType.FullName, fullname);
            }
        }
    
        /// <summary>
        /// Filter predicate for getTypeCustomAttributes, with the same exact full-name test.
        /// </summary>
        [global::System.Serializable]
        internal class TypeAttributeNameFilter : global::Microsoft.FSharp.Core.FSharpFunc<global::Mono.Cecil.CustomAttribute, bool>
        {
            public string fullname;
    
            internal TypeAttributeNameFilter(string fullname)
            {
                this.fullname = fullname;
            }
            public override bool Invoke(global::Mono.Cecil.CustomAttribute attribute)
            {
                return string.Equals(attribute.AttributeType.FullName, fullname);
            }
        }
    
        /// <summary>
        /// Filter predicate for getPropertyCustomAttributes, with the same exact full-name test.
        /// </summary>
        [global::System.Serializable]
        internal class PropertyAttributeNameFilter : global::Microsoft.FSharp.Core.FSharpFunc<global::Mono.Cecil.CustomAttribute, bool>
        {
            public string fullname;
    
            internal PropertyAttributeNameFilter(string fullname)
            {
                this.fullname = fullname;
            }
            public override bool Invoke(global::Mono.Cecil.CustomAttribute attribute)
            {
                return string.Equals(attribute.AttributeType.FullName, fullname);
            }
        }
    
        /// <summary>
        /// Filter predicate for getMethodCustomAttributes, with the same exact full-name test.
        /// </summary>
        [global::System.Serializable]
        internal class MethodAttributeNameFilter : global::Microsoft.FSharp.Core.FSharpFunc<global::Mono.Cecil.CustomAttribute, bool>
        {
            public string fullname;
    
            internal MethodAttributeNameFilter(string fullname)
            {
                this.fullname = fullname;
            }
            public override bool Invoke(global::Mono.Cecil.CustomAttribute attribute)
            {
                return string.Equals(attribute.AttributeType.FullName, fullname);
            }
        }
    
        /// <summary>
        /// Immutable settings record read from an assembly-level "Alea.GpuManagedParamAttribute":
        /// an int depth limit and two flags. Equality, hashing and ordering use the three fields,
        /// ordered depth, dump-module flag, debug flag. Param.Get returns a non-null instance on
        /// every path, with (0, false, false) when the attribute is missing.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
        internal sealed class Param : global::System.IEquatable<global::Alea.Instrumentation.Common.Param>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.Instrumentation.Common.Param>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Backing field for DepthOfHostMethodAccessDetection: constructor argument 0 of the
            /// attribute, 0 when absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal int depthLimit;
    
            /// <summary>
            /// Backing field for DumpModule: constructor argument 1 of the attribute, false when
            /// absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool dumpModuleFlag;
    
            /// <summary>
            /// Backing field for Debug: constructor argument 2 of the attribute, false when absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool debugFlag;
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            internal int DepthOfHostMethodAccessDetection
            {
                get
                {
                    return depthLimit;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            internal bool DumpModule
            {
                get
                {
                    return dumpModuleFlag;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            internal bool Debug
            {
                get
                {
                    return debugFlag;
                }
            }
    
            internal Param(int depthOfHostMethodAccessDetection, bool dumpModule, bool debug)
            {
                this.depthLimit = depthOfHostMethodAccessDetection;
                this.dumpModuleFlag = dumpModule;
                this.debugFlag = debug;
            }
    
            /// <summary>
            /// Lexicographic order: depthLimit first, then dumpModuleFlag, then debugFlag, with
            /// false before true; a null argument sorts before any instance. Example: (2, true,
            /// false) against (2, false, true) ties on depth and returns 1 on the dump flag without
            /// looking at debug.
            /// </summary>
            public int CompareTo(global::Alea.Instrumentation.Common.Param obj)
            {
                if (null != this)
                {
                    if (null != obj)
                    {
                        int depthResult;
                        int depth = depthLimit;
                        int otherDepth = obj.depthLimit;
                        // Ints are compared with < and > rather than subtraction, so extremes such
                        // as int.MinValue against int.MaxValue still order correctly.
                        if (depth < otherDepth)
                        {
                            depthResult = -1;
                        }
                        else
                        {
                            depthResult = depth > otherDepth ? 1 : 0;
                        }
                        if (depthResult < 0)
                        {
                            return depthResult;
                        }
                        if (depthResult > 0)
                        {
                            return depthResult;
                        }
                        bool flag = dumpModuleFlag;
                        bool otherFlag = obj.dumpModuleFlag;
                        int dumpResult;
                        // Booleans are mapped to 0 and 1 so false orders before true.
                        if ((flag ? 1 : 0) < (otherFlag ? 1 : 0))
                        {
                            dumpResult = -1;
                        }
                        else
                        {
                            dumpResult = (flag ? 1 : 0) > (otherFlag ? 1 : 0) ? 1 : 0;
                        }
                        if (dumpResult < 0)
                        {
                            return dumpResult;
                        }
                        if (dumpResult > 0)
                        {
                            return dumpResult;
                        }
                        flag = debugFlag;
                        otherFlag = obj.debugFlag;
                        if ((flag ? 1 : 0) < (otherFlag ? 1 : 0))
                        {
                            return -1;
                        }
                        return (flag ? 1 : 0) > (otherFlag ? 1 : 0) ? 1 : 0;
                    }
                    // A non-null instance is greater than null.
                    return 1;
                }
                if (null != obj)
                {
                    return -1;
                }
                return 0;
            }
    
            /// <summary>
            /// Direct cast: a non-Param argument throws InvalidCastException, while null passes
            /// through and compares as smaller.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::Alea.Instrumentation.Common.Param) obj);
            }
    
            /// <summary>
            /// Same field order and results as CompareTo(Param); MethodParam calls this overload to
            /// order its Param field.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::Alea.Instrumentation.Common.Param other = (global::Alea.Instrumentation.Common.Param) obj;
                if (null != this)
                {
                    if (null != (global::Alea.Instrumentation.Common.Param) obj)
                    {
                        int depthResult;
                        int depth = depthLimit;
                        int otherDepth = other.depthLimit;
                        if (depth < otherDepth)
                        {
                            depthResult = -1;
                        }
                        else
                        {
                            depthResult = depth > otherDepth ? 1 : 0;
                        }
                        if (depthResult < 0)
                        {
                            return depthResult;
                        }
                        if (depthResult > 0)
                        {
                            return depthResult;
                        }
                        bool flag = dumpModuleFlag;
                        bool otherFlag = other.dumpModuleFlag;
                        int dumpResult;
                        if ((flag ? 1 : 0) < (otherFlag ? 1 : 0))
                        {
                            dumpResult = -1;
                        }
                        else
                        {
                            dumpResult = (flag ? 1 : 0) > (otherFlag ? 1 : 0) ? 1 : 0;
                        }
                        if (dumpResult < 0)
                        {
                            return dumpResult;
                        }
                        if (dumpResult > 0)
                        {
                            return dumpResult;
                        }
                        flag = debugFlag;
                        otherFlag = other.debugFlag;
                        if ((flag ? 1 : 0) < (otherFlag ? 1 : 0))
                        {
                            return -1;
                        }
                        return (flag ? 1 : 0) > (otherFlag ? 1 : 0) ? 1 : 0;
                    }
                    return 1;
                }
                if (null != (global::Alea.Instrumentation.Common.Param) obj)
                {
                    return -1;
                }
                return 0;
            }
    
            /// <summary>
            /// Folds the fields in reverse declaration order (debug, dump-module, depth) into an
            /// int, each step adding the constant -1640531527, the field value and shifted copies
            /// of the running value. Equal records give equal hashes, matching Equals. Example: the
            /// first step with debug false gives -1640531527 + (0 + 0 + 0) = -1640531527.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (null != this)
                {
                    int hashCode = 0;
                    hashCode = -1640531527 + ((debugFlag ? 1 : 0) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + ((dumpModuleFlag ? 1 : 0) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + (depthLimit + ((hashCode << 6) + (hashCode >> 2)));
                    return hashCode;
                }
                return 0;
            }
    
            public sealed override int GetHashCode()
            {
                // Passes F#'s generic equality comparer, so this override and the structural
                // overload return the same value.
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }
    
            /// <summary>
            /// Structural equality: true only for another Param with the same three fields; any
            /// other type or null gives false.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if (null != this)
                {
                    global::Alea.Instrumentation.Common.Param param = obj as global::Alea.Instrumentation.Common.Param;
                    if (null != param)
                    {
                        if (depthLimit == param.depthLimit)
                        {
                            if (dumpModuleFlag == param.dumpModuleFlag)
                            {
                                return debugFlag == param.debugFlag;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return null == obj;
            }
    
            /// <summary>
            /// Builds settings for an assembly. Starting from (0, false, false), it replaces them
            /// only when the assembly carries exactly one "Alea.GpuManagedParamAttribute", and each
            /// argument falls back to its own default, so an attribute written as (3) yields (3,
            /// false, false). A null assembly, a missing attribute and a duplicated one all yield
            /// the defaults.
            /// </summary>
            internal static global::Alea.Instrumentation.Common.Param Get(global::Mono.Cecil.AssemblyDefinition assembly)
            {
                global::Alea.Instrumentation.Common.Param param = new global::Alea.Instrumentation.Common.Param(0, false, false);
                if (null != assembly)
                {
                    global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute> attributeOpt = global::Alea.Instrumentation.Common.FindAssemblyAttribute("Alea.GpuManagedParamAttribute", assembly);
                    if (null != attributeOpt)
                    {
                        global::Mono.Cecil.CustomAttribute attribute = attributeOpt.Value;
                        // Argument positions are fixed: 0 is depth, 1 dump-module, 2 debug. An
                        // argument stored as a type other than the expected int or bool makes
                        // UnboxGeneric throw.
                        param = new global::Alea.Instrumentation.Common.Param(global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<int>(attribute, 0, global::Microsoft.FSharp.Core.FSharpOption<int>.Some(0)), global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<bool>(attribute, 1, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(false)), global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<bool>(attribute, 2, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(false)));
                        return param;
                    }
                    return param;
                }
                return param;
            }
    
            /// <summary>
            /// Typed equality over the three fields; a null argument gives false.
            /// </summary>
            public bool Equals(global::Alea.Instrumentation.Common.Param obj)
            {
                if (null != this)
                {
                    if (null != obj)
                    {
                        if (depthLimit == obj.depthLimit)
                        {
                            if (dumpModuleFlag == obj.dumpModuleFlag)
                            {
                                return debugFlag == obj.debugFlag;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return null == obj;
            }
    
            /// <summary>
            /// Non-Param objects and null give false; otherwise the typed Equals decides.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                global::Alea.Instrumentation.Common.Param param = obj as global::Alea.Instrumentation.Common.Param;
                if (null != param)
                {
                    return Equals(param);
                }
                return false;
            }
        }
    
        /// <summary>
        /// Immutable per-method settings: the assembly's Param, six flags and an optional pair of
        /// host-access flags. MethodParam.Get fills it from assembly, type and method attributes;
        /// equality, hashing and ordering cover all eight fields, with Param compared first.
        /// </summary>
        [global::System.Serializable]
        [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
        internal sealed class MethodParam : global::System.IEquatable<global::Alea.Instrumentation.Common.MethodParam>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.Instrumentation.Common.MethodParam>, global::System.IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Assembly-level settings; Get sets this from Param.Get, which never returns null, so
            /// records built there have a non-null Param.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Alea.Instrumentation.Common.Param paramInfo;
    
            /// <summary>
            /// Set when the method carries exactly one "Alea.GpuManagedAttribute".
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool gpuManaged;
    
            /// <summary>
            /// Set when the method's assembly carries exactly one
            /// "Alea.__GpuManagedInstrumentedAttribute", so all methods of one assembly share this
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool instrumented;
    
            /// <summary>
            /// From argument 0 of "Alea.GpuManagedDiagnosticAttribute", true when that argument is
            /// missing; false when the attribute itself is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool dumpOriginalFlag;
    
            /// <summary>
            /// From argument 1 of "Alea.GpuManagedDiagnosticAttribute", true when that argument is
            /// missing; false when the attribute is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool dumpInstrumentedFlag;
    
            /// <summary>
            /// From argument 2 of "Alea.GpuManagedDiagnosticAttribute", false when missing or when
            /// the attribute is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool debugEnabled;
    
            /// <summary>
            /// From argument 3 of "Alea.GpuManagedDiagnosticAttribute", false when missing or when
            /// the attribute is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal bool exclusive;
    
            /// <summary>
            /// Pair of flags from constructor arguments 0 and 1 of
            /// "Alea.GpuManagedHostAccessAttribute", each true when missing. None when no such
            /// attribute is found on the method, its type or its assembly; Some (true, true) for a
            /// null method.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<bool, bool>> hostAccessOpt;
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            internal global::Alea.Instrumentation.Common.Param Param
            {
                get
                {
                    return paramInfo;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            internal bool IsGpuManaged
            {
                get
                {
                    return gpuManaged;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            internal bool IsInstrumented
            {
                get
                {
                    return instrumented;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
            internal bool DumpOriginal
            {
                get
                {
                    return dumpOriginalFlag;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
            internal bool DumpInstrumented
            {
                get
                {
                    return dumpInstrumentedFlag;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
            internal bool Debug
            {
                get
                {
                    return debugEnabled;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
            internal bool Exclusive
            {
                get
                {
                    return exclusive;
                }
            }
    
            [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
            internal global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<bool, bool>> HostAccessOpt
            {
                get
                {
                    return hostAccessOpt;
                }
            }
    
            /// <summary>
            /// Takes all eight fields positionally; Get and mp change one field by rebuilding the
            /// record through this constructor and copying the rest.
            /// </summary>
            internal MethodParam(global::Alea.Instrumentation.Common.Param param, bool isGpuManaged, bool isInstrumented, bool dumpOriginal, bool dumpInstrumented, bool debug, bool exclusive, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<bool, bool>> hostAccessOpt)
            {
                this.paramInfo = param;
                this.gpuManaged = isGpuManaged;
                this.instrumented = isInstrumented;
                this.dumpOriginalFlag = dumpOriginal;
                this.dumpInstrumentedFlag = dumpInstrumented;
                this.debugEnabled = debug;
                this.exclusive = exclusive;
                this.hostAccessOpt = hostAccessOpt;
            }
    
            /// <summary>
            /// Orders by Param first using F#'s generic comparer, then by the remaining fields
            /// through mm; a null argument sorts before any instance.
            /// </summary>
            public int CompareTo(global::Alea.Instrumentation.Common.MethodParam obj)
            {
                if (null != this)
                {
                    if (null != obj)
                    {
                        int paramResult;
                        global::System.Collections.IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                        paramResult = paramInfo.CompareTo(obj.paramInfo, comparer);
                        if (paramResult < 0)
                        {
                            return paramResult;
                        }
                        if (paramResult > 0)
                        {
                            return paramResult;
                        }
                        // Param tied, so mm compares the six flags and then hostAccessOpt.
                        return global::Alea.Instrumentation.Common.mm(this, obj, null);
                    }
                    return 1;
                }
                if (null != obj)
                {
                    return -1;
                }
                return 0;
            }
    
            /// <summary>
            /// Direct cast: a non-MethodParam argument throws InvalidCastException, while null
            /// compares as smaller.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((global::Alea.Instrumentation.Common.MethodParam) obj);
            }
    
            /// <summary>
            /// Same order as CompareTo(MethodParam) but with the caller's comparer, which mo also
            /// uses for hostAccessOpt.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                global::Alea.Instrumentation.Common.MethodParam other = (global::Alea.Instrumentation.Common.MethodParam) obj;
                if (null != this)
                {
                    if (null != (global::Alea.Instrumentation.Common.MethodParam) obj)
                    {
                        int paramResult;
                        global::Alea.Instrumentation.Common.Param param = paramInfo;
                        global::Alea.Instrumentation.Common.Param param2 = other.paramInfo;
                        paramResult = param.CompareTo(param2, comp);
                        if (paramResult < 0)
                        {
                            return paramResult;
                        }
                        // mo hands back a positive paramResult unchanged and compares the
                        // remaining fields only when Param tied.
                        return global::Alea.Instrumentation.Common.mo(comp, this, other, paramResult, null);
                    }
                    return 1;
                }
                if (null != (global::Alea.Instrumentation.Common.MethodParam) obj)
                {
                    return -1;
                }
                return 0;
            }
    
            /// <summary>
            /// Folds the fields in reverse declaration order, starting with hostAccessOpt hashed
            /// through the supplied comparer and ending with the Param hash, using the same mixing
            /// step as Param.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
                if (null != this)
                {
                    int hashCode = 0;
                    hashCode = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<bool, bool>>>(comp, hostAccessOpt) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + ((exclusive ? 1 : 0) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + ((debugEnabled ? 1 : 0) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + ((dumpInstrumentedFlag ? 1 : 0) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + ((dumpOriginalFlag ? 1 : 0) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + ((instrumented ? 1 : 0) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + ((gpuManaged ? 1 : 0) + ((hashCode << 6) + (hashCode >> 2)));
                    hashCode = -1640531527 + (paramInfo.GetHashCode(comp) + ((hashCode << 6) + (hashCode >> 2)));
                    return hashCode;
                }
                return 0;
            }
    
            public sealed override int GetHashCode()
            {
                return GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }
    
            /// <summary>
            /// Compares Param through its structural Equals and the other fields one by one;
            /// hostAccessOpt uses F# generic equality, so None matches only None and two Some pairs
            /// match when both flags agree.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if (null != this)
                {
                    global::Alea.Instrumentation.Common.MethodParam methodParam = obj as global::Alea.Instrumentation.Common.MethodParam;
                    if (null != methodParam)
                    {
                        if (paramInfo.Equals(methodParam.paramInfo, comp))
                        {
                            if (gpuManaged == methodParam.gpuManaged)
                            {
                                if (instrumented == methodParam.instrumented)
                                {
                                    if (dumpOriginalFlag == methodParam.dumpOriginalFlag)
                                    {
                                        if (dumpInstrumentedFlag == methodParam.dumpInstrumentedFlag)
                                        {
                                            if (debugEnabled == methodParam.debugEnabled)
                                            {
                                                if (exclusive == methodParam.exclusive)
                                                {
                                                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<bool, bool>>>(comp, hostAccessOpt, methodParam.hostAccessOpt);
                                                }
                                                return false;
                                            }
                                            return false;
                                        }
                                        return false;
                                    }
                                    return false;
                                }
                                return false;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return null == obj;
            }
    
            /// <summary>
            /// True when either dump flag is set. Example: dumpOriginalFlag false and
            /// dumpInstrumentedFlag true give true; both false give false.
            /// </summary>
            internal bool DoDump
            {
                get
                {
                    if (!dumpOriginalFlag)
                    {
                        return dumpInstrumentedFlag;
                    }
                    return true;
                }
            }
    
            /// <summary>
            /// Builds the settings for one method. The record starts from the assembly's Param with
            /// every flag false and no host access, and each attribute found replaces it with a
            /// copy that changes only its own fields. Host access comes from the nearest level
            /// carrying the attribute: the method, then its declaring type, then its assembly.
            /// Every lookup goes through a Find*Attribute helper, so duplicated attributes count as
            /// absent.
            /// </summary>
            internal static global::Alea.Instrumentation.Common.MethodParam Get(global::Mono.Cecil.MethodDefinition methodDefinition)
            {
                if (null == methodDefinition)
                {
                    // With no method there are no attributes to read: defaults from
                    // Param.Get(null), all flags false, and host access set to Some (true, true)
                    // rather than None.
                    global::Alea.Instrumentation.Common.MethodParam result = new global::Alea.Instrumentation.Common.MethodParam(global::Alea.Instrumentation.Common.Param.Get(null), false, false, false, false, false, false, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<bool, bool>>.Some(new global::System.Tuple<bool, bool>(true, true)));
                    return result;
                }
                // FSharpRef is a mutable cell holding the current immutable record; each step
                // below reads contents, builds a changed copy and stores it back.
                global::Microsoft.FSharp.Core.FSharpRef<global::Alea.Instrumentation.Common.MethodParam> methodParamRef = new global::Microsoft.FSharp.Core.FSharpRef<global::Alea.Instrumentation.Common.MethodParam>(new global::Alea.Instrumentation.Common.MethodParam(global::Alea.Instrumentation.Common.Param.Get(methodDefinition.Module.Assembly), false, false, false, false, false, false, null));
                global::Mono.Cecil.AssemblyDefinition assemblyDefinition = methodDefinition.Module.Assembly;
                // The instrumented marker is an assembly attribute, so it is looked up on the
                // assembly of the method's module, not on the method.
                global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute> attributeOpt = global::Alea.Instrumentation.Common.FindAssemblyAttribute("Alea.__GpuManagedInstrumentedAttribute", assemblyDefinition);
                global::Mono.Cecil.CustomAttribute attribute;
                global::Alea.Instrumentation.Common.MethodParam contents;
                if (null != attributeOpt)
                {
                    attribute = attributeOpt.Value;
                    global::Microsoft.FSharp.Core.FSharpRef<global::Alea.Instrumentation.Common.MethodParam> fSharpRef = methodParamRef;
                    contents = methodParamRef.contents;
                    // Only instrumented changes; the other seven fields are copied from the
                    // current record.
                    fSharpRef.contents = new global::Alea.Instrumentation.Common.MethodParam(contents.paramInfo, contents.gpuManaged, true, contents.dumpOriginalFlag, contents.dumpInstrumentedFlag, contents.debugEnabled, contents.exclusive, contents.hostAccessOpt);
                }
                attributeOpt = global::Alea.Instrumentation.Common.FindMethodAttribute("Alea.GpuManagedAttribute", methodDefinition);
                if (null != attributeOpt)
                {
                    attribute = attributeOpt.Value;
                    global::Microsoft.FSharp.Core.FSharpRef<global::Alea.Instrumentation.Common.MethodParam> fSharpRef2 = methodParamRef;
                    contents = methodParamRef.contents;
                    // Only gpuManaged changes; the attribute's arguments are not read.
                    fSharpRef2.contents = new global::Alea.Instrumentation.Common.MethodParam(contents.paramInfo, true, contents.instrumented, contents.dumpOriginalFlag, contents.dumpInstrumentedFlag, contents.debugEnabled, contents.exclusive, contents.hostAccessOpt);
                }
                attributeOpt = global::Alea.Instrumentation.Common.FindMethodAttribute("Alea.GpuManagedDiagnosticAttribute", methodDefinition);
                if (null != attributeOpt)
                {
                    attribute = attributeOpt.Value;
                    global::Microsoft.FSharp.Core.FSharpRef<global::Alea.Instrumentation.Common.MethodParam> fSharpRef3 = methodParamRef;
                    contents = methodParamRef.contents;
                    // Four arguments replace both dump flags, debug and exclusive at once.
                    // Example: the attribute with no arguments gives dumpOriginalFlag true,
                    // dumpInstrumentedFlag true, debug false and exclusive false; written as
                    // (false) it gives false, true, false, false.
                    fSharpRef3.contents = new global::Alea.Instrumentation.Common.MethodParam(contents.paramInfo, contents.gpuManaged, contents.instrumented, global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<bool>(attribute, 0, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(true)), global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<bool>(attribute, 1, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(true)), global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<bool>(attribute, 2, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(false)), global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<bool>(attribute, 3, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(false)), contents.hostAccessOpt);
                }
                // The method-level host-access attribute takes precedence; the type and the
                // assembly are consulted only when it is absent.
                attributeOpt = global::Alea.Instrumentation.Common.FindMethodAttribute("Alea.GpuManagedHostAccessAttribute", methodDefinition);
                if (null != attributeOpt)
                {
                    attribute = attributeOpt.Value;
                    global::Alea.Instrumentation.Common.mp(methodParamRef, attribute);
                }
                else
                {
                    // A null declaring type gives None here, because getTypeCustomAttributes
                    // returns an empty array for it, and the search moves on to the assembly.
                    global::Mono.Cecil.TypeDefinition declaringType = methodDefinition.DeclaringType;
                    global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute> typeAttributeOpt = global::Alea.Instrumentation.Common.FindTypeAttribute("Alea.GpuManagedHostAccessAttribute", declaringType);
                    if (null != typeAttributeOpt)
                    {
                        attribute = typeAttributeOpt.Value;
                        global::Alea.Instrumentation.Common.mp(methodParamRef, attribute);
                    }
                    else
                    {
                        assemblyDefinition = methodDefinition.Module.Assembly;
                        // Last level; when the assembly has no such attribute either,
                        // hostAccessOpt stays None.
                        global::Microsoft.FSharp.Core.FSharpOption<global::Mono.Cecil.CustomAttribute> assemblyAttributeOpt = global::Alea.Instrumentation.Common.FindAssemblyAttribute("Alea.GpuManagedHostAccessAttribute", assemblyDefinition);
                        if (null != assemblyAttributeOpt)
                        {
                            attribute = assemblyAttributeOpt.Value;
                            global::Alea.Instrumentation.Common.mp(methodParamRef, attribute);
                        }
                    }
                }
                // Returns the record left after all steps; the intermediate copies are dropped.
                return methodParamRef.contents;
            }
    
            /// <summary>
            /// Same field checks as the structural Equals, with Param compared through its typed
            /// Equals and hostAccessOpt through F#'s ER equality; a null argument gives false.
            /// </summary>
            public bool Equals(global::Alea.Instrumentation.Common.MethodParam obj)
            {
                if (null != this)
                {
                    if (null != obj)
                    {
                        if (paramInfo.Equals(obj.paramInfo))
                        {
                            if (gpuManaged == obj.gpuManaged)
                            {
                                if (instrumented == obj.instrumented)
                                {
                                    if (dumpOriginalFlag == obj.dumpOriginalFlag)
                                    {
                                        if (dumpInstrumentedFlag == obj.dumpInstrumentedFlag)
                                        {
                                            if (debugEnabled == obj.debugEnabled)
                                            {
                                                if (exclusive == obj.exclusive)
                                                {
                                                    return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<bool, bool>>>(hostAccessOpt, obj.hostAccessOpt);
                                                }
                                                return false;
                                            }
                                            return false;
                                        }
                                        return false;
                                    }
                                    return false;
                                }
                                return false;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return null == obj;
            }
    
            public sealed override bool Equals(object obj)
            {
                // Non-MethodParam objects and null give false; otherwise the typed Equals decides.
                global::Alea.Instrumentation.Common.MethodParam methodParam = obj as global::Alea.Instrumentation.Common.MethodParam;
                if (null != methodParam)
                {
                    return Equals(methodParam);
                }
                return false;
            }
        }
    
        /// <summary>
        /// Logger function that discards its message and returns unit, represented as null.
        /// </summary>
        [global::System.Serializable]
        internal class NoOpLogger : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
        {
            internal NoOpLogger()
            {
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                return null;
            }
        }
    
        /// <summary>
        /// Debug logger function that discards its message and returns unit, represented as null.
        /// </summary>
        [global::System.Serializable]
        internal class NoOpDebugLogger : global::Microsoft.FSharp.Core.FSharpFunc<string, global::Microsoft.FSharp.Core.Unit>
        {
            internal NoOpDebugLogger()
            {
            }
            public override global::Microsoft.FSharp.Core.Unit Invoke(string message)
            {
                return null;
            }
        }

        /// <summary>
        /// Read and write flags of two accesses joined: a flag is set when either access sets it.
        /// </summary>
        internal static global::System.Tuple<bool, bool> accessOr(bool read1, bool write1, bool read2, bool write2)
        {
            // Example: (true, false) joined with (false, true) gives (true, true); two (false,
            // false) accesses stay (false, false).
            return new global::System.Tuple<bool, bool>(read1 || read2, write1 || write2);
        }

        /// <summary>
        /// Host access from a GpuManagedHostAccess attribute: read and write flags, each true when
        /// absent.
        /// </summary>
        internal static void mp(global::Microsoft.FSharp.Core.FSharpRef<global::Alea.Instrumentation.Common.MethodParam> methodParamRef, global::Mono.Cecil.CustomAttribute attribute)
        {
            // Only hostAccessOpt is replaced; the other fields are copied from the current
            // contents, so values set by earlier steps of MethodParam.Get are kept.
            global::Alea.Instrumentation.Common.MethodParam contents = methodParamRef.contents;
            // Argument 0 becomes the first flag and argument 1 the second, each defaulting to
            // true. Example: an attribute written as (false) gives (false, true); with no
            // arguments it gives (true, true).
            global::System.Tuple<bool, bool> access = new global::System.Tuple<bool, bool>(global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<bool>(attribute, 0, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(true)), global::Alea.Instrumentation.Common.getCustomAttributeConstructorArgument<bool>(attribute, 1, global::Microsoft.FSharp.Core.FSharpOption<bool>.Some(true)));
            // The pair is stored as Some even when both flags are true, so a found attribute stays
            // distinguishable from None.
            methodParamRef.contents = new global::Alea.Instrumentation.Common.MethodParam(contents.paramInfo, contents.gpuManaged, contents.instrumented, contents.dumpOriginalFlag, contents.dumpInstrumentedFlag, contents.debugEnabled, contents.exclusive, global::Microsoft.FSharp.Core.FSharpOption<global::System.Tuple<bool, bool>>.Some(access));
        }

        /// <summary>
        /// Compares the MethodParam fields after Param, in declaration order, with the generic
        /// comparer.
        /// </summary>
        internal static int mm(global::Alea.Instrumentation.Common.MethodParam @this, global::Alea.Instrumentation.Common.MethodParam obj, global::Microsoft.FSharp.Core.Unit unitVar)
        {
            // Passes 0 as paramResult, so mo goes straight to the flags; CompareTo has already
            // returned when Param differed.
            return global::Alea.Instrumentation.Common.mo(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, @this, obj, 0, null);
        }

        /// <summary>
        /// Returns paramResult when Param already ordered the two; otherwise compares the fields
        /// after Param, in declaration order, false before true and None first.
        /// </summary>
        internal static int mo(global::System.Collections.IComparer comp, global::Alea.Instrumentation.Common.MethodParam @this, global::Alea.Instrumentation.Common.MethodParam obj, int paramResult, global::Microsoft.FSharp.Core.Unit unitVar)
        {
            // A nonzero Param result decides the order by itself; later fields only break ties.
            if (paramResult != 0)
            {
                return paramResult;
            }
            // The arrays list the six flags in declaration order, so the loop compares them
            // lexicographically.
            bool[] flags = { @this.gpuManaged, @this.instrumented, @this.dumpOriginalFlag, @this.dumpInstrumentedFlag, @this.debugEnabled, @this.exclusive };
            bool[] otherFlags = { obj.gpuManaged, obj.instrumented, obj.dumpOriginalFlag, obj.dumpInstrumentedFlag, obj.debugEnabled, obj.exclusive };
            for (int index = 0; index < flags.Length; index++)
            {
                // bool.CompareTo orders false before true. Example: when the first record has
                // gpuManaged true and the second false, index 0 returns a positive result and no
                // later flag is examined.
                int flagResult = flags[index].CompareTo(otherFlags[index]);
                if (flagResult != 0)
                {
                    return flagResult;
                }
            }
            // With all flags tied, host access decides through F# generic comparison using the
            // supplied comparer, where two Some pairs compare flag by flag.
            return global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, @this.hostAccessOpt, obj.hostAccessOpt);
        }
    }
}
