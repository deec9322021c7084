/*
 * Binds native routines from the cuBLAS library as typed .NET delegates, one small loader class
 * per routine. Each loader is an F# function from unit to a Func, and its Invoke builds a call
 * description and hands it to InteropUtil.readCUBLASDllMethod: the routine name from the string
 * pool, Status as the return type, and an array of parameter types. The array's length and slot
 * indexes come from EmbeddedData reads. The loaders hold no state and share only the InteropUtil
 * instance. The loaders come in three delegate shapes: nine parameters, ten with an extra int, and
 * eight with two adjacent pointers.
 */
#pragma warning disable 1591

namespace Alea.cuBLAS
{
    public static partial class Interop
    {
        internal partial class DtrmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// Builds the Dtrmv delegate on every call and caches nothing, so each Invoke repeats
            /// the name lookup and the binding request; the unit argument is never read.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // The helper is fetched from the static Instance member inside Invoke, not stored
                // in a field, so the loader object itself carries nothing.
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // The routine name is read from the string pool by a fixed integer key; each
                // loader in this class uses a different key, and that key alone selects which
                // native routine gets bound.
                string name = Licensing.StringPool.ReadString(37211);
                // The return type passed here must stay the same as the last type argument of the
                // Func on the return line, which is Status; changing one without the other makes
                // the described signature disagree with the requested delegate.
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                // The array length comes from an embedded read rather than a literal; the Func
                // below takes nine inputs, so for the described signature to line up with it this
                // length has to be nine.
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36436)];
                // Every slot index is also read from embedded data, and the slots must end up in
                // the same order as the Func's parameters; an index at or beyond the array length
                // throws IndexOutOfRangeException, and two reads giving the same index would leave
                // another slot null.
                argTypes[Licensing.EmbeddedData.ReadInt32(36440)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36444)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36448)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36452)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36456)] = typeof(int);
                // This shape alternates pointers with ints: after the handle, the three enum modes
                // and one int come two IntPtr-then-int pairs, so slots five to eight read IntPtr,
                // int, IntPtr, int.
                argTypes[Licensing.EmbeddedData.ReadInt32(36460)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36464)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36468)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36472)] = typeof(int);
                // The generic argument, returnType and argTypes describe one signature three
                // times; all three have to be edited together, since nothing here checks them
                // against each other.
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Marked serializable; it has no instance fields, so a serialized loader records only its
        /// type and can be rebuilt without any saved state.
        /// </summary>
        [System.Serializable]
        internal class CtrmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is internal, so only code in this assembly can create a CtrmvLoader.
            /// </summary>
            internal CtrmvLoader() { }
            /// <summary>
            /// Produces a delegate of exactly the same Func type as the Dtrmv loader, so a caller
            /// holding one cannot tell them apart by type; only the routine it was bound to
            /// differs.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // A different pool key than the Dtrmv loader, giving this loader its own routine
                // name while every type in the description stays the same.
                string name = Licensing.StringPool.ReadString(37240);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                // The length and the index reads for this loader use their own block of embedded
                // offsets, not the ones used by the Dtrmv loader, so each loader's description is
                // read independently.
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36476)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36480)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36484)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36488)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36492)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36496)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36500)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36504)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36508)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36512)] = typeof(int);
                // Same nine-parameter Func as the previous loader: the handle, FillMode,
                // Operation, DiagType, an int, then two IntPtr-int pairs, returning Status.
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// This uses the same nine-parameter shape as CtrmvLoader. Only the
        /// pooled name differs, so the two can be told apart only by the routine they bind.
        /// </summary>
        [System.Serializable]
        internal class ZtrmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// The constructor is internal, so instances come only from inside this assembly.
            /// </summary>
            internal ZtrmvLoader() { }
            /// <summary>
            /// Builds a fresh delegate on each call in the same steps as the other nine-parameter
            /// loaders; the unit argument is ignored.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // Its own pool key; this read is the one line that sets the bound routine apart
                // from the Ctrmv loader's.
                string name = Licensing.StringPool.ReadString(37269);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36516)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36520)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36524)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36528)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36532)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36536)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36540)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36544)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36548)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36552)] = typeof(int);
                // The requested Func type, the Status return type and the nine slots above must
                // keep agreeing with each other.
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Serializable with no fields, like the other loaders, so only the type is stored.
        /// </summary>
        [System.Serializable]
        internal class StbmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// Internal constructor; code outside the assembly cannot create this loader.
            /// </summary>
            internal StbmvLoader() { }
            /// <summary>
            /// Returns a ten-parameter Func, one more than the trmv loaders, because a second int
            /// follows the first after the three enum modes.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                string name = Licensing.StringPool.ReadString(37298);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                // The Func below has ten inputs, so the length read here must yield ten for every
                // slot to have a place.
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36556)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36560)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36564)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36568)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36572)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36576)] = typeof(int);
                // This is the extra int that sets this shape apart: slots four and five are both
                // int, and the IntPtr-int pairs move one position later, into slots six to nine.
                argTypes[Licensing.EmbeddedData.ReadInt32(36580)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36584)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36588)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36592)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36596)] = typeof(int);
                // The generic argument lists int twice before the first IntPtr; dropping one would
                // silently produce the nine-parameter shape instead.
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// This loader has the same ten-parameter shape as StbmvLoader and binds
        /// the routine under its own pooled name.
        /// </summary>
        [System.Serializable]
        internal class DtbmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// Internal constructor, so only this assembly creates the loader.
            /// </summary>
            internal DtbmvLoader() { }
            /// <summary>
            /// Binds on every call without caching, so callers that want one binding have to keep
            /// the returned delegate themselves.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // Own pool key; the routine name is the only thing this loader's description does
                // not share with the Stbmv loader.
                string name = Licensing.StringPool.ReadString(37327);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                // Length and slot indexes come from this loader's own block of embedded reads;
                // each must fall inside zero to nine for the ten slots.
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36600)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36604)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36608)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36612)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36616)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36620)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36624)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36628)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36632)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36636)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36640)] = typeof(int);
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Serializable and without fields, so serializing it keeps only the type.
        /// </summary>
        [System.Serializable]
        internal class CtbmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            internal CtbmvLoader() { }
            /// <summary>
            /// Same ten-parameter Func as the other tbmv loaders, so swapping one loader for
            /// another compiles but binds a different routine.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // The pool key is the only per-routine input besides the embedded index reads.
                string name = Licensing.StringPool.ReadString(37356);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36644)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36648)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36652)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36656)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36660)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36664)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36668)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36672)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36676)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36680)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36684)] = typeof(int);
                // All three descriptions of the signature (generic type, returnType and argTypes)
                // must change together if the shape ever changes.
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Serializable like its siblings; with no fields, serializing it stores nothing but the
        /// type.
        /// </summary>
        [System.Serializable]
        internal class ZtbmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            internal ZtbmvLoader() { }
            /// <summary>
            /// Builds a ten-parameter delegate in the same sequence: helper, name, return type,
            /// sized array, ten typed slots, then the binding call.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // Its own pool key chooses the routine; the types filled in below match the other
                // tbmv loaders one for one.
                string name = Licensing.StringPool.ReadString(37385);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36688)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36692)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36696)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36700)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36704)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36708)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36712)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36716)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36720)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36724)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36728)] = typeof(int);
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Serializable with no instance fields, so only the type is recorded.
        /// </summary>
        [System.Serializable]
        internal class StpmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// Internal constructor; instances are created inside this assembly only.
            /// </summary>
            internal StpmvLoader() { }
            /// <summary>
            /// Returns an eight-parameter Func, one fewer than the trmv shape, because no int sits
            /// between the first two pointers.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                string name = Licensing.StringPool.ReadString(37414);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                // The Func below has eight inputs, so the length read here must yield eight; a
                // larger value would leave trailing slots null and a smaller one would make a
                // later index throw.
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36732)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36736)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36740)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36744)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36748)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36752)] = typeof(int);
                // Two IntPtr slots follow one another here (slots five and six), and only one int
                // ends the list, unlike the IntPtr-int pairs in the other shapes.
                argTypes[Licensing.EmbeddedData.ReadInt32(36756)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36760)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36764)] = typeof(int);
                // The generic argument must list IntPtr twice in a row after the int, or the
                // requested delegate will not match the eight types described above.
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// This loader has the same eight-parameter shape as StpmvLoader and a
        /// different pooled name.
        /// </summary>
        [System.Serializable]
        internal class DtpmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// Internal constructor, so only this assembly can make the loader.
            /// </summary>
            internal DtpmvLoader() { }
            /// <summary>
            /// Builds the eight-parameter delegate on each call; nothing is cached and the unit
            /// argument goes unused.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // Own pool key; the rest of the description is identical to the Stpmv loader's.
                string name = Licensing.StringPool.ReadString(37443);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                // Length and slot indexes come from this loader's own embedded reads, each needing
                // to fall in zero to seven.
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36768)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36772)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36776)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36780)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36784)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36788)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36792)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36796)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36800)] = typeof(int);
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Serializable; with no fields, only the type is written.
        /// </summary>
        [System.Serializable]
        internal class CtpmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, System.IntPtr, int, Status>>
        {
            internal CtpmvLoader() { }
            /// <summary>
            /// Same eight-parameter Func type as the other tpmv loaders, so the compiler cannot
            /// catch one being used in place of another.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // The pool key here is what binds this loader to its own routine.
                string name = Licensing.StringPool.ReadString(37472);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36804)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36808)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36812)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36816)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36820)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36824)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36828)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36832)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36836)] = typeof(int);
                // returnType, argTypes and this generic argument have to keep describing the same
                // eight-parameter signature.
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Serializable like the other loaders and just as stateless.
        /// </summary>
        [System.Serializable]
        internal class ZtpmvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, System.IntPtr, int, Status>>
        {
            internal ZtpmvLoader() { }
            /// <summary>
            /// Builds a fresh eight-parameter delegate on each call through the same helper.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // Its own pool key; the argument types below are the same as the other tpmv
                // loaders'.
                string name = Licensing.StringPool.ReadString(37501);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36840)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36844)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36848)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36852)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36856)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36860)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36864)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36868)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36872)] = typeof(int);
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// Serializable without fields, so only the type survives serialization.
        /// </summary>
        [System.Serializable]
        internal class StrsvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// Internal constructor; only this assembly creates the loader.
            /// </summary>
            internal StrsvLoader() { }
            /// <summary>
            /// Returns the same nine-parameter Func type as the trmv loaders; a trsv delegate and a
            /// trmv delegate can be swapped with no compile error, and only the bound name shows
            /// which routine runs.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // The pool key is all that separates this loader from a trmv loader of the same
                // shape.
                string name = Licensing.StringPool.ReadString(37530);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                // The length read must yield nine to match the Func's nine inputs, as for the trmv
                // loaders.
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36876)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36880)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36884)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36888)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36892)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36896)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36900)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36904)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36908)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36912)] = typeof(int);
                // The three signature descriptions must stay in step; nothing here compares them
                // before binding.
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        /// <summary>
        /// This loader has the same nine-parameter shape as StrsvLoader and its own
        /// pooled name.
        /// </summary>
        [System.Serializable]
        internal class DtrsvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// Internal constructor, so instances come only from this assembly.
            /// </summary>
            internal DtrsvLoader() { }
            /// <summary>
            /// Binds on each call with no caching, and ignores the unit argument, like every loader
            /// here.
            /// </summary>
            public override System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                Alea.InteropUtil util = Alea.InteropUtil.Instance;
                // Own pool key; apart from this read and the embedded offsets, the method matches
                // the Strsv loader line for line.
                string name = Licensing.StringPool.ReadString(37559);
                System.Type returnType = typeof(Alea.cuBLAS.Status);
                // Its own embedded reads size the array and place the slots; each index must be in
                // zero to eight.
                System.Type[] argTypes = new System.Type[Licensing.EmbeddedData.ReadInt32(36916)];
                argTypes[Licensing.EmbeddedData.ReadInt32(36920)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36924)] = typeof(Alea.cuBLAS.FillMode);
                argTypes[Licensing.EmbeddedData.ReadInt32(36928)] = typeof(Alea.cuBLAS.Operation);
                argTypes[Licensing.EmbeddedData.ReadInt32(36932)] = typeof(Alea.cuBLAS.DiagType);
                argTypes[Licensing.EmbeddedData.ReadInt32(36936)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36940)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36944)] = typeof(int);
                argTypes[Licensing.EmbeddedData.ReadInt32(36948)] = typeof(System.IntPtr);
                argTypes[Licensing.EmbeddedData.ReadInt32(36952)] = typeof(int);
                return util.readCUBLASDllMethod<System.Func<System.IntPtr, FillMode, Operation, Alea.cuBLAS.DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>(name, returnType, argTypes);
            }
        }

        [System.Serializable]
        internal partial class CtrsvLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.IntPtr, FillMode, Operation, DiagType, int, System.IntPtr, int, System.IntPtr, int, Status>>
        {
            /// <summary>
            /// The internal constructor lets only code in this assembly create this loader, which
            /// shares the nine-parameter Func type of the trsv and trmv loaders.
            /// </summary>
            internal CtrsvLoader() { }
        }
    }
}

#pragma warning restore 1591
