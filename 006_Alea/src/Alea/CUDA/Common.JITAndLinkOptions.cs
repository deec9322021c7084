/*
 * Defines immutable option records for JIT loading and for linking, each with F#-style structural
 * equality, and for JITOptions also ordering and hashing. JITOptions pairs an optional register
 * limit with an optional cache mode. CompileOptions gets field-by-field equality, a module-name
 * test and a Release preset. LinkOptions.Create derives link settings from a CompileOptions,
 * copying its debug, optimisation, arithmetic flags and arch, and it throws when a lower arch is
 * requested. OptionStrings turns those settings into option strings, and ToString joins them with
 * spaces. The small closure classes carry formatted error messages to a continuation that throws
 * an Exception.
 */
namespace Alea.CUDA
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Microsoft.FSharp.Collections;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Reflection;

    public static partial class Common
    {
        [Serializable, CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class JITOptions : IStructuralEquatable, IEquatable<JITOptions>, IComparable<JITOptions>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Backing store for MaxRegisters, hidden from the debugger so only the property shows.
            /// CompareTo, Equals and the hash read this field directly rather than through the
            /// property.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<int> MaxRegisters2;
            /// <summary>
            /// Backing store for CacheMode. It is second in comparison order and is consulted only
            /// when the MaxRegisters values tie.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FSharpOption<JITCacheMode> CacheMode2;
            /// <summary>
            /// The mapping index 0 marks this as the record's first field, which matches its first
            /// place in CompareTo and Equals.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public FSharpOption<int> MaxRegisters
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return MaxRegisters2;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public FSharpOption<JITCacheMode> CacheMode
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return CacheMode2;
                }
            }
            
            /// <summary>
            /// Stores both options as given, with no validation. Either may be F# None, which is
            /// represented as null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public JITOptions(FSharpOption<int> maxRegisters, FSharpOption<JITCacheMode> cacheMode)
            {
                MaxRegisters2 = maxRegisters;
                CacheMode2 = cacheMode;
            }


            /// <summary>
            /// Lexicographic order: MaxRegisters decides first, and CacheMode decides only on a
            /// tie. Options use F# generic comparison, where None sorts before any Some. Example:
            /// Some 32 against Some 64 is negative whatever the cache modes are, while two Some 32
            /// values fall through to the cache-mode comparison.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(JITOptions obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // a is the result of the register comparison, and any nonzero value
                        // decides the whole result.
                        int a = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<int>>(LanguagePrimitives.GenericComparer, MaxRegisters2, obj.MaxRegisters2);
                        if (a < 0)
                        {
                            return a;
                        }
                        else if (a > 0)
                        {
                            return a;
                        }
                        else
                        {
                            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<JITCacheMode>>(LanguagePrimitives.GenericComparer, CacheMode2, obj.CacheMode2);
                        }
                    }
                    else
                    {
                        // A null argument sorts below any instance.
                        return 1;
                    }
                }
                else if (obj != null)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            

            /// <summary>
            /// Casts, then uses the typed overload. A null object reaches it as null and yields 1,
            /// and an object of another type fails at the cast with InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int CompareTo(object obj)
            {
                return CompareTo((JITOptions)obj);
            }

            /// <summary>
            /// Delegates to the typed overload after the same cast as CompareTo(object).
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                return CompareTo((JITOptions)obj);
            }

            /// <summary>
            /// Equal only when both options match under F# equality, checked in field order and
            /// stopping at the first mismatch. A null argument gives false.
            /// </summary>
            public bool Equals(JITOptions obj)
            {
                return obj != null
                    && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<int>>(MaxRegisters2, obj.MaxRegisters2)
                    && LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<JITCacheMode>>(CacheMode2, obj.CacheMode2);
            }

            /// <summary>
            /// The `as` cast turns a null or a non-JITOptions argument into null, so the typed
            /// overload returns false for it.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                return Equals(obj as JITOptions);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as JITOptions);
            }

            /// <summary>
            /// The hash is C + (h(CacheMode) + 64 * h(MaxRegisters)), where C is the fixed constant
            /// shown. Example: with both options None, F# hashes each null as 0, so the result is C
            /// itself. MaxRegisters is scaled by 64 so that swapping the two hashes changes the
            /// result.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                return -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<JITCacheMode>>(comp, CacheMode2)
                    + LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(comp, MaxRegisters2) * 64);
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, so hashes of values that Equals treats as equal
            /// also agree.
            /// </summary>
            public override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
        }

        public sealed partial class CompileOptions : IEquatable<CompileOptions>, IStructuralEquatable
        {
            /// <summary>
            /// Structural equality under comp. obj must be a CompileOptions. The code then compares
            /// moduleName, addressSize, deviceArch, varDebug, fixInlineFunctionIssue, debug,
            /// linkageOpt, flushToZero, linkagePrecSqrt, linkagePrecDiv, fma2, jitMaxRegisters and
            /// cacheMode in that order, and returns false at the first difference. comp is passed
            /// to addressSize, linkageOpt and the generic comparisons of deviceArch and both JIT
            /// options.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                CompileOptions b = default(CompileOptions);
                if (this != null)
                {
                    b = obj as CompileOptions;
                    if (b != null)
                    {
                        // string.Equals compares ordinally and treats two null names as equal.
                        if (string.Equals(moduleName, b.moduleName))
                        {
                            Common.AddressSize a = addressSize;
                            Common.AddressSize c = b.addressSize;
                            if (a.Equals(c, comp))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<DeviceArch>(comp, deviceArch, b.deviceArch))
                                {
                                    if (varDebug == b.varDebug)
                                    {
                                        if (fixInlineFunctionIssue == b.fixInlineFunctionIssue)
                                        {
                                            if (debug == b.debug)
                                            {
                                                Common.LinkageOpt a1 = linkageOpt;
                                                Common.LinkageOpt b1 = b.linkageOpt;
                                                if (a1.Equals(b1, comp))
                                                {
                                                    if (flushToZero == b.flushToZero)
                                                    {
                                                        if (linkagePrecSqrt == b.linkagePrecSqrt)
                                                        {
                                                            if (linkagePrecDiv == b.linkagePrecDiv)
                                                            {
                                                                if (fma2 == b.fma2)
                                                                {
                                                                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<int>>(comp, jitMaxRegisters, b.jitMaxRegisters))
                                                                    {
                                                                        // cacheMode is the last field, so its comparison is
                                                                        // the method's result.
                                                                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<Common.JITCacheMode>>(comp, cacheMode, b.cacheMode);
                                                                    }
                                                                    else
                                                                    {
                                                                        return false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    return false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                return false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj == null;
                }
            }

            /// <summary>
            /// True whenever moduleName is not the empty string. A null name also counts as having
            /// one, since string.Equals(null, "") is false.
            /// </summary>
            public bool HasModuleName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return !string.Equals(moduleName, "");
                }
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Verify()
            {
            }

            /// <summary>
            /// Each read builds a new instance, so two reads are different objects that Equals
            /// still reports as equal field by field.
            /// </summary>
            public static CompileOptions Release
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The preset uses an empty module name, the current address size,
                    // DeviceArch(2, 0) and LinkageOpt.O3. The two trailing null arguments are F#
                    // None values.
                    return new CompileOptions("", Common.AddressSize.Current, new DeviceArch(2, 0), false, false, false, Common.LinkageOpt.O3, false, true, true, true, null, null);
                }
            }
           
            /// <summary>
            /// Typed equality in the same field order as the comparer overload, using F# ER
            /// equality and the default equality of addressSize and linkageOpt. A null obj gives
            /// false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(CompileOptions obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (string.Equals(moduleName, obj.moduleName))
                        {
                            if (addressSize.Equals(obj.addressSize))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DeviceArch>(deviceArch, obj.deviceArch))
                                {
                                    if (varDebug == obj.varDebug)
                                    {
                                        if (fixInlineFunctionIssue == obj.fixInlineFunctionIssue)
                                        {
                                            if (debug == obj.debug)
                                            {
                                                if (linkageOpt.Equals(obj.linkageOpt))
                                                {
                                                    if (flushToZero == obj.flushToZero)
                                                    {
                                                        if (linkagePrecSqrt == obj.linkagePrecSqrt)
                                                        {
                                                            if (linkagePrecDiv == obj.linkagePrecDiv)
                                                            {
                                                                if (fma2 == obj.fma2)
                                                                {
                                                                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<int>>(jitMaxRegisters, obj.jitMaxRegisters))
                                                                    {
                                                                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<Common.JITCacheMode>>(cacheMode, obj.cacheMode);
                                                                    }
                                                                    else
                                                                    {
                                                                        return false;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    return false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                return false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            return false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj == null;
                }
            }
            
            /// <summary>
            /// A null or non-CompileOptions argument gives false without calling the typed
            /// overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                CompileOptions b = obj as CompileOptions;
                if (b != null)
                {
                    return Equals(b);
                }
                else
                {
                    return false;
                }
            }
            
        }
        
        /// <summary>
        /// Continuation for PrintFormatToStringThen: it receives the finished message and throws an
        /// Exception carrying it, so Invoke never returns normally. LinkOptions.Create uses it.
        /// </summary>
        [Serializable]
        internal class ThrowOnString : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ThrowOnString()
            {
            }
            

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
            
        }
        
        /// <summary>
        /// Immutable record of link settings. Its fields are set only in the constructor and are
        /// read by OptionStrings, the hashes and both Equals overloads.
        /// </summary>
        [Serializable, CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class LinkOptions : IEquatable<LinkOptions>, IStructuralEquatable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool debug;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LinkageOpt linkageOpt;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal DeviceArch deviceArch;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool flushToZero;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool precSqrt;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool precDiv;
            /// <summary>
            /// Backing store for the fma property. Create fills it from CompileOptions.fma2.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal bool fma3;
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public bool Debug
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return debug;
                }
            }
            
            /// <summary>
            /// The public property names follow the constructor parameters (opt, arch, ftz,
            /// prec_sqrt, prec_div, fma), not the backing field names.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public LinkageOpt opt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return linkageOpt;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public DeviceArch arch
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return deviceArch;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public bool ftz
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return flushToZero;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public bool prec_sqrt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return precSqrt;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public bool prec_div
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return precDiv;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public bool fma
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return fma3;
                }
            }
            
            /// <summary>
            /// Parameter g becomes Debug. Every other parameter maps one to one onto its same-named
            /// property.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LinkOptions(bool g, LinkageOpt opt, DeviceArch arch, bool ftz, bool prec_sqrt, bool prec_div, bool fma)
            {
                debug = g;
                linkageOpt = opt;
                deviceArch = arch;
                flushToZero = ftz;
                precSqrt = prec_sqrt;
                precDiv = prec_div;
                fma3 = fma;
            }
            
            /// <summary>
            /// Folds the fields in reverse declaration order. x starts at 0, and each step computes
            /// x = C + (h + (x &lt;&lt; 6) + (x &gt;&gt; 2)), with C the same constant as in
            /// JITOptions and booleans hashed as 1 or 0. Example: fma true gives C + 1 after the
            /// first step, and precDiv false then gives C + (0 + ((C + 1) &lt;&lt; 6) + ((C + 1)
            /// &gt;&gt; 2)). Because the running value is shifted at every step, the same value in
            /// another field position changes the hash.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                int x;
                if (this != null)
                {
                    x = 0;
                    x = -1640531527 + ((fma3 ? 1 : 0) + ((x << 6) + (x >> 2)));
                    x = -1640531527 + ((precDiv ? 1 : 0) + ((x << 6) + (x >> 2)));
                    x = -1640531527 + ((precSqrt ? 1 : 0) + ((x << 6) + (x >> 2)));
                }
                else
                {
                    return 0;
                }
                // The fold continues after the null guard with flushToZero, then arch, linkage and
                // debug.
                x = -1640531527 + ((flushToZero ? 1 : 0) + ((x << 6) + (x >> 2)));
                // deviceArch and linkageOpt are hashed with comp, so the hash agrees with
                // Equals(object, comp) under the same comparer.
                x = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<DeviceArch>(comp, deviceArch) + ((x << 6) + (x >> 2)));
                x = -1640531527 + (linkageOpt.GetHashCode(comp) + ((x << 6) + (x >> 2)));
                x = -1640531527 + ((debug ? 1 : 0) + ((x << 6) + (x >> 2)));
                return x;
            }
            

            /// <summary>
            /// Uses the F# generic equality comparer, matching the default Equals.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
            

            /// <summary>
            /// Equality under comp. debug is checked first, then linkageOpt with comp, then
            /// deviceArch, flushToZero, precSqrt, precDiv and fma3. The first difference gives
            /// false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                LinkOptions a = default(LinkOptions);
                LinkageOpt b = default(LinkageOpt),
                c = default(LinkageOpt);
                if (this != null)
                {
                    a = obj as LinkOptions;
                    if (a != null)
                    {
                        if (debug == a.debug)
                        {
                            b = linkageOpt;
                            c = a.linkageOpt;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj == null;
                }
                // Reaching here means obj is a LinkOptions with the same debug flag, and b and c
                // hold the two linkage options.
                if (b.Equals(c, comp))
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<DeviceArch>(comp, deviceArch, a.deviceArch))
                    {
                        if (flushToZero == a.flushToZero)
                        {
                            if (precSqrt == a.precSqrt)
                            {
                                if (precDiv == a.precDiv)
                                {
                                    // fma3 is the final field, so its comparison is the overall
                                    // result.
                                    return fma3 == a.fma3;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            

            /// <summary>
            /// Builds link settings from compile options. arch is optional: when None it defaults
            /// to compileOptions.deviceArch. A requested arch may equal or exceed the compiled one
            /// by number, but it may not be lower. Example: compile arch number 300 with a request
            /// of 350 gives LinkOptions targeting 350, while a request of 200 throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static LinkOptions Create(CompileOptions compileOptions, [OptionalArgument] FSharpOption<DeviceArch> arch)
            {
                DeviceArch a = Operators.DefaultArg<DeviceArch>(arch, compileOptions.deviceArch);
                // Only the number fields are compared, so equal numbers pass.
                if (a.number < compileOptions.deviceArch.number)
                {
                    // Builds a curried formatter whose continuation is ThrowOnString. The format
                    // type expects two DeviceArch arguments, and once both are supplied the
                    // continuation throws with the resulting text.
                    FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>> b1 = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>>>(new Common.ThrowOnString(), new PrintfFormat<FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>>, Unit, string, Unit, Tuple<DeviceArch, DeviceArch>>("The requested arch cannot be lower than the one why the compile options were build."));
                    // Wraps the formatter in CurriedArchClosure and applies the requested arch,
                    // then the compiled arch. The call throws, so the constructor below is not
                    // reached on this path.
                    FSharpFunc<DeviceArch, DeviceArch>.InvokeFast<Unit>(new Common.CurriedArchClosure(b1), a, compileOptions.deviceArch);
                }
                else
                {
                }
                // Copies the debug, linkage, flush-to-zero, sqrt and division precision, and fma
                // settings. moduleName, addressSize, varDebug, fixInlineFunctionIssue and the JIT
                // options are not carried into LinkOptions.
                return new LinkOptions(compileOptions.debug, compileOptions.linkageOpt, a, compileOptions.flushToZero, compileOptions.linkagePrecSqrt, compileOptions.linkagePrecDiv, compileOptions.fma2);
            }
            
            /// <summary>
            /// Rebuilds the list from the fields on every read. An arch number outside the accepted
            /// set makes the getter throw, and ToString throws with it.
            /// </summary>
            public string[] OptionStrings
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    List<string> a = default(List<string>);
                    a = new List<string>();
                    // -g is added only when debug is set; otherwise no debug switch appears.
                    if (debug)
                    {
                        a.Add("-g");
                    }
                    else
                    {
                    }
                    List<string> b1 = a;
                    // The integer is the optimisation level. For example, x = 3 yields "-O3".
                    FSharpFunc<int, string> a1 = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("-O%d"));
                    int x;
                    // The optimisation level depends only on the LinkageOpt tag. Tag 1
                    // gives 3 and any other tag gives 0, independent of deviceArch.
                    if (linkageOpt.Tag == 1)
                    {
                        x = 3;
                    }
                    else
                    {
                        x = 0;
                    }
                    b1.Add(a1.Invoke(x));
                    // Arch mapping: 350 gives -arch=compute_35, 300 gives -arch=compute_30, and
                    // 200 adds no -arch switch. Numbers strictly between 200 and 300, or between
                    // 300 and 350, are accepted but also add no switch. Every other number throws.
                    int b = deviceArch.number;
                    if (b == 350)
                    {
                        a.Add("-arch=compute_35");
                    }
                    else if (b == 300)
                    {
                        a.Add("-arch=compute_30");
                    }
                    else if (b != 200)
                    {
                        bool flag;
                        // flag is true only for numbers 201 through 299.
                        if (b > 200)
                        {
                            flag = b < 300;
                        }
                        else
                        {
                            flag = false;
                        }
                        bool flag1;
                        // flag1 is true only for numbers 301 through 349.
                        if (b > 300)
                        {
                            flag1 = b < 350;
                        }
                        else
                        {
                            flag1 = false;
                        }
                        // Example: 210 sets flag and passes silently, while 100 or 360 sets
                        // neither flag and throws here.
                        if (!flag && !flag1)
                        {
                            // The formatter fills %s with deviceArch.ToString() and hands the
                            // message to ThrowOnMessage, which throws.
                            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new Common.ThrowOnMessage(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("arch is not valid: %s")).Invoke(deviceArch.ToString());
                        }
                    }
                    // The ftz switch appears only when flushToZero is true. The three switches
                    // below appear only when their flag is false, so true precision and fma
                    // settings add nothing.
                    if (flushToZero)
                    {
                        a.Add("--ftz=true");
                    }
                    else
                    {
                    }
                    // Emitted only when precise square root is off.
                    if (!precSqrt)
                    {
                        a.Add("--prec-sqrt=false");
                    }
                    else
                    {
                    }
                    // Emitted only when precise division is off.
                    if (!precDiv)
                    {
                        a.Add("--prec-div=false");
                    }
                    else
                    {
                    }
                    // Emitted only when fma is off.
                    if (!fma3)
                    {
                        a.Add("--fmad=false");
                    }
                    else
                    {
                    }
                    // Order of the result is fixed: -g, the optimisation switch, an optional -arch, then
                    // ftz, prec-sqrt, prec-div and fmad.
                    return a.ToArray();
                }
            }
            
            /// <summary>
            /// Joins the switches with single spaces. Example: debug off, tag-1 linkage, arch 300,
            /// ftz off, and precise sqrt, precise division and fma all on gives "-O3
            /// -arch=compute_30". An unsupported arch makes this throw through OptionStrings.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                string[] a = this.OptionStrings;
                IEnumerable<string> b = a;
                return string.Join(" ", SeqModule.ToArray<string>(b));
            }
            
            /// <summary>
            /// Typed equality in the same field order as the comparer overload, using default
            /// equality for linkageOpt. A null obj gives false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(LinkOptions obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        if (debug == obj.debug)
                        {
                            if (linkageOpt.Equals(obj.linkageOpt))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<DeviceArch>(deviceArch, obj.deviceArch))
                                {
                                    if (flushToZero == obj.flushToZero)
                                    {
                                        if (precSqrt == obj.precSqrt)
                                        {
                                            if (precDiv == obj.precDiv)
                                            {
                                                return fma3 == obj.fma3;
                                            }
                                            else
                                            {
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return obj == null;
                }
            }
            
            /// <summary>
            /// A null or non-LinkOptions argument gives false without calling the typed overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                LinkOptions b = obj as LinkOptions;
                if (b != null)
                {
                    return Equals(b);
                }
                else
                {
                    return false;
                }
            }
            
        }

        /// <summary>
        /// Second stage of a curried two-arch function. It forwards the remaining arch to Inner
        /// unchanged.
        /// </summary>
        [Serializable]
        internal class ArchActionClosure : FSharpFunc<DeviceArch, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ArchActionClosure(FSharpFunc<DeviceArch, Unit> clo2)
            {
                this.Inner = clo2;
            }
            
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<DeviceArch, Unit> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(DeviceArch arg20)
            {
                return Inner.Invoke(arg20);
            }
            
        }
        
        /// <summary>
        /// First stage of a curried two-arch function. It applies Inner to the first arch and wraps
        /// the partial result in ArchActionClosure, so InvokeFast(a, b) ends in Inner(a)(b).
        /// </summary>
        [Serializable]
        internal class CurriedArchClosure : FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedArchClosure(FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>> clo1)
            {
                this.Inner = clo1;
            }
            
            /// <summary>
            /// The two-argument formatter from Create, still waiting for both arch values.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>> Inner;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override FSharpFunc<DeviceArch, Unit> Invoke(DeviceArch arg10)
            {
                FSharpFunc<DeviceArch, Unit> a = Inner.Invoke(arg10);
                return new Common.ArchActionClosure(a);
            }
            
        }
        
        /// <summary>
        /// Same behaviour as ThrowOnString: it throws an Exception with the formatted message.
        /// OptionStrings uses it for an invalid arch.
        /// </summary>
        [Serializable]
        internal class ThrowOnMessage : FSharpFunc<string, Unit>
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal ThrowOnMessage()
            {
            }
            

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
            
        }
    }

}
