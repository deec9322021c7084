/*
 * Owns a block allocated in a Context through UnifiedMemoryAllocator, which receives the caller's
 * flag along with the byte size. The block sits in the context's device memory space. Every member
 * checks the init state written last in the constructor. Dispose releases the block through the
 * context and then overwrites the handle, and ToString pairs the device id with the handle.
 */
using System;
using Microsoft.FSharp.Core;
using System.Threading;
using Licensing;


namespace Alea
{
  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class UnifiedMemory : Memory
  {
    internal IntPtr length;
    internal Context context;
    internal IntPtr handle;
    internal int UnifiedInitState;

    /// <summary>
    /// The flag goes to the allocator unchanged and is not stored, so it cannot be read back later.
    /// </summary>
    public UnifiedMemory(Type elementType, Context context, IntPtr length, uint flag) : base(MemorySpace.NewDevice(context), elementType) {
      this.length = length;
      this.context = context;
      // The length stays in elements; only this product is in bytes, so 256 elements of 4 bytes
      // request 1024.
      this.handle = context.Eval<IntPtr>(new ClosureHelpers.UnifiedMemoryAllocator(this, flag, this.elementSize * length));
      Thread.VolatileWrite(ref this.UnifiedInitState, 1);
    }
    
    
    public override IntPtr Handle {
      get {
        if ((Thread.VolatileRead(ref this.UnifiedInitState) < EmbeddedData.ReadInt32(11016))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return this.handle;
      }
    }
    
    public override FSharpOption<IntPtr> IntPtrLengthOpt {
      get {
        if ((Thread.VolatileRead(ref this.UnifiedInitState) < EmbeddedData.ReadInt32(11020))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return FSharpOption<IntPtr>.Some(this.length);
      }
    }
    
    public override void Dispose(bool disposing) {
      if ((Thread.VolatileRead(ref this.UnifiedInitState) < EmbeddedData.ReadInt32(11024))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // Whether release runs depends on the handle value compared with an EmbeddedData sentinel,
      // not on a separate disposed flag.
      if ((this.handle != (nint)EmbeddedData.ReadInt64(11028))) {
        this.context.EvalNoThrow(new ClosureHelpers.UnifiedMemoryRelease(this));
        this.handle = (nint)EmbeddedData.ReadInt64(11036);
      }
      base.Dispose(disposing);
    }
    
    public override string ToString() {
      UnifiedMemory mem = this;
      if ((Thread.VolatileRead(ref this.UnifiedInitState) < EmbeddedData.ReadInt32(11044))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      FSharpFunc<int, FSharpFunc<IntPtr, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<IntPtr, string>>>(new ClosureHelpers.StringIdentitySix(), new PrintfFormat<FSharpFunc<int, FSharpFunc<IntPtr, string>>, Unit, string, string, Tuple<int, IntPtr>>(StringPool.ReadString(20338)));
      // Pairs the id of this block's Device with the raw handle.
      return FSharpFunc<int, IntPtr>.InvokeFast<string>(new ClosureHelpers.IndexedPointerStringFactoryTwo(format), mem.Device.deviceId, this.handle);
    }
  }

}
