/*
 * Owns a block of device memory allocated inside a Context, sized as the element size times the
 * element count. The constructor has the context run the allocator closure and sets the init state
 * last. Every member reads that state first and calls FailInit when it is below a threshold read
 * from EmbeddedData. Dispose releases the block through the context, logs a message through
 * FeatureFlags.MemoryWriter and overwrites the handle. On an explicit dispose it also hands each
 * tracked reference value to a registration closure before calling the base Dispose. Allocate
 * makes a new block in the same context.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using System.Threading;
using Microsoft.FSharp.Collections;
using Licensing;


namespace Alea
{
  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class DeviceMemory : Memory
  {
    /// <summary>
    /// Counts elements, not bytes: IntPtrLengthOpt reports it as is, and the constructor multiplies
    /// it by the element size.
    /// </summary>
    internal IntPtr length;
    internal Context context;
    internal IntPtr handle;
    /// <summary>
    /// Objects tied to this block. On an explicit Dispose, each value is passed to
    /// MemoryTrackerRegister.
    /// </summary>
    internal ConcurrentDictionary<object, object> references;
    /// <summary>
    /// Written with a volatile write as the constructor's last step, so a reader on another thread
    /// that sees the new value also sees the fields assigned before it.
    /// </summary>
    internal int DeviceInitState;

    public DeviceMemory(Type elementType, Context context, IntPtr length) : base(MemorySpace.NewDevice(context), elementType) {
      this.length = length;
      this.context = context;
      this.references = new ConcurrentDictionary<object, object>();
      // The size in bytes is the element size times the length, allocated inside the context.
      this.handle = context.Eval<IntPtr>(new ClosureHelpers.DeviceMemoryAllocator(this, this.elementSize * length));
      Thread.VolatileWrite(ref this.DeviceInitState, 1);
    }
    
    
    public override IntPtr Handle {
      get {
        // A state below the EmbeddedData threshold means construction did not finish, so FailInit
        // is called instead of returning a field.
        if ((Thread.VolatileRead(ref this.DeviceInitState) < EmbeddedData.ReadInt32(10964))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return this.handle;
      }
    }
    
    public override FSharpOption<IntPtr> IntPtrLengthOpt {
      get {
        if ((Thread.VolatileRead(ref this.DeviceInitState) < EmbeddedData.ReadInt32(10968))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return FSharpOption<IntPtr>.Some(this.length);
      }
    }
    
    public override bool CanHoldReferences {
      get {
        if ((Thread.VolatileRead(ref this.DeviceInitState) < EmbeddedData.ReadInt32(10972))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        // The result comes from EmbeddedData and not from any field, so it is the same for every
        // instance.
        return EmbeddedData.ReadInt32(10976) != 0;
      }
    }
    
    public override ConcurrentDictionary<object, object> References {
      get {
        if ((Thread.VolatileRead(ref this.DeviceInitState) < EmbeddedData.ReadInt32(10980))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return this.references;
      }
    }
    
    public override Memory Allocate(Type elementType, nint length) {
      if ((Thread.VolatileRead(ref this.DeviceInitState) < EmbeddedData.ReadInt32(10984))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // The new block shares only this block's context. It gets its own references dictionary and
      // handle, and the caller is responsible for disposing it.
      return new Alea.DeviceMemory(elementType, this.context, length);
    }
    
    public override void Dispose(bool disposing) {
      if ((Thread.VolatileRead(ref this.DeviceInitState) < EmbeddedData.ReadInt32(10988))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // Release runs only while the handle differs from the sentinel read here. Afterwards the
      // handle is overwritten with another EmbeddedData value.
      if ((this.handle != (nint)EmbeddedData.ReadInt64(10992))) {
        // The release goes through the context, like the allocation in the constructor.
        this.context.EvalNoThrow(new ClosureHelpers.DeviceMemoryRelease(this));
        FSharpFunc<string, Unit> logger = FeatureFlags.MemoryWriter;
        FSharpFunc<DeviceMemory, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<DeviceMemory, FSharpFunc<string, string>>>(new ClosureHelpers.StringIdentityFour(), new PrintfFormat<FSharpFunc<DeviceMemory, FSharpFunc<string, string>>, Unit, string, string, Tuple<DeviceMemory, string>>(StringPool.ReadString(20177)));
        ClosureHelpers.DeviceMemoryNameFactory curryBHack = new ClosureHelpers.DeviceMemoryNameFactory(format);
        DeviceMemory mem = this;
        string str;
        // The log text is built from this block and a string chosen by the disposing flag.
        if (disposing) {
          str = StringPool.ReadString(20216);
        }
        else {
          str = StringPool.ReadString(20237);
        }
        logger.Invoke(FSharpFunc<DeviceMemory, string>.InvokeFast<string>(curryBHack, mem, str));
        this.handle = (nint)EmbeddedData.ReadInt64(11000);
      }
      // Only an explicit dispose hands the reference values on; the other path leaves the
      // dictionary untouched.
      if (disposing) {
        ICollection<object> objects = this.references.Values;
        SeqModule.Iterate(new ClosureHelpers.MemoryTrackerRegister(), objects);
      }
      base.Dispose(disposing);
    }
    
    public override string ToString() {
      DeviceMemory mem = this;
      if ((Thread.VolatileRead(ref this.DeviceInitState) < EmbeddedData.ReadInt32(11008))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      FSharpFunc<int, FSharpFunc<IntPtr, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<IntPtr, string>>>(new ClosureHelpers.StringIdentityFive(), new PrintfFormat<FSharpFunc<int, FSharpFunc<IntPtr, string>>, Unit, string, string, Tuple<int, IntPtr>>(StringPool.ReadString(20258)));
      // The text pairs the device id of this block's Device with the raw handle.
      return FSharpFunc<int, IntPtr>.InvokeFast<string>(new ClosureHelpers.IndexedPointerStringFactory(format), mem.Device.deviceId, this.handle);
    }
  }
}
