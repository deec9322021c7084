/*
 * Holds lazily bound delegates for CUDA driver calls, each returning the driver's status code as
 * cudaError_enum, the enum behind the driver API's CUresult, where zero means CUDA_SUCCESS.
 * CudaDriverBindings keeps one static readonly Lazy slot per call, built through F#'s
 * LazyExtensions.Create from a factory object in Alea.CUDAInterop. DriverEntryPoints builds the
 * same kind of slot from an export name and a list of parameter types, which it hands to
 * InteropUtil.readCUDADllMethod. In both classes the slot objects are created when the class is
 * first touched, but no lookup runs until a caller reads a slot's Value. After that, the same
 * delegate is reused for every call. A caller reads Value, invokes the delegate with the arguments
 * in the order its Func type fixes, and checks the returned status itself.
 */
#pragma warning disable 1591

using static Alea.CUDAInterop;

namespace Licensing
{
    /// <summary>
    /// Every member is a static field, and all but InitFlag are readonly Lazy slots, so the class
    /// has no behaviour beyond its type initializer. That initializer runs the field initializers
    /// in textual order, allocating each factory object without invoking it. As a result, the first
    /// touch of any member constructs every factory object, while each slot's binding still waits
    /// for its own Value read. DebuggerBrowsable(Never) keeps every field out of the debugger's
    /// variable windows.
    /// </summary>
    internal static class CudaDriverBindings
    {
        /// <summary>
        /// The first parameter is itself a driver status; only this slot and the next accept one as
        /// input, and the delegate's return is a separate status for the call.
        /// LazyExtensions.Create wraps invocation of the factory in a thread-safe System.Lazy. The
        /// first reader of Value runs the factory once while concurrent readers wait. If the
        /// factory throws, that exception is cached and rethrown on each later read rather than
        /// retried.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<cudaError_enum, System.IntPtr, cudaError_enum>> EnumPtrErrorFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<cudaError_enum, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.EnumPtrErrorFactory());

        /// <summary>
        /// Same delegate type as EnumPtrErrorFactoryLazy, but with a distinct factory and Lazy, so
        /// reading one never binds the other, and one can fail while the other succeeds. Nothing
        /// guarantees that the two resolve to the same call.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<cudaError_enum, System.IntPtr, cudaError_enum>> EnumPtrErrorFactory2Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<cudaError_enum, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.EnumPtrErrorFactory2());

        /// <summary>
        /// The only argument is a 32-bit unsigned value. A negative int needs an explicit cast,
        /// which reinterprets the bits, so -1 arrives as 4294967295.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, cudaError_enum>> UintErrorFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, cudaError_enum>>(new Alea.CUDAInterop.UintErrorFactory());

        /// <summary>
        /// Any IntPtr that a callee writes through must address memory that stays fixed for the
        /// whole call, such as a pinned GCHandle or a Marshal.AllocHGlobal block. The delegate
        /// receives a raw address, which the garbage collector does not track.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrErrorFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrErrorFactory());

        /// <summary>
        /// A pointer, then a signed 32-bit int. The int keeps its size in 32-bit and 64-bit
        /// processes, while the IntPtr is 4 or 8 bytes depending on process bitness.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, cudaError_enum>> PtrIntErrorFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.PtrIntErrorFactory());

        /// <summary>
        /// A single-pointer slot under its own factory. IntPtr.Zero passes a null pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrErrorFactory2Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrErrorFactory2());

        /// <summary>
        /// One of two slots taking a StringBuilder; the other is BuilderSizeFactoryLazy. A
        /// StringBuilder is mutable, so text can come back through it, and the caller owns the
        /// buffer and its capacity. The two ints follow the buffer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.Text.StringBuilder, int, int, cudaError_enum>> BuilderIntIntErrorFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.Text.StringBuilder, int, int, cudaError_enum>>(new Alea.CUDAInterop.BuilderIntIntErrorFactory());

        /// <summary>
        /// Shares the pointer-and-int type with PtrIntErrorFactoryLazy and PtrIntErrorFactory3Lazy.
        /// Each of the three binds separately on its own first read.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, cudaError_enum>> PtrIntErrorFactory2Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.PtrIntErrorFactory2());

        /// <summary>
        /// The middle argument is a CUdevice_attribute_enum. C# does not check that an enum value
        /// is a defined member, so a cast such as (CUdevice_attribute_enum)999 compiles and is
        /// passed through as 999.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUdevice_attribute_enum, int, cudaError_enum>> PtrAttributeIntErrorFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUdevice_attribute_enum, int, cudaError_enum>>(new Alea.CUDAInterop.PtrAttributeIntErrorFactory());

        /// <summary>
        /// Third slot with the pointer-and-int type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, cudaError_enum>> PtrIntErrorFactory3Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.PtrIntErrorFactory3());

        /// <summary>
        /// Two pointers, then an int. The type cannot tell the two pointers apart, so swapping them
        /// still compiles; their order must follow the bound call's parameter order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, int, cudaError_enum>> PtrPtrIntErrorFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrIntErrorFactory());

        /// <summary>
        /// A pointer, a uint and an int. The uint and int are the same width but cover different
        /// ranges: 0 to 4294967295 against -2147483648 to 2147483647. Moving a value between them
        /// needs a cast.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, int, cudaError_enum>> PtrUintIntErrorFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, int, cudaError_enum>>(new Alea.CUDAInterop.PtrUintIntErrorFactory());

        /// <summary>
        /// Another single-pointer slot, bound on its own first read.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrErrorFactory3Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrErrorFactory3());

        /// <summary>
        /// A single-pointer slot. Reading Value from several threads at once still runs its factory
        /// only once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrErrorFactory4Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrErrorFactory4());

        /// <summary>
        /// First of the LoadNintToError series. Its eight slots, One to Eight, share the
        /// single-pointer type but are bound independently; the numbers name separate factories,
        /// not argument positions.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> LoadNintToErrorOneLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintToErrorOne());

        /// <summary>
        /// Second of the series. Reading it does not bind One, Three or any other slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> LoadNintToErrorTwoLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintToErrorTwo());

        /// <summary>
        /// Third of the LoadNintToError series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> LoadNintToErrorThreeLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintToErrorThree());

        /// <summary>
        /// Fourth of the series. One Lazy instance serves every caller, so the bound delegate is
        /// shared process-wide once built.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> LoadNintToErrorFourLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintToErrorFour());

        /// <summary>
        /// Takes no arguments, so a call returns only the status. A Func&lt;cudaError_enum&gt; is
        /// invoked as slot.Value().
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<cudaError_enum>> LoadVoidToErrorOneLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<cudaError_enum>>(new Alea.CUDAInterop.LoadVoidToErrorOne());

        /// <summary>
        /// A CUlimit_enum, then a pointer. LoadNintLimitToErrorLazy takes the same types in the
        /// opposite order. The compiler catches a swap, except for a literal 0, which C# converts
        /// implicitly to any enum type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<CUlimit_enum, System.IntPtr, cudaError_enum>> LoadLimitNintToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<CUlimit_enum, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadLimitNintToError());

        /// <summary>
        /// A pointer first, then the limit selector: the mirror of the previous slot's order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUlimit_enum, cudaError_enum>> LoadNintLimitToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUlimit_enum, cudaError_enum>>(new Alea.CUDAInterop.LoadNintLimitToError());

