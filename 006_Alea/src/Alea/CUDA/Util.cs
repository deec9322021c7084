using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    /// <summary>
    /// Helpers shared by the compiler and the engine. The module's values live in the startup
    /// class w/ad/CUDA/util.cs.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Util
    {
        public static Assembly assemblyFSharpCore { get { return w.ad.CUDA.Util.FSharpCoreAssembly; } }

        public static Type moduleMicrosoftFSharpCoreOperators { get { return w.ad.CUDA.Util.FSharpCoreOperatorsModule; } }

        /// <summary>
        /// The alignments a device array or variable may ask for.
        /// </summary>
        public static HashSet<int> allowedAlignments { get { return w.ad.CUDA.Util.PowersOfTwo; } }

        /// <summary>
        /// Body of a member that only has a meaning inside a kernel: the compiler replaces the
        /// call, so running it on the host fails.
        /// </summary>
        public static T deviceOnlyWithName<T>(string name)
        {
            throw new InvalidOperationException(name + " can only be used in device code.");
        }

        /// <summary>
        /// The smallest offset at or after offset that is a multiple of alignment.
        /// </summary>
        public static int nextAlignedOffset(int offset, int alignment)
        {
            return (offset + alignment - 1) / alignment * alignment;
        }

        public static T readLock<T>(ReaderWriterLockSlim @lock, FSharpFunc<Unit, T> f)
        {
            @lock.EnterReadLock();
            try { return f.Invoke(null); }
            finally { @lock.ExitReadLock(); }
        }

        public static T writeLock<T>(ReaderWriterLockSlim @lock, FSharpFunc<Unit, T> f)
        {
            @lock.EnterWriteLock();
            try { return f.Invoke(null); }
            finally { @lock.ExitWriteLock(); }
        }

        /// <summary>
        /// Prints a module's bytes (IR or PTX text) to the console.
        /// </summary>
        public static void printByteArray(byte[] bytes)
        {
            Console.WriteLine(System.Text.Encoding.ASCII.GetString(bytes));
        }

        [Serializable]
        internal class PlatformInitializer : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit unitVar)
            {
                // Native libraries are found through the dllmap of Alea.CUDA.dll.config.
                return null;
            }
        }

        [Serializable]
        internal class PlatformInitializerSecond : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit unitVar)
            {
                return null;
            }
        }

        [Serializable]
        internal class NoOpAction : FSharpFunc<Unit, Unit>
        {
            public override Unit Invoke(Unit unitVar)
            {
                return null;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal sealed class DllLoader
        {
            internal static Lazy<DllLoader> instance;
            internal static int initGuard;
        }

        [Serializable]
        internal class DllLoaderFactory : FSharpFunc<Unit, DllLoader>
        {
            public override DllLoader Invoke(Unit unitVar)
            {
                return new DllLoader();
            }
        }

        /// <summary>
        /// Questions about CLR types that the type builders and the marshalers ask.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Module)]
        public static class CLRTypeUtil
        {
            /// <summary>
            /// Some for the primitive types that are copied to the device as they are.
            /// </summary>
            public static FSharpOption<Type> cbt(Type t)
            {
                return w.ad.CUDA.Util.SupportedTypes.Contains(t) ? FSharpOption<Type>.Some(t) : null;
            }

            /// <summary>
            /// The instance fields of a user value type, in declaration order; None for primitive
            /// types, enums and reference types.
            /// </summary>
            public static FSharpOption<FieldInfo[]> TryGetStructFields(Type t)
            {
                if (!t.IsValueType || t.IsPrimitive || t.IsEnum)
                {
                    return null;
                }
                return FSharpOption<FieldInfo[]>.Some(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
            }

            public static FSharpOption<Type> TryEnumUnderlyingType(Type t)
            {
                return t.IsEnum ? FSharpOption<Type>.Some(Enum.GetUnderlyingType(t)) : null;
            }

            public static int getArrayRank(object array)
            {
                return ((Array)array).Rank;
            }

            /// <summary>
            /// Choice1Of2 with the alignment that an Align attribute asks for.
            /// </summary>
            public static FSharpChoice<int, Unit> TryGetAlignment(Type t)
            {
                var attribute = (Common.AlignAttribute)Attribute.GetCustomAttribute(t, typeof(Common.AlignAttribute), false);
                return attribute != null ? FSharpChoice<int, Unit>.NewChoice1Of2(attribute.Alignment) : FSharpChoice<int, Unit>.NewChoice2Of2(null);
            }

            /// <summary>
            /// Choice1Of2 for a struct with explicit field offsets, which may overlap.
            /// </summary>
            public static FSharpChoice<Unit, Unit> HasFirstMarkerAttribute(Type t)
            {
                return t.IsExplicitLayout ? FSharpChoice<Unit, Unit>.NewChoice1Of2(null) : FSharpChoice<Unit, Unit>.NewChoice2Of2(null);
            }

            /// <summary>
            /// Choice1Of2 for a packed struct (StructLayout with Pack = 1).
            /// </summary>
            public static FSharpChoice<Unit, Unit> HasSecondMarkerAttribute(Type t)
            {
                var layout = t.StructLayoutAttribute;
                return layout != null && layout.Pack == 1 ? FSharpChoice<Unit, Unit>.NewChoice1Of2(null) : FSharpChoice<Unit, Unit>.NewChoice2Of2(null);
            }

            /// <summary>
            /// The user-defined operator name declared on either operand type for these operand
            /// and result types.
            /// </summary>
            public static FSharpOption<MethodInfo> getOverloadedBinaryOperatorMethodInfo(string name, Type t1, Type t2, Type returnType)
            {
                foreach (var t in new[] { t1, t2 })
                {
                    var method = t.GetMethod(name, BindingFlags.Static | BindingFlags.Public, null, new[] { t1, t2 }, null);
                    if (method != null && method.ReturnType == returnType)
                    {
                        return FSharpOption<MethodInfo>.Some(method);
                    }
                }
                return null;
            }
        }
    }
}
