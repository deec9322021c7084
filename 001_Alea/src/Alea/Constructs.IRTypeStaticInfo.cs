/*
 * Defines value equality for DITypeBuildHelper and a four-case union describing static information
 * attached to an IR type: nothing, a delegate's MethodInfo, an object instance, or one info
 * composed with a list of further infos. Each case carries an integer tag, fixed by its
 * constructor, and equality and hashing compare tags first, then the case's payload, recursing
 * through ComposedInfo. CanCache decides recursively whether an info is cacheable. Reduce uses
 * that answer to collapse cacheable infos into the shared NoStaticInfo singleton, so callers can
 * drop static info that no longer matters. Debugger proxy classes expose each case's payload while
 * debugging.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Licensing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class Constructs
    {
        public sealed partial class DITypeBuildHelper : IEquatable<DITypeBuildHelper>, IStructuralEquatable, IComparable<DITypeBuildHelper>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Two helpers are equal exactly when their Identity values match; the comparer
            /// argument is ignored, so structural and plain equality agree for this type.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    var objTyped = obj as DITypeBuildHelper;
                    if (objTyped != null)
                    {
                        return Identity == objTyped.Identity;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Typed equality keyed only on Identity; a null argument gives false.
            /// </summary>
            public bool Equals(DITypeBuildHelper obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        return Identity == obj.Identity;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Routes object equality to the typed overload, so any non-DITypeBuildHelper argument,
            /// null included, gives false.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                DITypeBuildHelper buildHelper;
                if ((buildHelper = obj as DITypeBuildHelper) != null)
                {
                    return this.Equals(buildHelper);
                }
                return false;
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [CompilationMapping(SourceConstructFlags.SumType)]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        public partial class IRTypeStaticInfo : IEquatable<IRTypeStaticInfo>, IStructuralEquatable
        {
            /// <summary>
            /// Structural equality that threads the caller's comparer down into payload comparisons
            /// and into nested ComposedInfo values, so a custom comparer reaches every level of a
            /// composed tree.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    var objTyped = obj as IRTypeStaticInfo;
                    if (objTyped != null)
                    {
                        // Tags are compared before any cast: differing tags mean different union
                        // cases, and the method returns false without looking at payloads.
                        var a = _tag;
                        var b = objTyped._tag;
                        if (a == b)
                        {
                            // The case is found by a type test on this; because the tags already
                            // match, the other object is the same case.
                            var delegateInfo = this as IRTypeStaticInfo.DelegateInfo;
                            if (delegateInfo != null)
                            {
                                // In the shown code tag 1 is set only by DelegateInfo's
                                // constructor, so once the tags match this cast cannot fail.
                                var objDelegateInfo = (IRTypeStaticInfo.DelegateInfo)objTyped;
                                return
                                    LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<MethodInfo>(comp, delegateInfo._methodInfo,
                                        objDelegateInfo._methodInfo);
                            }
                            var instanceInfo = this as IRTypeStaticInfo.InstanceInfo;
                            if (instanceInfo != null)
                            {
                                var objInstanceInfo = (IRTypeStaticInfo.InstanceInfo)objTyped;
                                // Instances are compared through the comparer, so the result
                                // depends on that object's own equality, not only on reference
                                // identity.
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<object>(comp, instanceInfo._instance,
                                    objInstanceInfo._instance);
                            }
                            var composedInfo = this as IRTypeStaticInfo.ComposedInfo;
                            if (composedInfo != null)
                            {
                                var objComposedInfo = (IRTypeStaticInfo.ComposedInfo)objTyped;
                                // Composed values are equal only if the heads match and then the
                                // lists match; the list is compared only after the heads agree.
                                var cc = composedInfo.item1;
                                var cd = objComposedInfo.item1;
                                if (cc.Equals(cd, comp))
                                {
                                    var cb = composedInfo.item2;
                                    var ce = objComposedInfo.item2;
                                    return cb.Equals(ce, comp);
                                }
                                return false;
                            }
                            // Reached only for the payload-free case (tag 0) when both tags match;
                            // the result is the stored value read from EmbeddedData.
                            return EmbeddedData.ReadInt32(118471) != 0;
                        }
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Recursive cacheability test: DelegateInfo, InstanceInfo and the payload-free case
            /// each get a fixed answer from EmbeddedData, while ComposedInfo is cacheable only if
            /// its head is and every list element passes the predicate.
            /// </summary>
            public bool CanCache
            {
                get
                {

                    if (this is IRTypeStaticInfo.DelegateInfo)
                    {
                        return EmbeddedData.ReadInt32(118495) != 0;
                    }
                    if (this is IRTypeStaticInfo.InstanceInfo)
                    {
                        return EmbeddedData.ReadInt32(118499) != 0;
                    }
                    // Any object that is neither DelegateInfo, InstanceInfo nor ComposedInfo falls
                    // through to the payload-free answer.
                    var composedInfo = this as IRTypeStaticInfo.ComposedInfo;
                    if (composedInfo == null)
                    {
                        return EmbeddedData.ReadInt32(118491) != 0;
                    }
                    var cv = composedInfo.item1;
                    var cw = composedInfo.item2;
                    // The head is checked first, so the list is never walked when the head alone
                    // rules caching out.
                    if (cv.CanCache)
                    {
                        // ListModule.ForAll gives true for an empty list, so a ComposedInfo with
                        // an empty list is cacheable whenever its head is.
                        return ListModule.ForAll(new CacheabilityPredicate(), cw);
                    }
                    return false;
                }
            }

            /// <summary>
            /// Returns the shared NoStaticInfo singleton when CanCache holds, and otherwise returns
            /// this unchanged. For a ComposedInfo the whole recursive CanCache walk runs on every
            /// call, so the cost grows with the size of the tree.
            /// </summary>
            public IRTypeStaticInfo Reduce()
            {
                if (this.CanCache)
                {
                    return NoStaticInfo;
                }
                return this;
            }

            /// <summary>
            /// Text form comes from Constructs.FormatStaticInfo, so ToString and any other caller
            /// of that function print the same thing.
            /// </summary>
            public override string ToString()
            {
                return Constructs.FormatStaticInfo(this);
            }

            /// <summary>
            /// Typed equality with the same shape as the comparer overload, but payloads use F#'s
            /// equivalence-relation equality, in which a NaN equals itself. This overload and the
            /// comparer overload can therefore disagree on payloads that hold NaN.
            /// </summary>
            public bool Equals(IRTypeStaticInfo obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // A tag mismatch returns false at once, and the casts below rely on the
                        // tags matching.
                        var a_tag = _tag;
                        var objTyped_tag = obj._tag;
                        if (a_tag == objTyped_tag)
                        {
                            var delegateInfo = this as IRTypeStaticInfo.DelegateInfo;
                            if (delegateInfo != null)
                            {
                                var objDelegateInfo = (IRTypeStaticInfo.DelegateInfo)obj;
                                return
                                    LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<MethodInfo>(delegateInfo._methodInfo,
                                        objDelegateInfo._methodInfo);
                            }

                            var instanceInfo = this as IRTypeStaticInfo.InstanceInfo;
                            if (instanceInfo != null)
                            {
                                var objInstanceInfo = (IRTypeStaticInfo.InstanceInfo)obj;
                                return
                                    LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<object>(instanceInfo._instance,
                                        objInstanceInfo._instance);
                            }
                            var composedInfo2 = this as IRTypeStaticInfo.ComposedInfo;
                            if (composedInfo2 != null)
                            {
                                var objComposedInfo = (IRTypeStaticInfo.ComposedInfo)obj;
                                var cj = composedInfo2.item1;
                                var ck = objComposedInfo.item1;
                                // Heads are compared through this typed overload, so nested infos
                                // also use equivalence-relation equality.
                                if (cj.Equals(ck))
                                {
                                    var ci = composedInfo2.item2;
                                    var cl = objComposedInfo.item2;
                                    // The lists are compared element by element with the same
                                    // generic equality, which calls back into this class's Equals
                                    // for each element.
                                    return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(ci, cl);
                                }
                                return false;
                            }
                            // Payload-free case with matching tags; the result comes from
                            // EmbeddedData, as in the comparer overload.
                            return EmbeddedData.ReadInt32(118507) != 0;
                        }
                        return false;
                    }
                    return false;
                }
                return obj == null;
            }

            /// <summary>
            /// Object equality delegates to the typed overload, so null or any non-IRTypeStaticInfo
            /// argument gives false.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                IRTypeStaticInfo irTypeStaticInfo;
                if ((irTypeStaticInfo = obj as IRTypeStaticInfo) != null)
                {
                    return this.Equals(irTypeStaticInfo);
                }
                return false;
            }

            /// <summary>
            /// Case discriminator fixed at construction: 0 none, 1 delegate, 2 instance, 3
            /// composed. The Is* properties and both Equals overloads rely on it.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Internal so that only the nested case classes and the static singleton pick a tag;
            /// every tag in use must match the subclass that carries it.
            /// </summary>
            [DebuggerStepThrough]
            internal IRTypeStaticInfo(int tag)
            {
                _tag = tag;
            }

            /// <summary>
            /// The only instance of the payload-free case in the shown code; NoStaticInfo and
            /// Reduce both hand out this same object.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal static readonly IRTypeStaticInfo NoStaticInfoInstance =
                new IRTypeStaticInfo(0);

            /// <summary>
            /// Returns the shared singleton rather than allocating, so every "no info" value in the
            /// program is this one object.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public static IRTypeStaticInfo NoStaticInfo
            {
                get
                {
                    return NoStaticInfoInstance;
                }
            }

            /// <summary>
            /// Checks the tag, not the type, so it is true for anything built with tag 0.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsNoStaticInfo
            {
                get
                {
                    return this.Tag == 0;
                }
            }

            /// <summary>
            /// Builds a new DelegateInfo on every call; the MethodInfo is stored as given, with no
            /// null check.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static IRTypeStaticInfo NewDelegateInfo(MethodInfo _methodInfo)
            {
                return new IRTypeStaticInfo.DelegateInfo(_methodInfo);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsDelegateInfo
            {
                get
                {
                    return this.Tag == 1;
                }
            }

            /// <summary>
            /// Builds a new InstanceInfo wrapping the given object; its equality and hash later
            /// depend on that object's own.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            public static IRTypeStaticInfo NewInstanceInfo(object _instance)
            {
                return new IRTypeStaticInfo.InstanceInfo(_instance);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsInstanceInfo
            {
                get
                {
                    return this.Tag == 2;
                }
            }

            /// <summary>
            /// Builds a ComposedInfo from a head info and a list; both are stored as given, and
            /// CanCache, Equals and GetHashCode recurse into them.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            public static IRTypeStaticInfo NewComposedInfo(IRTypeStaticInfo item1, FSharpList<IRTypeStaticInfo> item2)
            {
                return new IRTypeStaticInfo.ComposedInfo(item1, item2);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsComposedInfo
            {
                get
                {
                    return this.Tag == 3;
                }
            }

            /// <summary>
            /// The raw discriminator, exposed for callers that switch on the case instead of
            /// type-testing.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public int Tag
            {
                [DebuggerStepThrough]
                get
                {
                    return _tag;
                }
            }

            /// <summary>
            /// Debugger display text: the printf format read from StringPool is applied to this
            /// info.
            /// </summary>
            [SpecialName]
            [DebuggerStepThrough]
            internal object DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRTypeStaticInfo, string>>(
                    new PrintfFormat<FSharpFunc<IRTypeStaticInfo, string>, Unit, string, string, string>(
                        StringPool.ReadString(655))).Invoke(
                    this);
            }

            /// <summary>
            /// Case-aware hash using the supplied comparer. Each case starts from its own seed,
            /// folds the payload hash in as seed + payloadHash + (num &lt;&lt; a) + (num &gt;&gt;
            /// b), and returns. All constants come from EmbeddedData.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num;
                    var delegateInfo = this as IRTypeStaticInfo.DelegateInfo;
                    if (delegateInfo != null)
                    {
                        num = EmbeddedData.ReadInt32(118407);
                        // The previous value of num is shifted both ways and added, then the
                        // payload hash and a constant are added. The result therefore depends on
                        // both the case seed and the MethodInfo's hash.
                        num = (EmbeddedData.ReadInt32(118411)
                            +
                            (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, delegateInfo._methodInfo)
                             + ((num << EmbeddedData.ReadInt32(118415)) + (num >> EmbeddedData.ReadInt32(118419)))));
                        return num;
                    }
                    var instanceInfo = this as IRTypeStaticInfo.InstanceInfo;
                    if (instanceInfo != null)
                    {
                        num = EmbeddedData.ReadInt32(118423);
                        num = (EmbeddedData.ReadInt32(118427)
                            +
                            (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, instanceInfo._instance)
                             + ((num << EmbeddedData.ReadInt32(118431)) + (num >> EmbeddedData.ReadInt32(118435)))));
                        return num;
                    }
                    var composedInfo = this as IRTypeStaticInfo.ComposedInfo;
                    if (composedInfo != null)
                    {
                        num = EmbeddedData.ReadInt32(118439);
                        // The list is hashed first and the head folded in second, so the head's
                        // contribution is mixed in last. The list's own GetHashCode hashes each
                        // element with this same method through the comparer.
                        num = (EmbeddedData.ReadInt32(118443)
                            +
                            (composedInfo.item2.GetHashCode(comp) + ((num << EmbeddedData.ReadInt32(118447)) + (num >> EmbeddedData.ReadInt32(118451)))));
                        // The second round reuses num from the list round as its input, so
                        // swapping head and list contents changes the hash.
                        num = (EmbeddedData.ReadInt32(118455)
                            +
                            (composedInfo.item1.GetHashCode(comp) + ((num << EmbeddedData.ReadInt32(118459)) + (num >> EmbeddedData.ReadInt32(118463)))));
                        return num;
                    }
                    // Payload-free case: the hash is just a constant from EmbeddedData, so every
                    // NoStaticInfo value hashes the same, as equal values must.
                    num = EmbeddedData.ReadInt32(118403);
                    return num;
                }
                // Returned only when this is null.
                return EmbeddedData.ReadInt32(118467);
            }

            /// <summary>
            /// Plain hashing uses F#'s generic equality comparer, which pairs with the object
            /// Equals override for dictionary and set use.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Case 1: static info consisting of a MethodInfo. Its base constructor passes tag 1,
            /// which the equality casts rely on.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(IRTypeStaticInfo.DelegateInfoDebugView))]
            [DebuggerDisplay("{DebugDisplay(),nq}")]
            public class DelegateInfo : IRTypeStaticInfo
            {
                /// <summary>
                /// Compared and hashed through the F# generic helpers, so MethodInfo's own equality
                /// decides whether two DelegateInfos match.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly MethodInfo _methodInfo;

                [DebuggerStepThrough]
                internal DelegateInfo(MethodInfo methodInfo)
                    : base(1)
                {
                    _methodInfo = methodInfo;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public MethodInfo methodInfo
                {
                    [DebuggerStepThrough]
                    get
                    {
                        return _methodInfo;
                    }
                }
            }

            /// <summary>
            /// Case 2: static info holding an arbitrary object, tagged 2. Its CanCache answer is a
            /// fixed value from EmbeddedData, whatever the object is.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(IRTypeStaticInfo.InstanceInfoDebugView))]
            [DebuggerDisplay("{DebugDisplay(),nq}")]
            public class InstanceInfo : IRTypeStaticInfo
            {
                /// <summary>
                /// Can hold any object, null included; equality and hashing go through the F#
                /// generic helpers on this field.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly object _instance;

                [DebuggerStepThrough]
                internal InstanceInfo(object instance)
                    : base(2)
                {
                    _instance = instance;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public object instance
                {
                    [DebuggerStepThrough]
                    get
                    {
                        return _instance;
                    }
                }
            }

            /// <summary>
            /// Case 3: a head info plus a list of infos, tagged 3. It is the only recursive case,
            /// so deep nesting makes CanCache, Equals and GetHashCode recurse to the same depth.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(IRTypeStaticInfo.ComposedInfoDebugView))]
            [DebuggerDisplay("{DebugDisplay(),nq}")]
            public class ComposedInfo : IRTypeStaticInfo
            {
                /// <summary>
                /// Head of the composition. It must be non-null, because Equals, GetHashCode and
                /// CanCache call members on it directly.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRTypeStaticInfo item1;

                /// <summary>
                /// Trailing infos. CanCache applies the predicate to each of them, and equality
                /// compares them in order.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly FSharpList<IRTypeStaticInfo> item2;

                [DebuggerStepThrough]
                internal ComposedInfo(IRTypeStaticInfo item1, FSharpList<IRTypeStaticInfo> item2)
                    : base(3)
                {
                    this.item1 = item1;
                    this.item2 = item2;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                public IRTypeStaticInfo Item1
                {
                    [DebuggerStepThrough]
                    get
                    {
                        return item1;
                    }
                }

                [CompilationMapping(SourceConstructFlags.Field, 3, 1)]
                [DebuggerNonUserCode]
                public FSharpList<IRTypeStaticInfo> Item2
                {
                    [DebuggerStepThrough]
                    get
                    {
                        return item2;
                    }
                }
            }

            /// <summary>
            /// Debugger proxy for DelegateInfo that shows the MethodInfo under a readable name
            /// instead of the hidden backing field.
            /// </summary>
            [SpecialName]
            internal class DelegateInfoDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal IRTypeStaticInfo.DelegateInfo info;

                [DebuggerStepThrough]
                public DelegateInfoDebugView(IRTypeStaticInfo.DelegateInfo info)
                {
                    this.info = info;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public MethodInfo methodInfo
                {
                    [DebuggerStepThrough]
                    get
                    {
                        return info._methodInfo;
                    }
                }
            }

            /// <summary>
            /// Debugger proxy for InstanceInfo that surfaces the wrapped object through the
            /// instance property.
            /// </summary>
            [SpecialName]
            internal class InstanceInfoDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal IRTypeStaticInfo.InstanceInfo info;

                [DebuggerStepThrough]
                public InstanceInfoDebugView(IRTypeStaticInfo.InstanceInfo info)
                {
                    this.info = info;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 2, 0)]
                public object instance
                {
                    [DebuggerStepThrough]
                    get
                    {
                        return info._instance;
                    }
                }
            }

            [SpecialName]
            internal partial class ComposedInfoDebugView
            {
                /// <summary>
                /// The composed value being inspected; the proxy reads its fields directly and
                /// never copies or changes them.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal IRTypeStaticInfo.ComposedInfo composedInfo;

                [DebuggerStepThrough]
                public ComposedInfoDebugView(IRTypeStaticInfo.ComposedInfo composedInfo)
                {
                    this.composedInfo = composedInfo;
                }

                /// <summary>
                /// Shows the head of the composition in the debugger.
                /// </summary>
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 3, 0)]
                public IRTypeStaticInfo Item1
                {
                    [DebuggerStepThrough]
                    get
                    {
                        return composedInfo.item1;
                    }
                }
            }
        }
    }
}
