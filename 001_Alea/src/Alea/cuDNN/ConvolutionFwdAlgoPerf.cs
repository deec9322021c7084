/*
 * Holds one forward-convolution algorithm measurement shaped like cuDNN's performance record: the
 * algorithm, its status, the measured time, and a memory amount stored in a pointer-sized field.
 * It gives the struct structural equality, hashing and ordering, so records can be sorted,
 * compared or used as keys. Ordering is lexicographic over algo, then status, then time, then
 * memory, and each step returns early once it finds a difference. The two CompareTo paths and the
 * two Equals paths differ in how a NaN time is handled and in which comparer is consulted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Licensing;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea.cuDNN
{
    /// <summary>
    /// The struct is Serializable and every field is public and mutable, so the properties below
    /// and direct field writes change the same storage.
    /// </summary>
    [Serializable]
    public struct ConvolutionFwdAlgoPerf : System.IEquatable<ConvolutionFwdAlgoPerf>, System.Collections.IStructuralEquatable, System.IComparable<ConvolutionFwdAlgoPerf>, System.IComparable, System.Collections.IStructuralComparable
    {
        public ConvolutionFwdAlgo __algo;

        public Status __status;

        public float __time;

        /// <summary>
        /// Held as IntPtr, so its width follows the process; comparison and hashing convert it with
        /// ToInt64 first.
        /// </summary>
        public IntPtr __memory;

        /// <summary>
        /// Typed ordering. For example, two records with equal algo and status but times 1.5 and
        /// 2.0 are decided at the time step, and memory is never read. A result that is neither
        /// below nor above its embedded thresholds falls through to the next field.
        /// </summary>
        public int CompareTo(ConvolutionFwdAlgoPerf obj)
        {
            // GenericComparer is fetched up front but is used only when the time comparison
            // reaches its final branch.
            IComparer comparer = LanguagePrimitives.GenericComparer;

            int algoResult;
            // Enum values are cast to int, so the comparison follows their numeric values.
            if ((int)__algo < (int)obj.__algo)
            {
                algoResult = EmbeddedData.ReadInt32(19020);
            }
            else
            {
                algoResult = (int)__algo > (int)obj.__algo ? 1 : 0;
            }
            if (algoResult < EmbeddedData.ReadInt32(19024))
            {
                return algoResult;
            }
            if (algoResult > EmbeddedData.ReadInt32(19028))
            {
                return algoResult;
            }

            int statusResult;
            if ((int)__status < (int)obj.__status)
            {
                statusResult = EmbeddedData.ReadInt32(19032);
            }
            else
            {
                statusResult = (int)__status > (int)obj.__status ? 1 : 0;
            }
            if (statusResult < EmbeddedData.ReadInt32(19036))
            {
                return statusResult;
            }
            if (statusResult > EmbeddedData.ReadInt32(19040))
            {
                return statusResult;
            }

            // The three explicit tests cover every pair of ordinary floats; when none of them
            // holds, at least one time is NaN.
            float thisTime = __time;
            float otherTime = obj.__time;
            int timeResult;
            if (thisTime < otherTime)
            {
                timeResult = EmbeddedData.ReadInt32(19044);
            }
            else if (thisTime > otherTime)
            {
                timeResult = EmbeddedData.ReadInt32(19048);
            }
            else if (thisTime == otherTime)
            {
                timeResult = EmbeddedData.ReadInt32(19052);
            }
            else
            {
                // Only NaN times reach this branch, and the generic F# comparer decides their
                // order.
                timeResult = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comparer, thisTime, otherTime);
            }
            if (timeResult < EmbeddedData.ReadInt32(19056))
            {
                return timeResult;
            }
            if (timeResult > EmbeddedData.ReadInt32(19060))
            {
                return timeResult;
            }

            // Memory values compare as signed 64-bit integers as the last tie-breaker, and equal
            // memory ends in 0.
            long thisMemory = __memory.ToInt64();
            long otherMemory = obj.__memory.ToInt64();
            if (thisMemory < otherMemory)
            {
                return EmbeddedData.ReadInt32(19064);
            }
            return thisMemory > otherMemory ? 1 : 0;
        }

        /// <summary>
        /// Unboxes obj, so a boxed value of another type throws InvalidCastException and null
        /// throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo((ConvolutionFwdAlgoPerf)obj);
        }

        /// <summary>
        /// Same order as the typed CompareTo, but a NaN time is ordered through the caller's comp
        /// instead of the generic comparer.
        /// </summary>
        public int CompareTo(object obj, IComparer comp)
        {
            ConvolutionFwdAlgoPerf other = (ConvolutionFwdAlgoPerf)obj;

            int algoResult;
            if ((int)__algo < (int)other.__algo)
            {
                algoResult = EmbeddedData.ReadInt32(19068);
            }
            else
            {
                algoResult = (int)__algo > (int)other.__algo ? 1 : 0;
            }
            if (algoResult < EmbeddedData.ReadInt32(19072))
            {
                return algoResult;
            }
            if (algoResult > EmbeddedData.ReadInt32(19076))
            {
                return algoResult;
            }

            int statusResult;
            if ((int)__status < (int)other.__status)
            {
                statusResult = EmbeddedData.ReadInt32(19080);
            }
            else
            {
                statusResult = (int)__status > (int)other.__status ? 1 : 0;
            }
            if (statusResult < EmbeddedData.ReadInt32(19084))
            {
                return statusResult;
            }
            if (statusResult > EmbeddedData.ReadInt32(19088))
            {
                return statusResult;
            }

            float thisTime = __time;
            float otherTime = other.__time;
            int timeResult;
            if (thisTime < otherTime)
            {
                timeResult = EmbeddedData.ReadInt32(19092);
            }
            else if (thisTime > otherTime)
            {
                timeResult = EmbeddedData.ReadInt32(19096);
            }
            else if (thisTime == otherTime)
            {
                timeResult = EmbeddedData.ReadInt32(19100);
            }
            else
            {
                timeResult = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<float>(comp, thisTime, otherTime);
            }
            if (timeResult < EmbeddedData.ReadInt32(19104))
            {
                return timeResult;
            }
            if (timeResult > EmbeddedData.ReadInt32(19108))
            {
                return timeResult;
            }

            long thisMemory = __memory.ToInt64();
            long otherMemory = other.__memory.ToInt64();
            if (thisMemory < otherMemory)
            {
                return EmbeddedData.ReadInt32(19112);
            }
            return thisMemory > otherMemory ? 1 : 0;
        }

        /// <summary>
        /// Hashes memory first, then time, status and algo. At each step the running value is mixed
        /// with shifted copies of itself, then the next field and a constant from embedded data are
        /// added. Only the time goes through comp; the other fields add their integer value
        /// directly.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int num = EmbeddedData.ReadInt32(19116);
            int seed = EmbeddedData.ReadInt32(19120);
            // Casting the long to int keeps only its low 32 bits in the default unchecked context.
            num = seed + ((int)__memory.ToInt64() + ((num << EmbeddedData.ReadInt32(19124)) + (num >> EmbeddedData.ReadInt32(19128))));
            num = EmbeddedData.ReadInt32(19132) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<float>(comp, __time) + ((num << EmbeddedData.ReadInt32(19136)) + (num >> EmbeddedData.ReadInt32(19140))));
            num = EmbeddedData.ReadInt32(19144) + ((int)__status + ((num << EmbeddedData.ReadInt32(19148)) + (num >> EmbeddedData.ReadInt32(19152))));
            num = EmbeddedData.ReadInt32(19156) + ((int)__algo + ((num << EmbeddedData.ReadInt32(19160)) + (num >> EmbeddedData.ReadInt32(19164))));
            return num;
        }

        /// <summary>
        /// Uses F#'s generic equality comparer, so plain hashing goes through the comparer-based
        /// overload.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        /// <summary>
        /// Checks fields in the same order as the ordering. Time is tested with ==, so under this
        /// overload a NaN time never equals anything, not even itself.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp)
        {
            // Any argument that is not a boxed ConvolutionFwdAlgoPerf, null included, takes this
            // branch, since is yields false for null.
            if (!(obj is ConvolutionFwdAlgoPerf))
            {
                return EmbeddedData.ReadInt32(19168) != 0;
            }
            ConvolutionFwdAlgoPerf other = (ConvolutionFwdAlgoPerf)obj;
            if (__algo == other.__algo)
            {
                if (__status == other.__status)
                {
                    if (__time == other.__time)
                    {
                        return __memory == other.__memory;
                    }
                    return EmbeddedData.ReadInt32(19172) != 0;
                }
                return EmbeddedData.ReadInt32(19176) != 0;
            }
            return EmbeddedData.ReadInt32(19180) != 0;
        }

        /// <summary>
        /// These properties expose the fields under lowercase names, with no validation on set.
        /// </summary>
        public ConvolutionFwdAlgo algo
        {
            get
            {
                return this.__algo;
            }
            set
            {
                this.__algo = value;
            }
        }

        public Status status
        {
            get
            {
                return this.__status;
            }
            set
            {
                this.__status = value;
            }
        }

        public float time
        {
            get
            {
                return this.__time;
            }
            set
            {
                this.__time = value;
            }
        }

        public IntPtr memory
        {
            get
            {
                return this.__memory;
            }
            set
            {
                this.__memory = value;
            }
        }

        /// <summary>
        /// Typed equality. Unlike the comparer overload, it gives NaN times a separate path, so the
        /// result does not rest on == alone, which is false whenever either side is NaN.
        /// </summary>
        public bool Equals(ConvolutionFwdAlgoPerf obj)
        {
            if (__algo == obj.__algo)
            {
                if (__status == obj.__status)
                {
                    float thisTime = __time;
                    float otherTime = obj.__time;
                    int nanCase;
                    // When this time is NaN, whether the other time is NaN is tested against an
                    // embedded value. The outcome selects a branch below in place of the ==
                    // comparison.
                    if (float.IsNaN(thisTime))
                    {
                        nanCase = ((float.IsNaN(otherTime) ? 0 : 1) == EmbeddedData.ReadInt32(19184)) ? 1 : 0;
                    }
                    else
                    {
                        nanCase = EmbeddedData.ReadInt32(19188);
                    }
                    int timesEqual;
                    if (nanCase != 0)
                    {
                        timesEqual = EmbeddedData.ReadInt32(19192);
                    }
                    else
                    {
                        timesEqual = thisTime == otherTime ? 1 : 0;
                    }
                    // Memory is compared only after algo, status and time all match; any earlier
                    // mismatch returns through an embedded-data flag.
                    if (timesEqual != 0)
                    {
                        return __memory == obj.__memory;
                    }
                    return EmbeddedData.ReadInt32(19196) != 0;
                }
                return EmbeddedData.ReadInt32(19200) != 0;
            }
            return EmbeddedData.ReadInt32(19204) != 0;
        }

        /// <summary>
        /// Boxed overload. A non-matching type returns an embedded-data flag; otherwise the value
        /// is unboxed and passed to the typed Equals, including its NaN handling.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ConvolutionFwdAlgoPerf))
            {
                return EmbeddedData.ReadInt32(19208) != 0;
            }
            return Equals((ConvolutionFwdAlgoPerf)obj);
        }
    }
}
