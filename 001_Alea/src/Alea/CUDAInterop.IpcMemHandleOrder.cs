using System;

namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUipcMemHandle_st : IEquatable<CUDAInterop.CUipcMemHandle_st>, System.Collections.IStructuralEquatable, IComparable<CUDAInterop.CUipcMemHandle_st>, IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Non-generic IComparable entry point; forwards to the typed CompareTo so both
            /// overloads order handles identically.
            /// </summary>
            public int CompareTo(object obj)
            {
                // Unboxes obj, so null or a different type throws instead of returning a
                // comparison result.
                return CompareTo((CUDAInterop.CUipcMemHandle_st)obj);
            }

            /// <summary>
            /// Typed entry point; orders handles as the structural CompareTo does, with F#'s
            /// generic comparer.
            /// </summary>
            public int CompareTo(CUDAInterop.CUipcMemHandle_st obj)
            {
                return CompareTo(obj, Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer);
            }
        }
    }
}
