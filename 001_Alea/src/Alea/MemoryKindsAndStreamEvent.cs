/*
 * Wraps GPU memory blocks, streams and events for host code. The untyped DeviceMemory2D and
 * DevicePtrMemory hold a device handle themselves. The generic Memory<T> classes hold an untyped
 * impl object and pass handle, length, layout and text requests on to it, adding typed pointers
 * and, for pinned and unified memory, host indexers built from HostElements. Driver work such as
 * allocating, releasing, creating and destroying streams and events, synchronizing and timing runs
 * through a closure object handed to Context.Eval or EvalNoThrow. A generic wrapper's disposal
 * disposes its impl first and suppresses the impl's finalizer, then runs the base disposal.
 */
using System;
using System.Collections.Concurrent;
using System.Security;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Alea;
namespace Alea
{
  #region Utilities
  /// <summary>
  /// Pitched two-dimensional device block. Construction asks the context for a handle and a row
  /// pitch. Every later member checks initState first and calls FailInit when it is below a
  /// threshold read at run time.
  /// </summary>
  [Serializable]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class DeviceMemory2D : Alea.Memory
  {
    
    /// <summary>
    /// Row length in elements, not bytes; the bytes per row sent to the allocator are elementSize
    /// times width.
    /// </summary>
    internal nint width;
    
    internal nint height;
    
    internal Context context;
    
    /// <summary>
    /// Row stride in bytes returned by the allocator; IntPtrLengthOpt, Layout and PitchInElements
    /// use it in place of width.
    /// </summary>
    internal nint pitch;
    
    internal nint handle;
    
    /// <summary>
    /// Written with Volatile.Write only after handle and pitch are set, and read with Volatile.Read
    /// by each member, so a thread that sees the written value also sees those two fields.
    /// </summary>
    internal int initState;

    public DeviceMemory2D(Type elementType, Context context, nint height, nint width) : base(MemorySpace.NewDevice(context), elementType)
    {
      this.width = width;
      this.height = height;
      this.context = context;
      // The card chooses the pitch, so each row may take more bytes than width elements need.
      Tuple<nint, nint> allocated = context.Eval<Tuple<nint, nint>>(new Licensing.ClosureHelpers.DeviceMemory2DAllocator(this, new FSharpRef<DeviceMemory2D>(this), this.elementSize * width));
      // Item1 of the returned tuple becomes the handle and Item2 the pitch in bytes; the allocator
      // closure received the row size in bytes (elementSize * width), not the element count.
      this.handle = allocated.Item1;
      this.pitch = allocated.Item2;
      // Publishing initState last matters: moving it before the two assignments would let a
      // checking member pass while handle or pitch still hold their defaults.
      System.Threading.Volatile.Write(ref this.initState, 1);
    }
    public override nint Handle
    {
      get
      {
        // The threshold comes from embedded data; each of the other members repeats this check
        // with its own read.
        if (System.Threading.Volatile.Read(ref this.initState) < Licensing.EmbeddedData.ReadInt32(11092))
        {
          Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return this.handle;
      }
    }
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        if (System.Threading.Volatile.Read(ref this.initState) < Licensing.EmbeddedData.ReadInt32(11096))
        {
          Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        // The total spans every padded row. For example, if the allocator returns a pitch of 512
        // for a height of 100, the length is 51200 bytes, even if each row holds only 400 bytes of
        // data.
        return Microsoft.FSharp.Core.FSharpOption<nint>.Some(this.pitch * this.height);
      }
    }
    public override MemoryLayout Layout
    {
      get
      {
        if (System.Threading.Volatile.Read(ref this.initState) < Licensing.EmbeddedData.ReadInt32(11100))
        {
          Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        // Layout carries the height, the width in elements and the pitch in bytes, so consumers
        // can step rows by pitch and columns by element.
        return MemoryLayout.NewLayout2D(this.height, this.width, this.pitch);
      }
    }
    public override void Dispose(bool disposing)
    {
      if (System.Threading.Volatile.Read(ref this.initState) < Licensing.EmbeddedData.ReadInt32(11104))
      {
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // Release happens only when handle differs from a value read at run time; afterwards handle
      // is overwritten with another read value before the base disposal runs.
      if (this.handle != (nint)Licensing.EmbeddedData.ReadInt64(11108))
      {
        // Release goes through EvalNoThrow, whereas the allocation in the constructor went through
        // Eval.
        this.context.EvalNoThrow(new Licensing.ClosureHelpers.DeviceMemory2DRelease(this));
        this.handle = (nint)Licensing.EmbeddedData.ReadInt64(11116);
      }
      base.Dispose(disposing);
    }
    public override string ToString()
    {
      DeviceMemory2D self = this;
      if (System.Threading.Volatile.Read(ref this.initState) < Licensing.EmbeddedData.ReadInt32(11124))
      {
        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // The F# printf formatter is built from a format string taken from the string pool and takes
      // an int followed by an nint.
      Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, string>> format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, string>>>(new Licensing.ClosureHelpers.StringIdentityEight(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, nint>>(Licensing.StringPool.ReadString(20456)));
      // Applied to the device id and the handle; Device is reached through the self copy of this.
      return Microsoft.FSharp.Core.FSharpFunc<int, nint>.InvokeFast<string>(new Licensing.ClosureHelpers.IndexedPointerStringFactoryFour(format), self.Device.deviceId, this.handle);
    }
    public nint Pitch
    {
      get
      {
        if (System.Threading.Volatile.Read(ref this.initState) < Licensing.EmbeddedData.ReadInt32(11128))
        {
          Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return this.pitch;
      }
    }
    public nint PitchInElements
    {
      get
      {
        DeviceMemory2D self = this;
        if (System.Threading.Volatile.Read(ref this.initState) < Licensing.EmbeddedData.ReadInt32(11132))
        {
          Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        // Integer division: a 512-byte pitch with 4-byte elements gives 128, and a pitch that the
        // element size does not divide is truncated.
        return this.pitch / self.ElementSize;
      }
    }
  }
  /// <summary>
  /// Wraps a device pointer supplied by the caller; the constructor only stores it and the context,
  /// with no allocation and no initState check.
  /// </summary>
  [Serializable]
  [HostOnly]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class DevicePtrMemory : Alea.Memory
  {
    
    internal nint handle;
    
    internal Context context;
    public DevicePtrMemory(Type elementType, Context context, nint handle) : base(MemorySpace.NewDevice(context), elementType)
    {
      this.handle = handle;
      this.context = context;
    }
    public override nint Handle
    {
      get
      {
        return this.handle;
      }
    }
    /// <summary>
    /// A bare pointer carries no length, so the block is unit size.
    /// </summary>
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        // The null return is F#'s None for this option type.
        return null;
      }
    }
    public override string ToString()
    {
      Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, string>> format = Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, string>>>(new Licensing.ClosureHelpers.StringIdentityNine(), new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<nint, string>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<int, nint>>(Licensing.StringPool.ReadString(20495)));
      // Unlike DeviceMemory2D, the device id comes from the stored context's Device.
      return Microsoft.FSharp.Core.FSharpFunc<int, nint>.InvokeFast<string>(new Licensing.ClosureHelpers.IndexedPointerStringFactoryFive(format), this.context.Device.deviceId, this.handle);
    }
  }
  #endregion Utilities
  #region Memory
  /// <summary>
  /// Typed view whose handle, length, marshaling steps and text all come from impl; Ptr builds a
  /// new deviceptr from impl.Handle on each read.
  /// </summary>
  [Serializable]
  [HostOnly]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class ManagedArrayMemory<T> : Alea.Memory<T>
  {
    
    internal Alea.ManagedArrayMemory impl;
    public override nint Handle
    {
      get
      {
        return this.impl.Handle;
      }
    }
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        return this.impl.IntPtrLengthOpt;
      }
    }
    /// <summary>
    /// Both directions of the intermediate conversion, and both SetMarshalContext overloads below,
    /// go straight to impl with no work of their own.
    /// </summary>
    public override void ToIntermedium()
    {
      this.impl.ToIntermedium();
    }
    public override void OfIntermedium()
    {
      this.impl.OfIntermedium();
    }
    public override void SetMarshalContext(Alea.ToUnmanagedMarshalContext ctx)
    {
      this.impl.SetMarshalContext(ctx);
    }
    public override void SetMarshalContext(Alea.OfUnmanagedMarshalContext ctx)
    {
      this.impl.SetMarshalContext(ctx);
    }
    public override deviceptr<T> Ptr
    {
      get
      {
        return new deviceptr<T>(this.impl.Handle);
      }
    }
    public override string ToString()
    {
      return this.impl.ToString();
    }
    public override void Dispose(bool disposing)
    {
      // Only on the disposing path is impl disposed, with a flag read at run time, and its
      // finalizer then suppressed so the runtime does not run it later; on the finalizer path impl
      // is left untouched.
      if (disposing)
      {
        Alea.ManagedArrayMemory inner = this.impl;
        inner.Dispose(Licensing.EmbeddedData.ReadInt32(11140) != 0);
        System.GC.SuppressFinalize(inner);
      }
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// Takes the address from two places: Handle and IntPtrLengthOpt come from impl, while Ptr is
  /// built from this class's own handle field.
  /// </summary>
  [Serializable]
  [HostOnly]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class ManagedPtrMemory<T> : Alea.Memory<T>
  {
    
    internal nint handle;
    
    internal ManagedPtrMemory impl;
    public override nint Handle
    {
      get
      {
        return this.impl.Handle;
      }
    }
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        return this.impl.IntPtrLengthOpt;
      }
    }
    public override deviceptr<T> Ptr
    {
      get
      {
        return new deviceptr<T>(this.handle);
      }
    }
    public override string ToString()
    {
      return this.impl.ToString();
    }
    public override void Dispose(bool disposing)
    {
      // Disposal follows the same order as the other wrappers: impl first, then its finalizer is
      // suppressed, then the base disposal runs.
      if (disposing)
      {
        Alea.ManagedPtrMemory inner = this.impl;
        inner.Dispose(Licensing.EmbeddedData.ReadInt32(11172) != 0);
        System.GC.SuppressFinalize(inner);
      }
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// The public constructor creates an untyped Alea.DeviceMemory for typeof(T) and hands it to the
  /// internal one, which passes that same object to the base and keeps it as impl.
  /// </summary>
  [Serializable]
  [HostOnly]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class DeviceMemory<T> : Alea.Memory<T>
  {
    
    internal Alea.DeviceMemory impl;
    public DeviceMemory(Context context, nint length) : this(new Alea.DeviceMemory(typeof(T), context, length))
    {
    }
    internal DeviceMemory(Alea.DeviceMemory impl) : base(impl)
    {
      this.impl = impl;
    }
    public override nint Handle
    {
      get
      {
        return this.impl.Handle;
      }
    }
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        return this.impl.IntPtrLengthOpt;
      }
    }
    public override deviceptr<T> Ptr
    {
      get
      {
        return new deviceptr<T>(this.impl.Handle);
      }
    }
    /// <summary>
    /// Reference tracking and Allocate are answered by impl; Allocate returns an untyped Memory for
    /// whatever element type is asked for.
    /// </summary>
    public override bool CanHoldReferences
    {
      get
      {
        return this.impl.CanHoldReferences;
      }
    }
    public override System.Collections.Concurrent.ConcurrentDictionary<object, object> References
    {
      get
      {
        return this.impl.References;
      }
    }
    public override Alea.Memory Allocate(System.Type elementType, nint length)
    {
      return this.impl.Allocate(elementType, length);
    }
    public override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Alea.DeviceMemory inner = this.impl;
        inner.Dispose(Licensing.EmbeddedData.ReadInt32(11176) != 0);
        System.GC.SuppressFinalize(inner);
      }
      base.Dispose(disposing);
    }
    public override string ToString()
    {
      return this.impl.ToString();
    }
  }
  /// <summary>
  /// The flag passes unchanged to the untyped constructor. Host access goes through accessors that
  /// the internal constructor builds once from HostElements.
  /// </summary>
  [Serializable]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class UnifiedMemory<T> : Alea.Memory<T>
  {
    
    internal Alea.UnifiedMemory impl;
    public UnifiedMemory(Context context, nint length, uint flag) : this(new Alea.UnifiedMemory(typeof(T), context, length, flag))
    {
    }
    internal UnifiedMemory(Alea.UnifiedMemory impl) : base(impl)
    {
      this.impl = impl;
      // The getter and setter read impl's Handle on every call, so they are built once here and
      // reused by every indexer access.
      this.@get = HostElements<T>.Getter(impl);
      this.@set = HostElements<T>.Setter(impl);
    }
    
    internal FSharpFunc<int, T> @get;
    
    internal FSharpFunc<int, FSharpFunc<T, Unit>> @set;
    /// <summary>
    /// idx is not checked against the length here. Element idx is read or written at Handle +
    /// ElementSize * idx, so callers must keep it in range.
    /// </summary>
    public T this[int idx]
    {
      get
      {
        return this.@get.Invoke(idx);
      }
      set
      {
        // InvokeFast applies the curried setter to idx and value in a single call.
        FSharpFunc<int, T>.InvokeFast(this.@set, idx, value);
      }
    }
    public override nint Handle
    {
      get
      {
        return this.impl.Handle;
      }
    }
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        return this.impl.IntPtrLengthOpt;
      }
    }
    public override deviceptr<T> Ptr
    {
      get
      {
        return new deviceptr<T>(this.impl.Handle);
      }
    }
    public override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Alea.UnifiedMemory inner = this.impl;
        inner.Dispose(Licensing.EmbeddedData.ReadInt32(11180) != 0);
        System.GC.SuppressFinalize(inner);
      }
      base.Dispose(disposing);
    }
    public override string ToString()
    {
      return this.impl.ToString();
    }
  }
  /// <summary>
  /// Same shape as UnifiedMemory&lt;T&gt; but over Alea.PinnedMemory: a typed pointer plus a host
  /// indexer backed by HostElements.
  /// </summary>
  [Serializable]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class PinnedMemory<T> : Alea.Memory<T>
  {
    
    internal Alea.PinnedMemory impl;
    public PinnedMemory(Context context, nint length) : this(new Alea.PinnedMemory(typeof(T), context, length))
    {
    }
    internal PinnedMemory(Alea.PinnedMemory impl) : base(impl)
    {
      this.impl = impl;
      this.@get = HostElements<T>.Getter(impl);
      this.@set = HostElements<T>.Setter(impl);
    }
    
    internal FSharpFunc<int, T> @get;
    
    internal FSharpFunc<int, FSharpFunc<T, Unit>> @set;
    public T this[int idx]
    {
      get
      {
        return this.@get.Invoke(idx);
      }
      set
      {
        FSharpFunc<int, T>.InvokeFast(this.@set, idx, value);
      }
    }
    public override nint Handle
    {
      get
      {
        return this.impl.Handle;
      }
    }
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        return this.impl.IntPtrLengthOpt;
      }
    }
    public override deviceptr<T> Ptr
    {
      get
      {
        return new deviceptr<T>(this.impl.Handle);
      }
    }
    public override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Alea.PinnedMemory inner = this.impl;
        inner.Dispose(Licensing.EmbeddedData.ReadInt32(11216) != 0);
        System.GC.SuppressFinalize(inner);
      }
      base.Dispose(disposing);
    }
    public override string ToString()
    {
      return this.impl.ToString();
    }
  }
  /// <summary>
  /// Typed face of the pitched block. Row geometry comes from impl, and Pitched2DPtr pairs the
  /// typed pointer with the pitch in elements.
  /// </summary>
  [Serializable]
  [HostOnly]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class DeviceMemory2D<T> : Alea.Memory<T>
  {
    
    internal Alea.DeviceMemory2D impl;
    public DeviceMemory2D(Context context, nint height, nint width) : this(new Alea.DeviceMemory2D(typeof(T), context, height, width))
    {
    }
    internal DeviceMemory2D(Alea.DeviceMemory2D impl) : base(impl)
    {
      this.impl = impl;
    }
    public override nint Handle
    {
      get
      {
        return this.impl.Handle;
      }
    }
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        return this.impl.IntPtrLengthOpt;
      }
    }
    public override deviceptr<T> Ptr
    {
      get
      {
        return new deviceptr<T>(this.impl.Handle);
      }
    }
    public override bool CanHoldReferences
    {
      get
      {
        return this.impl.CanHoldReferences;
      }
    }
    public override System.Collections.Concurrent.ConcurrentDictionary<object, object> References
    {
      get
      {
        return this.impl.References;
      }
    }
    public override Alea.Memory Allocate(System.Type elementType, nint length)
    {
      return this.impl.Allocate(elementType, length);
    }
    public override MemoryLayout Layout
    {
      get
      {
        return this.impl.Layout;
      }
    }
    public override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Alea.DeviceMemory2D inner = this.impl;
        inner.Dispose(Licensing.EmbeddedData.ReadInt32(11276) != 0);
        System.GC.SuppressFinalize(inner);
      }
      base.Dispose(disposing);
    }
    public override string ToString()
    {
      return this.impl.ToString();
    }
    public nint Pitch
    {
      get
      {
        return this.impl.Pitch;
      }
    }
    public nint PitchInElements
    {
      get
      {
        return this.impl.PitchInElements;
      }
    }
    public Pitched2DPtr<T> Pitched2DPtr
    {
      get
      {
        // The pitch is passed in elements, not bytes: with a 512-byte pitch and a 4-byte T the
        // pointer receives 128.
        return new Pitched2DPtr<T>(this.Ptr, this.impl.PitchInElements);
      }
    }
  }
  /// <summary>
  /// Like ManagedPtrMemory&lt;T&gt;: Handle and IntPtrLengthOpt come from impl, while Ptr is built
  /// from this class's own handle field.
  /// </summary>
  [Serializable]
  [HostOnly]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class DevicePtrMemory<T> : Alea.Memory<T>
  {
    
    internal nint handle;
    
    internal DevicePtrMemory impl;
    public override nint Handle
    {
      get
      {
        return this.impl.Handle;
      }
    }
    public override FSharpOption<nint> IntPtrLengthOpt
    {
      get
      {
        return this.impl.IntPtrLengthOpt;
      }
    }
    public override deviceptr<T> Ptr
    {
      get
      {
        return new deviceptr<T>(this.handle);
      }
    }
    public override string ToString()
    {
      return this.impl.ToString();
    }
    public override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Alea.DevicePtrMemory inner = this.impl;
        inner.Dispose(Licensing.EmbeddedData.ReadInt32(11280) != 0);
        System.GC.SuppressFinalize(inner);
      }
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// Element access for memory the host can address directly (pinned and unified): element i
  /// sits i element sizes past the handle.
  /// </summary>
  internal static class HostElements<T>
  {
    /// <summary>
    /// The address is recomputed from memory.Handle on every call rather than captured, and i is
    /// scaled by ElementSize: with 8-byte elements, i = 3 reads 24 bytes past the handle.
    /// </summary>
    internal static FSharpFunc<int, T> Getter(Alea.Memory memory)
    {
      return FSharpFunc<int, T>.FromConverter(i => (T)Marshal.PtrToStructure(memory.Handle + memory.ElementSize * i, typeof(T)));
    }
    internal static FSharpFunc<int, FSharpFunc<T, Unit>> Setter(Alea.Memory memory)
    {
      // Curried so that the indexer can pass idx and value through InvokeFast.
      return FSharpFunc<int, FSharpFunc<T, Unit>>.FromConverter(i => FSharpFunc<T, Unit>.FromConverter(value =>
      {
        // Passing false for fDeleteOld means nothing already stored at that address is freed
        // before the write.
        Marshal.StructureToPtr(value, memory.Handle + memory.ElementSize * i, false);
        // null stands for F#'s Unit value.
        return null;
      }));
    }
  }
  #endregion Memory
  #region Concurrency
  /// <summary>
  /// Stream bound to a Gpu's context. Copies go to Gpu.Copy with this stream as the first argument,
  /// while synchronization and destruction run as closures through the context.
  /// </summary>
  [Serializable]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class Stream : DisposableObject
  {
    
    internal bool isDefault;
    
    internal Gpu gpu;
    
    internal Context context;
    
    internal nint handle;
    /// <summary>
    /// A created stream gets its own driver stream; otherwise this is the default stream, whose
    /// handle is zero.
    /// </summary>
    public Stream(Gpu gpu, bool create)
    {
      this.gpu = gpu;
      this.context = gpu.context;
      this.isDefault = !create;
      // Only the created case calls into the context, through Eval, so a default Stream does no
      // driver work on construction.
      this.handle = create ? this.context.Eval<nint>(new Licensing.ClosureHelpers.HandleProvider()) : IntPtr.Zero;
    }
    public Context Context
    {
      get
      {
        return this.context;
      }
    }
    public Device Device
    {
      get
      {
        return this.context.Device;
      }
    }
    public Gpu Gpu
    {
      get
      {
        return this.gpu;
      }
    }
    public bool IsDefault
    {
      get
      {
        return this.isDefault;
      }
    }
    public nint Handle
    {
      get
      {
        return this.handle;
      }
    }
    public void Synchronize()
    {
      // Synchronization runs through the context's Eval with a closure over this stream.
      this.context.Eval<Unit>(new Licensing.ClosureHelpers.StreamSynchronizeAction(this));
    }
    public override void Dispose(bool disposing)
    {
      // Destruction is skipped when handle equals a value read at run time; unlike DeviceMemory2D,
      // handle is not reset afterwards.
      if (this.handle != (nint)Licensing.EmbeddedData.ReadInt64(11284))
      {
        this.context.EvalNoThrow(new Licensing.ClosureHelpers.StreamDestroyAction(this));
      }
      base.Dispose(disposing);
    }
    public void Copy<T>(Gpu srcGpu, deviceptr<T> src, Gpu dstGpu, deviceptr<T> dst, long length)
    {
      // Every Copy overload calls the Gpu.Copy overload of matching shape with this stream
      // inserted first; offsets and lengths pass through unchanged as longs.
      Alea.Gpu.Copy<T>(this, srcGpu, src, dstGpu, dst, length);
    }
    public void Copy<T>(System.Array src, long srcOffset, Gpu dstGpu, deviceptr<T> dst, long length)
    {
      Alea.Gpu.Copy<T>(this, src, srcOffset, dstGpu, dst, length);
    }
    public void Copy<T>(Gpu srcGpu, deviceptr<T> src, System.Array dst, long dstOffset, long length)
    {
      Alea.Gpu.Copy<T>(this, srcGpu, src, dst, dstOffset, length);
    }
    public void Copy<T>(Alea.Memory<T> src, long srcOffset, Gpu dstGpu, deviceptr<T> dst, long length)
    {
      Alea.Gpu.Copy<T>(this, src, srcOffset, dstGpu, dst, length);
    }
    public void Copy<T>(Gpu srcGpu, deviceptr<T> src, Alea.Memory<T> dst, long dstOffset, long length)
    {
      // This overload passes the stream on, like the others.
      Alea.Gpu.Copy<T>(this, srcGpu, src, dst, dstOffset, length);
    }
    public void Copy<T>(Alea.Memory<T> src, Alea.Memory<T> dst)
    {
      Alea.Gpu.Copy<T>(this, src, dst);
    }
    public void Copy<T>(System.Array src, Alea.Memory<T> dst)
    {
      Alea.Gpu.Copy<T>(this, src, dst);
    }
    public void Copy<T>(Alea.Memory<T> src, System.Array dst)
    {
      Alea.Gpu.Copy<T>(this, src, dst);
    }
    public void Copy(System.Array src, System.Array dst)
    {
      Alea.Gpu.Copy(this, src, dst);
    }
  }
  /// <summary>
  /// Event created on a context at construction; recording, waiting and timing each run as a
  /// closure through the context's Eval.
  /// </summary>
  [Serializable]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class Event : DisposableObject
  {
    
    internal Context context;
    
    internal nint handle;
    public Event(Context context)
    {
      this.context = context;
      this.handle = context.Eval<nint>(new Licensing.ClosureHelpers.EventHandleProvider());
    }
    public Context Context
    {
      get
      {
        return this.context;
      }
    }
    public Device Device
    {
      get
      {
        return this.context.Device;
      }
    }
    public Gpu Gpu
    {
      get
      {
        // The Gpu is looked up by device id on each read rather than stored, unlike Stream, which
        // keeps the Gpu it was given.
        return Alea.Gpu.Get(this.context.Device.deviceId);
      }
    }
    public nint Handle
    {
      get
      {
        return this.handle;
      }
    }
    public override void Dispose(bool disposing)
    {
      // Destruction runs on every Dispose through EvalNoThrow, with no handle check and no reset
      // of handle.
      this.context.EvalNoThrow(new Licensing.ClosureHelpers.EventDestroyAction(this));
      base.Dispose(disposing);
    }
    public void Record(Stream stream)
    {
      // Record(stream) passes the given stream to its closure; Record() below uses a separate
      // closure that takes no stream.
      this.context.Eval<Unit>(new Licensing.ClosureHelpers.EventRecordOnStreamAction(this, stream));
    }
    public void Record()
    {
      this.context.Eval<Unit>(new Licensing.ClosureHelpers.EventRecordDefaultAction(this));
    }
    public void Synchronize()
    {
      this.context.Eval<Unit>(new Licensing.ClosureHelpers.EventSynchronizeAction(this));
    }
    public static double ElapsedMilliseconds(Event start, Event stop)
    {
      // Contexts are compared by Handle, not by reference. Events from different contexts throw an
      // Exception with a pooled message before any timing work.
      if (start.Context.Handle != stop.Context.Handle)
      {
        throw new Exception(Licensing.StringPool.ReadString(20540));
      }
      // Timing runs on start's context, which the check above shows has the same handle as stop's.
      return start.Context.Eval<double>(new Licensing.ClosureHelpers.ElapsedTimeCalculator(start, stop));
    }
  }
  #endregion Concurrency
  #region Module
  /// <summary>
  /// Holds a symbol, the program it belongs to and a context; Gpu is looked up from the context's
  /// device id on each read.
  /// </summary>
  [Serializable]
  [HostOnly]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class Entity : Alea.DisposableObject
  {
    
    internal Alea.Symbol symbol;
    
    internal Program program;
    
    internal Context context;
    public Gpu Gpu
    {
      get
      {
        return Alea.Gpu.Get(this.context.Device.deviceId);
      }
    }
  }
  #endregion Module
}
