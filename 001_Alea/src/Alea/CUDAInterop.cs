/*
 * Exposes CUDA driver entry points as delegates wrapped in Lazy, each typed by its argument list
 * and returning a cudaError_enum, and builds a few plain static call sites on top of them. Each
 * property only forwards to a Lazy member of Licensing.CudaDriverBindings; reading Value yields
 * the delegate and Invoke runs it. cuMemcpyPeer, cuMemcpyPeerAsync and cuDriverGetVersion call
 * properties declared here, while cuLaunchKernel and cuTexRefSetAddress use InvokeHSevenUInt and
 * InvokeHHHH22 the same way. None of those wrappers checks the status it returns; callers hand it
 * to cuSafeCall, which throws, or to cuSafeCallNoThrow, which only prints. Both halves are one
 * partial class, and the F# attributes make it an auto-opened module for F# code.
 */
namespace Alea
{
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
        global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    [global::Microsoft.FSharp.Core.AutoOpenAttribute]
    public static partial class CUDAInterop
    {
        /// <summary>
        /// SourceConstructFlags.Value marks this getter as a module value, so F# code uses it like
        /// a let-bound value while C# sees a static property. The delegate takes a cudaError_enum
        /// and then a pointer, in that order, and returns a cudaError_enum.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.cudaError_enum, global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ContextErrorWithPtr
        {
            // The getter keeps nothing of its own: every read returns the CudaDriverBindings
            // member again. When the delegate is created, and whether it is shared, is therefore
            // settled by that Lazy and not by this class. The same holds for every property below.
            get { return global::Licensing.CudaDriverBindings.EnumPtrErrorFactoryLazy; }
        }
        
        /// <summary>
        /// This has the same delegate shape as ContextErrorWithPtr but is read from a different
        /// CudaDriverBindings member. Matching types do not make the two interchangeable, because
        /// the member that is read decides what a call reaches.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.cudaError_enum, global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ContextErrorWithPtrAlt
        {
            get { return global::Licensing.CudaDriverBindings.EnumPtrErrorFactory2Lazy; }
        }
        
        /// <summary>
        /// This is the only delegate here whose sole argument is a uint. An int from a caller needs
        /// an explicit cast, and an unchecked conversion of -1 gives 4294967295 rather than an
        /// error.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<uint, 
            CUDAInterop.cudaError_enum>> ErrorFromUInt
        {
            get { return global::Licensing.CudaDriverBindings.UintErrorFactoryLazy; }
        }
        
        /// <summary>
        /// cuDriverGetVersion calls this delegate with the address of a pinned int, so there the
        /// pointer carries a location to be written rather than a value to be read. Whatever the
        /// callee stores ends up in the caller's int.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromPtr
        {
            get { return global::Licensing.CudaDriverBindings.PtrErrorFactoryLazy; }
        }
        
        /// <summary>
        /// The delegate takes a pointer and then an int. ErrorFromPtrIntA and ErrorFromPtrIntB have
        /// the identical signature, so a call routed through the wrong one still compiles; only the
        /// property name selects the target.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            int, CUDAInterop.cudaError_enum>> ErrorFromPtrInt
        {
            get { return global::Licensing.CudaDriverBindings.PtrIntErrorFactoryLazy; }
        }
        
        /// <summary>
        /// This belongs to the large single-pointer set (ErrorFromPtr, ErrorFromPtrOnly,
        /// ErrorFromPtrA through ErrorFromPtrS). All of them share Func&lt;IntPtr,
        /// cudaError_enum&gt; and differ only in the CudaDriverBindings member behind them.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrOnly
        {
            get { return global::Licensing.CudaDriverBindings.PtrErrorFactory2Lazy; }
        }
        
        /// <summary>
        /// The first parameter is a StringBuilder, the mutable text type, where the other
        /// text-taking delegates here take a string. The two ints follow it in the order given.
        /// ErrorFromBufferA has the same signature but comes from a different member.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.Text.StringBuilder, 
            int, int, CUDAInterop.cudaError_enum>> ErrorFromBuffer
        {
            get { return global::Licensing.CudaDriverBindings.BuilderIntIntErrorFactoryLazy; }
        }
        
        /// <summary>
        /// This is the second of the three pointer-and-int delegates. See ErrorFromPtrInt for why
        /// the shared type gives no protection against picking the wrong one.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            int, CUDAInterop.cudaError_enum>> ErrorFromPtrIntA
        {
            get { return global::Licensing.CudaDriverBindings.PtrIntErrorFactory2Lazy; }
        }
        
