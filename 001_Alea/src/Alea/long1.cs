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
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Align(8)]
    [Struct]
    public struct long1 : global::System.IEquatable<long1>, global::System.Collections.IStructuralEquatable, global::System.IComparable<long1>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        public long x;
        [ReflectedDefinition]
        public long1(long x)
        {
            this.x = x;
            return;
        }

        public int CompareTo(long1 obj)
        {
            ref long1 a = ref obj;
            IComparer b = LanguagePrimitives.@GenericComparer;
            long c;
            long d;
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
            return CompareTo((long1)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            long1 a;
            a = ((long1)obj);
            ref long1 b = ref a;
            long c;
            long d;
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
            long b;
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
            if (!LanguagePrimitives.IntrinsicFunctions.@TypeTestGeneric<long1>(obj))
            {
                return false;
            }
            long1 a;
            a = ((long1)obj);
            ref long1 b = ref a;
            return x == b.x;
        }

        public override string ToString()
        {
            return PrintfModule.@PrintFormatToStringThen<string, FSharpFunc<long, string>>(new SourceComparers.Long1FormatIdentity(), new PrintfFormat<FSharpFunc<long, string>, Unit, string, string, long>("(%d)")).Invoke(x);
        }

        public bool Equals(long1 obj)
        {
            ref long1 a = ref obj;
            return x == a.x;
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.@TypeTestGeneric<long1>(obj))
            {
                return false;
            }
            long1 a;
            a = ((long1)obj);
            ref long1 b = ref a;
            return x == b.x;
        }
    }
}