        /// <summary>
        /// Fifth of the LoadNintToError series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> LoadNintToErrorFiveLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintToErrorFive());

        /// <summary>
        /// Takes only a CUfunc_cache_enum. FunctionCacheLoaderLazy takes the same enum after a
        /// pointer, so the two differ by whether a handle is supplied.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<CUfunc_cache_enum, cudaError_enum>> LoadFuncCacheToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<CUfunc_cache_enum, cudaError_enum>>(new Alea.CUDAInterop.LoadFuncCacheToError());

        /// <summary>
        /// Sixth of the LoadNintToError series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> LoadNintToErrorSixLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintToErrorSix());

        /// <summary>
        /// Takes only a CUsharedconfig_enum. SharedConfigLoaderLazy puts a pointer before the same
        /// enum, mirroring the cache-enum pair.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<CUsharedconfig_enum, cudaError_enum>> LoadSharedConfigToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<CUsharedconfig_enum, cudaError_enum>>(new Alea.CUDAInterop.LoadSharedConfigToError());

        /// <summary>
        /// First of the LoadNintNintToError slots, which take two pointers and nothing else. The
        /// numbers One to Four again mark separate factories.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> LoadNintNintToErrorOneLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintToErrorOne());

        /// <summary>
        /// Second two-pointer slot of the series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> LoadNintNintToErrorTwoLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintToErrorTwo());

        /// <summary>
        /// A pointer, then a 32-bit unsigned value. An unchecked cast from ulong keeps only the low
        /// 32 bits, so 4294967296 arrives as 0; a checked conversion throws instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> LoadNintUintToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.LoadNintUintToError());

        /// <summary>
        /// Seventh of the LoadNintToError series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> LoadNintToErrorSevenLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintToErrorSeven());

        /// <summary>
        /// A pointer, then a string. A .NET string is immutable, so this argument only carries text
        /// in, and C# lets a null string through as-is.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, string, cudaError_enum>> LoadNintStringToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, string, cudaError_enum>>(new Alea.CUDAInterop.LoadNintStringToError());

        /// <summary>
        /// Third LoadNintNintToError slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> LoadNintNintToErrorThreeLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintToErrorThree());

        /// <summary>
        /// Five arguments with the uint in the middle. The type cannot tell apart the pointers on
        /// either side, so keep the first two and the last two in their declared order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, System.IntPtr, cudaError_enum>> LoadNintNintUintNintNintToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintUintNintNintToError());

        /// <summary>
        /// Fourth and last of the LoadNintNintToError series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> LoadNintNintToErrorFourLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintToErrorFour());

        /// <summary>
        /// Eighth and last of the LoadNintToError series.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> LoadNintToErrorEightLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadNintToErrorEight());

        /// <summary>
        /// Two pointers, then a string. The One, Two and Three variants share this type under
        /// separate factories, so replacing one leaves the others bound as before.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, string, cudaError_enum>> LoadNintNintStringToErrorOneLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, string, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintStringToErrorOne());

        /// <summary>
        /// Three pointers, then a string; no other slot in this class has that layout.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, string, cudaError_enum>> LoadNintNintNintStringToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, string, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintNintStringToError());

        /// <summary>
        /// Second slot taking two pointers and a string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, string, cudaError_enum>> LoadNintNintStringToErrorTwoLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, string, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintStringToErrorTwo());

        /// <summary>
        /// Third slot taking two pointers and a string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, string, cudaError_enum>> LoadNintNintStringToErrorThreeLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, string, cudaError_enum>>(new Alea.CUDAInterop.LoadNintNintStringToErrorThree());

        /// <summary>
        /// A uint first, then three pointers. UintNintNintStatusLoaderLazy has one pointer fewer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> LoadUintNintNintNintToErrorLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.LoadUintNintNintNintToError());

        /// <summary>
        /// Eight arguments: a pointer, a CUjitInputType_enum, two pointers, a string, a uint and
        /// two pointers. Compared with JitInputFactoryLazy, it has two extra pointers between the
        /// enum and the string. Code moving between the two slots must add or drop arguments three
        /// and four, not the last two.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUjitInputType_enum, System.IntPtr, System.IntPtr, string, uint, System.IntPtr, System.IntPtr, cudaError_enum>> JitInputWithNameFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUjitInputType_enum, System.IntPtr, System.IntPtr, string, uint, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.JitInputWithNameFactory());

        /// <summary>
        /// Six arguments: a pointer, a CUjitInputType_enum, a string, a uint and two pointers. Here
        /// the string follows the enum directly.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUjitInputType_enum, string, uint, System.IntPtr, System.IntPtr, cudaError_enum>> JitInputFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUjitInputType_enum, string, uint, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.JitInputFactory());

        /// <summary>
        /// Three pointers. HandleTripleAltFactoryLazy has the same type, and binding one does not
        /// bind the other.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> HandleTripleFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandleTripleFactory());

        /// <summary>
        /// A single-pointer slot, separate from the many others of that type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> HandleFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandleFactory());

        /// <summary>
        /// Two pointers. The handle-pair family (plain, Alt, Beta, Gamma, Delta, Epsilon) shares
        /// this type, each with its own factory.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> HandlePairFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandlePairFactory());

        /// <summary>
        /// Alt variant of the two-pointer handle slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> HandlePairAltFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandlePairAltFactory());

        /// <summary>
        /// Four pointers, then a uint; NintNintNintNintUintBindingLazy and
        /// DriverEntryPoints.MemAllocPitch have the same type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>> HandleQuadUintFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.HandleQuadUintFactory());

        /// <summary>
        /// Alt single-pointer slot; a Beta counterpart follows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> SingleHandleAltFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.SingleHandleAltFactory());

        /// <summary>
        /// Three pointers, under a factory separate from HandleTripleFactoryLazy's.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> HandleTripleAltFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandleTripleAltFactory());

        /// <summary>
        /// Beta member of the handle-pair family.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> HandlePairBetaFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandlePairBetaFactory());

        /// <summary>
        /// Beta single-pointer slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> SingleHandleBetaFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.SingleHandleBetaFactory());

        /// <summary>
        /// Two pointers, then a uint. The Size family (plain, Alt, Beta, Gamma) shares this type. A
        /// uint tops out at 4294967295, while an IntPtr can hold more in a 64-bit process.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> HandlePairSizeFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.HandlePairSizeFactory());

        /// <summary>
        /// Alt variant of the pointer-pointer-uint slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> HandlePairSizeAltFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.HandlePairSizeAltFactory());

        /// <summary>
        /// Gamma member of the handle-pair family.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> HandlePairGammaFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandlePairGammaFactory());

        /// <summary>
        /// Beta member of the Size family.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> HandlePairSizeBetaFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.HandlePairSizeBetaFactory());

        /// <summary>
        /// A pointer, then a string: the same type as LoadNintStringToErrorLazy and
        /// NintStringStatusLoaderLazy, bound through a different factory.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, string, cudaError_enum>> HandleStringFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, string, cudaError_enum>>(new Alea.CUDAInterop.HandleStringFactory());

