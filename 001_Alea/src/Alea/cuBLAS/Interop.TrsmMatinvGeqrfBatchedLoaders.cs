/*
 * Each nested class is an F# function value from unit to a typed delegate, and its Invoke returns
 * that delegate by asking the shared InteropUtil instance to bind a cuBLAS routine. The routine's
 * name comes from Licensing.StringPool.GetMessage with a fixed number, while its shape is given
 * three times: as the generic Func type, as returnType and as the parameterTypes array. The
 * loaders fall into four signature groups (getrs, trsm, matinv and geqrf batched), and within a
 * group only the pooled number differs. Invoke ignores its unit argument and stores nothing, so
 * every call repeats the lookup and binding.
 */
using System;
using Alea;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
  public static partial class Interop
  {
    internal partial class CgetrsBatchedLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
    {
      /// <summary>
      /// The unit argument carries no data. The result is whatever readCUBLASDllMethod returns for
      /// the pooled name, typed as an 11-argument Func that yields Status.
      /// </summary>
      public override Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        // Every loader in this file reads the same InteropUtil.Instance. Nothing here creates or
        // configures it, so it must be usable before Invoke runs.
        var ifunc = InteropUtil.Instance;
        // The pooled number is the only thing that decides which routine gets bound. A wrong
        // number here still compiles and binds a different routine under the same signature.
        var name = Licensing.StringPool.GetMessage(40726);
        var returnType = typeof(Status);
        // Entries are in call order and must match the Func's first eleven type arguments one for
        // one. For example, index 1 is Operation because the Func's second type argument is
        // Operation.
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(Operation),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int)
        };
        // The generic argument, returnType and parameterTypes all describe the same signature. If
        // a parameter is added or reordered, all three must change together, because nothing in
        // this method checks that they agree.
        return ifunc.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    /// <summary>
    /// The class declares no fields, so serializing an instance records only its type.
    /// </summary>
    [Serializable]
    internal class ZgetrsBatchedLoader : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
    {
      /// <summary>
      /// The constructor is internal, so only code in this assembly can create the loader.
      /// </summary>
      internal ZgetrsBatchedLoader()
      {
      }
      /// <summary>
      /// Same signature as CgetrsBatchedLoader; only the pooled routine name differs, so the two are
      /// told apart solely by that number.
      /// </summary>
      public override Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only line that differs from CgetrsBatchedLoader.Invoke. The rest of the
        // method is copied and must stay in step with it.
        var name = Licensing.StringPool.GetMessage(40765);
        var returnType = typeof(Status);
        // Same eleven entries as the getrs loader above. Here too the array length (11) plus the
        // Status return gives the Func's 12 type arguments.
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(Operation),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    /// <summary>
    /// The trsm group starts here. Its four loaders share one 13-parameter delegate type.
    /// </summary>
    [Serializable]
    internal class StrsmBatchedLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>
    {
      internal StrsmBatchedLoader()
      {
      }
      /// <summary>
      /// The result is the bound routine typed as a Func of 13 parameters plus Status, which is 14
      /// type arguments in all.
      /// </summary>
      public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // The pooled number picks the routine. The four trsm loaders differ only in this value.
        var name = Licensing.StringPool.GetMessage(40804);
        var returnType = typeof(Status);
        // The order is the handle, then the four enum types SideMode, FillMode, Operation and
        // DiagType, then two ints, then alternating pointers and ints, ending with a final int.
        // This order must mirror the Func's type arguments exactly.
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(SideMode),
          typeof(FillMode),
          typeof(Operation),
          typeof(DiagType),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class DtrsmBatchedLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>
    {
      internal DtrsmBatchedLoader()
      {
      }
      /// <summary>
      /// Shares StrsmBatchedLoader's exact signature; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only value that separates DtrsmBatchedLoader from StrsmBatchedLoader.
        var name = Licensing.StringPool.GetMessage(40841);
        var returnType = typeof(Status);
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(SideMode),
          typeof(FillMode),
          typeof(Operation),
          typeof(DiagType),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(int)
        };
        // As in the other loaders, returnType must stay typeof(Status) to match the Func's last
        // type argument.
        return ifunc.readCUBLASDllMethod<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class CtrsmBatchedLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>
    {
      internal CtrsmBatchedLoader()
      {
      }
      /// <summary>
      /// Shares StrsmBatchedLoader's exact signature; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only value that separates CtrsmBatchedLoader from the other trsm loaders.
        var name = Licensing.StringPool.GetMessage(40878);
        var returnType = typeof(Status);
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(SideMode),
          typeof(FillMode),
          typeof(Operation),
          typeof(DiagType),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class ZtrsmBatchedLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>
    {
      internal ZtrsmBatchedLoader()
      {
      }
      /// <summary>
      /// Shares StrsmBatchedLoader's exact signature; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only value that separates ZtrsmBatchedLoader from the other trsm loaders.
        var name = Licensing.StringPool.GetMessage(40915);
        var returnType = typeof(Status);
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(SideMode),
          typeof(FillMode),
          typeof(Operation),
          typeof(DiagType),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    /// <summary>
    /// The matinv group starts here. Its four loaders share an 8-parameter delegate that alternates
    /// IntPtr and int.
    /// </summary>
    [Serializable]
    internal class SmatinvBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
    {
      internal SmatinvBatchedLoader()
      {
      }
      /// <summary>
      /// Invoke returns a Func of eight parameters plus Status, bound from the pooled name through
      /// readCUBLASDllMethod.
      /// </summary>
      public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        var name = Licensing.StringPool.GetMessage(40952);
        var returnType = typeof(Status);
        // There are four IntPtr and int pairs in strict alternation: positions 0, 2, 4 and 6 are
        // IntPtr, and 1, 3, 5 and 7 are int. Swapping any pair would disagree with the Func type.
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class DmatinvBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
    {
      internal DmatinvBatchedLoader()
      {
      }
      /// <summary>
      /// Same alternating IntPtr and int signature as SmatinvBatchedLoader, bound under a different
      /// pooled name.
      /// </summary>
      public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only value that separates DmatinvBatchedLoader from SmatinvBatchedLoader.
        var name = Licensing.StringPool.GetMessage(40993);
        var returnType = typeof(Status);
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class CmatinvBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
    {
      internal CmatinvBatchedLoader()
      {
      }
      /// <summary>
      /// Same alternating IntPtr and int signature as SmatinvBatchedLoader, bound under a different
      /// pooled name.
      /// </summary>
      public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only value that separates CmatinvBatchedLoader from the other matinv
        // loaders.
        var name = Licensing.StringPool.GetMessage(41034);
        var returnType = typeof(Status);
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class ZmatinvBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
    {
      internal ZmatinvBatchedLoader()
      {
      }
      /// <summary>
      /// Same alternating IntPtr and int signature as SmatinvBatchedLoader, bound under a different
      /// pooled name.
      /// </summary>
      public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only value that separates ZmatinvBatchedLoader from the other matinv
        // loaders.
        var name = Licensing.StringPool.GetMessage(41075);
        var returnType = typeof(Status);
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    /// <summary>
    /// The geqrf group starts here. Its delegate takes eight parameters and returns Status.
    /// </summary>
    [Serializable]
    internal class SgeqrfBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {
      internal SgeqrfBatchedLoader()
      {
      }
      /// <summary>
      /// The result is the routine bound under the pooled name, typed as a Func with type arguments
      /// IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int and Status.
      /// </summary>
      public override Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        var name = Licensing.StringPool.GetMessage(41116);
        var returnType = typeof(Status);
        // Positions 1 and 2 are consecutive ints, and positions 5 and 6 are consecutive IntPtrs.
        // These adjacent same-typed pairs would still compile if swapped, so keep their order
        // matched to the Func.
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class DgeqrfBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {
      internal DgeqrfBatchedLoader()
      {
      }
      /// <summary>
      /// Same signature as SgeqrfBatchedLoader; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only value that separates DgeqrfBatchedLoader from SgeqrfBatchedLoader.
        var name = Licensing.StringPool.GetMessage(41155);
        var returnType = typeof(Status);
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class CgeqrfBatchedLoader : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {
      internal CgeqrfBatchedLoader()
      {
      }
      /// <summary>
      /// Same signature as SgeqrfBatchedLoader; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // This is the only value that separates CgeqrfBatchedLoader from the other geqrf loaders.
        var name = Licensing.StringPool.GetMessage(41194);
        var returnType = typeof(Status);
        var parameterTypes = new Type[]
        {
          typeof(IntPtr),
          typeof(int),
          typeof(int),
          typeof(IntPtr),
          typeof(int),
          typeof(IntPtr),
          typeof(IntPtr),
          typeof(int)
        };
        return ifunc.readCUBLASDllMethod<Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal partial class ZgeqrfBatchedLoader : FSharpFunc<Unit, Func<nint, int, int, nint, int, nint, nint, int, Status>>
    {
      /// <summary>
      /// The class's Func is written with nint, which is the C# keyword for System.IntPtr. Its
      /// delegate type is therefore the same as that of the other geqrf loaders.
      /// </summary>
      internal ZgeqrfBatchedLoader()
      {
      }
    }
  }
}
