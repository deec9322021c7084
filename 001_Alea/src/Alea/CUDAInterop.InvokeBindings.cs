/*
 * Publishes, as static properties of CUDAInterop, lazily created delegates that take IntPtr
 * arguments mixed with integers, floats and CUDA enum types, and each returns a cudaError_enum
 * status. Every getter only forwards a Lazy held by Licensing.CudaDriverBindings, so reading a
 * property builds nothing. Any loading happens when a caller reads Value on the returned object
 * and then invokes the delegate. The properties keep no state of their own and need no call order
 * among themselves. Many share a delegate type while forwarding different bindings, so the getter
 * body, not the signature, tells them apart. Each carries FSharp.Core's CompilationMapping
 * attribute with SourceConstructFlags.Value, which marks it as an F# module value.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;

namespace Alea
{
  public static partial class CUDAInterop
  {
    /// <summary>
    /// InvokeHHHH and InvokeHHHH2 share the type Func&lt;IntPtr, IntPtr, IntPtr, IntPtr,
    /// cudaError_enum&gt; but forward different bindings (loader G and loader H). The compiler
    /// therefore cannot catch one being used in place of the other.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHH
    {
        get {
          // Returns whatever Lazy the binding member yields, not its Value, so this getter does no
          // loading itself.
          return Licensing.CudaDriverBindings.CudaFunc4ArgLoaderGLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHH2
    {
        get {
          return Licensing.CudaDriverBindings.CudaFunc4ArgLoaderHLazy;
        }
    }

    /// <summary>
    /// InvokeHHHHH and InvokeHHHHH2 are the only five-IntPtr delegates. They differ only in the
    /// binding behind them (loader C and loader D).
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHHH
    {
        get {
          return Licensing.CudaDriverBindings.CudaFunc5ArgLoaderCLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHHH2
    {
        get {
          return Licensing.CudaDriverBindings.CudaFunc5ArgLoaderDLazy;
        }
    }

    /// <summary>
    /// First of sixteen properties with the (IntPtr, IntPtr) to cudaError_enum shape: InvokeHH and
    /// InvokeHH2 through InvokeHH16. Each type-checks wherever another does, so the binding named
    /// in the getter is the only difference.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrPairLoaderOneLazy;
        }
    }

    /// <summary>
    /// Here the property suffix matches the binding ordinal (Two). That pattern does not hold
    /// further down: InvokeHH8 forwards PointerPointerLoaderALazy.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH2
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrPairLoaderTwoLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH3
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrPairLoaderThreeLazy;
        }
    }

    /// <summary>
    /// InvokeHBH, InvokeHSH and InvokeHUH differ only in the type of the middle argument: byte,
    /// ushort or uint. C# widens byte and ushort to uint implicitly, so a narrow value passed to
    /// InvokeHUH still compiles.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, byte, IntPtr, CUDAInterop.cudaError_enum>> InvokeHBH
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrByteIntPtrLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, ushort, IntPtr, CUDAInterop.cudaError_enum>> InvokeHSH
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrUShortIntPtrLoaderLazy;
        }
    }

    /// <summary>
    /// With a uint middle argument, only this variant accepts values above 65535. An explicit cast
    /// to ushort truncates under the default unchecked context: 70000 becomes 70000 - 65536 = 4464.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, IntPtr, CUDAInterop.cudaError_enum>> InvokeHUH
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrUIntIntPtrLoaderLazy;
        }
    }

    /// <summary>
    /// Second byte/ushort/uint family, with five arguments: two IntPtr, the integral value, then
    /// two IntPtr. InvokeHHSHH and InvokeHHUHH follow the same pattern.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHBHH
    {
        get {
          return Licensing.CudaDriverBindings.TwoIntPtrByteTwoIntPtrLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHSHH
    {
        get {
          return Licensing.CudaDriverBindings.TwoIntPtrUShortTwoIntPtrLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHUHH
    {
        get {
          return Licensing.CudaDriverBindings.TwoIntPtrUIntTwoIntPtrLoaderLazy;
        }
    }

    /// <summary>
    /// Third family, with four arguments: the integral value sits second (IntPtr, value, IntPtr,
    /// IntPtr). Each width forwards its own Byte, UShort or UInt binding.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, byte, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHBHH
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrByteTwoIntPtrLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, ushort, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHSHH
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrUShortTwoIntPtrLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHUHH
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrUIntTwoIntPtrLoaderLazy;
        }
    }

    /// <summary>
    /// Fourth family, with six arguments: two IntPtr, the integral value, then three IntPtr. Only
    /// types are checked, so swapping two of the five IntPtr arguments still compiles.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHBHHH
    {
        get {
          return Licensing.CudaDriverBindings.TwoIntPtrByteThreeIntPtrLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHSHHH
    {
        get {
          return Licensing.CudaDriverBindings.TwoIntPtrUShortThreeIntPtrLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHUHHH
    {
        get {
          return Licensing.CudaDriverBindings.TwoIntPtrUIntThreeIntPtrLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHH4 to InvokeHH7 continue the IntPtrPairLoader ordinals (Four, Five, Six, Seven), with
    /// InvokeH placed between HH5 and HH6.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH4
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrPairLoaderFourLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH5
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrPairLoaderFiveLazy;
        }
    }

    /// <summary>
    /// Single-IntPtr shape, shared by nine properties: InvokeH and InvokeH2 through InvokeH9. Each
    /// forwards a different binding.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH
    {
        get {
          return Licensing.CudaDriverBindings.SingleIntPtrLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH6
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrPairLoaderSixLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH7
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrPairLoaderSevenLazy;
        }
    }

    /// <summary>
    /// The (IntPtr, IntPtr, uint) shape is shared by InvokeHHU, InvokeHHU2, InvokeHHU22, InvokeHHU3
    /// and InvokeHHU4. InvokeHHU22 is a separate member forwarding PointerPointerUintLoaderCLazy,
    /// not an alias of InvokeHHU2.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU
    {
        get {
          return Licensing.CudaDriverBindings.IntPtrPairUIntLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU2
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerUintLoaderBLazy;
        }
    }

    /// <summary>
    /// The lettered PointerLoader bindings run A to G across InvokeH2 to InvokeH8, one letter each,
    /// in order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH2
    {
        get {
          return Licensing.CudaDriverBindings.PointerLoaderALazy;
        }
    }

    /// <summary>
    /// The middle argument is typed CUpointer_attribute_enum, so an int other than the constant 0
    /// needs an explicit cast. InvokeHAttrH and InvokeHAttrH2 share this type and forward binding A
    /// and binding B.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUpointer_attribute_enum, IntPtr, CUDAInterop.cudaError_enum>> InvokeHAttrH
    {
        get {
          return Licensing.CudaDriverBindings.PointerAttributeLoaderALazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUpointer_attribute_enum, IntPtr, CUDAInterop.cudaError_enum>> InvokeHAttrH2
    {
        get {
          return Licensing.CudaDriverBindings.PointerAttributeLoaderBLazy;
        }
    }

    /// <summary>
    /// The (IntPtr, uint) shape is carried by six properties: InvokeHU and InvokeHU2 through
    /// InvokeHU6, each with its own binding.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU
    {
        get {
          return Licensing.CudaDriverBindings.PointerUintLoaderLazy;
        }
    }

    /// <summary>
    /// Mixed signedness: the second argument is uint and the third is int. Passing -1 as the uint
    /// needs an explicit cast, which yields 4294967295 when unchecked.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, int, CUDAInterop.cudaError_enum>> InvokeHUI
    {
        get {
          return Licensing.CudaDriverBindings.PointerUintIntLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHH8, InvokeHH9 and InvokeHH10 forward PointerPointerLoader A, B and C respectively.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH8
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerLoaderALazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH9
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerLoaderBLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU22
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerUintLoaderCLazy;
        }
    }

    /// <summary>
    /// The only property taking three IntPtr followed by a uint.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHHU
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerPointerUintLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH3
    {
        get {
          return Licensing.CudaDriverBindings.PointerLoaderBLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH4
    {
        get {
          return Licensing.CudaDriverBindings.PointerLoaderCLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH5
    {
        get {
          return Licensing.CudaDriverBindings.PointerLoaderDLazy;
        }
    }

    /// <summary>
    /// InvokeHU2 forwards PointerUintLoaderBLazy, while InvokeHU forwards the unlettered
    /// PointerUintLoaderLazy.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU2
    {
        get {
          return Licensing.CudaDriverBindings.PointerUintLoaderBLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH10
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerLoaderCLazy;
        }
    }

    /// <summary>
    /// InvokeH6, InvokeH7 and InvokeH8 complete the lettered PointerLoader run with E, F and G.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH6
    {
        get {
          return Licensing.CudaDriverBindings.PointerLoaderELazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH7
    {
        get {
          return Licensing.CudaDriverBindings.PointerLoaderFLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH8
    {
        get {
          return Licensing.CudaDriverBindings.PointerLoaderGLazy;
        }
    }

    /// <summary>
    /// InvokeHHH and InvokeHHH2 are the two three-IntPtr delegates. They forward
    /// PointerPointerPointerLoaderLazy and PtrTripleLoaderLazy.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHH
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerPointerLoaderLazy;
        }
    }

    /// <summary>
    /// Also shaped (IntPtr, enum, IntPtr), but the enum is CUfunction_attribute_enum rather than
    /// CUpointer_attribute_enum. The compiler rejects mixing this family with InvokeHAttrH unless a
    /// cast is written.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUfunction_attribute_enum, IntPtr, CUDAInterop.cudaError_enum>> InvokeHFuncAttrH
    {
        get {
          return Licensing.CudaDriverBindings.FunctionAttributeLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHFuncCache and InvokeHSharedConfig both take (IntPtr, enum), but with distinct enum
    /// types, so each accepts only its own enum's values without a cast.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUfunc_cache_enum, CUDAInterop.cudaError_enum>> InvokeHFuncCache
    {
        get {
          return Licensing.CudaDriverBindings.FunctionCacheLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUsharedconfig_enum, CUDAInterop.cudaError_enum>> InvokeHSharedConfig
    {
        get {
          return Licensing.CudaDriverBindings.SharedConfigLoaderLazy;
        }
    }

    /// <summary>
    /// The widest delegate, with eleven parameters: one IntPtr, seven uint, then three IntPtr. The
    /// seven consecutive uint arguments share a type, so the compiler cannot detect two of them
    /// being exchanged.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, uint, uint, uint, uint, uint, uint, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHSevenUInt
    {
        get {
          return Licensing.CudaDriverBindings.KernelLaunchLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHIII, InvokeHIU, InvokeHIF, InvokeHIHU, InvokeHII, InvokeHIIH and InvokeHIH all take a
    /// signed int right after the leading IntPtr, unlike the uint-based variants.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, int, int, CUDAInterop.cudaError_enum>> InvokeHIII
    {
        get {
          return Licensing.CudaDriverBindings.PointerInt3LoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHU3 and InvokeHU4 share the (IntPtr, uint) type and forward PointerUIntLoaderLazy and
    /// PointerUIntQueryLoaderLazy. These are separate members from the PointerUint bindings used by
    /// InvokeHU and InvokeHU2.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU3
    {
        get {
          return Licensing.CudaDriverBindings.PointerUIntLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU4
    {
        get {
          return Licensing.CudaDriverBindings.PointerUIntQueryLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, uint, CUDAInterop.cudaError_enum>> InvokeHIU
    {
        get {
          return Licensing.CudaDriverBindings.PointerIntUIntLoaderLazy;
        }
    }

    /// <summary>
    /// The float argument is single precision. A double needs an explicit cast that rounds: 0.1
    /// becomes about 0.100000001490116.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, float, CUDAInterop.cudaError_enum>> InvokeHIF
    {
        get {
          return Licensing.CudaDriverBindings.PointerIntFloatLoaderLazy;
        }
    }

    /// <summary>
    /// The only four-argument shape mixing IntPtr, int, IntPtr and uint, in that order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHIHU
    {
        get {
          return Licensing.CudaDriverBindings.PointerIntPointerUIntLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeH9 forwards the unlettered PointerLoaderLazy, which is outside the A to G run.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH9
    {
        get {
          return Licensing.CudaDriverBindings.PointerLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, int, CUDAInterop.cudaError_enum>> InvokeHII
    {
        get {
          return Licensing.CudaDriverBindings.PointerIntIntLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, int, IntPtr, CUDAInterop.cudaError_enum>> InvokeHIIH
    {
        get {
          return Licensing.CudaDriverBindings.PointerIntIntPointerLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, IntPtr, CUDAInterop.cudaError_enum>> InvokeHIH
    {
        get {
          return Licensing.CudaDriverBindings.PointerIntPointerLoaderLazy;
        }
    }

    /// <summary>
    /// The only property whose signed int sits between IntPtr arguments on both sides: (IntPtr,
    /// IntPtr, int, IntPtr).
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, int, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHIH
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerIntPointerLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHHU3 and InvokeHHU4 forward the PointerPointerSize bindings. They share a type with
    /// InvokeHHU, InvokeHHU2 and InvokeHHU22, so any of the five compiles where another is
    /// expected.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU3
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerSizeLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU4
    {
        get {
          return Licensing.CudaDriverBindings.PointerPointerSizeQueryLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHHHH22 and InvokeHHHH3 complete the four members with the four-IntPtr type, forwarding
    /// FourPointerLoaderLazy and FourPointerAltLoaderLazy.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHH22
    {
        get {
          return Licensing.CudaDriverBindings.FourPointerLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHH3
    {
        get {
          return Licensing.CudaDriverBindings.FourPointerAltLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUarray_format_enum, int, CUDAInterop.cudaError_enum>> InvokeHArrayFormatInt
    {
        get {
          return Licensing.CudaDriverBindings.PointerFormatIntLoaderLazy;
        }
    }

    /// <summary>
    /// The int comes before the enum here, the reverse of InvokeHArrayFormatInt. The distinct enum
    /// types keep the two from being confused at compile time.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, CUDAInterop.CUaddress_mode_enum, CUDAInterop.cudaError_enum>> InvokeHAddressMode
    {
        get {
          return Licensing.CudaDriverBindings.PointerIntAddressModeLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHFilterMode and InvokeHFilterMode2 share (IntPtr, CUfilter_mode_enum) and forward
    /// PointerFilterModeLoaderLazy and PointerFilterModeAltLoaderLazy respectively.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUfilter_mode_enum, CUDAInterop.cudaError_enum>> InvokeHFilterMode
    {
        get {
          return Licensing.CudaDriverBindings.PointerFilterModeLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUfilter_mode_enum, CUDAInterop.cudaError_enum>> InvokeHFilterMode2
    {
        get {
          return Licensing.CudaDriverBindings.PointerFilterModeAltLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, float, CUDAInterop.cudaError_enum>> InvokeHF
    {
        get {
          return Licensing.CudaDriverBindings.PointerFloatLoaderLazy;
        }
    }

    /// <summary>
    /// Two float arguments of the same type, so swapping them compiles unnoticed.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, float, float, CUDAInterop.cudaError_enum>> InvokeHFF
    {
        get {
          return Licensing.CudaDriverBindings.PointerFloatPairLoaderLazy;
        }
    }

    /// <summary>
    /// InvokeHU5 and InvokeHU6 forward PtrUIntLoaderLazy and PtrUIntSetterLazy. These Ptr-prefixed
    /// bindings are distinct members from the Pointer-prefixed ones used above.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU5
    {
        get {
          return Licensing.CudaDriverBindings.PtrUIntLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU6
    {
        get {
          return Licensing.CudaDriverBindings.PtrUIntSetterLazy;
        }
    }

    /// <summary>
    /// InvokeHH11 to InvokeHH16 forward the PtrPair bindings in order: Loader, Setter, Binder,
    /// Resolver, Copier, Fetcher.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH11
    {
        get {
          return Licensing.CudaDriverBindings.PtrPairLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH12
    {
        get {
          return Licensing.CudaDriverBindings.PtrPairSetterLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH13
    {
        get {
          return Licensing.CudaDriverBindings.PtrPairBinderLazy;
        }
    }

    /// <summary>
    /// InvokeHHI sits among the PtrPair members and adds a signed int to the pair. It forwards
    /// PtrPairIntLoaderLazy.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, int, CUDAInterop.cudaError_enum>> InvokeHHI
    {
        get {
          return Licensing.CudaDriverBindings.PtrPairIntLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH14
    {
        get {
          return Licensing.CudaDriverBindings.PtrPairResolverLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHH2
    {
        get {
          return Licensing.CudaDriverBindings.PtrTripleLoaderLazy;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH15
    {
        get {
          return Licensing.CudaDriverBindings.PtrPairCopierLazy;
        }
    }

    /// <summary>
    /// Last of the sixteen two-IntPtr properties. A further one of this type would be told apart
    /// only by its name and the binding its getter returns.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH16
    {
        get {
          return Licensing.CudaDriverBindings.PtrPairFetcherLazy;
        }
    }

  }
}