        /// <summary>
        /// The second StringBuilder slot, with the same Func type as BuilderIntIntErrorFactoryLazy.
        /// Anything written into the caller's StringBuilder is meaningful only once the returned
        /// status reports success.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.Text.StringBuilder, int, int, cudaError_enum>> BuilderSizeFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.Text.StringBuilder, int, int, cudaError_enum>>(new Alea.CUDAInterop.BuilderSizeFactory());

        /// <summary>
        /// Delta member of the handle-pair family.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> HandlePairDeltaFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandlePairDeltaFactory());

        /// <summary>
        /// Takes a pointer, then a CUipcEventHandle_st by value. A struct argument is copied into
        /// the call, so the caller's own copy stays unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUipcEventHandle_st, cudaError_enum>> IpcEventHandleFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUipcEventHandle_st, cudaError_enum>>(new Alea.CUDAInterop.IpcEventHandleFactory());

        /// <summary>
        /// Epsilon member of the handle-pair family.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> HandlePairEpsilonFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandlePairEpsilonFactory());

        /// <summary>
        /// A pointer, a CUipcMemHandle_st passed by copy, then a uint. In the CUDA driver API these
        /// IPC handles are opaque 64-byte blocks that one process exports and another imports.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUipcMemHandle_st, uint, cudaError_enum>> IpcMemHandleFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUipcMemHandle_st, uint, cudaError_enum>>(new Alea.CUDAInterop.IpcMemHandleFactory());

        /// <summary>
        /// A single-pointer slot under the AltBeta factory.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> HandleAltBetaFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.HandleAltBetaFactory());

        /// <summary>
        /// Gamma member of the Size family.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> HandlePairSizeGammaFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.HandlePairSizeGammaFactory());

        /// <summary>
        /// CudaFunc loaders are named by arity: the digit counts the pointer arguments, and the
        /// letters B, C and onward mark further factories with the same arity. This one takes one
        /// pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> CudaFunc1ArgLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc1ArgLoader());

        /// <summary>
        /// Three pointers. Variants B, C and D share this type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc3ArgLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc3ArgLoader());

        /// <summary>
        /// Five pointers. Only CudaFunc6ArgLoaderLazy has more pointer-only arguments.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc5ArgLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc5ArgLoader());

        /// <summary>
        /// B variant of the three-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc3ArgLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc3ArgLoaderB());

        /// <summary>
        /// C variant of the three-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc3ArgLoaderCLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc3ArgLoaderC());

        /// <summary>
        /// D variant of the three-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc3ArgLoaderDLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc3ArgLoaderD());

        /// <summary>
        /// Four pointers. The letters B through H give seven more factories with this type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc4ArgLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc4ArgLoader());

        /// <summary>
        /// B variant of the four-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc4ArgLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc4ArgLoaderB());

        /// <summary>
        /// C variant of the four-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc4ArgLoaderCLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc4ArgLoaderC());

        /// <summary>
        /// D variant of the four-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc4ArgLoaderDLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc4ArgLoaderD());

        /// <summary>
        /// B variant of the five-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc5ArgLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc5ArgLoaderB());

        /// <summary>
        /// B variant of the one-pointer loader; C, D and E follow.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> CudaFunc1ArgLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc1ArgLoaderB());

        /// <summary>
        /// C variant of the one-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> CudaFunc1ArgLoaderCLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc1ArgLoaderC());

        /// <summary>
        /// D variant of the one-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> CudaFunc1ArgLoaderDLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc1ArgLoaderD());

        /// <summary>
        /// E variant of the one-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> CudaFunc1ArgLoaderELazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc1ArgLoaderE());

        /// <summary>
        /// E variant of the four-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc4ArgLoaderELazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc4ArgLoaderE());

        /// <summary>
        /// Six pointers, the only slot taking six pointers and nothing else. With six IntPtr
        /// parameters, the compiler gives no help with their order.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc6ArgLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc6ArgLoader());

        /// <summary>
        /// F variant of the four-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc4ArgLoaderFLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc4ArgLoaderF());

        /// <summary>
        /// G variant of the four-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc4ArgLoaderGLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc4ArgLoaderG());

        /// <summary>
        /// H variant, the last of the four-pointer loaders.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc4ArgLoaderHLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc4ArgLoaderH());

        /// <summary>
        /// C variant of the five-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc5ArgLoaderCLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc5ArgLoaderC());

        /// <summary>
        /// D variant of the five-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> CudaFunc5ArgLoaderDLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.CudaFunc5ArgLoaderD());

        /// <summary>
        /// IntPtrPairLoader One through Seven are two-pointer slots, each a separate binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrPairLoaderOneLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrPairLoaderOne());

        /// <summary>
        /// Second IntPtrPairLoader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrPairLoaderTwoLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrPairLoaderTwo());

        /// <summary>
        /// Third IntPtrPairLoader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrPairLoaderThreeLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrPairLoaderThree());

        /// <summary>
        /// A pointer, a byte, a pointer. With the ushort and uint slots that follow, it forms a
        /// trio that differs only in the middle value's width: 8, 16 or 32 bits. Narrowing a value
        /// to byte needs a cast that keeps the low bits, so 0x1234 becomes 0x34. Choose the slot
        /// whose width matches the value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, byte, System.IntPtr, cudaError_enum>> IntPtrByteIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, byte, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrByteIntPtrLoader());

        /// <summary>
        /// 16-bit member of the trio; a ushort holds 0 to 65535.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, ushort, System.IntPtr, cudaError_enum>> IntPtrUShortIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, ushort, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrUShortIntPtrLoader());

        /// <summary>
        /// 32-bit member of the trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, System.IntPtr, cudaError_enum>> IntPtrUIntIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrUIntIntPtrLoader());

        /// <summary>
        /// Two pointers, a byte, two pointers: the same 8/16/32-bit trio pattern, with an extra
        /// pointer on each side.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, byte, System.IntPtr, System.IntPtr, cudaError_enum>> TwoIntPtrByteTwoIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, byte, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.TwoIntPtrByteTwoIntPtrLoader());

        /// <summary>
        /// 16-bit member of the second trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, ushort, System.IntPtr, System.IntPtr, cudaError_enum>> TwoIntPtrUShortTwoIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, ushort, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.TwoIntPtrUShortTwoIntPtrLoader());

        /// <summary>
        /// 32-bit member of the second trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, System.IntPtr, cudaError_enum>> TwoIntPtrUIntTwoIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.TwoIntPtrUIntTwoIntPtrLoader());

        /// <summary>
        /// A pointer, a byte, two pointers: a third trio, with one pointer before the value and two
        /// after it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, byte, System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrByteTwoIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, byte, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrByteTwoIntPtrLoader());

        /// <summary>
        /// 16-bit member of the third trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, ushort, System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrUShortTwoIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, ushort, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrUShortTwoIntPtrLoader());

        /// <summary>
        /// 32-bit member of the third trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrUIntTwoIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrUIntTwoIntPtrLoader());

        /// <summary>
        /// Two pointers, a byte, three pointers: the fourth trio, six arguments in all.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, byte, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> TwoIntPtrByteThreeIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, byte, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.TwoIntPtrByteThreeIntPtrLoader());

        /// <summary>
        /// 16-bit member of the fourth trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, ushort, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> TwoIntPtrUShortThreeIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, ushort, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.TwoIntPtrUShortThreeIntPtrLoader());

        /// <summary>
        /// 32-bit member of the fourth trio.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> TwoIntPtrUIntThreeIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.TwoIntPtrUIntThreeIntPtrLoader());

