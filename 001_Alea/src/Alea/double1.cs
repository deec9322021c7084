/*
 * Wraps one double as a plain value type with F#-style structural equality, ordering, hashing and
 * text form. All of them work on the single field, but they differ on NaN. Typed Equals treats two
 * NaNs as equal, while the comparer-taking Equals uses plain == and does not. Comparisons hand any
 * NaN case to the F# generic comparison.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Alea
{
    using align = AlignAttribute;

    /// <summary>
    /// Layout size and the alignment attribute are both one double, 8 bytes, so the struct's memory
    /// image matches a bare double.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Size = 1 * sizeof(double))]
    [align(1 * sizeof(double))]
    public struct double1 : global::System.IEquatable<global::Alea.double1>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.double1>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        public double x;

        [global::Microsoft.FSharp.Core.ReflectedDefinition]
        public double1(double x)
        {
            this.x = x;
        }

        public int CompareTo(global::Alea.double1 obj)
        {
            global::Alea.double1 y = obj;
            global::System.Collections.IComparer comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            double fst = this.x;
            double snd = y.x;
            // The three direct tests settle every ordered or equal pair. They all fail only when a
            // side is NaN, and then the F# generic comparison decides, using the comparer fetched
            // above.
            return fst < snd ? -1 : fst > snd ? 1 : fst == snd ? 0 : global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, fst, snd);
        }

        public int CompareTo(object obj)
        {
            // Unboxing throws if obj is null or not a double1.
            return this.CompareTo((global::Alea.double1)obj);
        }

        public int CompareTo(object obj, global::System.Collections.IComparer comp)
        {
            global::Alea.double1 _unboxPatternInput = (global::Alea.double1)obj;
            double fst = this.x;
            double snd = _unboxPatternInput.x;
            // Same ordering as the typed overload, except that the NaN fallback uses the caller's
            // comparer.
            return fst < snd ? -1 : fst > snd ? 1 : fst == snd ? 0 : global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, fst, snd);
        }

        public int GetHashCode(global::System.Collections.IEqualityComparer comp)
        {
            int num = 0;
            // num starts at 0, so both shift terms are 0 and the result is the constant plus the
            // element hash of x. float4 chains the same step once per field.
            num = -1640531527 + (global::Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, this.x) + ((num << 6) + (num >> 2)));
            return num;
        }

        public override int GetHashCode()
        {
            return ((global::System.Collections.IStructuralEquatable)this).GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
        {
            if (obj is global::Alea.double1)
            {
                global::Alea.double1 _unboxPatternInput = (global::Alea.double1)obj;
                // Plain == here, so a NaN field makes this return false even against another NaN.
                return this.x == _unboxPatternInput.x;
            }
            else
            {
                return false;
            }
        }

        public override string ToString()
        {
            return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<double, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<double, string>, global::Microsoft.FSharp.Core.Unit, string, string, double>("(%.g)")).Invoke(this.x);
        }

        public bool Equals(global::Alea.double1 obj)
        {
            global::Alea.double1 y = obj;
            double fst = this.x;
            double snd = y.x;
            // fst != fst is true only for NaN, so two NaNs count as equal; otherwise == decides,
            // which also makes 0.0 equal to -0.0.
            return fst != fst ? snd != snd : fst == snd;
        }

        public override bool Equals(object obj)
        {
            if (obj is global::Alea.double1)
            {
                return ((global::System.IEquatable<global::Alea.double1>)this).Equals((global::Alea.double1)obj);
            }

            return false;
        }
    }
}
