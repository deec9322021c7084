/*
 * Exposes a managed array of blittable elements to native code without copying, by pinning it with
 * a GCHandle and using the pinned address as the handle. The length is the total element count
 * over all dimensions. Every member checks the init state set last by the constructor, and Dispose
 * frees the pin before the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using System.Threading;
using Licensing;


namespace Alea
{
  [Serializable]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  [HostOnly]
  public class ManagedBlittableArrayMemory : Memory
  {
    /// <summary>
    /// LongLength counts every element across all dimensions, so a 3 by 4 array gives 12.
    /// </summary>
    internal IntPtr length;
    internal Array array;
    internal GCHandle pinHandle;
    internal IntPtr handle;
    internal int BlittableInitState;

    public ManagedBlittableArrayMemory(Type elementType, Array array) : base(MemorySpace.Managed, elementType) {
      this.length = (IntPtr)array.LongLength;
      this.array = array;
      // The array is pinned for the life of this block, so its address stays valid for copies.
      this.pinHandle = GCHandle.Alloc(array, GCHandleType.Pinned);
      this.handle = this.pinHandle.AddrOfPinnedObject();
      Thread.VolatileWrite(ref this.BlittableInitState, 1);
    }
    
    
    public override IntPtr Handle {
      get {
        if ((Thread.VolatileRead(ref this.BlittableInitState) < EmbeddedData.ReadInt32(10628))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return this.handle;
      }
    }
    
    public override FSharpOption<IntPtr> IntPtrLengthOpt {
      get {
        if ((Thread.VolatileRead(ref this.BlittableInitState) < EmbeddedData.ReadInt32(10632))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return FSharpOption<IntPtr>.Some(this.length);
      }
    }
    
    public override void Dispose(bool disposing) {
      if ((Thread.VolatileRead(ref this.BlittableInitState) < EmbeddedData.ReadInt32(10636))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // Once the pin is freed the GC may move the array, so the address held in handle must not be
      // used after this point.
      this.pinHandle.Free();
      base.Dispose(disposing);
    }
    
    public override string ToString() {
      if ((Thread.VolatileRead(ref this.BlittableInitState) < EmbeddedData.ReadInt32(10640))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // The array's hash code identifies the wrapped array instance, not its contents.
      return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new ClosureHelpers.StringIdentityOne(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(StringPool.ReadString(19667))).Invoke(array.GetHashCode());
    }
  }
}
