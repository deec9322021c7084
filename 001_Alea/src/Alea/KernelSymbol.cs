using static Alea.Constructs;

namespace Alea 
{
  /// <summary>
  /// Holds the compiled signature and parameter-buffer layout of a kernel.
  /// </summary>
  [System.Serializable]
  public class KernelSymbol : Symbol
  {
    internal IRFunctionAttributes attributes;

    internal int numParams;

    internal int paramBufferSlotSize;

    internal int paramBufferSize;

    internal nint paramPointerBufferOffset;

    internal Alea.Constructs.IRType[] irParamTypes;

    /// <summary>
    /// One optional flag per parameter; the Has flags summarise whether any read or write tracking
    /// is set.
    /// </summary>
    internal Microsoft.FSharp.Core.FSharpOption<bool>[] irTrackReadParams;

    internal Microsoft.FSharp.Core.FSharpOption<bool>[] irTrackWriteParams;

    internal bool hasTrackReadParams;
    
    internal bool hasTrackWriteParams;

    internal bool hasTrackParams;

    /// <summary>
    /// A kernel of the given name; its parameter count and the read/write tracking of each
    /// parameter come from the attributes its function context collected.
    /// </summary>
    internal KernelSymbol(string name, IRFunctionAttributes attributes)
    {
      this.name = name;
      this.attributes = attributes;
      ParamTrackerEntry[] tracker = attributes.ParamTracker;
      this.numParams = tracker.Length;
      this.irTrackReadParams = System.Array.ConvertAll(tracker, entry => entry.Read);
      this.irTrackWriteParams = System.Array.ConvertAll(tracker, entry => entry.Write);
      this.hasTrackReadParams = System.Array.Exists(this.irTrackReadParams, read => read != null);
      this.hasTrackWriteParams = System.Array.Exists(this.irTrackWriteParams, write => write != null);
      this.hasTrackParams = this.hasTrackReadParams || this.hasTrackWriteParams;
    }

    /// <summary>
    /// Takes the IR parameter types of the kernel function and lays out the launch buffer: one
    /// slot per parameter, each as wide as the widest parameter (at least a pointer), followed by
    /// the array of slot pointers that the launch hands to the driver.
    /// </summary>
    internal void SetParamTypes(Alea.Constructs.IRType kernelFunctionType)
    {
      this.irParamTypes = Microsoft.FSharp.Collections.ListModule.ToArray(Microsoft.FSharp.Collections.ListModule.Map(Microsoft.FSharp.Core.FSharpFunc<IRFunctionParamSlot, Alea.Constructs.IRType>.FromConverter(slot => slot.Type), kernelFunctionType.Function.ParamSlots));
      int slotSize = System.IntPtr.Size;
      foreach (Alea.Constructs.IRType irType in this.irParamTypes)
      {
        int size = (irType.SizeInfo.Size + System.IntPtr.Size - 1) / System.IntPtr.Size * System.IntPtr.Size;
        if (size > slotSize) slotSize = size;
      }
      this.paramBufferSlotSize = slotSize;
      this.paramPointerBufferOffset = this.irParamTypes.Length * slotSize;
      this.paramBufferSize = this.irParamTypes.Length * (slotSize + System.IntPtr.Size);
    }

    public IRFunctionAttributes Attributes
    { get { return attributes; } }

    public int NumParams
    { get { return numParams; } }

    public Alea.Constructs.IRType[] IRParamTypes
    { get { return irParamTypes; } }

    public int ParamBufferSlotSize
    { get { return paramBufferSlotSize; } }

    public int ParamBufferSize
    { get { return paramBufferSize; } }

    public nint ParamPointerBufferOffset
    { get { return paramPointerBufferOffset; } }

    public Microsoft.FSharp.Core.FSharpOption<bool>[] IRTrackReadParams
    { get { return irTrackReadParams; } }

    public Microsoft.FSharp.Core.FSharpOption<bool>[] IRTrackWriteParams
    { get { return irTrackWriteParams; } }

    public bool HasTrackReadParams
    { get { return hasTrackReadParams; } }
    
    public bool HasTrackWriteParams
    { get { return hasTrackWriteParams; } }

    public bool HasTrackParams
    { get { return hasTrackParams; } }
  }
}
