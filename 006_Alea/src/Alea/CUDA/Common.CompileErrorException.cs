/*
 * Wraps compiler error data for .NET callers. Small case classes expose the fields of CompileError
 * union cases. Curried F# function adapters turn a reflected constructor, method or property into
 * a Type-to-string function. CompileErrorException carries a CompileError as a throwable exception
 * with structural equality. LinkWarning is a union with one case, Dummy, whose instances all
 * compare and hash as equal. The adapters hold no state beyond their Inner function and forward
 * every call to it.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Common
    {
        public abstract partial class CompileError
        {
            /// <summary>
            /// Exposes the constructor and text of an UnsupportedNewObject case as Item1 and Item2,
            /// reading them from the wrapped object on each access rather than holding copies.
            /// </summary>
            internal class UnsupportedNewObjectCase
            {
                /// <summary>
                /// Hidden from the debugger so only the Item properties show; the constructor
                /// stores it without a null check, so a null argument surfaces only when an Item is
                /// read.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal UnsupportedNewObject _obj;

                public UnsupportedNewObjectCase(UnsupportedNewObject obj)
                {
                    _obj = obj;
                }

                public ConstructorInfo Item1 { get { return _obj.item1; } }

                public string Item2 { get { return _obj.item2; } }
            }

            /// <summary>
            /// Same pattern for the property-read case: Item1 is the PropertyInfo, Item2 the
            /// accompanying text.
            /// </summary>
            internal class UnsupportedPropertyGetCase
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal UnsupportedPropertyGet _obj;

                public UnsupportedPropertyGetCase(UnsupportedPropertyGet obj)
                {
                    _obj = obj;
                }

                public PropertyInfo Item1 { get { return _obj.item1; } }

                public string Item2 { get { return _obj.item2; } }
            }

            /// <summary>
            /// Same pattern for the property-write case, again a PropertyInfo plus its text.
            /// </summary>
            internal class UnsupportedPropertySetCase
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal UnsupportedPropertySet _obj;

                public UnsupportedPropertySetCase(UnsupportedPropertySet obj)
                {
                    _obj = obj;
                }

                public PropertyInfo Item1 { get { return _obj.item1; } }

                public string Item2 { get { return _obj.item2; } }
            }

            /// <summary>
            /// Holds a single string Item for the invalid function expression case.
            /// </summary>
            internal class InvalidFunctionExpressionCase
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal InvalidFunctionExpression _obj;

                public InvalidFunctionExpressionCase(InvalidFunctionExpression obj)
                {
                    _obj = obj;
                }

                public string Item { get { return _obj.item; } }
            }

            /// <summary>
            /// Here Exception is the nested case type, not System.Exception; Item unwraps the
            /// System.Exception that the case carries.
            /// </summary>
            internal class ExceptionCase
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Exception _obj;

                public ExceptionCase(Exception obj)
                {
                    _obj = obj;
                }

                public System.Exception Item { get { return _obj.item; } }
            }
        }

        /// <summary>
        /// Forwards Type-to-string calls to Inner unchanged; MethodInfoToTypeNameMapper returns one
        /// of these around each partial result it produces.
        /// </summary>
        [Serializable]
        internal class TypeNameTrampoline : FSharpFunc<Type, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, string> Inner;

            internal TypeNameTrampoline(FSharpFunc<Type, string> inner)
            {
                Inner = inner;
            }

            public override string Invoke(Type type)
            {
                return Inner.Invoke(type);
            }
        }

        /// <summary>
        /// Adapts a curried function taking a MethodInfo and then a Type: Invoke applies only the
        /// first argument and wraps the partial result, so the Type is supplied later through
        /// TypeNameTrampoline.
        /// </summary>
        [Serializable]
        internal class MethodInfoToTypeNameMapper : FSharpFunc<MethodInfo, FSharpFunc<Type, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<MethodInfo, FSharpFunc<Type, string>> Inner;

            internal MethodInfoToTypeNameMapper(FSharpFunc<MethodInfo, FSharpFunc<Type, string>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<Type, string> Invoke(MethodInfo method)
            {
                // Inner runs here, once per Invoke, even if the returned function is never called.
                FSharpFunc<Type, string> func = Inner.Invoke(method);
                return new TypeNameTrampoline(func);
            }
        }

        /// <summary>
        /// Pass-through Type-to-string function returned by ConstructorInfoToTypeNameMapper.
        /// </summary>
        [Serializable]
        internal class TypeNameRelay : FSharpFunc<Type, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, string> Inner;

            internal TypeNameRelay(FSharpFunc<Type, string> inner)
            {
                Inner = inner;
            }

            public override string Invoke(Type type)
            {
                return Inner.Invoke(type);
            }
        }

        /// <summary>
        /// Same two-step application as the method mapper, keyed by ConstructorInfo; for example
        /// mapper.Invoke(ctor).Invoke(typeof(int)) calls Inner with ctor, then calls that result
        /// with the int type.
        /// </summary>
        [Serializable]
        internal class ConstructorInfoToTypeNameMapper : FSharpFunc<ConstructorInfo, FSharpFunc<Type, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<ConstructorInfo, FSharpFunc<Type, string>> Inner;

            internal ConstructorInfoToTypeNameMapper(FSharpFunc<ConstructorInfo, FSharpFunc<Type, string>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<Type, string> Invoke(ConstructorInfo constructor)
            {
                FSharpFunc<Type, string> func = Inner.Invoke(constructor);
                return new TypeNameRelay(func);
            }
        }

        /// <summary>
        /// Pass-through Type-to-string function returned by PropertyInfoToTypeNameMapper.
        /// </summary>
        [Serializable]
        internal class TypeNameDelegate : FSharpFunc<Type, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, string> Inner;

            internal TypeNameDelegate(FSharpFunc<Type, string> inner)
            {
                Inner = inner;
            }

            public override string Invoke(Type type)
            {
                return Inner.Invoke(type);
            }
        }

        /// <summary>
        /// Applies a property to Inner and wraps the partial result in TypeNameDelegate.
        /// </summary>
        [Serializable]
        internal class PropertyInfoToTypeNameMapper : FSharpFunc<PropertyInfo, FSharpFunc<Type, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PropertyInfo, FSharpFunc<Type, string>> Inner;

            internal PropertyInfoToTypeNameMapper(FSharpFunc<PropertyInfo, FSharpFunc<Type, string>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<Type, string> Invoke(PropertyInfo property)
            {
                FSharpFunc<Type, string> func = Inner.Invoke(property);
                return new TypeNameDelegate(func);
            }
        }

        /// <summary>
        /// Pass-through Type-to-string function returned by PropertyInfoToTypeNameFactory.
        /// </summary>
        [Serializable]
        internal class TypeNameWrapper : FSharpFunc<Type, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<Type, string> Inner;

            internal TypeNameWrapper(FSharpFunc<Type, string> inner)
            {
                Inner = inner;
            }

            public override string Invoke(Type type)
            {
                return Inner.Invoke(type);
            }
        }

        /// <summary>
        /// Same shape as PropertyInfoToTypeNameMapper but wraps in TypeNameWrapper, so the two
        /// produce different runtime types with the same forwarding behaviour.
        /// </summary>
        [Serializable]
        internal class PropertyInfoToTypeNameFactory : FSharpFunc<PropertyInfo, FSharpFunc<Type, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<PropertyInfo, FSharpFunc<Type, string>> Inner;

            internal PropertyInfoToTypeNameFactory(FSharpFunc<PropertyInfo, FSharpFunc<Type, string>> inner)
            {
                Inner = inner;
            }

            public override FSharpFunc<Type, string> Invoke(PropertyInfo property)
            {
                FSharpFunc<Type, string> func = Inner.Invoke(property);
                return new TypeNameWrapper(func);
            }
        }

        /// <summary>
        /// Exception type that carries one CompileError; hashing and equality look only at that
        /// payload, not at the message or stack trace.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.Exception)]
        public class CompileErrorException : System.Exception, IStructuralEquatable
        {
            /// <summary>
            /// Set only by the one-argument constructor; the other constructors leave it null.
            /// </summary>
            internal CompileError error;

            public CompileErrorException(CompileError data0)
            {
                error = data0;
            }

            public CompileErrorException()
            {
            }

            protected CompileErrorException(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public CompileError Data0 { get { return error; } }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Adds a fixed offset to the payload's hash under unchecked int arithmetic, so a
                // payload hash of 0 gives -1640531527 and large sums wrap instead of throwing.
                return -1640531527 + Data0.GetHashCode(comp);
            }

            public override int GetHashCode()
            {
                // Uses the F# generic equality comparer so the plain hash agrees with structural
                // equality on the payload.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // Any object that is not a CompileErrorException, including null, is unequal.
                var other = obj as CompileErrorException;
                if (other == null)
                {
                    return false;
                }
                return Data0.Equals(other.Data0, comp);
            }

            public bool Equals(System.Exception obj)
            {
                var other = obj as CompileErrorException;
                if (other == null)
                {
                    return false;
                }
                // Compares payloads with their own Equals, without a comparer.
                return Data0.Equals(other.Data0);
            }

            public override bool Equals(object obj)
            {
                // Non-exceptions are unequal; other exceptions go through Equals(Exception), which
                // rejects anything but CompileErrorException.
                var exception = obj as System.Exception;
                if (exception != null)
                {
                    return Equals(exception);
                }
                return false;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public partial class LinkWarning : IStructuralEquatable, IEquatable<LinkWarning>,
                                           IComparable<LinkWarning>, IStructuralComparable, IComparable
        {
            /// <summary>
            /// Shared instance returned by Dummy; the union has one case, so Tag is always 0,
            /// though the internal constructor can still create further instances.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly LinkWarning _unique_Dummy = new LinkWarning();

            internal LinkWarning()
            {
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public static LinkWarning Dummy { get { return _unique_Dummy; } }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag { get { return 0; } }

            internal object __DebugDisplay()
            {
                // The format text comes from the resource string table by a numeric key and is
                // applied to this instance to build the debugger display.
                var format = new PrintfFormat<FSharpFunc<LinkWarning, string>, Unit, string, string, string>(
                    Resources2.StringTable.GetString2(276800));
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LinkWarning, string>>(format).Invoke(this);
            }

            public int CompareTo(LinkWarning obj)
            {
                // Ordering carries no data: any non-null LinkWarning ties at 0, and null sorts
                // before this one, giving 1.
                if (obj != null)
                {
                    return 0;
                }
                return 1;
            }

            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException for an object of another type; null passes
                // through and yields 1.
                return CompareTo((LinkWarning)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                // The comparer is ignored and the same rules as CompareTo(LinkWarning) apply,
                // including the throwing cast.
                var other = (LinkWarning)obj;
                if (other != null)
                {
                    return 0;
                }
                return 1;
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Every instance hashes to 0, consistent with all instances being equal.
                return 0;
            }

            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // Only the type is tested; null fails the is check and the comparer is ignored.
                return obj is LinkWarning;
            }

            public bool Equals(LinkWarning obj)
            {
                // Any non-null LinkWarning is equal to this one.
                return obj != null;
            }
        }
    }
}
