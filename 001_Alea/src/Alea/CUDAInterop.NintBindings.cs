/*
 * Builds typed delegates for native calls on demand: each nested class is an F# function value
 * from unit to a .NET Func whose parameters are pointer-sized, 32-bit or enum values and whose
 * result is a cudaError_enum. When Invoke runs, it reads a lookup name from StringPool by a fixed
 * numeric key and describes the call's return type and parameter types with a Type array. It hands
 * both to InteropUtil.Instance.readCUDADllMethod, typed with the matching Func. The classes hold
 * no state of their own, and several have identical signatures that differ only in the StringPool
 * key. Any edit must keep the Type array, the Func type arguments and the key in step.
 */
using System;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
    public static partial class CUDAInterop
    {
        internal partial class NintNintUintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            /// <summary>
            /// The unit argument carries no data and is never read; invoking the function value is
            /// what triggers the lookup. Nothing in this class stores the result, so each call of
            /// Invoke repeats the StringPool read and the readCUDADllMethod call and returns
            /// whatever delegate that call yields.
            /// </summary>
            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                // The shared InteropUtil instance is fetched on every call rather than held in a
                // field, so these function objects keep no reference to it.
                InteropUtil instance = InteropUtil.Instance;
                // The numeric key selects the lookup name from StringPool. It is the only thing
                // that separates this class from others with the same signature, so changing it
                // changes which name is read while the types stay the same.
                string bindingName = StringPool.ReadString(99101);
                // The return type given here has to be the last type argument of the Func below;
                // here both are cudaError_enum.
                Type returnType = typeof(cudaError_enum);
                // The array length is the number of delegate parameters and its order is the
                // parameter order: three entries for a three-argument Func.
                Type[] argTypes = new Type[3];
                // In C#, nint is an alias of System.IntPtr, so typeof(nint) and the IntPtr in the
                // Func type name the same type.
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(uint);
                // The generic type argument fixes the static type of the returned delegate. It
                // lists the same types in the same order as argTypes: IntPtr, IntPtr and uint,
                // then cudaError_enum as the result.
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Takes two pointer-sized values, a uint and a third pointer-sized value. The Serializable
        /// attribute allows this function object to be serialized, and it declares no fields of its
        /// own.
        /// </summary>
        [Serializable]
        internal class NintNintUintNintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, IntPtr, cudaError_enum>>
        {
            /// <summary>
            /// The internal parameterless constructor sets no state, so all instances behave alike
            /// and only code in this assembly can create them.
            /// </summary>
            internal NintNintUintNintBinding() { }

            public override Func<IntPtr, IntPtr, uint, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99164);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[4];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(uint);
                // The fourth entry is pointer-sized and follows the uint, giving the order nint,
                // nint, uint, nint that must match Func<IntPtr, IntPtr, uint, IntPtr,
                // cudaError_enum>.
                argTypes[3] = typeof(nint);
                return instance.readCUDADllMethod
                    <Func<IntPtr, IntPtr, uint, IntPtr, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Takes a pointer-sized value, a uint, another pointer-sized value and an int, in that
        /// order.
        /// </summary>
        [Serializable]
        internal class NintUintNintIntBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, uint, IntPtr, int, cudaError_enum>>
        {
            internal NintUintNintIntBinding() { }

            public override Func<IntPtr, uint, IntPtr, int, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99203);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[4];
                argTypes[0] = typeof(nint);
                // uint and int are both 32-bit but are distinct types. Each entry must name the
                // same type the Func uses at that position, or the described signature no longer
                // matches the delegate type.
                argTypes[1] = typeof(uint);
                argTypes[2] = typeof(nint);
                argTypes[3] = typeof(int);
                return instance.readCUDADllMethod
                    <Func<IntPtr, uint, IntPtr, int, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Single-argument form: one pointer-sized value in, a cudaError_enum status out.
        /// </summary>
        [Serializable]
        internal class NintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        {
            internal NintBinding() { }

            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99252);
                Type returnType = typeof(cudaError_enum);
                // One entry, because the Func has exactly one parameter before its result type.
                Type[] argTypes = new Type[1];
                argTypes[0] = typeof(nint);
                return instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Takes a pointer-sized value followed by a uint.
        /// </summary>
        [Serializable]
        internal class NintUintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, uint, cudaError_enum>>
        {
            internal NintUintBinding() { }

            public override Func<IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99301);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[2];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same signature as NintBinding, with key 99348 here against 99252 there. The only thing
        /// that can make the two differ is the name read for that key.
        /// </summary>
        [Serializable]
        internal class NintBindingSecond : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        {
            internal NintBindingSecond() { }

            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99348);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[1];
                argTypes[0] = typeof(nint);
                return instance.readCUDADllMethod
                    <Func<IntPtr, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// The uint comes first and the pointer-sized value second, the reverse of NintUintBinding.
        /// Swapping the entries would describe a signature different from the Func type.
        /// </summary>
        [Serializable]
        internal class UintNintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<uint, IntPtr, cudaError_enum>>
        {
            internal UintNintBinding() { }

            public override Func<uint, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99399);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[2];
                argTypes[0] = typeof(uint);
                argTypes[1] = typeof(nint);
                return instance.readCUDADllMethod<Func<uint, IntPtr, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same uint-then-pointer signature as UintNintBinding, told apart only by key 99438
        /// instead of 99399.
        /// </summary>
        [Serializable]
        internal class UintNintBindingSecond : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<uint, IntPtr, cudaError_enum>>
        {
            internal UintNintBindingSecond() { }

            public override Func<uint, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99438);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[2];
                argTypes[0] = typeof(uint);
                argTypes[1] = typeof(nint);
                return instance.readCUDADllMethod
                    <Func<uint, IntPtr, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same pointer-then-uint signature as NintUintBinding, told apart only by key 99481
        /// instead of 99301.
        /// </summary>
        [Serializable]
        internal class NintUintBindingSecond : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, uint, cudaError_enum>>
        {
            internal NintUintBindingSecond() { }

            public override Func<IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99481);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[2];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// One of five classes with the Func&lt;IntPtr, IntPtr, uint, cudaError_enum&gt; shape.
        /// NintNintUintBinding and the Third, Fourth and Fifth variants use keys 99101, 99593,
        /// 99662 and 99935, and this one uses 99534.
        /// </summary>
        [Serializable]
        internal class NintNintUintBindingSecond : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal NintNintUintBindingSecond() { }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99534);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[3];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same three-argument shape as the class above; key 99593 is what sets it apart.
        /// </summary>
        [Serializable]
        internal class NintNintUintBindingThird : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal NintNintUintBindingThird() { }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99593);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[3];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same three-argument shape again; key 99662 is what sets it apart.
        /// </summary>
        [Serializable]
        internal class NintNintUintBindingFourth : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal NintNintUintBindingFourth() { }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99662);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[3];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Takes three pointer-sized values followed by a uint.
        /// </summary>
        [Serializable]
        internal class NintNintNintUintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal NintNintNintUintBinding() { }

            public override Func<IntPtr, IntPtr, IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99725);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[4];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(nint);
                argTypes[3] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Takes four pointer-sized values followed by a uint, so the Type array has five entries
        /// with the uint last.
        /// </summary>
        [Serializable]
        internal class NintNintNintNintUintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal NintNintNintNintUintBinding() { }

            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99790);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[5];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(nint);
                argTypes[3] = typeof(nint);
                argTypes[4] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Takes two pointer-sized values and nothing else.
        /// </summary>
        [Serializable]
        internal class NintNintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, cudaError_enum>>
        {
            internal NintNintBinding() { }

            public override Func<IntPtr, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99867);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[2];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Adds a CUd3d11DeviceList_enum as the fifth parameter after the nint, nint, uint, nint
        /// prefix.
        /// </summary>
        [Serializable]
        internal class NintNintUintNintDeviceListBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, IntPtr, CUd3d11DeviceList_enum, cudaError_enum>>
        {
            internal NintNintUintNintDeviceListBinding() { }

            public override Func<IntPtr, IntPtr, uint, IntPtr, CUd3d11DeviceList_enum, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99900);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[5];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(uint);
                argTypes[3] = typeof(nint);
                // The enum parameter is described by the enum type itself, not by an integer type,
                // matching the Func's fifth type argument.
                argTypes[4] = typeof(CUd3d11DeviceList_enum);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, IntPtr, CUd3d11DeviceList_enum, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Fifth class of the nint, nint, uint shape; key 99935 is its only difference.
        /// </summary>
        [Serializable]
        internal class NintNintUintBindingFifth : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, cudaError_enum>>
        {
            internal NintNintUintBindingFifth() { }

            public override Func<IntPtr, IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99935);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[3];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same shape as NintNintUintNintBinding, using key 99998 instead of 99164.
        /// </summary>
        [Serializable]
        internal class NintNintUintNintBindingSecond : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, uint, IntPtr, cudaError_enum>>
        {
            internal NintNintUintNintBindingSecond() { }

            public override Func<IntPtr, IntPtr, uint, IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(99998);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[4];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(uint);
                argTypes[3] = typeof(nint);
                return instance.readCUDADllMethod
                    <Func<IntPtr, IntPtr, uint, IntPtr, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Same shape as NintUintNintIntBinding, using key 100037 instead of 99203.
        /// </summary>
        [Serializable]
        internal class NintUintNintIntBindingSecond : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, uint, IntPtr, int, cudaError_enum>>
        {
            internal NintUintNintIntBindingSecond() { }

            public override Func<IntPtr, uint, IntPtr, int, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(100037);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[4];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(uint);
                argTypes[2] = typeof(nint);
                argTypes[3] = typeof(int);
                return instance.readCUDADllMethod<Func<IntPtr, uint, IntPtr, int, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Third single-pointer class alongside NintBinding and NintBindingSecond, using key
        /// 100086.
        /// </summary>
        [Serializable]
        internal class NintBindingThird : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, cudaError_enum>>
        {
            internal NintBindingThird() { }

            public override Func<IntPtr, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(100086);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[1];
                argTypes[0] = typeof(nint);
                return instance.readCUDADllMethod<Func<IntPtr, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Takes two pointer-sized values, an int, another pointer-sized value and a uint.
        /// </summary>
        [Serializable]
        internal class NintNintIntNintUintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, int, IntPtr, uint, cudaError_enum>>
        {
            internal NintNintIntNintUintBinding() { }

            public override Func<IntPtr, IntPtr, int, IntPtr, uint, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(100135);
                Type returnType = typeof(cudaError_enum);
                Type[] argTypes = new Type[5];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                // The signed int sits in the third slot here, and the array must keep it there to
                // agree with Func<IntPtr, IntPtr, int, IntPtr, uint, cudaError_enum>.
                argTypes[2] = typeof(int);
                argTypes[3] = typeof(nint);
                argTypes[4] = typeof(uint);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, int, IntPtr, uint, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        /// <summary>
        /// Takes five pointer-sized values followed by an int.
        /// </summary>
        [Serializable]
        internal class NintNintNintNintNintIntBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, cudaError_enum>>
        {
            internal NintNintNintNintNintIntBinding() { }

            public override Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string bindingName = StringPool.ReadString(100240);
                Type returnType = typeof(cudaError_enum);
                // Six entries for six parameters. The Func type argument list has seven types
                // because the last one is the result.
                Type[] argTypes = new Type[6];
                argTypes[0] = typeof(nint);
                argTypes[1] = typeof(nint);
                argTypes[2] = typeof(nint);
                argTypes[3] = typeof(nint);
                argTypes[4] = typeof(nint);
                argTypes[5] = typeof(int);
                return instance.readCUDADllMethod<Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, cudaError_enum>>(bindingName, returnType, argTypes);
            }
        }

        [Serializable]
        internal partial class NintNintNintNintNintIntUintBinding : FSharpFunc<Microsoft.FSharp.Core.Unit, Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, uint, cudaError_enum>>
        {
            /// <summary>
            /// The parameterless internal constructor sets no state. This class's function type
            /// takes five pointer-sized values, an int and a uint, and yields a cudaError_enum.
            /// </summary>
            internal NintNintNintNintNintIntUintBinding() { }
        }
    }
}
