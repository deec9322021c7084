/*
 * Adds the non-generic comparison to the IPC event handle struct by unboxing the argument and
 * handing it to the typed CompareTo overload.
 */
namespace Alea
{
    using System;
    using System.Security;
    using Microsoft.FSharp.Core;
    using Microsoft.FSharp.Control;
    using Microsoft.FSharp.Reflection;

    using BOOL = System.Int32;
    using cuuint32_t = System.UInt32;
    using cuuint64_t = System.UInt64;
    using CUdeviceptr = System.IntPtr;

    public static partial class CUDAInterop
    {
        public partial struct CUipcEventHandle_st : IEquatable<CUDAInterop.CUipcEventHandle_st>, System.Collections.IStructuralEquatable, IComparable<CUDAInterop.CUipcEventHandle_st>, IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// The cast unboxes, so a null argument or a boxed value of another type throws here
            /// instead of producing an ordering.
            /// </summary>
            public int CompareTo(object obj)
                => CompareTo((CUipcEventHandle_st)obj);
        }
    }
}
