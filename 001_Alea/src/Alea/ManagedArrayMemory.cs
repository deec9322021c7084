/*
 * Wraps a managed array as memory and forwards handle, length, marshaling and ToString to an inner
 * block. The inner block is chosen by whether the element type is blittable. The blittable inner
 * block pins the array in place, while the other copies elements to and from an unmanaged buffer
 * through ToIntermedium and OfIntermedium. A layout is also recorded: 2D for rank-2 arrays, 1D for
 * every other rank.
 */
using System;
using Microsoft.FSharp.Core;
using Licensing;


namespace Alea
{
  [Serializable]
  [HostOnly]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class ManagedArrayMemory : Memory
  {
    internal Array array;
    internal Memory impl;
    internal MemoryLayout layout;

    
    public ManagedArrayMemory(Type elementType, Array array) : base(MemorySpace.Managed, elementType) {
      this.array = array;
      // Blittable elements are used in place through a pinned array; others go through a
      // marshaled copy.
      if (PlatformInterop.ReflectionUtil.IsBlittable(elementType))
        this.impl = new ManagedBlittableArrayMemory(elementType, array);
      else
        this.impl = new ManagedNonblittableArrayMemory(elementType, array);
      // A 2D array keeps its rows and columns, with rows packed one after the other.
      if (array.Rank == 2)
        this.layout = MemoryLayout.NewLayout2D((IntPtr)array.GetLongLength(0), (IntPtr)array.GetLongLength(1), this.ElementSize * (IntPtr)array.GetLongLength(1));
      else
        this.layout = MemoryLayout.Layout1D;
    }
    
    
    /// <summary>
    /// Returns the wrapped array itself, so changes made through it are seen by the inner block.
    /// </summary>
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
      // On an explicit dispose, the inner block is disposed with a flag read from EmbeddedData and
      // its finalizer is suppressed. On the other path the inner block is not touched here.
      if (disposing) {
        DisposableObject disposable = this.impl;
        disposable.Dispose(EmbeddedData.ReadInt32(10868) != 0);
        GC.SuppressFinalize(disposable);
      }
      base.Dispose(disposing);
    }
    
    /// <summary>
    /// Forwards to the inner block, so the text depends on whether the array was treated as
    /// blittable.
    /// </summary>
    public override string ToString() {
      return this.impl.ToString();
    }
  }
}
