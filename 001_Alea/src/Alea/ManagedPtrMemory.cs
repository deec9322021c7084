/*
 * Wraps a pointer held in handle as memory in the managed space, with no length of its own;
 * ToString formats the pointer.
 */
using System;
using Microsoft.FSharp.Core;
using Licensing;


namespace Alea
{
  [Serializable]
  [HostOnly]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class ManagedPtrMemory : Memory
  {
    internal IntPtr handle;

    public override IntPtr Handle {
      get {
        return this.handle;
      }
    }

    /// <summary>
    /// A bare pointer carries no length, so the block is unit size.
    /// </summary>
    public override FSharpOption<IntPtr> IntPtrLengthOpt {
      get {
        // Null is how F# represents None for an option.
        return null;
      }
    }
    
    public override string ToString() {
      return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<IntPtr, string>>(new ClosureHelpers.StringPassthroughEmpty(), new PrintfFormat<FSharpFunc<IntPtr, string>, Unit, string, string, IntPtr>(StringPool.ReadString(20138))).Invoke(this.handle);
    }
  }
}
