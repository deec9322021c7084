/*
 * Builds typed delegates for entry points loaded through InteropUtil.readCUDADllMethod, with one
 * nested CUDAInterop class per entry point. Each class is an F# function from Unit, so F# code can
 * apply it and receive a Func delegate. Its Invoke reads an entry-point name from StringPool by a
 * fixed numeric key. It pairs that name with the return type and the ordered parameter types,
 * hands all three to InteropUtil.Instance.readCUDADllMethod, and returns the delegate that call
 * yields. Several classes share one delegate shape and differ only in the pool key, so the key
 * alone decides which entry point a class binds.
 */
using System;
using Microsoft.FSharp.Core;

using StringPool = Licensing.StringPool;

namespace Alea
{
    #region Modules

    public static partial class CUDAInterop
    {
        internal partial class D3d9DeviceListPtrFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.CUd3d9DeviceList_enum, CUDAInterop.cudaError_enum>>
        {
            #region Methods

            /// <summary>
            /// Ignores its Unit argument and builds the lookup for a five-argument entry point
            /// whose last argument is a CUd3d9DeviceList_enum. It stores nothing in fields, so each
            /// call reads the name and calls readCUDADllMethod again.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.CUd3d9DeviceList_enum, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                // Obtained from the static Instance property on each call. Every Invoke in this
                // file goes through this object to do the actual lookup.
                var interopUtil = InteropUtil.Instance;
                // The entry-point name is kept in StringPool under a numeric key rather than
                // written here. The key has to stay paired with this class's signature: a key for
                // a different function would pair that function's name with this delegate type.
                var methodName = StringPool.ReadString(98014);
                // Passed separately from the delegate type, and it must equal the last type
                // argument of the Func below. Every Invoke in this file passes cudaError_enum
                // here.
                var returnType = typeof(cudaError_enum);
                // Parameter types in call order, matching the Func type arguments one for one.
                // That gives five entries for a Func with six type arguments: five inputs plus the
                // result.
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(IntPtr),
                    typeof(CUd3d9DeviceList_enum)
                };
                // The generic argument, returnType and parameterTypes all describe the same
                // signature, so any change to one has to be made to all three.
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, uint, IntPtr, CUd3d9DeviceList_enum, cudaError_enum>>(methodName, returnType, parameterTypes);
            }