        /// <summary>
        /// The middle argument is typed CUdevice_attribute_enum, so a value from another enum will
        /// not compile without a cast. The trailing int goes through unchanged.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.CUdevice_attribute_enum, int, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrAttribute
        {
            get { return global::Licensing.CudaDriverBindings.PtrAttributeIntErrorFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            int, CUDAInterop.cudaError_enum>> ErrorFromPtrIntB
        {
            get { return global::Licensing.CudaDriverBindings.PtrIntErrorFactory3Lazy; }
        }
        
        /// <summary>
        /// The delegate takes two pointers followed by an int. Because both pointers share a type,
        /// swapping them still compiles, so the argument order has to be matched by hand.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, int, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrInt
        {
            get { return global::Licensing.CudaDriverBindings.PtrPtrIntErrorFactoryLazy; }
        }
        
        /// <summary>
        /// The arguments are a pointer, a uint and an int. The two integers differ in signedness,
        /// so a literal such as 5 fits either slot, but a negative value fits only the int slot
        /// without a cast.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            uint, int, CUDAInterop.cudaError_enum>> ErrorFromPtrUIntInt
        {
            get { return global::Licensing.CudaDriverBindings.PtrUintIntErrorFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrA
        {
            get { return global::Licensing.CudaDriverBindings.PtrErrorFactory3Lazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrB
        {
            get { return global::Licensing.CudaDriverBindings.PtrErrorFactory4Lazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromPtrC
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintToErrorOneLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrD
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintToErrorTwoLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrE
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintToErrorThreeLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrF
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintToErrorFourLazy; }
        }
        
        /// <summary>
        /// This is the only delegate here that takes no arguments. Calling Invoke() on its Value
        /// returns the status directly.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.cudaError_enum>> ErrorNoArguments
        {
            get { return global::Licensing.CudaDriverBindings.LoadVoidToErrorOneLazy; }
        }
        
        /// <summary>
        /// The limit comes first and the pointer second. ErrorFromPtrAndLimit holds the same two
        /// types in the opposite order, and the compiler rejects a call that mixes them up because
        /// the positions differ in type.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.CUlimit_enum, global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromLimitAndPtr
        {
            get { return global::Licensing.CudaDriverBindings.LoadLimitNintToErrorLazy; }
        }
        
        /// <summary>
        /// This is the reverse of ErrorFromLimitAndPtr: the pointer comes first, then CUlimit_enum.
        /// Choosing the property whose order matches the call site is also what chooses the
        /// CudaDriverBindings member.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            CUDAInterop.CUlimit_enum, CUDAInterop.cudaError_enum>> ErrorFromPtrAndLimit
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintLimitToErrorLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrG
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintToErrorFiveLazy; }
        }
        
        /// <summary>
        /// This single-enum delegate takes CUfunc_cache_enum. ErrorFromSharedConfig has the same
        /// shape with CUsharedconfig_enum instead. C# has no implicit conversion between enum
        /// types, so the two cannot be confused silently.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.CUfunc_cache_enum, 
            CUDAInterop.cudaError_enum>> ErrorFromCacheConfig
        {
            get { return global::Licensing.CudaDriverBindings.LoadFuncCacheToErrorLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrH
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintToErrorSixLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.CUsharedconfig_enum, 
            CUDAInterop.cudaError_enum>> ErrorFromSharedConfig
        {
            get { return global::Licensing.CudaDriverBindings.LoadSharedConfigToErrorLazy; }
        }
        
        /// <summary>
        /// This is the first of the two-pointer delegates ErrorFromTwoPtrA to ErrorFromTwoPtrJ,
        /// which all share Func&lt;IntPtr, IntPtr, cudaError_enum&gt;. With both arguments of the
        /// same type, a reversed pair compiles and runs, so the order is checked only by whoever
        /// writes the call.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrA
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintToErrorOneLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrB
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintToErrorTwoLazy; }
        }
        
        /// <summary>
        /// The delegate takes a pointer and then a uint. Compare ErrorFromUInt, where the uint is
        /// the only argument, and ErrorFromPtrUIntInt, which adds an int after it.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            uint, CUDAInterop.cudaError_enum>> ErrorFromPtrUInt
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintUintToErrorLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrI
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintToErrorSevenLazy; }
        }
        
        /// <summary>
        /// The text goes in as a .NET string, unlike the StringBuilder of ErrorFromBuffer.
        /// ErrorFromPtrStringA has exactly this type and is told apart only by the member it reads.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            string, CUDAInterop.cudaError_enum>> ErrorFromPtrString
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintStringToErrorLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            global::System.Func<global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>>
            ErrorFromTwoPtrC
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintToErrorThreeLazy; }
        }
        
