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
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Struct]
    public struct long2 : global::System.IEquatable<long2>, global::System.Collections.IStructuralEquatable, global::System.IComparable<long2>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
        public long x;
        public long y;
        [ReflectedDefinition]
        public long2(long x, long y)
        {
            this.x = x;
            this.y = y;
            return;
        }

        public int CompareTo(long2 obj)
        {
            ref long2 a = ref obj;
            int b;
            IComparer c = LanguagePrimitives.@GenericComparer;
            long d;
            long e;
            d = x;
            e = a.x;
            if (d < e)
            {
                b = -1;
            }
            else
            {
                b = (d > e) ? 1 : 0;
            }
            int f;
            f = b;
            if (f < 0)
            {
                return f;
            }
            if (f > 0)
            {
                return f;
            }
            c = LanguagePrimitives.@GenericComparer;
            d = y;
            e = a.y;
            if (d < e)
            {
                return -1;
            }
            else
            {
                return (d > e) ? 1 : 0;
            }
        }

        public int CompareTo(object obj)
        {
            return CompareTo((long2)obj);
        }

        public int CompareTo(object obj, IComparer comp)
        {
            long2 a;
            a = ((long2)obj);
            ref long2 b = ref a;
            int c;
            long d;
            long e;
            d = x;
            e = b.x;
            if (d < e)
            {
                c = -1;
            }
            else
            {
                c = (d > e) ? 1 : 0;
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
            d = y;
            e = b.y;
            if (d < e)
            {
                return -1;
            }
            else
            {
                return (d > e) ? 1 : 0;
            }
        }

        public int GetHashCode(IEqualityComparer comp)
        {
            int a;
            a = 0;
            long b;
            b = y;
            a = -1640531527 + (((int)b ^ (int)(b >> 32)) + ((a << 6) + (a >> 2)));
            long c;
            c = x;
            a = -1640531527 + (((int)c ^ (int)(c >> 32)) + ((a << 6) + (a >> 2)));
            return a;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.@GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.@TypeTestGeneric<long2>(obj))
            {
                return false;
            }
            long2 a;
            a = ((long2)obj);
            ref long2 b = ref a;
            if (x == b.x)
            {
                return y == b.y;
            }
            else
            {
                return false;
            }
        }

        public override string ToString()
        {
            FSharpFunc<long, FSharpFunc<long, string>> a;
            a = PrintfModule.@PrintFormatToStringThen<string, FSharpFunc<long, FSharpFunc<long, string>>>(new SourceComparers.Long2FormatIdentity(), new PrintfFormat<FSharpFunc<long, FSharpFunc<long, string>>, Unit, string, string, Tuple<long, long>>("(%d, %d)"));
            return FSharpFunc<long, long>.InvokeFast<string>(new SourceComparers.LongLongToStringWrapper1(a), x, y);
        }

        public bool Equals(long2 obj)
        {
            ref long2 a = ref obj;
            if (x == a.x)
            {
                return y == a.y;
            }
            else
            {
                return false;
            }
        }

        public override bool Equals(object obj)
        {
            if (!LanguagePrimitives.IntrinsicFunctions.@TypeTestGeneric<long2>(obj))
            {
                return false;
            }
            return Equals((long2)obj);
        }
    }
}
