/*
 * Builds the delegates through which managed code calls cuBLAS exports for the herkx, symm, hemm
 * and trsm routines in their S, D, C and Z variants. Each loader is an F# function object that
 * takes unit. Its Invoke fetches the shared InteropUtil instance and names one cuBLAS export. It
 * then describes that export's native signature as a Status return type plus an ordered array of
 * argument types. That description goes to readCUBLASDllMethod, whose result comes back typed as
 * the Func spelling out the same signature, and the loaders keep no state of their own, so every
 * Invoke call asks readCUBLASDllMethod again.
 */
using System;
using Microsoft.FSharp.Core;
using Alea;
using Alea.Interop;
using Alea.cuBLAS;

namespace Alea.cuBLAS
{
  public static partial class Interop
  {
    internal partial class ZherkxLoader : FSharpFunc<Unit, Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
    {
      /// <summary>
      /// Ignores its unit argument. The 13 entries built below must list the same types, in the
      /// same order, as the first 13 generic arguments of the returned Func, whose last generic
      /// argument is Status.
      /// </summary>
      public override Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
      {
        // Every loader in this file goes through this one shared instance rather than holding its
        // own.
        var interopUtil = InteropUtil.Instance;
        // Export name looked up in the cuBLAS library; unlike every other loader in this file, it
        // carries no _v2 suffix.
        var path = "cublasZherkx";
        var returnType = typeof(Status);
        // Slot order is the native parameter order. Index 0 is the handle pointer, indices 1 and 2
        // are the fill and operation enums, and indices 3 and 4 are the two int dimensions. The
        // remaining slots hold nint addresses, each matrix address followed by its int leading
        // dimension, for example index 6 then index 7.
        var argumentTypes = new Type[13];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(FillMode);
        argumentTypes[2] = typeof(Operation);
        argumentTypes[3] = typeof(int);
        argumentTypes[4] = typeof(int);
        argumentTypes[5] = typeof(nint);
        argumentTypes[6] = typeof(nint);
        argumentTypes[7] = typeof(int);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(nint);
        argumentTypes[12] = typeof(int);
        // The generic argument restates the signature already given in returnType and
        // argumentTypes, so keep both in step when editing either one.
        return interopUtil.readCUBLASDllMethod<Func<nint, FillMode, Operation, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    /// <summary>
    /// Serializable lets instances of this function object be serialized together with whatever
    /// object holds them.
    /// </summary>
    [Serializable]
    internal class SsymmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
    {
      /// <summary>
      /// Internal constructor, so only code in this assembly can create the loader.
      /// </summary>
      internal SsymmLoader() { }
      /// <summary>
      /// Same pattern as the herkx loader, except that slot 1 is SideMode instead of FillMode and
      /// slot 2 is FillMode instead of Operation. Slots 3 to 12 match the herkx loader one for one.
      /// </summary>
      public override Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        // S marks the single-precision real variant. The other symm and hemm loaders below differ
        // from this one only in their class name and this export string.
        var path = "cublasSsymm_v2";
        var returnType = typeof(Status);
        // 13 slots, numbered 0 to 12, one per parameter of the native call; the array length must
        // equal the count of non-return generic arguments in the Func.
        var argumentTypes = new Type[13];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(int);
        argumentTypes[4] = typeof(int);
        argumentTypes[5] = typeof(nint);
        argumentTypes[6] = typeof(nint);
        argumentTypes[7] = typeof(int);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(nint);
        argumentTypes[12] = typeof(int);
        // Returns whatever readCUBLASDllMethod yields for this name and signature; nothing is
        // cached in the loader.
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal class DsymmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
    {
      internal DsymmLoader() { }
      public override Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        // Double-precision real variant of symm, with the same 13-slot signature.
        var path = "cublasDsymm_v2";
        var returnType = typeof(Status);
        var argumentTypes = new Type[13];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(int);
        argumentTypes[4] = typeof(int);
        argumentTypes[5] = typeof(nint);
        argumentTypes[6] = typeof(nint);
        argumentTypes[7] = typeof(int);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(nint);
        argumentTypes[12] = typeof(int);
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal class CsymmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
    {
      internal CsymmLoader() { }
      public override Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        // Single-precision complex variant. Complex scalars and matrices still travel as nint
        // addresses, so the signature stays the same as the real variants.
        var path = "cublasCsymm_v2";
        var returnType = typeof(Status);
        var argumentTypes = new Type[13];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(int);
        argumentTypes[4] = typeof(int);
        argumentTypes[5] = typeof(nint);
        argumentTypes[6] = typeof(nint);
        argumentTypes[7] = typeof(int);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(nint);
        argumentTypes[12] = typeof(int);
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal class ZsymmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
    {
      internal ZsymmLoader() { }
      public override Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        // Double-precision complex variant of symm.
        var path = "cublasZsymm_v2";
        var returnType = typeof(Status);
        var argumentTypes = new Type[13];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(int);
        argumentTypes[4] = typeof(int);
        argumentTypes[5] = typeof(nint);
        argumentTypes[6] = typeof(nint);
        argumentTypes[7] = typeof(int);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(nint);
        argumentTypes[12] = typeof(int);
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal class ChemmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
    {
      internal ChemmLoader() { }
      public override Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        // Hermitian multiply on single-precision complex data. Its signature is identical to the
        // symm loaders', so only this string tells them apart.
        var path = "cublasChemm_v2";
        var returnType = typeof(Status);
        var argumentTypes = new Type[13];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(int);
        argumentTypes[4] = typeof(int);
        argumentTypes[5] = typeof(nint);
        argumentTypes[6] = typeof(nint);
        argumentTypes[7] = typeof(int);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(nint);
        argumentTypes[12] = typeof(int);
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal class ZhemmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>
    {
      internal ZhemmLoader() { }
      public override Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        // Double-precision complex Hermitian multiply, with the same signature as Chemm.
        var path = "cublasZhemm_v2";
        var returnType = typeof(Status);
        var argumentTypes = new Type[13];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(int);
        argumentTypes[4] = typeof(int);
        argumentTypes[5] = typeof(nint);
        argumentTypes[6] = typeof(nint);
        argumentTypes[7] = typeof(int);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(nint);
        argumentTypes[12] = typeof(int);
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, int, int, nint, nint, int, nint, int, nint, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal class StrsmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>>
    {
      internal StrsmLoader() { }
      /// <summary>
      /// trsm takes 12 parameters: the handle, then four enums (side, fill, operation and diagonal
      /// type), then two int dimensions, then nint, nint, int, nint, int. It ends at index 11 and
      /// lacks the final nint, nint, int group that symm has.
      /// </summary>
      public override Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        var path = "cublasStrsm_v2";
        var returnType = typeof(Status);
        // The array length is 12 here, not 13, matching the 12 non-return generic arguments of the
        // Func.
        var argumentTypes = new Type[12];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(Operation);
        // DiagType sits at index 4, which shifts the two int dimensions to indices 5 and 6, one
        // place later than in symm.
        argumentTypes[4] = typeof(DiagType);
        argumentTypes[5] = typeof(int);
        argumentTypes[6] = typeof(int);
        argumentTypes[7] = typeof(nint);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(int);
        // As in the symm loaders, the generic argument must list the same 12 types in the same
        // order as argumentTypes.
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal class DtrsmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>>
    {
      internal DtrsmLoader() { }
      public override Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        // Double-precision real triangular solve, with the same 12-slot signature as Strsm.
        var path = "cublasDtrsm_v2";
        var returnType = typeof(Status);
        var argumentTypes = new Type[12];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(Operation);
        argumentTypes[4] = typeof(DiagType);
        argumentTypes[5] = typeof(int);
        argumentTypes[6] = typeof(int);
        argumentTypes[7] = typeof(nint);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(int);
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal class CtrsmLoader : FSharpFunc<Unit, Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>>
    {
      internal CtrsmLoader() { }
      public override Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status> Invoke(Unit _arg1)
      {
        var interopUtil = InteropUtil.Instance;
        // Single-precision complex triangular solve; its matrix addresses are still passed as
        // nint.
        var path = "cublasCtrsm_v2";
        var returnType = typeof(Status);
        var argumentTypes = new Type[12];
        argumentTypes[0] = typeof(nint);
        argumentTypes[1] = typeof(SideMode);
        argumentTypes[2] = typeof(FillMode);
        argumentTypes[3] = typeof(Operation);
        argumentTypes[4] = typeof(DiagType);
        argumentTypes[5] = typeof(int);
        argumentTypes[6] = typeof(int);
        argumentTypes[7] = typeof(nint);
        argumentTypes[8] = typeof(nint);
        argumentTypes[9] = typeof(int);
        argumentTypes[10] = typeof(nint);
        argumentTypes[11] = typeof(int);
        return interopUtil.readCUBLASDllMethod<Func<nint, SideMode, FillMode, Operation, DiagType, int, int, nint, nint, int, nint, int, Status>>(path, returnType, argumentTypes);
      }
    }

    [Serializable]
    internal partial class ZtrsmLoader : FSharpFunc<Unit, Func<IntPtr, SideMode, FillMode, Operation, DiagType, int, int, IntPtr, IntPtr, int, IntPtr, int, Status>>
    {
      /// <summary>
      /// ZtrsmLoader's Func is written with IntPtr, which C# treats as the same type as nint, so
      /// its signature equals that of the other trsm loaders.
      /// </summary>
      internal ZtrsmLoader() { }
    }
  }
}