        /// <summary>
        /// Fourth IntPtrPairLoader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrPairLoaderFourLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrPairLoaderFour());

        /// <summary>
        /// Fifth IntPtrPairLoader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrPairLoaderFiveLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrPairLoaderFive());

        /// <summary>
        /// A single-pointer slot under its own factory.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> SingleIntPtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.SingleIntPtrLoader());

        /// <summary>
        /// Sixth IntPtrPairLoader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrPairLoaderSixLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrPairLoaderSix());

        /// <summary>
        /// Seventh and last IntPtrPairLoader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> IntPtrPairLoaderSevenLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.IntPtrPairLoaderSeven());

        /// <summary>
        /// Two pointers, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> IntPtrPairUIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.IntPtrPairUIntLoader());

        /// <summary>
        /// B variant of the pointer-pointer-uint loader; the C variant comes further down.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> PointerPointerUintLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerUintLoaderB());

        /// <summary>
        /// PointerLoader A to G and the unlettered PointerLoaderLazy are single-pointer slots, each
        /// bound independently.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PointerLoaderALazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerLoaderA());

        /// <summary>
        /// A pointer, a CUpointer_attribute_enum, a pointer; the B variant has the same type. Any
        /// integer cast to the enum compiles.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUpointer_attribute_enum, System.IntPtr, cudaError_enum>> PointerAttributeLoaderALazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUpointer_attribute_enum, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerAttributeLoaderA());

        /// <summary>
        /// B variant of the pointer-attribute loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUpointer_attribute_enum, System.IntPtr, cudaError_enum>> PointerAttributeLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUpointer_attribute_enum, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerAttributeLoaderB());

        /// <summary>
        /// A pointer, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PointerUintLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerUintLoader());

        /// <summary>
        /// A pointer, a uint, an int.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, int, cudaError_enum>> PointerUintIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, int, cudaError_enum>>(new Alea.CUDAInterop.PointerUintIntLoader());

        /// <summary>
        /// Two pointers, A variant; B and C follow.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PointerPointerLoaderALazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerLoaderA());

        /// <summary>
        /// B variant of the two-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PointerPointerLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerLoaderB());

        /// <summary>
        /// C variant of the pointer-pointer-uint loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> PointerPointerUintLoaderCLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerUintLoaderC());

        /// <summary>
        /// Three pointers, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>> PointerPointerPointerUintLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerPointerUintLoader());

        /// <summary>
        /// PointerLoader B.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PointerLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerLoaderB());

        /// <summary>
        /// PointerLoader C.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PointerLoaderCLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerLoaderC());

        /// <summary>
        /// PointerLoader D.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PointerLoaderDLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerLoaderD());

        /// <summary>
        /// B variant of the pointer-uint loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PointerUintLoaderBLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerUintLoaderB());

        /// <summary>
        /// C variant of the two-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PointerPointerLoaderCLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerLoaderC());

        /// <summary>
        /// PointerLoader E.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PointerLoaderELazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerLoaderE());

        /// <summary>
        /// PointerLoader F.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PointerLoaderFLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerLoaderF());

        /// <summary>
        /// PointerLoader G.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PointerLoaderGLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerLoaderG());

        /// <summary>
        /// Three pointers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> PointerPointerPointerLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerPointerLoader());

        /// <summary>
        /// A pointer, a CUfunction_attribute_enum, a pointer: the same parameter types as
        /// DriverEntryPoints.FuncGetAttribute. This slot is bound through a factory object rather
        /// than an export name, so the two resolve separately.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUfunction_attribute_enum, System.IntPtr, cudaError_enum>> FunctionAttributeLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUfunction_attribute_enum, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.FunctionAttributeLoader());

        /// <summary>
        /// A pointer, then a CUfunc_cache_enum; LoadFuncCacheToErrorLazy is the form without the
        /// handle.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUfunc_cache_enum, cudaError_enum>> FunctionCacheLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUfunc_cache_enum, cudaError_enum>>(new Alea.CUDAInterop.FunctionCacheLoader());

        /// <summary>
        /// A pointer, then a CUsharedconfig_enum.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUsharedconfig_enum, cudaError_enum>> SharedConfigLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUsharedconfig_enum, cudaError_enum>>(new Alea.CUDAInterop.SharedConfigLoader());

        /// <summary>
        /// Eleven arguments: a pointer, seven uints, three pointers. The shape lines up with the
        /// driver's kernel launch parameters: function, grid x/y/z, block x/y/z, dynamic
        /// shared-memory bytes, stream, parameter array and extra. For example, 1024 threads as 4
        /// blocks of 256 gives 4,1,1 and 256,1,1.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, uint, uint, uint, uint, uint, uint, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> KernelLaunchLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, uint, uint, uint, uint, uint, uint, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.KernelLaunchLoader());

        /// <summary>
        /// A pointer, then three signed ints, unlike the uint dimensions of the launch slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, int, int, cudaError_enum>> PointerInt3LoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, int, int, cudaError_enum>>(new Alea.CUDAInterop.PointerInt3Loader());

        /// <summary>
        /// A pointer, then a uint; PointerUIntQueryLoaderLazy shares the type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PointerUIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerUIntLoader());

        /// <summary>
        /// Query variant of the pointer-uint loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PointerUIntQueryLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerUIntQueryLoader());

        /// <summary>
        /// A pointer, an int, a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, uint, cudaError_enum>> PointerIntUIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerIntUIntLoader());

        /// <summary>
        /// A pointer, an int, a float. A float is IEEE single precision, about 7 significant
        /// digits, so a double needs an explicit cast and loses precision; 0.1 becomes 0.100000001.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, float, cudaError_enum>> PointerIntFloatLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, float, cudaError_enum>>(new Alea.CUDAInterop.PointerIntFloatLoader());

        /// <summary>
        /// A pointer, an int, a pointer, a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, System.IntPtr, uint, cudaError_enum>> PointerIntPointerUIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerIntPointerUIntLoader());

        /// <summary>
        /// The unlettered single-pointer slot, distinct from PointerLoader A to G.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PointerLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerLoader());

        /// <summary>
        /// A pointer and two ints; PtrIntPairLoaderLazy has the same type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, int, cudaError_enum>> PointerIntIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, int, cudaError_enum>>(new Alea.CUDAInterop.PointerIntIntLoader());

        /// <summary>
        /// A pointer, two ints, a pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, int, System.IntPtr, cudaError_enum>> PointerIntIntPointerLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, int, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerIntIntPointerLoader());

        /// <summary>
        /// A pointer, an int, a pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, System.IntPtr, cudaError_enum>> PointerIntPointerLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerIntPointerLoader());

        /// <summary>
        /// A pointer, a pointer, an int, a pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, int, System.IntPtr, cudaError_enum>> PointerPointerIntPointerLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, int, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerIntPointerLoader());

        /// <summary>
        /// A pointer, a pointer, a uint; the SizeQuery loader shares the type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> PointerPointerSizeLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerSizeLoader());

        /// <summary>
        /// Query variant of the previous slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> PointerPointerSizeQueryLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PointerPointerSizeQueryLoader());

        /// <summary>
        /// Four pointers; the Alt loader has the same type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> FourPointerLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.FourPointerLoader());

