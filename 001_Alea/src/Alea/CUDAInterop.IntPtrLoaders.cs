/*
 * Builds typed delegates for native entry points that return cudaError_enum, with one small class
 * for each delegate shape. Each class is an F# function from unit. Its Invoke reads a name from
 * StringPool at a fixed integer index and passes that name, the return type and an array of
 * parameter types to InteropUtil.Instance.readCUDADllMethod, then returns the result as the
 * delegate. The classes hold no fields and share no state; the only common piece is the
 * InteropUtil.Instance object they all call. Invoke keeps no result, so each call repeats the
 * lookup, and callers decide when to invoke and whether to keep the delegate.
 */
namespace Alea
{
    using System;

    using Microsoft.FSharp.Core;

    using Licensing;

    public static partial class CUDAInterop
    {
        internal partial class CudaFunc5ArgLoaderD : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The Unit argument is ignored; it exists only because FSharpFunc&lt;Unit, T&gt;
            /// requires one, so a caller passes the unit value to trigger the lookup. The delegate
            /// takes five IntPtr values, matching the five typeof(IntPtr) entries in the array
            /// below.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // Three things must agree here: the generic delegate type, typeof(cudaError_enum)
                // as the return type, and the parameter types in the same order as the delegate's.
                // When a signature changes, edit all three together.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93327),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// The class has no fields, so a serialized instance carries no data. After
        /// deserialization, Invoke behaves the same because it reads StringPool and InteropUtil
        /// only at call time.
        /// </summary>
        [Serializable]
        internal class IntPtrPairLoaderOne : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is internal and empty, so only this assembly can create instances,
            /// and Invoke needs no setup beforehand.
            /// </summary>
            internal IntPtrPairLoaderOne()
            {
            }

            /// <summary>
            /// The IntPtrPairLoader classes numbered One to Seven all build this same two-IntPtr
            /// delegate type. They differ only in the pool index, so the class a caller creates
            /// decides which name is looked up, not the type it receives.
            /// </summary>
            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93368),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrPairLoaderTwo : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor takes nothing and the class keeps no fields, so every instance of
            /// this class behaves the same way.
            /// </summary>
            internal IntPtrPairLoaderTwo()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This class uses index 93405, while IntPtrPairLoaderOne uses 93368. If these
                // constants were swapped, callers would get a delegate of the right type looked up
                // under another name, and the type checker could not catch it.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93405),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrPairLoaderThree : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal IntPtrPairLoaderThree()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The array has the same two IntPtr entries as its siblings; only the index 93442
                // makes this loader distinct.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93442),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// This is the first of three loaders that differ only in the width of the middle argument:
        /// byte here, ushort in IntPtrUShortIntPtrLoader and uint in IntPtrUIntIntPtrLoader.
        /// </summary>
        [Serializable]
        internal class IntPtrByteIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, byte, IntPtr, cudaError_enum>>
        {
            internal IntPtrByteIntPtrLoader()
            {
            }

