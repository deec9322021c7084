/*
 * Defines two value types used at the native boundary and a set of small factories that bind CUDA
 * driver entry points. The resource-view struct gets field-by-field equality. The peer-to-peer
 * token struct gets ordering, equality and hashing over its two token fields. Each factory is an
 * F# function value that takes unit: its Invoke names an entry point, either as a literal or
 * through Licensing.StringPool, describes the signature as a return type plus ordered parameter
 * types, and passes both to InteropUtil.Instance.readCUDADllMethod. It returns the resulting typed
 * delegate. No factory keeps its result, so every Invoke calls readCUDADllMethod again.
 */
namespace Alea
{
    public static partial class CUDAInterop
    {
        public partial struct CUDA_RESOURCE_VIEW_DESC_st : System.IEquatable<CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st>, System.Collections.IStructuralEquatable, System.IComparable<CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Two descriptors are equal only when the format, width, height, depth, mip range,
            /// layer range, __reserved and Reserved1 through Reserved15 all match. The &amp;&amp;
            /// chain stops at the first field that differs, so the field order only affects speed,
            /// not the result.
            /// </summary>
            public bool Equals(CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st obj)
            {
                // l aliases the by-value parameter, so the comparisons read that copy without
                // duplicating the struct again; the caller's value is never touched.
                ref CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st l = ref obj;
                return this.__format == l.__format && this.__width == l.__width && this.__height == l.__height && this.__depth == l.__depth && this.__firstMipmapLevel == l.__firstMipmapLevel && this.__lastMipmapLevel == l.__lastMipmapLevel && this.__firstLayer == l.__firstLayer && this.__lastLayer == l.__lastLayer && this.__reserved == l.__reserved && this.Reserved1 == l.Reserved1 && this.Reserved2 == l.Reserved2 && this.Reserved3 == l.Reserved3 && this.Reserved4 == l.Reserved4 && this.Reserved5 == l.Reserved5 && this.Reserved6 == l.Reserved6 && this.Reserved7 == l.Reserved7 && this.Reserved8 == l.Reserved8 && this.Reserved9 == l.Reserved9 && this.Reserved10 == l.Reserved10 && this.Reserved11 == l.Reserved11 && this.Reserved12 == l.Reserved12 && this.Reserved13 == l.Reserved13 && this.Reserved14 == l.Reserved14 && this.Reserved15 == l.Reserved15;
            }

            public override bool Equals(object obj)
            {
                // A null argument or a boxed value of another type fails the pattern and yields
                // false instead of throwing.
                if (!(obj is CUDAInterop.CUDA_RESOURCE_VIEW_DESC_st l))
                {
                    return false;
                }
                return this.Equals(l);
            }

            /// <summary>
            /// The mip and layer properties only forward to their backing fields and do no range
            /// checks, so any uint is accepted as stored.
            /// </summary>
            public uint lastMipmapLevel
            {
                get { return this.__lastMipmapLevel; }
                set { this.__lastMipmapLevel = value; }
            }

            public uint firstLayer
            {
                get { return this.__firstLayer; }
                set { this.__firstLayer = value; }
            }

            public uint lastLayer
            {
                get { return this.__lastLayer; }
                set { this.__lastLayer = value; }
            }
        }

        [System.Serializable]
        [Microsoft.FSharp.Core.StructAttribute]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public struct CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st : System.IEquatable<CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st>, System.Collections.IStructuralEquatable, System.IComparable<CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st>, System.IComparable, System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Orders tokens lexicographically: first by p2pToken, and only on a tie by
            /// vaSpaceToken, both compared as unsigned. For example, {p2p=1, va=9} sorts before
            /// {p2p=2, va=0}, and {p2p=5, va=3} sorts before {p2p=5, va=7}.
            /// </summary>
            public int CompareTo(CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st obj)
            {
                ref CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st l = ref obj;
                var c1 = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                ulong num1 = this.__p2pToken;
                ulong num2 = l.__p2pToken;
                int num;
                // The three-way compare is done on ulong values, so 0xFFFFFFFFFFFFFFFF sorts above
                // 1. A signed view of the same bits would put it below.
                if (num1 < num2)
                {
                    num = -1;
                }
                else
                {
                    num = num1 > num2 ? 1 : 0;
                }
                var c2 = num;
                // Any nonzero result from the first field is final; only equal p2pToken values
                // fall through to the vaSpaceToken comparison.
                if (c2 < 0)
                {
                    return c2;
                }
                if (c2 > 0)
                {
                    return c2;
                }
                c1 = Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                // The same unsigned three-way pattern as for p2pToken, applied to the 32-bit
                // token; equal tokens on both fields give 0, which matches Equals.
                uint num3 = this.__vaSpaceToken;
                uint num4 = l.__vaSpaceToken;
                if (num3 < num4)
                {
                    return -1;
                }
                if (num3 > num4)
                {
                    return 1;
                }
                return 0;
            }