        /// <summary>
        /// Alt variant of the four-pointer loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> FourPointerAltLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.FourPointerAltLoader());

        /// <summary>
        /// A pointer, a CUarray_format_enum, an int.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUarray_format_enum, int, cudaError_enum>> PointerFormatIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUarray_format_enum, int, cudaError_enum>>(new Alea.CUDAInterop.PointerFormatIntLoader());

        /// <summary>
        /// A pointer, an int, a CUaddress_mode_enum; here the enum comes last.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, CUaddress_mode_enum, cudaError_enum>> PointerIntAddressModeLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, CUaddress_mode_enum, cudaError_enum>>(new Alea.CUDAInterop.PointerIntAddressModeLoader());

        /// <summary>
        /// A pointer, then a CUfilter_mode_enum; the Alt slot has the same type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUfilter_mode_enum, cudaError_enum>> PointerFilterModeLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUfilter_mode_enum, cudaError_enum>>(new Alea.CUDAInterop.PointerFilterModeLoader());

        /// <summary>
        /// Alt variant of the filter-mode loader.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUfilter_mode_enum, cudaError_enum>> PointerFilterModeAltLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, CUfilter_mode_enum, cudaError_enum>>(new Alea.CUDAInterop.PointerFilterModeAltLoader());

        /// <summary>
        /// A pointer, then one float.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, float, cudaError_enum>> PointerFloatLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, float, cudaError_enum>>(new Alea.CUDAInterop.PointerFloatLoader());

        /// <summary>
        /// A pointer, then two floats; the type cannot catch a swap of the two floats.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, float, float, cudaError_enum>> PointerFloatPairLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, float, float, cudaError_enum>>(new Alea.CUDAInterop.PointerFloatPairLoader());

        /// <summary>
        /// The PtrUInt Loader, Setter and Fetcher share the pointer-uint type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PtrUIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrUIntLoader());

        /// <summary>
        /// Setter variant of the pointer-uint slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PtrUIntSetterLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrUIntSetter());

        /// <summary>
        /// PtrPair Loader, Setter, Binder, Resolver, Copier, Fetcher, Query, Reader and Starter all
        /// share the two-pointer type. Only the suffixes tell the factories apart, and the Func
        /// type gives no hint which one a call needs.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairLoader());

        /// <summary>
        /// Setter member of the PtrPair group.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairSetterLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairSetter());

        /// <summary>
        /// Binder member of the PtrPair group.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairBinderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairBinder());

        /// <summary>
        /// Two pointers, then an int.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, int, cudaError_enum>> PtrPairIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.PtrPairIntLoader());

        /// <summary>
        /// Resolver member of the PtrPair group.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairResolverLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairResolver());

        /// <summary>
        /// Three pointers; PtrTripleSetterLazy has the same type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> PtrTripleLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrTripleLoader());

        /// <summary>
        /// Copier member of the PtrPair group.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairCopierLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairCopier());

        /// <summary>
        /// Fetcher member of the PtrPair group.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairFetcherLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairFetcher());

        /// <summary>
        /// Setter variant of the three-pointer slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> PtrTripleSetterLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrTripleSetter());

        /// <summary>
        /// Query member of the PtrPair group.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairQueryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairQuery());

        /// <summary>
        /// Reader member of the PtrPair group.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairReaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairReader());

        /// <summary>
        /// PtrLoader, PtrSetter and PtrReader are single-pointer slots.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrLoader());

        /// <summary>
        /// PtrSetter, a single-pointer slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrSetterLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrSetter());

        /// <summary>
        /// Two pointers, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> PtrPairUIntLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrPairUIntLoader());

        /// <summary>
        /// Starter member of the PtrPair group.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPairStarterLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPairStarter());

        /// <summary>
        /// Takes only a ulong, which is 64 bits in every process, unlike IntPtr, whose size follows
        /// bitness. This is one of four slots that take a ulong.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<ulong, cudaError_enum>> ULongLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<ulong, cudaError_enum>>(new Alea.CUDAInterop.ULongLoader());

        /// <summary>
        /// A pointer, then a ulong; the Setter variant shares the type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, ulong, cudaError_enum>> PtrULongLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, ulong, cudaError_enum>>(new Alea.CUDAInterop.PtrULongLoader());

        /// <summary>
        /// Setter variant of the pointer-ulong slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, ulong, cudaError_enum>> PtrULongSetterLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, ulong, cudaError_enum>>(new Alea.CUDAInterop.PtrULongSetter());

        /// <summary>
        /// Takes only a ulong, like ULongLoaderLazy, but is bound separately.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<ulong, cudaError_enum>> ULongSetterLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<ulong, cudaError_enum>>(new Alea.CUDAInterop.ULongSetter());

        /// <summary>
        /// A pointer and two ints.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, int, cudaError_enum>> PtrIntPairLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, int, int, cudaError_enum>>(new Alea.CUDAInterop.PtrIntPairLoader());

        /// <summary>
        /// Fetcher variant of the pointer-uint slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PtrUIntFetcherLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrUIntFetcher());

        /// <summary>
        /// PtrReader, a single-pointer slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrReaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrReader());

        /// <summary>
        /// A single pointer. The StatusLoader names describe what every slot here returns: a driver
        /// status.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> NintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintStatusLoader());

        /// <summary>
        /// Two pointers, then two uints.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>> NintNintUintUintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintUintStatusLoader());

        /// <summary>
        /// Two pointers; numbered variants 2 and 3 follow.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> NintNintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintNintStatusLoader());

        /// <summary>
        /// Three pointers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> NintNintNintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintNintNintStatusLoader());

        /// <summary>
        /// A pointer, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> NintUintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintUintStatusLoader());

        /// <summary>
        /// A uint, then two pointers; the 2 variant shares the type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, System.IntPtr, System.IntPtr, cudaError_enum>> UintNintNintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.UintNintNintStatusLoader());

        /// <summary>
        /// Second uint-pointer-pointer slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, System.IntPtr, System.IntPtr, cudaError_enum>> UintNintNintStatusLoader2Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.UintNintNintStatusLoader2());

        /// <summary>
        /// Second two-pointer status slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> NintNintStatusLoader2Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintNintStatusLoader2());

        /// <summary>
        /// Two strings, then a CUoutput_mode_enum; no other slot takes two strings, and both carry
        /// text in only. In the driver API, the enum's members select key-value-pair or CSV output.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<string, string, CUoutput_mode_enum, cudaError_enum>> StringStringOutputModeStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<string, string, CUoutput_mode_enum, cudaError_enum>>(new Alea.CUDAInterop.StringStringOutputModeStatusLoader());

        /// <summary>
        /// No arguments. StatusLoader2, StatusLoader3, NoArgFactoryLazy and LoadVoidToErrorOneLazy
        /// share the type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<cudaError_enum>> StatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<cudaError_enum>>(new Alea.CUDAInterop.StatusLoader());

        /// <summary>
        /// Second argument-less status slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<cudaError_enum>> StatusLoader2Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<cudaError_enum>>(new Alea.CUDAInterop.StatusLoader2());

        /// <summary>
        /// A pointer, then two uints.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, uint, cudaError_enum>> NintUintUintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, uint, cudaError_enum>>(new Alea.CUDAInterop.NintUintUintStatusLoader());

