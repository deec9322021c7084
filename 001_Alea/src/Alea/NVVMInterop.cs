namespace Alea
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Text;

    [Microsoft.FSharp.Core.AutoOpenAttribute()]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Module)]
    public static class NVVMInterop
    {
        /// <summary>
        /// Raises NVVMException when an NVVM call returns anything but NVVM_SUCCESS.
        /// </summary>
        public static void nvvmSafeCall(__nvvmResult__ result)
        {
            if (result != __nvvmResult__.NVVM_SUCCESS) throw new NVVMException(result);
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<NVVMInterop.__nvvmResult__, System.IntPtr>> ResultMessage
        {
            get
            {
                return Licensing.NvvmFunctionTable.GetErrorString;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>> QueryPairCounts
        {
            get
            {
                return Licensing.NvvmFunctionTable.CreateProgram;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, NVVMInterop.__nvvmResult__>> ReleaseHandle
        {
            get
            {
                return Licensing.NvvmFunctionTable.DestroyProgram;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, NVVMInterop.__nvvmResult__>> CreateHandle
        {
            get
            {
                return Licensing.NvvmFunctionTable.ReleaseProgram;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, System.IntPtr, System.IntPtr, string, NVVMInterop.__nvvmResult__>> AttachSource
        {
            get
            {
                return Licensing.NvvmFunctionTable.AddModuleToProgram;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, int, System.IntPtr, NVVMInterop.__nvvmResult__>> RunWithOptions
        {
            get
            {
                return Licensing.NvvmFunctionTable.CompileProgram;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, int, System.IntPtr, NVVMInterop.__nvvmResult__>> VerifyWithOptions
        {
            get
            {
                return Licensing.NvvmFunctionTable.VerifyProgram;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>> ReadSize
        {
            get
            {
                return Licensing.NvvmFunctionTable.GetProgramLogSize;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>> ReadBuffer
        {
            get
            {
                return Licensing.NvvmFunctionTable.GetCompiledResult;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>> ReadLength
        {
            get
            {
                return Licensing.NvvmFunctionTable.GetCompiledResultSize;
            }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        public static Lazy<Func<System.IntPtr, StringBuilder, NVVMInterop.__nvvmResult__>> ReadLog
        {
            get
            {
                return Licensing.NvvmFunctionTable.GetProgramLog;
            }
        }

        [Serializable]
        internal class ResultMessageFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<NVVMInterop.__nvvmResult__, System.IntPtr>>
        {
            internal ResultMessageFactory()
            {
            }

            public override Func<NVVMInterop.__nvvmResult__, System.IntPtr> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145267)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145271)] = typeof(NVVMInterop.__nvvmResult__);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<NVVMInterop.__nvvmResult__, System.IntPtr>>(Licensing.StringPool.ReadString(100657), typeof(System.IntPtr), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class QueryPairCountsFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>>
        {
            internal QueryPairCountsFactory()
            {
            }

            public override Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145275)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145279)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145283)] = typeof(System.IntPtr);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(100694), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class ReleaseHandleFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, NVVMInterop.__nvvmResult__>>
        {
            internal ReleaseHandleFactory()
            {
            }

            public override Func<System.IntPtr, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145287)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145291)] = typeof(System.IntPtr);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(100717), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class CreateHandleFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, NVVMInterop.__nvvmResult__>>
        {
            internal CreateHandleFactory()
            {
            }

            public override Func<System.IntPtr, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145295)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145299)] = typeof(System.IntPtr);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(100752), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class AttachSourceFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, System.IntPtr, System.IntPtr, string, NVVMInterop.__nvvmResult__>>
        {
            internal AttachSourceFactory()
            {
            }

            public override Func<System.IntPtr, System.IntPtr, System.IntPtr, string, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145303)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145307)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145311)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145315)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145319)] = typeof(string);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, System.IntPtr, System.IntPtr, string, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(100789), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class RunWithOptionsFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, Int32, System.IntPtr, NVVMInterop.__nvvmResult__>>
        {
            internal RunWithOptionsFactory()
            {
            }

            public override Func<System.IntPtr, Int32, System.IntPtr, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145323)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145327)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145331)] = typeof(Int32);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145335)] = typeof(System.IntPtr);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, Int32, System.IntPtr, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(100834), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class VerifyWithOptionsFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, Int32, System.IntPtr, NVVMInterop.__nvvmResult__>>
        {
            internal VerifyWithOptionsFactory()
            {
            }

            public override Func<System.IntPtr, Int32, System.IntPtr, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145339)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145343)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145347)] = typeof(Int32);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145351)] = typeof(System.IntPtr);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, Int32, System.IntPtr, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(100871), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class ReadSizeFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>>
        {
            internal ReadSizeFactory()
            {
            }

            public override Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145355)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145359)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145363)] = typeof(System.IntPtr);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(100906), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class ReadBufferFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>>
        {
            internal ReadBufferFactory()
            {
            }

            public override Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145367)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145371)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145375)] = typeof(System.IntPtr);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(100957), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class ReadLengthFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>>
        {
            internal ReadLengthFactory()
            {
            }

            public override Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145379)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145383)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145387)] = typeof(System.IntPtr);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, System.IntPtr, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(101000), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        internal class ReadLogFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Func<System.IntPtr, StringBuilder, NVVMInterop.__nvvmResult__>>
        {
            internal ReadLogFactory()
            {
            }

            public override Func<System.IntPtr, StringBuilder, NVVMInterop.__nvvmResult__> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                {
                    Type[] argumentTypes = new Type[Licensing.EmbeddedData.ReadInt32(145391)];
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145395)] = typeof(System.IntPtr);
                    argumentTypes[Licensing.EmbeddedData.ReadInt32(145399)] = typeof(StringBuilder);
                    return Alea.InteropUtil.Instance.readNVVMDllMethod<Func<System.IntPtr, StringBuilder, NVVMInterop.__nvvmResult__>>(Licensing.StringPool.ReadString(101043), typeof(NVVMInterop.__nvvmResult__), argumentTypes);
                }
            }
        }

        [Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public enum __nvvmResult__ : Int32
        {
            NVVM_SUCCESS = 0,
            NVVM_ERROR_OUT_OF_MEMORY = 1,
            NVVM_ERROR_PROGRAM_CREATION_FAILURE = 2,
            NVVM_ERROR_IR_VERSION_MISMATCH = 3,
            NVVM_ERROR_INVALID_INPUT = 4,
            NVVM_ERROR_INVALID_PROGRAM = 5,
            NVVM_ERROR_INVALID_IR = 6,
            NVVM_ERROR_INVALID_OPTION = 7,
            NVVM_ERROR_NO_MODULE_IN_PROGRAM = 8,
            NVVM_ERROR_COMPILATION = 9,
        }

        [Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Exception)]
        public class NVVMException : Exception, IStructuralEquatable
        {
            public NVVMException(__nvvmResult__ data0)
                : base()
            {
                this.errorCode = data0;
            }

            public NVVMException()
                : base()
            {
            }

            protected NVVMException(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public __nvvmResult__ Data0
            {
                get
                {
                    return this.errorCode;
                }
            }

            internal __nvvmResult__ errorCode;

            public virtual Int32 GetHashCode(IEqualityComparer comp)
            {
                {
                    if (!ReferenceEquals(this, null))
                    {
                        {
                            Int32 hash = Licensing.EmbeddedData.ReadInt32(145403);
                            {
                                hash = Licensing.EmbeddedData.ReadInt32(145407) + ((Int32)this.Data0 + ((hash << Licensing.EmbeddedData.ReadInt32(145411)) + (hash >> Licensing.EmbeddedData.ReadInt32(145415))));
                                return hash;
                            }
                        }
                    }
                    else
                    {
                        return Licensing.EmbeddedData.ReadInt32(145419);
                    }
                }
            }

            public override Int32 GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            public virtual Boolean Equals(Object obj, IEqualityComparer comp)
            {
                {
                    if (!ReferenceEquals(this, null))
                    {
                        {
                            Exception other = obj as Exception;
                            {
                                if (!ReferenceEquals(other, null))
                                {
                                    {
                                        if (!Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<Alea.NVVMInterop.NVVMException>(other))
                                        {
                                            return Licensing.EmbeddedData.ReadInt32(145423) != 0;
                                        }
                                        else
                                        {
                                            return this.Data0 == ((Alea.NVVMInterop.NVVMException)other).Data0;
                                        }
                                    }
                                }
                                else
                                {
                                    return Licensing.EmbeddedData.ReadInt32(145427) != 0;
                                }
                            }
                        }
                    }
                    else
                    {
                        return (!ReferenceEquals(obj, null) ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(145431);
                    }
                }
            }

            public Boolean Equals(Exception obj)
            {
                {
                    if (!ReferenceEquals(this, null))
                    {
                        {
                            if (!ReferenceEquals(obj, null))
                            {
                                {
                                    if (!Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.TypeTestGeneric<Alea.NVVMInterop.NVVMException>(obj))
                                    {
                                        return Licensing.EmbeddedData.ReadInt32(145435) != 0;
                                    }
                                    else
                                    {
                                        return this.Data0 == ((Alea.NVVMInterop.NVVMException)obj).Data0;
                                    }
                                }
                            }
                            else
                            {
                                return Licensing.EmbeddedData.ReadInt32(145439) != 0;
                            }
                        }
                    }
                    else
                    {
                        return (!ReferenceEquals(obj, null) ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(145443);
                    }
                }
            }

            public override Boolean Equals(Object obj)
            {
                {
                    Alea.NVVMInterop.NVVMException self = this;
                    {
                        Exception other = obj as Exception;
                        {
                            if (!ReferenceEquals(other, null))
                            {
                                {
                                    return self.Equals(other);
                                }
                            }
                            else
                            {
                                return Licensing.EmbeddedData.ReadInt32(145447) != 0;
                            }
                        }
                    }
                }
            }
        }
    }
}
