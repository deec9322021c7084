/*
 * Defines small serializable F# function objects that the runtime passes around as callbacks.
 * Element writers store a value of T at handle + elementSize * idx in unmanaged memory. Thunks
 * create, synchronize, record, time or release driver streams, events, kernels and programs by
 * handle. Other functions map a block size to a shared-memory size, either as a constant or by
 * delegating to a .NET Func, and a few pass strings through or release tracker entries. Each
 * object keeps its inputs in fields set by its constructor and acts only when Invoke runs, so the
 * captured object must still hold a live handle at that point.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Alea;
using static Alea.Builders;
using static Alea.Constructs;
using Math = System.Math;
using Dbg = System.Diagnostics.Debug;
namespace Licensing
{
  internal static partial class ClosureHelpers
  {
    internal partial class Int16PointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
    {
      /// <summary>
      /// Keeps the base address and byte stride of an unmanaged buffer, so that Invoke(idx, value)
      /// writes value as a 16-bit integer at handle + elementSize * idx.
      /// </summary>
      internal Int16PointerWriter(nint handle, nint elementSize)
      {
        this.handle = handle;
        this.elementSize = elementSize;
      }

      public override Unit Invoke(int idx, T value)
      {
        // Unboxing through object needs T to be exactly short at run time, and any other T throws
        // InvalidCastException, even another integer type. For example, with handle 0x1000,
        // elementSize 2 and idx 3, the write lands at 0x1006.
        Marshal.WriteInt16(this.handle + this.elementSize * idx, (short) (object) value);
        // Returns null because F# represents the unit value as null, and every Unit-returning
        // Invoke in this class does the same.
        return null;
      }
    }

    /// <summary>
    /// Uses the same addressing rule as the 16-bit writer but stores a single byte per call. T must
    /// be byte at run time or the unboxing cast throws.
    /// </summary>
    [Serializable]
    internal class BytePointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
    {
      /// <summary>
      /// Base address of the unmanaged buffer. No length is kept, so nothing here checks idx
      /// against the buffer's size.
      /// </summary>
      public nint handle;

      /// <summary>
      /// Distance in bytes between consecutive elements, which is multiplied by idx to find each
      /// slot.
      /// </summary>
      public nint elementSize;

      internal BytePointerWriter(nint handle, nint elementSize)
      {
        this.handle = handle;
        this.elementSize = elementSize;
      }

      public override Unit Invoke(int idx, T value)
      {
        Marshal.WriteByte(this.handle + this.elementSize * idx, (byte) (object) value);
        return null;
      }
    }

    /// <summary>
    /// Stores one pointer-sized value per call, 4 bytes in a 32-bit process and 8 in a 64-bit one.
    /// A stride smaller than that makes neighbouring writes overlap.
    /// </summary>
    [Serializable]
    internal class IntPtrPointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
    {
      public nint handle;

      public nint elementSize;

      internal IntPtrPointerWriter(nint handle, nint elementSize)
      {
        this.handle = handle;
        this.elementSize = elementSize;
      }

      public override Unit Invoke(int idx, T value)
      {
        // The unboxing cast succeeds only when T is IntPtr at run time.
        Marshal.WriteIntPtr(this.handle + this.elementSize * idx, (IntPtr) (object) value);
        return null;
      }
    }

    /// <summary>
    /// Writes a float by staging it in a managed array and copying it out with Marshal.Copy,
    /// instead of writing directly through a pointer.
    /// </summary>
    [Serializable]
    internal class FloatArrayPointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
    {
      public nint handle;

      public nint elementSize;

      internal FloatArrayPointerWriter(nint handle, nint elementSize)
      {
        this.handle = handle;
        this.elementSize = elementSize;
      }

      public override Unit Invoke(int idx, T value)
      {
        IntPtr ptr = this.handle + this.elementSize * idx;
        // The array size, the slot that receives the value, and the start index and count given to
        // Marshal.Copy all come from EmbeddedData. Marshal.Copy copies length elements starting at
        // startIndex, so the value reaches ptr only if its slot lies in that range. The range must
        // also fit in the array, or Marshal.Copy throws ArgumentOutOfRangeException.
        float[] numArray = new float[EmbeddedData.ReadInt32(48243)];
        numArray[(int) EmbeddedData.ReadInt32(48247)] = (float) (object) value;
        int startIndex = (int) EmbeddedData.ReadInt32(48251);
        int length = (int) EmbeddedData.ReadInt32(48255);
        Marshal.Copy(numArray, startIndex, ptr, length);
        return null;
      }
    }

    /// <summary>
    /// Double version of the float writer, which reads its own set of EmbeddedData entries to shape
    /// the staging array.
    /// </summary>
    [Serializable]
    internal class DoubleArrayPointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
    {
      public nint handle;

      public nint elementSize;

      internal DoubleArrayPointerWriter(nint handle, nint elementSize)
      {
        this.handle = handle;
        this.elementSize = elementSize;
      }

      public override Unit Invoke(int idx, T value)
      {
        IntPtr ptr = this.handle + this.elementSize * idx;
        double[] numArray = new double[EmbeddedData.ReadInt32(48259)];
        // Unboxing needs T to be exactly double, so a boxed float or int throws
        // InvalidCastException here.
        numArray[(int) EmbeddedData.ReadInt32(48263)] = (double) (object) value;
        int startIndex = (int) EmbeddedData.ReadInt32(48267);
        int length = (int) EmbeddedData.ReadInt32(48271);
        Marshal.Copy(numArray, startIndex, ptr, length);
        return null;
      }
    }

    /// <summary>
    /// Writer that stores nothing and fails on every call, whatever idx and value are.
    /// </summary>
    [Serializable]
    internal class UnsupportedPointerWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
    {
      internal UnsupportedPointerWriter()
      {
      }

      public override Unit Invoke(int idx, T value)
      {
        // The exception message is read from StringPool.
        throw new Exception(StringPool.ReadString(44653));
      }
    }

    /// <summary>
    /// Writer for element types that need conversion. It passes each value to the shared
    /// ToUnmanagedMarshaler together with the captured marshal context and IR element type.
    /// </summary>
    [Serializable]
    internal class UnmanagedMarshalWriter<T> : OptimizedClosures.FSharpFunc<int, T, Unit>
    {
      /// <summary>
      /// Context passed unchanged to every Marshal call made through this writer.
      /// </summary>
      public ToUnmanagedMarshalContext tomctx;

      public nint handle;

      public nint elementSize;

      /// <summary>
      /// IR type of the element, which is passed to the marshaler along with each value.
      /// </summary>
      public IRType irElementType;

      internal UnmanagedMarshalWriter(ToUnmanagedMarshalContext tomctx, nint handle, nint elementSize, IRType irElementType)
      {
        this.tomctx = tomctx;
        this.handle = handle;
        this.elementSize = elementSize;
        this.irElementType = irElementType;
      }

      public override Unit Invoke(int idx, T value)
      {
        ToUnmanagedMarshaler instance = ToUnmanagedMarshaler.Instance;
        ToUnmanagedMarshalContext tomctx = this.tomctx;
        IRType irElementType = this.irElementType;
        // The target address uses the same base + stride * idx rule as the primitive writers, so
        // all writers agree on where element idx lives.
        IntPtr ptr = this.handle + this.elementSize * idx;
        instance.Marshal<T>(tomctx, irElementType, value, ptr);
        return null;
      }
    }

    [Serializable]
    internal partial class HandleProvider : FSharpFunc<Unit, IntPtr>
    {
      /// <summary>
      /// Each Invoke creates a new stream handle. Nothing in this object keeps or releases that
      /// handle, so whoever calls it holds the only copy.
      /// </summary>
      internal HandleProvider()
      {
      }

      /// <summary>
      /// A new stream of the current context, with default flags.
      /// </summary>
      public override unsafe IntPtr Invoke(Unit unitVar)
      {
        IntPtr handle = IntPtr.Zero;
        // Passes the address of the local so the driver can write the handle into it, with 0 as
        // the flags argument. The returned status goes through cuSafeCall before the handle is
        // returned.
        CUDAInterop.cuSafeCall(DriverEntryPoints.StreamCreate.Value.Invoke((IntPtr)(&handle), 0u));
        return handle;
      }
    }

    /// <summary>
    /// Deferred action on a captured Stream. It reads the stream's handle field when Invoke runs,
    /// not at construction, and passes it to the InvokeH4 entry.
    /// </summary>
    [Serializable]
    internal class StreamSynchronizeAction : FSharpFunc<Unit, Unit>
    {
      public Stream @this;

      internal StreamSynchronizeAction(Stream stream)
      {
        this.@this = stream;
      }

      public override Unit Invoke(Unit _arg33)
      {
        IntPtr handle = this.@this.handle;
        CUDAInterop.cuSafeCall(CUDAInterop.InvokeH4.Value.Invoke(handle));
        return null;
      }
    }

    /// <summary>
    /// Same shape as StreamSynchronizeAction, but it passes the stream's handle to InvokeH5.
    /// </summary>
    [Serializable]
    internal class StreamDestroyAction : FSharpFunc<Unit, Unit>
    {
      public Stream @this;

      internal StreamDestroyAction(Stream stream)
      {
        this.@this = stream;
      }

      public override Unit Invoke(Unit _arg34)
      {
        IntPtr handle = this.@this.handle;
        CUDAInterop.cuSafeCall(CUDAInterop.InvokeH5.Value.Invoke(handle));
        return null;
      }
    }

    [Serializable]
    internal partial class EventHandleProvider : FSharpFunc<Unit, IntPtr>
    {
      /// <summary>
      /// Event version of HandleProvider. Each Invoke creates a new event handle through
      /// EventCreate with flags 0, and this object neither keeps nor releases it.
      /// </summary>
      internal EventHandleProvider()
      {
      }

      /// <summary>
      /// A new event of the current context, with default flags.
      /// </summary>
      public override unsafe IntPtr Invoke(Unit unitVar)
      {
        IntPtr handle = IntPtr.Zero;
        CUDAInterop.cuSafeCall(DriverEntryPoints.EventCreate.Value.Invoke((IntPtr)(&handle), 0u));
        return handle;
      }
    }

    /// <summary>
    /// Passes the captured event's handle to InvokeH8 when Invoke runs, and the status goes through
    /// cuSafeCall.
    /// </summary>
    [Serializable]
    internal class EventDestroyAction : FSharpFunc<Unit, Unit>
    {
      public Event @this;

      internal EventDestroyAction(Event cudaEvent)
      {
        this.@this = cudaEvent;
      }

      public override Unit Invoke(Unit _arg36)
      {
        IntPtr handle = this.@this.handle;
        CUDAInterop.cuSafeCall(CUDAInterop.InvokeH8.Value.Invoke(handle));
        return null;
      }
    }

    /// <summary>
    /// Calls InvokeHH10 with the event handle first and the stream handle second. Both handles are
    /// read at Invoke time, not when the object is built.
    /// </summary>
    [Serializable]
    internal class EventRecordOnStreamAction : FSharpFunc<Unit, Unit>
    {
      public Event @this;

      public Stream stream;

      internal EventRecordOnStreamAction(Event cudaEvent, Stream stream)
      {
        this.@this = cudaEvent;
        this.stream = stream;
      }

      public override Unit Invoke(Unit _arg37)
      {
        IntPtr handle1 = this.@this.handle;
        // Reads the stream through its Handle property, whereas the event is read through its
        // handle field.
        IntPtr handle2 = this.stream.Handle;
        CUDAInterop.cuSafeCall(CUDAInterop.InvokeHH10.Value.Invoke(handle1, handle2));
        return null;
      }
    }

    /// <summary>
    /// Calls the same InvokeHH10 entry as EventRecordOnStreamAction, but the second argument is a
    /// fixed value read from EmbeddedData instead of a captured stream.
    /// </summary>
    [Serializable]
    internal class EventRecordDefaultAction : FSharpFunc<Unit, Unit>
    {
      public Event @this;

      internal EventRecordDefaultAction(Event cudaEvent)
      {
        this.@this = cudaEvent;
      }

      public override Unit Invoke(Unit _arg38)
      {
        IntPtr handle = this.@this.handle;
        IntPtr num = (IntPtr) EmbeddedData.ReadInt64(48299);
        CUDAInterop.cuSafeCall(CUDAInterop.InvokeHH10.Value.Invoke(handle, num));
        return null;
      }
    }

    /// <summary>
    /// Passes the captured event's handle to InvokeH7 and routes the status through cuSafeCall.
    /// </summary>
    [Serializable]
    internal class EventSynchronizeAction : FSharpFunc<Unit, Unit>
    {
      public Event @this;

      internal EventSynchronizeAction(Event cudaEvent)
      {
        this.@this = cudaEvent;
      }

      public override Unit Invoke(Unit _arg39)
      {
        IntPtr handle = this.@this.handle;
        CUDAInterop.cuSafeCall(CUDAInterop.InvokeH7.Value.Invoke(handle));
        return null;
      }
    }

    [Serializable]
    internal partial class ElapsedTimeCalculator : FSharpFunc<Unit, double>
    {
      /// <summary>
      /// First event handle passed to EventElapsedTime, and stop is passed second.
      /// </summary>
      public Event start;

      public Event stop;

      internal ElapsedTimeCalculator(Event start, Event stop)
      {
        this.start = start;
        this.stop = stop;
      }

      /// <summary>
      /// Milliseconds between the two recorded events.
      /// </summary>
      public override unsafe double Invoke(Unit unitVar)
      {
        float milliseconds = 0f;
        // The driver writes a single-precision value, and returning it widens it to double without
        // changing it, so 1.5f becomes 1.5.
        CUDAInterop.cuSafeCall(DriverEntryPoints.EventElapsedTime.Value.Invoke((IntPtr)(&milliseconds), this.start.handle, this.stop.handle));
        return milliseconds;
      }
    }

    /// <summary>
    /// Block-size-to-shared-memory function that ignores the block size and always returns one
    /// EmbeddedData value.
    /// </summary>
    [Serializable]
    internal class DefaultSharedMemoryFunc : FSharpFunc<dim3, int>
    {
      internal DefaultSharedMemoryFunc()
      {
      }

      public override int Invoke(dim3 _arg41)
      {
        return (int) EmbeddedData.ReadInt32(48311);
      }
    }

    /// <summary>
    /// Returns the captured size for every block size and never reads the dim3 argument.
    /// </summary>
    [Serializable]
    internal class SharedMemorySizeOf : FSharpFunc<dim3, int>
    {
      public int sharedMemorySize;

      internal SharedMemorySizeOf(int sharedMemorySize)
      {
        this.sharedMemorySize = sharedMemorySize;
      }

      public override int Invoke(dim3 _arg42)
      {
        return this.sharedMemorySize;
      }
    }

    /// <summary>
    /// Behaves the same as SharedMemorySizeOf and returns the captured size for any block size.
    /// </summary>
    [Serializable]
    internal class SharedMemorySizeOfBlock : FSharpFunc<dim3, int>
    {
      public int sharedMemorySize;

      internal SharedMemorySizeOfBlock(int sharedMemorySize)
      {
        this.sharedMemorySize = sharedMemorySize;
      }

      public override int Invoke(dim3 _arg43)
      {
        return this.sharedMemorySize;
      }
    }

    /// <summary>
    /// Like DefaultSharedMemoryFunc, it ignores the block size, but it reads its own EmbeddedData
    /// entry.
    /// </summary>
    [Serializable]
    internal class ZeroSharedMemory : FSharpFunc<dim3, int>
    {
      internal ZeroSharedMemory()
      {
      }

      public override int Invoke(dim3 _arg44)
      {
        return (int) EmbeddedData.ReadInt32(48315);
      }
    }

    /// <summary>
    /// Constant function that returns the size given to the constructor for any block size.
    /// </summary>
    [Serializable]
    internal class FixedSharedMemory : FSharpFunc<dim3, int>
    {
      public int sharedMemorySize;

      internal FixedSharedMemory(int sharedMemorySize)
      {
        this.sharedMemorySize = sharedMemorySize;
      }

      public override int Invoke(dim3 _arg45)
      {
        return this.sharedMemorySize;
      }
    }

    /// <summary>
    /// Another constant function with the same behaviour as FixedSharedMemory.
    /// </summary>
    [Serializable]
    internal class FixedSharedMemoryCalc : FSharpFunc<dim3, int>
    {
      public int sharedMemorySize;

      internal FixedSharedMemoryCalc(int sharedMemorySize)
      {
        this.sharedMemorySize = sharedMemorySize;
      }

      public override int Invoke(dim3 _arg46)
      {
        return this.sharedMemorySize;
      }
    }

    /// <summary>
    /// Identity function on strings that returns its argument unchanged, including null.
    /// </summary>
    [Serializable]
    internal class StringPassthroughFirst : FSharpFunc<string, string>
    {
      internal StringPassthroughFirst()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Same identity behaviour as StringPassthroughFirst.
    /// </summary>
    [Serializable]
    internal class StringPassthroughSecond : FSharpFunc<string, string>
    {
      internal StringPassthroughSecond()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Same identity behaviour as StringPassthroughFirst.
    /// </summary>
    [Serializable]
    internal class StringPassthroughThird : FSharpFunc<string, string>
    {
      internal StringPassthroughThird()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Same identity behaviour as StringPassthroughFirst.
    /// </summary>
    [Serializable]
    internal class StringPassthroughFourth : FSharpFunc<string, string>
    {
      internal StringPassthroughFourth()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Same identity behaviour as StringPassthroughFirst.
    /// </summary>
    [Serializable]
    internal class StringPassthroughFifth : FSharpFunc<string, string>
    {
      internal StringPassthroughFifth()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Same identity behaviour as StringPassthroughFirst.
    /// </summary>
    [Serializable]
    internal class StringPassthroughSixth : FSharpFunc<string, string>
    {
      internal StringPassthroughSixth()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Returns the replacement size stored at construction, whatever block size is passed.
    /// </summary>
    [Serializable]
    internal class ReplacedSharedMemorySize : FSharpFunc<dim3, int>
    {
      public int newSharedMemorySize;

      internal ReplacedSharedMemorySize(int newSharedMemorySize)
      {
        this.newSharedMemorySize = newSharedMemorySize;
      }

      public override int Invoke(dim3 _arg47)
      {
        return this.newSharedMemorySize;
      }
    }

    /// <summary>
    /// Wraps a .NET Func so it can be used where an F# function from block size to shared-memory
    /// size is expected. Each Invoke forwards the block size to the delegate and returns its
    /// result.
    /// </summary>
    [Serializable]
    internal class BlockSizeToSharedMemoryAdapter : FSharpFunc<dim3, int>
    {
      public Func<dim3, int> newBlockSizeToMemSize;

      internal BlockSizeToSharedMemoryAdapter(Func<dim3, int> newBlockSizeToMemSize)
      {
        this.newBlockSizeToMemSize = newBlockSizeToMemSize;
      }

      public override int Invoke(dim3 blockSize)
      {
        // A null delegate is not rejected at construction. It throws NullReferenceException here,
        // on the first call.
        return this.newBlockSizeToMemSize.Invoke(blockSize);
      }
    }

    /// <summary>
    /// Ignores the block size and returns one EmbeddedData value as the dynamic shared-memory size.
    /// </summary>
    [Serializable]
    internal class DefaultDynamicSharedMemoryFunc : FSharpFunc<dim3, int>
    {
      internal DefaultDynamicSharedMemoryFunc()
      {
      }

      public override int Invoke(dim3 _arg48)
      {
        return (int) EmbeddedData.ReadInt32(48319);
      }
    }

    /// <summary>
    /// Same identity behaviour as StringPassthroughFirst.
    /// </summary>
    [Serializable]
    internal class StringPassthroughSeventh : FSharpFunc<string, string>
    {
      internal StringPassthroughSeventh()
      {
      }

      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Forwards its int argument to Inner and returns Inner's string unchanged.
    /// </summary>
    [Serializable]
    internal class PartialStringFunc : FSharpFunc<int, string>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, string> Inner;

      internal PartialStringFunc(FSharpFunc<int, string> inner)
      {
        this.Inner = inner;
      }

      public override string Invoke(int arg20)
      {
        return this.Inner.Invoke(arg20);
      }
    }

    /// <summary>
    /// Two-stage string function: Invoke(a) runs FirstStage with a and wraps the result in
    /// PartialStringFunc. As a result, Invoke(a).Invoke(b) gives the same string as
    /// FirstStage.Invoke(a).Invoke(b).
    /// </summary>
    [Serializable]
    internal class CurriedStringFunc : FSharpFunc<int, FSharpFunc<int, string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, string>> FirstStage;

      internal CurriedStringFunc(FSharpFunc<int, FSharpFunc<int, string>> firstStage)
      {
        this.FirstStage = firstStage;
      }

      public override FSharpFunc<int, string> Invoke(int arg10)
      {
        // FirstStage runs right away on every Invoke(a), and only the work on the second argument
        // is left to the wrapper.
        FSharpFunc<int, string> inner = this.FirstStage.Invoke(arg10);
        ClosureHelpers.PartialStringFunc partialStringFunc = new ClosureHelpers.PartialStringFunc(inner);
        return partialStringFunc;
      }
    }

    /// <summary>
    /// Applies a cache configuration to a kernel when invoked.
    /// </summary>
    [Serializable]
    internal class KernelCacheConfigAction : FSharpFunc<Unit, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      public CacheConfig config;

      internal KernelCacheConfigAction(Kernel kernel, CacheConfig config)
      {
        this.@this = kernel;
        this.config = config;
      }

      public override Unit Invoke(Unit _arg49)
      {
        IntPtr handle = this.@this.handle;
        // Converts the captured CacheConfig to the driver enum at call time, then passes it with
        // the kernel handle to InvokeHFuncCache.
        CUDAInterop.CUfunc_cache_enum config = CacheConfigAttribute.ToConfigEnum(this.config);
        CUDAInterop.cuSafeCall(CUDAInterop.InvokeHFuncCache.Value.Invoke(handle, config));
        return null;
      }
    }

    /// <summary>
    /// Applies a shared-memory configuration to a kernel when invoked.
    /// </summary>
    [Serializable]
    internal class KernelSharedMemConfigAction : FSharpFunc<Unit, Unit>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      public SharedMemConfig config;

      internal KernelSharedMemConfigAction(Kernel kernel, SharedMemConfig config)
      {
        this.@this = kernel;
        this.config = config;
      }

      public override Unit Invoke(Unit _arg50)
      {
        IntPtr handle = this.@this.handle;
        // Converts the captured SharedMemConfig at call time before passing it with the kernel
        // handle to InvokeHSharedConfig.
        CUDAInterop.CUsharedconfig_enum config = SharedMemConfigAttribute.ToConfigEnum(this.config);
        CUDAInterop.cuSafeCall(CUDAInterop.InvokeHSharedConfig.Value.Invoke(handle, config));
        return null;
      }
    }

    /// <summary>
    /// Reads one kernel attribute through Kernel.GetAttribute, using an attribute id read from
    /// EmbeddedData and cast to the driver's attribute enum.
    /// </summary>
    [Serializable]
    internal class KernelAttributeReaderOne : FSharpFunc<Unit, int>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      internal KernelAttributeReaderOne(Kernel kernel)
      {
        this.@this = kernel;
      }

      public override int Invoke(Unit unitVar)
      {
        return this.@this.GetAttribute((CUDAInterop.CUfunction_attribute_enum) EmbeddedData.ReadInt32(48323));
      }
    }

    /// <summary>
    /// Same as KernelAttributeReaderOne, but the attribute id comes from a different EmbeddedData
    /// entry.
    /// </summary>
    [Serializable]
    internal class KernelAttributeReaderTwo : FSharpFunc<Unit, int>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      internal KernelAttributeReaderTwo(Kernel kernel)
      {
        this.@this = kernel;
      }

      public override int Invoke(Unit unitVar)
      {
        return this.@this.GetAttribute((CUDAInterop.CUfunction_attribute_enum) EmbeddedData.ReadInt32(48327));
      }
    }

    /// <summary>
    /// Same as KernelAttributeReaderOne, but the attribute id comes from a different EmbeddedData
    /// entry.
    /// </summary>
    [Serializable]
    internal class KernelAttributeReaderThree : FSharpFunc<Unit, int>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      internal KernelAttributeReaderThree(Kernel kernel)
      {
        this.@this = kernel;
      }

      public override int Invoke(Unit unitVar)
      {
        return this.@this.GetAttribute((CUDAInterop.CUfunction_attribute_enum) EmbeddedData.ReadInt32(48331));
      }
    }

    /// <summary>
    /// Same as KernelAttributeReaderOne, but the attribute id comes from a different EmbeddedData
    /// entry.
    /// </summary>
    [Serializable]
    internal class KernelAttributeReaderFour : FSharpFunc<Unit, int>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      internal KernelAttributeReaderFour(Kernel kernel)
      {
        this.@this = kernel;
      }

      public override int Invoke(Unit unitVar)
      {
        return this.@this.GetAttribute((CUDAInterop.CUfunction_attribute_enum) EmbeddedData.ReadInt32(48335));
      }
    }

    /// <summary>
    /// Same as KernelAttributeReaderOne, but the attribute id comes from a different EmbeddedData
    /// entry.
    /// </summary>
    [Serializable]
    internal class KernelAttributeReaderFive : FSharpFunc<Unit, int>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      internal KernelAttributeReaderFive(Kernel kernel)
      {
        this.@this = kernel;
      }

      public override int Invoke(Unit unitVar)
      {
        return this.@this.GetAttribute((CUDAInterop.CUfunction_attribute_enum) EmbeddedData.ReadInt32(48339));
      }
    }

    /// <summary>
    /// Same as KernelAttributeReaderOne, but the attribute id comes from a different EmbeddedData
    /// entry.
    /// </summary>
    [Serializable]
    internal class KernelAttributeReaderSix : FSharpFunc<Unit, int>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      internal KernelAttributeReaderSix(Kernel kernel)
      {
        this.@this = kernel;
      }

      public override int Invoke(Unit unitVar)
      {
        return this.@this.GetAttribute((CUDAInterop.CUfunction_attribute_enum) EmbeddedData.ReadInt32(48343));
      }
    }

    /// <summary>
    /// Same as KernelAttributeReaderOne, but the attribute id comes from a different EmbeddedData
    /// entry.
    /// </summary>
    [Serializable]
    internal class KernelAttributeReaderSeven : FSharpFunc<Unit, int>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public Kernel @this;

      internal KernelAttributeReaderSeven(Kernel kernel)
      {
        this.@this = kernel;
      }

      public override int Invoke(Unit unitVar)
      {
        return this.@this.GetAttribute((CUDAInterop.CUfunction_attribute_enum) EmbeddedData.ReadInt32(48347));
      }
    }

    /// <summary>
    /// Ignores the block size and returns a dynamic shared-memory size read from EmbeddedData.
    /// </summary>
    [Serializable]
    internal class DefaultDynamicSharedMemory : FSharpFunc<dim3, int>
    {
      internal DefaultDynamicSharedMemory()
      {
      }

      public override int Invoke(dim3 _arg55)
      {
        return (int) EmbeddedData.ReadInt32(48351);
      }
    }

    /// <summary>
    /// Returns the captured dynamic shared-memory size for every block size.
    /// </summary>
    [Serializable]
    internal class DynamicSharedMemoryOf : FSharpFunc<dim3, int>
    {
      public int dynamicSMemSize;

      internal DynamicSharedMemoryOf(int dynamicSMemSize)
      {
        this.dynamicSMemSize = dynamicSMemSize;
      }

      public override int Invoke(dim3 _arg56)
      {
        return this.dynamicSMemSize;
      }
    }

    /// <summary>
    /// Constant function with the same behaviour as DynamicSharedMemoryOf.
    /// </summary>
    [Serializable]
    internal class DynamicSharedMemoryFixed : FSharpFunc<dim3, int>
    {
      public int dynamicSMemSize;

      internal DynamicSharedMemoryFixed(int dynamicSMemSize)
      {
        this.dynamicSMemSize = dynamicSMemSize;
      }

      public override int Invoke(dim3 _arg57)
      {
        return this.dynamicSMemSize;
      }
    }

    /// <summary>
    /// Forwards the block size to the wrapped Func and returns its result as the dynamic
    /// shared-memory size.
    /// </summary>
    [Serializable]
    internal class BlockSizeToDynamicSharedMemory : FSharpFunc<dim3, int>
    {
      public Func<dim3, int> blockSizeToDynamicSMemSize;

      internal BlockSizeToDynamicSharedMemory(Func<dim3, int> blockSizeToDynamicSMemSize)
      {
        this.blockSizeToDynamicSMemSize = blockSizeToDynamicSMemSize;
      }

      public override int Invoke(dim3 blockSize)
      {
        return this.blockSizeToDynamicSMemSize.Invoke(blockSize);
      }
    }

    /// <summary>
    /// Behaves the same as BlockSizeToDynamicSharedMemory, forwarding to its own delegate.
    /// </summary>
    [Serializable]
    internal class BlockSizeToDynamicSharedMemoryAlt : FSharpFunc<dim3, int>
    {
      public Func<dim3, int> blockSizeToDynamicSMemSize;

      internal BlockSizeToDynamicSharedMemoryAlt(Func<dim3, int> blockSizeToDynamicSMemSize)
      {
        this.blockSizeToDynamicSMemSize = blockSizeToDynamicSMemSize;
      }

      public override int Invoke(dim3 blockSize)
      {
        return this.blockSizeToDynamicSMemSize.Invoke(blockSize);
      }
    }

    /// <summary>
    /// Passes the captured program's handle to ErrorFromPtrJ when invoked, and the status goes
    /// through cuSafeCall.
    /// </summary>
    [Serializable]
    internal class ProgramCleanupAction : FSharpFunc<Unit, Unit>
    {
      public Program @this;

      internal ProgramCleanupAction(Program program)
      {
        this.@this = program;
      }

      public override Unit Invoke(Unit _arg60)
      {
        IntPtr handle = this.@this.handle;
        CUDAInterop.cuSafeCall(CUDAInterop.ErrorFromPtrJ.Value.Invoke(handle));
        return null;
      }
    }

    /// <summary>
    /// Disposes one device entry of the memory tracker and then suppresses its finalizer.
    /// </summary>
    [Serializable]
    internal class ImplicitDeviceEntryDisposer : FSharpFunc<ImplicitMemoryTrackerDeviceEntry, Unit>
    {
      internal ImplicitDeviceEntryDisposer()
      {
      }

      public override Unit Invoke(ImplicitMemoryTrackerDeviceEntry deviceEntry)
      {
        // Dispose gets true when the EmbeddedData value is non-zero. GC.SuppressFinalize
        // afterwards stops the garbage collector from calling this entry's finalizer later.
        deviceEntry.Dispose(EmbeddedData.ReadInt32(48355) != 0);
        GC.SuppressFinalize(deviceEntry);
        return null;
      }
    }

    [Serializable]
    internal partial class TrackerHandleReleaseAction : FSharpFunc<Unit, Unit>
    {
      /// <summary>
      /// Tracker whose index holds the handle that this action releases.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public ImplicitMemoryTracker @this;

      public GCHandle handle;

      internal TrackerHandleReleaseAction(ImplicitMemoryTracker tracker, GCHandle handle)
      {
        this.@this = tracker;
        this.handle = handle;
      }

      /// <summary>
      /// Drops the handle from the tracker's index and frees it.
      /// </summary>
      public override Unit Invoke(Unit unitVar)
      {
        // Remove must come before Free, because GCHandle.Free clears the handle stored in this
        // field. Removing afterwards would look up the cleared value and leave the original entry
        // in the index. A second Invoke would call Free on an already freed handle, which throws
        // InvalidOperationException.
        this.@this.index.Remove(this.handle);
        this.handle.Free();
        return null;
      }
    }
  }
}
