/*
 * Owns a block of host memory tied to a Context, allocated by running PinnedMemoryAllocator in
 * that context. The requested size in bytes is the element size times the length. The init state,
 * set last in the constructor, guards every member through FailInit. Dispose releases the block
 * through the context while the handle differs from a sentinel, then overwrites the handle.
 * ToString reports the device id and the handle.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.FSharp.Core;
using System.Threading;
using Licensing;


namespace Alea {
  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class PinnedMemory : Memory {
    internal IntPtr length;
    internal Context context;
    internal IntPtr handle;
    internal int PinnedInitState;

    /// <summary>
    /// Uses the context's host memory space, whereas DeviceMemory uses its device space, although
    /// both allocate through the same context.
    /// </summary>
    public PinnedMemory(Type elementType, Context context, IntPtr length) : base(MemorySpace.NewHost(context), elementType) {
      this.length = length;
      this.context = context;
      // For example, 1024 elements of an 8-byte type request 8192 bytes.
      this.handle = context.Eval<IntPtr>(new ClosureHelpers.PinnedMemoryAllocator(this, this.elementSize * length));
      Thread.VolatileWrite(ref this.PinnedInitState, 1);
    }
    
    
    public override IntPtr Handle {
      get {
        if ((Thread.VolatileRead(ref this.PinnedInitState) < EmbeddedData.ReadInt32(11056))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return this.handle;
      }
    }
    
    public override FSharpOption<IntPtr> IntPtrLengthOpt {
      get {
        if ((Thread.VolatileRead(ref this.PinnedInitState) < EmbeddedData.ReadInt32(11060))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return FSharpOption<IntPtr>.Some(this.length);
      }
    }
    
    public override void Dispose(bool disposing) {
      if ((Thread.VolatileRead(ref this.PinnedInitState) < EmbeddedData.ReadInt32(11064))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // Unlike DeviceMemory, this release writes no log and has no references dictionary to pass
      // on.
      if ((this.handle != (nint)EmbeddedData.ReadInt64(11068))) {
        this.context.EvalNoThrow(new ClosureHelpers.PinnedMemoryRelease(this));
        this.handle = (nint)EmbeddedData.ReadInt64(11076);
      }
      base.Dispose(disposing);
    }
    
    public override string ToString() {
      PinnedMemory mem = this;
      if ((Thread.VolatileRead(ref this.PinnedInitState) < EmbeddedData.ReadInt32(11084))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      FSharpFunc<int, FSharpFunc<IntPtr, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<IntPtr, string>>>(new ClosureHelpers.StringIdentitySeven(), new PrintfFormat<FSharpFunc<int, FSharpFunc<IntPtr, string>>, Unit, string, string, Tuple<int, IntPtr>>(StringPool.ReadString(20456)));
      // Pairs the id of this block's Device with the raw handle.
      return FSharpFunc<int, IntPtr>.InvokeFast<string>(new ClosureHelpers.IndexedPointerStringFactoryThree(format), mem.Device.deviceId, this.handle);
    }
  }
}
