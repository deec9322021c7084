using System;
using System.Collections;
using System.Runtime.InteropServices;
using Alea;
using Licensing;
using Microsoft.FSharp.Core;
namespace Alea
{
    [SerializableAttribute]
    [StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [Align(16)]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    public struct uint4 : global::System.IEquatable<uint4>, global::System.Collections.IStructuralEquatable, global::System.IComparable<uint4>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        public uint x;
        public uint y;
        public uint z;
        public uint w;
        [ReflectedDefinition]
        public uint4(uint x, uint y, uint z, uint w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
            return;
        }

        public int CompareTo(uint4 obj)
        {
            ref uint4 b = ref obj;
            int a;
            IComparer c = LanguagePrimitives.@GenericComparer;
            if (x < b.x)
            {
                a = -1;
            }
            else
            {
                a = (x > b.x) ? 1 : 0;
            }
            int d;
            d = a;
            if (d < 0)
            {
                return d;
            }
            if (d > 0)
            {
                return d;
            }
            c = LanguagePrimitives.@GenericComparer;
            if (y < b.y)
            {
                a = -1;
            }
            else
            {
                a = (y > b.y) ? 1 : 0;
            }
            int e;
            e = a;
            if (e < 0)
            {
                return e;
            }
            if (e > 0)
            {
                return e;
            }
            c = LanguagePrimitives.@GenericComparer;
            if (z < b.z)
            {
                a = -1;
            }
            else
            {
                a = (z > b.z) ? 1 : 0;
            }
            int f;
            f = a;
            if (f < 0)
            {
                return f;
            }
            if (f > 0)
            {
                return f;
            }
            c = LanguagePrimitives.@GenericComparer;
            if (w < b.w)
            {
                return -1;
            }
            return (w > b.w) ? 1 : 0;
        }

        public int CompareTo(object obj)
        {
            return CompareTo((uint4)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            uint4 a;
            a = ((uint4)obj);
            ref uint4 b = ref a;
            int c;
            if (x < b.x)
            {
                c = -1;
            }
            else
            {
                c = (x > b.x) ? 1 : 0;
            }
            int d;
            d = c;
            if (d < 0)
            {
                return d;
            }
            if (d > 0)
            {
                return d;
            }
            if (y < b.y)
            {
                c = -1;
            }
            else
            {
                c = (y > b.y) ? 1 : 0;
            }
            int e;
            e = c;
            if (e < 0)
            {
                return e;
            }
            if (e > 0)
            {
                return e;
            }
            if (z < b.z)
            {
                c = -1;
            }
            else
            {
                c = (z > b.z) ? 1 : 0;
            }
            int f;
            f = c;
            if (f < 0)
            {
                return f;
            }
            if (f > 0)
            {
                return f;
            }
            if (w < b.w)
            {
                return -1;
            }
            return (w > b.w) ? 1 : 0;
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int a;
            a = 0;
            a = -1640531527 + ((int)w + ((a << 6) + (a >> 2)));
            a = -1640531527 + ((int)z + ((a << 6) + (a >> 2)));
            a = -1640531527 + ((int)y + ((a << 6) + (a >> 2)));
            a = -1640531527 + ((int)x + ((a << 6) + (a >> 2)));
            return a;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.@GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.@TypeTestGeneric<uint4>(obj))
            {
                return false;
            }
            uint4 a;
            a = ((uint4)obj);
            ref uint4 b = ref a;
            if (x == b.x)
            {
                if (y == b.y)
                {
                    if (z == b.z)
                    {
                        return w == b.w;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public override string ToString()
        {
            FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, string>>>> a;
            a = PrintfModule.@PrintFormatToStringThen<string, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, string>>>>>(new SourceComparers.UInt4FormatIdentity(), new PrintfFormat<FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, FSharpFunc<uint, string>>>>, Unit, string, string, Tuple<uint, uint, uint, uint>>("(%d, %d, %d, %d)"));
            return FSharpFunc<uint, uint>.InvokeFast<uint, uint, string>(new SourceComparers.UIntUIntUIntUIntToStringWrapper(a), x, y, z, w);
        }

        public bool Equals(uint4 obj)
        {
            ref uint4 a = ref obj;
            if (x == a.x)
            {
                if (y == a.y)
                {
                    if (z == a.z)
                    {
                        return w == a.w;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.@TypeTestGeneric<uint4>(obj))
            {
                return false;
            }
            return Equals((uint4)obj);
        }
    }
}