            #endregion
        }

        #endregion
    }

    public static partial class CUDAInterop
    {
        /// <summary>
        /// Declares no fields, so serializing an instance carries no state.
        /// </summary>
        [Serializable]
        internal class PtrPtrUintPtrFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.cudaError_enum>>
        {
            /// <summary>
            /// Internal, so only code in this assembly creates the factory, and there is nothing to
            /// initialise.
            /// </summary>
            internal PtrPtrUintPtrFactory()
            {
            }

            /// <summary>
            /// Binds an entry point taking pointer, pointer, uint, pointer. This is the same shape
            /// as D3d9DeviceListPtrFactory without the trailing enum argument.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                // Pool key 98047 selects the name. The key, not the class name, decides which
                // entry point is bound.
                var methodName = StringPool.ReadString(98047);
                var returnType = typeof(cudaError_enum);
                // Four types for a Func with five type arguments. The uint sits third and must
                // stay there to match the delegate.
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(IntPtr)
                };
                // Returns the delegate straight to the caller of Invoke; nothing in this class
                // keeps a reference to it.
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, uint, IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrUintPtrIntFactory : FSharpFunc<Unit, Func<IntPtr, uint, IntPtr, int, CUDAInterop.cudaError_enum>>
        {
            internal PtrUintPtrIntFactory()
            {
            }

            /// <summary>
            /// The last argument is a signed int rather than a uint. The two are kept distinct
            /// because parameterTypes and the Func arguments must name exactly the same types.
            /// </summary>
            public override Func<IntPtr, uint, IntPtr, int, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98084);
                var returnType = typeof(cudaError_enum);
                // The order is pointer, uint, pointer, int, matching Func<IntPtr, uint, IntPtr,
                // int, cudaError_enum> position by position.
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(IntPtr),
                    typeof(int)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, uint, IntPtr, int, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrOnlyFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal PtrOnlyFactory()
            {
            }

            /// <summary>
            /// Binds a single-pointer entry point. PtrOnlySecondFactory through PtrOnlySixthFactory
            /// have this exact delegate type and differ from it only in the pool key.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98131);
                var returnType = typeof(cudaError_enum);
                // A one-element array for a Func with two type arguments: the IntPtr input and the
                // cudaError_enum result.
                var parameterTypes = new[]
                {
                    typeof(IntPtr)
                };
                // Because six factories request this same Func type, the returned delegates are
                // told apart only by the name read above.
                return interopUtil.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrPtrUintOnlyFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal PtrPtrUintOnlyFactory()
            {
            }

            /// <summary>
            /// A three-argument form: two pointers followed by a uint.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98178);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrUintOnlyFactory : FSharpFunc<Unit, Func<IntPtr, uint, cudaError_enum>>
        {
            internal PtrUintOnlyFactory()
            {
            }

            /// <summary>
            /// Pointer, then uint. PtrUintAltFactory returns the same delegate type under a
            /// different pool key.
            /// </summary>
            public override Func<IntPtr, uint, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98239);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(uint)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, uint, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrOnlySecondFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal PtrOnlySecondFactory()
            {
            }

            /// <summary>
            /// Same delegate type as PtrOnlyFactory; only the key passed to StringPool.ReadString
            /// differs.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98284);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class UintPtrOnlyFactory : FSharpFunc<Unit, Func<uint, IntPtr, cudaError_enum>>
        {
            internal UintPtrOnlyFactory()
            {
            }

            /// <summary>
            /// The order is uint first, then pointer, the reverse of PtrUintOnlyFactory. Swapping
            /// the two entries in parameterTypes would no longer match Func&lt;uint, IntPtr,
            /// cudaError_enum&gt;.
            /// </summary>
            public override Func<uint, IntPtr, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98333);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(uint),
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<uint, IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class UintPtrAltFactory : FSharpFunc<Unit, Func<uint, IntPtr, cudaError_enum>>
        {
            internal UintPtrAltFactory()
            {
            }

            /// <summary>
            /// Same delegate type as UintPtrOnlyFactory, but the pool key read next selects a
            /// different name.
            /// </summary>
            public override Func<uint, IntPtr, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98370);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(uint),
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<uint, IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrUintAltFactory : FSharpFunc<Unit, Func<IntPtr, uint, cudaError_enum>>
        {
            internal PtrUintAltFactory()
            {
            }

            /// <summary>
            /// Same shape as PtrUintOnlyFactory, bound to the name stored under a different key.
            /// </summary>
            public override Func<IntPtr, uint, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98411);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(uint)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, uint, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrPtrPtrPtrUintUintFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, uint, cudaError_enum>>
        {
            internal PtrPtrPtrPtrUintUintFactory()
            {
            }

            /// <summary>
            /// The widest signature without an enum argument in this file: four pointers followed
            /// by two uints.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, uint, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98462);
                var returnType = typeof(cudaError_enum);
                // Six types for a Func with seven type arguments. The two uints come last, in that
                // order.
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(uint)
                };
                // The Func carries seven type arguments, and only the last one, cudaError_enum, is
                // the result.
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, uint, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrPtrUintUintFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, uint, cudaError_enum>>
        {
            internal PtrPtrUintUintFactory()
            {
            }

            /// <summary>
            /// Two pointers, then two uints. PtrPtrUintUintSecondFactory and
            /// PtrPtrUintUintThirdFactory share this delegate type and differ only by pool key.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, uint, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98537);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(uint)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrPtrUintUintSecondFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, uint, cudaError_enum>>
        {
            internal PtrPtrUintUintSecondFactory()
            {
            }

            /// <summary>
            /// The second binding of the two-pointer, two-uint shape; its name comes from its own
            /// pool key.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, uint, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98594);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(uint)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrPtrUintUintThirdFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, uint, cudaError_enum>>
        {
            internal PtrPtrUintUintThirdFactory()
            {
            }

            /// <summary>
            /// The third binding of that shape, again told apart only by its key.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, uint, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98661);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(uint)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, uint, uint, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrPtrPtrUintUintFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, uint, uint, cudaError_enum>>
        {
            internal PtrPtrPtrUintUintFactory()
            {
            }

            /// <summary>
            /// Three pointers followed by two uints, one pointer fewer than
            /// PtrPtrPtrPtrUintUintFactory.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, uint, uint, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98722);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(uint)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, uint, uint, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrOnlyThirdFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal PtrOnlyThirdFactory()
            {
            }

            /// <summary>
            /// Another single-pointer binding; the key read below is what separates it from the
            /// other PtrOnly factories.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98785);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class NoArgFactory : FSharpFunc<Unit, Func<cudaError_enum>>
        {
            internal NoArgFactory()
            {
            }

            /// <summary>
            /// Binds an entry point that takes no arguments and returns cudaError_enum.
            /// </summary>
            public override Func<cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98808);
                var returnType = typeof(cudaError_enum);
                // An empty array, not null, describes zero parameters. This matches
                // Func<cudaError_enum>, whose only type argument is the result.
                var parameterTypes = new Type[0];
                // The single type argument here is the result type, the same type passed as
                // returnType.
                return interopUtil.readCUDADllMethod<Func<cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrOnlyFourthFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal PtrOnlyFourthFactory()
            {
            }

            /// <summary>
            /// A single-pointer binding under its own pool key.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98827);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrPtrPtrFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            internal PtrPtrPtrFactory()
            {
            }

            /// <summary>
            /// Three pointer arguments and no integer arguments.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98880);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrOnlyFifthFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal PtrOnlyFifthFactory()
            {
            }

            /// <summary>
            /// A single-pointer binding whose delegate type is identical to PtrOnlyFactory's.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98929);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrOnlySixthFactory : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            internal PtrOnlySixthFactory()
            {
            }

            /// <summary>
            /// The last single-pointer binding in this file; five other factories share its
            /// delegate type.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(98976);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class PtrPtrOnlyFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal PtrPtrOnlyFactory()
            {
            }

            /// <summary>
            /// Two pointer arguments, no integers.
            /// </summary>
            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(99033);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr)
                };
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal class D3d10DeviceListPtrFactory : FSharpFunc<Unit, Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.CUd3d10DeviceList_enum, CUDAInterop.cudaError_enum>>
        {
            internal D3d10DeviceListPtrFactory()
            {
            }

            /// <summary>
            /// Mirrors D3d9DeviceListPtrFactory, with CUd3d10DeviceList_enum as the fifth argument.
            /// The enum type in parameterTypes and in the Func have to change together.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.CUd3d10DeviceList_enum, CUDAInterop.cudaError_enum> Invoke(Unit _arg1)
            {
                var interopUtil = InteropUtil.Instance;
                var methodName = StringPool.ReadString(99066);
                var returnType = typeof(cudaError_enum);
                var parameterTypes = new[]
                {
                    typeof(IntPtr),
                    typeof(IntPtr),
                    typeof(uint),
                    typeof(IntPtr),
                    typeof(CUd3d10DeviceList_enum)
                };
                // The enum appears both here and in the parameterTypes array above. If the two
                // disagree, the delegate and its description name different signatures.
                return interopUtil.readCUDADllMethod<Func<IntPtr, IntPtr, uint, IntPtr, CUd3d10DeviceList_enum, cudaError_enum>>(methodName, returnType, parameterTypes);
            }
        }
    }

    public static partial class CUDAInterop
    {
        [Serializable]
        internal partial class NintNintUintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            /// <summary>
            /// A parameterless internal constructor. The class declares no fields, so there is
            /// nothing to initialise.
            /// </summary>
            internal NintNintUintBinding()
            {
            }
        }
    }
}
