/*
 * Turns CUDA driver status codes into exceptions and wraps a set of driver calls so each one
 * either returns its result or throws. cuSafeCall does the check: any status other than
 * CUDA_SUCCESS becomes a CUDAException that holds that status. Each DriverSink method passes the
 * driver's return value through cuSafeCall before handing back what the driver wrote to its out
 * parameters. CUDAException compares and hashes by the status alone, so two exceptions raised for
 * the same error count as equal.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;


namespace Alea.CUDA
{
    [AutoOpen]
    public static class CUDAInteropEx
    {
        [Serializable]
        public class CUDAException : Exception, IStructuralEquatable
        {
            /// <summary>
            /// The status this exception reports. It stays at the enum's zero value when the
            /// parameterless constructor is used.
            /// </summary>
            internal CUDAInterop.cudaError_enum errorCode;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CUDAException(CUDAInterop.cudaError_enum data0)
            {
                this.errorCode = data0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CUDAException()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected CUDAException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
            {
            }

            public CUDAInterop.cudaError_enum Data0
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this.errorCode;}
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp) 
            {
                int hash = 0;
                // Because hash starts at 0, the shift terms add nothing and the result is the
                // constant plus the status value. For example, a status of 1 gives -1640531527 + 1
                // = -1640531526.
                hash = -1640531527 + ((int)this.Data0 + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override int GetHashCode()
            {
                // Routes through the comparer overload so both hash methods give the same number.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp) 
            {
                // Any object that is not an exception, null included, compares unequal; comp is
                // never consulted.
                var a = obj as Exception;
                if(a != null)
                {
                    if (!(a is Alea.CUDA.CUDAInteropEx.CUDAException))
                    {
                        return false;
                    }
                    else
                    {
                        return this.Data0 == ((Alea.CUDA.CUDAInteropEx.CUDAException) a).Data0;
                    }
                }
                else
                {
                    return false;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(Exception obj) 
            {
                // Equality rests on the status alone; the message, inner exception and stack trace
                // are ignored.
                if(obj != null)
                {
                    if (!(obj is Alea.CUDA.CUDAInteropEx.CUDAException))
                    {
                        return false;
                    }
                    else
                    {
                        return this.Data0 == ((Alea.CUDA.CUDAInteropEx.CUDAException) obj).Data0;
                    }
                }
                else
                {
                    return false;
                }
            }


            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool Equals(object obj)
            {
                var a = obj as Exception;
                
                // Narrows to Exception and defers to the typed overload, so all three Equals
                // methods agree.
                return (a != null) && this.Equals(a);
                
            }
        }

        /// <summary>
        /// Raises a CUDAException carrying the status unless the driver call succeeded.
        /// </summary>
        public static void cuSafeCall(CUDAInterop.cudaError_enum result)
        {
            if (result != CUDAInterop.cudaError_enum.CUDA_SUCCESS)
            {
                throw new CUDAException(result);
            }
        }
    }
}

namespace Alea.CUDA.Driver
{
    /// <summary>
    /// The driver calls the engine makes, each checked by cuSafeCall and returning what the driver
    /// writes through its out parameters. Sink and CUDADriver are the other names the engine calls
    /// it by.
    /// </summary>
    public abstract class DriverSink
    {
        public static void cuCtxSynchronize()
        {
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuCtxSynchronize());
        }

        public static void cuProfilerStart()
        {
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuProfilerStart());
        }

        public static void cuProfilerStop()
        {
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuProfilerStop());
        }

        public static IntPtr cuMemAlloc(SizeT bytesize)
        {
            IntPtr dptr;
            // cuSafeCall runs before dptr is returned, so a failed allocation throws instead of
            // handing back whatever the out parameter holds.
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuMemAlloc(out dptr, bytesize));
            return dptr;
        }

        public static void cuMemFree(IntPtr dptr)
        {
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuMemFree(dptr));
        }

        public static void cuStreamCreateWithPriority(out hstream_t phStream, uint flags, uint priority)
        {
            // priority is cast from uint to int. In an unchecked context, values above
            // int.MaxValue wrap to negative numbers, so 4294967295 becomes -1.
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuStreamCreateWithPriority(out phStream, flags, (int)priority));
        }

        public static void cuEventCreate(out hevent_t phEvent, uint flags)
        {
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuEventCreate(out phEvent, flags));
        }

        public static void cuModuleUnload(IntPtr hmod)
        {
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuModuleUnload(hmod));
        }

        public static IntPtr cuModuleGetFunction(IntPtr hmod, string name)
        {
            IntPtr hfunc;
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuModuleGetFunction(out hfunc, hmod, name));
            return hfunc;
        }

        /// <summary>
        /// The global's device address and its size in bytes.
        /// </summary>
        public static Tuple<IntPtr, IntPtr> cuModuleGetGlobal(IntPtr hmod, string name)
        {
            IntPtr dptr;
            IntPtr bytes;
            CUDAInteropEx.cuSafeCall(CUDAInterop.cuModuleGetGlobal(out dptr, out bytes, hmod, name));
            // Item1 is the device address and Item2 the size, both as IntPtr just as the driver
            // wrote them.
            return Tuple.Create(dptr, bytes);
        }
    }

    public abstract class Sink : DriverSink
    {
    }

    public abstract class CUDADriver : DriverSink
    {
    }
}
