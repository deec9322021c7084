using System;
using Alea;
using Microsoft.FSharp.Core;

namespace Alea.cuBLAS
{
  public static partial class Interop
  {
    internal partial class MixedOpsLoaderC : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
    {
      /// <summary>
      /// Builds the delegate for one native routine when the F# function is applied to unit. Each
      /// call repeats the lookup; any caching is up to whoever holds the resulting delegate.
      /// </summary>
      public override Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        // The routine name comes from the string pool by number rather than a literal, so changing
        // the number binds a different routine with the same signature.
        var name = Licensing.StringPool.GetMessage(40726);
        var returnType = typeof(Status);
        // Order matters: these types are positional and must follow the native routine's argument
        // order exactly. The leading IntPtr comes first in every loader in this file, ahead of the
        // enum and int arguments.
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
        // The generic delegate type, the returnType and the parameterTypes array describe the same
        // signature three times; any change to one must be made to all, or the binding will not
        // match the native routine.
        return ifunc.readCUBLASDllMethod<Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    /// <summary>
    /// Serializable so a closure that holds this loader can be serialized with it; the loader has
    /// no fields, so nothing beyond the type itself is carried.
    /// </summary>
    [Serializable]
    internal class OperationLoaderB : FSharpFunc<Unit, Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
    {
      /// <summary>
      /// Internal, parameterless constructor: instances are created only inside this assembly, and
      /// the loader has no state to set up.
      /// </summary>
      internal OperationLoaderB()
      {
      }
      /// <summary>
      /// Same signature as MixedOpsLoaderC; only the pooled routine name differs, so the two are
      /// told apart solely by that number.
      /// </summary>
      public override Func<IntPtr, Operation, int, int, IntPtr, int, IntPtr, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        var name = Licensing.StringPool.GetMessage(40765);
        var returnType = typeof(Status);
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
    
    [Serializable]
    internal class SideFillDiagLoaderA : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>
    {
      internal SideFillDiagLoaderA()
      {
      }
      /// <summary>
      /// Binds a thirteen-argument routine whose mode arguments come as four enums in the order
      /// SideMode, FillMode, Operation, DiagType, followed by two ints. Swapping any two enums in
      /// the array would still compile, but the binding would no longer match the native argument
      /// order.
      /// </summary>
      public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        var name = Licensing.StringPool.GetMessage(40804);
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
    internal class SideFillDiagLoaderB : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>
    {
      internal SideFillDiagLoaderB()
      {
      }
      /// <summary>
      /// Shares SideFillDiagLoaderA's exact signature; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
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
        return ifunc.readCUBLASDllMethod<Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>(name, returnType, parameterTypes);
      }
    }
    
    [Serializable]
    internal class SideFillDiagLoaderC : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>
    {
      internal SideFillDiagLoaderC()
      {
      }
      /// <summary>
      /// Shares SideFillDiagLoaderA's exact signature; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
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
    internal class SideFillDiagLoaderD : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status>>
    {
      internal SideFillDiagLoaderD()
      {
      }
      /// <summary>
      /// Shares SideFillDiagLoaderA's exact signature; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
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
    
    [Serializable]
    internal class IntPointerLoaderA : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
    {
      internal IntPointerLoaderA()
      {
      }
      /// <summary>
      /// Binds an eight-argument routine made of four IntPtr and int pairs. The pairs alternate
      /// strictly, so inserting or dropping one type shifts every later argument.
      /// </summary>
      public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        var name = Licensing.StringPool.GetMessage(40952);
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
    internal class IntPointerLoaderB : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
    {
      internal IntPointerLoaderB()
      {
      }
      /// <summary>
      /// Same alternating IntPtr and int signature as IntPointerLoaderA, bound under a different
      /// pooled name.
      /// </summary>
      public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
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
    internal class IntPointerLoaderC : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
    {
      internal IntPointerLoaderC()
      {
      }
      /// <summary>
      /// Same alternating IntPtr and int signature as IntPointerLoaderA, bound under a different
      /// pooled name.
      /// </summary>
      public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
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
    internal class IntPointerLoaderD : FSharpFunc<Unit, Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status>>
    {
      internal IntPointerLoaderD()
      {
      }
      /// <summary>
      /// Same alternating IntPtr and int signature as IntPointerLoaderA, bound under a different
      /// pooled name.
      /// </summary>
      public override Func<IntPtr, int, IntPtr, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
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
    
    [Serializable]
    internal class IntIntPointerLoaderA : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {
      internal IntIntPointerLoaderA()
      {
      }
      /// <summary>
      /// Binds an eight-argument routine: IntPtr, two ints, IntPtr, int, then two IntPtr and a
      /// final int. It has the same arity as the IntPointer loaders but a different order, so the
      /// two families are not interchangeable.
      /// </summary>
      public override Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
        var name = Licensing.StringPool.GetMessage(41116);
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
    internal class IntIntPointerLoaderB : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {
      internal IntIntPointerLoaderB()
      {
      }
      /// <summary>
      /// Same signature as IntIntPointerLoaderA; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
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
    internal class IntIntPointerLoaderC : FSharpFunc<Unit, Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {
      internal IntIntPointerLoaderC()
      {
      }
      /// <summary>
      /// Same signature as IntIntPointerLoaderA; only the pooled name differs.
      /// </summary>
      public override Func<IntPtr, int, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var ifunc = InteropUtil.Instance;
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
    internal partial class IntIntPointerLoaderD : FSharpFunc<Unit, Func<nint, int, int, nint, int, nint, nint, int, Status>>
    {
      /// <summary>
      /// This class is partial, so its Invoke override lives in another part of the class and is
      /// not shown here.
      /// </summary>
      internal IntIntPointerLoaderD()
      {
      }
    }
  }
}