            public int CompareTo(object obj)
            {
                // The argument is unboxed with a cast, so null or a boxed value of another type
                // throws here, unlike Equals(object), which returns false.
                return this.CompareTo((CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st)obj);
            }

            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                // Goes through the same unboxing cast and typed comparison as the one-argument
                // overload, so it orders values identically and throws on the same inputs.
                return this.CompareTo((CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st)obj);
            }

            /// <summary>
            /// Combines the two fields in a fixed order: vaSpaceToken seeds the hash, then the
            /// folded p2pToken is mixed in with left and right shifts of that seed. Equal structs
            /// always give equal hashes because only these two fields are read.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                // The seed adds the constant to vaSpaceToken cast to int; the shifted term is
                // built from zero and therefore contributes nothing.
                int num5 = -1640531527 + (int)this.__vaSpaceToken + ((0 << 6) + (0 >> 2));
                ulong num6 = this.__p2pToken;
                int num;
                // The 64-bit token is folded to 32 bits by XORing its low and high halves, then
                // added to the constant and to (num5 << 6) + (num5 >> 2), with >> being an
                // arithmetic shift on int. For example, p2pToken = 0x100000001 folds to 1 ^ 1 = 0,
                // so it hashes like p2pToken 0 when vaSpaceToken is the same.
                num = -1640531527 + ((int)num6 ^ (int)(num6 >> 32)) + ((num5 << 6) + (num5 >> 2));
                return num;
            }

            public override int GetHashCode()
            {
                // Routes through the comparer overload so both hash entry points produce the same
                // value.
                return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                // Checks the type first and then reuses Equals(object), so null or a foreign type
                // returns false.
                return obj is CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st && this.Equals(obj);
            }

            public ulong p2pToken
            {
                get { return this.__p2pToken; }
                set { this.__p2pToken = value; }
            }

            public uint vaSpaceToken
            {
                get { return this.__vaSpaceToken; }
                set { this.__vaSpaceToken = value; }
            }

            /// <summary>
            /// Field-wise equality on both tokens; it agrees with CompareTo returning 0 and with
            /// the hash, so these values behave consistently as dictionary keys and in sorted sets.
            /// </summary>
            public bool Equals(CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st obj)
            {
                ref CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st l = ref obj;
                return this.__p2pToken == l.__p2pToken && this.__vaSpaceToken == l.__vaSpaceToken;
            }

            public override bool Equals(object obj)
            {
                if (!(obj is CUDAInterop.CUDA_POINTER_ATTRIBUTE_P2P_TOKENS_st l))
                {
                    return false;
                }
                return this.Equals(l);
            }

            /// <summary>
            /// Public backing field that CompareTo, Equals and the hash read directly. C# structs
            /// default to sequential layout, so the declaration order of these two fields sets
            /// their order in memory when marshalled.
            /// </summary>
            public ulong __p2pToken;

            /// <summary>
            /// Second token field; it is compared after p2pToken but hashed before it.
            /// </summary>
            public uint __vaSpaceToken;
        }

        [System.Serializable]
        internal class EnumPtrErrorFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<CUDAInterop.cudaError_enum, nint, CUDAInterop.cudaError_enum>>
        {
            internal EnumPtrErrorFactory()
            { }

            /// <summary>
            /// The unit argument carries no data. The delegate type parameter and the
            /// returnType/typeArray pair describe the same signature, cuGetErrorString taking an
            /// error code and a pointer-sized argument, so a change to one needs the matching
            /// change to the other.
            /// </summary>
            public override System.Func<CUDAInterop.cudaError_enum, nint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGetErrorString";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(CUDAInterop.cudaError_enum);
                typeArray[1] = typeof(nint);
                return instance.readCUDADllMethod<System.Func<CUDAInterop.cudaError_enum, nint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        /// <summary>
        /// Same signature as EnumPtrErrorFactory; it binds the error's name instead of its
        /// description.
        /// </summary>
        [System.Serializable]
        internal class EnumPtrErrorFactory2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<CUDAInterop.cudaError_enum, nint, CUDAInterop.cudaError_enum>>
        {
            internal EnumPtrErrorFactory2()
            { }

            /// <summary>
            /// The same lookup shape as EnumPtrErrorFactory, with only the entry-point name
            /// changed; callers choose between the two functions by choosing the factory class.
            /// </summary>
            public override System.Func<CUDAInterop.cudaError_enum, nint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuGetErrorName";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(CUDAInterop.cudaError_enum);
                typeArray[1] = typeof(nint);
                return instance.readCUDADllMethod<System.Func<CUDAInterop.cudaError_enum, nint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class UintErrorFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<uint, CUDAInterop.cudaError_enum>>
        {
            internal UintErrorFactory()
            { }

            /// <summary>
            /// Binds cuInit as a delegate taking a single uint. This is the only factory here with
            /// a uint-only signature.
            /// </summary>
            public override System.Func<uint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = "cuInit";
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[1];
                typeArray[0] = typeof(uint);
                return instance.readCUDADllMethod<System.Func<uint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrErrorFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, CUDAInterop.cudaError_enum>>
        {
            internal PtrErrorFactory()
            { }

            /// <summary>
            /// The entry-point name comes from a string-pool entry rather than a literal.
            /// PtrErrorFactory, PtrErrorFactory2, PtrErrorFactory3 and PtrErrorFactory4 share this
            /// one-nint signature and differ only in the pool index, so the class chosen decides
            /// which native function is bound.
            /// </summary>
            public override System.Func<nint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90551);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[1];
                typeArray[0] = typeof(nint);
                return instance.readCUDADllMethod<System.Func<nint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrIntErrorFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, int, CUDAInterop.cudaError_enum>>
        {
            internal PtrIntErrorFactory()
            { }

            /// <summary>
            /// The name is read from the string pool, and the signature is a pointer-sized value
            /// followed by an int. PtrIntErrorFactory2 and PtrIntErrorFactory3 have the same shape
            /// and differ only by pool index.
            /// </summary>
            public override System.Func<nint, int, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90588);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(nint);
                typeArray[1] = typeof(int);
                return instance.readCUDADllMethod<System.Func<nint, int, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrErrorFactory2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, CUDAInterop.cudaError_enum>>
        {
            internal PtrErrorFactory2()
            { }

            /// <summary>
            /// The same one-nint shape as PtrErrorFactory, resolved from a different pool entry;
            /// the index alone separates the two bindings.
            /// </summary>
            public override System.Func<nint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90611);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[1];
                typeArray[0] = typeof(nint);
                return instance.readCUDADllMethod<System.Func<nint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class BuilderIntIntErrorFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<System.Text.StringBuilder, int, int, CUDAInterop.cudaError_enum>>
        {
            internal BuilderIntIntErrorFactory()
            { }

            /// <summary>
            /// The typeArray lists StringBuilder, int, int in that order and must match the generic
            /// delegate's parameters one for one, or the two descriptions of the signature fall out
            /// of step.
            /// </summary>
            public override System.Func<System.Text.StringBuilder, int, int, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90644);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(System.Text.StringBuilder);
                typeArray[1] = typeof(int);
                typeArray[2] = typeof(int);
                return instance.readCUDADllMethod<System.Func<System.Text.StringBuilder, int, int, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrIntErrorFactory2 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, int, CUDAInterop.cudaError_enum>>
        {
            internal PtrIntErrorFactory2()
            { }

            /// <summary>
            /// The same nint, int shape as PtrIntErrorFactory; only the pool index differs.
            /// </summary>
            public override System.Func<nint, int, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90675);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(nint);
                typeArray[1] = typeof(int);
                return instance.readCUDADllMethod<System.Func<nint, int, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrAttributeIntErrorFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, CUDAInterop.CUdevice_attribute_enum, int, CUDAInterop.cudaError_enum>>
        {
            internal PtrAttributeIntErrorFactory()
            { }

            /// <summary>
            /// The signature places the device-attribute enum between the pointer-sized value and
            /// the int. Both the typeArray order and the delegate type keep that order, and callers
            /// must pass arguments in it.
            /// </summary>
            public override System.Func<nint, CUDAInterop.CUdevice_attribute_enum, int, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90714);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(nint);
                typeArray[1] = typeof(CUDAInterop.CUdevice_attribute_enum);
                typeArray[2] = typeof(int);
                return instance.readCUDADllMethod<System.Func<nint, CUDAInterop.CUdevice_attribute_enum, int, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrIntErrorFactory3 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, int, CUDAInterop.cudaError_enum>>
        {
            internal PtrIntErrorFactory3()
            { }

            /// <summary>
            /// The third nint, int binding; the pool index is the only thing that distinguishes it
            /// from PtrIntErrorFactory and PtrIntErrorFactory2.
            /// </summary>
            public override System.Func<nint, int, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90755);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[2];
                typeArray[0] = typeof(nint);
                typeArray[1] = typeof(int);
                return instance.readCUDADllMethod<System.Func<nint, int, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrPtrIntErrorFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, nint, int, CUDAInterop.cudaError_enum>>
        {
            internal PtrPtrIntErrorFactory()
            { }

            /// <summary>
            /// Two pointer-sized values followed by an int, described in the same order in the
            /// typeArray and in the generic delegate type.
            /// </summary>
            public override System.Func<nint, nint, int, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90798);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(nint);
                typeArray[1] = typeof(nint);
                typeArray[2] = typeof(int);
                return instance.readCUDADllMethod<System.Func<nint, nint, int, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrUintIntErrorFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, uint, int, CUDAInterop.cudaError_enum>>
        {
            internal PtrUintIntErrorFactory()
            { }

            /// <summary>
            /// The parameters are pointer-sized, uint, then int. The middle type is uint here
            /// rather than int, and that is reflected in both the typeArray and the delegate type.
            /// </summary>
            public override System.Func<nint, uint, int, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90849);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[3];
                typeArray[0] = typeof(nint);
                typeArray[1] = typeof(uint);
                typeArray[2] = typeof(int);
                return instance.readCUDADllMethod<System.Func<nint, uint, int, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrErrorFactory3 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, CUDAInterop.cudaError_enum>>
        {
            internal PtrErrorFactory3()
            { }

            /// <summary>
            /// The third one-nint binding, selected only by its pool index; a new lookup happens on
            /// every Invoke, since nothing is stored on the instance.
            /// </summary>
            public override System.Func<nint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90878);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[1];
                typeArray[0] = typeof(nint);
                return instance.readCUDADllMethod<System.Func<nint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }


        [System.Serializable]
        internal class PtrErrorFactory4 : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, System.Func<nint, CUDAInterop.cudaError_enum>>
        {
            internal PtrErrorFactory4()
            { }

            /// <summary>
            /// The fourth one-nint binding; apart from its pool index it is identical to
            /// PtrErrorFactory, PtrErrorFactory2 and PtrErrorFactory3.
            /// </summary>
            public override System.Func<nint, CUDAInterop.cudaError_enum> Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                InteropUtil instance = InteropUtil.Instance;
                string s = Licensing.StringPool.ReadString(90909);
                System.Type returnType = typeof(CUDAInterop.cudaError_enum);
                System.Type[] typeArray = new System.Type[1];
                typeArray[0] = typeof(nint);
                return instance.readCUDADllMethod<System.Func<nint, CUDAInterop.cudaError_enum>>(s, returnType, typeArray);
            }
        }
    }
}
