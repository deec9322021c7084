/*
 * Provides interop helpers: a guarded native memory copy, reflection queries over attributes,
 * fields and layout, blittability tests, and recovery of call targets from quotations and
 * delegates. It also supplies lock wrappers and struct-layout active patterns. Small FSharpFunc
 * subclasses adapt curried printf formatters and field selectors so that FSharp.Core functions
 * such as Seq.sortBy, Array.forall and InvokeFast can use them. ReflectionUtil holds shared static
 * state (InitState, DefaultBindingFlags, ExemptTypes) that the blittability and field-ordering
 * code reads. Those readers first check InitState and fail if static initialization has not
 * reached its stored threshold. Integers and message texts come from EmbeddedData and StringPool
 * rather than literals, so each comparison's outcome depends on the stored value at that offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Reflection;
using System.Linq.Expressions;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Quotations;
using static Microsoft.FSharp.Core.LanguagePrimitives;

using DT = Microsoft.FSharp.Quotations.DerivedPatternsModule;
using PT = Microsoft.FSharp.Quotations.PatternsModule;

namespace Licensing
{
    #region Auto open module

    /// <summary>
    /// The AutoOpen attribute lets F# code in the same scope use these members without qualifying
    /// the module name. In C# they are reached as PlatformInterop members.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Module)]
    [AutoOpen]
    internal static class PlatformInterop
    {
        /// <summary>
        /// As a Literal, this compile-time constant is inlined at each F# use site instead of being
        /// read at run time.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Literal]
        internal const bool EnableTracing = false;

        /// <summary>
        /// Continuation passed to PrintFormatToStringThen in CopyMemory. It receives the fully
        /// formatted message and throws a System.Exception carrying it. Its nint result type only
        /// satisfies the printf signature, and no value is ever returned.
        /// </summary>
        [Serializable]
        internal class ThrowFunction : FSharpFunc<string, nint>
        {
            internal ThrowFunction() : base()
            {
            }

            public override nint Invoke(string message)
            {
                throw new System.Exception(message);
            }
        }

        /// <summary>
        /// Second stage of CurriedStringPrinter. It holds the partially applied printer and
        /// forwards the final string to it, producing the printed line.
        /// </summary>
        [Serializable]
        internal class BoundStringPrinter : FSharpFunc<string, Unit>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, Unit> Inner;

            internal BoundStringPrinter(FSharpFunc<string, Unit> inner) : base()
            {
                Inner = inner;
            }

            public override Unit Invoke(string text)
            {
                return Inner.Invoke(text);
            }
        }

        /// <summary>
        /// Adapts a two-string curried printer. Applying the first string runs the inner
        /// formatter's first stage, and the resulting one-argument function is wrapped in
        /// BoundStringPrinter. This is how InvokeFast can feed the key and then the value.
        /// </summary>
        [Serializable]
        internal class CurriedStringPrinter : FSharpFunc<string, FSharpFunc<string, Unit>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, Unit>> Inner;

            internal CurriedStringPrinter(FSharpFunc<string, FSharpFunc<string, Unit>> inner) : base()
            {
                Inner = inner;
            }

            public override FSharpFunc<string, Unit> Invoke(string text)
            {
                FSharpFunc<string, Unit> next = Inner.Invoke(text);
                return new PlatformInterop.BoundStringPrinter(next);
            }
        }

        /// <summary>
        /// Per-entry action that PrintEntries runs for every dictionary pair. It writes the key and
        /// the value's text as one formatted line.
        /// </summary>
        [Serializable]
        internal class DictionaryEntryPrinter<T> : FSharpFunc<KeyValuePair<string, T>, Unit>
        {
            internal DictionaryEntryPrinter() : base()
            {
            }

            public override Unit Invoke(KeyValuePair<string, T> pair)
            {
                // A new line printer is built from the pooled format text on every call. The
                // format's tuple type fixes it to exactly two string arguments, so the value must
                // be turned into text first.
                FSharpFunc<string, FSharpFunc<string, Unit>> format = ExtraTopLevelOperators.PrintFormatLine<FSharpFunc<string, FSharpFunc<string, Unit>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, Unit>>, TextWriter, Unit, Unit, System.Tuple<string, string>>(StringPool.ReadString(76948)));
                PlatformInterop.CurriedStringPrinter printer = new PlatformInterop.CurriedStringPrinter(format);
                string key = pair.Key;
                T value = pair.Value;
                // The value is rendered with ToString before printing. For a reference-type T
                // whose value is null, this call throws NullReferenceException.
                return FSharpFunc<string, string>.InvokeFast<Unit>(printer, key, value.ToString());
            }
        }

        /// <summary>
        /// Final stage of CurriedExprFunc. It forwards the quotation to the partially applied
        /// formatter and returns the formatted string.
        /// </summary>
        [Serializable]
        internal class ExprStringFunc : FSharpFunc<FSharpExpr, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<FSharpExpr, string> Inner;

            internal ExprStringFunc(FSharpFunc<FSharpExpr, string> inner) : base()
            {
                Inner = inner;
            }

            public override string Invoke(FSharpExpr expr)
            {
                return Inner.Invoke(expr);
            }
        }

        /// <summary>
        /// Two-argument formatter adapter used by DescribeSourceLocation. Applying the location
        /// string yields a function over the expression, which is wrapped in ExprStringFunc.
        /// </summary>
        [Serializable]
        internal class CurriedExprFunc : FSharpFunc<string, FSharpFunc<FSharpExpr, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<FSharpExpr, string>> Inner;

            internal CurriedExprFunc(FSharpFunc<string, FSharpFunc<FSharpExpr, string>> inner) : base()
            {
                Inner = inner;
            }

            public override FSharpFunc<FSharpExpr, string> Invoke(string text)
            {
                FSharpFunc<FSharpExpr, string> next = Inner.Invoke(text);
                return new PlatformInterop.ExprStringFunc(next);
            }
        }

        /// <summary>
        /// One-argument string function wrapper that forwards its input to Inner. It serves as the
        /// last stage of CurriedStringTransform.
        /// </summary>
        [Serializable]
        internal class StringTransform : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            internal StringTransform(FSharpFunc<string, string> inner) : base()
            {
                Inner = inner;
            }

            public override string Invoke(string text)
            {
                return Inner.Invoke(text);
            }
        }

        /// <summary>
        /// Applies the first string to a two-argument string function and wraps the remaining
        /// function in StringTransform.
        /// </summary>
        [Serializable]
        internal class CurriedStringTransform : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;

            internal CurriedStringTransform(FSharpFunc<string, FSharpFunc<string, string>> inner) : base()
            {
                Inner = inner;
            }

            public override FSharpFunc<string, string> Invoke(string text)
            {
                FSharpFunc<string, string> next = Inner.Invoke(text);
                return new PlatformInterop.StringTransform(next);
            }
        }

        /// <summary>
        /// Three-argument string adapter. The first string goes to Inner, and the remaining
        /// two-argument function is wrapped in CurriedStringTransform, so each later argument
        /// passes through one more wrapper.
        /// </summary>
        [Serializable]
        internal class CurriedStringTransform3 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

            internal CurriedStringTransform3(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner) : base()
            {
                Inner = inner;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string text)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = Inner.Invoke(text);
                return new PlatformInterop.CurriedStringTransform(next);
            }
        }

        /// <summary>
        /// Forwarding wrapper, like StringTransform, that is the last stage in the
        /// CurriedStringTransform4 chain.
        /// </summary>
        [Serializable]
        internal class StringTransform2 : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Inner;

            internal StringTransform2(FSharpFunc<string, string> inner) : base()
            {
                Inner = inner;
            }

            public override string Invoke(string text)
            {
                return Inner.Invoke(text);
            }
        }

        /// <summary>
        /// Applies one string and wraps the remaining function in StringTransform2.
        /// </summary>
        [Serializable]
        internal class CurriedStringTransform2 : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Inner;

            internal CurriedStringTransform2(FSharpFunc<string, FSharpFunc<string, string>> inner) : base()
            {
                Inner = inner;
            }

            public override FSharpFunc<string, string> Invoke(string text)
            {
                FSharpFunc<string, string> next = Inner.Invoke(text);
                return new PlatformInterop.StringTransform2(next);
            }
        }

        /// <summary>
        /// Same shape as CurriedStringTransform3, but the chain continues through
        /// CurriedStringTransform2 and StringTransform2.
        /// </summary>
        [Serializable]
        internal class CurriedStringTransform4 : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Inner;

            internal CurriedStringTransform4(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> inner) : base()
            {
                Inner = inner;
            }

            public override FSharpFunc<string, FSharpFunc<string, string>> Invoke(string text)
            {
                FSharpFunc<string, FSharpFunc<string, string>> next = Inner.Invoke(text);
                return new PlatformInterop.CurriedStringTransform2(next);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Literal]
        internal const string EmptyText = "";

        /// <summary>
        /// Copies count bytes from source to destination through the C runtime memcpy, but only
        /// when the current platform's union tag matches a stored value. Any other platform gets an
        /// exception whose message includes the platform. memcpy returns its destination pointer,
        /// so a successful call returns destination.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1, 1 })]
        internal static nint CopyMemory(nint destination, nint source, int count)
        {
            Alea.OperatingSystem platform = Alea.PlatformUtil.Instance.operatingSystem;
            // Tag is the F# union case number of the detected operating system, read from the
            // PlatformUtil singleton.
            if (platform.Tag == EmbeddedData.ReadInt32(124467))
            {
                return memcpy(destination, source, count);
            }
            // The platform is formatted into the pooled message and the text is handed to
            // ThrowFunction, so this branch always throws and never yields a pointer.
            return PrintfModule.PrintFormatToStringThen<nint, FSharpFunc<Alea.OperatingSystem, nint>>(new PlatformInterop.ThrowFunction(), new PrintfFormat<FSharpFunc<Alea.OperatingSystem, nint>, Unit, string, nint, Alea.OperatingSystem>(StringPool.ReadString(85558))).Invoke(platform);
        }

        /// <summary>
        /// msvcrt.dll is resolved on the first call, so the platform check in CopyMemory keeps
        /// other systems from attempting to load it. count is passed as a 32-bit int.
        /// </summary>
        [DllImport("msvcrt.dll", EntryPoint = "memcpy")]
        internal static extern nint memcpy(nint destination, nint source, int count);

        /// <summary>
        /// Runs once before any static member of PlatformInterop is first used. It stores an
        /// embedded integer into ReflectionCache.PendingCount and then reads the field back,
        /// discarding the result.
        /// </summary>
        static PlatformInterop()
        {
            ReflectionCache.PendingCount = EmbeddedData.ReadInt32(124607);
            var _ = ReflectionCache.PendingCount;
        }

        /// <summary>
        /// These read-only properties return ReflectionCache fields as they stand at the moment of
        /// access. Nothing is computed or cached here, so they reflect any later change to those
        /// fields.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Assembly SupportAssembly
        {
            get
            {
                return ReflectionCache.CoreAssembly;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Type OptionType
        {
            get
            {
                return ReflectionCache.FirstLoadedType;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Type ListType
        {
            get
            {
                return ReflectionCache.SecondLoadedType;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Type FuncType
        {
            get
            {
                return ReflectionCache.ThirdLoadedType;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static Type ExprType
        {
            get
            {
                return ReflectionCache.FourthLoadedType;
            }
        }

        [CompilationMapping(SourceConstructFlags.Value)]
        internal static MethodInfo CompareMethod
        {
            get
            {
                return ReflectionCache.LoadedMethod;
            }
        }

        /// <summary>
        /// Returns the HashSet instance held by ReflectionCache itself, so adding or removing
        /// entries through this property changes the shared set.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Value)]
        internal static HashSet<int> ReservedCodes
        {
            get
            {
                return ReflectionCache.FlaggedIds;
            }
        }

        /// <summary>
        /// Static holder for reflection helpers. It carries state shared with the blittability
        /// checks, and its members that depend on that state check InitState before reading it.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [SealedAttribute]
        [AbstractClassAttribute]
        [Serializable]
        internal static class ReflectionUtil
        {
            /// <summary>
            /// Binding flags passed to GetFields when listing a type's fields for layout ordering.
            /// </summary>
            internal static BindingFlags DefaultBindingFlags;
            /// <summary>
            /// Types that IsBlittableType and IsBlittableTypeStrict answer with a fixed stored
            /// result, without inspecting their fields.
            /// </summary>
            internal static HashSet<Type> ExemptTypes;
            /// <summary>
            /// Initialization progress counter. Readers compare it, through Volatile.Read, with a
            /// stored threshold and call FailStaticInit, which throws, when it is lower, so no one
            /// reads the fields above before they are set.
            /// </summary>
            internal static int InitState;
            /// <summary>
            /// Runs before first use of ReflectionUtil. It writes an embedded integer to
            /// ReflectionCache.PendingCount and discards the value read back.
            /// </summary>
            static ReflectionUtil()
            {
                ReflectionCache.PendingCount = EmbeddedData.ReadInt32(124743);
                var _ = ReflectionCache.PendingCount;
            }
            internal static BindingFlags BindingFlag
            {
                get
                {
                    // Volatile.Read makes a thread see the latest published InitState rather than
                    // a stale cached copy.
                    if (Volatile.Read(ref InitState) < EmbeddedData.ReadInt32(124611))
                    {
                        IntrinsicFunctions.FailStaticInit();
                    }
                    return DefaultBindingFlags;
                }
            }
            /// <summary>
            /// Maps whether the attribute sequence is empty to 1 or 0 and compares that flag with a
            /// stored integer. The result is true exactly when the flag equals that value, so what
            /// true means depends on the stored value.
            /// </summary>
            internal static bool HasNoAttribute<TAttribute>(MethodInfo method)
            {
                return (SeqModule.IsEmpty<Attribute>(method.GetCustomAttributes(typeof(TAttribute))) ? 1 : 0) == EmbeddedData.ReadInt32(124615);
            }
            /// <summary>
            /// Same comparison using the inherit-aware overload, which yields an object array. That
            /// array is empty rather than null when no attribute matches.
            /// </summary>
            internal static bool HasNoAttribute<TAttribute>(MethodInfo method, bool inherit)
            {
                object[] attributes = method.GetCustomAttributes(typeof(TAttribute), inherit);
                return (SeqModule.IsEmpty<object>(attributes) ? 1 : 0) == EmbeddedData.ReadInt32(124619);
            }
            /// <summary>
            /// FieldInfo counterparts of the method overloads above, with the same
            /// flag-versus-stored-value comparison.
            /// </summary>
            internal static bool HasNoAttribute<TAttribute>(FieldInfo field)
            {
                return (SeqModule.IsEmpty<Attribute>(field.GetCustomAttributes(typeof(TAttribute))) ? 1 : 0) == EmbeddedData.ReadInt32(124623);
            }
            internal static bool HasNoAttribute<TAttribute>(FieldInfo field, bool inherit)
            {
                object[] attributes = field.GetCustomAttributes(typeof(TAttribute), inherit);
                return (SeqModule.IsEmpty<object>(attributes) ? 1 : 0) == EmbeddedData.ReadInt32(124627);
            }
            /// <summary>
            /// Type overload of the same check, honoring inherit for attributes declared on base
            /// types.
            /// </summary>
            internal static bool HasNoAttribute<TAttribute>(Type type, bool inherit)
            {
                object[] attributes = type.GetCustomAttributes(typeof(TAttribute), inherit);
                return (SeqModule.IsEmpty<object>(attributes) ? 1 : 0) == EmbeddedData.ReadInt32(124631);
            }
            /// <summary>
            /// Returns Some only when the number of matching attributes equals a stored count. The
            /// element at a stored index is then unboxed to TAttribute. Every other count gives
            /// null, which F# reads as None.
            /// </summary>
            internal static FSharpOption<TAttribute> TryGetAttribute<TAttribute>(Type type, bool inherit)
            {
                object[] attributes = type.GetCustomAttributes(typeof(TAttribute), inherit);
                if(attributes != null)
                {
                    if(attributes.Length == EmbeddedData.ReadInt32(124635))
                    {
                        return FSharpOption<TAttribute>.Some(IntrinsicFunctions.UnboxGeneric<TAttribute>(attributes[EmbeddedData.ReadInt32(124639)]));
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            /// MethodInfo version of the Type lookup above, with the same count test and stored
            /// index.
            /// </summary>
            internal static FSharpOption<TAttribute> TryGetAttribute<TAttribute>(MethodInfo method, bool inherit)
            {
                object[] attributes = method.GetCustomAttributes(typeof(TAttribute), inherit);
                if(attributes != null)
                {
                    if(attributes.Length == EmbeddedData.ReadInt32(124643))
                    {
                        return FSharpOption<TAttribute>.Some(IntrinsicFunctions.UnboxGeneric<TAttribute>(attributes[EmbeddedData.ReadInt32(124647)]));
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            /// Copies every attribute of type TAttribute into a strongly typed array of the same
            /// length. The do-while body always runs at least once, so the guard before it skips
            /// the loop when the computed range from start index to last is empty.
            /// </summary>
            internal static TAttribute[] GetAttributes<TAttribute>(MethodInfo method, bool inherit)
            {
                object[] attributes = method.GetCustomAttributes(typeof(TAttribute), inherit);
                if (attributes == null)
                {
                    // Reached when GetCustomAttributes yields null. The exception uses a pooled
                    // parameter name.
                    throw new System.ArgumentNullException(StringPool.ReadString(4068));
                }
                int count = attributes.Length;
                TAttribute[] result = new TAttribute[count];
                int index = EmbeddedData.ReadInt32(124651);
                int last = count - EmbeddedData.ReadInt32(124655);
                if (last >= index)
                {
                    do
                    {
                        result[index] = IntrinsicFunctions.UnboxGeneric<TAttribute>(attributes[index]);
                        index = index + EmbeddedData.ReadInt32(124659);
                    }
                    while (index != last + EmbeddedData.ReadInt32(124663));
                }
                return result;
            }
            /// <summary>
            /// Type version of the method overload, with the same null check and copy loop.
            /// </summary>
            internal static TAttribute[] GetAttributes<TAttribute>(Type type, bool inherit)
            {
                object[] attributes = type.GetCustomAttributes(typeof(TAttribute), inherit);
                if (attributes == null)
                {
                    throw new System.ArgumentNullException(StringPool.ReadString(4068));
                }
                int count = attributes.Length;
                TAttribute[] result = new TAttribute[count];
                int index = EmbeddedData.ReadInt32(124667);
                int last = count - EmbeddedData.ReadInt32(124671);
                if (last >= index)
                {
                    do
                    {
                        result[index] = IntrinsicFunctions.UnboxGeneric<TAttribute>(attributes[index]);
                        index = index + EmbeddedData.ReadInt32(124675);
                    }
                    while (index != last + EmbeddedData.ReadInt32(124679));
                }
                return result;
            }
            /// <summary>
            /// Lists a type's fields in a deterministic order: first by metadata token, then, if
            /// requested, by marshaled offset. Seq.sortBy is stable, so fields sharing an offset,
            /// such as two fields at offset 0 in an explicit-layout union, keep their token order.
            /// </summary>
            internal static FieldInfo[] GetFieldsInLayoutOrder(Type type, [OptionalArgument] FSharpOption<bool> sortByOffset)
            {
                // A None argument, which callers here pass as null, falls back to a stored default
                // for whether to sort by offset.
                bool byOffset = Operators.DefaultArg<bool>(sortByOffset, EmbeddedData.ReadInt32(124683) != 0);
                Type owner = type;
                // DefaultBindingFlags is read below, so the static-initialization gate must pass
                // first.
                if (Volatile.Read(ref InitState) < EmbeddedData.ReadInt32(124687))
                {
                    IntrinsicFunctions.FailStaticInit();
                }
                IEnumerable<FieldInfo> byToken;
                FieldInfo[] fields = owner.GetFields(DefaultBindingFlags);
                // Sorting by metadata token gives an order that does not depend on GetFields,
                // whose ordering is unspecified. Seq.sortBy is lazy and only runs when Array.ofSeq
                // enumerates it.
                byToken = SeqModule.SortBy<FieldInfo, int>(new PlatformInterop.FieldMetadataToken(), (IEnumerable<FieldInfo>)(object)fields);
                IEnumerable<FieldInfo> ordered;
                if (byOffset)
                {
                    // Marshal.OffsetOf gives marshaled offsets, not managed ones, and it throws
                    // for a type the marshaler cannot lay out as a structure.
                    ordered = SeqModule.SortBy<FieldInfo, nint>(new PlatformInterop.FieldOffsetFunc(type), byToken);
                }
                else
                {
                    ordered = byToken;
                }
                return ArrayModule.OfSeq<FieldInfo>(ordered);
            }

            /// <summary>
            /// Chains three tests, each compared with stored integers. The first uses IsValueType
            /// and IsPrimitive, and the second uses IsAutoLayout once the first holds. When both
            /// hold, the answer is type.IsSealed. A false step yields a stored fallback instead of
            /// testing further.
            /// </summary>
            internal static bool IsSimpleValueType(Type type)
            {
                bool isComposite = type.IsValueType ? (type.IsPrimitive ? 1 : 0) == EmbeddedData.ReadInt32(124691) : EmbeddedData.ReadInt32(124695) != 0;
                bool hasFixedLayout = isComposite ? (type.IsAutoLayout ? 1 : 0) == EmbeddedData.ReadInt32(124699) : EmbeddedData.ReadInt32(124703) != 0;
                return hasFixedLayout ? type.IsSealed : EmbeddedData.ReadInt32(124707) != 0;
            }
            internal static bool IsEnumType(Type type)
            {
                return type.IsEnum;
            }
            internal static bool IsArrayType(Type type)
            {
                return type.IsArray;
            }
            /// <summary>
            /// Tests only the immediate base type. A declared delegate type such as Action, whose
            /// base is MulticastDelegate, gives true. MulticastDelegate itself and Delegate give
            /// false, and a null BaseType gives false because IsAssignableFrom returns false for
            /// null.
            /// </summary>
            internal static bool IsDelegateType(Type type)
            {
                return typeof(System.MulticastDelegate).IsAssignableFrom(type.BaseType);
            }
            internal static bool IsBlittable(Type type)
            {
                return PlatformInterop.IsBlittableType(type);
            }
            /// <summary>
            /// bool at the top level gets a stored answer here, and every other type goes to the
            /// strict check. IsBlittableTypeStrict has no bool case, so bool fields nested inside
            /// structs skip this special handling.
            /// </summary>
            internal static bool IsFlatBlittable(Type type)
            {
                if(HashCompare.GenericEqualityIntrinsic<Type>(type, typeof(bool)))
                {
                    return EmbeddedData.ReadInt32(124711) != 0;
                }
                else
                {
                    return PlatformInterop.IsBlittableTypeStrict(type);
                }
            }
            /// <summary>
            /// Strips the outer lambdas of a quotation and requires the body to be a single method
            /// call. A static call gives (None, method), and a call on a constant Value instance
            /// gives (Some instance, method). For fun x -&gt; x + 1, the body is a call to the
            /// addition operator, so that operator is the method returned.
            /// </summary>
            internal static System.Tuple<FSharpOption<object>, MethodInfo> GetQuotationCallTarget(FSharpExpr expr)
            {
                FSharpOption<System.Tuple<FSharpList<FSharpList<FSharpVar>>, FSharpExpr>> lambdas = DT.LambdasPattern(expr);
                if(lambdas != null)
                {
                    FSharpExpr body = lambdas.Value.Item2;
                    FSharpOption<System.Tuple<FSharpOption<FSharpExpr>, MethodInfo, FSharpList<FSharpExpr>>> call = PT.CallPattern(body);
                    if(call != null)
                    {
                        FSharpOption<FSharpExpr> instance = call.Value.Item1;
                        MethodInfo method = call.Value.Item2;
                        if(instance == null)
                        {
                            return new System.Tuple<FSharpOption<object>, MethodInfo>(null, method);
                        }
                        FSharpExpr instanceExpr = instance.Value;
                        FSharpOption<System.Tuple<object, Type>> value = PT.ValuePattern(instanceExpr);
                        if(value != null)
                        {
                            object target = value.Value.Item1;
                            return new System.Tuple<FSharpOption<object>, MethodInfo>(FSharpOption<object>.Some(target), method);
                        }
                        // The call's receiver is an expression other than a Value node, so no
                        // concrete target object can be produced.
                        throw new System.Exception(StringPool.ReadString(85632));
                    }
                    // The lambda body is not a method call. This branch and the one below throw
                    // the same pooled message.
                    throw new System.Exception(StringPool.ReadString(85709));
                }
                throw new System.Exception(StringPool.ReadString(85709));
            }
            /// <summary>
            /// Reads only the delegate's own Target and Method without unwrapping. A delegate bound
            /// to a static method has a null Target and yields None.
            /// </summary>
            internal static System.Tuple<FSharpOption<object>, MethodInfo> GetDelegateCallTarget(Delegate del)
            {
                object target = del.Target;
                if(target != null)
                {
                    return new System.Tuple<FSharpOption<object>, MethodInfo>(FSharpOption<object>.Some(target), del.Method);
                }
                else
                {
                    return new System.Tuple<FSharpOption<object>, MethodInfo>(null, del.Method);
                }
            }
            internal static MethodInfo Identity(MethodInfo method)
            {
                return method;
            }
            /// <summary>
            /// Uses the unwrapping resolver, so a delegate whose target is another delegate
            /// resolves to the innermost one.
            /// </summary>
            internal static System.Tuple<FSharpOption<object>, MethodInfo> ResolveDelegate(Delegate del)
            {
                return PlatformInterop.GetDelegateTarget(del);
            }
            /// <summary>
            /// Returns None for null or any non-delegate value. Otherwise it rebuilds the resolved
            /// pair inside Some.
            /// </summary>
            internal static FSharpOption<System.Tuple<FSharpOption<object>, MethodInfo>> TryResolveDelegate(object value)
            {
                System.Delegate del = value as System.Delegate;
                if(del != null)
                {
                    System.Tuple<FSharpOption<object>, MethodInfo> resolved = ResolveDelegate(del);
                    FSharpOption<object> target = resolved.Item1;
                    MethodInfo method = resolved.Item2;
                    return FSharpOption<System.Tuple<FSharpOption<object>, MethodInfo>>.Some(new System.Tuple<FSharpOption<object>, MethodInfo>(target, method));
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            /// Builds the parameter list from stored size and position with operandType in it. It
            /// looks up a matching public method on operandType only and accepts it only if its
            /// return type equals resultType exactly. A near match with a different return type
            /// yields None.
            /// </summary>
            internal static FSharpOption<MethodInfo> FindStaticMethod(string methodName, Type operandType, Type resultType)
            {
                System.Type[] parameterTypes = new System.Type[EmbeddedData.ReadInt32(124715)];
                parameterTypes[EmbeddedData.ReadInt32(124719)] = operandType;
                System.Reflection.MethodInfo method = operandType.GetMethod(methodName, parameterTypes);
                if(HashCompare.GenericEqualityIntrinsic<MethodInfo>(method, null))
                {
                    return null;
                }
                else if(HashCompare.GenericEqualityIntrinsic<Type>(method.ReturnType, resultType))
                {
                    return FSharpOption<MethodInfo>.Some(method);
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            /// Tries the same name and signature on leftType and then on rightType, each filtered
            /// by exact return type. When both match, the left-hand method wins. For example, an
            /// operator defined on both a vector type and float, looked up as (vector, float),
            /// returns the vector type's version.
            /// </summary>
            internal static FSharpOption<MethodInfo> FindStaticMethod(string methodName, Type leftType, Type rightType, Type resultType)
            {
                System.Type[] parameterTypes = new System.Type[EmbeddedData.ReadInt32(124723)];
                parameterTypes[EmbeddedData.ReadInt32(124727)] = leftType;
                parameterTypes[EmbeddedData.ReadInt32(124731)] = rightType;
                MethodInfo method = leftType.GetMethod(methodName, parameterTypes);
                FSharpOption<MethodInfo> onLeft;
                if(HashCompare.GenericEqualityIntrinsic<System.Reflection.MethodInfo>(method, null))
                {
                    onLeft = null;
                }
                else if(HashCompare.GenericEqualityIntrinsic<Type>(method.ReturnType, resultType))
                {
                    onLeft = FSharpOption<MethodInfo>.Some(method);
                }
                else
                {
                    onLeft = null;
                }
                // The same parameter array is reused for the right-hand search, so both sides look
                // for an identical signature.
                method = rightType.GetMethod(methodName, parameterTypes);
                FSharpOption<MethodInfo> onRight;
                if(HashCompare.GenericEqualityIntrinsic<System.Reflection.MethodInfo>(method, null))
                {
                    onRight = null;
                }
                else if(HashCompare.GenericEqualityIntrinsic<Type>(method.ReturnType, resultType))
                {
                    onRight = FSharpOption<MethodInfo>.Some(method);
                }
                else
                {
                    onRight = null;
                }
                if(onLeft == null)
                {
                    if(onRight == null)
                    {
                        return null;
                    }
                    return FSharpOption<MethodInfo>.Some(onRight.Value);
                }
                return FSharpOption<MethodInfo>.Some(onLeft.Value);
            }
            /// <summary>
            /// Returns Rank for arrays, so int[,] gives 2. Non-array values and null each return
            /// their own stored integer.
            /// </summary>
            internal static int GetArrayRank(object value)
            {
                if(value != null)
                {
                    Array array = value as Array;
                    if(array != null)
                    {
                        return array.Rank;
                    }
                    else
                    {
                        return EmbeddedData.ReadInt32(124735);
                    }
                }
                else
                {
                    return EmbeddedData.ReadInt32(124739);
                }
            }
        }

        /// <summary>
        /// Sort key for GetFieldsInLayoutOrder that turns each field into its metadata token.
        /// </summary>
        [Serializable]
        internal class FieldMetadataToken : FSharpFunc<FieldInfo, int>
        {
            internal FieldMetadataToken() : base()
            {
            }

            public override int Invoke(FieldInfo info)
            {
                return info.MetadataToken;
            }
        }

        /// <summary>
        /// Sort key for offset ordering. It captures the owner type because Marshal.OffsetOf needs
        /// both the type and the field name.
        /// </summary>
        [Serializable]
        internal class FieldOffsetFunc : FSharpFunc<FieldInfo, nint>
        {
            public Type OwnerType;

            internal FieldOffsetFunc(Type ownerType) : base()
            {
                OwnerType = ownerType;
            }

            public override nint Invoke(FieldInfo info)
            {
                return Marshal.OffsetOf(OwnerType, info.Name);
            }
        }

        /// <summary>
        /// Predicate for Array.forall that recurses into the lenient check for each field's type.
        /// </summary>
        [Serializable]
        internal class IsBlittableFieldType : FSharpFunc<FieldInfo, bool>
        {
            internal IsBlittableFieldType() : base()
            {
            }

            public override bool Invoke(FieldInfo info)
            {
                return PlatformInterop.IsBlittableType(info.FieldType);
            }
        }

        /// <summary>
        /// Predicate for Array.forall that recurses into the strict check, so nested fields get no
        /// bool special case.
        /// </summary>
        [Serializable]
        internal class IsBlittableFieldTypeStrict : FSharpFunc<FieldInfo, bool>
        {
            internal IsBlittableFieldTypeStrict() : base()
            {
            }

            public override bool Invoke(FieldInfo info)
            {
                return PlatformInterop.IsBlittableTypeStrict(info.FieldType);
            }
        }

        /// <summary>
        /// Runs action while holding the read lock. The lock is entered before the try, so a failed
        /// EnterReadLock never reaches ExitReadLock. The finally block releases the lock even when
        /// action throws. Unit is passed as null, F#'s representation of ().
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        internal static T ReadLocked<T>(ReaderWriterLockSlim rwLock, FSharpFunc<Unit, T> action)
        {
            rwLock.EnterReadLock() ;
            T result;
            try
            {
                result = action.Invoke(null);
            }
            finally
            {
               rwLock.ExitReadLock();
            }
            return result;
        }

        /// <summary>
        /// Same pattern with exclusive write access. Other readers and writers wait until action
        /// returns or throws.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        internal static T WriteLocked<T>(ReaderWriterLockSlim rwLock, FSharpFunc<Unit, T> action)
        {
            rwLock.EnterWriteLock() ;
            T result;
            try
            {
                result = action.Invoke(null);
            }
            finally
            {
               rwLock.ExitWriteLock();
            }
            return result;
        }

        /// <summary>
        /// Upgradeable mode coexists with plain readers, but only one thread at a time may hold it.
        /// The lock is released in finally whatever action does.
        /// </summary>
        [CompilationArgumentCounts(new int[] { 1, 1 })]
        internal static T UpgradeableReadLocked<T>(ReaderWriterLockSlim rwLock, FSharpFunc<Unit, T> action)
        {
            rwLock.EnterUpgradeableReadLock() ;
            T result;
            try
            {
                result = action.Invoke(null);
            }
            finally
            {
               rwLock.ExitUpgradeableReadLock();
            }
            return result;
        }

        /// <summary>
        /// Prints one line per entry in the dictionary's enumeration order through
        /// DictionaryEntryPrinter. An empty dictionary prints nothing.
        /// </summary>
        internal static void PrintEntries<T>(Dictionary<string, T> entries)
        {
            SeqModule.Iterate<KeyValuePair<string, T>>(new PlatformInterop.DictionaryEntryPrinter<T>(), (IEnumerable<KeyValuePair<string, T>>)(object)entries);
        }

        /// <summary>
        /// Looks up a source location attached to the quotation and falls back to pooled text when
        /// there is none. It then formats the location and the expression together through the
        /// two-stage curried formatter.
        /// </summary>
        internal static
 string DescribeSourceLocation(FSharpExpr expr)
        {
            string location;
            FSharpOption<Alea.QuotationSourceLocation> found = Alea.QuotationSourceLocation.TryGet(expr);
            string text;
            if(found == null)
            {
                text = StringPool.ReadString(2890);
            }
            else
            {
                text = found.Value.ToString();
            }
            location = text;
            FSharpFunc<string, FSharpFunc<FSharpExpr, string>> format = ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<string, FSharpFunc<FSharpExpr, string>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<FSharpExpr, string>>, Unit, string, string, System.Tuple<string, FSharpExpr>>(StringPool.ReadString(85619)));
            return FSharpFunc<string, FSharpExpr>.InvokeFast<string>(new PlatformInterop.CurriedExprFunc(format), location, expr);
        }

        /// <summary>
        /// Follows the Target chain while the target is itself a delegate and returns the innermost
        /// delegate's Method, not the outer one's. If f wraps g.Invoke and g's target is a closure
        /// object, the result is (Some closure, g.Method). A null target at any level yields None
        /// with that level's method.
        /// </summary>
        internal static System.Tuple<FSharpOption<object>, MethodInfo> GetDelegateTarget(Delegate del)
        {
            while (true)
            {
                object target = del.Target;
                if (target == null)
                {
                    return new System.Tuple<FSharpOption<object>, MethodInfo>(null, del.Method);
                }
                Delegate inner = target as Delegate;
                if (inner == null)
                {
                    return new System.Tuple<FSharpOption<object>, MethodInfo>(FSharpOption<object>.Some(target), del.Method);
                }
                del = inner;
            }
        }

        /// <summary>
        /// bool is answered first from a stored value, before the init gate. Exempt types then get
        /// a stored answer, and simple value types are blittable only if every field, recursively,
        /// is. Any other type gets a stored answer. A simple value type with no fields passes,
        /// because Array.forall over an empty array returns true.
        /// </summary>
        internal static bool IsBlittableType(Type type)
        {
            if (HashCompare.GenericEqualityIntrinsic<Type>(type, typeof(bool)))
            {
                return EmbeddedData.ReadInt32(124567) != 0;
            }
            if (Volatile.Read(ref PlatformInterop.ReflectionUtil.InitState) < EmbeddedData.ReadInt32(124571))
            {
                IntrinsicFunctions.FailStaticInit();
            }
            if (PlatformInterop.ReflectionUtil.ExemptTypes.Contains(type))
            {
                return EmbeddedData.ReadInt32(124575) != 0;
            }
            else if (PlatformInterop.ReflectionUtil.IsSimpleValueType(type))
            {
                return ArrayModule.ForAll<FieldInfo>(new PlatformInterop.IsBlittableFieldType(), PlatformInterop.ReflectionUtil.GetFieldsInLayoutOrder(type, null));
            }
            else
            {
                return EmbeddedData.ReadInt32(124579) != 0;
            }
        }

        /// <summary>
        /// Same decision as IsBlittableType without the bool shortcut, so bool goes through the
        /// exempt-set and simple-value-type path like any other type.
        /// </summary>
        internal static bool IsBlittableTypeStrict(Type type)
        {
            if (Volatile.Read(ref PlatformInterop.ReflectionUtil.InitState) < EmbeddedData.ReadInt32(124583))
            {
                IntrinsicFunctions.FailStaticInit();
            }
            if (PlatformInterop.ReflectionUtil.ExemptTypes.Contains(type))
            {
                return EmbeddedData.ReadInt32(124587) != 0;
            }
            else if (PlatformInterop.ReflectionUtil.IsSimpleValueType(type))
            {
                return ArrayModule.ForAll<FieldInfo>(new PlatformInterop.IsBlittableFieldTypeStrict(), PlatformInterop.ReflectionUtil.GetFieldsInLayoutOrder(type, null));
            }
            else
            {
                return EmbeddedData.ReadInt32(124591) != 0;
            }
        }

        /// <summary>A struct laid out with no padding: StructLayout with Pack = 1.</summary>
        internal static FSharpChoice<Unit, Unit> PackedPattern(Type type)
        {
            // Choice1Of2 signals a match. Only an explicit Pack of exactly 1 matches. The default
            // 0 or any other packing falls to Choice2Of2, and the null check covers types that
            // report no layout attribute.
            return type.StructLayoutAttribute != null && type.StructLayoutAttribute.Pack == 1 ? FSharpChoice<Unit, Unit>.NewChoice1Of2(null) : FSharpChoice<Unit, Unit>.NewChoice2Of2(null);
        }

        /// <summary>A struct that carries an Align attribute, with its alignment.</summary>
        internal static FSharpChoice<int, Unit> AlignmentPattern(Type type)
        {
            // Reads only an attribute declared on the type itself, with inherit false. If more
            // than one AlignAttribute were present, Attribute.GetCustomAttribute would throw
            // instead of choosing one.
            var align = (Alea.AlignAttribute)Attribute.GetCustomAttribute(type, typeof(Alea.AlignAttribute), false);
            return align != null ? FSharpChoice<int, Unit>.NewChoice1Of2(align.alignment) : FSharpChoice<int, Unit>.NewChoice2Of2(null);
        }

        /// <summary>A C-style union: explicit layout with every instance field at offset 0.</summary>
        internal static FSharpChoice<Unit, Unit> UnionPattern(Type type)
        {
            // Counts both public and non-public instance fields but ignores static ones, and All
            // stops at the first nonzero offset. An explicit-layout struct with an int and a float
            // both at offset 0 matches, and moving the float to offset 4 does not. An
            // explicit-layout type with no instance fields also matches, because All is true for
            // an empty set.
            var isUnion = type.IsExplicitLayout && type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).All(field => Marshal.OffsetOf(type, field.Name) == IntPtr.Zero);
            return isUnion ? FSharpChoice<Unit, Unit>.NewChoice1Of2(null) : FSharpChoice<Unit, Unit>.NewChoice2Of2(null);
        }
    }

    #endregion
}