        /// <summary>
        /// The five arguments run pointer, pointer, uint, pointer, pointer. The uint sits in the
        /// third slot, which also marks where the two pointer pairs split.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, global::System.IntPtr, uint, 
            
            global::System.IntPtr, global::System.IntPtr, CUDAInterop.cudaError_enum>>
            ErrorFromPtrsUIntTwoPtrs
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintUintNintNintToErrorLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrD
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintToErrorFourLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromPtrJ
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintToErrorEightLazy; }
        }
        
        /// <summary>
        /// The delegate takes two pointers and a string. ErrorFromTwoPtrStringA and
        /// ErrorFromTwoPtrStringB share this exact type, and ErrorFromThreePtrString adds one more
        /// pointer before the string.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, string, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrString
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintStringToErrorOneLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            global::System.Func<global::System.IntPtr, 
            global::System.IntPtr, 
            global::System.IntPtr, 
            string, CUDAInterop.cudaError_enum>>
            ErrorFromThreePtrString
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintNintStringToErrorLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, string, CUDAInterop.cudaError_enum>>
            ErrorFromTwoPtrStringA
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintStringToErrorTwoLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, string, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrStringB
        {
            get { return global::Licensing.CudaDriverBindings.LoadNintNintStringToErrorThreeLazy; }
        }
        
        /// <summary>
        /// A uint leads, followed by three pointers. Among these properties, this is the only
        /// delegate that opens with a uint and then takes further arguments.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            global::System.Func<uint, 

            global::System.IntPtr, global::System.IntPtr, 
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromUIntThreePtrs
        {
            get { return global::Licensing.CudaDriverBindings.LoadUintNintNintNintToErrorLazy; }
        }
        
        /// <summary>
        /// There are eight inputs: pointer, CUjitInputType_enum, pointer, pointer, string, uint,
        /// pointer, pointer. That is the longest list among these properties; System.Func allows up
        /// to sixteen, so the shape still fits a standard delegate type.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            CUDAInterop.CUjitInputType_enum, 
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            string,
            uint, 
            global::System.IntPtr, 
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>>
            ErrorFromModuleLoadData
        {
            get { return global::Licensing.CudaDriverBindings.JitInputWithNameFactoryLazy; }
        }
        
        /// <summary>
        /// There are six inputs. Compared with ErrorFromModuleLoadData, this drops the two pointers
        /// between the CUjitInputType_enum and the string. Moving a call from one to the other
        /// means removing those two arguments, not just renaming the property.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            CUDAInterop.CUjitInputType_enum,
            
            string,
            uint, 
            global::System.IntPtr, 
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>>
            ErrorFromJitInput
        {
            get { return global::Licensing.CudaDriverBindings.JitInputFactoryLazy; }
        }
        
        /// <summary>
        /// The delegate takes three pointers. ErrorFromThreePtrA to ErrorFromThreePtrE share this
        /// type, so, as in the two-pointer group, only the property name and the caller's argument
        /// order pick the target.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromThreePtrs
        {
            get { return global::Licensing.CudaDriverBindings.HandleTripleFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromPtrK
        {
            get { return global::Licensing.CudaDriverBindings.HandleFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrE
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrF
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairAltFactoryLazy; }
        }
        
        /// <summary>
        /// Four pointers come first, then a uint as the fifth argument. The uint cannot take a
        /// pointer by mistake, but the four pointers can be swapped among themselves without a
        /// compile error.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            uint,
            CUDAInterop.cudaError_enum>>
            ErrorFromFourPtrUInt
        {
            get { return global::Licensing.CudaDriverBindings.HandleQuadUintFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromPtrL
        {
            get { return global::Licensing.CudaDriverBindings.SingleHandleAltFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>>
            ErrorFromThreePtrA
        {
            get { return global::Licensing.CudaDriverBindings.HandleTripleAltFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrG
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairBetaFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrM
        {
            get { return global::Licensing.CudaDriverBindings.SingleHandleBetaFactoryLazy; }
        }

        /// <summary>
        /// The arguments are a pointer, a pointer and a uint. ErrorFromTwoPtrUIntB,
        /// ErrorFromTwoPtrUIntC and ErrorFromTwoPtrUIntD have the same type and differ only in the
        /// member read.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            uint, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrUIntA
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairSizeFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            uint, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrUIntB
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairSizeAltFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> 
            ErrorFromTwoPtrH
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairGammaFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            uint, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrUIntC
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairSizeBetaFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            string, 
            
            CUDAInterop.cudaError_enum>> 
            ErrorFromPtrStringA
        {
            get { return global::Licensing.CudaDriverBindings.HandleStringFactoryLazy; }
        }
        
        /// <summary>
        /// This has the same signature as ErrorFromBuffer, a StringBuilder and two ints, but is
        /// read from a different member of CudaDriverBindings.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            global::System.Text.StringBuilder, 
            int, 
            int, 
            CUDAInterop.cudaError_enum>>
            ErrorFromBufferA
        {
            get { return global::Licensing.CudaDriverBindings.BuilderSizeFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>>
            ErrorFromTwoPtrI
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairDeltaFactoryLazy; }
        }
        
        /// <summary>
        /// The second argument is typed CUipcEventHandle_st instead of IntPtr. An address cannot be
        /// passed in its place without the compiler objecting.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            global::System.IntPtr, 
            
            CUDAInterop.CUipcEventHandle_st, 
            CUDAInterop.cudaError_enum>> ErrorFromIpcEventHandle
        {
            get { return global::Licensing.CudaDriverBindings.IpcEventHandleFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>>
            ErrorFromTwoPtrJ
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairEpsilonFactoryLazy; }
        }
        
        /// <summary>
        /// The arguments are a pointer, a CUipcMemHandle_st and a uint. As with
        /// ErrorFromIpcEventHandle, the handle has its own type, so it cannot be confused with the
        /// pointer before it or the uint after it.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.CUipcMemHandle_st, 
            uint, 
            CUDAInterop.cudaError_enum>> ErrorFromIpcMemHandle
        {
            get { return global::Licensing.CudaDriverBindings.IpcMemHandleFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrN
        {
            get { return global::Licensing.CudaDriverBindings.HandleAltBetaFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            uint, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrUIntD
        {
            get { return global::Licensing.CudaDriverBindings.HandlePairSizeGammaFactoryLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromPtrO
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc1ArgLoaderLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromThreePtrB
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc3ArgLoaderLazy; }
        }
        
        /// <summary>
        /// cuMemcpyPeer calls this with the destination pointer, destination context, source
        /// pointer, source context and size, in that order. All five are IntPtr, so the order
        /// written in cuMemcpyPeer is what keeps source and destination apart.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            
            global::System.IntPtr, CUDAInterop.cudaError_enum>>
            ErrorFromFivePtrs
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc5ArgLoaderLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromThreePtrC
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc3ArgLoaderBLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromThreePtrD
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc3ArgLoaderCLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>>
            ErrorFromThreePtrE
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc3ArgLoaderDLazy; }
        }
        
        /// <summary>
        /// The delegate takes four pointers. ErrorFromFourPtrB through ErrorFromFourPtrF share this
        /// type, each read from its own CudaDriverBindings member.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>>
            ErrorFromFourPtrA
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc4ArgLoaderLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromFourPtrB
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc4ArgLoaderBLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            global::System.IntPtr, 
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromFourPtrC
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc4ArgLoaderCLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromFourPtrD
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc4ArgLoaderDLazy; }
        }
        
        /// <summary>
        /// This has the same five-pointer type as ErrorFromFivePtrs but is read from another
        /// member. cuMemcpyPeer uses ErrorFromFivePtrs, so switching it to this property changes
        /// which CudaDriverBindings member supplies its delegate.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromFivePtrsA
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc5ArgLoaderBLazy; }
        }

        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrP
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc1ArgLoaderBLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrQ
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc1ArgLoaderCLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrR
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc1ArgLoaderDLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrS
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc1ArgLoaderELazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromFourPtrE
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc4ArgLoaderELazy; }
        }
        
        /// <summary>
        /// cuMemcpyPeerAsync calls this with the five cuMemcpyPeer arguments plus the stream as the
        /// sixth. It is the only delegate here that takes six pointers.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            global::System.IntPtr, 
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>>
            ErrorFromSixPtrs
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc6ArgLoaderLazy; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>>
            ErrorFromFourPtrF
        {
            get { return global::Licensing.CudaDriverBindings.CudaFunc4ArgLoaderFLazy; }
        }
    }
}

// The entry points that callers use as functions.
namespace Alea
{
    /// <summary>
    /// The driver entry points that are called as functions, and the checks of their results.
    /// </summary>
    public static partial class CUDAInterop
    {
        /// <summary>
        /// Raises when a CUDA call returns anything but CUDA_SUCCESS, so the caller stops at the failing call.
        /// </summary>
        public static void cuSafeCall(cudaError_enum status)
        {
            // Any status other than CUDA_SUCCESS throws a plain System.Exception, so a catch block
            // cannot recognise a CUDA failure by its type. The status survives only in the message
            // text: a defined enum value prints as its member name, and any other value prints as
            // its number.
            if (status != cudaError_enum.CUDA_SUCCESS)
                throw new System.Exception(string.Format("CUDA error: {0}", status));
        }

        /// <summary>
        /// Like cuSafeCall, but a failure is written to the console instead of raised, for the
        /// release paths that must not throw.
        /// </summary>
        public static void cuSafeCallNoThrow(cudaError_enum status)
        {
            // The status goes to standard error and the method returns normally, so the caller
            // carries on with whatever state the failed call left. Nothing is returned that would
            // let the caller branch on the failure.
            if (status != cudaError_enum.CUDA_SUCCESS)
                System.Console.Error.WriteLine("CUDA error: {0}", status);
        }

        /// <summary>
        /// The kernel is launched through InvokeHSevenUInt, and the raw status comes back without
        /// being checked; callers pass it to cuSafeCall or cuSafeCallNoThrow. The method needs
        /// unsafe only because its last two parameters are nint pointers.
        /// </summary>
        public static unsafe cudaError_enum cuLaunchKernel(System.IntPtr f, uint gridDimX, uint gridDimY, uint gridDimZ, uint blockDimX, uint blockDimY, uint blockDimZ, uint sharedMemBytes, System.IntPtr hStream, nint* kernelParams, nint* extra)
        {
            // The casts to IntPtr keep the addresses and nothing more: the memory they point to is
            // neither pinned nor copied here, so it must stay valid, and fixed if it is managed,
            // until this call returns. A null pointer becomes IntPtr.Zero. Grid and block sizes
            // pass through as given; for example, gridDimX 4 with blockDimX 256 and the other
            // dimensions 1 asks for 4 × 256 = 1024 threads.
            return InvokeHSevenUInt.Value.Invoke(f, gridDimX, gridDimY, gridDimZ, blockDimX, blockDimY, blockDimZ, sharedMemBytes, hStream, (System.IntPtr)kernelParams, (System.IntPtr)extra);
        }

        /// <summary>
        /// All four IntPtr arguments go unchanged to InvokeHHHH22, and the status comes back
        /// unchecked. byteOffset is a raw address, not a ref, so the caller owns the memory it
        /// names and must keep that memory in place for the call.
        /// </summary>
        public static cudaError_enum cuTexRefSetAddress(System.IntPtr byteOffset, System.IntPtr hTexRef, System.IntPtr dptr, System.IntPtr bytes)
        {
            // All four values share one type, so this argument order is the only thing that pairs
            // each parameter name with its position in the delegate.
            return InvokeHHHH22.Value.Invoke(byteOffset, hTexRef, dptr, bytes);
        }

        /// <summary>
        /// Sizes are IntPtr, so they are as wide as a pointer in the running process. For example,
        /// 3 GiB is 3221225472, which is above Int32.MaxValue (2147483647), so new
        /// IntPtr(3221225472L) throws OverflowException in a 32-bit process before this method is
        /// even reached.
        /// </summary>
        public static cudaError_enum cuMemcpyPeer(System.IntPtr dstPtr, System.IntPtr contextDst, System.IntPtr srcPtr, System.IntPtr contextSrc, System.IntPtr size)
        {
            // The five arguments go to ErrorFromFivePtrs in declaration order, and the returned
            // status is not checked here.
            return ErrorFromFivePtrs.Value.Invoke(dstPtr, contextDst, srcPtr, contextSrc, size);
        }

        /// <summary>
        /// This is identical to cuMemcpyPeer apart from the stream, which is forwarded as the sixth
        /// argument to ErrorFromSixPtrs. The same size-width rule applies.
        /// </summary>
        public static cudaError_enum cuMemcpyPeerAsync(System.IntPtr dstPtr, System.IntPtr contextDst, System.IntPtr srcPtr, System.IntPtr contextSrc, System.IntPtr size, System.IntPtr stream)
        {
            return ErrorFromSixPtrs.Value.Invoke(dstPtr, contextDst, srcPtr, contextSrc, size, stream);
        }

        /// <summary>
        /// The version comes back through ref int rather than as the return value, which is taken
        /// by the status. The method needs unsafe because it takes the address of that int.
        /// </summary>
        public static unsafe cudaError_enum cuDriverGetVersion(ref int driverVersion)
        {
            // fixed pins driverVersion for the whole statement, which covers the entire Invoke, so
            // the garbage collector cannot move the int while the callee writes through the
            // pointer. The return inside fixed releases the pin only after the status is in hand.
            // C# requires the pin for a ref parameter because the int might live on the heap.
            fixed (int* version = &driverVersion)
                return ErrorFromPtr.Value.Invoke((System.IntPtr)version);
        }
    }
}
