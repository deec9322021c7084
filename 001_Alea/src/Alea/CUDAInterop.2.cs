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
    /// Exposed as an F# module value so F# callers read it as a value, not a property call. Reading
    /// the property only hands out the Lazy; the driver entry point is not bound until .Value is
    /// first read. Every delegate here returns the driver's status as cudaError_enum, and the
    /// caller has to inspect that value itself.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHH
    {
        // The getter adds no logic of its own and only passes through the field, so any binding
        // behaviour has to be changed in CudaDriverBindings.
        get {
          return Licensing.CudaDriverBindings.cb01bbb18a88866da4dfedc8a5621f417;
        }
    }

    /// <summary>
    /// Same signature as InvokeHHHH but a different field. The types cannot tell the two apart, so
    /// swapping the names still compiles and silently calls a different entry point.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHH2
    {
        get {
          return Licensing.CudaDriverBindings.c34765377441697be0e56b0d3a37dc062;
        }
    }

    /// <summary>
    /// Takes five native-sized arguments. Each one must be a handle, a pointer or a pointer-sized
    /// count, because IntPtr is 4 bytes in a 32-bit process and 8 in a 64-bit one.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHHH
    {
        get {
          return Licensing.CudaDriverBindings.c9ba4d54cc507cfdf271968c6e255c529;
        }
    }

    /// <summary>
    /// Shares its shape with InvokeHHHHH, so check the field name, not the signature, before you
    /// reuse it.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHHH2
    {
        get {
          return Licensing.CudaDriverBindings.c95a7b3c58098f14dc2088848e36cbfc7;
        }
    }

    /// <summary>
    /// Many properties below have the same (IntPtr, IntPtr) shape, through InvokeHH16. The numeric
    /// suffix is the only thing that tells them apart at a call site.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH
    {
        get {
          return Licensing.CudaDriverBindings.c2b6d3cee0de197bc6914fb1e9fcb4498;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH2
    {
        get {
          return Licensing.CudaDriverBindings.cf573cd57fdcb8703d31fa5c06a035819;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH3
    {
        get {
          return Licensing.CudaDriverBindings.cdc5eb1515a93a1c0f36ce2461908389e;
        }
    }

    /// <summary>
    /// The byte, ushort and uint variants differ only in the width of the second argument. Passing
    /// a wider value means picking the matching variant, not casting down, or the high bits are
    /// lost.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, byte, IntPtr, CUDAInterop.cudaError_enum>> InvokeHBH
    {
        get {
          return Licensing.CudaDriverBindings.ca1836d2667104039a0643e564941b5dd;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, ushort, IntPtr, CUDAInterop.cudaError_enum>> InvokeHSH
    {
        get {
          return Licensing.CudaDriverBindings.cf61e2cf284205b7dc352eb00b5f46d7e;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, IntPtr, CUDAInterop.cudaError_enum>> InvokeHUH
    {
        get {
          return Licensing.CudaDriverBindings.c11fc2011a2b6c53a9120d5c9bbd7b2a9;
        }
    }

    /// <summary>
    /// The byte, ushort and uint variants also exist with the value in third position. Keep the
    /// order exactly as declared, because delegate parameters are positional.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHBHH
    {
        get {
          return Licensing.CudaDriverBindings.c002e1bd7f313b4eb26dc4f9791dde54b;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHSHH
    {
        get {
          return Licensing.CudaDriverBindings.c0e625f5279ea55e8d8e18b228a2a53b9;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHUHH
    {
        get {
          return Licensing.CudaDriverBindings.c17d18f0d77e8398d9213959f32921d33;
        }
    }

    /// <summary>
    /// The byte-width value again, here followed by two native-sized arguments instead of one.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, byte, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHBHH
    {
        get {
          return Licensing.CudaDriverBindings.cbecbe9a327349e47b5a314a98aefdf74;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, ushort, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHSHH
    {
        get {
          return Licensing.CudaDriverBindings.c9055d99853c7f5caa2bd0daa7db73e75;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHUHH
    {
        get {
          return Licensing.CudaDriverBindings.c21af8f1b2f8106d62695ff6d927cc830;
        }
    }

    /// <summary>
    /// Six arguments, with the narrow value in third place. Each width (byte, ushort, uint) has its
    /// own property.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, byte, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHBHHH
    {
        get {
          return Licensing.CudaDriverBindings.c1b4aaf6721cee22fac34eb045f8f2669;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, ushort, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHSHHH
    {
        get {
          return Licensing.CudaDriverBindings.cfbbfc82a73323bfa02ffa8223d14ec88;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHUHHH
    {
        get {
          return Licensing.CudaDriverBindings.c09190a6212058a0c08958f5bd7ced3c5;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH4
    {
        get {
          return Licensing.CudaDriverBindings.ca33b665d24e3fd548a47dd4dad982b3b;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH5
    {
        get {
          return Licensing.CudaDriverBindings.c774a1f19e91718633a1356b5b3895900;
        }
    }

    /// <summary>
    /// A single-handle entry. InvokeH2 through InvokeH9 share this shape and differ only in which
    /// field they return.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH
    {
        get {
          return Licensing.CudaDriverBindings.cfa7aef69e6a406b265ec1b26c4698f41;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH6
    {
        get {
          return Licensing.CudaDriverBindings.c20ba5fc1b3c3baaabe34c652d66b0cd5;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH7
    {
        get {
          return Licensing.CudaDriverBindings.c8e8330950e88af0113f010d2d26df606;
        }
    }

    /// <summary>
    /// The uint comes last here. InvokeHHU2, InvokeHHU22, InvokeHHU3 and InvokeHHU4 share this
    /// exact shape.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU
    {
        get {
          return Licensing.CudaDriverBindings.c213da76f8df67b9f96028fb0ac5c3878;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU2
    {
        get {
          return Licensing.CudaDriverBindings.c0bed33661948835dc3d8c72c704c9b3a;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH2
    {
        get {
          return Licensing.CudaDriverBindings.cab3de97c09f463f913b5368bcf5b2967;
        }
    }

    /// <summary>
    /// Takes a CUpointer_attribute_enum, so the attribute is chosen by the enum value. The last
    /// IntPtr has to point at storage big enough for whatever that attribute produces.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUpointer_attribute_enum, IntPtr, CUDAInterop.cudaError_enum>> InvokeHAttrH
    {
        get {
          return Licensing.CudaDriverBindings.c7e06e38a53b89dd9964add40eb9a4ceb;
        }
    }

    /// <summary>
    /// Same shape as InvokeHAttrH. The two differ only in the field behind them.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUpointer_attribute_enum, IntPtr, CUDAInterop.cudaError_enum>> InvokeHAttrH2
    {
        get {
          return Licensing.CudaDriverBindings.ce2baa3ccaad2c4d032004ca0a9496ded;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU
    {
        get {
          return Licensing.CudaDriverBindings.c5ecbcf3e5a93eed9724f1c2827f44992;
        }
    }

    /// <summary>
    /// Here the uint comes before a signed int. Swapping the two compiles only with an explicit
    /// cast, and then it changes the meaning.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, int, CUDAInterop.cudaError_enum>> InvokeHUI
    {
        get {
          return Licensing.CudaDriverBindings.c07bf696f718d8f04b54adeb55f4ae508;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH8
    {
        get {
          return Licensing.CudaDriverBindings.cf5b899360a1f7f8012a1982b417698f9;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH9
    {
        get {
          return Licensing.CudaDriverBindings.cebd4eb8d0ebe9ced7406d63091aa8c2f;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU22
    {
        get {
          return Licensing.CudaDriverBindings.c000965d3ba70f0e42cb56e787ea1ac89;
        }
    }

    /// <summary>
    /// Three native-sized arguments followed by a uint.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHHU
    {
        get {
          return Licensing.CudaDriverBindings.c98f3d9e5b16d3e11f628c64b4feb7280;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH3
    {
        get {
          return Licensing.CudaDriverBindings.cee15fcc8f53bb10ae9e675f0761d5dda;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH4
    {
        get {
          return Licensing.CudaDriverBindings.cbf68504320b3d289943a563fb1ad7f25;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH5
    {
        get {
          return Licensing.CudaDriverBindings.cff7a50d5c4cd194f5cf3ab59060e7eaf;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU2
    {
        get {
          return Licensing.CudaDriverBindings.c86cbc63531a9a96621f11ddbdf36839e;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH10
    {
        get {
          return Licensing.CudaDriverBindings.cb6dd9f719386caf309d0c7536df004c9;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH6
    {
        get {
          return Licensing.CudaDriverBindings.c6ad0e5000e9dac18bfbd1d049560d4de;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH7
    {
        get {
          return Licensing.CudaDriverBindings.c86357c2bdd3e946656d769ce8c3b75c1;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH8
    {
        get {
          return Licensing.CudaDriverBindings.c4097e490ad6500571af8d3537fc2bd4a;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHH
    {
        get {
          return Licensing.CudaDriverBindings.c2f68d0b2dcb00558ad3fe7bfc8d8571f;
        }
    }

    /// <summary>
    /// Takes a CUfunction_attribute_enum and writes its result through the trailing IntPtr.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUfunction_attribute_enum, IntPtr, CUDAInterop.cudaError_enum>> InvokeHFuncAttrH
    {
        get {
          return Licensing.CudaDriverBindings.cb46f1fe725909717ad631e531b84320e;
        }
    }

    /// <summary>
    /// Takes a CUfunc_cache_enum. It has no output pointer, so the status code is the only result.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUfunc_cache_enum, CUDAInterop.cudaError_enum>> InvokeHFuncCache
    {
        get {
          return Licensing.CudaDriverBindings.c2481a95e767a0c6ef03246a3de50828e;
        }
    }

    /// <summary>
    /// Takes a CUsharedconfig_enum. Like the cache variant, it only reports a status.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUsharedconfig_enum, CUDAInterop.cudaError_enum>> InvokeHSharedConfig
    {
        get {
          return Licensing.CudaDriverBindings.c7f865893e9f9cde491e5869bfb28d708;
        }
    }

    /// <summary>
    /// Argument order is one handle, then seven uints in sequence, then three IntPtrs. Mixing up
    /// the uints is easy and the compiler cannot catch it, because they all share one type.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, uint, uint, uint, uint, uint, uint, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHSevenUInt
    {
        get {
          return Licensing.CudaDriverBindings.c06ea5c3d3363744ff063974a31743ce3;
        }
    }

    /// <summary>
    /// Three signed ints after the handle.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, int, int, CUDAInterop.cudaError_enum>> InvokeHIII
    {
        get {
          return Licensing.CudaDriverBindings.cace79aacf18617a26797561da19dadf4;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU3
    {
        get {
          return Licensing.CudaDriverBindings.cb1f68f78eec2ec7e5eaf00d0410c7e1a;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU4
    {
        get {
          return Licensing.CudaDriverBindings.c5e2e45bb1bfe353cb29892d62c7f5d46;
        }
    }

    /// <summary>
    /// A signed int then a uint. InvokeHIU and InvokeHIF share the leading int and differ only in
    /// the type of the last argument.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, uint, CUDAInterop.cudaError_enum>> InvokeHIU
    {
        get {
          return Licensing.CudaDriverBindings.c7d10877927bb2fa7dfbb213f7af5ac8d;
        }
    }

    /// <summary>
    /// The float argument is passed as a 32-bit single, so a double has to be narrowed before the
    /// call.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, float, CUDAInterop.cudaError_enum>> InvokeHIF
    {
        get {
          return Licensing.CudaDriverBindings.c68cd1eb342cad78e1042fc19d9f5fed3;
        }
    }

    /// <summary>
    /// Handle, int, pointer, uint, in that order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHIHU
    {
        get {
          return Licensing.CudaDriverBindings.c53ca45e8a5dc63408b9d98bfc4d3b14b;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.cudaError_enum>> InvokeH9
    {
        get {
          return Licensing.CudaDriverBindings.c93a2865364a94568bd458548ca6c9ba6;
        }
    }

    /// <summary>
    /// InvokeHII, InvokeHIIH and InvokeHIH are separate entries whose int arguments sit in
    /// different places. Match the arity exactly.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, int, CUDAInterop.cudaError_enum>> InvokeHII
    {
        get {
          return Licensing.CudaDriverBindings.c81bcf34b737f76d1da5069353af5ac14;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, int, IntPtr, CUDAInterop.cudaError_enum>> InvokeHIIH
    {
        get {
          return Licensing.CudaDriverBindings.cfabc1da8c68ac775b10313dbd44b44e7;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, IntPtr, CUDAInterop.cudaError_enum>> InvokeHIH
    {
        get {
          return Licensing.CudaDriverBindings.c251a49919fe60affef274528005c9017;
        }
    }

    /// <summary>
    /// An int sits between two native-sized arguments.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, int, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHIH
    {
        get {
          return Licensing.CudaDriverBindings.c39dd48f6ff6441aebb999d395fd15dc0;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU3
    {
        get {
          return Licensing.CudaDriverBindings.c1280905277830bbe99cbf6220ddecf17;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHHU4
    {
        get {
          return Licensing.CudaDriverBindings.c566d054c0f9a174cfdca4b7185690925;
        }
    }

    /// <summary>
    /// This fourth four-handle entry shares its shape with InvokeHHHH, InvokeHHHH2 and InvokeHHHH3.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHH22
    {
        get {
          return Licensing.CudaDriverBindings.cf3c9b68b471a11d9d6e7a040e568408c;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHHH3
    {
        get {
          return Licensing.CudaDriverBindings.c13f4aec6168e2a227305ff275293f746;
        }
    }

    /// <summary>
    /// Takes a CUarray_format_enum followed by an int count.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUarray_format_enum, int, CUDAInterop.cudaError_enum>> InvokeHArrayFormatInt
    {
        get {
          return Licensing.CudaDriverBindings.c77c5a82252904a715a341dd94d3f0ec3;
        }
    }

    /// <summary>
    /// An int comes before the CUaddress_mode_enum, so the mode is the last argument, not the
    /// second.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, int, CUDAInterop.CUaddress_mode_enum, CUDAInterop.cudaError_enum>> InvokeHAddressMode
    {
        get {
          return Licensing.CudaDriverBindings.cd36b2cdd3eca961faa2fbb7a369d6e93;
        }
    }

    /// <summary>
    /// Takes a CUfilter_mode_enum. InvokeHFilterMode2 has the same shape but a different field.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUfilter_mode_enum, CUDAInterop.cudaError_enum>> InvokeHFilterMode
    {
        get {
          return Licensing.CudaDriverBindings.c1539952967cd79b870bbc2bac14baa13;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, CUDAInterop.CUfilter_mode_enum, CUDAInterop.cudaError_enum>> InvokeHFilterMode2
    {
        get {
          return Licensing.CudaDriverBindings.cbf1c6da12164be93af8ac1f72050ec8d;
        }
    }

    /// <summary>
    /// A single float after the handle. InvokeHFF takes two floats, in the declared order.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, float, CUDAInterop.cudaError_enum>> InvokeHF
    {
        get {
          return Licensing.CudaDriverBindings.c9d606d7e2abfa9bd122c238f089a7429;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, float, float, CUDAInterop.cudaError_enum>> InvokeHFF
    {
        get {
          return Licensing.CudaDriverBindings.c06af76eb26b0a9ea2b87e10b667552e8;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU5
    {
        get {
          return Licensing.CudaDriverBindings.cbbbda7aaf19a219ca346fc14e63c7cc7;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, uint, CUDAInterop.cudaError_enum>> InvokeHU6
    {
        get {
          return Licensing.CudaDriverBindings.c5bb439b2899c9859fd3b1cc89b2624e5;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH11
    {
        get {
          return Licensing.CudaDriverBindings.c3dfa5322cf9c249ae54eb77853ad7f59;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH12
    {
        get {
          return Licensing.CudaDriverBindings.c2c751604dae3ea413499d385379682d9;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH13
    {
        get {
          return Licensing.CudaDriverBindings.c7500c7afcb2edbe30e0b5e4a96b643df;
        }
    }

    /// <summary>
    /// A signed int after two native-sized arguments. Don't confuse it with the uint variants.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, int, CUDAInterop.cudaError_enum>> InvokeHHI
    {
        get {
          return Licensing.CudaDriverBindings.c5efad00fc6f5101593d83221009bf23d;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH14
    {
        get {
          return Licensing.CudaDriverBindings.c22cbbdd4c649167c79fcf992d5d14acb;
        }
    }

    /// <summary>
    /// A second three-handle entry alongside InvokeHHH. They differ only by field.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHHH2
    {
        get {
          return Licensing.CudaDriverBindings.c538d4b7abf5ed20ba56d84ee042248c6;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH15
    {
        get {
          return Licensing.CudaDriverBindings.c4b8c2714b1cd096d86bf181a27ee1731;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    public static Lazy<Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>> InvokeHH16
    {
        get {
          return Licensing.CudaDriverBindings.c5980e7d527b8d971b83ccc638345e90b;
        }
    }

  }
}
