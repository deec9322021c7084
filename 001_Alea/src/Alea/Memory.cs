/*
 * Describes a block of elements in a memory space (managed, host or device) and moves data between
 * two such blocks. Element type, IR type and byte size are fixed at construction. Subclasses
 * supply the handle, the optional length and the layout, and may hook managed data through
 * ToIntermedium and OfIntermedium. Copy and Copy2D first check that both sides share element type
 * and size, then choose a transfer from the pair of source and destination spaces. The transfer
 * runs on a stream's context or on a space's context, and afterwards the copy description is
 * logged and the static MemoryCopied event is raised.
 */
using System;
using System.Collections.Concurrent;
using Licensing;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Raised after every generic memory copy with the copy's description.
    /// </summary>
    public delegate void MemoryCopiedEventHandler(MemoryCopyInfo info);

    /// <summary>
    /// Subclasses whose IntPtrLengthOpt is None are unit size: IntPtrLength, Length, Size and the
    /// length-less clamp throw for them, while the per-memory ClampLength passes the requested
    /// count through unchanged.
    /// </summary>
    [Serializable, AbstractClass, CompilationMapping(SourceConstructFlags.ObjectType),
    HostOnly]
    public abstract class Memory : DisposableObject
    {
        #region Fields

        internal MemorySpace space;
        internal Type elementType;
        internal Constructs.IRType irElementType;
        /// <summary>
        /// Byte size of one element; offsets and counts in the copy methods are in elements and are
        /// multiplied by this to get bytes.
        /// </summary>
        internal nint elementSize;

        /// <summary>
        /// Static, so handlers added through MemoryCopied hear copies made with any Memory
        /// instance.
        /// </summary>
        internal static FSharpDelegateEvent<MemoryCopiedEventHandler> memoryCopiedEvent = new FSharpDelegateEvent<MemoryCopiedEventHandler>();
        internal static int initializationState;

        #endregion

        /// <summary>
        /// Leaves every field at its default; the Memory&lt;T&gt; constructor that takes another
        /// Memory fills them by copying.
        /// </summary>
        internal Memory()
        { }

        /// <summary>
        /// The element's IR type and size are taken from the host runtime context, as on the card.
        /// </summary>
        internal Memory(MemorySpace space, Type elementType)
        {
            this.space = space;
            this.elementType = elementType;
            this.irElementType = Builders.IRTypeBuilder.Instance.Build(Builders.IRTypeBuilder.Instance.RuntimeContext, elementType);
            this.elementSize = this.irElementType.SizeInfo.size;
        }

        #region Overridables

        public abstract nint Handle { get; }
        /// <summary>
        /// None marks unit-size memory with no element count; Some gives the count in elements.
        /// </summary>
        public abstract FSharpOption<nint> IntPtrLengthOpt { get; }

        /// <summary>
        /// Copy calls this on a managed source just before a raw copy reads bytes from its handle
        /// into host memory; the default does nothing.
        /// </summary>
        public virtual void ToIntermedium()
        { }

        /// <summary>
        /// Copy calls this on a managed destination just after raw bytes from host memory have been
        /// written to its handle; the default does nothing.
        /// </summary>
        public virtual void OfIntermedium()
        { }

        public virtual void SetMarshalContext(ToUnmanagedMarshalContext ctx)
        { }

        public virtual void SetMarshalContext(OfUnmanagedMarshalContext ctx)
        { }

        /// <summary>
        /// The base getter never returns: the format string is applied to this instance and the
        /// resulting failure is thrown.
        /// </summary>
        public virtual ConcurrentDictionary<object, object> References
        {
            get
            {
                var fail = PrintfModule.PrintFormatToStringThenFail(
                    new PrintfFormat<FSharpFunc<Memory, ConcurrentDictionary<object, object>>, Unit, string, ConcurrentDictionary<object, object>>(StringPool.ReadString(18792)));
                return fail.Invoke(this);
            }
        }

        public virtual bool CanHoldReferences
        {
            get { return false; }
        }

        /// <summary>
        /// The base version ignores both arguments and throws a formatted failure applied to this
        /// instance.
        /// </summary>
        public virtual Memory Allocate(Type _arg1, nint _arg2)
        {
            var fail = PrintfModule.PrintFormatToStringThenFail(
                new PrintfFormat<FSharpFunc<Memory, Memory>, Unit, string, Memory>(StringPool.ReadString(18883)));
            return fail.Invoke(this);
        }

        /// <summary>
        /// Copy2D needs Layout2D on both sides, so memory keeping this 1D default always reaches
        /// Copy2D's final failure branch.
        /// </summary>
        public virtual MemoryLayout Layout
        {
            get { return MemoryLayout.Layout1D; }
        }

        #endregion

        #region Accessors

        public Type ElementType
        {
            get { return elementType; }
        }

        public Constructs.IRType IRElementType
        {
            get { return irElementType; }
        }

        public MemorySpace Space
        {
            get { return space; }
        }

        public Context Context
        {
            get { return space.Context; }
        }

        public Device Device
        {
            get { return space.Context.Device; }
        }

        /// <summary>
        /// Looks up the Gpu by the device id of this memory's context.
        /// </summary>
        public Gpu Gpu
        {
            get
            {
                var deviceId = space.Context.Device.deviceId;
                return Gpu.Get(deviceId);
            }
        }

        public nint IntPtrLength
        {
            get
            {
                var lengthOpt = IntPtrLengthOpt;
                if (lengthOpt == null) throw new Exception("unit size memory has no length.");
                return lengthOpt.Value;
            }
        }

        public int Length
        {
            // IntPtr.ToInt32 is checked in 64-bit processes, so a length beyond the int range
            // throws OverflowException there; LongLength avoids this.
            get { return ((IntPtr)IntPtrLength).ToInt32(); }
        }

        public long LongLength
        {
            get { return ((IntPtr)IntPtrLength).ToInt64(); }
        }

        public nint ElementSize
        {
            get { return elementSize; }
        }

        /// <summary>
        /// Byte count of the whole block, for example 4-byte elements with length 10 give 40.
        /// </summary>
        public nint Size
        {
            get
            {
                var lengthOpt = IntPtrLengthOpt;
                if (lengthOpt == null) throw new Exception("unit size memory has no length.");

                return elementSize * lengthOpt.Value;
            }
        }

        /// <summary>
        /// Limits count to the elements left after offset: length 10, offset 7, count 5 gives 3. An
        /// offset past the end gives a negative result, which Copy treats as nothing to copy.
        /// Unit-size memory has no bound, so count is returned unchanged.
        /// </summary>
        internal nint ClampLength(nint offset, nint count)
        {
            var lengthOpt = IntPtrLengthOpt;
            if (lengthOpt == null) return count;
            var memoryLength = lengthOpt.Value;
            var restLength = memoryLength - offset;
            return (restLength < count) ? restLength : count;
        }

        /// <summary>
        /// Clamps against the source first and then the destination, so the result fits both sides.
        /// </summary>
        internal static nint ClampLength(Memory src, nint srcOffset, Memory dst, nint dstOffset, nint count)
        {
            var count1 = src.ClampLength(srcOffset, count);
            return dst.ClampLength(dstOffset, count1);
        }

        /// <summary>
        /// Uses the source length as the requested count, or the destination length if the source
        /// is unit size, then clamps both sides: source length 100 at offset 10 and destination
        /// length 40 at offset 5 give 100, then 90, then 35.
        /// </summary>
        internal static nint ClampLength(Memory src, nint srcOffset, Memory dst, nint dstOffset)
        {
            var srcLengthOpt = src.IntPtrLengthOpt;
            var dstLengthOpt = dst.IntPtrLengthOpt;
            nint count;
            if (srcLengthOpt != null) count = srcLengthOpt.Value;
            else if (dstLengthOpt != null) count = dstLengthOpt.Value;
            else throw new Exception(string.Format("cannot use copy function while type is unit size: {0} {1}", src, dst));
            return ClampLength(src, srcOffset, dst, dstOffset, count);
        }

        #endregion

        #region Access Raw Buffer

        /// <summary>
        /// Copies lengthOpt elements, or as many as both sides allow when None, from src at
        /// srcOffset to dst at dstOffset. With a stream, device transfers are evaluated on the
        /// stream's context; without one, they are evaluated on a space's context. Throws when
        /// element types or sizes differ or the space pair is not handled.
        /// </summary>
        public static void Copy(FSharpOption<Stream> streamOpt, Memory src, nint srcOffset, Memory dst, nint dstOffset, FSharpOption<nint> lengthOpt)
        {
            // check element type
            var eq = src.ElementType == dst.ElementType;
            if (!eq) throw new Exception(string.Format("cannot copy from {0} to {1}.", src.ElementType, dst.ElementType));

            // check element size
            if (src.ElementSize != dst.ElementSize) throw new Exception(string.Format("cannot copy from {0} to {1}, element size does not match.", src.ElementSize, dst.ElementSize));

            // The length is clamped even when given, so a request larger than what remains copies
            // only what fits on both sides.
            var len = lengthOpt == null
                ? ClampLength(src, srcOffset, dst, dstOffset)
                : ClampLength(src, srcOffset, dst, dstOffset, lengthOpt.Value);

            // workaround to avoid exception for zero length copy
            if (len >= 1 && dst.Handle != IntPtr.Zero && src.Handle != IntPtr.Zero)
            {
                // Holds both sides, both offsets, the element count and the stream; it is what
                // gets logged and passed to MemoryCopied.
                var info = new MemoryCopyInfo(dst, dstOffset, src, srcOffset, len, streamOpt);
                var elementSize = dst.ElementSize;
                var size = elementSize * len;
                // Offsets are in elements, so pointers move by elementSize times offset: with
                // 4-byte elements, srcOffset 3 starts 12 bytes past the handle, and len 5 moves 20
                // bytes.
                var srcPtr = src.Handle + elementSize * srcOffset;
                var dstPtr = dst.Handle + elementSize * dstOffset;
                var srcSpace = src.Space;
                var dstSpace = dst.Space;

                // switch
                if (streamOpt != null)
                {
                    var stream = streamOpt.Value;
                    // For the same-device, host-to-device and device-to-host branches this
                    // context's handle must equal the destination context's handle; otherwise two
                    // devices reach the peer branch and the other pairs reach the final throw.
                    var ctx = stream.Context;

                    // Branch order matters: the same-device test must come before the general
                    // device-to-device case, which would also match those pairs and choose a peer
                    // copy.
                    if (srcSpace is MemorySpace._Managed && dstSpace is MemorySpace.Device)
                    {
                        ctx.Eval<Unit>(new ClosureHelpers.SourceIntermediumCopyAction(src, size, srcPtr, dstPtr, stream));
                    }
                    else if (srcSpace is MemorySpace.Device && dstSpace is MemorySpace._Managed)
                    {
                        ctx.Eval<Unit>(new ClosureHelpers.DestIntermediumCopyAction(dst, size, srcPtr, dstPtr, stream));
                    }
                    else if (srcSpace is MemorySpace.Device sameSrcDevice && dstSpace is MemorySpace.Device sameDstDevice
                             && sameSrcDevice.item.Handle == sameDstDevice.item.Handle && ctx.Handle == sameDstDevice.item.Handle)
                    {
                        ctx.Eval<Unit>(new ClosureHelpers.StreamCopyAction(size, srcPtr, dstPtr, stream));
                    }
                    else if (srcSpace is MemorySpace._Managed && dstSpace is MemorySpace.Host)
                    {
                        // The source's ToIntermedium hook runs before the raw bytes at srcPtr are
                        // read; this copy is synchronous even though a stream was given.
                        src.ToIntermedium();
                        PlatformInterop.CopyMemory(dstPtr, srcPtr, (int)size);
                    }
                    else if (srcSpace is MemorySpace.Host && dstSpace is MemorySpace.Host)
                    {
                        // Host-to-host is a plain synchronous memory copy and does not use the
                        // stream.
                        PlatformInterop.CopyMemory(dstPtr, srcPtr, (int)size);
                    }
                    else if (srcSpace is MemorySpace.Host hostSrc && dstSpace is MemorySpace.Device deviceDst
                             && hostSrc.item.Handle == deviceDst.item.Handle && ctx.Handle == deviceDst.item.Handle)
                    {
                        ctx.Eval<Unit>(new ClosureHelpers.MemcpyAsyncStreamAction(size, srcPtr, dstPtr, stream));
                    }
                    else if (srcSpace is MemorySpace.Host && dstSpace is MemorySpace._Managed)
                    {
                        // The raw bytes land first, then the destination's OfIntermedium hook runs
                        // on them.
                        PlatformInterop.CopyMemory(dstPtr, srcPtr, (int)size);
                        dst.OfIntermedium();
                    }
                    else if (srcSpace is MemorySpace.Device peerSrc && dstSpace is MemorySpace.Device peerDst)
                    {
                        // Reached by any two device spaces that failed the same-device test, so
                        // the closure is given both contexts.
                        ctx.Eval<Unit>(new ClosureHelpers.PeerMemcpyAsyncAction(size, srcPtr, dstPtr, stream, peerSrc.item, peerDst.item));
                    }
                    else if (srcSpace is MemorySpace.Device deviceSrc && dstSpace is MemorySpace.Host hostDst
                             && deviceSrc.item.Handle == hostDst.item.Handle && ctx.Handle == hostDst.item.Handle)
                    {
                        ctx.Eval<Unit>(new ClosureHelpers.MemcpyAsyncAction(size, srcPtr, dstPtr, stream));
                    }
                    else
                    {
                        // Any other pair ends here, for example host and device whose context
                        // handles differ.
                        throw new Exception(string.Format("cannot copy from space {0} to space {1}.", srcSpace, dstSpace));
                    }
                }
                else
                {
                    // Without a stream the same pairs are handled, but each transfer is evaluated
                    // on a device or host space's context, and the handle checks compare only the
                    // two spaces.
                    if (srcSpace is MemorySpace._Managed && dstSpace is MemorySpace.Device toDevice)
                    {
                        toDevice.item.Eval<Unit>(new ClosureHelpers.SourceIntermediumSimpleCopy(src, size, srcPtr, dstPtr));
                    }
                    else if (srcSpace is MemorySpace.Device fromDevice && dstSpace is MemorySpace._Managed)
                    {
                        fromDevice.item.Eval<Unit>(new ClosureHelpers.DestIntermediumSimpleCopy(dst, size, srcPtr, dstPtr));
                    }
                    else if (srcSpace is MemorySpace.Device sameSrcDevice && dstSpace is MemorySpace.Device sameDstDevice
                             && sameSrcDevice.item.Handle == sameDstDevice.item.Handle)
                    {
                        sameDstDevice.item.Eval<Unit>(new ClosureHelpers.SimpleCopyAltAction(size, srcPtr, dstPtr));
                    }
                    else if (srcSpace is MemorySpace._Managed && dstSpace is MemorySpace.Host)
                    {
                        src.ToIntermedium();
                        PlatformInterop.CopyMemory(dstPtr, srcPtr, (int)size);
                    }
                    else if (srcSpace is MemorySpace.Host && dstSpace is MemorySpace.Host)
                    {
                        PlatformInterop.CopyMemory(dstPtr, srcPtr, (int)size);
                    }
                    else if (srcSpace is MemorySpace.Host hostSrc && dstSpace is MemorySpace.Device deviceDst
                             && hostSrc.item.Handle == deviceDst.item.Handle)
                    {
                        deviceDst.item.Eval<Unit>(new ClosureHelpers.SimpleCopyAction(size, srcPtr, dstPtr));
                    }
                    else if (srcSpace is MemorySpace.Host && dstSpace is MemorySpace._Managed)
                    {
                        PlatformInterop.CopyMemory(dstPtr, srcPtr, (int)size);
                        dst.OfIntermedium();
                    }
                    else if (srcSpace is MemorySpace.Device peerSrc && dstSpace is MemorySpace.Device peerDst)
                    {
                        // Evaluated on the destination's context, with both contexts passed to the
                        // closure.
                        peerDst.item.Eval<Unit>(new ClosureHelpers.PeerMemcpyAction(size, srcPtr, dstPtr, peerSrc.item, peerDst.item));
                    }
                    else if (srcSpace is MemorySpace.Device deviceSrc && dstSpace is MemorySpace.Host hostDst
                             && deviceSrc.item.Handle == hostDst.item.Handle)
                    {
                        hostDst.item.Eval<Unit>(new ClosureHelpers.SyncMemcpyAction(size, srcPtr, dstPtr));
                    }
                    else
                    {
                        throw new Exception(string.Format("cannot copy from space {0} to space {1}.", srcSpace, dstSpace));
                    }
                }

                // Logging and the event happen only after the transfer returns without throwing,
                // and only for non-empty copies between non-zero handles.
                FeatureFlags.MemoryWriter.Invoke(info.ToString());

                // Trigger takes the handler arguments as an object array, here holding just the
                // copy info.
                var memoryCopied = memoryCopiedEvent;
                object[] args = new object[1];
                args[0] = info;
                memoryCopied.Trigger(args);
            }
        }

        /// <summary>
        /// Copies a block of rows and columns between two memories with 2D layouts; heightOpt and
        /// widthOpt are passed as given to the chosen closure, which returns the copy info. Unlike
        /// Copy, nothing is clamped here and no zero-length check is made; only a zero handle on
        /// either side skips the copy.
        /// </summary>
        public static void Copy2D(FSharpOption<Stream> streamOpt, Memory src, nint srcRow, nint srcCol, Memory dst, nint dstRow, nint dstCol, FSharpOption<nint> heightOpt, FSharpOption<nint> widthOpt)
        {
            // check element type
            var eq = src.ElementType == dst.ElementType;
            if (!eq) throw new Exception(string.Format("cannot copy from {0} to {1}.", src.ElementType, dst.ElementType));

            // check element size
            if (src.ElementSize != dst.ElementSize) throw new Exception(string.Format("cannot copy from {0} to {1}, element size does not match.", src.ElementSize, dst.ElementSize));

            // workaround to avoid exception for zero length copy
            if (dst.Handle != IntPtr.Zero && src.Handle != IntPtr.Zero)
            {
                var elementSize = dst.ElementSize;

                var srcSpace = src.Space;
                var srcLayout = src.Layout;
                var dstSpace = dst.Space;
                var dstLayout = dst.Layout;
                // as yields null for layouts that are not Layout2D, so is2D is false unless both
                // sides are 2D, and every such pair reaches the final failure branch.
                var srcLayout2D = srcLayout as MemoryLayout.Layout2D;
                var dstLayout2D = dstLayout as MemoryLayout.Layout2D;
                var is2D = srcLayout2D != null && dstLayout2D != null;
                MemoryCopyInfo memoryCopyInfo;

                if (is2D && srcSpace is MemorySpace._Managed && dstSpace is MemorySpace.Device managedToDevice)
                {
                    // Each closure receives both positions, the optional extent, the element size
                    // and each layout's width, pitch and height.
                    memoryCopyInfo = managedToDevice.item.Eval<MemoryCopyInfo>(new ClosureHelpers.StagedSourceRawCopy(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, heightOpt, widthOpt, elementSize,
                        srcLayout2D._width, srcLayout2D._pitch, srcLayout2D._height, dstLayout2D._width, dstLayout2D._pitch, dstLayout2D._height));
                }
                else if (is2D && srcSpace is MemorySpace.Device deviceToManaged && dstSpace is MemorySpace._Managed)
                {
                    memoryCopyInfo = deviceToManaged.item.Eval<MemoryCopyInfo>(new ClosureHelpers.DestinationRestoreCopy(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, heightOpt, widthOpt, elementSize,
                        srcLayout2D._width, srcLayout2D._pitch, srcLayout2D._height, dstLayout2D._width, dstLayout2D._pitch, dstLayout2D._height));
                }
                else if (is2D && srcSpace is MemorySpace.Device sameSrcDevice && dstSpace is MemorySpace.Device sameDstDevice
                         && LanguagePrimitives.HashCompare.GenericEqualityIntrinsic<Context>(sameSrcDevice.item, sameDstDevice.item))
                {
                    // Reached only when both device contexts compare equal under F# structural
                    // equality; device pairs on different contexts fall to the next branch.
                    memoryCopyInfo = sameSrcDevice.item.Eval<MemoryCopyInfo>(new ClosureHelpers.MemoryCopy2DClosure(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, heightOpt, widthOpt, elementSize,
                        srcLayout2D._width, srcLayout2D._pitch, srcLayout2D._height, dstLayout2D._width, dstLayout2D._pitch, dstLayout2D._height));
                }
                else if (is2D && srcSpace is MemorySpace._Managed && dstSpace is MemorySpace.Host managedToHost)
                {
                    memoryCopyInfo = managedToHost.item.Eval<MemoryCopyInfo>(new ClosureHelpers.StagedSourceCopy(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, heightOpt, widthOpt, elementSize,
                        srcLayout2D._width, srcLayout2D._pitch, srcLayout2D._height, dstLayout2D._width, dstLayout2D._pitch, dstLayout2D._height));
                }
                else if (is2D && srcSpace is MemorySpace.Host hostToManaged && dstSpace is MemorySpace._Managed)
                {
                    memoryCopyInfo = hostToManaged.item.Eval<MemoryCopyInfo>(new ClosureHelpers.CopyAndRestoreDestination(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, heightOpt, widthOpt, elementSize,
                        srcLayout2D._width, srcLayout2D._pitch, srcLayout2D._height, dstLayout2D._width, dstLayout2D._pitch, dstLayout2D._height));
                }
                else if (is2D && srcSpace is MemorySpace.Host hostToHost && dstSpace is MemorySpace.Host)
                {
                    memoryCopyInfo = hostToHost.item.Eval<MemoryCopyInfo>(new ClosureHelpers.RawMemoryCopy(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, heightOpt, widthOpt, elementSize,
                        srcLayout2D._width, srcLayout2D._pitch, srcLayout2D._height, dstLayout2D._width, dstLayout2D._pitch, dstLayout2D._height));
                }
                else if (is2D && srcSpace is MemorySpace.Device && dstSpace is MemorySpace.Device)
                {
                    // Two-dimensional copies between devices on different contexts are not handled
                    // and fail with a fixed message.
                    memoryCopyInfo = PrintfModule.PrintFormatToStringThenFail(
                        new PrintfFormat<MemoryCopyInfo, Unit, string, MemoryCopyInfo>(StringPool.ReadString(19509)));
                }
                else if (is2D && srcSpace is MemorySpace.Device deviceToHost && dstSpace is MemorySpace.Host hostDst
                         && deviceToHost.item.Handle == hostDst.item.Handle)
                {
                    // Device to host requires both spaces to share a context handle; otherwise the
                    // final branch fails.
                    memoryCopyInfo = deviceToHost.item.Eval<MemoryCopyInfo>(new ClosureHelpers.SimpleMemoryCopy(streamOpt, src, srcRow, srcCol, dst, dstRow, dstCol, heightOpt, widthOpt, elementSize,
                        srcLayout2D._width, srcLayout2D._pitch, srcLayout2D._height, dstLayout2D._width, dstLayout2D._pitch, dstLayout2D._height));
                }
                else
                {
                    // The failure message is formatted with both spaces and both layouts, so it
                    // reports which pair or layout was not handled.
                    var fail = PrintfModule.PrintFormatToStringThenFail(
                        new PrintfFormat<FSharpFunc<MemorySpace, FSharpFunc<MemoryLayout, FSharpFunc<MemorySpace, FSharpFunc<MemoryLayout, MemoryCopyInfo>>>>, Unit, string, MemoryCopyInfo>(StringPool.ReadString(19430)));
                    memoryCopyInfo = FSharpFunc<MemorySpace, MemoryLayout>.InvokeFast<MemorySpace, MemoryLayout, MemoryCopyInfo>(fail, srcSpace, srcLayout, dstSpace, dstLayout);
                }

                var info = memoryCopyInfo;
                FeatureFlags.MemoryWriter.Invoke(info.ToString());

                var memoryCopied = memoryCopiedEvent;
                object[] args = new object[1];
                args[0] = info;
                memoryCopied.Trigger(args);
            }
        }

        #endregion

        #region Copy Shortcuts

        /// <summary>
        /// Copies without a stream: the long offsets and length are cast to nint, and Copy still
        /// clamps the length to what both sides can hold.
        /// </summary>
        public static void AlneviaCopy(Memory src, long srcOffset, Memory dst, long dstOffset, long length)
        {
            Copy(null, src, (nint)srcOffset, dst, (nint)dstOffset, FSharpOption<nint>.Some((nint)length));
        }

        /// <summary>
        /// Same as AlneviaCopy, but device transfers go through the given stream's context.
        /// </summary>
        public static void AlneviaCopy2(Stream stream, Memory src, long srcOffset, Memory dst, long dstOffset, long length)
        {
            Copy(FSharpOption<Stream>.Some(stream), src, (nint)srcOffset, dst, (nint)dstOffset, FSharpOption<nint>.Some((nint)length));
        }

        #endregion
        #region Events

        /// <summary>
        /// Handlers are added to and removed from the static event, so a handler stays registered
        /// for all Memory copies until it is removed.
        /// </summary>
        public static event MemoryCopiedEventHandler MemoryCopied
        {
            add
            {
                memoryCopiedEvent.Publish.AddHandler(value);
            }
            remove
            {
                memoryCopiedEvent.Publish.RemoveHandler(value);
            }
        }

        #endregion
    }

    /// <summary>
    /// Memory of elements of type T; Ptr gives the typed pointer to its first element.
    /// </summary>
    [Serializable, AbstractClass, CompilationMapping(SourceConstructFlags.ObjectType), HostOnly]
    public abstract class Memory<T> : Memory
    {
        internal Memory()
        { }

        /// <summary>
        /// Copies space, element type, IR type and element size from another Memory, so the typed
        /// view reports the same element information; Handle, length and Ptr still come from the
        /// subclass.
        /// </summary>
        internal Memory(Memory impl)
        {
            this.space = impl.space;
            this.elementType = impl.elementType;
            this.irElementType = impl.irElementType;
            this.elementSize = impl.elementSize;
        }

        public abstract deviceptr<T> Ptr { get; }
    }
}
