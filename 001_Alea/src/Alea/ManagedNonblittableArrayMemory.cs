/*
 * Stands in for a managed array of non-blittable elements using an unmanaged buffer with one
 * element-size slot per array element. ToIntermedium walks the array enumerator and marshals each
 * element into its slot with the to-unmanaged context. OfIntermedium walks the slots back: each
 * element is either updated in place or replaced by a new object, and new objects are collected
 * and stored into the array afterwards. SetMarshalContext can replace either context between these
 * calls, and Dispose frees the buffer with FreeHGlobal.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using System.Threading;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;
using Licensing;


namespace Alea
{
  [Serializable]
  [HostOnly]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class ManagedNonblittableArrayMemory : Memory
  {
    /// <summary>
    /// Set to zero by the constructor. Both transfer methods skip this many elements before
    /// copying, and OfIntermedium adds it to the index recorded for each new object.
    /// </summary>
    internal IntPtr offset;
    internal IntPtr length;
    internal Array array;
    /// <summary>
    /// Holds ElementSize * length bytes; slot j starts at buffer + j * ElementSize.
    /// </summary>
    internal IntPtr buffer;
    internal ToUnmanagedMarshalContext ctxToUnmanagedMarshal;
    internal OfUnmanagedMarshalContext ctxOfUnmanagedMarshal;
    internal int NonblittableInitState;

    public ManagedNonblittableArrayMemory(Type elementType, Array array) : base(MemorySpace.Managed, elementType) {
      this.offset = IntPtr.Zero;
      this.length = (IntPtr)array.LongLength;
      this.array = array;
      // The elements are marshaled one by one into this buffer by ToIntermedium and back by
      // OfIntermedium.
      this.buffer = Marshal.AllocHGlobal(this.ElementSize * this.length);
      this.ctxToUnmanagedMarshal = ToUnmanagedMarshalContext.Default;
      // Starts with no track option and no object. OfIntermedium reuses only its trackOption and
      // supplies each element itself.
      this.ctxOfUnmanagedMarshal = new OfUnmanagedMarshalContext(null, null);
      Thread.VolatileWrite(ref this.NonblittableInitState, 1);
    }
    
    
    public override IntPtr Handle {
      get {
        if ((Thread.VolatileRead(ref this.NonblittableInitState) < EmbeddedData.ReadInt32(10704))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return this.buffer;
      }
    }
    
    public override FSharpOption<IntPtr> IntPtrLengthOpt {
      get {
        if ((Thread.VolatileRead(ref this.NonblittableInitState) < EmbeddedData.ReadInt32(10708))) {
          LanguagePrimitives.IntrinsicFunctions.FailInit();
        }
        return FSharpOption<IntPtr>.Some(this.length);
      }
    }
    
    public override void SetMarshalContext(ToUnmanagedMarshalContext ctx) {          
      if ((Thread.VolatileRead(ref this.NonblittableInitState) < EmbeddedData.ReadInt32(10712))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      this.ctxToUnmanagedMarshal = ctx;
    }
    
    public override void SetMarshalContext(OfUnmanagedMarshalContext ctx) {
      if ((Thread.VolatileRead(ref this.NonblittableInitState) < EmbeddedData.ReadInt32(10716))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      this.ctxOfUnmanagedMarshal = ctx;
    }
    
    public override void ToIntermedium() {
      if ((Thread.VolatileRead(ref this.NonblittableInitState) < EmbeddedData.ReadInt32(10720))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // For multidimensional arrays the enumerator yields elements in row-major order, and that
      // order matches the buffer slots. The first MoveNext places it on the first element.
      IEnumerator e = this.array.GetEnumerator();
      bool b = e.MoveNext();
      nint i = (nint)EmbeddedData.ReadInt64(10724);
      while ((i < this.offset)) {
        b = e.MoveNext();
        i = (i + 1);
      }
      // j is the slot index; with an ElementSize of 16, the element at j = 3 goes to buffer + 48.
      nint j = (nint)EmbeddedData.ReadInt64(10732);
      while ((j < this.length)) {
        IntPtr ptr = (buffer + (j * this.ElementSize));
        Builders.ToUnmanagedMarshaler.Instance.Marshal(this.ctxToUnmanagedMarshal, this.IRElementType, e.Current, ptr);
        b = e.MoveNext();
        j = (j + (nint)EmbeddedData.ReadInt64(10740));
      }
    }
    
    public override void OfIntermedium() {
      if ((Thread.VolatileRead(ref this.NonblittableInitState) < EmbeddedData.ReadInt32(10748))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      IEnumerator e = this.array.GetEnumerator();
      bool b = e.MoveNext();
      nint i = (nint)EmbeddedData.ReadInt64(10752);
      while ((i < this.offset)) {
        b = e.MoveNext();
        i = (i + 1);
      }
      // The list is created lazily, so if every element marshals in place no list is allocated and
      // the write-back below is skipped.
      Lazy<List<object>> instantiatingVariables = LazyExtensions.Create<List<object>>(new ClosureHelpers.EmptyObjectListFactory());
      nint j = (nint)EmbeddedData.ReadInt64(10760);
      while ((j < this.length)) {
        IntPtr ptr = (buffer + (j * this.ElementSize));
        // Each call gets a new context holding the stored trackOption and the current array
        // element, so the marshaler sees the existing object.
        OfUnmanagedMarshalResult result = Builders.OfUnmanagedMarshaler.Instance.Marshal(new OfUnmanagedMarshalContext(this.ctxOfUnmanagedMarshal.trackOption, FSharpOption<object>.Some(e.Current)), this.IRElementType, this.ElementType, ptr);
        // Any result other than MarshaledInplace is cast to MarshaledNewObject. Its object is
        // recorded at the absolute position offset + j.
        if (!(result is OfUnmanagedMarshalResult._MarshaledInplace)) {
          object newObj = (((OfUnmanagedMarshalResult.MarshaledNewObject)result)).item;
          instantiatingVariables.Value.Add(Tuple.Create((long)this.offset + j, newObj));
        }
        b = e.MoveNext();
        j = (j + (nint)EmbeddedData.ReadInt64(10768));
      }
      // New objects are written back at the element positions they came from.
      if (instantiatingVariables.IsValueCreated) {
        // Entries are stored with SetValue using a single long index, so only the rank matched
        // through EmbeddedData is written back. Any other rank goes to the format built with
        // ThrowingStringFuncTwo instead.
        int rank = this.array.Rank;
        switch (rank - EmbeddedData.ReadInt32(10776)) {
          case 0:
            int i1 = EmbeddedData.ReadInt32(10780);
            int limit = (instantiatingVariables.Value.Count - EmbeddedData.ReadInt32(10784));
            if (limit >= i1) {
              do {
                Tuple<long, object> entry = (Tuple<long, object>)instantiatingVariables.Value[i1];
                this.array.SetValue(entry.Item2, entry.Item1);
                i1 = (i1 + EmbeddedData.ReadInt32(10788));
              } while (i1 != (limit + EmbeddedData.ReadInt32(10792)));
            }
            break;
          default:
            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<int, Unit>>(new ClosureHelpers.ThrowingStringFuncTwo(), new PrintfFormat<FSharpFunc<int, Unit>, Unit, string, Unit, int>(StringPool.ReadString(19780))).Invoke(rank);
            break;
        }
      }
    }
    
    public override void Dispose(bool disposing) {
      if ((Thread.VolatileRead(ref this.NonblittableInitState) < EmbeddedData.ReadInt32(10796))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      // Frees the buffer allocated in the constructor. The array keeps whatever OfIntermedium last
      // wrote into it.
      Marshal.FreeHGlobal(this.buffer);
      base.Dispose(disposing);
    }
    
    public override string ToString() {
      if ((Thread.VolatileRead(ref this.NonblittableInitState) < EmbeddedData.ReadInt32(10800))) {
        LanguagePrimitives.IntrinsicFunctions.FailInit();
      }
      return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new ClosureHelpers.StringIdentityTwo(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(StringPool.ReadString(19891))).Invoke(array.GetHashCode());
    }
  }
}
