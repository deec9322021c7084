/*
 * Builds typed delegates for native CUDA driver entry points that return cudaError_enum and take
 * one to six IntPtr arguments. Each nested class is an F# function object from Unit. Its Invoke
 * reads an entry-point name from Licensing.StringPool and builds a Type[] of IntPtr parameter
 * types, taking the array length and slot positions from Licensing.EmbeddedData. It passes the
 * name, return type and parameter types to InteropUtil.Instance.readCUDADllMethod and returns the
 * delegate it gets back. The classes hold no fields and nothing here caches a result, so every
 * Invoke repeats the reads and the lookup.
 */
using System;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class CUDAInterop
    {
        /// <summary>
        /// Binds a driver function taking one pointer argument.
        /// </summary>
        [Serializable]
        internal class CudaFunc1ArgLoader : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor takes no arguments and sets nothing. The instance has no fields, so
            /// any two instances of a loader produce the same binding, and serialization has no
            /// state to capture.
            /// </summary>
            internal CudaFunc1ArgLoader()
            {
            }

            /// <summary>
            /// The Unit argument is never read. Calling Invoke is what starts the name read and the
            /// lookup, so this work happens each time Invoke runs, not when the loader is
            /// constructed.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                // The singleton is fetched on each call rather than stored in a field, so the
                // binding goes through whatever InteropUtil.Instance returns at the moment Invoke
                // runs.
                var interop = InteropUtil.Instance;
                // The entry-point name comes from the string pool at this class's own offset. It
                // is the only input that tells this loader apart from the other one-argument
                // loaders, which build identical parameter arrays.
                var name = Licensing.StringPool.ReadString(92644);
                // The array length is read from embedded data rather than written as a literal.
                // Because new Type[n] starts with every slot null, any position not assigned below
                // is still null when the array reaches readCUDADllMethod.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142483)];
                // Only one slot is written, so the array holds exactly the single IntPtr parameter
                // of the Func only when the length read above is one and this index is zero. An
                // index outside the array throws IndexOutOfRangeException before the lookup is
                // attempted.
                argTypes[Licensing.EmbeddedData.ReadInt32(142487)] = typeof(IntPtr);
                // The return type appears twice: as the last generic argument of the Func and as
                // typeof(cudaError_enum). Both must name the same type. The delegate
                // readCUDADllMethod returns is handed back unchanged, and no error code is checked
                // because the native function has not been called yet.
                return interop.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking three pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc3ArgLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// This constructor is empty like the others, and the class is stateless.
            /// </summary>
            internal CudaFunc3ArgLoader()
            {
            }

            /// <summary>
            /// Produces a three-pointer delegate. CudaFunc3ArgLoaderB, C and D share this exact
            /// signature and differ from this class only in the offsets they read.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                // Nothing in this code checks that the function named by this string really takes
                // three pointers. Agreement between the name and the three IntPtr parameters rests
                // entirely on the data read here.
                var name = Licensing.StringPool.ReadString(92683);
                // Three IntPtr parameters need three entries. The three writes below fill the
                // array completely only if their indexes come back as three distinct values below
                // this length.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142491)];
                // The data offsets rise by four per read and continue straight on from the
                // previous class's last offset. Every read in the file therefore uses its own
                // offset, and that sequence should be kept when editing.
                argTypes[Licensing.EmbeddedData.ReadInt32(142495)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142499)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142503)] = typeof(IntPtr);
                // The generic delegate type and argTypes both go to readCUDADllMethod and must
                // describe the same three-pointer signature returning cudaError_enum.
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking five pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc5ArgLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// This class is stateless like the others, and creating it costs nothing because all
            /// the work waits for Invoke.
            /// </summary>
            internal CudaFunc5ArgLoader()
            {
            }

            /// <summary>
            /// Returns a five-pointer delegate. CudaFunc5ArgLoaderB, C and D return this same Func
            /// type.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(92700);
                // Worked case: with a length of five and the five slot reads giving 0, 1, 2, 3 and
                // 4 in any order, every entry becomes typeof(IntPtr). If two reads gave the same
                // index, one entry would stay null.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142507)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142511)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142515)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142519)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142523)] = typeof(IntPtr);
                // This is the last of the five slot writes and the final offset this class reads.
                // The next class starts four past it.
                argTypes[Licensing.EmbeddedData.ReadInt32(142527)] = typeof(IntPtr);
                // Nothing here calls the returned delegate. It is only bound and returned, and its
                // cudaError_enum result appears only when someone invokes it.
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking three pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc3ArgLoaderB : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The empty constructor carries no per-instance configuration, so everything that
            /// distinguishes this loader sits inside Invoke.
            /// </summary>
            internal CudaFunc3ArgLoaderB()
            {
            }

            /// <summary>
            /// Has the same Func shape as CudaFunc3ArgLoader, so the two are interchangeable as
            /// values of this F# function type. Only the name read below decides which native
            /// function gets bound.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                // This is a distinct pool offset. Reusing another loader's offset here would read
                // that loader's name and bind its function under this class.
                var name = Licensing.StringPool.ReadString(92725);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142531)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142535)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142539)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142543)] = typeof(IntPtr);
                // The delegate type, return type and array together describe three pointers in,
                // one cudaError_enum out.
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking three pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc3ArgLoaderC : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc3ArgLoaderC()
            {
            }

            /// <summary>
            /// Another three-pointer binder. The array and the lookup fit together exactly as in
            /// CudaFunc3ArgLoader.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                // The pool offsets rise through the file in class order, with each class reading
                // one name.
                var name = Licensing.StringPool.ReadString(92756);
                // Invoke does not validate the length or the indexes read from embedded data. A
                // bad value shows up either as an exception during the writes or as an array with
                // null entries passed on.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142547)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142551)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142555)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142559)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking three pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc3ArgLoaderD : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty, and no state is set before Invoke.
            /// </summary>
            internal CudaFunc3ArgLoaderD()
            {
            }

            /// <summary>
            /// Each call builds a fresh Type[] and does a fresh lookup. The array is local and is
            /// never shared between calls or threads.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(92787);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142563)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142567)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142571)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142575)] = typeof(IntPtr);
                // This is the last three-pointer binder in the file.
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking four pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc4ArgLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc4ArgLoader()
            {
            }

            /// <summary>
            /// Returns a four-pointer delegate type. Eight classes share it: CudaFunc4ArgLoader and
            /// CudaFunc4ArgLoaderB through H.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(92818);
                // Four entries are needed to match the four IntPtr parameters of the Func. The
                // four writes below cover them only if their indexes are distinct and in range.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142579)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142583)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142587)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142591)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142595)] = typeof(IntPtr);
                // The bound delegate is returned unchanged, with no wrapping or error check.
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking four pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc4ArgLoaderB : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty, and the instance carries nothing the lookup depends on.
            /// </summary>
            internal CudaFunc4ArgLoaderB()
            {
            }

            /// <summary>
            /// The Unit argument is ignored here as in every loader.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                // This name read alone separates this class from CudaFunc4ArgLoader and the rest
                // of the four-pointer group.
                var name = Licensing.StringPool.ReadString(92849);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142599)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142603)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142607)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142611)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142615)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking four pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc4ArgLoaderC : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc4ArgLoaderC()
            {
            }

            /// <summary>
            /// Same four-pointer signature as the other members of its group.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(92880);
                // Every parameter type is IntPtr, so only the count and the distinctness of the
                // indexes matter. The order of the slot writes has no effect on the finished
                // array.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142619)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142623)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142627)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142631)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142635)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking four pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc4ArgLoaderD : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty, and all work happens in Invoke.
            /// </summary>
            internal CudaFunc4ArgLoaderD()
            {
            }

            /// <summary>
            /// The Unit argument is unused. Invoking twice repeats the string read, the data reads
            /// and the lookup.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(92911);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142639)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142643)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142647)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142651)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142655)] = typeof(IntPtr);
                // The generic argument and argTypes must agree on four pointers.
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking five pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc5ArgLoaderB : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc5ArgLoaderB()
            {
            }

            /// <summary>
            /// Same five-pointer Func as CudaFunc5ArgLoader, with a different name read.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(92942);
                // The array needs five entries, matching the five IntPtr parameters of this
                // class's Func.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142659)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142663)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142667)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142671)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142675)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142679)] = typeof(IntPtr);
                // As elsewhere, cudaError_enum must match the last type argument of the generic
                // delegate type.
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking one pointer argument.
        /// </summary>
        [Serializable]
        internal class CudaFunc1ArgLoaderB : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and holds no state.
            /// </summary>
            internal CudaFunc1ArgLoaderB()
            {
            }

            /// <summary>
            /// A one-pointer binder with the same shape as CudaFunc1ArgLoader. That group has five
            /// classes: CudaFunc1ArgLoader and B through E.
            /// </summary>
            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(92973);
                // A one-entry array is needed here. With only one write below, any larger length
                // would leave null entries.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142683)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142687)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking one pointer argument.
        /// </summary>
        [Serializable]
        internal class CudaFunc1ArgLoaderC : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc1ArgLoaderC()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                // Only this pool offset differs from CudaFunc1ArgLoaderB. The array and the lookup
                // are built the same way.
                var name = Licensing.StringPool.ReadString(93000);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142691)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142695)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking one pointer argument.
        /// </summary>
        [Serializable]
        internal class CudaFunc1ArgLoaderD : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty, and all lookup work waits for Invoke.
            /// </summary>
            internal CudaFunc1ArgLoaderD()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                // This class's name offset must not collide with any other loader's offset, or two
                // classes would bind the same function.
                var name = Licensing.StringPool.ReadString(93045);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142699)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142703)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking one pointer argument.
        /// </summary>
        [Serializable]
        internal class CudaFunc1ArgLoaderE : FSharpFunc<Unit, Func<IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc1ArgLoaderE()
            {
            }

            public override Func<IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                // This is the last of the one-pointer loaders. The single IntPtr slot below must
                // land at index zero of a one-entry array.
                var name = Licensing.StringPool.ReadString(93072);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142707)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142711)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking four pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc4ArgLoaderE : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and holds no state.
            /// </summary>
            internal CudaFunc4ArgLoaderE()
            {
            }

            /// <summary>
            /// Another member of the four-pointer group, differing only in its offsets.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(93101);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142715)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142719)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142723)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142727)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142731)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking six pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc6ArgLoader : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc6ArgLoader()
            {
            }

            /// <summary>
            /// The widest delegate in the file, with six IntPtr parameters plus the cudaError_enum
            /// result. This is well within the sixteen-input limit of Func.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(93128);
                // Six entries are needed, one for each of the six writes below. Any length other
                // than six leaves a null entry or throws during the writes.
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142735)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142739)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142743)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142747)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142751)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142755)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142759)] = typeof(IntPtr);
                // The generic type, return type and six-entry array together describe the same
                // native signature.
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking four pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc4ArgLoaderF : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc4ArgLoaderF()
            {
            }

            /// <summary>
            /// A four-pointer binder. Only the offsets it reads set it apart from
            /// CudaFunc4ArgLoader.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(93163);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142763)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142767)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142771)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142775)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142779)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking four pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc4ArgLoaderG : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and holds no state.
            /// </summary>
            internal CudaFunc4ArgLoaderG()
            {
            }

            /// <summary>
            /// Same four-pointer Func again. The name read decides which native function is bound.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(93204);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142783)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142787)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142791)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142795)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142799)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking four pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc4ArgLoaderH : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and the class is stateless.
            /// </summary>
            internal CudaFunc4ArgLoaderH()
            {
            }

            /// <summary>
            /// This is the last member of the four-pointer group.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                var name = Licensing.StringPool.ReadString(93245);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142803)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142807)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142811)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142815)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142819)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking five pointer arguments.
        /// </summary>
        [Serializable]
        internal class CudaFunc5ArgLoaderC : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The constructor is empty and holds no state.
            /// </summary>
            internal CudaFunc5ArgLoaderC()
            {
            }

            /// <summary>
            /// A five-pointer binder with the same shape as CudaFunc5ArgLoader and
            /// CudaFunc5ArgLoaderB.
            /// </summary>
            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum> Invoke(Unit _arg1)
            {
                var interop = InteropUtil.Instance;
                // This offset is distinct from the other five-pointer loaders, so it reads its own
                // entry-point name.
                var name = Licensing.StringPool.ReadString(93286);
                var argTypes = new Type[Licensing.EmbeddedData.ReadInt32(142823)];
                argTypes[Licensing.EmbeddedData.ReadInt32(142827)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142831)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142835)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142839)] = typeof(IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(142843)] = typeof(IntPtr);
                return interop.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>(name, typeof(cudaError_enum), argTypes);
            }
        }

        /// <summary>
        /// Binds a driver function taking five pointer arguments.
        /// </summary>
        [Serializable]
        internal partial class CudaFunc5ArgLoaderD : FSharpFunc<Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The class is declared partial, and as in every loader the constructor is empty and
            /// sets no state.
            /// </summary>
            internal CudaFunc5ArgLoaderD()
            {
            }
        }
    }
}