        /// <summary>
        /// A pointer, a uint, an int, a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, int, uint, cudaError_enum>> NintUintIntUintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, int, uint, cudaError_enum>>(new Alea.CUDAInterop.NintUintIntUintStatusLoader());

        /// <summary>
        /// Third two-pointer status slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> NintNintStatusLoader3Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintNintStatusLoader3());

        /// <summary>
        /// A pointer, a pointer, a uint, a CUGLDeviceList_enum. This is the OpenGL counterpart of
        /// the Direct3D 9, 10 and 11 device-list slots.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, CUGLDeviceList_enum, cudaError_enum>> NintNintUintGLDeviceListStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, CUGLDeviceList_enum, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintGLDeviceListStatusLoader());

        /// <summary>
        /// A pointer, a uint, an int.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, int, cudaError_enum>> NintUintIntStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, int, cudaError_enum>>(new Alea.CUDAInterop.NintUintIntStatusLoader());

        /// <summary>
        /// Third argument-less status slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<cudaError_enum>> StatusLoader3Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<cudaError_enum>>(new Alea.CUDAInterop.StatusLoader3());

        /// <summary>
        /// A single uint; variants 2 and 3 share the type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, cudaError_enum>> UintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, cudaError_enum>>(new Alea.CUDAInterop.UintStatusLoader());

        /// <summary>
        /// Two pointers, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> NintNintUintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintStatusLoader());

        /// <summary>
        /// Second single-uint status slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, cudaError_enum>> UintStatusLoader2Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, cudaError_enum>>(new Alea.CUDAInterop.UintStatusLoader2());

        /// <summary>
        /// Third single-uint status slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, cudaError_enum>> UintStatusLoader3Lazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, cudaError_enum>>(new Alea.CUDAInterop.UintStatusLoader3());

        /// <summary>
        /// The only slot taking exactly two uints and nothing else.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, uint, cudaError_enum>> UintUintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, uint, cudaError_enum>>(new Alea.CUDAInterop.UintUintStatusLoader());

        /// <summary>
        /// A pointer, a pointer, a uint, a pointer; the same type as PtrPtrUintPtrFactoryLazy and
        /// the NintNintUintNint bindings.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, cudaError_enum>> NintNintUintNintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintNintStatusLoader());

        /// <summary>
        /// A uint, then a pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, System.IntPtr, cudaError_enum>> UintNintStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.UintNintStatusLoader());

        /// <summary>
        /// A pointer, then a string.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, string, cudaError_enum>> NintStringStatusLoaderLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, string, cudaError_enum>>(new Alea.CUDAInterop.NintStringStatusLoader());

        /// <summary>
        /// A pointer, a pointer, a uint, a pointer, a CUd3d9DeviceList_enum. The Direct3D 10 and 11
        /// slots differ only in the enum type, and an enum of one type does not convert to another
        /// without a cast.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, CUd3d9DeviceList_enum, cudaError_enum>> D3d9DeviceListPtrFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, CUd3d9DeviceList_enum, cudaError_enum>>(new Alea.CUDAInterop.D3d9DeviceListPtrFactory());

        /// <summary>
        /// A pointer, a pointer, a uint, a pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, cudaError_enum>> PtrPtrUintPtrFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrUintPtrFactory());

        /// <summary>
        /// A pointer, a uint, a pointer, an int; the NintUintNintInt bindings share the type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, System.IntPtr, int, cudaError_enum>> PtrUintPtrIntFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.PtrUintPtrIntFactory());

        /// <summary>
        /// PtrOnly and its Second to Sixth variants are single-pointer slots.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrOnlyFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrOnlyFactory());

        /// <summary>
        /// Two pointers, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> PtrPtrUintOnlyFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrUintOnlyFactory());

        /// <summary>
        /// A pointer, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PtrUintOnlyFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrUintOnlyFactory());

        /// <summary>
        /// Second PtrOnly variant.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrOnlySecondFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrOnlySecondFactory());

        /// <summary>
        /// A uint, then a pointer; the Alt slot shares the type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, System.IntPtr, cudaError_enum>> UintPtrOnlyFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.UintPtrOnlyFactory());

        /// <summary>
        /// Alt variant of the uint-pointer slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, System.IntPtr, cudaError_enum>> UintPtrAltFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.UintPtrAltFactory());

        /// <summary>
        /// Alt variant of the pointer-uint slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> PtrUintAltFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrUintAltFactory());

        /// <summary>
        /// Four pointers, then two uints.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>> PtrPtrPtrPtrUintUintFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrPtrPtrUintUintFactory());

        /// <summary>
        /// Two pointers, then two uints; Second and Third variants follow.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>> PtrPtrUintUintFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrUintUintFactory());

        /// <summary>
        /// Second variant of the two-pointer, two-uint slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>> PtrPtrUintUintSecondFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrUintUintSecondFactory());

        /// <summary>
        /// Third variant of the two-pointer, two-uint slot.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>> PtrPtrUintUintThirdFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrUintUintThirdFactory());

        /// <summary>
        /// Three pointers, then two uints.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>> PtrPtrPtrUintUintFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, uint, uint, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrPtrUintUintFactory());

        /// <summary>
        /// Third PtrOnly variant.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrOnlyThirdFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrOnlyThirdFactory());

        /// <summary>
        /// No arguments, like the StatusLoader slots, but under its own factory.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<cudaError_enum>> NoArgFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<cudaError_enum>>(new Alea.CUDAInterop.NoArgFactory());

        /// <summary>
        /// Fourth PtrOnly variant.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrOnlyFourthFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrOnlyFourthFactory());

        /// <summary>
        /// Three pointers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> PtrPtrPtrFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrPtrFactory());

        /// <summary>
        /// Fifth PtrOnly variant.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrOnlyFifthFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrOnlyFifthFactory());

        /// <summary>
        /// Sixth and last PtrOnly variant.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> PtrOnlySixthFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrOnlySixthFactory());

        /// <summary>
        /// Two pointers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> PtrPtrOnlyFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.PtrPtrOnlyFactory());

        /// <summary>
        /// The Direct3D 10 counterpart of D3d9DeviceListPtrFactoryLazy; only the final enum type
        /// differs.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, CUd3d10DeviceList_enum, cudaError_enum>> D3d10DeviceListPtrFactoryLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, CUd3d10DeviceList_enum, cudaError_enum>>(new Alea.CUDAInterop.D3d10DeviceListPtrFactory());

        /// <summary>
        /// The NintNintUint bindings, plain and Second to Fifth, all take two pointers and a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> NintNintUintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintBinding());

        /// <summary>
        /// A pointer, a pointer, a uint, a pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, cudaError_enum>> NintNintUintNintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintNintBinding());

        /// <summary>
        /// A pointer, a uint, a pointer, an int.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, System.IntPtr, int, cudaError_enum>> NintUintNintIntBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.NintUintNintIntBinding());

        /// <summary>
        /// A single pointer; Second and Third variants follow.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> NintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintBinding());

        /// <summary>
        /// A pointer, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> NintUintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintUintBinding());

        /// <summary>
        /// Second single-pointer binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> NintBindingSecondLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintBindingSecond());

        /// <summary>
        /// A uint, then a pointer.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, System.IntPtr, cudaError_enum>> UintNintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.UintNintBinding());

