/*
 * Holds the eight settings for one device link step and turns them into the flag list handed to
 * the tool. The settings are a diagnostics flag, a line-info flag, an optimization level, a target
 * arch and four floating-point switches. Create builds an instance from a CompileOptions, checking
 * the requested arch against the minimum and optionally pinning it to that minimum. OptionStrings
 * maps the fields to flags in a fixed order, using PTXArch to pick the arch flag, and ToString
 * joins that list. Equality, ordering and hashing all cover the same eight fields, so two
 * instances that emit the same flags compare equal.
 */
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Alea
{
    /// <summary>
    /// The public surface is read-only: values enter through the constructor and leave through the
    /// properties below, whose position tags 0 to 7 follow the constructor's argument order.
    /// </summary>
    [Serializable]
    [CompilationMapping(SourceConstructFlags.RecordType)]
    public sealed class LinkOptions : IEquatable<LinkOptions>, IStructuralEquatable, IComparable<LinkOptions>, IComparable, IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool debugInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool lineInfo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LinkageOpt optLevel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal DeviceArch targetArch;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool flushToZero;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool preciseSqrt;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool preciseDiv;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool fusedMulAdd;

        /// <summary>
        /// Stores the arguments positionally with no checks; the arch range check lives in Create,
        /// so calling this directly can yield an arch that PTXArch cannot map.
        /// </summary>
        public LinkOptions(bool g, bool generate_line_info, LinkageOpt opt, DeviceArch arch, bool ftz, bool prec_sqrt, bool prec_div, bool fma)
        {
            debugInfo = g;
            lineInfo = generate_line_info;
            optLevel = opt;
            targetArch = arch;
            flushToZero = ftz;
            preciseSqrt = prec_sqrt;
            preciseDiv = prec_div;
            fusedMulAdd = fma;
        }

        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public bool GenerateDebugInfo { get { return this.debugInfo; } }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public bool generate_line_info { get { return this.lineInfo; } }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public LinkageOpt Optimization { get { return this.optLevel; } }
        [CompilationMapping(SourceConstructFlags.Field, 3)]
        public DeviceArch TargetArch { get { return this.targetArch; } }
        [CompilationMapping(SourceConstructFlags.Field, 4)]
        public bool FlushToZero { get { return this.flushToZero; } }
        [CompilationMapping(SourceConstructFlags.Field, 5)]
        public bool prec_sqrt { get { return this.preciseSqrt; } }
        [CompilationMapping(SourceConstructFlags.Field, 6)]
        public bool prec_div { get { return this.preciseDiv; } }
        [CompilationMapping(SourceConstructFlags.Field, 7)]
        public bool FusedMultiplyAdd { get { return this.fusedMulAdd; } }

        /// <summary>
        /// Orders lexicographically over the fields in declaration order, returning at the first
        /// field that differs. For bools, false sorts before true, so an instance with debugInfo
        /// false and another with it true gives -1 regardless of the rest.
        /// </summary>
        public int CompareTo(LinkOptions obj)
        {
            if (this != null)
            {
                // A null argument sorts before any instance, which is why the outer branch returns
                // 1 when obj is null.
                if (obj != null)
                {
                    var relop = LanguagePrimitives.GenericComparer;
                    var this_g = this.debugInfo;
                    var other_g = obj.debugInfo;
                    var num = this_g.CompareTo(other_g);
                    if (num < 0)
                    {
                        return -1;
                    }
                    else if (num > 0)
                    {
                        return 1;
                    }

                    relop = LanguagePrimitives.GenericComparer;
                    var this_generate_line_info = this.lineInfo;
                    var other_generate_line_info = obj.lineInfo;
                    var num2 = this_generate_line_info.CompareTo(other_generate_line_info);
                    if (num2 < 0)
                    {
                        return -1;
                    }
                    else if (num2 > 0)
                    {
                        return 1;
                    }

                    relop = LanguagePrimitives.GenericComparer;
                    int num3;
                    var this_opt = this.optLevel;
                    var other_opt = obj.optLevel;
                    // The optimization level orders itself, given the generic comparer, instead of
                    // going through a bool CompareTo.
                    num3 = this_opt.CompareTo(other_opt, relop);
                    if (num3 < 0)
                    {
                        return -1;
                    }
                    else if (num3 > 0)
                    {
                        return 1;
                    }

                    var this_arch = this.targetArch;
                    var other_arch = obj.targetArch;
                    // The arch is ordered by the F# generic structural comparison, so its own
                    // comparison rules decide this step.
                    var num4 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(LanguagePrimitives.GenericComparer, this_arch, other_arch);
                    if (num4 < 0)
                    {
                        return -1;
                    }
                    else if (num4 > 0)
                    {
                        return 1;
                    }

                    var this_ftz = this.flushToZero;
                    var other_ftz = obj.flushToZero;
                    var num5 = this_ftz.CompareTo(other_ftz);
                    if (num5 < 0)
                    {
                        return -1;
                    }
                    else if (num5 > 0)
                    {
                        return 1;
                    }

                    var this_prec_sqrt = this.preciseSqrt;
                    var other_prec_sqrt = obj.preciseSqrt;
                    var num6 = this_prec_sqrt.CompareTo(other_prec_sqrt);
                    if (num6 < 0)
                    {
                        return -1;
                    }
                    else if (num6 > 0)
                    {
                        return 1;
                    }

                    var this_prec_div = this.preciseDiv;
                    var other_prec_div = obj.preciseDiv;
                    var num7 = this_prec_div.CompareTo(other_prec_div);
                    if (num7 < 0)
                    {
                        return -1;
                    }
                    else if (num7 > 0)
                    {
                        return 1;
                    }

                    var this_fma = this.fusedMulAdd;
                    var fma = obj.fusedMulAdd;
                    // Last tie-breaker: its result is returned as is, so two instances equal on
                    // all eight fields give 0.
                    return this_fma.CompareTo(fma);
                }

                return 1;
            }

            if (obj != null)
            {
                return -1;
            }

            return 0;
        }

        public int CompareTo(object obj)
        {
            // The cast throws InvalidCastException for an object that is not a LinkOptions; a null
            // argument passes through and sorts below this instance.
            return CompareTo((LinkOptions)obj);
        }

        /// <summary>
        /// Same field order and results as the typed CompareTo, but the supplied comparer is passed
        /// on to the optimization level and the arch; the bool fields ignore it.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            var that = (LinkOptions)obj;
            if (this != null)
            {
                if ((LinkOptions)obj != null)
                {
                    var this_g = this.debugInfo;
                    var other_g = that.debugInfo;
                    var num = this_g.CompareTo(other_g);
                    if (num < 0)
                    {
                        return -1;
                    }
                    else if (num > 0)
                    {
                        return 1;
                    }

                    var this_generate_line_info = this.lineInfo;
                    var other_generate_line_info = that.lineInfo;
                    var num2 = this_generate_line_info.CompareTo(other_generate_line_info);
                    if (num2 < 0)
                    {
                        return -1;
                    }
                    else if (num2 > 0)
                    {
                        return 1;
                    }

                    int num3;
                    var this_opt = this.optLevel;
                    var other_opt = that.optLevel;
                    num3 = this_opt.CompareTo(other_opt, comp);
                    if (num3 < 0)
                    {
                        return -1;
                    }
                    else if (num3 > 0)
                    {
                        return 1;
                    }

                    var this_arch = this.targetArch;
                    var other_arch = that.targetArch;
                    var num4 = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comp, this_arch, other_arch);
                    if (num4 < 0)
                    {
                        return -1;
                    }
                    else if (num4 > 0)
                    {
                        return 1;
                    }

                    var this_ftz = this.flushToZero;
                    var other_ftz = that.flushToZero;
                    var num5 = this_ftz.CompareTo(other_ftz);
                    if (num5 < 0)
                    {
                        return -1;
                    }
                    else if (num5 > 0)
                    {
                        return 1;
                    }

                    var this_prec_sqrt = this.preciseSqrt;
                    var other_prec_sqrt = that.preciseSqrt;
                    var num6 = this_prec_sqrt.CompareTo(other_prec_sqrt);
                    if (num6 < 0)
                    {
                        return -1;
                    }
                    else if (num6 > 0)
                    {
                        return 1;
                    }

                    var this_prec_div = this.preciseDiv;
                    var other_prec_div = that.preciseDiv;
                    var num7 = this_prec_div.CompareTo(other_prec_div);
                    if (num7 < 0)
                    {
                        return -1;
                    }
                    else if (num7 > 0)
                    {
                        return 1;
                    }

                    var this_fma = this.fusedMulAdd;
                    var fma = that.fusedMulAdd;
                    return this_fma.CompareTo(fma);
                }

                return 1;
            }

            if ((LinkOptions)obj != null)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Folds the fields into one int, starting from 0 and taking them in reverse declaration
        /// order: fusedMulAdd first, debugInfo last. Each step adds the field's hash (bools give 0
        /// or 1) to the running value shifted left by 6 plus the running value shifted right by 2,
        /// then adds a fixed constant. The arithmetic is unchecked, so it wraps instead of
        /// throwing.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            if (this != null)
            {
                var num = 0;
                // First step with fusedMulAdd false: 0 + ((0 << 6) + (0 >> 2)) = 0, so num becomes
                // -1640531527. With it true, num becomes -1640531526.
                num = -1640531527 + ((this.fusedMulAdd ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((this.preciseDiv ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((this.preciseSqrt ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((this.flushToZero ? 1 : 0) + ((num << 6) + (num >> 2)));
                // The arch and the optimization level are hashed with the caller's comparer, so
                // this result should agree with the comparer-based Equals below.
                num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.targetArch) + ((num << 6) + (num >> 2)));
                num = -1640531527 + (this.optLevel.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((this.lineInfo ? 1 : 0) + ((num << 6) + (num >> 2)));
                num = -1640531527 + ((this.debugInfo ? 1 : 0) + ((num << 6) + (num >> 2)));
                return num;
            }

            return 0;
        }

        public sealed override int GetHashCode()
        {
            // Uses the F# generic equality comparer, making this hash consistent with the typed
            // Equals that the override delegates to.
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Checks the same eight fields in declaration order as the typed Equals, stopping at the
        /// first mismatch, and passes the supplied comparer to the optimization level and the arch.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (this != null)
            {
                // The "as" conversion makes a non-LinkOptions argument, or null, yield false
                // instead of throwing.
                var that = obj as LinkOptions;
                if (that != null)
                {
                    var this_g = this.debugInfo;
                    var other_g = that.debugInfo;
                    if (this_g == other_g)
                    {
                        var this_generate_line_info = this.lineInfo;
                        var other_generate_line_info = that.lineInfo;
                        if (this_generate_line_info == other_generate_line_info)
                        {
                            var this_opt = this.optLevel;
                            var other_opt = that.optLevel;
                            if (this_opt.Equals(other_opt, comp))
                            {
                                var this_arch = this.targetArch;
                                var other_arch = that.targetArch;
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(comp, this_arch, other_arch))
                                {
                                    var this_ftz = this.flushToZero;
                                    var other_ftz = that.flushToZero;
                                    if (this_ftz == other_ftz)
                                    {
                                        var this_prec_sqrt = this.preciseSqrt;
                                        var other_prec_sqrt = that.preciseSqrt;
                                        if (this_prec_sqrt == other_prec_sqrt)
                                        {
                                            var this_prec_div = this.preciseDiv;
                                            var other_prec_div = that.preciseDiv;
                                            if (this_prec_div == other_prec_div)
                                            {
                                                var this_fma = this.fusedMulAdd;
                                                var other_fma = that.fusedMulAdd;
                                                return this_fma == other_fma;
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

            return obj == null;
        }

        /// <summary>
        /// Builds link options from compile-wide settings. The arch argument is optional and
        /// defaults to the compile options' minimal arch. A requested arch below that minimum goes
        /// to a failure formatter. Copying every other field straight from the Linkage values keeps
        /// each flag in step with the compile settings.
        /// </summary>
        public static LinkOptions Create(CompileOptions compileOptions, [OptionalArgument] FSharpOption<DeviceArch> arch)
        {
            var arch_arch = Operators.DefaultArg(arch, compileOptions.MinimalArchValue);
            var num = arch_arch.number;
            var num2 = compileOptions.MinimalArchValue.number;
            // Only the arch numbers are compared. For example, with a minimum numbered 30, a
            // request numbered 20 takes the failure branch, while one numbered 35 passes.
            if (num < num2)
            {
                var fail = PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>>>(new SourceComparers.ArchBelowMinimumFailure(), new PrintfFormat<FSharpFunc<DeviceArch, FSharpFunc<DeviceArch, Unit>>, Unit, string, Unit, Tuple<DeviceArch, DeviceArch>>(StringPool.ReadString(3335)));
                // The formatter receives the requested arch first and the minimal arch second,
                // matching the two-arch tuple in the format type.
                FSharpFunc<DeviceArch, DeviceArch>.InvokeFast<Unit>(new SourceComparers.DeviceArchPairUnitWrapper(fail), arch_arch, compileOptions.MinimalArchValue);
            }

            var g = compileOptions.LinkageGValue;
            var generateLineInfo = compileOptions.LinkageGenerateLineInfoValue;
            var linkageOpt = compileOptions.LinkageOptValue;
            DeviceArch arch2;
            // With the stick-to-minimal flag set, a higher requested arch is dropped. For example,
            // a minimum of 30 and a request of 35 store 30; with the flag clear, 35 is stored.
            if (compileOptions.StickToMinimalArchFlag)
            {
                arch2 = compileOptions.MinimalArchValue;
            }
            else
            {
                arch2 = arch_arch;
            }
            var ftz = compileOptions.LinkageFTZValue;
            var precSqrt = compileOptions.LinkagePrecSqrtValue;
            var precDiv = compileOptions.LinkagePrecDivValue;
            var fma = compileOptions.LinkageFMAValue;
            return new LinkOptions(g, generateLineInfo, linkageOpt, arch2, ftz, precSqrt, precDiv, fma);
        }

        /// <summary>
        /// Maps the target arch to the intermediate-code arch by arch number, tested from highest
        /// to lowest. Numbers 50 and above give 4.5, 35 to 49 give 4.0, and 30 to 34 give 3.0.
        /// </summary>
        public DeviceArch PTXArch
        {
            get
            {
                var num = this.targetArch.number;
                if (num >= 50)
                {
                    return new DeviceArch(4, 5);
                }

                if (num >= 35)
                {
                    return new DeviceArch(4, 0);
                }

                if (num >= 30)
                {
                    return new DeviceArch(3, 0);
                }

                // Targets numbered below 30 reach this branch. The "failed compiling for %A"
                // formatter is applied to the target arch, and whatever DeviceArch it yields is
                // returned.
                return PrintfModule.PrintFormatToStringThen<DeviceArch, FSharpFunc<DeviceArch, DeviceArch>>(new SourceComparers.ThrowingDeviceArchFunc(), new PrintfFormat<FSharpFunc<DeviceArch, DeviceArch>, Unit, string, DeviceArch, DeviceArch>("failed compiling for %A")).Invoke(this.targetArch);
            }
        }

        /// <summary>
        /// Emits flags in a fixed order: debug, line info, the always-present optimization level,
        /// the arch flag, flush-to-zero, then the three floating-point opt-outs. Callers that
        /// compare flag lists as text depend on this order.
        /// </summary>
        public string[] OptionStrings
        {
            get
            {
                var list = new List<string>();
                if (this.debugInfo)
                {
                    list.Add("-g");
                }

                if (this.lineInfo)
                {
                    list.Add("-lineinfo");
                }

                // O0 gives "-opt=0" and O3 "-opt=3".
                list.Add(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new SourceComparers.OptLevelFlagFormatIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>("-opt=%d")).Invoke(this.optLevel.Int));
                var ptxArch = this.PTXArch;
                var major = ptxArch.major;
                var minor = ptxArch.minor;
                // Switching on major minus 3 picks the branch. 3.x lands in case 0, 4.x in case 1,
                // and any other major in the default branch.
                switch (major - 3)
                {
                    case 0:
                        switch (minor)
                        {
                            // Intermediate arch 3.0, reached for target numbers 30 to 34, adds no
                            // arch flag at all.
                            case 0:
                                break;
                            default:
                                PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<DeviceArch, Unit>>(new SourceComparers.ArchCompileFailure(), new PrintfFormat<FSharpFunc<DeviceArch, Unit>, Unit, string, Unit, DeviceArch>("failed compiling for %A")).Invoke(ptxArch);
                                break;
                        }
                        break;
                    case 1:
                        switch (minor)
                        {
                            case 0:
                                // Intermediate arch 4.0, reached for target numbers 35 to 49,
                                // emits "-ptx35".
                                list.Add("-ptx35");
                                break;
                            default:
                                switch (minor - 5)
                                {
                                    case 0:
                                        // Intermediate arch 4.5, reached for target numbers 50 and
                                        // above, emits "-ptx50".
                                        list.Add("-ptx50");
                                        break;
                                    default:
                                        PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<DeviceArch, Unit>>(new SourceComparers.ArchCompileFailure(), new PrintfFormat<FSharpFunc<DeviceArch, Unit>, Unit, string, Unit, DeviceArch>("failed compiling for %A")).Invoke(ptxArch);
                                        break;
                                }
                                break;
                        }
                        break;
                    default:
                        // Any other intermediate arch goes to the failure formatter. Its result is
                        // discarded, so if it returns, the list continues with no arch flag.
                        PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<DeviceArch, Unit>>(new SourceComparers.ArchCompileFailure(), new PrintfFormat<FSharpFunc<DeviceArch, Unit>, Unit, string, Unit, DeviceArch>("failed compiling for %A")).Invoke(ptxArch);
                        break;
                }
                if (this.flushToZero)
                {
                    list.Add("-ftz");
                }

                // Precise square root is the baseline, so only turning it off produces a flag.
                if (!this.preciseSqrt)
                {
                    list.Add("-prec-sqrt=false");
                }

                if (!this.preciseDiv)
                {
                    list.Add("-prec-div=false");
                }

                if (!this.fusedMulAdd)
                {
                    list.Add("-fma=false");
                }

                // Returns a fresh array, so callers can change it without affecting a later call,
                // which rebuilds the list from the fields.
                return new List<string>(list).ToArray();
            }
        }

        /// <summary>
        /// The text is rebuilt from OptionStrings on every call, so any arch failure that
        /// OptionStrings triggers also happens here.
        /// </summary>
        public override string ToString()
        {
            // The text is the option strings joined by single spaces, for example "-g -opt=3
            // -ftz".
            var vtemp = this.OptionStrings;
            var collection = (IEnumerable<string>)vtemp;
            // An instance with every flag off still has the optimization flag and maybe an arch
            // flag, so the result is never empty: for example "-opt=0" with a 3.0 arch.
            return string.Join(" ", SeqModule.ToArray<string>(collection));
        }

        /// <summary>
        /// Checks all eight fields in declaration order, returning false at the first mismatch.
        /// Unlike the comparer version, it uses the optimization level's plain Equals and F#
        /// structural equality for the arch.
        /// </summary>
        public bool Equals(LinkOptions obj)
        {
            if (this != null)
            {
                if (obj != null)
                {
                    var this_g = this.debugInfo;
                    var other_g = obj.debugInfo;
                    if (this_g == other_g)
                    {
                        var this_generate_line_info = this.lineInfo;
                        var other_generate_line_info = obj.lineInfo;
                        if (this_generate_line_info == other_generate_line_info)
                        {
                            var this_opt = this.optLevel;
                            var other_opt = obj.optLevel;
                            // The level's own Equals decides here, with no external comparer.
                            if (this_opt.Equals(other_opt))
                            {
                                var this_arch = this.targetArch;
                                var other_arch = obj.targetArch;
                                // The arch is compared through F# structural equality.
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(this_arch, other_arch))
                                {
                                    var this_ftz = this.flushToZero;
                                    var other_ftz = obj.flushToZero;
                                    if (this_ftz == other_ftz)
                                    {
                                        var this_prec_sqrt = this.preciseSqrt;
                                        var other_prec_sqrt = obj.preciseSqrt;
                                        if (this_prec_sqrt == other_prec_sqrt)
                                        {
                                            var this_prec_div = this.preciseDiv;
                                            var other_prec_div = obj.preciseDiv;
                                            if (this_prec_div == other_prec_div)
                                            {
                                                var this_fma = this.fusedMulAdd;
                                                var other_fma = obj.fusedMulAdd;
                                                return this_fma == other_fma;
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

            return obj == null;
        }

        /// <summary>
        /// Null and non-LinkOptions arguments give false; everything else goes to the typed Equals,
        /// so both overrides agree on every LinkOptions pair.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            var p = obj as LinkOptions;
            if (p != null)
            {
                return Equals(p);
            }

            return false;
        }
    }
}
