namespace Licensing {
    using System;
    using System.Security;
    using System.Text;
    using System.Runtime.InteropServices;
    using static Alea.NVVMInterop;
    using Microsoft.FSharp.Core;
    using UnmanagedType = System.Runtime.InteropServices.UnmanagedType;

    internal static class NvvmFunctionTable {
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<Alea.NVVMInterop.__nvvmResult__, nint>> GetErrorString = 
                                                                                                    Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<Alea.NVVMInterop.__nvvmResult__, nint>>(new Alea.NVVMInterop.ResultMessageFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.NVVMInterop.__nvvmResult__>> CreateProgram = 
                                                                                                         Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, nint, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.QueryPairCountsFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.NVVMInterop.__nvvmResult__>> DestroyProgram = 
                                                                                                    Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.ReleaseHandleFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, Alea.NVVMInterop.__nvvmResult__>> ReleaseProgram = 
                                                                                                    Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.CreateHandleFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, nint, string, Alea.NVVMInterop.__nvvmResult__>> AddModuleToProgram = 
                                                                                                                       Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, nint, nint, string, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.AttachSourceFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, Alea.NVVMInterop.__nvvmResult__>> CompileProgram = 
                                                                                                                Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, int, nint, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.RunWithOptionsFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, int, nint, Alea.NVVMInterop.__nvvmResult__>> VerifyProgram = 
                                                                                                                Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, int, nint, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.VerifyWithOptionsFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.NVVMInterop.__nvvmResult__>> GetProgramLogSize = 
                                                                                                         Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, nint, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.ReadSizeFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.NVVMInterop.__nvvmResult__>> GetCompiledResult = 
                                                                                                         Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, nint, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.ReadBufferFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, nint, Alea.NVVMInterop.__nvvmResult__>> GetCompiledResultSize = 
                                                                                                         Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, nint, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.ReadLengthFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<System.Func<nint, System.Text.StringBuilder, Alea.NVVMInterop.__nvvmResult__>> GetProgramLog = 
                                                                                                                             Microsoft.FSharp.Control.LazyExtensions.Create<System.Func<nint, System.Text.StringBuilder, Alea.NVVMInterop.__nvvmResult__>>(new Alea.NVVMInterop.ReadLogFactory());
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int ReferenceCount;
    }
}