        /// <summary>
        /// Second uint-pointer binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<uint, System.IntPtr, cudaError_enum>> UintNintBindingSecondLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.UintNintBindingSecond());

        /// <summary>
        /// Second pointer-uint binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> NintUintBindingSecondLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintUintBindingSecond());

        /// <summary>
        /// Second NintNintUint binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> NintNintUintBindingSecondLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintBindingSecond());

        /// <summary>
        /// Third NintNintUint binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> NintNintUintBindingThirdLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintBindingThird());

        /// <summary>
        /// Fourth NintNintUint binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> NintNintUintBindingFourthLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintBindingFourth());

        /// <summary>
        /// Three pointers, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>> NintNintNintUintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintNintUintBinding());

        /// <summary>
        /// Four pointers, then a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>> NintNintNintNintUintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintNintNintUintBinding());

        /// <summary>
        /// Two pointers.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> NintNintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintNintBinding());

        /// <summary>
        /// The Direct3D 11 counterpart of the device-list slots, taking a CUd3d11DeviceList_enum
        /// last.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, CUd3d11DeviceList_enum, cudaError_enum>> NintNintUintNintDeviceListBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, CUd3d11DeviceList_enum, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintNintDeviceListBinding());

        /// <summary>
        /// Fifth NintNintUint binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> NintNintUintBindingFifthLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintBindingFifth());

        /// <summary>
        /// Second pointer-pointer-uint-pointer binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, cudaError_enum>> NintNintUintNintBindingSecondLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintNintUintNintBindingSecond());

        /// <summary>
        /// Second pointer-uint-pointer-int binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, System.IntPtr, int, cudaError_enum>> NintUintNintIntBindingSecondLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, uint, System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.NintUintNintIntBindingSecond());

        /// <summary>
        /// Third single-pointer binding.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> NintBindingThirdLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, cudaError_enum>>(new Alea.CUDAInterop.NintBindingThird());

        /// <summary>
        /// A pointer, a pointer, an int, a pointer, a uint.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, int, System.IntPtr, uint, cudaError_enum>> NintNintIntNintUintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, int, System.IntPtr, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintIntNintUintBinding());

        /// <summary>
        /// Five pointers, then an int.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, int, cudaError_enum>> NintNintNintNintNintIntBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, int, cudaError_enum>>(new Alea.CUDAInterop.NintNintNintNintNintIntBinding());

        /// <summary>
        /// Five pointers, an int and a uint: seven arguments.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, int, uint, cudaError_enum>> NintNintNintNintNintIntUintBindingLazy = Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, int, uint, cudaError_enum>>(new Alea.CUDAInterop.NintNintNintNintNintIntUintBinding());

        /// <summary>
        /// A Lazy&lt;Unit&gt; carries no value, so reading Value only runs UnitInitializer's side
        /// effects. The thread-safe Lazy makes them happen at most once, even with concurrent
        /// readers, and a thrown failure is cached and rethrown like the other slots.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Microsoft.FSharp.Core.Unit> UnitLazy = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Core.Unit>(new Alea.CUDAInterop.UnitInitializer());

        /// <summary>
        /// A static int that starts at zero before anything assigns it. Unlike the slots, it is not
        /// readonly, so its value can change after type initialization.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int InitFlag;
    }

    /// <summary>
    /// Driver entry points bound by their export names through InteropUtil, for the closures and the
    /// CUDAInterop members whose driver calls have no bound slot in CudaDriverBindings. Each is bound
    /// on first use.
    /// </summary>
    internal static class DriverEntryPoints
    {
        /// <summary>
        /// Builds a slot whose factory calls readCUDADllMethod with the export name, a fixed
        /// cudaError_enum return type and the listed parameter types. The Type list travels
        /// separately from T, so it must name T's parameters in the same order and count;
        /// Func&lt;IntPtr, uint, cudaError_enum&gt; goes with typeof(IntPtr), typeof(uint).
        /// Lazy&lt;T&gt;(Func&lt;T&gt;) defaults to thread-safe ExecutionAndPublication, so
        /// concurrent first readers share one lookup. A lookup that throws is rethrown on every
        /// later read.
        /// </summary>
        private static System.Lazy<T> Bind<T>(string entryPoint, params System.Type[] parameterTypes) where T : System.Delegate
        {
            // The lambda reads InteropUtil.Instance at the first Value read, not when the slot is
            // built, so that instance is not touched during DriverEntryPoints' type
            // initialization. Each field's params array is built at its own call site, so no two
            // slots share one.
            return new System.Lazy<T>(() => Alea.InteropUtil.Instance.readCUDADllMethod<T>(entryPoint, typeof(cudaError_enum), parameterTypes));
        }

