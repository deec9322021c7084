/*
 * Fetches native cuBLAS entry points as typed .NET delegates for the trsv, tpsv, tbsv and symv
 * families, one loader class per prefixed routine. Each loader is an F# function value from unit
 * to a delegate type. Its Invoke takes the shared InteropUtil.Instance and gets the entry name
 * from Licensing.StringPool by a fixed numeric id. It then passes that name, Status as return
 * type, and a Type array mirroring the delegate's parameters to readCUBLASDllMethod. Within a
 * family the loaders share one delegate shape and differ only in their string id.
 */
using Microsoft.FSharp.Core;
using System;
using System.Text;

namespace Alea.cuBLAS
{
  public static partial class Interop
  {

    internal partial class CtrsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status>>
    {

      /// <summary>
      /// The Unit argument is ignored, so an F# caller runs this as loader (). The class keeps no
      /// fields, so each call repeats the whole lookup and returns whatever readCUBLASDllMethod
      /// gives back, with no caching here.
      /// </summary>
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        // Every loader in this file goes through this one shared InteropUtil.Instance rather than
        // holding its own reference.
        var instance = InteropUtil.Instance;
        // The entry name is not written inline but drawn from the string pool by id. Each loader
        // uses a distinct id, spaced 29 apart from 37588 to 37936, and that id alone chooses which
        // native routine is bound.
        var methodName = Licensing.StringPool.GetString(37588);
        var returnType = typeof(Status);
        // This array must list the same types, in the same order, as the Func type arguments
        // before Status. Here that is the handle pointer, FillMode, Operation, DiagType, an int,
        // then two pointer-and-int pairs. Editing one without the other makes the two descriptions
        // disagree.
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int) };
        // The generic argument fixes the delegate type handed back, while methodName, returnType
        // and parameterTypes describe the native signature to look up. This lets the caller invoke
        // the routine directly with typed arguments and get a Status back.
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    /// <summary>
    /// The serialization attribute carries no data, since the class declares no fields.
    /// </summary>
    [Serializable]
    internal class ZtrsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status>>
    {

      /// <summary>
      /// The internal, empty constructor limits creation to this assembly. A loader carries nothing
      /// but its Invoke behaviour.
      /// </summary>
      internal ZtrsvLoader()
      {

      }

      /// <summary>
      /// Same flow and same delegate shape as the CtrsvLoader above. Only the string pool id
      /// differs.
      /// </summary>
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37617);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, int, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    /// <summary>
    /// The tpsv shape is the trsv shape without the int that follows the matrix pointer. After the
    /// DiagType and int come a matrix pointer, then a pointer-and-int pair.
    /// </summary>
    [Serializable]
    internal class StpsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status>>
    {

      internal StpsvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37646);
        var returnType = typeof(Status);
        // Eight entries, matching the eight Func type arguments before Status. The pointer at
        // index 5 has no int after it, unlike the trsv array.
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal class DtpsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status>>
    {

      internal DtpsvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37675);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal class CtpsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status>>
    {

      internal CtpsvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        // Same as the other tpsv loaders. Only id 37704 changes which entry name is read.
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37704);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal class ZtpsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status>>
    {

      internal ZtpsvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37733);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, IntPtr, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    /// <summary>
    /// The tbsv shape adds a second int before the matrix pointer, compared with trsv. That gives
    /// ten parameters: handle, FillMode, Operation, DiagType, int, int, then two pointer-and-int
    /// pairs.
    /// </summary>
    [Serializable]
    internal class StbsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status>>
    {

      internal StbsvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37762);
        var returnType = typeof(Status);
        // Ten types here, with the two consecutive ints at indices 4 and 5, must stay aligned with
        // the ten Func type arguments above.
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal class DtbsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status>>
    {

      internal DtbsvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37791);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal class CtbsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status>>
    {

      internal CtbsvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        // Same tbsv flow as StbsvLoader and DtbsvLoader, keyed by id 37820.
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37820);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal class ZtbsvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status>>
    {

      internal ZtbsvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        // The last tbsv loader, keyed by id 37849. Its parameter array is identical to the other
        // three.
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37849);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(Operation), typeof(DiagType), typeof(int), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, Operation, DiagType, int, int, IntPtr, int, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    /// <summary>
    /// The symv shape has no Operation or DiagType. After FillMode and an int come pointer,
    /// pointer, int, pointer, int, pointer, pointer, int, eleven parameters in all, still returning
    /// Status.
    /// </summary>
    [Serializable]
    internal class SsymvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {

      internal SsymvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37878);
        var returnType = typeof(Status);
        // Eleven entries in the same order as the Func type arguments. Note the two back-to-back
        // IntPtr pairs at indices 3–4 and 8–9, which are easy to misalign when editing.
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal class DsymvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {

      internal DsymvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37907);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal class CsymvLoader : FSharpFunc<Unit, System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>
    {

      internal CsymvLoader()
      {

      }
      public override System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status> Invoke(Unit _arg1)
      {
        // Same symv flow as the single and double loaders above, keyed by id 37936.
        var instance = InteropUtil.Instance;
        var methodName = Licensing.StringPool.GetString(37936);
        var returnType = typeof(Status);
        var parameterTypes = new System.Type[] { typeof(IntPtr), typeof(FillMode), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(int), typeof(IntPtr), typeof(IntPtr), typeof(int) };
        return instance.readCUBLASDllMethod<System.Func<IntPtr, FillMode, int, IntPtr, IntPtr, int, IntPtr, int, IntPtr, IntPtr, int, Status>>(methodName, returnType, parameterTypes);
      }
    }

    [Serializable]
    internal partial class ZsymvLoader : FSharpFunc<Unit, Func<nint, FillMode, int, nint, nint, int, nint, int, nint, nint, int, Status>>
    {

      /// <summary>
      /// The class header writes nint where its siblings write IntPtr. In C#, nint names the same
      /// runtime type System.IntPtr, so this delegate type is identical to the other symv loaders'
      /// delegate type.
      /// </summary>
      internal ZsymvLoader()
      {

      }
    }
  }

}
