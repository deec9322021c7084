/*
 * Exposes lazily built delegates for driver calls, a one-time driver initialisation value, and a
 * 16-byte struct that can be ordered. Each property returns a Lazy from CudaDriverBindings, so a
 * binding is only built when a caller first reads .Value. The struct's CompareTo overloads pass
 * both sides' bytes to CompareFields. That method takes each position's result and stopping bounds
 * from integers read out of EmbeddedData, starting at an offset that depends on the overload.
 */
using System;
using System.Collections;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
    public static partial class CUDAInterop
    {
        [CompilationMapping(SourceConstructFlags.Value)]
        public static Lazy<Func<IntPtr, uint, IntPtr, int, cudaError_enum>> CudaCallWithSizeAndFlags
        {
            get
            {
                return CudaDriverBindings.NintUintNintIntBindingSecondLazy;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        public static Lazy<Func<IntPtr, cudaError_enum>> CudaCallWithHandle
        {
            get
            {
                return CudaDriverBindings.NintBindingThirdLazy;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        public static Lazy<Func<IntPtr, IntPtr, int, IntPtr, uint, cudaError_enum>> CudaCallWithCopyArgs
        {
            get
            {
                return CudaDriverBindings.NintNintIntNintUintBindingLazy;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, cudaError_enum>> CudaCallWithFiveHandles
        {
            get
            {
                return CudaDriverBindings.NintNintNintNintNintIntBindingLazy;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, uint, cudaError_enum>> CudaCallWithFiveHandlesAndFlags
        {
            get
            {
                return CudaDriverBindings.NintNintNintNintNintIntUintBindingLazy;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        public static Lazy<Microsoft.FSharp.Core.Unit> initCUDA
        {
            get
            {
                return CudaDriverBindings.UnitLazy;
            }
        }

        /// <summary>
        /// The body of initCUDA: initialises the driver (cuInit, whose flags must be 0) once.
        /// </summary>
        [Serializable]
        internal class UnitInitializer : FSharpFunc<Unit, Unit>
        {
            internal UnitInitializer()
            {
            }

            public override Unit Invoke(Unit unit)
            {
                // Sends 0 through the lazily bound ErrorFromUInt function and passes the returned
                // status to cuSafeCall for checking.
                cuSafeCall(ErrorFromUInt.Value.Invoke(0u));
                // null is how F# represents the unit value.
                return null;
            }
        }

        [Serializable]
        [Struct]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial struct CUuuid_st : IEquatable<CUuuid_st>, IStructuralEquatable, IComparable<CUuuid_st>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Sixteen one-byte fields, __bytes and then Byte1 to Byte15, hold the identifier's
            /// bytes.
            /// </summary>
            public sbyte __bytes;
            public sbyte Byte1;
            public sbyte Byte2;
            public sbyte Byte3;
            public sbyte Byte4;
            public sbyte Byte5;
            public sbyte Byte6;
            public sbyte Byte7;
            public sbyte Byte8;
            public sbyte Byte9;
            public sbyte Byte10;
            public sbyte Byte11;
            public sbyte Byte12;
            public sbyte Byte13;
            public sbyte Byte14;
            public sbyte Byte15;

            private static int CompareFields(sbyte[] left, sbyte[] right, int key)
            {
                // key grows by 12 for each position, so every position reads its own three
                // integers: its result at key, a lower bound at key+4 and an upper bound at key+8.
                for (int i = 0; ; i++, key += 12)
                {
                    int result;
                    if (left[i] < right[i])
                    {
                        result = EmbeddedData.ReadInt32(key);
                    }
                    else
                    {
                        // When left is not smaller, the result is 1 if left is greater and 0 if
                        // the two are equal.
                        result = left[i] > right[i] ? 1 : 0;
                    }
                    // The last position returns its result without a bound check. Indexing follows
                    // left's length, so right must be at least as long and left must not be empty.
                    if (i == left.Length - 1)
                    {
                        return result;
                    }
                    // A result outside the bounds for this position ends the walk early.
                    if (result < EmbeddedData.ReadInt32(key + 4))
                    {
                        return result;
                    }
                    if (result > EmbeddedData.ReadInt32(key + 8))
                    {
                        return result;
                    }
                }
            }

            public int CompareTo(CUuuid_st obj)
            {
                return CompareFields(Fields(), obj.Fields(), 128387);
            }

            /// <summary>
            /// This is an unboxing cast, so a non-CUuuid_st argument throws InvalidCastException
            /// and null throws NullReferenceException.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((CUuuid_st)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                CUuuid_st other = (CUuuid_st)obj;
                // Starting from 128571 instead of 128387 makes this overload read different
                // embedded integers, so its results need not match CompareTo(CUuuid_st).
                return CompareFields(Fields(), other.Fields(), 128571);
            }
        }
    }
}