        /// <summary>
        /// cuDriverGetVersion writes an int encoded as 1000 × major + 10 × minor, so version 12.2
        /// arrives as 12020. The pointer must address four writable bytes.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> DriverGetVersion = Bind<System.Func<System.IntPtr, cudaError_enum>>("cuDriverGetVersion", typeof(System.IntPtr));
        /// <summary>
        /// Writes the count of compute-capable devices as an int. The driver API requires cuInit to
        /// have succeeded before this and most other calls, and otherwise returns a not-initialized
        /// status.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> DeviceGetCount = Bind<System.Func<System.IntPtr, cudaError_enum>>("cuDeviceGetCount", typeof(System.IntPtr));
        /// <summary>
        /// The _v2 export writes a size_t, so the pointer must address a pointer-sized slot. The
        /// int is a device handle as produced by DeviceGet.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, cudaError_enum>> DeviceTotalMem = Bind<System.Func<System.IntPtr, int, cudaError_enum>>("cuDeviceTotalMem_v2", typeof(System.IntPtr), typeof(int));
        /// <summary>
        /// The new stream's handle is written through the pointer. Flags 0 give a stream that
        /// synchronizes with the legacy default stream; 1, CU_STREAM_NON_BLOCKING, gives one that
        /// does not.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> StreamCreate = Bind<System.Func<System.IntPtr, uint, cudaError_enum>>("cuStreamCreate", typeof(System.IntPtr), typeof(uint));
        /// <summary>
        /// The event handle is written through the pointer. Flags 0 give a timed event; an event
        /// created with the disable-timing flag cannot be used with EventElapsedTime.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, uint, cudaError_enum>> EventCreate = Bind<System.Func<System.IntPtr, uint, cudaError_enum>>("cuEventCreate", typeof(System.IntPtr), typeof(uint));
        /// <summary>
        /// The first pointer receives a float in milliseconds, with a resolution of about half a
        /// microsecond. The handles are start, then end. If either event has not completed, the
        /// driver returns CUDA_ERROR_NOT_READY.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> EventElapsedTime = Bind<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>("cuEventElapsedTime", typeof(System.IntPtr), typeof(System.IntPtr), typeof(System.IntPtr));
        /// <summary>
        /// The output int comes first, the attribute selector second and the function handle last,
        /// unlike the many slots where a handle leads.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, CUfunction_attribute_enum, System.IntPtr, cudaError_enum>> FuncGetAttribute = Bind<System.Func<System.IntPtr, CUfunction_attribute_enum, System.IntPtr, cudaError_enum>>("cuFuncGetAttribute", typeof(System.IntPtr), typeof(CUfunction_attribute_enum), typeof(System.IntPtr));
        /// <summary>
        /// Takes the output int pointer, function, block size and dynamic shared-memory bytes. For
        /// a 256-thread block with no dynamic shared memory, pass 256 and IntPtr.Zero; the driver
        /// writes how many such blocks fit on one multiprocessor.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, int, System.IntPtr, cudaError_enum>> OccupancyMaxActiveBlocksPerMultiprocessor = Bind<System.Func<System.IntPtr, System.IntPtr, int, System.IntPtr, cudaError_enum>>("cuOccupancyMaxActiveBlocksPerMultiprocessor", typeof(System.IntPtr), typeof(System.IntPtr), typeof(int), typeof(System.IntPtr));
        /// <summary>
        /// Same as the previous slot plus a trailing flags word; 0 selects the default behaviour,
        /// matching the unflagged call.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, int, System.IntPtr, uint, cudaError_enum>> OccupancyMaxActiveBlocksPerMultiprocessorWithFlags = Bind<System.Func<System.IntPtr, System.IntPtr, int, System.IntPtr, uint, cudaError_enum>>("cuOccupancyMaxActiveBlocksPerMultiprocessorWithFlags", typeof(System.IntPtr), typeof(System.IntPtr), typeof(int), typeof(System.IntPtr), typeof(uint));
        /// <summary>
        /// The string is the kernel's symbol name as stored in the module; for C++ kernels not
        /// declared extern "C", that is the mangled name. A name that is not found returns
        /// CUDA_ERROR_NOT_FOUND.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, string, cudaError_enum>> ModuleGetFunction = Bind<System.Func<System.IntPtr, System.IntPtr, string, cudaError_enum>>("cuModuleGetFunction", typeof(System.IntPtr), typeof(System.IntPtr), typeof(string));
        /// <summary>
        /// Two outputs, the global's device address and its size in bytes. The driver API ignores
        /// either one when it is null.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, string, cudaError_enum>> ModuleGetGlobal = Bind<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, string, cudaError_enum>>("cuModuleGetGlobal_v2", typeof(System.IntPtr), typeof(System.IntPtr), typeof(System.IntPtr), typeof(string));
        /// <summary>
        /// The image goes in as a string, so this slot carries text images such as PTX;
        /// ModuleLoadDataEx takes the image as a pointer instead.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, string, cudaError_enum>> ModuleLoadData = Bind<System.Func<System.IntPtr, string, cudaError_enum>>("cuModuleLoadData", typeof(System.IntPtr), typeof(string));
        /// <summary>
        /// The ordinal runs from 0 to DeviceGetCount's result minus one. With two GPUs the valid
        /// ordinals are 0 and 1, and 2 returns CUDA_ERROR_INVALID_DEVICE.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, int, cudaError_enum>> DeviceGet = Bind<System.Func<System.IntPtr, int, cudaError_enum>>("cuDeviceGet", typeof(System.IntPtr), typeof(int));
        /// <summary>
        /// Reports the device of the calling thread's current context, so the result depends on the
        /// thread that invokes the delegate, not on the thread that bound it.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> CtxGetDevice = Bind<System.Func<System.IntPtr, cudaError_enum>>("cuCtxGetDevice", typeof(System.IntPtr));
        /// <summary>
        /// Given any address inside an allocation, writes that allocation's base and size. For a
        /// 4096-byte block at base B, passing B + 100 yields B and 4096. Either output may be null.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> MemGetAddressRange = Bind<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>("cuMemGetAddressRange_v2", typeof(System.IntPtr), typeof(System.IntPtr), typeof(System.IntPtr));
        /// <summary>
        /// Work queued on the stream after this call waits until the event completes. A flags value
        /// of 0 is the default.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> StreamWaitEvent = Bind<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>("cuStreamWaitEvent", typeof(System.IntPtr), typeof(System.IntPtr), typeof(uint));
        /// <summary>
        /// The size is an IntPtr so that it stays pointer-sized like size_t. The driver API returns
        /// CUDA_ERROR_INVALID_VALUE for a zero size.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> MemAlloc = Bind<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>("cuMemAlloc_v2", typeof(System.IntPtr), typeof(System.IntPtr));
        /// <summary>
        /// The flags must be 1 (CU_MEM_ATTACH_GLOBAL) or 2 (CU_MEM_ATTACH_HOST). The address
        /// written is usable from both host and device.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>> MemAllocManaged = Bind<System.Func<System.IntPtr, System.IntPtr, uint, cudaError_enum>>("cuMemAllocManaged", typeof(System.IntPtr), typeof(System.IntPtr), typeof(uint));
        /// <summary>
        /// Writes a page-locked host pointer, which belongs to the driver and is released through
        /// the driver's host-free call rather than Marshal.FreeHGlobal.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> MemAllocHost = Bind<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>("cuMemAllocHost_v2", typeof(System.IntPtr), typeof(System.IntPtr));
        /// <summary>
        /// Takes the output device pointer, an output pitch, the width in bytes, the height, and
        /// the element size, which the driver accepts only as 4, 8 or 16. Row r starts at base + r
        /// × pitch, and the chosen pitch can exceed the width, so a 100-byte row may get a larger
        /// pitch.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>> MemAllocPitch = Bind<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, System.IntPtr, uint, cudaError_enum>>("cuMemAllocPitch_v2", typeof(System.IntPtr), typeof(System.IntPtr), typeof(System.IntPtr), typeof(System.IntPtr), typeof(uint));
        /// <summary>
        /// The single IntPtr addresses a CUDA_MEMCPY2D descriptor in unmanaged memory, laid out as
        /// the driver defines it.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, cudaError_enum>> Memcpy2D = Bind<System.Func<System.IntPtr, cudaError_enum>>("cuMemcpy2D_v2", typeof(System.IntPtr));
        /// <summary>
        /// The same descriptor pointer, followed by a stream handle. The call can return before the
        /// copy finishes, so source and destination buffers must stay valid until the stream
        /// reaches this point.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>> Memcpy2DAsync = Bind<System.Func<System.IntPtr, System.IntPtr, cudaError_enum>>("cuMemcpy2DAsync_v2", typeof(System.IntPtr), typeof(System.IntPtr));
        /// <summary>
        /// Takes the module output, image pointer, option count, option array and value array. The
        /// uint counts the entries of both arrays, which are parallel: option i pairs with value i,
        /// so with 2 options each array holds 2 pointer-sized entries.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, System.IntPtr, cudaError_enum>> ModuleLoadDataEx = Bind<System.Func<System.IntPtr, System.IntPtr, uint, System.IntPtr, System.IntPtr, cudaError_enum>>("cuModuleLoadDataEx", typeof(System.IntPtr), typeof(System.IntPtr), typeof(uint), typeof(System.IntPtr), typeof(System.IntPtr));
        /// <summary>
        /// The arguments are host destination, device source and byte count, so copying 256 floats
        /// takes a count of 1024. The destination must hold at least that many bytes.
        /// </summary>
        internal static readonly System.Lazy<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>> MemcpyDtoH = Bind<System.Func<System.IntPtr, System.IntPtr, System.IntPtr, cudaError_enum>>("cuMemcpyDtoH_v2", typeof(System.IntPtr), typeof(System.IntPtr), typeof(System.IntPtr));
    }
}
