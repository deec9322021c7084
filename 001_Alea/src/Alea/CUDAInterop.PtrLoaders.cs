/*
 * Binds native CUDA entry points to typed .NET delegates, one small class per entry point. Each
 * class derives from an F# function from unit to a delegate type, so calling Invoke with unit
 * performs the lookup and hands back a callable. Every Invoke here passes three things to
 * InteropUtil.Instance.readCUDADllMethod: a name from Licensing.StringPool.ReadString, the return
 * type cudaError_enum, and the parameter types in order. The generic argument names the delegate
 * type the result is returned as. No class keeps any state, so loaders can be built and invoked in
 * any order.
 */
namespace Alea
{
  public static partial class CUDAInterop
  {
    internal partial class PointerFloatPairLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, float, float, global::Alea.CUDAInterop.cudaError_enum>>
    {
      /// <summary>
      /// The unit argument is never read; invoking only triggers the lookup, and a new delegate
      /// request is made on every call because nothing is stored in a field.
      /// </summary>
      public override global::System.Func<global::System.IntPtr, float, float, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // The Type array must list the delegate's inputs in the same order and count as the Func
        // generic arguments, minus the last one. For Func<IntPtr, float, float, cudaError_enum>
        // that gives Type[3]{IntPtr, float, float}, with cudaError_enum passed separately as the
        // return type. Changing one side without the other would make the requested signature
        // disagree with the delegate type.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, float, float, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(95752), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[3]{ typeof (global::System.IntPtr), typeof (float), typeof (float) });
      }
    }

    /// <summary>
    /// Marked Serializable like the other loaders, so instances can be serialized along with F#
    /// function values that hold them; it carries no fields, so nothing beyond its type is
    /// recorded.
    /// </summary>
    [global::System.Serializable]
    internal class PtrUIntLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum>>
    {
      /// <summary>
      /// The constructor is empty and internal because the loader has no state to set up; only code
      /// inside the assembly creates these function objects.
      /// </summary>
      internal PtrUIntLoader()
      {
      }

