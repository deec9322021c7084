// Driver loaders of the CudaDriverBindings table (positions 174-197): each binds the cuda.h / cudaGL.h /
// cudaD3D9.h / cudaProfiler.h entry point that stands at its place in the headers' order and has its
// delegate's shape.
// NintStatusLoader (position 173) and NintNintNintNintNintIntUintBinding (243) keep their name in the
// string pool under an index that no file holds: binding them fails plainly.
using System;

namespace Alea
{
    public static partial class CUDAInterop
    {
        [System.Serializable]
        internal class NintNintUintUintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, uint, uint, CUDAInterop.cudaError_enum>>
        {
            internal NintNintUintUintStatusLoader()
            { }

            public override System.Func<IntPtr, IntPtr, uint, uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGraphicsSubResourceGetMappedArray";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[4];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(IntPtr);
                typeArray[2] = typeof(uint);
                typeArray[3] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<IntPtr, IntPtr, uint, uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintNintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>>
        {
            internal NintNintStatusLoader()
            { }

            public override System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGraphicsResourceGetMappedMipmappedArray";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(IntPtr);
                return instance.readCUDADllMethod<System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintNintNintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>>
        {
            internal NintNintNintStatusLoader()
            { }

            public override System.Func<IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGraphicsResourceGetMappedPointer_v2";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(IntPtr);
                typeArray[2] = typeof(IntPtr);
                return instance.readCUDADllMethod<System.Func<IntPtr, IntPtr, IntPtr, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintUintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, uint, CUDAInterop.cudaError_enum>>
        {
            internal NintUintStatusLoader()
            { }

            public override System.Func<IntPtr, uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGraphicsResourceSetMapFlags";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<IntPtr, uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class UintNintNintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum>>
        {
            internal UintNintNintStatusLoader()
            { }

            public override System.Func<uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGraphicsMapResources";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(uint);
                typeArray[1] = typeof(IntPtr);
                typeArray[2] = typeof(IntPtr);
                return instance.readCUDADllMethod<System.Func<uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class UintNintNintStatusLoader2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum>>
        {
            internal UintNintNintStatusLoader2()
            { }

            public override System.Func<uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGraphicsUnmapResources";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(uint);
                typeArray[1] = typeof(IntPtr);
                typeArray[2] = typeof(IntPtr);
                return instance.readCUDADllMethod<System.Func<uint, IntPtr, IntPtr, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintNintStatusLoader2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>>
        {
            internal NintNintStatusLoader2()
            { }

            public override System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGetExportTable";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(IntPtr);
                return instance.readCUDADllMethod<System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class StringStringOutputModeStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<string, string, CUoutput_mode_enum, CUDAInterop.cudaError_enum>>
        {
            internal StringStringOutputModeStatusLoader()
            { }

            public override System.Func<string, string, CUoutput_mode_enum, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuProfilerInitialize";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(string);
                typeArray[1] = typeof(string);
                typeArray[2] = typeof(CUoutput_mode_enum);
                return instance.readCUDADllMethod<System.Func<string, string, CUoutput_mode_enum, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class StatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<CUDAInterop.cudaError_enum>>
        {
            internal StatusLoader()
            { }

            public override System.Func<CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuProfilerStart";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[0];
                return instance.readCUDADllMethod<System.Func<CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class StatusLoader2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<CUDAInterop.cudaError_enum>>
        {
            internal StatusLoader2()
            { }

            public override System.Func<CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuProfilerStop";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[0];
                return instance.readCUDADllMethod<System.Func<CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintUintUintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, uint, uint, CUDAInterop.cudaError_enum>>
        {
            internal NintUintUintStatusLoader()
            { }

            public override System.Func<IntPtr, uint, uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGraphicsGLRegisterBuffer";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(uint);
                typeArray[2] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<IntPtr, uint, uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintUintIntUintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, uint, int, uint, CUDAInterop.cudaError_enum>>
        {
            internal NintUintIntUintStatusLoader()
            { }

            public override System.Func<IntPtr, uint, int, uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGraphicsGLRegisterImage";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[4];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(uint);
                typeArray[2] = typeof(int);
                typeArray[3] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<IntPtr, uint, int, uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintNintStatusLoader3 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>>
        {
            internal NintNintStatusLoader3()
            { }

            public override System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuWGLGetDevice";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(IntPtr);
                return instance.readCUDADllMethod<System.Func<IntPtr, IntPtr, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintNintUintGLDeviceListStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, uint, CUGLDeviceList_enum, CUDAInterop.cudaError_enum>>
        {
            internal NintNintUintGLDeviceListStatusLoader()
            { }

            public override System.Func<IntPtr, IntPtr, uint, CUGLDeviceList_enum, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLGetDevices";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[4];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(IntPtr);
                typeArray[2] = typeof(uint);
                typeArray[3] = typeof(CUGLDeviceList_enum);
                return instance.readCUDADllMethod<System.Func<IntPtr, IntPtr, uint, CUGLDeviceList_enum, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintUintIntStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, uint, int, CUDAInterop.cudaError_enum>>
        {
            internal NintUintIntStatusLoader()
            { }

            public override System.Func<IntPtr, uint, int, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLCtxCreate_v2";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(uint);
                typeArray[2] = typeof(int);
                return instance.readCUDADllMethod<System.Func<IntPtr, uint, int, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class StatusLoader3 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<CUDAInterop.cudaError_enum>>
        {
            internal StatusLoader3()
            { }

            public override System.Func<CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLInit";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[0];
                return instance.readCUDADllMethod<System.Func<CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class UintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<uint, CUDAInterop.cudaError_enum>>
        {
            internal UintStatusLoader()
            { }

            public override System.Func<uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLRegisterBufferObject";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[1];
                typeArray[0] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintNintUintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>>
        {
            internal NintNintUintStatusLoader()
            { }

            public override System.Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLMapBufferObject_v2";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(IntPtr);
                typeArray[2] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<IntPtr, IntPtr, uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class UintStatusLoader2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<uint, CUDAInterop.cudaError_enum>>
        {
            internal UintStatusLoader2()
            { }

            public override System.Func<uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLUnmapBufferObject";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[1];
                typeArray[0] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class UintStatusLoader3 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<uint, CUDAInterop.cudaError_enum>>
        {
            internal UintStatusLoader3()
            { }

            public override System.Func<uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLUnregisterBufferObject";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[1];
                typeArray[0] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class UintUintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<uint, uint, CUDAInterop.cudaError_enum>>
        {
            internal UintUintStatusLoader()
            { }

            public override System.Func<uint, uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLSetBufferObjectMapFlags";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(uint);
                typeArray[1] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<uint, uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintNintUintNintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.cudaError_enum>>
        {
            internal NintNintUintNintStatusLoader()
            { }

            public override System.Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLMapBufferObjectAsync_v2";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[4];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(IntPtr);
                typeArray[2] = typeof(uint);
                typeArray[3] = typeof(IntPtr);
                return instance.readCUDADllMethod<System.Func<IntPtr, IntPtr, uint, IntPtr, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class UintNintStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<uint, IntPtr, CUDAInterop.cudaError_enum>>
        {
            internal UintNintStatusLoader()
            { }

            public override System.Func<uint, IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGLUnmapBufferObjectAsync";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(uint);
                typeArray[1] = typeof(IntPtr);
                return instance.readCUDADllMethod<System.Func<uint, IntPtr, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        [System.Serializable]
        internal class NintStringStatusLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<IntPtr, string, CUDAInterop.cudaError_enum>>
        {
            internal NintStringStatusLoader()
            { }

            public override System.Func<IntPtr, string, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuD3D9GetDevice";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(IntPtr);
                typeArray[1] = typeof(string);
                return instance.readCUDADllMethod<System.Func<IntPtr, string, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }

        internal partial class NintStatusLoader
        {
            public override System.Func<IntPtr, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                throw new System.EntryPointNotFoundException("NintStatusLoader: the driver entry point's name is a hidden value of the string pool, which is not present");
            }
        }

        internal partial class NintNintNintNintNintIntUintBinding
        {
            public override System.Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                throw new System.EntryPointNotFoundException("NintNintNintNintNintIntUintBinding: the driver entry point's name is a hidden value of the string pool, which is not present");
            }
        }
    }
}
