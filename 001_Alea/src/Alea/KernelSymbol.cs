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
