/*
 * Builds typed delegates for native entry points on demand. Every Invoke shown here passes
 * InteropUtil.Instance.readCUDADllMethod three things and returns the delegate that call yields:
 * an entry name fetched from StringPool by a numeric id, the return type cudaError_enum, and an
 * array of parameter types. Each loader is an FSharpFunc taking Unit, so nothing is requested
 * until a caller applies it to unit. The classes hold no fields, so applying one again repeats the
 * same request. Loaders with identical delegate shapes differ only in the id they pass, and that
 * id alone selects which entry comes back.
 */
namespace Alea
{
    using System;

    using Licensing;
    using Microsoft.FSharp.Core;
    using cudaError_enum = CUDAInterop.cudaError_enum;

    public static partial class CUDAInterop
    {
        internal partial class KernelLaunchLoader : FSharpFunc<Unit, Func<IntPtr, uint, uint, uint, uint, uint, uint, uint, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The Unit argument carries no data; it only defers the request until the function is
            /// applied.
            /// </summary>
            public override Func<IntPtr, uint, uint, uint, uint, uint, uint, uint, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The Type array must list the same eleven types, in the same order, as the Func's
                // parameters: one IntPtr, seven uint, then three IntPtr. The separate
                // typeof(cudaError_enum) matches the Func's last type argument. Editing the Func's
                // type arguments without editing the array leaves the requested signature and the
                // delegate type out of step.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, uint, uint, uint, uint, uint, uint, uint, IntPtr, IntPtr, IntPtr, cudaError_enum>>(StringPool.GetMessage(94945), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(uint), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr)});
            }
        }
        /// <summary>
        /// Serializable costs nothing here because the loader has no fields, so a serialized
        /// instance stores only its type.
        /// </summary>
        [Serializable]
        internal class PointerInt3Loader : FSharpFunc<Unit, Func<IntPtr, int, int, int, cudaError_enum>>
        {
            /// <summary>
            /// The empty internal constructor means instances are created only inside this assembly
            /// and carry no configuration of their own.
            /// </summary>
            internal PointerInt3Loader()
            {
            }

            public override Func<IntPtr, int, int, int, cudaError_enum> Invoke(Unit _arg1)
            {
                // All three integers are int, not uint, so the array passes typeof(int) three
                // times after the IntPtr to match the delegate.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, int, int, int, cudaError_enum>>(StringPool.GetMessage(94974), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(int), typeof(int), typeof(int)});
            }
        }
        /// <summary>
        /// Shares its delegate shape, IntPtr then uint, with PointerUIntQueryLoader below. Only the
        /// ids 95013 and 95052 tell the two entries apart, so swapping the ids swaps which entry
        /// each loader returns.
        /// </summary>
        [Serializable]
        internal class PointerUIntLoader : FSharpFunc<Unit, Func<IntPtr, uint, cudaError_enum>>
        {
            internal PointerUIntLoader()
            {
            }

            public override Func<IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                // Two-element array, IntPtr then uint, in the same order as the Func's parameters.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, uint, cudaError_enum>>(StringPool.GetMessage(95013), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(uint)});
            }
        }
        [Serializable]
        internal class PointerUIntQueryLoader : FSharpFunc<Unit, Func<IntPtr, uint, cudaError_enum>>
        {
            internal PointerUIntQueryLoader()
            {
            }

            public override Func<IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                // Same types as PointerUIntLoader; only the StringPool id differs.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, uint, cudaError_enum>>(StringPool.GetMessage(95052), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(uint)});
            }
        }
        [Serializable]
        internal class PointerIntUIntLoader : FSharpFunc<Unit, Func<IntPtr, int, uint, cudaError_enum>>
        {
            internal PointerIntUIntLoader()
            {
            }

            public override Func<IntPtr, int, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                // Order matters: int comes before uint, and the array repeats that order exactly.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, int, uint, cudaError_enum>>(StringPool.GetMessage(95081), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(int), typeof(uint)});
            }
        }
        [Serializable]
        internal class PointerIntFloatLoader : FSharpFunc<Unit, Func<IntPtr, int, float, cudaError_enum>>
        {
            internal PointerIntFloatLoader()
            {
            }

            public override Func<IntPtr, int, float, cudaError_enum> Invoke(Unit _arg1)
            {
                // typeof(float) is System.Single, so the third argument is a 32-bit floating
                // value.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, int, float, cudaError_enum>>(StringPool.GetMessage(95104), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(int), typeof(float)});
            }
        }
        [Serializable]
        internal class PointerIntPointerUIntLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, uint, cudaError_enum>>
        {
            internal PointerIntPointerUIntLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                // Pointers and integers alternate here: IntPtr, int, IntPtr, uint. Each array
                // entry sits at the same position as its Func parameter.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, int, IntPtr, uint, cudaError_enum>>(StringPool.GetMessage(95127), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(uint)});
            }
        }
        [Serializable]
        internal class PointerLoader : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal PointerLoader()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The smallest shape in this group, with a one-element array holding only IntPtr.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(StringPool.GetMessage(95150), typeof(cudaError_enum), new[]{typeof(IntPtr)});
            }
        }
        [Serializable]
        internal class PointerIntIntLoader : FSharpFunc<Unit, Func<IntPtr, int, int, cudaError_enum>>
        {
            internal PointerIntIntLoader()
            {
            }

            public override Func<IntPtr, int, int, cudaError_enum> Invoke(Unit _arg1)
            {
                // Two int values follow the pointer, matching the three-entry array.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, int, int, cudaError_enum>>(StringPool.GetMessage(95167), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(int), typeof(int)});
            }
        }
        [Serializable]
        internal class PointerIntIntPointerLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, cudaError_enum>>
        {
            internal PointerIntIntPointerLoader()
            {
            }

            public override Func<IntPtr, int, int, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The trailing IntPtr comes after both int values; moving it would change which
                // argument the native side reads as the pointer.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, int, int, IntPtr, cudaError_enum>>(StringPool.GetMessage(95192), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(int), typeof(int), typeof(IntPtr)});
            }
        }
        [Serializable]
        internal class PointerIntPointerLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, cudaError_enum>>
        {
            internal PointerIntPointerLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // Like the loader above, but with a single int between the two pointers.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, int, IntPtr, cudaError_enum>>(StringPool.GetMessage(95227), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(int), typeof(IntPtr)});
            }
        }
        [Serializable]
        internal class PointerPointerIntPointerLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, int, IntPtr, cudaError_enum>>
        {
            internal PointerPointerIntPointerLoader()
            {
            }

            public override Func<IntPtr, IntPtr, int, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // Two pointers lead, then an int, then a final pointer, four entries in all.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, int, IntPtr, cudaError_enum>>(StringPool.GetMessage(95260), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr)});
            }
        }
        [Serializable]
        internal class PointerPointerSizeLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal PointerPointerSizeLoader()
            {
            }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                // Shares its IntPtr, IntPtr, uint shape with PointerPointerSizeQueryLoader; ids
                // 95347 and 95380 alone keep the two entries distinct.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(StringPool.GetMessage(95347), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(IntPtr), typeof(uint)});
            }
        }
        [Serializable]
        internal class PointerPointerSizeQueryLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal PointerPointerSizeQueryLoader()
            {
            }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                // Same types as the previous loader; only the StringPool id changes the entry
                // requested.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(StringPool.GetMessage(95380), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(IntPtr), typeof(uint)});
            }
        }
        [Serializable]
        internal class FourPointerLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            internal FourPointerLoader()
            {
            }

            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // Four IntPtr parameters; FourPointerAltLoader below requests the same shape under
                // id 95474 instead of 95431.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(StringPool.GetMessage(95431), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr)});
            }
        }
        [Serializable]
        internal class FourPointerAltLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            internal FourPointerAltLoader()
            {
            }

            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // Identical array to FourPointerLoader, so the returned delegates can be used
                // interchangeably by type even though they bind different entries.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(StringPool.GetMessage(95474), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr)});
            }
        }
        [Serializable]
        internal class PointerFormatIntLoader : FSharpFunc<Unit, Func<IntPtr, CUarray_format_enum, int, cudaError_enum>>
        {
            internal PointerFormatIntLoader()
            {
            }

            public override Func<IntPtr, CUarray_format_enum, int, cudaError_enum> Invoke(Unit _arg1)
            {
                // The enum parameter is passed as typeof(CUarray_format_enum) itself, so the
                // delegate's second argument is that enum type rather than a raw int.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, CUarray_format_enum, int, cudaError_enum>>(StringPool.GetMessage(95521), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(CUarray_format_enum), typeof(int)});
            }
        }
        [Serializable]
        internal class PointerIntAddressModeLoader : FSharpFunc<Unit, Func<IntPtr, int, CUaddress_mode_enum, cudaError_enum>>
        {
            internal PointerIntAddressModeLoader()
            {
            }

            public override Func<IntPtr, int, CUaddress_mode_enum, cudaError_enum> Invoke(Unit _arg1)
            {
                // The enum sits last here, after the int, and the array keeps that order.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, int, CUaddress_mode_enum, cudaError_enum>>(StringPool.GetMessage(95556), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(int), typeof(CUaddress_mode_enum)});
            }
        }
        [Serializable]
        internal class PointerFilterModeLoader : FSharpFunc<Unit, Func<IntPtr, CUfilter_mode_enum, cudaError_enum>>
        {
            internal PointerFilterModeLoader()
            {
            }

            public override Func<IntPtr, CUfilter_mode_enum, cudaError_enum> Invoke(Unit _arg1)
            {
                // Shares its shape, IntPtr then CUfilter_mode_enum, with
                // PointerFilterModeAltLoader; ids 95601 and 95644 select the two entries.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, CUfilter_mode_enum, cudaError_enum>>(StringPool.GetMessage(95601), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(CUfilter_mode_enum)});
            }
        }
        [Serializable]
        internal class PointerFilterModeAltLoader : FSharpFunc<Unit, Func<IntPtr, CUfilter_mode_enum, cudaError_enum>>
        {
            internal PointerFilterModeAltLoader()
            {
            }

            public override Func<IntPtr, CUfilter_mode_enum, cudaError_enum> Invoke(Unit _arg1)
            {
                // Same types as PointerFilterModeLoader; only the id differs.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, CUfilter_mode_enum, cudaError_enum>>(StringPool.GetMessage(95644), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(CUfilter_mode_enum)});
            }
        }
        [Serializable]
        internal class PointerFloatLoader : FSharpFunc<Unit, Func<IntPtr, float, cudaError_enum>>
        {
            internal PointerFloatLoader()
            {
            }

            public override Func<IntPtr, float, cudaError_enum> Invoke(Unit _arg1)
            {
                // Single float after the pointer. PointerFloatPairLoader below declares a delegate
                // type with two float parameters.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, float, cudaError_enum>>(StringPool.GetMessage(95699), typeof(cudaError_enum), new[]{typeof(IntPtr), typeof(float)});
            }
        }
        [Serializable]
        internal partial class PointerFloatPairLoader : FSharpFunc<Unit, Func<IntPtr, float, float, cudaError_enum>>
        {
            /// <summary>
            /// Empty internal constructor, like the others. The class is declared partial, and the
            /// Func type it derives from fixes its Invoke result as IntPtr, float, float returning
            /// cudaError_enum.
            /// </summary>
            internal PointerFloatPairLoader()
            {
            }
        }
    }
}
