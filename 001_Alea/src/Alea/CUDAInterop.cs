namespace Alea
{
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
        global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    [global::Microsoft.FSharp.Core.AutoOpenAttribute]
    public static partial class CUDAInterop
    {
        /// <summary>
        /// Every property in this class follows one pattern. The getter hands back a Lazy that
        /// wraps a delegate, and the delegate's last type argument is always the driver status it
        /// returns. Nothing is bound until the first read of Value. Because the class is marked
        /// AutoOpen, F# code that opens the namespace can use these names unqualified.
        /// </summary>
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.cudaError_enum, global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ContextErrorWithPtr
        {
            // The getter reads a field and does no work of its own. The type is identical to
            // ContextErrorWithPtrAlt, so swapping the two compiles cleanly; only the field read
            // tells them apart.
            get { return global::Licensing.CudaDriverBindings.ca96760cdd49bc2989c9bc46449ab25f5; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.cudaError_enum, global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ContextErrorWithPtrAlt
        {
            // This binding has the same delegate type as ContextErrorWithPtr but reads a different
            // field. Callers have to choose between them by name, because the compiler cannot
            // catch a mix-up.
            get { return global::Licensing.CudaDriverBindings.ceabd115597c07eaadf5e76993c01c59a; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<uint, 
            CUDAInterop.cudaError_enum>> ErrorFromUInt
        {
            // The uint argument cannot be negative. A value that starts out as a signed int has to
            // be range-checked before the cast, because a negative value wraps to a large uint.
            get { return global::Licensing.CudaDriverBindings.c2e6110f2f5ec1d518bd5f570d304ace1; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromPtr
        {
            // Each IntPtr is a raw address. Whatever it points to must stay allocated and pinned
            // until the delegate returns.
            get { return global::Licensing.CudaDriverBindings.ca6c7d97929ae30e99064f2023f1c8f6f; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            int, CUDAInterop.cudaError_enum>> ErrorFromPtrInt
        {
            // In this binding the int comes second and the IntPtr first. ErrorFromPtrIntA and
            // ErrorFromPtrIntB have the same shape, so argument order and binding choice both rest
            // on the caller.
            get { return global::Licensing.CudaDriverBindings.cebbb76970810bf6268f5f4a195051025; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrOnly
        {
            // This binding has the same shape as the many other single-pointer bindings below.
            // Only the property name separates them.
            get { return global::Licensing.CudaDriverBindings.c855911f73035a29147a4482099144818; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.Text.StringBuilder, 
            int, int, CUDAInterop.cudaError_enum>> ErrorFromBuffer
        {
            // The StringBuilder carries text in or out as a buffer. If it is filled by the callee,
            // its capacity has to be set before the call, because the delegate has no way to
            // report that it needs more room. ErrorFromBufferA has the same type.
            get { return global::Licensing.CudaDriverBindings.c31172fc61186c8e916b94515d9ee350d; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            int, CUDAInterop.cudaError_enum>> ErrorFromPtrIntA
        {
            // This binding has the same signature as ErrorFromPtrInt and ErrorFromPtrIntB.
            // Changing which field it reads changes which entry point runs, with no type error.
            get { return global::Licensing.CudaDriverBindings.ce3d8a66ff789923cf13b847192cae0c3; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.CUdevice_attribute_enum, int, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrAttribute
        {
            // The attribute is passed as a typed enum rather than a raw int, so an out-of-range
            // value can only come in through an explicit cast. The trailing int is a plain value,
            // not a pointer.
            get { return global::Licensing.CudaDriverBindings.c38baaf7f515b79904efb8a5546cfe66e; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            int, CUDAInterop.cudaError_enum>> ErrorFromPtrIntB
        {
            // This binding is a third (IntPtr, int) shape, interchangeable in type with
            // ErrorFromPtrInt and ErrorFromPtrIntA.
            get { return global::Licensing.CudaDriverBindings.c63b63f91e58360988af37c840e568594; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, int, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrInt
        {
            // The binding takes two addresses and then an int. Both addresses must stay valid for
            // the whole call.
            get { return global::Licensing.CudaDriverBindings.cc176f7e6ef12f431ea12686644344201; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            uint, int, CUDAInterop.cudaError_enum>> ErrorFromPtrUIntInt
        {
            // The uint/int pair must be passed in this order. Putting the int where the uint goes
            // needs a cast, and a negative value wraps.
            get { return global::Licensing.CudaDriverBindings.cac3e69c0790bf940560cc0cb3651dda2; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrA
        {
            // This is a single-address binding. The delegate reports failure only through its
            // return value and never throws to signal it.
            get { return global::Licensing.CudaDriverBindings.c81022c5affc674e69b0a145237bd7bcc; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrB
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c104a7124e1754021a41502519909c333; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromPtrC
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c8047ced7b5447de7f34c51e4b763852e; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrD
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c1d31776f1e07e2f18e56638f6b5b2452; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrE
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.cbe8d02297eb887fb52eacd0ac632862c; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrF
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c7997edbe0cadb828660d98157563cb1f; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.cudaError_enum>> ErrorNoArguments
        {
            // This is the only binding that takes no arguments, so all it can give the caller is
            // the status.
            get { return global::Licensing.CudaDriverBindings.ca5ed42f2a07619e3c7bc91dd04e924d3; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.CUlimit_enum, global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromLimitAndPtr
        {
            // The limit enum comes first here. ErrorFromPtrAndLimit takes the same two kinds of
            // argument in the opposite order, so the two are not interchangeable.
            get { return global::Licensing.CudaDriverBindings.cd5576b74767637c4155f31bbfb12f614; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            CUDAInterop.CUlimit_enum, CUDAInterop.cudaError_enum>> ErrorFromPtrAndLimit
        {
            // The pointer comes before the limit, the reverse of ErrorFromLimitAndPtr.
            get { return global::Licensing.CudaDriverBindings.c68ac5b47e91c96696ce12be1520cbbe3; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrG
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.cfcd240b12be005c87d63971eaba87e04; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.CUfunc_cache_enum, 
            CUDAInterop.cudaError_enum>> ErrorFromCacheConfig
        {
            // The argument is a cache-configuration enum and nothing else, so the call acts on
            // whatever current state the callee uses.
            get { return global::Licensing.CudaDriverBindings.c27912cedd1537038aa12f7371d8b2f70; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrH
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c140dd06578d85b41fced3eb4d5c73060; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            CUDAInterop.CUsharedconfig_enum, 
            CUDAInterop.cudaError_enum>> ErrorFromSharedConfig
        {
            // Like ErrorFromCacheConfig, this binding takes only an enum, here the shared-memory
            // configuration.
            get { return global::Licensing.CudaDriverBindings.caceff05dd56109a36034cd36a63d1951; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrA
        {
            // This is the first of several (IntPtr, IntPtr) bindings, lettered A through J. All of
            // them share one delegate type.
            get { return global::Licensing.CudaDriverBindings.c8f39ee1974fb0486e9e1f203a809a4b5; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrB
        {
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.c2989adba9ad461200989cdf3bb3345c8; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            uint, CUDAInterop.cudaError_enum>> ErrorFromPtrUInt
        {
            // The uint follows the address. A zero or flag value goes here as a plain number, not
            // through a pointer.
            get { return global::Licensing.CudaDriverBindings.c6e3002102c80e62770326675e98d2bd2; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrI
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c0bb985f55a64679fe8e0d6463ff6e840; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<global::System.IntPtr, 
            string, CUDAInterop.cudaError_enum>> ErrorFromPtrString
        {
            // A .NET string cannot be changed by the callee, so this argument can only carry input
            // such as a name.
            get { return global::Licensing.CudaDriverBindings.c175ac7169c998845fab54abf58608a8d; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            global::System.Func<global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>>
            ErrorFromTwoPtrC
        {
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.c3f5bdfebaba9af7b0fba19110fe5cc98; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, global::System.IntPtr, uint, 
            
            global::System.IntPtr, global::System.IntPtr, CUDAInterop.cudaError_enum>>
            ErrorFromPtrsUIntTwoPtrs
        {
            // Five arguments in a fixed order: two addresses, a uint, then two more addresses.
            // Getting the order wrong still type-checks wherever adjacent arguments are both
            // IntPtr.
            get { return global::Licensing.CudaDriverBindings.cee226e47ed6051f09d0326b03c3597eb; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            global::System.IntPtr, 
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrD
        {
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.c05fadda55ffe4d845bc5d14766214837; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromPtrJ
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c51b5cc01c48904874cdfbcf591a07e28; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, string, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrString
        {
            // Two addresses and then a string. ErrorFromTwoPtrStringA and ErrorFromTwoPtrStringB
            // have the same type.
            get { return global::Licensing.CudaDriverBindings.cf067500a107f9dfd73f0e6b9c64302e5; }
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
            // Three addresses and a string. The string is input only.
            get { return global::Licensing.CudaDriverBindings.c9fb78a1513f118748ec1f9291a3f3baa; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, string, CUDAInterop.cudaError_enum>>
            ErrorFromTwoPtrStringA
        {
            // Same shape as ErrorFromTwoPtrString.
            get { return global::Licensing.CudaDriverBindings.c9f84447d1f019a55cbfd6cf793c00ba7; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, string, CUDAInterop.cudaError_enum>> ErrorFromTwoPtrStringB
        {
            // Same shape as ErrorFromTwoPtrString.
            get { return global::Licensing.CudaDriverBindings.caa0f88b6d4b0667228a3ad2fb2492685; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            global::System.Func<uint, 

            global::System.IntPtr, global::System.IntPtr, 
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromUIntThreePtrs
        {
            // The uint comes first, ahead of three addresses. This is the only shape that leads
            // with a uint.
            get { return global::Licensing.CudaDriverBindings.c19289af1c463d1307574afb32851abae; }
        }
        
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
            // This is the widest binding, with nine arguments. The JIT input type sits second,
            // between addresses, and the string and uint sit in the middle. Several neighbouring
            // arguments are IntPtr, so a transposition compiles without complaint.
            get { return global::Licensing.CudaDriverBindings.c7edbeeaec9f3e3a19f57a0a80c4e5698; }
        }
        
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
            // This binding has the same JIT input type, string and uint as
            // ErrorFromModuleLoadData, but fewer addresses. Arguments cannot be carried over
            // between the two by position.
            get { return global::Licensing.CudaDriverBindings.c0fec1b26abbc9262b775175843211b91; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            
            global::System.IntPtr, CUDAInterop.cudaError_enum>> ErrorFromThreePtrs
        {
            // Three addresses. ErrorFromThreePtrA through ErrorFromThreePtrE have the same type.
            get { return global::Licensing.CudaDriverBindings.c9e4b8f8248024546c2cf3f4e9335ba69; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromPtrK
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c75d9e3f90fefbeb957951a3cecf95e33; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrE
        {
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.c3de097cfea49caddd42fd016f59c4f4b; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrF
        {
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.c77daf451c518cebcfda477468143a4fa; }
        }
        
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
            // Four addresses followed by a trailing uint, which is passed as a value.
            get { return global::Licensing.CudaDriverBindings.c9b318fd9a1478d87d633901e3102a4c1; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromPtrL
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c2b1782063eebbf08ffc64e2dbd8d6de1; }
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
            // Same shape as ErrorFromThreePtrs.
            get { return global::Licensing.CudaDriverBindings.c803e4b9d3631f2959052d767b0e8e823; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrG
        {
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.c9b04c23d19a30acd8fa2c5e38a1e63ca; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrM
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c860565b03baf596f49da00765845cb1f; }
        }

        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            
            global::System.IntPtr, 
            uint, 
            
            CUDAInterop.cudaError_enum>> ErrorFromTwoPtrUIntA
        {
            // Two addresses and then a uint. ErrorFromTwoPtrUIntB, ErrorFromTwoPtrUIntC and
            // ErrorFromTwoPtrUIntD share this type.
            get { return global::Licensing.CudaDriverBindings.c7fc59700aad405e321f7e36962c1ba58; }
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
            // Same shape as ErrorFromTwoPtrUIntA.
            get { return global::Licensing.CudaDriverBindings.cc7c07ff74889d944e746c33547bc9a48; }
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
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.c92b36e6e9f978e1d04e3da24b7232b07; }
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
            // Same shape as ErrorFromTwoPtrUIntA.
            get { return global::Licensing.CudaDriverBindings.ca4b7b6ae844646989b36a6eedfa8974a; }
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
            // An address and an input-only string, the same type as ErrorFromPtrString.
            get { return global::Licensing.CudaDriverBindings.c6145f0e767d14865386e2ba977d7ecad; }
        }
        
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
            // Same type as ErrorFromBuffer. The buffer capacity has to be set before the call.
            get { return global::Licensing.CudaDriverBindings.c9529e8be4f8e20f269f5b64a0b221b42; }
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
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.ce63a8dd8813c2100cbbb48cc1c45b8b2; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            global::System.IntPtr, 
            
            CUDAInterop.CUipcEventHandle_st, 
            CUDAInterop.cudaError_enum>> ErrorFromIpcEventHandle
        {
            // The IPC event handle is passed as a value of its own struct type rather than through
            // an IntPtr. Any change the callee makes to that parameter does not reach the caller's
            // variable.
            get { return global::Licensing.CudaDriverBindings.cc1f01f4a7e7efd8a6e14878a50c7350b; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>>
            ErrorFromTwoPtrJ
        {
            // Same shape as ErrorFromTwoPtrA.
            get { return global::Licensing.CudaDriverBindings.c62b3a005bd2023cc5c0ce1ad479d82e5; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.CUipcMemHandle_st, 
            uint, 
            CUDAInterop.cudaError_enum>> ErrorFromIpcMemHandle
        {
            // This binding takes an address, the IPC memory handle by value, and a uint. The
            // handle sits in the middle, so its position differs from ErrorFromIpcEventHandle.
            get { return global::Licensing.CudaDriverBindings.ccae3720278ad9c8888d8705da8084cac; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrN
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c8bff13ca9abce403483de4a5be9586c9; }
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
            // Same shape as ErrorFromTwoPtrUIntA.
            get { return global::Licensing.CudaDriverBindings.c5ec2383f2e1e98b01978fdbc5c86ea82; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            
            CUDAInterop.cudaError_enum>> ErrorFromPtrO
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.ccab4ac9022d4118b9efa5097b7bf3b05; }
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
            // Same shape as ErrorFromThreePtrs.
            get { return global::Licensing.CudaDriverBindings.cbcd166c6bcb8311c80df634d6f4396ff; }
        }
        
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
            // Five addresses, all the same type. The compiler cannot check their order, and
            // ErrorFromFivePtrsA has the identical shape.
            get { return global::Licensing.CudaDriverBindings.c9e856d4d6c4ceeb2c7729db8463a774a; }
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
            // Same shape as ErrorFromThreePtrs.
            get { return global::Licensing.CudaDriverBindings.ce15fd3f6cc7808e2ff132869d23cbed9; }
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
            // Same shape as ErrorFromThreePtrs.
            get { return global::Licensing.CudaDriverBindings.c4618d996d26c1b8faec6345ea3716762; }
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
            // Same shape as ErrorFromThreePtrs.
            get { return global::Licensing.CudaDriverBindings.cedf985fb7ca7ad52d0a938b68f9a9deb; }
        }
        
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
            // Four addresses. ErrorFromFourPtrA through ErrorFromFourPtrF share this type, except
            // ErrorFromFourPtrUInt.
            get { return global::Licensing.CudaDriverBindings.c9a7b0dd8ddf7d6a6a5d8afe461781140; }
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
            // Same shape as ErrorFromFourPtrA.
            get { return global::Licensing.CudaDriverBindings.c46c2808c3203b59cdbdce0ac0271186b; }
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
            // Same shape as ErrorFromFourPtrA.
            get { return global::Licensing.CudaDriverBindings.ceb5891201e2ea12ea09d8cfe0ced10fa; }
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
            // Same shape as ErrorFromFourPtrA.
            get { return global::Licensing.CudaDriverBindings.c5e2ac5f43c55f2eff9ce952efe2b31e0; }
        }
        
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
            // Same shape as ErrorFromFivePtrs.
            get { return global::Licensing.CudaDriverBindings.cec4f53be54a65bf6a8f15d1f96d37dc5; }
        }

        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrP
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c314d008fc29dc1e287e5568342de6913; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrQ
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.ce438dce297dd84c5392f745c078fb812; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrR
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.c86e7cbf6b02e97158fba382e9eb21af2; }
        }
        
        [global::Microsoft.FSharp.Core.CompilationMappingAttribute(
            global::Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static global::System.Lazy<
            
            global::System.Func<
            
            global::System.IntPtr, 
            CUDAInterop.cudaError_enum>> ErrorFromPtrS
        {
            // Same shape as ErrorFromPtrA.
            get { return global::Licensing.CudaDriverBindings.cc01512cb64f2338cbf8993e3c7933569; }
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
            // Same shape as ErrorFromFourPtrA.
            get { return global::Licensing.CudaDriverBindings.ca12220e7f2988b15151ec4bb66126ecf; }
        }
        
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
            // Six addresses, the most pointer arguments of any binding here. Every one must be
            // valid and in order, because type checking cannot tell them apart.
            get { return global::Licensing.CudaDriverBindings.ca78aed5097134ded294f8eea96586b98; }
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
            // Same shape as ErrorFromFourPtrA.
            get { return global::Licensing.CudaDriverBindings.c5bc08423df33692c99ff6e6d0b5dd3b8; }
        }
    }
}
