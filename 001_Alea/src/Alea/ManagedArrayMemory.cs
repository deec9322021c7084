using System;
using Microsoft.FSharp.Core;
using Licensing;


namespace Alea
{
  /// <summary>
  /// Forwards handle, length, marshaling, text and disposal to impl, which holds either the pinned
  /// or the copied array form.
  /// </summary>
  [Serializable]
  [HostOnly]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class ManagedArrayMemory : Memory
  {
    internal Array array;
    internal Memory impl;
    internal MemoryLayout layout;
    
    
    public Array Array {
      get {
        return this.array;
      }
    }
    
    public override MemoryLayout Layout {
      get {
        return this.layout;
      }
    }
    
    public override IntPtr Handle {
      get {
        return this.impl.Handle;
      }
    }
    
    public override FSharpOption<IntPtr> IntPtrLengthOpt {
      get {
        return this.impl.IntPtrLengthOpt;
      }
    }
    
    public override void ToIntermedium() {
      this.impl.ToIntermedium();
    }
    
    public override void OfIntermedium() {
      this.impl.OfIntermedium();
    }
    
    public override void SetMarshalContext(ToUnmanagedMarshalContext ctx) {
      this.impl.SetMarshalContext(ctx);
    }
    
    public override void SetMarshalContext(OfUnmanagedMarshalContext ctx) {
      this.impl.SetMarshalContext(ctx);
    }
    
    public override void Dispose(bool disposing) {
      // impl is disposed only on an explicit dispose; in the finalizer path it is not touched.
      if (disposing) {
        DisposableObject disposable = this.impl;
        disposable.Dispose(EmbeddedData.ReadInt32(10868) != 0);
        // impl has been disposed explicitly here, so its own finalizer is suppressed.
        GC.SuppressFinalize(disposable);
      }
      base.Dispose(disposing);
    }
    
    public override string ToString() {
      return this.impl.ToString();
    }
  }
}
