/*
 * Turns a string and an F# printf format into curried F# functions, so that callers can supply the
 * format's arguments one at a time. Each factory closure takes the string and format as a tuple,
 * passes them to MessageCatalog.ApplyFormat, and wraps the curried function it gets back in the
 * first closure of a chain. Each closure in a chain keeps the partly applied function in Inner,
 * passes its one argument to it, and wraps the function that comes back in the next closure type.
 * The last closure in a chain returns the finished string, and creating any of these closures runs
 * RuntimeInitializer.EnsureInitialized.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

namespace FormatClosures
{
    static partial class ClosureFactories
    {
        internal partial class IntStringIntCurry : FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>
        {
            /// <summary>
            /// Third step of the string, int, string, int chain built by FormatIntStringCurry: it
            /// takes the int after the first string and leaves a string and then an int still to be
            /// supplied.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string,FSharpFunc<int,string>> Invoke(int a)
            {
                FSharpFunc<string,FSharpFunc<int,string>> b = (this.Inner).Invoke(a);
                // The remaining string-then-int function goes into a CurriedStringIntWrapper,
                // which becomes the next link, so the caller applies the last two arguments
                // through that object.
                return new ClosureFactories.CurriedStringIntWrapper(b);
            }
        }
        
        /// <summary>
        /// Second link of the string, int, string, int chain, created only by
        /// FormatIntStringCurry.Invoke around the function that ApplyFormat returned.
        /// </summary>
        [Serializable]
        internal class StringIntStringIntCurry : FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>>
        {
            /// <summary>
            /// The function returned by ApplyFormat; it is hidden from debugger variable windows,
            /// so step into Invoke to see what it holds.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringIntStringIntCurry(FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>> clo1)
            : base()
            {
                // Runs before Inner is stored, so the initializer has run by the time any argument
                // reaches Inner.
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo1;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>> Invoke(string a)
            {
                // Applies the first format argument; Inner gives back a function that still needs
                // int, string and int, which IntStringIntCurry then wraps.
                FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>> b = (this.Inner).Invoke(a);
                return new ClosureFactories.IntStringIntCurry(b);
            }
        }
        
        /// <summary>
        /// Entry point of the string, int, string, int chain. It has no fields, so one instance can
        /// serve any number of calls.
        /// </summary>
        [Serializable]
        internal class FormatIntStringCurry : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>>,Unit,string,string,Tuple<string,int,string,int>>>,FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatIntStringCurry()
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            
            /// <summary>
            /// The tuple's second item must be a format whose argument tuple is (string, int,
            /// string, int), matching the four closures that follow. For example, with a format
            /// such as "%s %d %s %d", applying "a", 1, "b", 2 one at a time builds
            /// StringIntStringIntCurry, then IntStringIntCurry, then CurriedStringIntWrapper in
            /// turn.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>>,Unit,string,string,Tuple<string,int,string,int>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>>,Unit,string,string,Tuple<string,int,string,int>> b = tupledArg.Item2;
                // This is an implicit upcast: the five-parameter PrintfFormat derives from the
                // four-parameter one, which is the form ApplyFormat takes.
                PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>>,Unit,string,string> c = b;
                // ApplyFormat receives the tuple's first string together with the format and
                // returns the curried function for that format. Its type argument must match the
                // format's first type parameter.
                FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<string,FSharpFunc<int,string>>>>>(a, c);
                return new ClosureFactories.StringIntStringIntCurry(d);
            }
        }
        
        /// <summary>
        /// Last link of the string, string, int chain built by FormatStringStringIntCurry. It takes
        /// the final int and returns the string.
        /// </summary>
        [Serializable]
        internal class IntToStringFunc2 : FSharpFunc<int,string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int,string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntToStringFunc2(FSharpFunc<int,string> clo3)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo3;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(int a)
            {
                // No wrapper follows, so the string that Inner returns goes straight back to the
                // caller.
                return (this.Inner).Invoke(a);
            }
        }
        
        /// <summary>
        /// Third link of the string, string, int chain: it takes the second string.
        /// </summary>
        [Serializable]
        internal class StringToIntStringFunc : FSharpFunc<string,FSharpFunc<int,string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<int,string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringToIntStringFunc(FSharpFunc<string,FSharpFunc<int,string>> clo2)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo2;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int,string> Invoke(string a)
            {
                // Inner now needs only the int; wrapping it in IntToStringFunc2 creates one more
                // object per call, even when the same prefix of arguments is applied again.
                FSharpFunc<int,string> b = (this.Inner).Invoke(a);
                return new ClosureFactories.IntToStringFunc2(b);
            }
        }
        
        /// <summary>
        /// Second link of the string, string, int chain, holding the function that ApplyFormat
        /// returned.
        /// </summary>
        [Serializable]
        internal class StringStringIntFunc : FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringStringIntFunc(FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>> clo1)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo1;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string,FSharpFunc<int,string>> Invoke(string a)
            {
                // Applies the first format string; each call returns a new StringToIntStringFunc,
                // and Inner's result is not cached.
                FSharpFunc<string,FSharpFunc<int,string>> b = (this.Inner).Invoke(a);
                return new ClosureFactories.StringToIntStringFunc(b);
            }
        }
        
        /// <summary>
        /// Factory for formats taking (string, string, int). Its chain is StringStringIntFunc, then
        /// StringToIntStringFunc, then IntToStringFunc2.
        /// </summary>
        [Serializable]
        internal class FormatStringStringIntCurry : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,string,int>>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatStringStringIntCurry()
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,string,int>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,string,int>> b = tupledArg.Item2;
                // This upcast to the four-parameter format type works the same way as in
                // FormatIntStringCurry.
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>,Unit,string,string> c = b;
                // For example, the input ("x", a format like "%s-%s:%d") followed by the arguments
                // "p", "q", 7 passes through three wrappers before d is fully applied to "p", "q"
                // and 7.
                FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>>(a, c);
                return new ClosureFactories.StringStringIntFunc(d);
            }
        }
        
        /// <summary>
        /// Final link of the string, int, int chain started by FormatIntIntCurry. It receives the
        /// last int.
        /// </summary>
        [Serializable]
        internal class IntToStringWrapper : FSharpFunc<int,string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int,string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntToStringWrapper(FSharpFunc<int,string> clo3)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo3;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(int a)
            {
                // Returns Inner's string unchanged; this closure adds no formatting of its own.
                return (this.Inner).Invoke(a);
            }
        }
        
        /// <summary>
        /// Third link of the string, int, int chain: it takes the first int and hands back an
        /// IntToStringWrapper for the second.
        /// </summary>
        [Serializable]
        internal class IntIntStringFunc : FSharpFunc<int,FSharpFunc<int,string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int,FSharpFunc<int,string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntIntStringFunc(FSharpFunc<int,FSharpFunc<int,string>> clo2)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo2;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int,string> Invoke(int a)
            {
                // Inner's partial result is wrapped so that the final int also goes through one of
                // these closures.
                FSharpFunc<int,string> b = (this.Inner).Invoke(a);
                return new ClosureFactories.IntToStringWrapper(b);
            }
        }
        
        /// <summary>
        /// Second link of the string, int, int chain, created by FormatIntIntCurry around
        /// ApplyFormat's result.
        /// </summary>
        [Serializable]
        internal class StringIntIntStringFunc : FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringIntIntStringFunc(FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>> clo1)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo1;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int,FSharpFunc<int,string>> Invoke(string a)
            {
                // After the string is applied, the two ints that remain are handled by
                // IntIntStringFunc and then IntToStringWrapper.
                FSharpFunc<int,FSharpFunc<int,string>> b = (this.Inner).Invoke(a);
                return new ClosureFactories.IntIntStringFunc(b);
            }
        }
        
        /// <summary>
        /// Factory for formats whose argument tuple is (string, int, int). It stores no state, so
        /// each call to Invoke starts a new chain.
        /// </summary>
        [Serializable]
        internal class FormatIntIntCurry : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,int,int>>>,FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatIntIntCurry()
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,int,int>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,int,int>> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>>,Unit,string,string> c = b;
                // The type argument fixes the shape as string, int, int; the format in the tuple
                // must have that same shape for this call to be typed.
                FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<int,FSharpFunc<int,string>>>>(a, c);
                return new ClosureFactories.StringIntIntStringFunc(d);
            }
        }
        
        /// <summary>
        /// Last link of the chain started by FormatStringStringIntAdapter. It takes the final int.
        /// </summary>
        [Serializable]
        internal class IntToStringAdapter : FSharpFunc<int,string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int,string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntToStringAdapter(FSharpFunc<int,string> clo3)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo3;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(int a)
            {
                // Passes the int through and returns Inner's string without changing it.
                return (this.Inner).Invoke(a);
            }
        }
        
        /// <summary>
        /// Takes the second string in the Adapter chain and wraps Inner's result in an
        /// IntToStringAdapter.
        /// </summary>
        [Serializable]
        internal class StringIntStringAdapter : FSharpFunc<string,FSharpFunc<int,string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<int,string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringIntStringAdapter(FSharpFunc<string,FSharpFunc<int,string>> clo2)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo2;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int,string> Invoke(string a)
            {
                // The function that comes back needs only the int.
                FSharpFunc<int,string> b = (this.Inner).Invoke(a);
                return new ClosureFactories.IntToStringAdapter(b);
            }
        }
        
        /// <summary>
        /// Second link of the Adapter chain. It has the same type as StringStringIntFunc but is its
        /// own class with its own links.
        /// </summary>
        [Serializable]
        internal class StringStringIntAdapter : FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringStringIntAdapter(FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>> clo1)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo1;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string,FSharpFunc<int,string>> Invoke(string a)
            {
                // Each string applied creates a new StringIntStringAdapter around Inner's result.
                FSharpFunc<string,FSharpFunc<int,string>> b = (this.Inner).Invoke(a);
                return new ClosureFactories.StringIntStringAdapter(b);
            }
        }
        
        /// <summary>
        /// Has the same signature and steps as FormatStringStringIntCurry, but builds the Adapter
        /// closures. The two factories return equivalent curried functions made from different
        /// closure classes.
        /// </summary>
        [Serializable]
        internal class FormatStringStringIntAdapter : FSharpFunc<Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,string,int>>>,FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal FormatStringStringIntAdapter()
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>> Invoke(Tuple<string,PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,string,int>>> tupledArg)
            {
                string a = tupledArg.Item1;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>,Unit,string,string,Tuple<string,string,int>> b = tupledArg.Item2;
                PrintfFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>,Unit,string,string> c = b;
                // ApplyFormat is called exactly as in FormatStringStringIntCurry; only the
                // wrapping class chosen next is different.
                FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>> d = Messages.MessageCatalog.ApplyFormat<FSharpFunc<string,FSharpFunc<string,FSharpFunc<int,string>>>>(a, c);
                return new ClosureFactories.StringStringIntAdapter(d);
            }
        }
        
        /// <summary>
        /// Final link after IntIntStringForwarder: it applies the last int and returns the string.
        /// </summary>
        [Serializable]
        internal class IntToStringForwarder : FSharpFunc<int,string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int,string> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntToStringForwarder(FSharpFunc<int,string> clo4)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo4;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string Invoke(int a)
            {
                // Passes the int straight to Inner and returns Inner's string unchanged.
                return (this.Inner).Invoke(a);
            }
        }
        
        /// <summary>
        /// Two-int closure that passes the first int to Inner and wraps the rest in an
        /// IntToStringForwarder. None of the factories in this file create it.
        /// </summary>
        [Serializable]
        internal class IntIntStringForwarder : FSharpFunc<int,FSharpFunc<int,string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)] public FSharpFunc<int,FSharpFunc<int,string>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IntIntStringForwarder(FSharpFunc<int,FSharpFunc<int,string>> clo3)
            : base()
            {
                RuntimeSupport.RuntimeInitializer.EnsureInitialized();
                (this.Inner) = clo3;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<int,string> Invoke(int a)
            {
                // Inner's result still needs one int, which the IntToStringForwarder passes on
                // when the caller supplies it.
                FSharpFunc<int,string> b = (this.Inner).Invoke(a);
                return new ClosureFactories.IntToStringForwarder(b);
            }
        }
    }
}
