/*
 * Exposes cuBLAS routines to the rest of Alea.cuBLAS as lazily produced delegates, and defines the
 * loader closures that build such delegates. The Lazy properties at the top hand back members of
 * Licensing.BlasClosures as they are, so reading a property yields the Lazy itself rather than a
 * delegate; the delegate comes from its Value. The loader classes are F# functions from unit to a
 * Func. A loader's Invoke reads a routine name from Licensing.StringPool, reads the size and slot
 * positions of a Type array from Licensing.EmbeddedData, fills that array with parameter types,
 * and passes name, Status and the array to InteropUtil.Instance.readCUBLASDllMethod. BindingLogger
 * is a separate unit-returning F# function that prints messages to the console.
 */
using System;
using System.Security;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        /// <summary>
        /// Batched geqrf entry for the D prefix. The delegate takes a pointer, two ints, a pointer,
        /// an int, two more pointers and an int, and returns Status. The getter forwards the
        /// Licensing.BlasClosures member unchanged, so every caller shares whatever Lazy that
        /// member holds.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
            DgeqrfBatched
        {
            get { return Licensing.BlasClosures.cublasDgeqrfBatched; }
        }

        /// <summary>
        /// CgeqrfBatched and ZgeqrfBatched use exactly the same delegate type as DgeqrfBatched, so
        /// the compiler cannot tell them apart. Picking the wrong property still compiles, and only
        /// the closure named in the getter decides which routine runs.
        /// </summary>
        internal static Lazy<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
            CgeqrfBatched
        {
            get { return Licensing.BlasClosures.cublasCgeqrfBatched; }
        }

        internal static Lazy<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
            ZgeqrfBatched
        {
            get { return Licensing.BlasClosures.cublasZgeqrfBatched; }
        }

        /// <summary>
        /// GemmOperationRoutineA yields the cublasSgelsBatched closure. Its delegate puts an
        /// Operation value second, then three ints, then two pointer/int pairs, and ends with
        /// pointer, pointer, int before Status. The getter body, not the property name, is what
        /// ties a property to a routine, so read it when wiring a call.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, int, int, int, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status
            >> GemmOperationRoutineA
        {
            get { return Licensing.BlasClosures.cublasSgelsBatched; }
        }

        /// <summary>
        /// B, C and D follow the same pattern with cublasDgelsBatched, cublasCgelsBatched and
        /// cublasZgelsBatched, in that order. All four share one delegate type, so a mix-up between
        /// them is not caught at compile time.
        /// </summary>
        internal static Lazy<Func<IntPtr, Operation, int, int, int, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status
            >> GemmOperationRoutineB
        {
            get { return Licensing.BlasClosures.cublasDgelsBatched; }
        }

        internal static Lazy<Func<IntPtr, Operation, int, int, int, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status
            >> GemmOperationRoutineC
        {
            get { return Licensing.BlasClosures.cublasCgelsBatched; }
        }

        internal static Lazy<Func<IntPtr, Operation, int, int, int, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status
            >> GemmOperationRoutineD
        {
            get { return Licensing.BlasClosures.cublasZgelsBatched; }
        }

        /// <summary>
        /// The four dgmm properties share a delegate whose second argument is a SideMode, followed
        /// by two ints and three pointer/int pairs. As with the other groups, only the closure
        /// named in each getter separates the S, D, C and Z forms.
        /// </summary>
        internal static Lazy<Func<IntPtr, SideMode, int, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
            Sdgmm
        {
            get { return Licensing.BlasClosures.cublasSdgmm; }
        }

        internal static Lazy<Func<IntPtr, SideMode, int, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
            Ddgmm
        {
            get { return Licensing.BlasClosures.cublasDdgmm; }
        }

        internal static Lazy<Func<IntPtr, SideMode, int, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
            Cdgmm
        {
            get { return Licensing.BlasClosures.cublasCdgmm; }
        }

        internal static Lazy<Func<IntPtr, SideMode, int, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
            Zdgmm
        {
            get { return Licensing.BlasClosures.cublasZdgmm; }
        }

        /// <summary>
        /// The tpttr delegates take the handle pointer, a FillMode and one int, then two
        /// consecutive pointers and a trailing int.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, Status>> Stpttr
        {
            get { return Licensing.BlasClosures.cublasStpttr; }
        }

        internal static Lazy<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, Status>> Dtpttr
        {
            get { return Licensing.BlasClosures.cublasDtpttr; }
        }

        internal static Lazy<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, Status>> Ctpttr
        {
            get { return Licensing.BlasClosures.cublasCtpttr; }
        }

        internal static Lazy<Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, Status>> Ztpttr
        {
            get { return Licensing.BlasClosures.cublasZtpttr; }
        }

        /// <summary>
        /// trttp reverses the tail order of tpttr: here the int sits between the two pointers.
        /// Because the two delegate types differ, putting a tpttr Lazy where a trttp one is
        /// expected fails to compile instead of silently misordering arguments.
        /// </summary>
        internal static Lazy<Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>> Strttp
        {
            get { return Licensing.BlasClosures.cublasStrttp; }
        }

        internal static Lazy<Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>> Dtrttp
        {
            get { return Licensing.BlasClosures.cublasDtrttp; }
        }

        internal static Lazy<Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>> Ctrttp
        {
            get { return Licensing.BlasClosures.cublasCtrttp; }
        }

        internal static Lazy<Func<IntPtr, FillMode, int, IntPtr, int, IntPtr, Status>> Ztrttp
        {
            get { return Licensing.BlasClosures.cublasZtrttp; }
        }

        /// <summary>
        /// F# function value from string to unit that writes its argument as one line on standard
        /// output. Because it derives from FSharpFunc, F# code can call it directly as a string
        /// -&gt; unit function.
        /// </summary>
        [Serializable]
        internal class BindingLogger : FSharpFunc<string, Unit>
        {
            internal BindingLogger()
            {
            }

            public override Unit Invoke(string message)
            {
                Console.WriteLine(message);
                // At runtime F# represents the unit value as null, so returning null is how this
                // override produces unit.
                return null;
            }
        }

        /// <summary>
        /// Loader for a delegate that takes one IntPtr and returns Status. The unit argument
        /// carries nothing and only triggers the work.
        /// </summary>
        [Serializable]
        internal class CreateLoader : FSharpFunc<Unit, Func<IntPtr, Status>>
        {
            internal CreateLoader()
            {
            }

            /// <summary>
            /// _arg1 is ignored. Nothing is stored on the instance, so invoking the same loader
            /// twice repeats the whole lookup.
            /// </summary>
            public override Func<IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                // The routine name is read from the string pool at this loader's own offset. That
                // offset is what separates CreateLoader from DestroyLoader, whose delegate
                // signature is identical.
                var name = Licensing.StringPool.ReadString(34698);
                var returnType = typeof (Status);
                // Both the array length and the index written next are read from embedded data,
                // not written as literals. Any slot left unassigned stays null. An index at or
                // beyond the stored length throws IndexOutOfRangeException here, before
                // readCUBLASDllMethod is reached.
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34076)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34080)] = typeof (IntPtr);
                // The generic delegate type and the Type array describe the same signature,
                // argument by argument. Editing one without the other leaves them out of step.
                return instance.readCUBLASDllMethod<Func<IntPtr, Status>>(name, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Same delegate type as CreateLoader. Only the string-pool and embedded-data offsets
        /// differ.
        /// </summary>
        [Serializable]
        internal class DestroyLoader : FSharpFunc<Unit, Func<IntPtr, Status>>
        {
            internal DestroyLoader()
            {
            }

            public override Func<IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(34729);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34084)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34088)] = typeof (IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, Status>>(name, returnType, parameterTypes);
            }
        }

        /// <summary>
        /// GetVersion, SetStream, GetStream, GetPointerMode and GetAtomicsMode all request a
        /// delegate of two IntPtr values returning Status, and all build a two-slot array.
        /// </summary>
        [Serializable]
        internal class GetVersionLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, Status>>
        {
            internal GetVersionLoader()
            {
            }

            public override Func<IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(34762);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34092)];
                // Both slots receive IntPtr, so their relative order does not change the array's
                // contents. The two stored indices still have to differ, or one assignment
                // overwrites the other and a slot stays null.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34096)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34100)] = typeof (IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, Status>>(name, returnType,
                    parameterTypes);
            }
        }

        /// <summary>
        /// SetStreamLoader and GetStreamLoader yield the same delegate type. Only the name offset
        /// decides which routine a caller gets.
        /// </summary>
        [Serializable]
        internal class SetStreamLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, Status>>
        {
            internal SetStreamLoader()
            {
            }

            public override Func<IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(34801);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34104)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34108)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34112)] = typeof (IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, Status>>(name, returnType,
                    parameterTypes);
            }
        }

        [Serializable]
        internal class GetStreamLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, Status>>
        {
            internal GetStreamLoader()
            {
            }

            public override Func<IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(34838);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34116)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34120)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34124)] = typeof (IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, Status>>(name, returnType,
                    parameterTypes);
            }
        }

        /// <summary>
        /// Unlike SetPointerModeLoader, this loader's second argument is a plain IntPtr, while the
        /// setter's is a PointerMode value. The two delegates are therefore not interchangeable.
        /// </summary>
        [Serializable]
        internal class GetPointerModeLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, Status>>
        {
            internal GetPointerModeLoader()
            {
            }

            public override Func<IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(34875);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34128)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34132)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34136)] = typeof (IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, Status>>(name, returnType,
                    parameterTypes);
            }
        }

        [Serializable]
        internal class SetPointerModeLoader : FSharpFunc<Unit, Func<IntPtr, PointerMode, Status>>
        {
            internal SetPointerModeLoader()
            {
            }

            public override Func<IntPtr, PointerMode, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(34922);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34140)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34144)] = typeof (IntPtr);
                // The second slot holds the PointerMode enum type itself, matching the delegate's
                // second type argument.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34148)] = typeof (PointerMode);
                return instance.readCUBLASDllMethod<Func<IntPtr, PointerMode, Status>>(name, returnType,
                    parameterTypes);
            }
        }

        /// <summary>
        /// Mirrors GetPointerModeLoader: handle pointer plus a second IntPtr, with its own name
        /// offset.
        /// </summary>
        [Serializable]
        internal class GetAtomicsModeLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, Status>>
        {
            internal GetAtomicsModeLoader()
            {
            }

            public override Func<IntPtr, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(34969);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34152)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34156)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34160)] = typeof (IntPtr);
                return instance.readCUBLASDllMethod<Func<IntPtr, IntPtr, Status>>(name, returnType,
                    parameterTypes);
            }
        }

        [Serializable]
        internal class SetAtomicsModeLoader : FSharpFunc<Unit, Func<IntPtr, AtomicsMode, Status>>
        {
            internal SetAtomicsModeLoader()
            {
            }

            public override Func<IntPtr, AtomicsMode, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(35010);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34164)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34168)] = typeof (IntPtr);
                // Same two-argument layout as SetPointerModeLoader, with AtomicsMode in the second
                // slot in place of PointerMode.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34172)] = typeof (AtomicsMode);
                return instance.readCUBLASDllMethod<Func<IntPtr, AtomicsMode, Status>>(name, returnType,
                    parameterTypes);
            }
        }

        /// <summary>
        /// Unlike the loaders above, the first parameter is int, not IntPtr, so this routine has no
        /// pointer ahead of its leading integers. There are six parameters in all, so the array
        /// must hold six entries: int, int, IntPtr, int, IntPtr, int. GetVectorLoader has the
        /// same shape.
        /// </summary>
        [Serializable]
        internal class SetVectorLoader : FSharpFunc<Unit, Func<int, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal SetVectorLoader()
            {
            }

            /// <summary>
            /// No handle pointer comes first here. The delegate begins with two ints, so a caller
            /// passes plain integers before any pointer.
            /// </summary>
            public override Func<int, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(35051);
                var returnType = typeof (Status);
                // The length of six comes from embedded data. If a parameter is added, both the
                // stored length and a new stored index are needed, or the extra assignment falls
                // outside the array.
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34176)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34180)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34184)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34188)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34192)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34196)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34200)] = typeof (int);
                return instance.readCUBLASDllMethod<Func<int, int, IntPtr, int, IntPtr, int, Status>>(name,
                    returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class GetVectorLoader : FSharpFunc<Unit, Func<int, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal GetVectorLoader()
            {
            }

            /// <summary>
            /// Same delegate type as SetVectorLoader. As with the stream pair, only the stored
            /// offsets keep the two apart.
            /// </summary>
            public override Func<int, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(35082);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34204)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34208)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34212)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34216)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34220)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34224)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34228)] = typeof (int);
                return instance.readCUBLASDllMethod<Func<int, int, IntPtr, int, IntPtr, int, Status>>(name,
                    returnType, parameterTypes);
            }
        }

        /// <summary>
        /// Three leading ints instead of two, otherwise laid out like SetVectorLoader. That
        /// makes seven parameters: int, int, int, IntPtr, int, IntPtr, int. The B variant shares
        /// this shape.
        /// </summary>
        [Serializable]
        internal class SetMatrixLoader : FSharpFunc<Unit, Func<int, int, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal SetMatrixLoader()
            {
            }

            /// <summary>
            /// Seven assignments precede the lookup, one per delegate parameter. The third int is
            /// written before the first IntPtr, matching the Func's type arguments.
            /// </summary>
            public override Func<int, int, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(35113);
                var returnType = typeof (Status);
                // The array length is stored data as well, so it has to grow with any parameter
                // added to the Func. Otherwise the new slot index throws IndexOutOfRangeException.
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34232)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34236)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34240)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34244)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34248)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34252)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34256)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34260)] = typeof (int);
                return instance
                    .readCUBLASDllMethod<Func<int, int, int, IntPtr, int, IntPtr, int, Status>>(name,
                        returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class GetMatrixLoader : FSharpFunc<Unit, Func<int, int, int, IntPtr, int, IntPtr, int, Status>>
        {
            internal GetMatrixLoader()
            {
            }

            /// <summary>
            /// Same delegate type and slot pattern as SetMatrixLoader, read from a separate run of
            /// embedded offsets.
            /// </summary>
            public override Func<int, int, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(35144);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34264)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34268)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34272)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34276)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34280)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34284)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34288)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34292)] = typeof (int);
                return instance
                    .readCUBLASDllMethod<Func<int, int, int, IntPtr, int, IntPtr, int, Status>>(name,
                        returnType, parameterTypes);
            }
        }

        /// <summary>
        /// SetVectorLoader's layout with a trailing IntPtr added, giving seven parameters. The
        /// last slot is a pointer where the batched loaders have an int in that position, so these
        /// two families cannot be swapped.
        /// </summary>
        [Serializable]
        internal class SetVectorAsyncLoader : FSharpFunc<Unit, Func<int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal SetVectorAsyncLoader()
            {
            }

            /// <summary>
            /// The name comes from its own offset, distinct from SetVectorLoader's, even though six
            /// of the seven slots match.
            /// </summary>
            public override Func<int, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(35175);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34296)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34300)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34304)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34308)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34312)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34316)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34320)] = typeof (int);
                // The extra IntPtr slot is written last. The length read above must cover it, or
                // this assignment throws before the lookup.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34324)] = typeof (IntPtr);
                return instance
                    .readCUBLASDllMethod<Func<int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(name,
                        returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class GetVectorAsyncLoader : FSharpFunc<Unit, Func<int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal GetVectorAsyncLoader()
            {
            }

            /// <summary>
            /// Identical delegate type to SetVectorAsyncLoader. Only its string-pool and
            /// embedded-data offsets differ.
            /// </summary>
            public override Func<int, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(35216);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34328)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34332)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34336)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34340)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34344)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34348)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34352)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34356)] = typeof (IntPtr);
                return instance
                    .readCUBLASDllMethod<Func<int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(name,
                        returnType, parameterTypes);
            }
        }

        [Serializable]
        internal class SetMatrixAsyncLoader : FSharpFunc<Unit, Func<int, int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            internal SetMatrixAsyncLoader()
            {
            }

            /// <summary>
            /// Largest signature in this group: eight parameters, three leading ints and a trailing
            /// IntPtr, so the Func carries nine type arguments counting Status.
            /// </summary>
            public override Func<int, int, int, IntPtr, int, IntPtr, int, IntPtr, Status> Invoke(Unit _arg1)
            {
                var instance = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(35257);
                var returnType = typeof (Status);
                var parameterTypes = new Type[Licensing.EmbeddedData.ReadInt32(34360)];
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34364)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34368)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34372)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34376)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34380)] = typeof (int);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34384)] = typeof (IntPtr);
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34388)] = typeof (int);
                // The trailing IntPtr goes in the eighth slot. The array length read above must
                // cover it.
                parameterTypes[Licensing.EmbeddedData.ReadInt32(34392)] = typeof (IntPtr);
                return instance
                    .readCUBLASDllMethod
                    <Func<int, int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>(name, returnType, parameterTypes);
            }
        }

        [Serializable]
        internal partial class GetMatrixAsyncLoader : FSharpFunc<Unit, Func<int, int, int, IntPtr, int, IntPtr, int, IntPtr, Status>>
        {
            /// <summary>
            /// GetMatrixAsyncLoader's delegate type is the same eight-parameter Func as
            /// SetMatrixAsyncLoader's, so a delegate from either loader fits the same variable.
            /// </summary>
            internal GetMatrixAsyncLoader()
            {
            }
        }
    }
}
