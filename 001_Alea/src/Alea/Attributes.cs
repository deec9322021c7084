/*
 * Host-side types and IR builders for a GPU kernel library. Texture references hold a driver
 * handle and bind device memory to it through a function object that the context evaluates.
 * Attribute classes tell the IR builder how launch parameters and streams look on the device:
 * launch parameters become a four-field struct and streams become an opaque pointer. A Session
 * owns a tracker of implicit array memory, pinned arrays, and tag-keyed caches of temporary device
 * memory, disposable objects and flags. FreeAllResources releases all of these together, and both
 * Reset and Dispose call it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using GpuKernels;

namespace Alea
{
    using static Alea.Builders;
    using static Alea.Constructs;

    // ***** TextureRef
    /// <summary>
    /// A texture reference of a loaded program.
    /// </summary>
    [HostOnly]
    [Serializable]
    public class TextureRef : Entity
    {
        /// <summary>
        /// Raw driver handle of the texture reference; Bind passes it to the driver through
        /// BindTextureAction, and Handle exposes it read-only.
        /// </summary>
        internal nint handle;

        public nint Handle { get { return handle; } }
    }

    [HostOnly]
    [Serializable]
    public class TextureRef<T> : TextureRef
    {
        /// <summary>
        /// Context used by Bind to evaluate the binding action.
        /// </summary>
        internal Context context;

        public void Bind(deviceptr<T> ptr, int length)
        {
            // The byte count is the element count times the element size, so 256 elements of a
            // 4-byte T bind 1024 bytes.
            nint bytes = length * Intrinsic.__sizeof<T>();
            context.Eval<Unit>(new Helpers.BindTextureAction<T>(this, ptr, bytes));
        }
    }

    // ***** TextureRefSymbol
    [Serializable]
    public class TextureRefSymbol<T> : TextureRefSymbol
    {
        /// <summary>
        /// The formatted text goes to FormatContinuation, which raises it through FailWith, so a
        /// host call ends in an exception whose message is the text, such as tex1Dfetch(name, 5)
        /// for index 5, rather than returning a T.
        /// </summary>
        public T Tex1DFetch(int x)
        {
            // Rather than fetching, this builds the source text of a tex1Dfetch call for this
            // texture and the given index.
            return FSharpFunc<string, string>.InvokeFast(PrintfModule.PrintFormatToStringThen<T, FSharpFunc<string, FSharpFunc<string, T>>>(new FormatFunctions.FormatContinuation<T>(),
                new PrintfFormat<FSharpFunc<string, FSharpFunc<string, T>>, Unit, string, T, Tuple<string, string>>("tex1Dfetch(%s, %s)")), name, x.ToString());
        }
    }

    // ***** LaunchParam
    [Serializable]
    internal class LaunchParamAttribute : Attribute, ICustomNewObjectBuilder, ICustomTypeBuilder
    {
        FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext c, IRTypeBuilderContext state, Type t)
        {
            // The stream field uses the same opaque pointer type that StreamAttribute gives a
            // stream, so a stream value fits the struct without conversion.
            var int_ptr = c.GetOrCreateOpaqueTypePointer("$System.IntPtr");
            // Despite its name, dim3_ty is the IR type built from int, used here for the shared
            // memory size.
            var dim3_ty = IRTypeBuilder.Instance.Build(c, typeof(int));
            var dim3Type = IRTypeBuilder.Instance.Build(c, typeof(dim3));
            // Field order is gridDim, blockDim, sharedSize, stream; the new-object builder below
            // conses its values in the same order.
            var fields = new[] { new Tuple<string, IRType>("$gridDim", dim3Type),
                                 new Tuple<string, IRType>("$blockDim", dim3Type),
                                 new Tuple<string, IRType>("$sharedSize", dim3_ty),
                                 new Tuple<string, IRType>("$stream", int_ptr) };
            var param = new IRStructOrUnionBuildingParam(fields, IRStructOrUnionAlignmentKind.Natural, null);
            var refTypeHint = new IRRefTypeHint(new TypeQualifier(true, false), AddressSpace.Generic);
            return FSharpOption<IRType>.Some(new IRStructType(c.IRContext, param, FSharpOption<IRRefTypeHint>.Some(refTypeHint)));
        }

        /// <summary>
        /// Builds the struct from one to four constructor arguments, filling the missing ones with
        /// defaults.
        /// </summary>
        FSharpOption<IRValue> ICustomNewObjectBuilder.Build(IRModuleBuildingContext c, IRType ty, System.Reflection.ConstructorInfo ctor, FSharpList<IRValue> args)
        {
            var int_ptr = c.GetOrCreateOpaqueTypePointer("$System.IntPtr");
            var dim3_ty = IRTypeBuilder.Instance.Build(c, typeof(int));
            var dim3Type = IRTypeBuilder.Instance.Build(c, typeof(dim3));

            // An F# list is empty when TailOrNull is null, so the grid dimension needs at least
            // one argument.
            var gridDim = args.TailOrNull != null ? Helpers.buildDim3(c, dim3Type, args.HeadOrDefault)
                                                  : throw new Exception("Expect grid dimension");

            // The block dimension needs a second argument.
            var blockDim = args.TailOrNull != null && args.TailOrNull.TailOrNull != null
                ? Helpers.buildDim3(c, dim3Type, args.TailOrNull.HeadOrDefault)
                : throw new Exception("Expect block dimension");

            // With three or more arguments, args_2 is the list starting at the third argument;
            // otherwise it is null.
            var args_2 = (args.TailOrNull != null && args.TailOrNull.TailOrNull != null && args.TailOrNull.TailOrNull.TailOrNull != null)
                ? args.TailOrNull.TailOrNull
                : null;
            // A third argument is used as the shared size only if its IR type is an integer;
            // otherwise the size is the constant 0. So (grid, block) gives shared size 0.
            var sharedSize =
                args_2 != null && args_2.HeadOrDefault.Type.TryInteger != null
                ? args_2.HeadOrDefault
                : IRCommonInstructionBuilder.Instance.BuildConstant(c, 0);

            // With four or more arguments, args_3 is the list starting at the fourth argument.
            var args_3 = (args_2 != null && args_2.TailOrNull.TailOrNull != null) ? args_2.TailOrNull : null;
            // The fourth argument becomes the stream only when it is the last one, that is, with
            // exactly four arguments; in every other case the stream is the pointer type's default
            // value.
            var stream = args_3 != null && args_3.TailOrNull.TailOrNull == null ? args_3.HeadOrDefault
                                                                               : IRCommonInstructionBuilder.Instance.BuildDefaultValue(c, int_ptr);

            return FSharpOption<IRValue>.Some(IRCommonInstructionBuilder.Instance.BuildStructNew(c, ty, FSharpList<IRValue>.Cons(gridDim, FSharpList<IRValue>.Cons(blockDim, FSharpList<IRValue>.Cons(sharedSize, FSharpList<IRValue>.Cons(stream, FSharpList<IRValue>.Empty))))));
        }
    }

    // ***** Stream
    [Serializable]
    internal partial class StreamAttribute : Attribute, ICustomCallBuilder, ICustomPropertyGetBuilder, ICustomTypeBuilder
    {
        /// <summary>
        /// On the card a stream is its driver handle, an opaque pointer.
        /// </summary>
        FSharpOption<IRType> ICustomTypeBuilder.Build(IRModuleBuildingContext c, IRTypeBuilderContext state, Type t)
        {
            return FSharpOption<IRType>.Some(c.GetOrCreateOpaqueTypePointer("$System.IntPtr"));
        }

        /// <summary>
        /// Only the CORE property read on an instance with no arguments is supported; any other
        /// property access throws.
        /// </summary>
        FSharpOption<IRValue> ICustomPropertyGetBuilder.Build(IRModuleBuildingContext c, FSharpOption<IRValue> instance, System.Reflection.PropertyInfo prop, FSharpList<IRValue> args)
        {
            var name = prop.Name;
            if (instance != null && string.Equals(name, "CORE") && args.TailOrNull == null)
            {
                var value = instance.Value;
                var method = Overrides.CustomCallBuilders.OperatorToIntPtr.Item1;
                // Reading CORE reuses the builder registered for the IntPtr conversion operator,
                // applied to the instance.
                return Overrides.CustomCallBuilders.OperatorToIntPtr.Item2.Build(c, null, method, FSharpList<IRValue>.Cons(value, FSharpList<IRValue>.Empty));
            }

            throw new Exception("Load or Store not supported");
        }

        /// <summary>
        /// A null result is an F# None, which tells the IR builder that this attribute supplies no
        /// custom build for the call.
        /// </summary>
        FSharpOption<IRValue> ICustomCallBuilder.Build(IRModuleBuildingContext c, FSharpOption<IRValue> instance, System.Reflection.MethodInfo mi, FSharpList<IRValue> args)
        {
            var name = mi.Name;

            if (instance != null)
            {
                // An explicit conversion on an instance yields the instance value itself, because
                // the stream already has the pointer's IR type.
                if (string.Equals(name, "op_Explicit") && args.TailOrNull == null)
                {
                    return FSharpOption<IRValue>.Some(instance.Value);
                }

                return null;
            }

            // A static explicit conversion with exactly one argument passes that argument through
            // unchanged; no instruction is emitted.
            if (string.Equals(name, "op_Explicit") && args.TailOrNull != null && args.TailOrNull.TailOrNull == null)
            {
                return FSharpOption<IRValue>.Some(args.HeadOrDefault);
            }

            return null;
        }
    }

    // ***** MemoryCopy2DRegion
    [HostOnly]
    [Serializable]
    public class MemoryCopy2DRegion
    {
        /// <summary>
        /// The offsets are plain ints and default to 0; the row and column counts are options, so a
        /// region may leave either unset (null, an F# None).
        /// </summary>
        internal int srcRowOffset;
        internal int srcColOffset;
        internal FSharpOption<int> numRowsOpt;
        internal FSharpOption<int> numColsOpt;
        internal int dstRowOffset;
        internal int dstColOffset;

        public int SrcRowOffset { get { return srcRowOffset; } }
        public int SrcColOffset { get { return srcColOffset; } }
        public int DstRowOffset { get { return dstRowOffset; } }
        public int DstColOffset { get { return dstColOffset; } }
        public FSharpOption<int> TryNumRows { get { return numRowsOpt; } }
        public FSharpOption<int> TryNumCols { get { return numColsOpt; } }
    }

    // ***** KernelLauncher
    [HostOnly]
    [Serializable]
    public class KernelLauncher
    {
        /// <summary>
        /// Parameters in launch order, passed unchanged to the kernel as an F# list by Launch.
        /// </summary>
        internal object[] kernelParams;
        internal Kernel kernel;

        /// <summary>
        /// The parameters are given in launch order, an instance kernel's instance first.
        /// </summary>
        public KernelLauncher(Kernel kernel, bool deviceApply, object[] kernelParams)
        {
            this.kernel = kernel;
            this.kernelParams = kernelParams;
        }

        public Kernel Kernel { get { return kernel; } }

        /// <summary>
        /// GetParameter and SetParameter always throw, whatever index or value they are given.
        /// </summary>
        public d GetParameter<d>(int i)
        {
            throw new Exception("KernelLauncher.GetParameter should not be called in eval code.");
        }

        public c SetParameter<c>(int i, object value)
        {
            throw new Exception("KernelLauncher.GetParameter should not be called in eval code.");
        }

        public void Launch(LaunchParam lp)
        {
            // The second argument to LaunchRaw is passed as null.
            kernel.LaunchRaw(lp, null, ListModule.OfArray<object>(kernelParams));
        }
    }

    // ***** SessionOptions
    [Serializable]
    public sealed class SessionOptions : IEquatable<SessionOptions>, System.Collections.IStructuralEquatable, IComparable<SessionOptions>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// The only state, so equality, ordering and hashing all depend on this one bool alone.
        /// </summary>
        internal bool syncHostImplicit;

        public SessionOptions(bool syncHostImplicitArray)
        {
            syncHostImplicit = syncHostImplicitArray;
        }

        public bool SyncHostImplicitArray { get { return syncHostImplicit; } }

        /// <summary>
        /// A null argument sorts before every instance; otherwise false orders before true, as
        /// bool.CompareTo does.
        /// </summary>
        public int CompareTo(SessionOptions obj)
        {
            if (obj == null) return 1;
            return syncHostImplicit.CompareTo(obj.syncHostImplicit);
        }

        public int CompareTo(object obj)
        {
            // A non-null object that is not a SessionOptions makes the cast throw; a null object
            // becomes a null SessionOptions and gives 1.
            return CompareTo((SessionOptions)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp)
        {
            return CompareTo((SessionOptions)obj);
        }

        /// <summary>
        /// The comparer is ignored, and hash starts at 0, so the shifts add nothing: true hashes to
        /// -1640531526 and false to -1640531527.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp)
        {
            int hash = 0;
            hash = -1640531527 + ((syncHostImplicit ? 1 : 0) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, System.Collections.IEqualityComparer comp)
        {
            var other = obj as SessionOptions;
            return other != null && syncHostImplicit == other.syncHostImplicit;
        }

        public static SessionOptions Default
        {
            get
            {
                // Each read builds a new instance with implicit host sync on; instances still
                // compare equal by value.
                return new SessionOptions(true);
            }
        }

        public bool Equals(SessionOptions obj)
        {
            return obj != null && syncHostImplicit == obj.syncHostImplicit;
        }

        public override bool Equals(object obj)
        {
            var other = obj as SessionOptions;
            return other != null && Equals(other);
        }
    }

    // ***** Session
    [Serializable]
    public class Session : DisposableObject
    {
        internal SessionOptions options;
        internal Gpu gpu;
        internal Context context;
        internal Device device;
        internal ImplicitMemoryTracker tracker;
        internal Dictionary<object, Memory> tempMemoryDict;
        internal Dictionary<object, IDisposable> tempDisposableObjectDict;
        internal Dictionary<object, bool> tempFlagDict;
        internal HashSet<GCHandle> explicitGpuArrays;

        /// <summary>
        /// A session on the GPU, with its own tracker of implicit memory (arrays go back to the
        /// host when it is disposed if the options say so) and its caches of temporary memory,
        /// objects and flags.
        /// </summary>
        public Session(Gpu gpu, SessionOptions options)
        {
            this.options = options;
            this.gpu = gpu;
            this.context = gpu.Context;
            this.device = gpu.Device;
            this.tracker = new ImplicitMemoryTracker(options.SyncHostImplicitArray);
            this.tempMemoryDict = new Dictionary<object, Memory>();
            this.tempDisposableObjectDict = new Dictionary<object, IDisposable>();
            this.tempFlagDict = new Dictionary<object, bool>();
            this.explicitGpuArrays = new HashSet<GCHandle>();
        }

        public Session(Gpu gpu) : this(gpu, SessionOptions.Default)
        {
        }

        /// <summary>
        /// When disposing, cached resources are released first and the tracker is disposed
        /// afterwards, so FreeAllResources still has a live tracker when it calls FreeAll.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.FreeAllResources();
                DisposableObject disposableTracker = tracker;
                disposableTracker.Dispose(true);
                GC.SuppressFinalize(disposableTracker);
            }

            base.Dispose(disposing);
        }

        public void Reset()
        {
            // Releases the same resources as Dispose but leaves the tracker itself undisposed.
            FreeAllResources();
        }

        public SessionOptions Options { get { return options; } }
        public Gpu Gpu { get { return gpu; } }
        public Context Context { get { return context; } }
        public Device Device { get { return device; } }
        /// <summary>
        /// Returns its argument unchanged.
        /// </summary>
        public LaunchParam LaunchParam(LaunchParam lp) { return lp; }
        public ImplicitMemoryTracker Tracker { get { return tracker; } }

        public T[] Allocate<T>(int length)
        {
            // The array is pinned and the handle kept in explicitGpuArrays so the GC cannot move
            // it; FreeAllResources frees the handle.
            var blob = gpu.Allocate<T>(length);
            var gcHandle = GCHandle.Alloc(blob, GCHandleType.Pinned);
            explicitGpuArrays.Add(gcHandle);
            return blob;
        }

        public bool GetTempFlag(object tag, bool defaultValue)
        {
            bool value = false;
            // A tag never set, or cleared by FreeAllResources, yields defaultValue.
            bool success = tempFlagDict.TryGetValue(tag, out value);
            bool acqureValue = value;
            return success ? acqureValue : defaultValue;
        }

        public void SetTempFlag(object tag, bool value)
        {
            tempFlagDict[tag] = value;
        }

        public deviceptr<T> AcquireTempMemory<T>(object tag, int length)
        {
            // The multiplication is done in nint, so a very large length does not overflow an
            // int.
            nint byteLength = (nint)Intrinsic.__sizeof<T>() * length;
            Memory value = null;
            bool success = tempMemoryDict.TryGetValue(tag, out value);
            Memory memory;
            // An existing block is reused when it is at least as large as requested. With float:
            // 100 elements allocate 400 bytes, a later request for 50 reuses them, and a request
            // for 200 replaces them with 800 bytes.
            if (success && value.Size >= byteLength)
            {
                memory = value;
            }
            else
            {
                // A block that is too small is disposed before its replacement is stored, so a
                // pointer returned earlier for this tag must not be used after a larger request.
                if (success)
                {
                    DisposableObject oldMemory = value;
                    oldMemory.Dispose(true);
                    GC.SuppressFinalize(oldMemory);
                }

                Memory newValue = gpu.AllocateDevice<T>(length);
                tempMemoryDict[tag] = newValue;
                memory = newValue;
            }
            // The pointer refers to memory the session still owns; it stays valid only until the
            // tag is reallocated or resources are freed.
            return new deviceptr<T>(memory.Handle);
        }

        public IDisposable AcquireTempDisposableObject(object tag, Func<IDisposable> createFunc, bool force)
        {
            IDisposable value = null;
            bool success = tempDisposableObjectDict.TryGetValue(tag, out value);

            // An existing object is returned as is unless force is set, in which case it is
            // disposed and createFunc builds a replacement under the same tag.
            if (success)
            {
                if (force)
                {
                    value.Dispose();
                    var newValue = createFunc();
                    tempDisposableObjectDict[tag] = newValue;
                    return newValue;
                }
                else
                {
                    return value;
                }
            }
            else
            {
                var newValue = createFunc();
                tempDisposableObjectDict[tag] = newValue;
                return newValue;
            }
        }

        public IDisposable AcquireTempDisposableObject(object tag, Func<IDisposable> createFunc)
        {
            return this.AcquireTempDisposableObject(tag, createFunc, false);
        }

        public Memory GetArrayMemory(Array array, bool readAccess, bool writeAccess)
        {
            // Arrays registered with the global explicit tracker skip the session's barriers and
            // return their own memory.
            var explicitArrayInfo = GlobalExplicitMemoryTracker.TryGetTracked(array);
            if (explicitArrayInfo != null)
            {
                return explicitArrayInfo.Value.Item1;
            }
            // The barrier follows the access mode: read and write, read only, or write only; with
            // neither flag set no barrier runs before the memory is fetched.
            if (readAccess)
            {
                if (writeAccess) tracker.DeviceReadWriteBarrier(array, context);
                else tracker.DeviceReadBarrier(array, context);
            }
            else if (writeAccess) tracker.DeviceWriteBarrier(array, context);
            return tracker.GetDeviceMemory(array, context);
        }

        internal void FreeAllResources()
        {
            // Implicit arrays are handled first, with the same flag Dispose passes elsewhere.
            tracker.FreeAll(true);
            // Each pinned handle is freed before the set is cleared, so no handle is freed twice.
            SeqModule.Iterate<GCHandle>(new Helpers.FreeGCHandleAction(), explicitGpuArrays);
            explicitGpuArrays.Clear();
            var memories = tempMemoryDict.Values;
            SeqModule.Iterate<Memory>(new Licensing.ClosureHelpers.DisposeMemory(), memories);
            var disposables = tempDisposableObjectDict.Values;
            SeqModule.Iterate<IDisposable>(new Licensing.ClosureHelpers.DisposeObject(), disposables);
            // The caches are cleared only after their values have been disposed, so later Acquire
            // calls create new entries instead of finding disposed ones.
            tempMemoryDict.Clear();
            tempDisposableObjectDict.Clear();
            tempFlagDict.Clear();
        }
    }

    /// <summary>
    /// The continuations and actions the attributes above use.
    /// </summary>
    internal static class FormatFunctions
    {
        [Serializable]
        internal class FormatContinuation<T> : FSharpFunc<string, T>
        {
            /// <summary>
            /// Turns the formatted text into a failure, so any format finished with this
            /// continuation throws instead of returning.
            /// </summary>
            public override T Invoke(string text)
            {
                return Operators.FailWith<T>(text);
            }
        }
    }

    internal static class Helpers
    {
        /// <summary>
        /// A launch dimension given as an int is the dim3 (n, 1, 1); a dim3 passes unchanged.
        /// </summary>
        internal static IRValue buildDim3(IRModuleBuildingContext c, IRType dim3Type, IRValue value)
        {
            // Any value whose type is not an integer, not only a dim3, is returned as it is.
            if (value.Type.TryInteger == null) return value;
            var one = IRCommonInstructionBuilder.Instance.BuildConstant(c, 1);
            return IRCommonInstructionBuilder.Instance.BuildStructNew(c, dim3Type, FSharpList<IRValue>.Cons(value, FSharpList<IRValue>.Cons(one, FSharpList<IRValue>.Cons(one, FSharpList<IRValue>.Empty))));
        }

        /// <summary>
        /// Binds bytes of device memory at ptr to the texture reference.
        /// </summary>
        [Serializable]
        internal class BindTextureAction<T> : FSharpFunc<Unit, Unit>
        {
            public TextureRef<T> texture;
            public deviceptr<T> ptr;
            public nint bytes;

            internal BindTextureAction(TextureRef<T> texture, deviceptr<T> ptr, nint bytes)
            {
                this.texture = texture;
                this.ptr = ptr;
                this.bytes = bytes;
            }

            public override Unit Invoke(Unit unitVar)
            {
                // The driver call writes a byte offset into this pointer-sized native buffer; the
                // value is not read back.
                var offset = Marshal.AllocHGlobal(IntPtr.Size);
                try
                {
                    CUDAInterop.cuSafeCall(CUDAInterop.cuTexRefSetAddress(offset, texture.handle, ptr.Handle, bytes));
                }
                finally
                {
                    // The buffer is freed in finally, so it is released even when cuSafeCall
                    // throws on a failed driver result.
                    Marshal.FreeHGlobal(offset);
                }
                return null;
            }
        }

        [Serializable]
        internal class FreeGCHandleAction : FSharpFunc<GCHandle, Unit>
        {
            public override Unit Invoke(GCHandle handle)
            {
                // Unpins an array that Session.Allocate pinned; FreeAllResources runs this action
                // over every handle it kept.
                handle.Free();
                return null;
            }
        }
    }
}
