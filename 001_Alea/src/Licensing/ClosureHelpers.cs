/*
 * Static helpers for a GPU runtime, in five groups. The static constructor seeds the shared
 * lazies, caches and trackers. Two comparers order memory layouts. A 2D copy path runs
 * PrepareMemoryCopy, which sizes rows and columns through ComputeCopyExtent, records a
 * MemoryCopyInfo and passes the work to IssueMemoryCopy2D, which calls the CUDA driver. Thin
 * adapters pass tracker-bound handler objects to ImplicitMemoryTrackerEntry methods. A key-indexed
 * cache holds licence entries. Apart from the constructor, the methods share no state beyond the
 * static fields of the types they touch.
 */
using System;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Licensing {
    internal static partial class ClosureHelpers {
        /// <summary>
        /// The attribute hides this field from debugger variable windows; no method in this class
        /// reads or writes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static int initState;

        /// <summary>
        /// Runs once, before the first use of any ClosureHelpers member. Each field is assigned
        /// before the Volatile.Write of its matching init-state field. Volatile.Write has release
        /// semantics, so a thread that reads the state with a volatile read also sees the field
        /// assigned. Device.InitState is written three times, once after each of its three lazies.
        /// </summary>
        static ClosureHelpers() {
            // LazyExtensions.Create defers the factory until the first .Value, so no driver call
            // happens during this constructor.
            Alea.Driver.versionValue = Microsoft.FSharp.Control.LazyExtensions.Create(new LazyIntFactory());
            System.Threading.Volatile.Write(ref Alea.Driver.driverInitState, EmbeddedData.ReadInt32(47427));
            // The device map, the device array and the default device are all lazy here as well,
            // so no device is enumerated until one of them is first forced.
            Alea.Device.DevicesById = Microsoft.FSharp.Control.LazyExtensions.Create(new DeviceMapLoader());
            System.Threading.Volatile.Write(ref Alea.Device.InitState, EmbeddedData.ReadInt32(47431));
            Alea.Device.AllDevices = Microsoft.FSharp.Control.LazyExtensions.Create(new DeviceArrayLoader());
            System.Threading.Volatile.Write(ref Alea.Device.InitState, EmbeddedData.ReadInt32(47435));
            Alea.Device.DefaultDevice = Microsoft.FSharp.Control.LazyExtensions.Create(new BestDeviceLoader());
            System.Threading.Volatile.Write(ref Alea.Device.InitState, EmbeddedData.ReadInt32(47439));
            // A concurrent dictionary lets several threads look up and add contexts by integer key
            // without an outer lock.
            Alea.Context.ContextCache = new System.Collections.Concurrent.ConcurrentDictionary<int, Alea.Context>();
            System.Threading.Volatile.Write(ref Alea.Context.StaticInitState, EmbeddedData.ReadInt32(47443));
            // This event object is created empty here, and memory-copy listeners subscribe to it
            // later.
            Alea.Memory.memoryCopiedEvent = new Microsoft.FSharp.Control.FSharpDelegateEvent<Alea.MemoryCopiedEventHandler>();
            System.Threading.Volatile.Write(ref Alea.Memory.initializationState, EmbeddedData.ReadInt32(47447));
            // ConditionalWeakTable holds its keys weakly. An entry pairing a Memory with its
            // long[] disappears once the key object is collected, so tracking never keeps a user
            // object alive.
            Alea.GlobalExplicitMemoryTracker.trackedMemory = new System.Runtime.CompilerServices.ConditionalWeakTable<object, System.Tuple<Alea.Memory, long[]>>();
            System.Threading.Volatile.Write(ref Alea.GlobalExplicitMemoryTracker.initCount, EmbeddedData.ReadInt32(47451));
            // A single ImplicitMemoryTracker instance is created here and shared through
            // GlobalImplicitMemoryTracker.Instance.
            Alea.GlobalImplicitMemoryTracker.Instance = new Alea.ImplicitMemoryTracker();
            System.Threading.Volatile.Write(ref Alea.GlobalImplicitMemoryTracker.initState, EmbeddedData.ReadInt32(47455));
            // Gpu instances are cached per integer key in a concurrent dictionary, like contexts.
            Alea.Gpu.Instances = new System.Collections.Concurrent.ConcurrentDictionary<int, Alea.Gpu>();
            System.Threading.Volatile.Write(ref Alea.Gpu.InitFlag, EmbeddedData.ReadInt32(47459));
            Alea.MarshalerRegistry.LazyInstance = Microsoft.FSharp.Control.LazyExtensions.Create(new LazyMarshalerRegistryFactory());
            System.Threading.Volatile.Write(ref Alea.MarshalerRegistry.InitState, EmbeddedData.ReadInt32(47463));
        }

        /// <summary>
        /// Returns a new DeviceNameMatcher bound to the name, typed as an F# function from string
        /// to an option of unit. The matching rule itself lives in that type.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        internal static Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Core.Unit>> CreateLookupFunction(string name) {
            return new DeviceNameMatcher(name);
        }

        /// <summary>
        /// Orders two layouts field by field. Layout2D compares height, then width, then pitch.
        /// LayoutND compares extent, then pitch, with F# structural comparison. The case is chosen
        /// from layout alone, so other must be the same case, or the cast throws
        /// InvalidCastException.
        /// </summary>
        internal static int CompareLayouts(Alea.MemoryLayout layout, Alea.MemoryLayout other, Microsoft.FSharp.Core.Unit unit) {
            if (layout is Alea.MemoryLayout.Layout2D) {
                var first = (Alea.MemoryLayout.Layout2D) layout;
                var second = (Alea.MemoryLayout.Layout2D) other;
                var firstHeight = first._height;
                var secondHeight = second._height;
                int heightOrder;
                // A smaller height gives an embedded-data value, a larger one gives 1, and equal
                // heights give 0.
                if (firstHeight < secondHeight) {
                    heightOrder = EmbeddedData.ReadInt32(45276);
                } else {
                    heightOrder = firstHeight > secondHeight ? 1 : 0;
                }

                // The height order is returned as soon as it lies outside the two embedded
                // thresholds. Only a result between them lets width break the tie.
                if (heightOrder < EmbeddedData.ReadInt32(45280)) {
                    return heightOrder;
                }

                if (heightOrder > EmbeddedData.ReadInt32(45284)) {
                    return heightOrder;
                }

                var firstWidth = first._width;
                var secondWidth = second._width;
                int widthOrder;
                // Width follows the same three-way pattern and the same early return as height,
                // with its own embedded values.
                if (firstWidth < secondWidth) {
                    widthOrder = EmbeddedData.ReadInt32(45288);
                } else {
                    widthOrder = firstWidth > secondWidth ? 1 : 0;
                }

                if (widthOrder < EmbeddedData.ReadInt32(45292)) {
                    return widthOrder;
                }

                if (widthOrder > EmbeddedData.ReadInt32(45296)) {
                    return widthOrder;
                }

                // Pitch is the last tiebreak, so two layouts compare equal only when height, width
                // and pitch all match.
                var firstPitch = first._pitch;
                var secondPitch = second._pitch;
                if (firstPitch < secondPitch) {
                    return EmbeddedData.ReadInt32(45300);
                } else {
                    return firstPitch > secondPitch ? 1 : 0;
                }
            } else {
                if (layout is Alea.MemoryLayout.LayoutND) {
                    var first = (Alea.MemoryLayout.LayoutND) layout;
                    var second = (Alea.MemoryLayout.LayoutND) other;
                    // GenericComparer gives F# structural ordering, so the extent and pitch fields
                    // are compared element by element rather than by reference.
                    var comparer = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                    var extentOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comparer, first._extent, second._extent);
                    if (extentOrder < EmbeddedData.ReadInt32(45304)) {
                        return extentOrder;
                    } else {
                        if (extentOrder > EmbeddedData.ReadInt32(45308)) {
                            return extentOrder;
                        } else {
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comparer, first._pitch, second._pitch);
                        }
                    }
                } else {
                    // Layouts that are neither Layout2D nor LayoutND get a fixed embedded value
                    // without looking at other.
                    return EmbeddedData.ReadInt32(45272);
                }
            }
        }

        /// <summary>
        /// Same ordering as CompareLayouts, except that the LayoutND fields are compared with the
        /// comparer the caller passes instead of GenericComparer. The Layout2D branch never uses
        /// the comparer, since its fields are plain numbers.
        /// </summary>
        internal static int CompareLayoutsWithComparer(System.Collections.IComparer comparer, Alea.MemoryLayout layout, Alea.MemoryLayout other, Microsoft.FSharp.Core.Unit unit) {
            if (layout is Alea.MemoryLayout.Layout2D) {
                var first = (Alea.MemoryLayout.Layout2D) layout;
                var second = (Alea.MemoryLayout.Layout2D) other;
                var firstHeight = first._height;
                var secondHeight = second._height;
                int heightOrder;
                if (firstHeight < secondHeight) {
                    heightOrder = EmbeddedData.ReadInt32(45316);
                } else {
                    heightOrder = firstHeight > secondHeight ? 1 : 0;
                }

                if (heightOrder < EmbeddedData.ReadInt32(45320)) {
                    return heightOrder;
                }

                if (heightOrder > EmbeddedData.ReadInt32(45324)) {
                    return heightOrder;
                }

                var firstWidth = first._width;
                var secondWidth = second._width;
                int widthOrder;
                if (firstWidth < secondWidth) {
                    widthOrder = EmbeddedData.ReadInt32(45328);
                } else {
                    widthOrder = firstWidth > secondWidth ? 1 : 0;
                }

                if (widthOrder < EmbeddedData.ReadInt32(45332)) {
                    return widthOrder;
                }

                if (widthOrder > EmbeddedData.ReadInt32(45336)) {
                    return widthOrder;
                }

                var firstPitch = first._pitch;
                var secondPitch = second._pitch;
                if (firstPitch < secondPitch) {
                    return EmbeddedData.ReadInt32(45340);
                } else {
                    return firstPitch > secondPitch ? 1 : 0;
                }
            } else {
                if (layout is Alea.MemoryLayout.LayoutND) {
                    var first = (Alea.MemoryLayout.LayoutND) layout;
                    var second = (Alea.MemoryLayout.LayoutND) other;
                    var extentOrder = Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comparer, first._extent, second._extent);
                    if (extentOrder < EmbeddedData.ReadInt32(45344)) {
                        return extentOrder;
                    } else {
                        if (extentOrder > EmbeddedData.ReadInt32(45348)) {
                            return extentOrder;
                        } else {
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic(comparer, first._pitch, second._pitch);
                        }
                    }
                } else {
                    return EmbeddedData.ReadInt32(45312);
                }
            }
        }

        /// <summary>
        /// Counts how many elements fit along one axis. The source span is end minus start, and so
        /// is the destination span. Each span falls back to an embedded value unless it exceeds an
        /// embedded minimum. The result is the smaller span, capped by limit when one is given. For
        /// example, source 2..10 gives a span of 8, destination 0..5 gives 5, and a limit of 6
        /// gives min(min(6, 8), 5) = 5, provided both spans pass the minimum check.
        /// </summary>
        internal static nint ComputeCopyExtent(nint sourceStart, nint sourceEnd, nint destinationStart, nint destinationEnd, Microsoft.FSharp.Core.FSharpOption<nint> limit) {
            nint sourceExtent;
            nint sourceSpan = sourceEnd - sourceStart;
            nint sourceMinimum = (nint) EmbeddedData.ReadInt64(45352);
            if (sourceMinimum < sourceSpan) {
                sourceExtent = sourceSpan;
            } else {
                sourceExtent = (nint) EmbeddedData.ReadInt64(45360);
            }

            nint destinationExtent;
            nint destinationSpan = destinationEnd - destinationStart;
            nint destinationMinimum = (nint) EmbeddedData.ReadInt64(45368);
            if (destinationMinimum < destinationSpan) {
                destinationExtent = destinationSpan;
            } else {
                destinationExtent = (nint) EmbeddedData.ReadInt64(45376);
            }

            // F# compiles None as null, so a null limit means no cap, and only the two spans are
            // compared.
            if (null == limit) {
                if (sourceExtent < destinationExtent) {
                    return sourceExtent;
                } else {
                    return destinationExtent;
                }
            } else {
                nint limitValue = limit.Value;
                nint limited;
                // With a limit, the limit is first capped by the source extent, and that result is
                // then capped by the destination extent.
                if (limitValue < sourceExtent) {
                    limited = limitValue;
                } else {
                    limited = sourceExtent;
                }

                if (limited < destinationExtent) {
                    return limited;
                } else {
                    return destinationExtent;
                }
            }
        }

        /// <summary>
        /// Measures a 2D copy and builds its MemoryCopyInfo, then issues the copy only when there
        /// is work. Two stream options arrive: infoStream is only recorded in the MemoryCopyInfo,
        /// while stream decides how IssueMemoryCopy2D runs the copy. The returned bool tells
        /// whether the copy was issued.
        /// </summary>
        internal static System.Tuple<bool, Alea.MemoryCopyInfo> PrepareMemoryCopy(Microsoft.FSharp.Core.FSharpOption<Alea.Stream> infoStream, Alea.Memory source, nint sourceRow, nint sourceColumn, Alea.Memory destination, nint destinationRow, nint destinationColumn, Microsoft.FSharp.Core.FSharpOption<nint> rowLimit, Microsoft.FSharp.Core.FSharpOption<nint> columnLimit, nint elementSize, nint sourceAddress, Alea.CUDAInterop.CUmemorytype_enum sourceMemoryType, nint sourceRows, nint sourceColumns, nint sourcePitch, nint destinationAddress, Alea.CUDAInterop.CUmemorytype_enum destinationMemoryType, nint destinationRows, nint destinationColumns, nint destinationPitch, Microsoft.FSharp.Core.FSharpOption<Alea.Stream> stream) {
            // Rows are clamped against both row counts and rowLimit, and columns against both
            // column counts and columnLimit, so the copy never reads or writes past either region.
            nint rows = ComputeCopyExtent(sourceRow, sourceRows, destinationRow, destinationRows, rowLimit);
            nint columns = ComputeCopyExtent(sourceColumn, sourceColumns, destinationColumn, destinationColumns, columnLimit);
            // Byte offsets are row times pitch plus column times element size. For example,
            // destinationRow 2, pitch 512, destinationColumn 3 and elementSize 4 give 1024 + 12 =
            // 1036. The element count recorded is rows times columns.
            Alea.MemoryCopyInfo copyInfo = new Alea.MemoryCopyInfo(destination, destinationRow * destinationPitch + elementSize * destinationColumn, source, sourceRow * sourcePitch + elementSize * sourceColumn, rows * columns, infoStream);
            int hasWork;
            // The copy is issued only when both rows and columns exceed their embedded thresholds.
            // Otherwise the flag comes from embedded data.
            if (rows > (nint) EmbeddedData.ReadInt64(45404)) {
                hasWork = columns > (nint) EmbeddedData.ReadInt64(45412) ? 1 : 0;
            } else {
                hasWork = EmbeddedData.ReadInt32(45420);
            }

            if (hasWork != 0) {
                // The trailing null is the F# unit argument.
                return IssueMemoryCopy2D(sourceRow, sourceColumn, destinationRow, destinationColumn, elementSize, sourceAddress, sourceMemoryType, sourcePitch, destinationAddress, destinationMemoryType, destinationPitch, stream, rows, columns, copyInfo, null);
            } else {
                return new System.Tuple<bool, Alea.MemoryCopyInfo>(EmbeddedData.ReadInt32(45424) != 0, copyInfo);
            }
        }

        /// <summary>
        /// Issues the 2D copy that PrepareMemoryCopy measured: rows by columns elements, from the
        /// source position to the destination position, each side with its own pitch and memory
        /// type. Without a stream the copy is synchronous.
        /// </summary>
        internal static unsafe System.Tuple<bool, Alea.MemoryCopyInfo> IssueMemoryCopy2D(nint sourceRow, nint sourceColumn, nint destinationRow, nint destinationColumn, nint elementSize, nint sourceAddress, Alea.CUDAInterop.CUmemorytype_enum sourceMemoryType, nint sourcePitch, nint destinationAddress, Alea.CUDAInterop.CUmemorytype_enum destinationMemoryType, nint destinationPitch, Microsoft.FSharp.Core.FSharpOption<Alea.Stream> stream, nint rows, nint columns, Alea.MemoryCopyInfo copyInfo, Microsoft.FSharp.Core.Unit unit) {
            // The descriptor is a stack local, so &copy below needs no pinning, but the pointer is
            // valid only for this call.
            Alea.CUDAInterop.CUDA_MEMCPY2D_st copy = new Alea.CUDAInterop.CUDA_MEMCPY2D_st();
            // The X positions and the width are in bytes, column times element size, while the Y
            // positions and the height stay in rows, because each side's pitch supplies the byte
            // stride between rows.
            copy.__srcXInBytes = sourceColumn * elementSize;
            copy.__srcY = sourceRow;
            copy.__srcMemoryType = sourceMemoryType;
            // The driver reads the host pointer field only for host memory, so the address goes
            // there for CU_MEMORYTYPE_HOST and into the device field for every other memory type.
            if (sourceMemoryType == Alea.CUDAInterop.CUmemorytype_enum.CU_MEMORYTYPE_HOST) copy.__srcHost = sourceAddress; else copy.__srcDevice = sourceAddress;
            copy.__srcPitch = sourcePitch;
            copy.__dstXInBytes = destinationColumn * elementSize;
            copy.__dstY = destinationRow;
            copy.__dstMemoryType = destinationMemoryType;
            if (destinationMemoryType == Alea.CUDAInterop.CUmemorytype_enum.CU_MEMORYTYPE_HOST) copy.__dstHost = destinationAddress; else copy.__dstDevice = destinationAddress;
            copy.__dstPitch = destinationPitch;
            copy.__WidthInBytes = columns * elementSize;
            copy.__Height = rows;
            System.IntPtr copyPtr = (System.IntPtr)(&copy);
            // Without a stream, Memcpy2D returns after the copy. With one, Memcpy2DAsync queues
            // the copy on the stream's handle, so both buffers must stay valid until that stream
            // has finished.
            if (stream == null) {
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.Memcpy2D.Value.Invoke(copyPtr));
            } else {
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.Memcpy2DAsync.Value.Invoke(copyPtr, stream.Value.Handle));
            }
            // The copy was issued, so the flag is true. Whatever cuSafeCall does with an error
            // status happens before this line.
            return new System.Tuple<bool, Alea.MemoryCopyInfo>(true, copyInfo);
        }

        /// <summary>
        /// Fills a managed array from the device memory whose handle a marshalled array struct
        /// holds in its first field (see StructToUnmanagedMarshaler).
        /// </summary>
        internal static void CopyNativeToArray(nint ptr, System.Array array) {
            // The first pointer-sized field at ptr is taken as the device address to read from.
            nint deviceHandle = System.Runtime.InteropServices.Marshal.ReadIntPtr(ptr);
            // Pinning stops the GC from moving the array while the driver writes into its address.
            // The finally block frees the handle even when the copy fails.
            System.Runtime.InteropServices.GCHandle pinned = System.Runtime.InteropServices.GCHandle.Alloc(array, System.Runtime.InteropServices.GCHandleType.Pinned);
            try {
                // Buffer.ByteLength gives the array's total size in bytes and throws
                // ArgumentException for arrays of non-primitive elements, so only primitive arrays
                // get this far.
                Alea.CUDAInterop.cuSafeCall(DriverEntryPoints.MemcpyDtoH.Value.Invoke(pinned.AddrOfPinnedObject(), deviceHandle, (nint)System.Buffer.ByteLength(array)));
            } finally {
                pinned.Free();
            }
        }

        /// <summary>
        /// Adds the handle to the tracker's index. When Add reports the handle as already present,
        /// this throws, so the same handle is never tracked twice.
        /// </summary>
        internal static void TrackPinnedHandle(Alea.ImplicitMemoryTracker tracker, System.Runtime.InteropServices.GCHandle handle, Microsoft.FSharp.Core.Unit unit) {
            bool added = tracker.index.Add(handle);
            if (added) {
                return;
            } else {
                throw new System.Exception(StringPool.ReadString(43098));
            }
        }

        /// <summary>
        /// This adapter and the ones below each bind the tracker, and the context where one is
        /// passed, into a handler object. They then hand it with target to one entry method, and
        /// the entry decides when and whether the handler runs.
        /// </summary>
        internal static void AddMemoryEntry(Alea.ImplicitMemoryTracker tracker, object target, Alea.Context context, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.CopyToDevice(new ReleaseCopyAction(tracker, context), target, context);
        }

        internal static void RegisterDisposeHandler(Alea.ImplicitMemoryTracker tracker, object target, Alea.Context context, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.BeginDeviceWrite(new ReleaseDisposeAction(tracker, context), target, context);
        }

        internal static void RegisterCopyHandler(Alea.ImplicitMemoryTracker tracker, object target, Alea.Context context, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.BeginDeviceReadWrite(new ReleaseCopyHandler(tracker, context), target, context);
        }

        /// <summary>
        /// This adapter and RegisterFinalizeHandler both go through SyncHostIfStale but pass
        /// different handler types.
        /// </summary>
        internal static void RegisterSimpleHandler(Alea.ImplicitMemoryTracker tracker, object target, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.SyncHostIfStale(new SimpleHandler(tracker), target);
        }

        /// <summary>
        /// This adapter and RegisterGenericHandler both call MarkHostOwnedWith with the same F#
        /// function type, Memory to unit.
        /// </summary>
        internal static void RegisterMemoryEventHandler(Alea.ImplicitMemoryTracker tracker, object target, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.MarkHostOwnedWith<Microsoft.FSharp.Core.FSharpFunc<Alea.Memory, Microsoft.FSharp.Core.Unit>>(new MemoryEventHandler(tracker), target);
        }

        /// <summary>
        /// This adapter and RegisterReleaseHandler both call SyncHostThenMarkOwned, each with its
        /// own handler.
        /// </summary>
        internal static void RegisterFreeHandler(Alea.ImplicitMemoryTracker tracker, object target, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.SyncHostThenMarkOwned(new FreeHandler(tracker), target);
        }

        internal static void RegisterFinalizeHandler(Alea.ImplicitMemoryTracker tracker, object target, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.SyncHostIfStale(new FinalizeHandler(tracker), target);
        }

        internal static void RegisterGenericHandler(Alea.ImplicitMemoryTracker tracker, object target, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.MarkHostOwnedWith<Microsoft.FSharp.Core.FSharpFunc<Alea.Memory, Microsoft.FSharp.Core.Unit>>(new GenericHandler(tracker), target);
        }

        internal static void RegisterReleaseHandler(Alea.ImplicitMemoryTracker tracker, object target, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.SyncHostThenMarkOwned(new ReleaseHandler(tracker), target);
        }

        /// <summary>
        /// The entry syncs back to the host before it is disposed, so the host copy is brought up
        /// to date while the device memory still exists. SuppressFinalize then stops the entry's
        /// finalizer from running after this explicit dispose.
        /// </summary>
        internal static void DisposeTrackedEntry(Alea.ImplicitMemoryTracker tracker, object target, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            entry.SyncHostIfStale(new DisposeHandler(tracker), target);
            // The dispose flag comes from embedded data.
            entry.Dispose(EmbeddedData.ReadInt32(45436) != 0);
            System.GC.SuppressFinalize(entry);
        }

        internal static void DisposeTrackedTracker(Alea.ImplicitMemoryTracker tracker, object target, Alea.ImplicitMemoryTrackerEntry entry, Microsoft.FSharp.Core.Unit unit) {
            // Syncs back to the host only when the tracker's bringToHostWhenDisposing is set.
            // Otherwise the entry is disposed without that sync.
            if (tracker.bringToHostWhenDisposing) {
                entry.SyncHostIfStale(new DisposeTrackerAction(tracker), target);
            }

            entry.Dispose(EmbeddedData.ReadInt32(45440) != 0);
            System.GC.SuppressFinalize(entry);
        }

        /// <summary>
        /// The entry for a licence key passed by hand (the "tokens" extension), shared with every
        /// other use of the same key.
        /// </summary>
        internal static LicenseCore.LicenseEntry OfKey(string key) {
            // The null argument is the F# unit value.
            return GetOrCreateLicense(key, null);
        }

        /// <summary>
        /// The first call for a key deserializes it into a ProxyLicense, wraps that in a
        /// LicenseEntry and stores it. Later calls with the same key return that same instance. If
        /// Deserialize throws, nothing is stored, so the next call tries again.
        /// </summary>
        internal static LicenseCore.LicenseEntry GetOrCreateLicense(string key, Microsoft.FSharp.Core.Unit unit) {
            if (LicenseCore.LicenseEntriesByKey.ContainsKey(key)) {
                return LicenseCore.LicenseEntriesByKey[key];
            } else {
                LicenseCore.ProxyLicense proxy = LicenseCore.Deserialize(key);
                // The entry's flag comes from embedded data.
                LicenseCore.LicenseEntry entry = new LicenseCore.LicenseEntry(proxy, EmbeddedData.ReadInt32(45444) != 0);
                // Add runs only after the entry is fully built, so a failing key never leaves a
                // half-made entry in the map.
                LicenseCore.LicenseEntriesByKey.Add(key, entry);
                return entry;
            }
        }
    }
}