            public override Func<IntPtr, byte, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // typeof(byte) is the middle entry of the array, at index 1, to line up with the
                // byte in the delegate's second generic position.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, byte, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93481),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(byte), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrUShortIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, ushort, IntPtr, cudaError_enum>>
        {
            internal IntPtrUShortIntPtrLoader()
            {
            }

            public override Func<IntPtr, ushort, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the ushort member of the trio. The delegate shape and the array both
                // carry ushort at index 1; everything else matches the byte version.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, ushort, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93508),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(ushort), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrUIntIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, cudaError_enum>>
        {
            internal IntPtrUIntIntPtrLoader()
            {
            }

            public override Func<IntPtr, uint, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the uint member of the trio, with uint at index 1 in both the delegate
                // type and the array.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, uint, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93537),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(uint), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// The same byte, ushort and uint pattern appears here in five-argument form: two IntPtr
        /// values, the integer third, then two more IntPtr values.
        /// </summary>
        [Serializable]
        internal class TwoIntPtrByteTwoIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, cudaError_enum>>
        {
            internal TwoIntPtrByteTwoIntPtrLoader()
            {
            }

            public override Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // typeof(byte) is third in the array, at index 2, matching the delegate's third
                // generic argument. The pool index 93566 separates this loader from its ushort and
                // uint siblings.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93566),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(byte), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class TwoIntPtrUShortTwoIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, cudaError_enum>>
        {
            internal TwoIntPtrUShortTwoIntPtrLoader()
            {
            }

            public override Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the ushort variant of the five-argument shape, with ushort at index 2 in
                // both places.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93597),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(ushort), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class TwoIntPtrUIntTwoIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, cudaError_enum>>
        {
            internal TwoIntPtrUIntTwoIntPtrLoader()
            {
            }

            public override Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the uint variant of the five-argument shape, with uint at index 2 in
                // both places.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93630),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(uint), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// This is a four-argument shape: one IntPtr, then the integer, then two IntPtr values. It
        /// again comes in byte, ushort and uint variants.
        /// </summary>
        [Serializable]
        internal class IntPtrByteTwoIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, byte, IntPtr, IntPtr, cudaError_enum>>
        {
            internal IntPtrByteTwoIntPtrLoader()
            {
            }

            public override Func<IntPtr, byte, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The four-entry array puts typeof(byte) at index 1, directly after the leading
                // IntPtr.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, byte, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93663),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(byte), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrUShortTwoIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, ushort, IntPtr, IntPtr, cudaError_enum>>
        {
            internal IntPtrUShortTwoIntPtrLoader()
            {
            }

            public override Func<IntPtr, ushort, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the ushort variant of the four-argument shape, with ushort at index 1.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, ushort, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93694),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(ushort), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrUIntTwoIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, IntPtr, cudaError_enum>>
        {
            internal IntPtrUIntTwoIntPtrLoader()
            {
            }

            public override Func<IntPtr, uint, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the uint variant of the four-argument shape, with uint at index 1.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, uint, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93727),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(uint), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// This is a six-argument shape: two IntPtr values, the integer third, then three IntPtr
        /// values.
        /// </summary>
        [Serializable]
        internal class TwoIntPtrByteThreeIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            internal TwoIntPtrByteThreeIntPtrLoader()
            {
            }

            public override Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The array has six entries. The integer stays at index 2 in all three
                // six-argument loaders; only its type changes.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93760),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(byte), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class TwoIntPtrUShortThreeIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            internal TwoIntPtrUShortThreeIntPtrLoader()
            {
            }

            public override Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the ushort variant of the six-argument shape. The array length of six
                // must match the six generic arguments before cudaError_enum.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93795),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(ushort), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class TwoIntPtrUIntThreeIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            internal TwoIntPtrUIntThreeIntPtrLoader()
            {
            }

            public override Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the uint variant of the six-argument shape, at pool index 93832.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93832),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr), typeof(uint), typeof(IntPtr), typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// This is the fourth two-IntPtr loader. Its shape matches IntPtrPairLoaderOne; only the
        /// index 93869 differs.
        /// </summary>
        [Serializable]
        internal class IntPtrPairLoaderFour : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal IntPtrPairLoaderFour()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The same return type and parameter array as the other pair loaders are used
                // here, so the string read at 93869 is all that sets this lookup apart.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93869),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrPairLoaderFive : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal IntPtrPairLoaderFive()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the fifth two-IntPtr loader, at index 93902.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93902),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        /// <summary>
        /// This is the only loader in this group whose delegate takes a single IntPtr.
        /// </summary>
        [Serializable]
        internal class SingleIntPtrLoader : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal SingleIntPtrLoader()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The parameter array has exactly one element, typeof(IntPtr), matching
                // Func<IntPtr, cudaError_enum>.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93949),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrPairLoaderSix : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal IntPtrPairLoaderSix()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the sixth two-IntPtr loader, at index 93978.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(93978),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal class IntPtrPairLoaderSeven : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal IntPtrPairLoaderSeven()
            {
            }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // This is the seventh two-IntPtr loader, at index 94015, the highest index used in
                // this group.
                return InteropUtil.Instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(
                    StringPool.ReadString(94015),
                    typeof(cudaError_enum),
                    new Type[] { typeof(IntPtr), typeof(IntPtr) });
            }
        }

        [Serializable]
        internal partial class IntPtrPairUIntLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is parameterless and internal, like the others. The FSharpFunc base
            /// fixes this loader's delegate type as two IntPtr values and a uint, returning
            /// cudaError_enum.
            /// </summary>
            internal IntPtrPairUIntLoader()
            {
            }
        }
    }
}
