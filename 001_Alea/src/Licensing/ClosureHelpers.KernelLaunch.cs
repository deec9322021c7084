/*
 * Closure objects that F# code passes around as function values for launching GPU kernels,
 * resolving module symbols, applying implicit memory barriers and registering marshalers. A launch
 * runs through KernelLauncher. It uses ParamMarshaler to write each argument into the kernel's
 * parameter buffer, works out grid, block and shared-memory sizes, then calls cuLaunchKernel.
 * Device-side closures run a tracker barrier for an object and return its device memory handle,
 * while host-side ones run host barriers. The remaining classes forward their argument to a
 * registrar, builder or launcher, or throw an exception carrying the given message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using Alea;
using static Alea.Builders;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Licensing
{
    internal static partial class ClosureHelpers
    {
        /// <summary>
        /// Turns an object argument into a device pointer within the current context, first running
        /// the tracker's read-write device barrier for it.
        /// </summary>
        [Serializable]
        internal class DeviceHandleResolver : FSharpFunc<object, nint>
        {
            /// <summary>
            /// When false, each resolved object is also appended to trackedObjects.
            /// </summary>
            public bool haveSession;

            public ImplicitMemoryTracker tracker;

            /// <summary>
            /// Lazy, so the list is created only the first time an object is resolved without a
            /// session.
            /// </summary>
            public Lazy<List<object>> trackedObjects;

            internal DeviceHandleResolver(bool haveSession, ImplicitMemoryTracker tracker, Lazy<List<object>> trackedObjects)
            {
                this.haveSession = haveSession;
                this.tracker = tracker;
                this.trackedObjects = trackedObjects;
            }

            public override nint Invoke(object obj)
            {
                // Takes .Value of the current-context option, so a current context must be set
                // before this runs.
                Context context = Context.TryGetCurrent().Value;
                // The barrier runs before the handle is fetched at the end, so the handle is
                // looked up after the tracker has processed read-write access for this context.
                this.tracker.DeviceReadWriteBarrier(obj, context);
                // Arrays get an extra pass through MarkDeviceBarriers with the same tracker and
                // context; other objects skip it.
                Array array = obj as Array;
                if (array != null)
                {
                    ClosureHelpers.MarkDeviceBarriers(this.tracker, context, array);
                }
                if (!this.haveSession)
                {
                    this.trackedObjects.Value.Add(obj);
                }
                // Returns the raw handle of the device memory the tracker holds for obj in this
                // context.
                return this.tracker.GetDeviceMemory(obj, context).Handle;
            }
        }

        /// <summary>
        /// Writes one kernel argument into its slot of the kernel's parameter buffer, acting as the
        /// per-item action of an indexed list walk.
        /// </summary>
        [Serializable]
        internal class ParamMarshaler : OptimizedClosures.FSharpFunc<int, object, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Kernel @this;

            public ToUnmanagedMarshalContext MarshalContext;

            internal ParamMarshaler(
              Kernel kernel,
              ToUnmanagedMarshalContext marshalContext)
            {
                this.@this = kernel;
                this.MarshalContext = marshalContext;
            }

            public override Unit Invoke(int i, object param)
            {
                // Slots are fixed-size and laid out back to back: with a slot size of 8 bytes,
                // argument 2 lands at paramBuffer + 16.
                nint slotAddress = this.@this.paramBuffer + i * this.@this.paramBufferSlotSize;
                // The IR parameter type at the same index picks how the value is converted, so
                // kernelParams must match irParamTypes in order and count.
                ToUnmanagedMarshaler.Instance.Marshal<object>(this.MarshalContext, this.@this.irParamTypes[i], param, slotAddress);
                return null;
            }
        }

        /// <summary>
        /// Performs one launch of a kernel, with fixed launch parameters and argument list, each
        /// time it is invoked with unit.
        /// </summary>
        [Serializable]
        internal class KernelLauncher : FSharpFunc<Unit, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Kernel @this;

            public LaunchParam LaunchParameters;

            public FSharpList<object> kernelParams;

            public ToUnmanagedMarshalContext MarshalContext;

            internal KernelLauncher(
              Kernel kernel,
              LaunchParam launchParameters,
              FSharpList<object> kernelParams,
              ToUnmanagedMarshalContext marshalContext)
            {
                this.@this = kernel;
                this.LaunchParameters = launchParameters;
                this.kernelParams = kernelParams;
                this.MarshalContext = marshalContext;
            }

            public override unsafe Unit Invoke(Unit _arg54)
            {
                // All arguments are marshaled before the launch configuration is chosen and before
                // cuLaunchKernel reads the parameter buffers.
                ListModule.IterateIndexed<object>(new ClosureHelpers.ParamMarshaler(this.@this, this.MarshalContext), this.kernelParams);
                dim3 gridDim = this.LaunchParameters.gridDim;
                // Product of the grid's three sizes; any zero dimension gives 0, which later
                // selects the occupancy-based grid.
                int gridSize = gridDim.x * gridDim.y * gridDim.z;
                dim3 blockDim = this.LaunchParameters.blockDim;
                Tuple<dim3, dim3, int> launchConfig;
                // A block size of 0 (any block dimension 0) leaves both block and grid to the
                // occupancy calculation. This check wins over the grid check, so a given grid is
                // ignored in that case.
                switch (blockDim.x * blockDim.y * blockDim.z)
                {
                    case 0:
                        FSharpFunc<dim3, int> blockSizeToSMemSize = this.LaunchParameters.blockSizeToSMemSize;
                        FSharpOption<int> some;
                        // The block size limit is passed on only when it exceeds an integer read
                        // from embedded data; otherwise no limit is given.
                        if (this.LaunchParameters.blockSizeLimit > EmbeddedData.ReadInt32(48787))
                            some = FSharpOption<int>.Some(this.LaunchParameters.blockSizeLimit);
                        else
                            some = null;
                        // Block size and minimum grid size come from the kernel's occupancy
                        // calculation, with shared memory per block supplied by
                        // blockSizeToSMemSize.
                        OccupancyMaxPotentialSize occupancyMaxPotentialSize = this.@this.ComputeMaxPotentialBlockSize(blockSizeToSMemSize, some, null);
                        dim3 minGridDim = new dim3(occupancyMaxPotentialSize.minGridSize);
                        dim3 blockSizeDim = new dim3(occupancyMaxPotentialSize.blockSize);
                        // Shared memory is recomputed for the chosen block so it matches the block
                        // size actually launched.
                        launchConfig = new Tuple<dim3, dim3, int>(minGridDim, blockSizeDim, blockSizeToSMemSize.Invoke(blockSizeDim));
                        break;
                    default:
                        switch (gridSize)
                        {
                            // The block is fixed but the grid is open, so the grid is sized to
                            // fill the device. For example, 4 active blocks per multiprocessor on
                            // a device with 20 multiprocessors gives a grid of 80.
                            case 0:
                                blockDim = this.LaunchParameters.blockDim;
                                // Active blocks per multiprocessor are evaluated from the block's
                                // total thread count and its shared-memory need.
                                int activeBlocksPerMultiprocessor = this.@this.EvalMaxActiveBlocks(blockDim.x * blockDim.y * blockDim.z, this.LaunchParameters.blockSizeToSMemSize.Invoke(this.LaunchParameters.blockDim));
                                Device device = this.@this.context.Device;
                                // Device attributes and the multiprocessor count are Lazy values,
                                // so they are computed on first use and then reused.
                                DeviceAttributes attributes = device.lazyAttributes.Value;
                                int multiprocessorCount = attributes.lazyMultiprocessorCount.Value;
                                int occupancyGridSize = activeBlocksPerMultiprocessor * multiprocessorCount;
                                launchConfig = new Tuple<dim3, dim3, int>(new dim3(occupancyGridSize), this.LaunchParameters.blockDim, this.LaunchParameters.blockSizeToSMemSize.Invoke(this.LaunchParameters.blockDim));
                                break;
                            default:
                                // Both grid and block sizes are set, so the kernel is launched
                                // exactly as given.
                                launchConfig = new Tuple<dim3, dim3, int>(this.LaunchParameters.gridDim, this.LaunchParameters.blockDim, this.LaunchParameters.blockSizeToSMemSize.Invoke(this.LaunchParameters.blockDim));
                                break;
                        }
                        break;
                }
                dim3 launchGrid = launchConfig.Item1;
                dim3 launchBlock = launchConfig.Item2;
                int sharedMemBytes = launchConfig.Item3;
                // Sizes and the shared-memory byte count are cast to uint for the driver call. The
                // parameter pointer buffer is the kernel-argument array and the last argument is a
                // pointer read from embedded data. cuSafeCall receives the driver's result code.
                CUDAInterop.cuSafeCall(CUDAInterop.cuLaunchKernel(this.@this.handle, (uint) launchGrid.x, (uint) launchGrid.y, (uint) launchGrid.z, (uint) launchBlock.x, (uint) launchBlock.y, (uint) launchBlock.z, (uint) sharedMemBytes, this.LaunchParameters.StreamHandle, (nint*) this.@this.paramPointerBuffer, (nint*) (nint) EmbeddedData.ReadInt64(48791)));
                return null;
            }
        }

        /// <summary>
        /// Runs a read-write barrier on the global tracker for one object.
        /// </summary>
        [Serializable]
        internal class HostBarrierAction : FSharpFunc<object, Unit>
        {
            internal HostBarrierAction()
            {
            }

            public override Unit Invoke(object arg00)
            {
                GlobalImplicitMemoryTracker.HostReadWriteBarrier(arg00);
                return null;
            }
        }

        /// <summary>
        /// Resolves a kernel symbol by its name against the program's module handle, each time it
        /// is invoked.
        /// </summary>
        [Serializable]
        internal class EvalKernelAddress : FSharpFunc<Unit, nint>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Program @this;

            public KernelSymbol symbol;

            internal EvalKernelAddress(
              Program program,
              KernelSymbol symbol)
            {
                this.@this = program;
                this.symbol = symbol;
            }

            /// <summary>
            /// The kernel's function handle in the loaded module.
            /// </summary>
            public override unsafe nint Invoke(Unit unitVar)
            {
                nint function = 0;
                // The lazily loaded ModuleGetFunction entry point writes the handle through the
                // address of the local, whose value is then returned.
                CUDAInterop.cuSafeCall(DriverEntryPoints.ModuleGetFunction.Value.Invoke((IntPtr)(&function), this.@this.handle, this.symbol.name));
                return function;
            }
        }

        /// <summary>
        /// Resolves a global variable symbol by its name against the program's module handle, each
        /// time it is invoked.
        /// </summary>
        [Serializable]
        internal class EvalGlobalAddressRange : FSharpFunc<Unit, Tuple<nint, nint>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public Program @this;

            public GlobalSymbol symbol;

            internal EvalGlobalAddressRange(
              Program program,
              GlobalSymbol symbol)
            {
                this.@this = program;
                this.symbol = symbol;
            }

            /// <summary>
            /// The global's device address and size in bytes in the loaded module.
            /// </summary>
            public override unsafe Tuple<nint, nint> Invoke(Unit unitVar)
            {
                nint address = 0;
                nint size = 0;
                // The driver fills both locals through their addresses; the tuple keeps the order
                // address, then size.
                CUDAInterop.cuSafeCall(DriverEntryPoints.ModuleGetGlobal.Value.Invoke((IntPtr)(&address), (IntPtr)(&size), this.@this.handle, this.symbol.name));
                return new Tuple<nint, nint>(address, size);
            }
        }

        /// <summary>
        /// Typed as returning Memory but only throws a plain Exception with the message, so it fits
        /// where a Memory-producing function is expected.
        /// </summary>
        [Serializable]
        internal class MemoryErrorThrower : FSharpFunc<string, Memory>
        {
            internal MemoryErrorThrower()
            {
            }

            public override Memory Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Behaves like MemoryErrorThrower: the message becomes a plain Exception and no Memory is
        /// ever returned.
        /// </summary>
        [Serializable]
        internal class MemoryErrorRaiser : FSharpFunc<string, Memory>
        {
            internal MemoryErrorRaiser()
            {
            }

            public override Memory Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Option-returning filter over device entries that keeps the memory only of entries that
        /// are up to date.
        /// </summary>
        [Serializable]
        internal class DeviceEntryMemoryFilter : FSharpFunc<ImplicitMemoryTrackerDeviceEntry, FSharpOption<Memory>>
        {
            internal DeviceEntryMemoryFilter()
            {
            }

            public override FSharpOption<Memory> Invoke(
              ImplicitMemoryTrackerDeviceEntry entry)
            {
                if (entry.IsUpToDate)
                    return FSharpOption<Memory>.Some(entry.Memory);
                // Entries that are not up to date give None.
                return null;
            }
        }

        /// <summary>
        /// For a GC handle, looks up its target in the tracker and passes the target and its entry
        /// to a curried continuation.
        /// </summary>
        [Serializable]
        internal class HandleTrackedEntryFinder : FSharpFunc<GCHandle, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<object, FSharpFunc<ImplicitMemoryTrackerEntry, Unit>> Continuation;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ImplicitMemoryTracker @this;

            internal HandleTrackedEntryFinder(
              FSharpFunc<object, FSharpFunc<ImplicitMemoryTrackerEntry, Unit>> continuation,
              ImplicitMemoryTracker tracker)
            {
                this.Continuation = continuation;
                this.@this = tracker;
            }

            public override Unit Invoke(GCHandle handle)
            {
                object target = handle.Target;
                // The null test's 0 or 1 result is compared with an integer from embedded data;
                // only when they are equal is the target looked up.
                if ((LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(target, null) ? 1 : 0) == EmbeddedData.ReadInt32(48823))
                {
                    // Target is read again, and this second value is the one used for the lookup
                    // and passed to the continuation.
                    target = handle.Target;
                    ImplicitMemoryTrackerEntry entry;
                    bool found = this.@this.tracker.TryGetValue(target, out entry);
                    // Targets missing from the tracker's dictionary are skipped without calling
                    // the continuation. When a target is found, InvokeFast applies both curried
                    // arguments in one call.
                    if (found)
                        return FSharpFunc<object, ImplicitMemoryTrackerEntry>.InvokeFast<Unit>(this.Continuation, target, entry);
                    return null;
                }
                return null;
            }
        }

        /// <summary>
        /// Maps a GC handle to Some target while its target is non-null, otherwise to None.
        /// </summary>
        [Serializable]
        internal class LiveObjectFromHandle : FSharpFunc<GCHandle, FSharpOption<object>>
        {
            internal LiveObjectFromHandle()
            {
            }

            public override FSharpOption<object> Invoke(GCHandle handle)
            {
                object target = handle.Target;
                if (!LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<object>(target, null))
                    return FSharpOption<object>.Some(target);
                return null;
            }
        }

        /// <summary>
        /// Runs the device barrier selected by the two access flags for an object, then returns its
        /// device memory handle in the stored context.
        /// </summary>
        [Serializable]
        internal class DeviceBarrierHandle : FSharpFunc<object, nint>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ImplicitMemoryTracker @this;

            public bool readAccess;

            public bool writeAccess;

            public Context context;

            internal DeviceBarrierHandle(
              ImplicitMemoryTracker tracker,
              bool readAccess,
              bool writeAccess,
              Context context)
            {
                this.@this = tracker;
                this.readAccess = readAccess;
                this.writeAccess = writeAccess;
                this.context = context;
            }

            public override nint Invoke(object obj)
            {
                // Read and write together give a read-write barrier, read alone a read barrier and
                // write alone a write barrier. With neither flag no barrier runs, but the handle
                // is still returned.
                if (this.readAccess)
                {
                    // Every tracker call goes through the reference cell held by the stored
                    // tracker, with CheckThis guarding the cell's contents against use before
                    // initialization.
                    if (this.writeAccess)
                        LanguagePrimitives.IntrinsicFunctions.CheckThis<ImplicitMemoryTracker>(this.@this.@this.contents).DeviceReadWriteBarrier(obj, this.context);
                    else
                        LanguagePrimitives.IntrinsicFunctions.CheckThis<ImplicitMemoryTracker>(this.@this.@this.contents).DeviceReadBarrier(obj, this.context);
                }
                else if (this.writeAccess)
                    LanguagePrimitives.IntrinsicFunctions.CheckThis<ImplicitMemoryTracker>(this.@this.@this.contents).DeviceWriteBarrier(obj, this.context);
                return LanguagePrimitives.IntrinsicFunctions.CheckThis<ImplicitMemoryTracker>(this.@this.@this.contents).GetDeviceMemory(obj, this.context).Handle;
            }
        }

        /// <summary>
        /// Host-side counterpart of DeviceBarrierHandle, acting only on objects the tracker reports
        /// as tracked.
        /// </summary>
        [Serializable]
        internal class HostBarrierMarshaler : FSharpFunc<object, FSharpOption<OfUnmanagedMarshalResult>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ImplicitMemoryTracker @this;

            public bool readAccess;

            public bool writeAccess;

            internal HostBarrierMarshaler(
              ImplicitMemoryTracker tracker,
              bool readAccess,
              bool writeAccess)
            {
                this.@this = tracker;
                this.readAccess = readAccess;
                this.writeAccess = writeAccess;
            }

            public override FSharpOption<OfUnmanagedMarshalResult> Invoke(object obj)
            {
                // Untracked objects yield None and no barrier runs.
                if (LanguagePrimitives.IntrinsicFunctions.CheckThis<ImplicitMemoryTracker>(this.@this.@this.contents).IsTracked(obj))
                {
                    if (this.readAccess)
                    {
                        if (this.writeAccess)
                            LanguagePrimitives.IntrinsicFunctions.CheckThis<ImplicitMemoryTracker>(this.@this.@this.contents).HostReadWriteBarrier(obj);
                        else
                            LanguagePrimitives.IntrinsicFunctions.CheckThis<ImplicitMemoryTracker>(this.@this.@this.contents).HostReadBarrier(obj);
                    }
                    else if (this.writeAccess)
                        LanguagePrimitives.IntrinsicFunctions.CheckThis<ImplicitMemoryTracker>(this.@this.@this.contents).HostWriteBarrier(obj);
                    // MarshaledInplace is returned for every tracked object, including when
                    // neither access flag is set and no barrier ran.
                    return FSharpOption<OfUnmanagedMarshalResult>.Some(OfUnmanagedMarshalResult.MarshaledInplace);
                }
                return null;
            }
        }

        /// <summary>
        /// Throws a plain Exception with the given message; the unit result is never produced.
        /// </summary>
        [Serializable]
        internal class ErrorThrower2 : FSharpFunc<string, Unit>
        {
            internal ErrorThrower2()
            {
            }

            public override Unit Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Registers one pair of a type and its to-unmanaged marshaler on the captured marshaler
        /// instance.
        /// </summary>
        [Serializable]
        internal class ToUnmanagedMarshalerRegistrar : FSharpFunc<Tuple<Type, ICustomToUnmanagedMarshaler>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler objectArg;

            internal ToUnmanagedMarshalerRegistrar(
              ToUnmanagedMarshaler objectArg)
            {
                this.objectArg = objectArg;
            }

            public override Unit Invoke(Tuple<Type, ICustomToUnmanagedMarshaler> tupledArg)
            {
                Type type = tupledArg.Item1;
                ICustomToUnmanagedMarshaler marshaler = tupledArg.Item2;
                this.objectArg.Register(type, marshaler);
                return null;
            }
        }

        /// <summary>
        /// Registers one pair of a type and its of-unmanaged marshaler on the captured marshaler
        /// instance.
        /// </summary>
        [Serializable]
        internal class OfUnmanagedMarshalerRegistrar : FSharpFunc<Tuple<Type, ICustomOfUnmanagedMarshaler>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public OfUnmanagedMarshaler objectArg;

            internal OfUnmanagedMarshalerRegistrar(
              OfUnmanagedMarshaler objectArg)
            {
                this.objectArg = objectArg;
            }

            public override Unit Invoke(Tuple<Type, ICustomOfUnmanagedMarshaler> tupledArg)
            {
                Type type = tupledArg.Item1;
                ICustomOfUnmanagedMarshaler marshaler = tupledArg.Item2;
                this.objectArg.Register(type, marshaler);
                return null;
            }
        }

        /// <summary>
        /// Same registration as ToUnmanagedMarshalerRegistrar, applied to whichever instance this
        /// closure was built with.
        /// </summary>
        [Serializable]
        internal class ToUnmanagedMarshalerRegistrarAlt : FSharpFunc<Tuple<Type, ICustomToUnmanagedMarshaler>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public ToUnmanagedMarshaler objectArg;

            internal ToUnmanagedMarshalerRegistrarAlt(
              ToUnmanagedMarshaler objectArg)
            {
                this.objectArg = objectArg;
            }

            public override Unit Invoke(Tuple<Type, ICustomToUnmanagedMarshaler> tupledArg)
            {
                Type type = tupledArg.Item1;
                ICustomToUnmanagedMarshaler marshaler = tupledArg.Item2;
                this.objectArg.Register(type, marshaler);
                return null;
            }
        }

        /// <summary>
        /// Same registration as OfUnmanagedMarshalerRegistrar, applied to whichever instance this
        /// closure was built with.
        /// </summary>
        [Serializable]
        internal class OfUnmanagedMarshalerRegistrarAlt : FSharpFunc<Tuple<Type, ICustomOfUnmanagedMarshaler>, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public OfUnmanagedMarshaler objectArg;

            internal OfUnmanagedMarshalerRegistrarAlt(
              OfUnmanagedMarshaler objectArg)
            {
                this.objectArg = objectArg;
            }

            public override Unit Invoke(Tuple<Type, ICustomOfUnmanagedMarshaler> tupledArg)
            {
                Type type = tupledArg.Item1;
                ICustomOfUnmanagedMarshaler marshaler = tupledArg.Item2;
                this.objectArg.Register(type, marshaler);
                return null;
            }
        }

        /// <summary>
        /// Registers a custom marshaler on the shared Instance of the marshaler kind named by its
        /// case, with item1 as the type and item2 as the marshaler.
        /// </summary>
        [Serializable]
        internal class CustomMarshalerRegistrar : FSharpFunc<CustomMarshaler, Unit>
        {
            internal CustomMarshalerRegistrar()
            {
            }

            public override Unit Invoke(CustomMarshaler _arg16)
            {
                if (_arg16 is CustomMarshaler.CustomOfUnmanagedMarshaler)
                {
                    CustomMarshaler.CustomOfUnmanagedMarshaler ofUnmanaged = (CustomMarshaler.CustomOfUnmanagedMarshaler) _arg16;
                    ICustomOfUnmanagedMarshaler ofMarshaler = ofUnmanaged.item2;
                    Type ofType = ofUnmanaged.item1;
                    OfUnmanagedMarshaler.Instance.Register(ofType, ofMarshaler);
                    return null;
                }
                // Any value that is not the of-unmanaged case is cast to the to-unmanaged case.
                CustomMarshaler.CustomToUnmanagedMarshaler toUnmanaged = (CustomMarshaler.CustomToUnmanagedMarshaler) _arg16;
                ICustomToUnmanagedMarshaler toMarshaler = toUnmanaged.item2;
                Type toType = toUnmanaged.item1;
                ToUnmanagedMarshaler.Instance.Register(toType, toMarshaler);
                return null;
            }
        }

        /// <summary>
        /// Launch function for a typed kernel held in a reference cell; the kernel is read from the
        /// cell at each call, not at construction.
        /// </summary>
        [Serializable]
        internal class TypedKernelLauncher<T> : OptimizedClosures.FSharpFunc<LaunchParam, FSharpList<object>, Unit>
        {
            public FSharpRef<Kernel<T>> @this;

            internal TypedKernelLauncher(FSharpRef<Kernel<T>> kernel)
            {
                this.@this = kernel;
            }

            public override Unit Invoke(LaunchParam lp, FSharpList<object> args)
            {
                // Launch parameters and the untyped argument list are forwarded unchanged, with
                // null as the middle argument.
                LanguagePrimitives.IntrinsicFunctions.CheckThis<Kernel<T>>(this.@this.contents).LaunchRaw(lp, null, args);
                return null;
            }
        }

        /// <summary>
        /// Throws a plain Exception with the message; typed as returning a variable list so it fits
        /// where such a function is expected.
        /// </summary>
        [Serializable]
        internal class VarListErrorThrower : FSharpFunc<string, FSharpList<FSharpVar>>
        {
            internal VarListErrorThrower()
            {
            }

            public override FSharpList<FSharpVar> Invoke(string message)
            {
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Two-argument form of CollectLambdaParameters, taking a counter and a quotation and
        /// returning a list of variables.
        /// </summary>
        [Serializable]
        internal class ParamVarsBuilder : OptimizedClosures.FSharpFunc<int, FSharpExpr, FSharpList<FSharpVar>>
        {
            internal ParamVarsBuilder()
            {
            }

            public override FSharpList<FSharpVar> Invoke(int counter, FSharpExpr expr)
            {
                return ClosureHelpers.CollectLambdaParameters(counter, expr);
            }
        }

        /// <summary>
        /// Lets an untyped variable-collecting function accept a typed quotation by passing it
        /// straight through.
        /// </summary>
        [Serializable]
        internal class TypedParamVarsClosure<T> : FSharpFunc<FSharpExpr<T>, FSharpList<FSharpVar>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, FSharpList<FSharpVar>> Inner;

            internal TypedParamVarsClosure(
              FSharpFunc<FSharpExpr, FSharpList<FSharpVar>> inner)
            {
                this.Inner = inner;
            }

            public override FSharpList<FSharpVar> Invoke(FSharpExpr<T> arg10)
            {
                return this.Inner.Invoke(arg10);
            }
        }

        /// <summary>
        /// Applies the counter to the untyped function, then wraps the result so it accepts typed
        /// quotations. For example, Invoke(0) gives a function from Expr&lt;T&gt; to a variable
        /// list.
        /// </summary>
        [Serializable]
        internal class ParamVarsCurried<T> : FSharpFunc<int, FSharpFunc<FSharpExpr<T>, FSharpList<FSharpVar>>>
        {
            public FSharpFunc<int, FSharpFunc<FSharpExpr, FSharpList<FSharpVar>>> paramVars;

            internal ParamVarsCurried(
              FSharpFunc<int, FSharpFunc<FSharpExpr, FSharpList<FSharpVar>>> paramVars)
            {
                this.paramVars = paramVars;
            }

            public override FSharpFunc<FSharpExpr<T>, FSharpList<FSharpVar>> Invoke(
              int arg00)
            {
                FSharpFunc<FSharpExpr, FSharpList<FSharpVar>> f = this.paramVars.Invoke(arg00);
                return new ClosureHelpers.TypedParamVarsClosure<T>(f);
            }
        }

        /// <summary>
        /// Builds a quotation that calls the generic compare method, instantiated at the variable's
        /// type, with the variable as its only argument.
        /// </summary>
        [Serializable]
        internal class ParamVarCallBuilder : FSharpFunc<FSharpVar, FSharpExpr>
        {
            internal ParamVarCallBuilder()
            {
            }

            public override FSharpExpr Invoke(FSharpVar paramVar)
            {
                MethodInfo compareMethod = PlatformInterop.CompareMethod;
                // The array length and slot index come from embedded data; the variable's type
                // fills that slot before the generic method is built.
                Type[] typeArguments = new Type[EmbeddedData.ReadInt32(48827)];
                typeArguments[EmbeddedData.ReadInt32(48831)] = paramVar.Type;
                MethodInfo methodInfo = compareMethod.MakeGenericMethod(typeArguments);
                return FSharpExpr.Call(methodInfo, FSharpList<FSharpExpr>.Cons(FSharpExpr.Var(paramVar), FSharpList<FSharpExpr>.Empty));
            }
        }
    }
}
