/*
 * Builds typed delegates for native cuDNN entry points, one F# function value per call signature.
 * Each loader derives from FSharpFunc<Unit, Func<...>>, so invoking it with unit runs the same
 * three steps. First it reads the entry-point name from Licensing.StringPool. Next it builds a
 * Type[] of parameter types whose length and slot indices come from Licensing.EmbeddedData. Last
 * it passes the name, the Status return type and that array to
 * InteropUtil.Instance.readCUDNNDllMethod, with the matching Func type as the generic argument.
 * The Func type, the Type[] contents and the return type must all describe one signature.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea.cuDNN
{
    /// <summary>
    /// Provide helper functions for calling cuDNN API functions.
    /// </summary>
    public static partial class Interop
    {
        internal partial class NativeFuncLoader7Pointers : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            /// <summary>
            /// Ignores its unit argument and rebuilds the delegate on each call. The result takes
            /// seven IntPtr arguments and returns the native Status code.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                // InteropUtil.Instance is the one shared object every loader in this class goes
                // through; each call reads it into a local.
                InteropUtil interop = InteropUtil.Instance;
                // The entry-point name is looked up by key rather than written inline, so the key
                // decides which native symbol is bound. Changing the key binds a different
                // function under the same delegate type.
                string entryPoint = Licensing.StringPool.ReadString(33623);
                Type returnType = typeof(Status);
                // The array length comes from embedded data. It must exceed the largest slot index
                // read below, or the first out-of-range write throws IndexOutOfRangeException
                // before any native lookup happens.
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33460)];
                // Each slot index is also read from embedded data. If two reads gave the same
                // index, the later write would replace the earlier one and leave another slot
                // null.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33464)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33468)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33472)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33476)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33480)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33484)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33488)] = typeof(IntPtr);
                // The generic argument fixes the type of the returned delegate, so it must agree
                // with returnType and with parameterTypes taken in slot order.
                return interop.readCUDNNDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Loader for a native call that takes a pointer, a DataType enum, an int and a second
        /// pointer, and returns Status. The class declares no fields, so a serialized instance
        /// carries only its type.
        /// </summary>
        [Serializable]
        internal class PointerDataTypeIntPointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, DataType, int, IntPtr, Status>>
        {
            /// <summary>
            /// Internal and empty: only this assembly can create the loader, and nothing has to be
            /// set before Invoke is called.
            /// </summary>
            internal PointerDataTypeIntPointerStatusLoader()
            {
            }

            /// <summary>
            /// Rebuilds the four-parameter delegate each time it is invoked, because the class
            /// holds nothing that could store a result between calls.
            /// </summary>
            public override Func<IntPtr, DataType, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(33682);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33492)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33496)] = typeof(IntPtr);
                // DataType is listed by its enum type, not by int, so the bound delegate's second
                // parameter stays the enum. The slot it lands in must match the second Func
                // parameter.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33500)] = typeof(DataType);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33504)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33508)] = typeof(IntPtr);
                // If the Type[] and the Func generic arguments disagree, the mismatch only shows
                // up when this call binds, not when the code compiles.
                return interop.readCUDNNDllMethod<Func<IntPtr, DataType, int, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Same shape as the previous loader, with a TensorFormat enum inserted after DataType,
        /// which gives five parameters. Its array length and indices come from separate embedded
        /// reads, so changing one loader's signature leaves the others untouched.
        /// </summary>
        [Serializable]
        internal class PointerDataTypeFormatIntPointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, DataType, TensorFormat, int, IntPtr, Status>>
        {
            /// <summary>
            /// Empty internal constructor; the loader carries no configuration of its own.
            /// </summary>
            internal PointerDataTypeFormatIntPointerStatusLoader()
            {
            }

            public override Func<IntPtr, DataType, TensorFormat, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(33741);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33512)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33516)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33520)] = typeof(DataType);
                // TensorFormat is the one extra entry compared with the previous loader. It must
                // stay between the DataType and int entries to mirror the Func type argument
                // order.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33524)] = typeof(TensorFormat);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33528)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33532)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, DataType, TensorFormat, int, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Takes a pointer, an int, then three pointers. Together with the four-, five- and
        /// six-pointer loaders below, it forms a family that differs only in how many trailing
        /// IntPtr arguments follow the int.
        /// </summary>
        [Serializable]
        internal class PointerIntThreePointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal PointerIntThreePointerStatusLoader()
            {
            }

            /// <summary>
            /// Returns a five-parameter delegate; nothing here checks that the native symbol really
            /// has this shape.
            /// </summary>
            public override Func<IntPtr, int, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(33800);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33536)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33540)] = typeof(IntPtr);
                // The lone int sits in the second position. Every other entry is IntPtr, so this
                // slot alone separates the signature from an all-pointer one.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33544)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33548)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33552)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33556)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// One more trailing IntPtr than the previous loader: the Func type, the array length and
        /// the slot writes all grow by one together.
        /// </summary>
        [Serializable]
        internal class PointerIntFourPointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal PointerIntFourPointerStatusLoader()
            {
            }

            public override Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                // Uses its own string-pool key, so this loader binds a different native symbol
                // from the three-pointer variant even though both start with a pointer and an int.
                string entryPoint = Licensing.StringPool.ReadString(33859);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33560)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33564)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33568)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33572)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33576)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33580)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33584)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Takes a pointer, a PoolingMode enum, then six ints, and returns Status.
        /// </summary>
        [Serializable]
        internal class PoolingIntSixStatusLoader : FSharpFunc<Unit, Func<IntPtr, PoolingMode, int, int, int, int, int, int, Status>>
        {
            internal PoolingIntSixStatusLoader()
            {
            }

            /// <summary>
            /// Builds an eight-parameter delegate in which every argument after the mode is a plain
            /// int.
            /// </summary>
            public override Func<IntPtr, PoolingMode, int, int, int, int, int, int, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(33918);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33588)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33592)] = typeof(IntPtr);
                // PoolingMode is described by its enum type. The six int entries that follow share
                // one type, so the Type[] cannot tell their positions apart; what each one means
                // depends on the order callers pass them.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33596)] = typeof(PoolingMode);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33600)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33604)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33608)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33612)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33616)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33620)] = typeof(int);
                return interop.readCUDNNDllMethod<Func<IntPtr, PoolingMode, int, int, int, int, int, int, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Like the previous loader, but with a NanPropagation argument after PoolingMode, which
        /// gives nine parameters. The two loaders bind different entry points and are not
        /// interchangeable.
        /// </summary>
        [Serializable]
        internal class PoolingNanPropagationIntSixStatusLoader : FSharpFunc<Unit, Func<IntPtr, PoolingMode, NanPropagation, int, int, int, int, int, int, Status>>
        {
            internal PoolingNanPropagationIntSixStatusLoader()
            {
            }

            /// <summary>
            /// The delegate's third parameter is NanPropagation; the six ints shift one place right
            /// compared with the loader above.
            /// </summary>
            public override Func<IntPtr, PoolingMode, NanPropagation, int, int, int, int, int, int, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(33979);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33624)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33628)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33632)] = typeof(PoolingMode);
                // This is the only entry that differs from the six-int pooling loader, and it must
                // sit directly after PoolingMode to match the Func.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33636)] = typeof(NanPropagation);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33640)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33644)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33648)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33652)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33656)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33660)] = typeof(int);
                return interop.readCUDNNDllMethod<Func<IntPtr, PoolingMode, NanPropagation, int, int, int, int, int, int, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Takes eight IntPtr arguments and returns Status.
        /// </summary>
        [Serializable]
        internal class EightPointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal EightPointerStatusLoader()
            {
            }

            /// <summary>
            /// Rebuilds the eight-pointer delegate on each call.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(34040);
                Type returnType = typeof(Status);
                // Every slot is IntPtr, so the array contents stay the same whatever order the
                // indices arrive in. Only its length and the entry-point key affect the binding.
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33664)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33668)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33672)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33676)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33680)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33684)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33688)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33692)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33696)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Takes nine IntPtr arguments and returns Status. This is the widest all-pointer signature
        /// among these loaders.
        /// </summary>
        [Serializable]
        internal class NinePointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal NinePointerStatusLoader()
            {
            }

            /// <summary>
            /// Rebuilds the nine-pointer delegate on each call.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(34101);
                Type returnType = typeof(Status);
                // Here the array length must cover nine distinct indices; if it is one short, the
                // last slot write throws.
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33700)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33704)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33708)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33712)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33716)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33720)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33724)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33728)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33732)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33736)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Takes a pointer, a PoolingMode, an int and three pointers, mixing the pooling enum with
        /// the pointer-tail pattern of the pointer-int loaders.
        /// </summary>
        [Serializable]
        internal class PoolingIntThreePointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, PoolingMode, int, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal PoolingIntThreePointerStatusLoader()
            {
            }

            /// <summary>
            /// The returned delegate has six parameters, and only the first and the last three are
            /// pointers.
            /// </summary>
            public override Func<IntPtr, PoolingMode, int, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(34162);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33740)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33744)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33748)] = typeof(PoolingMode);
                // The int entry comes between the enum and the trailing pointers; keep it in that
                // place to match the Func.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33752)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33756)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33760)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33764)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, PoolingMode, int, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Adds NanPropagation after PoolingMode to the previous signature, which gives seven
        /// parameters and a separate entry-point key.
        /// </summary>
        [Serializable]
        internal class PoolingNanIntThreePointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, PoolingMode, NanPropagation, int, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal PoolingNanIntThreePointerStatusLoader()
            {
            }

            /// <summary>
            /// The delegate is the pooling/int/three-pointer shape with one enum argument added in
            /// third place.
            /// </summary>
            public override Func<IntPtr, PoolingMode, NanPropagation, int, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(34223);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33768)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33772)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33776)] = typeof(PoolingMode);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33780)] = typeof(NanPropagation);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33784)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33788)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33792)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33796)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, PoolingMode, NanPropagation, int, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Takes a pointer, an int and five pointers: the five-pointer member of the pointer-int
        /// family.
        /// </summary>
        [Serializable]
        internal class PointerIntFivePointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal PointerIntFivePointerStatusLoader()
            {
            }

            /// <summary>
            /// Rebuilds the seven-parameter delegate on each call.
            /// </summary>
            public override Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(34284);
                Type returnType = typeof(Status);
                // The length for this array is read from the same key offset used for the previous
                // loader's entry-point lookup value, but from EmbeddedData, not StringPool, so the
                // two lookups stay separate.
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33800)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33804)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33808)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33812)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33816)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33820)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33824)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33828)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Takes a pointer, an int and six pointers: the largest member of the pointer-int family.
        /// </summary>
        [Serializable]
        internal class PointerIntSixPointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal PointerIntSixPointerStatusLoader()
            {
            }

            /// <summary>
            /// Rebuilds the eight-parameter delegate on each call.
            /// </summary>
            public override Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(34345);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33832)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33836)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33840)] = typeof(int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33844)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33848)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33852)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33856)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33860)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33864)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, int, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Takes a pointer, an ActivationMode enum and six pointers, and returns Status.
        /// </summary>
        [Serializable]
        internal class ActivationSixPointerStatusLoader : FSharpFunc<Unit, Func<IntPtr, ActivationMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal ActivationSixPointerStatusLoader()
            {
            }

            /// <summary>
            /// The enum sits in second place, where the pointer-int loaders have their int.
            /// </summary>
            public override Func<IntPtr, ActivationMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                string entryPoint = Licensing.StringPool.ReadString(34406);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33868)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33872)] = typeof(IntPtr);
                // ActivationMode is listed by its enum type, so the bound delegate takes the
                // managed enum directly.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33876)] = typeof(ActivationMode);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33880)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33884)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33888)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33892)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33896)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33900)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, ActivationMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Has exactly the same delegate type as EightPointerStatusLoader. Only the string-pool key
        /// and the embedded reads differ, so the two cannot be told apart by type, and callers must
        /// pick the right class.
        /// </summary>
        [Serializable]
        internal class EightPointerAlternateStatusLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            internal EightPointerAlternateStatusLoader()
            {
            }

            /// <summary>
            /// Rebuilds an eight-pointer delegate bound to this loader's own entry point.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                InteropUtil interop = InteropUtil.Instance;
                // This key is the sole source of difference from the other eight-pointer loader;
                // binding the wrong one would still type-check.
                string entryPoint = Licensing.StringPool.ReadString(34457);
                Type returnType = typeof(Status);
                Type[] parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(33904)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33908)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33912)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33916)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33920)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33924)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33928)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33932)] = typeof(IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(33936)] = typeof(IntPtr);
                return interop.readCUDNNDllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>(entryPoint, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal partial class ActivationFunctionLoader : FSharpFunc<Unit, Func<IntPtr, ActivationMode, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, Status>>
        {
            /// <summary>
            /// Internal, empty constructor for the loader whose delegate takes a pointer, an
            /// ActivationMode and ten more pointers; the constructor sets nothing.
            /// </summary>
            internal ActivationFunctionLoader()
            {
            }
        }
    }
}
