/*
 * Builds typed delegates for native driver entry points, one small loader class per call
 * signature, and every one of them returns cudaError_enum. Each loader is an F# function from
 * unit. Its Invoke reads the entry name from Licensing.StringPool and reads the parameter array
 * length and each slot index from Licensing.EmbeddedData. It then fills a Type array with the
 * native parameter types and hands name, return type and parameter types to
 * InteropUtil.Instance.readCUDADllMethod, whose generic argument fixes the delegate type returned.
 * The loaders declare no fields and nothing in them depends on call order.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    using StaticError = CUDAInterop.cudaError_enum;

    public static partial class CUDAInterop
    {
        internal partial class IntPtrPairUIntLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            /// <summary>
            /// Overrides the F# function body. The return type is written with nint while the base
            /// type uses IntPtr, which compiles because nint and IntPtr are identity-convertible.
            /// This class stores no result, so each call repeats the whole lookup.
            /// </summary>
            public override Func<nint, nint, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                // The shared InteropUtil singleton does the actual native lookup, so every loader
                // in this file goes through the same instance.
                var iu = InteropUtil.Instance;
                // The entry point name is read from the string pool at a fixed offset rather than
                // written as a literal. A wrong offset would look up some other name, and the Func
                // type below would no longer describe that function.
                var name = Licensing.StringPool.ReadString(94066);
                // Every loader here declares the native return as cudaError_enum. This must agree
                // with the last type argument of the Func requested below, or the delegate would
                // not describe the native call.
                Type retT = typeof(CUDAInterop.cudaError_enum);
                // The array length comes from embedded data. It must equal the Func's parameter
                // count, three here, so that each slot written below exists and none is left null.
                Type[] paramTs = new Type[
                  Licensing.EmbeddedData.ReadInt32(143227)];
                // Slot indices are also read at run time. The types must end up in the same order
                // as the Func type arguments (pointer, pointer, uint), because the native argument
                // list is matched by position.
                paramTs[Licensing.EmbeddedData.ReadInt32(143231)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143235)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143239)] = typeof(uint);
                // The generic argument picks the delegate type that is handed back, while name,
                // retT and paramTs describe the native side. The Func type and paramTs must
                // therefore list the same types in the same order.
                return iu.readCUDADllMethod<Func<nint, nint, uint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        /// <summary>
        /// Carries [Serializable] but has no fields, so a serialized instance records nothing
        /// beyond its type.
        /// </summary>
        [Serializable]
        internal class PointerPointerUintLoaderB : FSharpFunc<Unit, Func<nint, nint, uint, StaticError>>
        {
            /// <summary>
            /// Parameterless internal constructor. Instances hold no state, so any two are
            /// interchangeable.
            /// </summary>
            internal PointerPointerUintLoaderB()
            {
            }

            /// <summary>
            /// Same three-argument shape (pointer, pointer, uint) as IntPtrPairUIntLoader. The two
            /// differ only in the pooled name, so the name offset alone decides which native
            /// function the delegate binds to.
            /// </summary>
            public override Func<nint, nint, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                // Offset differs from the one in IntPtrPairUIntLoader. Swapping the two offsets
                // would still compile, because both loaders request the same Func type.
                var name = Licensing.StringPool.ReadString(94111);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs = new Type[
                  Licensing.EmbeddedData.ReadInt32(143243)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143247)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143251)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143255)] = typeof(uint);
                return
                  iu.readCUDADllMethod<Func<nint, nint, uint, cudaError_enum>>(
                    name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerLoaderA : FSharpFunc<Unit, Func<nint, StaticError>>
        {
            internal PointerLoaderA()
            {
            }

            /// <summary>
            /// Single-pointer signature. PointerLoaderB through PointerLoaderG request the
            /// identical Func&lt;nint, cudaError_enum&gt; and differ only by name offset, so a
            /// change to this shape has to be repeated in each of them.
            /// </summary>
            public override Func<nint, StaticError> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94160);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                // For a one-parameter call the embedded length must be one and the single index
                // must be zero. An index outside the array throws IndexOutOfRangeException, and a
                // length above one leaves a null entry in paramTs.
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143259)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143263)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerAttributeLoaderA :
            FSharpFunc<Unit, Func<nint, CUDAInterop.CUpointer_attribute_enum, nint, StaticError>>
        {
            internal PointerAttributeLoaderA()
            {
            }

            /// <summary>
            /// Takes a pointer, a CUpointer_attribute_enum and a second pointer. The enum is listed
            /// by its own type in paramTs, and delegate marshalling passes an enum as its
            /// underlying integer value.
            /// </summary>
            public override Func<nint, CUpointer_attribute_enum, nint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94207);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs = new Type[
                  Licensing.EmbeddedData.ReadInt32(143267)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143271)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143275)] =
                  typeof (CUDAInterop.CUpointer_attribute_enum);
                paramTs[Licensing.EmbeddedData.ReadInt32(143279)] = typeof(nint);
                return
                  iu.readCUDADllMethod<Func<nint, CUpointer_attribute_enum, nint, cudaError_enum>>(
                    name, retT, paramTs);
            }
        }

        [Serializable]
        internal class PointerAttributeLoaderB :
            FSharpFunc<Unit, Func<nint, CUDAInterop.CUpointer_attribute_enum, nint, StaticError>>
        {
            internal PointerAttributeLoaderB()
            {
            }

            /// <summary>
            /// Same signature as PointerAttributeLoaderA. Only the name read on the next line
            /// differs, so callers get two separately bound delegates of the same type.
            /// </summary>
            public override Func<nint, CUpointer_attribute_enum, nint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                // Pool offset distinct from PointerAttributeLoaderA's. It is the only thing
                // telling the two attribute loaders apart.
                var name = Licensing.StringPool.ReadString(94250);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs = new Type[
                  Licensing.EmbeddedData.ReadInt32(143283)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143287)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143291)] =
                  typeof (CUDAInterop.CUpointer_attribute_enum);
                paramTs[Licensing.EmbeddedData.ReadInt32(143295)] = typeof(nint);
                return
                  iu.readCUDADllMethod<Func<nint, CUpointer_attribute_enum, nint, cudaError_enum>>(
                    name, retT, paramTs);
            }
        }

        [Serializable]
        internal class PointerUintLoader : FSharpFunc<Unit, Func<nint, uint, StaticError>>
        {
            internal PointerUintLoader()
            {
            }

            /// <summary>
            /// Pointer plus uint. PointerUintLoaderB has exactly this shape and differs only in its
            /// name offset.
            /// </summary>
            public override Func<nint, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94293);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143299)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143303)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143307)] = typeof(uint);
                return iu.readCUDADllMethod<Func<nint, uint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerUintIntLoader : FSharpFunc<Unit, Func<nint, uint, int, StaticError>>
        {
            internal PointerUintIntLoader()
            {
            }

            /// <summary>
            /// The only loader here with a signed int parameter. paramTs must hold typeof(int) in
            /// the last slot to match the Func's third argument; writing uint there would disagree
            /// with the delegate type.
            /// </summary>
            public override Func<nint, uint, int, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                // Name offset for the pointer, uint, int entry point. It must name a native
                // function whose third argument is a signed 32-bit value.
                var name = Licensing.StringPool.ReadString(94322);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143311)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143315)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143319)] = typeof(uint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143323)] = typeof(int);
                return iu.readCUDADllMethod<Func<nint, uint, int, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerPointerLoaderA : FSharpFunc<Unit, Func<nint, nint, StaticError>>
        {
            internal PointerPointerLoaderA()
            {
            }

            /// <summary>
            /// Two-pointer shape, which PointerPointerLoaderB and PointerPointerLoaderC also use
            /// with different names.
            /// </summary>
            public override Func<nint, nint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94375);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143327)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143331)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143335)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerPointerLoaderB : FSharpFunc<Unit, Func<nint, nint, StaticError>>
        {
            internal PointerPointerLoaderB()
            {
            }

            /// <summary>
            /// Same body as PointerPointerLoaderA apart from the pooled name.
            /// </summary>
            public override Func<nint, nint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94414);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143339)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143343)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143347)] = typeof(nint);
                return
                  iu.readCUDADllMethod<Func<nint, nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerPointerUintLoaderC : FSharpFunc<Unit, Func<nint, nint, uint, StaticError>>
        {
            internal PointerPointerUintLoaderC()
            {
            }

            /// <summary>
            /// Third loader of the pointer, pointer, uint shape, after IntPtrPairUIntLoader and
            /// PointerPointerUintLoaderB.
            /// </summary>
            public override Func<nint, nint, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94447);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs = new Type[
                  Licensing.EmbeddedData.ReadInt32(143351)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143355)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143359)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143363)] = typeof(uint);
                return
                  iu.readCUDADllMethod<Func<nint, nint, uint, cudaError_enum>>(
                    name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerPointerPointerUintLoader : FSharpFunc<Unit, Func<nint, nint, nint, uint, StaticError>>
        {
            internal PointerPointerPointerUintLoader()
            {
            }

            /// <summary>
            /// Three pointers followed by a uint, so the embedded length must be four and all four
            /// indices must be distinct. If two indices coincided, one type would overwrite another
            /// and leave a null slot.
            /// </summary>
            public override Func<nint, nint, nint, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                // Name offset for the four-argument entry. The Func type below fixes how many
                // native arguments the delegate passes.
                var name = Licensing.StringPool.ReadString(94482);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs = new Type[
                  Licensing.EmbeddedData.ReadInt32(143367)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143371)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143375)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143379)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143383)] = typeof(uint);
                return
                  iu.readCUDADllMethod<Func<nint, nint, nint, uint, cudaError_enum>>(
                    name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerLoaderB : FSharpFunc<Unit, Func<nint, StaticError>>
        {
            internal PointerLoaderB()
            {
            }

            /// <summary>
            /// Another single-pointer loader. Its body matches PointerLoaderA except for the name
            /// offset.
            /// </summary>
            public override Func<nint, StaticError> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94527);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143387)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143391)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerLoaderC : FSharpFunc<Unit, Func<nint, StaticError>>
        {
            internal PointerLoaderC()
            {
            }

            /// <summary>
            /// Single-pointer loader; only the offset read on the next line distinguishes it.
            /// </summary>
            public override Func<nint, StaticError> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94554);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143395)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143399)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerLoaderD : FSharpFunc<Unit, Func<nint, StaticError>>
        {
            internal PointerLoaderD()
            {
            }

            /// <summary>
            /// Single-pointer loader with its own name offset and the same Func type as its
            /// siblings.
            /// </summary>
            public override Func<nint, StaticError> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94593);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143403)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143407)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerUintLoaderB : FSharpFunc<Unit, Func<nint, uint, StaticError>>
        {
            internal PointerUintLoaderB()
            {
            }

            /// <summary>
            /// Pointer plus uint, matching PointerUintLoader apart from the pooled name.
            /// </summary>
            public override Func<nint, uint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94630);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143411)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143415)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143419)] = typeof(uint);
                return iu.readCUDADllMethod<Func<nint, uint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerPointerLoaderC : FSharpFunc<Unit, Func<nint, nint, StaticError>>
        {
            internal PointerPointerLoaderC()
            {
            }

            /// <summary>
            /// Two-pointer loader, the third one with this exact shape.
            /// </summary>
            public override Func<nint, nint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94657);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143423)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143427)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143431)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerLoaderE : FSharpFunc<Unit, Func<nint, StaticError>>
        {
            internal PointerLoaderE()
            {
            }

            /// <summary>
            /// Single-pointer loader; the one-slot array and index follow the same one-and-zero
            /// rule as in PointerLoaderA.
            /// </summary>
            public override Func<nint, StaticError> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94684);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143435)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143439)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerLoaderF : FSharpFunc<Unit, Func<nint, StaticError>>
        {
            internal PointerLoaderF()
            {
            }

            /// <summary>
            /// Single-pointer loader, bound by its own name offset.
            /// </summary>
            public override Func<nint, StaticError> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94709);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143443)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143447)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerLoaderG : FSharpFunc<Unit, Func<nint, StaticError>>
        {
            internal PointerLoaderG()
            {
            }

            /// <summary>
            /// Last of the single-pointer loaders in this file; everything except the name offset
            /// matches PointerLoaderA.
            /// </summary>
            public override Func<nint, StaticError> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94746);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143451)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143455)] = typeof(nint);
                return iu.readCUDADllMethod<Func<nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class PointerPointerPointerLoader : FSharpFunc<Unit, Func<nint, nint, nint, StaticError>>
        {
            internal PointerPointerPointerLoader()
            {
            }

            /// <summary>
            /// Three pointers with no trailing count. PointerPointerPointerUintLoader differs from
            /// it only by the final uint, so the two Func types are distinct and cannot be swapped.
            /// </summary>
            public override Func<nint, nint, nint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94781);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs = new Type[
                  Licensing.EmbeddedData.ReadInt32(143459)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143463)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143467)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143471)] = typeof(nint);
                return
                  iu.readCUDADllMethod
                    <Func<nint, nint, nint, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class FunctionAttributeLoader :
            FSharpFunc<Unit,
              Func<nint, CUDAInterop.CUfunction_attribute_enum, nint, StaticError>>
        {
            internal FunctionAttributeLoader()
            {
            }

            /// <summary>
            /// Pairs a pointer with a CUfunction_attribute_enum and a second pointer. The pattern
            /// mirrors the pointer-attribute loaders, but the enum type differs, so the delegate
            /// types are distinct.
            /// </summary>
            public override Func<nint, CUfunction_attribute_enum, nint, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                // Name offset for the function-attribute entry point. The enum type in paramTs
                // must match the native function's second parameter.
                var name = Licensing.StringPool.ReadString(94818);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs = new Type[
                  Licensing.EmbeddedData.ReadInt32(143475)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143479)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143483)] =
                  typeof (CUDAInterop.CUfunction_attribute_enum);
                paramTs[Licensing.EmbeddedData.ReadInt32(143487)] = typeof(nint);
                return
                  iu.readCUDADllMethod
                    <Func<nint, CUfunction_attribute_enum, nint, cudaError_enum>>(
                    name, retT, paramTs);
            }
        }
        [Serializable]
        internal class FunctionCacheLoader : FSharpFunc<Unit, Func<nint, CUDAInterop.CUfunc_cache_enum, StaticError>>
        {
            internal FunctionCacheLoader()
            {
            }

            /// <summary>
            /// Two arguments: a pointer and a CUfunc_cache_enum value, which is marshalled as its
            /// underlying integer.
            /// </summary>
            public override Func<nint, CUfunc_cache_enum, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94855);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143491)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143495)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143499)] =
                  typeof (CUDAInterop.CUfunc_cache_enum);
                return iu.readCUDADllMethod<Func<nint, CUfunc_cache_enum, cudaError_enum>>(name, retT, paramTs);
            }
        }
        [Serializable]
        internal class SharedConfigLoader :
            FSharpFunc<Unit, Func<nint, CUDAInterop.CUsharedconfig_enum, StaticError>>
        {
            internal SharedConfigLoader()
            {
            }

            /// <summary>
            /// Same two-argument pattern as FunctionCacheLoader, with CUsharedconfig_enum as the
            /// second parameter type.
            /// </summary>
            public override Func<nint, CUsharedconfig_enum, cudaError_enum> Invoke(Unit _arg1)
            {
                var iu = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(94896);
                Type retT = typeof(CUDAInterop.cudaError_enum);
                Type[] paramTs =
                  new Type[Licensing.EmbeddedData.ReadInt32(143503)];
                paramTs[Licensing.EmbeddedData.ReadInt32(143507)] = typeof(nint);
                paramTs[Licensing.EmbeddedData.ReadInt32(143511)] =
                  typeof (CUDAInterop.CUsharedconfig_enum);
                return
                  iu.readCUDADllMethod<Func<nint, CUsharedconfig_enum, cudaError_enum>>(
                    name, retT, paramTs);
            }
        }
        [Serializable]
        internal partial class KernelLaunchLoader : FSharpFunc<Unit,
          Func<IntPtr, uint, uint, uint, uint, uint, uint, uint, IntPtr, IntPtr, IntPtr, StaticError>>
        {
            /// <summary>
            /// Parameterless constructor with no state. The base Func type for this loader takes an
            /// IntPtr, seven uint values and three IntPtrs, and returns the same error enum as the
            /// other loaders.
            /// </summary>
            internal KernelLaunchLoader()
            {
            }
        }
    }
}
