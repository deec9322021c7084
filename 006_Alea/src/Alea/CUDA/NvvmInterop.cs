/*
 * Exposes the libnvvm C API to managed code, so a program can compile NVVM IR modules to a result
 * buffer and read their build log. Each native function is imported twice, once from the 32-bit
 * library and once from the 64-bit one. A public wrapper picks the import whose library matches
 * the running process by checking IntPtr.Size. Every call reports status as a __nvvmResult__ code
 * rather than throwing, so callers must check each result. Outputs of unknown length come in two
 * steps: ask for the size first, then pass a buffer at least that large.
 */
namespace Alea.CUDA
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// P/Invoke binds an import on its first call, so the library for the other bitness is never
    /// loaded as long as only the matching wrapper branch runs; all imports use Cdecl to match the
    /// C API.
    /// </summary>
    public static class NVVMInterop
    {
        /// <summary>
        /// Returns a pointer to libnvvm's own static text, which must not be freed;
        /// nvvmGetErrorString copies it.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmGetErrorString", CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr __x86_nvvmGetErrorString(__nvvmResult__ result);
        /// <summary>
        /// The 64-bit twin takes the same arguments; the per-function pairs below differ only in
        /// the library name.
        /// </summary>
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmGetErrorString", CallingConvention=CallingConvention.Cdecl)]
        public static extern IntPtr __x64_nvvmGetErrorString(__nvvmResult__ result);
        /// <summary>
        /// Writes the library's major and minor version through the two pointers, which must point
        /// at writable ints, such as locals taken with the address-of operator.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmVersion", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmVersion(int* major, int* minor);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmVersion", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmVersion(int* major, int* minor);
        /// <summary>
        /// Writes a new program handle through prog; later calls take that handle by value, and
        /// nvvmDestroyProgram takes it by address.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmCreateProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmCreateProgram(IntPtr* prog);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmCreateProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmCreateProgram(IntPtr* prog);
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmDestroyProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmDestroyProgram(IntPtr* prog);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmDestroyProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmDestroyProgram(IntPtr* prog);
        /// <summary>
        /// buffer must hold size bytes of module input, where size is an IntPtr so it has the
        /// native size_t width on both platforms; with no CharSet given, name is marshaled as a
        /// null-terminated ANSI string.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmAddModuleToProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmAddModuleToProgram(IntPtr prog, byte* buffer, IntPtr size, string name);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmAddModuleToProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmAddModuleToProgram(IntPtr prog, byte* buffer, IntPtr size, string name);
        /// <summary>
        /// options points at numOptions native string pointers, which the caller allocates and
        /// frees, for example with Marshal.StringToHGlobalAnsi.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmCompileProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmCompileProgram(IntPtr prog, int numOptions, IntPtr* options);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmCompileProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmCompileProgram(IntPtr prog, int numOptions, IntPtr* options);
        /// <summary>
        /// Uses the same option array layout as nvvmCompileProgram.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmVerifyProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmVerifyProgram(IntPtr prog, int numOptions, IntPtr* options);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmVerifyProgram", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmVerifyProgram(IntPtr prog, int numOptions, IntPtr* options);
        /// <summary>
        /// Writes the byte count of the compiled result through bufferSizeRet, and the caller sizes
        /// its buffer for nvvmGetCompiledResult from it.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmGetCompiledResultSize", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmGetCompiledResultSize(IntPtr prog, IntPtr* bufferSizeRet);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmGetCompiledResultSize", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmGetCompiledResultSize(IntPtr prog, IntPtr* bufferSizeRet);
        /// <summary>
        /// buffer has no length argument, so it must already have room for the size reported by
        /// nvvmGetCompiledResultSize.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmGetCompiledResult", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmGetCompiledResult(IntPtr prog, byte* buffer);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmGetCompiledResult", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmGetCompiledResult(IntPtr prog, byte* buffer);
        /// <summary>
        /// Writes the byte count of the program log through bufferSizeRet, and that count sets the
        /// StringBuilder capacity for nvvmGetProgramLog.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmGetProgramLogSize", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x86_nvvmGetProgramLogSize(IntPtr prog, IntPtr* bufferSizeRet);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmGetProgramLogSize", CallingConvention=CallingConvention.Cdecl)]
        public static extern unsafe __nvvmResult__ __x64_nvvmGetProgramLogSize(IntPtr prog, IntPtr* bufferSizeRet);
        /// <summary>
        /// The marshaler passes a native buffer of the builder's capacity and copies text back up
        /// to the first null, so the capacity must be at least the reported log size.
        /// </summary>
        [DllImport("nvvm32_20_0.dll", EntryPoint="nvvmGetProgramLog", CallingConvention=CallingConvention.Cdecl)]
        public static extern __nvvmResult__ __x86_nvvmGetProgramLog(IntPtr prog, StringBuilder buffer);
        [DllImport("nvvm64_20_0.dll", EntryPoint="nvvmGetProgramLog", CallingConvention=CallingConvention.Cdecl)]
        public static extern __nvvmResult__ __x64_nvvmGetProgramLog(IntPtr prog, StringBuilder buffer);

        /// <summary>
        /// Each wrapper below follows the same pattern: IntPtr.Size selects the x86 or x64 import,
        /// and the wrapper forwards its arguments unchanged; this one also turns the returned
        /// pointer into a string read as ANSI up to the first null.
        /// </summary>
        public static string nvvmGetErrorString(__nvvmResult__ arg0)
        {
            int size = IntPtr.Size;
            // Worked case: in a 64-bit process IntPtr.Size is 8, so this switch sees 4 and matches
            // nothing, while the next switch sees 0 and calls the x64 import.
            switch ((size - 4))
            {
                case 0:
                    return Marshal.PtrToStringAnsi(__x86_nvvmGetErrorString(arg0));
            }
            switch ((size - 8))
            {
                case 0:
                    return Marshal.PtrToStringAnsi(__x64_nvvmGetErrorString(arg0));
            }
            // Reached only if IntPtr.Size is neither 4 nor 8.
            throw new Exception("No suitable overload found for name: nvvmGetErrorString");
        }

        /// <summary>
        /// Forwards the caller's int pointers unchanged, so the pointed-to ints must stay valid for
        /// the call.
        /// </summary>
        public static unsafe __nvvmResult__ nvvmVersion(int* arg0, int* arg1)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmVersion(arg0, arg1);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmVersion(arg0, arg1);
            }
            throw new Exception("No suitable overload found for name: nvvmVersion");
        }

        /// <summary>
        /// On NVVM_SUCCESS the handle written through arg0 belongs to the caller until it is passed
        /// to nvvmDestroyProgram.
        /// </summary>
        public static unsafe __nvvmResult__ nvvmCreateProgram(IntPtr* arg0)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmCreateProgram(arg0);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmCreateProgram(arg0);
            }
            throw new Exception("No suitable overload found for name: nvvmCreateProgram");
        }

        /// <summary>
        /// Takes the handle's address rather than its value, unlike the other program calls.
        /// </summary>
        public static unsafe __nvvmResult__ nvvmDestroyProgram(IntPtr* arg0)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmDestroyProgram(arg0);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmDestroyProgram(arg0);
            }
            throw new Exception("No suitable overload found for name: nvvmDestroyProgram");
        }

        /// <summary>
        /// arg1 is the module bytes, arg2 their length, and arg3 the module name.
        /// </summary>
        public static unsafe __nvvmResult__ nvvmAddModuleToProgram(IntPtr arg0, byte* arg1, IntPtr arg2, string arg3)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmAddModuleToProgram(arg0, arg1, arg2, arg3);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmAddModuleToProgram(arg0, arg1, arg2, arg3);
            }
            throw new Exception("No suitable overload found for name: nvvmAddModuleToProgram");
        }

        /// <summary>
        /// arg1 is the option count and arg2 the array of native option string pointers.
        /// </summary>
        public static unsafe __nvvmResult__ nvvmCompileProgram(IntPtr arg0, int arg1, IntPtr* arg2)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmCompileProgram(arg0, arg1, arg2);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmCompileProgram(arg0, arg1, arg2);
            }
            throw new Exception("No suitable overload found for name: nvvmCompileProgram");
        }

        public static unsafe __nvvmResult__ nvvmVerifyProgram(IntPtr arg0, int arg1, IntPtr* arg2)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmVerifyProgram(arg0, arg1, arg2);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmVerifyProgram(arg0, arg1, arg2);
            }
            throw new Exception("No suitable overload found for name: nvvmVerifyProgram");
        }

        /// <summary>
        /// arg1 receives the size that the buffer passed to nvvmGetCompiledResult must match or
        /// exceed.
        /// </summary>
        public static unsafe __nvvmResult__ nvvmGetCompiledResultSize(IntPtr arg0, IntPtr* arg1)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmGetCompiledResultSize(arg0, arg1);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmGetCompiledResultSize(arg0, arg1);
            }
            throw new Exception("No suitable overload found for name: nvvmGetCompiledResultSize");
        }

        /// <summary>
        /// Copies the compiled result into arg1, which the caller has sized from
        /// nvvmGetCompiledResultSize.
        /// </summary>
        public static unsafe __nvvmResult__ nvvmGetCompiledResult(IntPtr arg0, byte* arg1)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmGetCompiledResult(arg0, arg1);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmGetCompiledResult(arg0, arg1);
            }
            throw new Exception("No suitable overload found for name: nvvmGetCompiledResult");
        }

        /// <summary>
        /// arg1 receives the log size used to set the StringBuilder capacity for nvvmGetProgramLog.
        /// </summary>
        public static unsafe __nvvmResult__ nvvmGetProgramLogSize(IntPtr arg0, IntPtr* arg1)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmGetProgramLogSize(arg0, arg1);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmGetProgramLogSize(arg0, arg1);
            }
            throw new Exception("No suitable overload found for name: nvvmGetProgramLogSize");
        }

        /// <summary>
        /// arg1 must already have enough capacity; this wrapper does not size it.
        /// </summary>
        public static __nvvmResult__ nvvmGetProgramLog(IntPtr arg0, StringBuilder arg1)
        {
            int size = IntPtr.Size;
            switch ((size - 4))
            {
                case 0:
                    return __x86_nvvmGetProgramLog(arg0, arg1);
            }
            switch ((size - 8))
            {
                case 0:
                    return __x64_nvvmGetProgramLog(arg0, arg1);
            }
            throw new Exception("No suitable overload found for name: nvvmGetProgramLog");
        }

        /// <summary>
        /// The explicit values keep the marshaled int codes aligned with the native result codes
        /// regardless of declaration order; zero is NVVM_SUCCESS, so a default-initialized value
        /// also reads as success.
        /// </summary>
        [Serializable]
        public enum __nvvmResult__
        {
            NVVM_ERROR_COMPILATION = 9,
            NVVM_ERROR_INVALID_INPUT = 4,
            NVVM_ERROR_INVALID_IR = 6,
            NVVM_ERROR_INVALID_OPTION = 7,
            NVVM_ERROR_INVALID_PROGRAM = 5,
            NVVM_ERROR_IR_VERSION_MISMATCH = 3,
            NVVM_ERROR_NO_MODULE_IN_PROGRAM = 8,
            NVVM_ERROR_OUT_OF_MEMORY = 1,
            NVVM_ERROR_PROGRAM_CREATION_FAILURE = 2,
            NVVM_SUCCESS = 0
        }
    }
}
