using System;
using System.Collections;
using System.Runtime.InteropServices;
using Alea;
using Licensing;
using Microsoft.FSharp.Core;
namespace Alea
{
    [SerializableAttribute]
    [StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [Struct]
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Align(8)]
    public struct ulong1 : global::System.IEquatable<ulong1>, global::System.Collections.IStructuralEquatable, global::System.IComparable<ulong1>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        public ulong x;
        [ReflectedDefinition]
        public ulong1(ulong x)
        {
            this.x = x;
            return;
        }

        public int CompareTo(ulong1 obj)
        {
            ref ulong1 a = ref obj;
            IComparer b = LanguagePrimitives.@GenericComparer;
            ulong c;
            ulong d;
            c = x;
            d = a.x;
            if (c < d)
            {
                return -1;
            }
            else
            {
                return (c > d) ? 1 : 0;
            }
        }

        public int CompareTo(object obj)
        {
            return CompareTo((ulong1)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            ulong1 a;
            a = ((ulong1)obj);
            ref ulong1 b = ref a;
            ulong c;
            ulong d;
            c = x;
            d = b.x;
            if (c < d)
            {
                return -1;
            }
            else
            {
                return (c > d) ? 1 : 0;
            }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int a;
            a = 0;
            ulong b;
            b = x;
            a = -1640531527 + (((int)b ^ (int)(b >> 32)) + ((a << 6) + (a >> 2)));
            return a;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.@GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.@TypeTestGeneric<ulong1>(obj))
            {
                return false;
            }
            ulong1 a;
            a = ((ulong1)obj);
            ref ulong1 b = ref a;
            return x == b.x;
        }

        public override string ToString()
        {
            return PrintfModule.@PrintFormatToStringThen<string, FSharpFunc<ulong, string>>(new SourceComparers.ULong1FormatIdentity(), new PrintfFormat<FSharpFunc<ulong, string>, Unit, string, string, ulong>("(%d)")).Invoke(x);
        }

        public bool Equals(ulong1 obj)
        {
            ref ulong1 a = ref obj;
            return x == a.x;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.@TypeTestGeneric<ulong1>(obj))
            {
                return false;
            }
            ulong1 a;
            a = ((ulong1)obj);
            ref ulong1 b = ref a;
            return x == b.x;
        }
    }
}