      /// <summary>
      /// Resolves a two-argument entry point taking a native pointer and an unsigned 32-bit value
      /// and reporting a cudaError_enum status.
      /// </summary>
      public override global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Two parameter types are declared, matching the two inputs of Func<IntPtr, uint,
        // cudaError_enum>; the pool index selects which native name is looked up.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(95807), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (uint) });
      }
    }

    /// <summary>
    /// Has the same delegate shape as PtrUIntLoader and PtrUIntFetcher; the three differ only in
    /// the string pool index, so that number alone decides which native function is bound.
    /// </summary>
    [global::System.Serializable]
    internal class PtrUIntSetter : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrUIntSetter()
      {
      }

      /// <summary>
      /// Like the other loaders, it returns the delegate produced by readCUDADllMethod unchanged,
      /// so any failure to resolve the name surfaces from that call rather than being handled here.
      /// </summary>
      public override global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // The uint parameter maps to an unsigned 32-bit native argument; declaring int instead
        // would change the requested signature.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(95856), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (uint) });
      }
    }

    /// <summary>
    /// This is the first of several pointer-pair loaders in this file that share Func&lt;IntPtr,
    /// IntPtr, cudaError_enum&gt;. Moving a pool index between them silently binds a different
    /// native function with no type error.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairLoader()
      {
      }

      /// <summary>
      /// Returns a delegate taking two native pointers; what each pointer refers to is decided by
      /// the native function that the pooled name resolves to.
      /// </summary>
      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Both parameter types are IntPtr, so the native side receives two pointer-sized values,
        // whose width depends on the process bitness.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(95889), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Same delegate shape as PtrPairLoader; only the pool index passed in Invoke tells the two
    /// apart.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairSetter : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairSetter()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // The pool index is the sole distinguishing input; the return type and parameter list
        // match the other pointer-pair loaders exactly.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(95932), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Shares the two-pointer shape with its neighbours, so callers can swap one of these function
    /// objects for another without a compile error, even though a different entry point gets bound.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairBinder : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairBinder()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Requests a two-pointer signature returning cudaError_enum, and the generic delegate
        // argument must agree with that array for the cast result to be usable.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(95965), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Adds a signed 32-bit integer after the two pointers, giving a three-input delegate.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairIntLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, int, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairIntLoader()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, int, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Type[3]{IntPtr, IntPtr, int} lines up with Func<IntPtr, IntPtr, int, cudaError_enum>;
        // the int is declared as signed, unlike the uint used by PtrPairUIntLoader further down.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, int, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96016), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[3]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr), typeof (int) });
      }
    }

    /// <summary>
    /// Another two-pointer loader; its behaviour differs from the others only through the native
    /// name it looks up.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairResolver : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairResolver()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Passes two IntPtr parameter types and the cudaError_enum return type, so the resulting
        // delegate yields a status value that callers can compare against cudaError_enum members.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96061), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Resolves a three-pointer entry point, so its Func has four generic arguments, the last being
    /// the status type.
    /// </summary>
    [global::System.Serializable]
    internal class PtrTripleLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrTripleLoader()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // The three IntPtr entries in the Type array match the three pointer inputs; dropping one
        // would request a two-argument native function instead.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96104), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[3]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Two-pointer loader sharing the common shape; the pool index passed in Invoke is what makes
    /// it distinct.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairCopier : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairCopier()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Same lookup pattern as the other pointer-pair loaders, with its own pool index.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96139), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Two-pointer loader; as with its siblings, any native out-parameters are plain IntPtr values
    /// here, so the caller must supply valid memory for them.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairFetcher : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairFetcher()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // The returned delegate carries no marshalling hints beyond the declared types, so pointer
        // arguments are passed through as raw addresses.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96194), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Same three-pointer shape as PtrTripleLoader, distinguished only by its pool index.
    /// </summary>
    [global::System.Serializable]
    internal class PtrTripleSetter : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrTripleSetter()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Type[3] of IntPtr matches Func<IntPtr, IntPtr, IntPtr, cudaError_enum>; the return type
        // again goes in as a separate argument.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96247), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[3]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Two-pointer loader like PtrPairReader below; since both share the delegate type, the string
    /// index is the only guard against binding the wrong entry point.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairQuery : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairQuery()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Looks up its own pooled name with the common two-pointer signature.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96302), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// The last two-pointer loader before the single-pointer group; it has the same structure as
    /// the others.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairReader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairReader()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Its pool index falls between those of PtrPairQuery and PtrLoader.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96351), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Single-pointer loader, sharing Func&lt;IntPtr, cudaError_enum&gt; with PtrSetter, PtrReader
    /// and the NintStatusLoader declaration at the end of the file.
    /// </summary>
    [global::System.Serializable]
    internal class PtrLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrLoader()
      {
      }

      /// <summary>
      /// Returns a one-argument delegate; a native function resolved here receives just one
      /// pointer-sized value and reports a status.
      /// </summary>
      public override global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // The Type array has length one, matching the single IntPtr input of the delegate.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96384), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[1]{ typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Same one-pointer shape as PtrLoader; only the looked-up name differs.
    /// </summary>
    [global::System.Serializable]
    internal class PtrSetter : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrSetter()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // The lookup follows the single-pointer pattern, using a different pool index.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96413), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[1]{ typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Pointer pair followed by an unsigned 32-bit value, the unsigned counterpart of
    /// PtrPairIntLoader.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairUIntLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairUIntLoader()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Declares uint as the third parameter type; readCUDADllMethod receives this exact list,
        // so keep it in step with the delegate's generic arguments.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96444), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[3]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr), typeof (uint) });
      }
    }

    /// <summary>
    /// Two-pointer loader placed among the scalar loaders; its shape is identical to
    /// PtrPairLoader's.
    /// </summary>
    [global::System.Serializable]
    internal class PtrPairStarter : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrPairStarter()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Requests the common two-pointer signature under its own pooled name.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96479), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (global::System.IntPtr) });
      }
    }

    /// <summary>
    /// Takes a single unsigned 64-bit value and no pointer, so the delegate's only input is ulong.
    /// </summary>
    [global::System.Serializable]
    internal class ULongLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<ulong, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal ULongLoader()
      {
      }

      public override global::System.Func<ulong, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Type[1]{ulong} maps to a 64-bit unsigned native argument on both 32- and 64-bit
        // processes, unlike IntPtr, whose width varies.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<ulong, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96514), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[1]{ typeof (ulong) });
      }
    }

    /// <summary>
    /// Pointer followed by a 64-bit unsigned value; PtrULongSetter shares this shape.
    /// </summary>
    [global::System.Serializable]
    internal class PtrULongLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, ulong, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrULongLoader()
      {
      }

      public override global::System.Func<global::System.IntPtr, ulong, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // The Type array lists IntPtr then ulong in that order; swapping them would request a
        // different native argument layout.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, ulong, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96551), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (ulong) });
      }
    }

    /// <summary>
    /// Same Func&lt;IntPtr, ulong, cudaError_enum&gt; shape as PtrULongLoader, separated only by
    /// the pool index.
    /// </summary>
    [global::System.Serializable]
    internal class PtrULongSetter : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, ulong, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrULongSetter()
      {
      }

      public override global::System.Func<global::System.IntPtr, ulong, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Looks up a pointer-plus-ulong entry point under a different pooled name than
        // PtrULongLoader.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, ulong, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96602), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (ulong) });
      }
    }

    /// <summary>
    /// Single ulong loader with the same shape as ULongLoader.
    /// </summary>
    [global::System.Serializable]
    internal class ULongSetter : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<ulong, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal ULongSetter()
      {
      }

      public override global::System.Func<ulong, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // One ulong parameter and a status return, as in ULongLoader, but for a different entry
        // point.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<ulong, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96663), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[1]{ typeof (ulong) });
      }
    }

    /// <summary>
    /// Pointer followed by two signed 32-bit integers, the int counterpart of the float pair at the
    /// top of the file.
    /// </summary>
    [global::System.Serializable]
    internal class PtrIntPairLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, int, int, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrIntPairLoader()
      {
      }

      public override global::System.Func<global::System.IntPtr, int, int, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Type[3]{IntPtr, int, int} matches the three delegate inputs; both integers are signed.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, int, int, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96702), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[3]{ typeof (global::System.IntPtr), typeof (int), typeof (int) });
      }
    }

    /// <summary>
    /// Third loader with the Func&lt;IntPtr, uint, cudaError_enum&gt; shape, alongside
    /// PtrUIntLoader and PtrUIntSetter.
    /// </summary>
    [global::System.Serializable]
    internal class PtrUIntFetcher : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrUIntFetcher()
      {
      }

      public override global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Binds a pointer-plus-uint entry point through its own pool index.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, uint, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96745), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[2]{ typeof (global::System.IntPtr), typeof (uint) });
      }
    }

    /// <summary>
    /// One-pointer loader with the same delegate type as PtrLoader and PtrSetter.
    /// </summary>
    [global::System.Serializable]
    internal class PtrReader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      internal PtrReader()
      {
      }

      public override global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum> Invoke(global::Microsoft.FSharp.Core.Unit _arg1)
      {
        // Completes the single-pointer group with a one-element Type array and the shared status
        // return type.
        return global::Alea.InteropUtil.Instance.readCUDADllMethod<global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>(global::Licensing.StringPool.ReadString(96788), typeof (global::Alea.CUDAInterop.cudaError_enum), new global::System.Type[1]{ typeof (global::System.IntPtr) });
      }
    }

    [global::System.Serializable]
    internal partial class NintStatusLoader : global::Microsoft.FSharp.Core.FSharpFunc<global::Microsoft.FSharp.Core.Unit, global::System.Func<global::System.IntPtr, global::Alea.CUDAInterop.cudaError_enum>>
    {
      /// <summary>
      /// The base type fixes the delegate shape as Func&lt;IntPtr, cudaError_enum&gt;, the same as
      /// PtrLoader, PtrSetter and PtrReader. The constructor itself sets up nothing, since the
      /// class declares no fields.
      /// </summary>
      internal NintStatusLoader()
      {
      }
    }
  }
}
