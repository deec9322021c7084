/*
 * Builds IR types for strings and boxed values, and defines the two-case parameter-slot union.
 * CreateString and IRBoxingType.Create both build a pointer to an 8-bit integer type. The boxing
 * type wraps that pointer and forwards its value-type flag, LLVM handle, size info and debug type
 * to it. IRFunctionParamSlot is either ByVal, holding one IR type, or ByRef, holding a type, a
 * qualifier and an address space. Tag, equality, hashing and ToString all branch on the case
 * first, so two slots match only when both their case and every field match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
using Alea;
namespace Alea
{
    public static partial class Constructs
    {
        public partial class IRPointerType : IRType
        {
            /// <summary>
            /// Builds a pointer to an 8-bit integer type and passes Some(typeof(string)) as the
            /// last constructor argument. When addressSpace is left at its default, the null is
            /// read as None and the pointer goes in the generic address space.
            /// </summary>
            public static IRType CreateString(IRContext irContext, AddressSize addressSize, TypeQualifier qualifier, FSharpOption<AddressSpace> addressSpace = null)
            {
                // get_IsSome is a static call, so it accepts the null that F# uses for None;
                // calling IsSome on the instance would throw for the default argument.
                AddressSpace addressSpace2 = FSharpOption<AddressSpace>.get_IsSome(addressSpace) ? addressSpace.Value : AddressSpace.Generic;
                IRType elementType = new IRIntegerType(irContext, 8, false);
                return new IRPointerType(irContext, addressSize, elementType, qualifier, addressSpace2, null, FSharpOption<Type>.Some(typeof(string)));
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRBoxingType : IRType
        {
            /// <summary>
            /// The pointer type that every forwarding member delegates to. It is set once in the
            /// constructor and also exposed unchanged as ImplPointerType.
            /// </summary>
            internal IRType impl;

            /// <summary>
            /// Holds Some(this), so asking a boxing type for its boxing form yields the same
            /// instance rather than a new wrapper.
            /// </summary>
            internal FSharpOption<IRBoxingType> tryBoxing;

            /// <summary>
            /// Initialization marker checked by every member. The constructor writes 7 after the
            /// other fields are set, and each member demands its own minimum, from 1 for TryBoxing
            /// up to 7 for CreateDIType.
            /// </summary>
            internal int initState;

            /// <summary>A boxed value is handled through its pointer type impl.</summary>
            public IRBoxingType(IRContext irContext, IRType impl)
            {
                // The other fields are assigned before initState. A member reached while the
                // constructor is still running therefore sees a state below its threshold and
                // fails, instead of reading half-set fields.
                this.irContext = irContext;
                this.impl = impl;
                this.tryBoxing = FSharpOption<IRBoxingType>.Some(this);
                // 7 is the highest threshold any member checks, so after this store every member
                // passes its check.
                this.initState = 7;
            }

            public IRType ImplPointerType
            {
                get
                {
                    // The volatile read makes the constructor's final store visible across
                    // threads. A value below 5 means construction has not reached that store, and
                    // FailInit raises an initialization error instead of returning impl.
                    if (Thread.VolatileRead(ref this.initState) < 5)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.impl;
                }
            }

            /// <summary>
            /// The answer comes straight from the wrapped pointer type, so a boxing type reports
            /// whatever value-type flag that pointer reports.
            /// </summary>
            public override bool IsValType
            {
                get
                {
                    if (Thread.VolatileRead(ref this.initState) < 4)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.impl.IsValType;
                }
            }

            /// <summary>
            /// The LLVM handle is the wrapped pointer's handle, so a boxed value and its pointer
            /// share one LLVM type.
            /// </summary>
            public override FSharpOption<IntPtr> TryLLVM
            {
                get
                {
                    if (Thread.VolatileRead(ref this.initState) < 3)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.impl.TryLLVM;
                }
            }

            /// <summary>
            /// Size and layout come from the pointer, so a boxed value occupies exactly the space
            /// of the pointer it wraps.
            /// </summary>
            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get
                {
                    if (Thread.VolatileRead(ref this.initState) < 2)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.impl.TrySizeInfo;
                }
            }

            /// <summary>
            /// Needs only state 1, the lowest threshold, and returns the Some(this) stored by the
            /// constructor.
            /// </summary>
            public override FSharpOption<IRBoxingType> TryBoxing
            {
                get
                {
                    if (Thread.VolatileRead(ref this.initState) < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryBoxing;
                }
            }

            /// <summary>
            /// %O formats impl through its own ToString, so an impl that prints as X gives
            /// "Boxing&lt;X&gt;".
            /// </summary>
            public override string ToString()
            {
                if (Thread.VolatileRead(ref this.initState) < 6)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRType, string>>(new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string, IRType>("Boxing<%O>")).Invoke(this.impl);
            }

            /// <summary>
            /// Debug info for a boxed value is the debug type of the wrapped pointer, built with
            /// the same builder and helper.
            /// </summary>
            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper diHelper)
            {
                if (Thread.VolatileRead(ref this.initState) < 7)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return this.impl.CreateDIType(diBuilder, diHelper);
            }

            /// <summary>
            /// Wraps a generic-address-space pointer to an 8-bit integer type, whose qualifier is
            /// built from two false flags. Unlike CreateString, it passes no CLR type, and the
            /// result is the boxing wrapper rather than the bare pointer.
            /// </summary>
            public static IRType Create(IRContext irContext, AddressSize addressSize)
            {
                IRType i8 = new IRIntegerType(irContext, 8, false);
                TypeQualifier qualifier = new TypeQualifier(false, false);
                AddressSpace addressSpace = AddressSpace.Generic;
                IRType impl = IRPointerType.Create(irContext, addressSize, i8, qualifier, FSharpOption<AddressSpace>.Some(addressSpace), null);
                return new IRBoxingType(irContext, impl);
            }
        }

        [Serializable]
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        [DebuggerDisplay("{DebugDisplay(),nq}")]
        [CompilationMapping(SourceConstructFlags.SumType)]
        public abstract partial class IRFunctionParamSlot : IEquatable<IRFunctionParamSlot>, IStructuralEquatable
        {
            /// <summary>
            /// The internal constructor keeps outside code from adding cases. Instances come only
            /// from the nested ByVal and ByRef classes, through NewByVal and NewByRef.
            /// </summary>
            [DebuggerNonUserCode]
            internal IRFunctionParamSlot()
            {
            }

            /// <summary>
            /// Creates case 0, which holds just the IR type.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public static IRFunctionParamSlot NewByVal(IRType item)
            {
                return new ByVal(item);
            }

            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool IsByVal
            {
                [DebuggerNonUserCode]
                get
                {
                    IRFunctionParamSlot obj = this;
                    return obj is ByVal;
                }
            }

            /// <summary>
            /// Creates case 1, with its fields in the order IR type, qualifier, address space;
            /// Equals, GetHashCode and ToString read them in that layout.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public static IRFunctionParamSlot NewByRef(IRType item1, TypeQualifier item2, AddressSpace item3)
            {
                return new ByRef(item1, item2, item3);
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [DebuggerNonUserCode]
            public bool IsByRef
            {
                [DebuggerNonUserCode]
                get
                {
                    IRFunctionParamSlot obj = this;
                    return obj is ByRef;
                }
            }

            /// <summary>
            /// Returns 1 for ByRef and 0 for anything else, matching the case indices on NewByVal
            /// and NewByRef. Both Equals overloads compare these same numbers before touching any
            /// field.
            /// </summary>
            [DebuggerNonUserCode]
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public int Tag
            {
                [DebuggerNonUserCode]
                get
                {
                    IRFunctionParamSlot obj = this;
                    return ((!(obj is ByRef)) ? 0 : 1);
                }
            }

            /// <summary>
            /// Used by the DebuggerDisplay attributes. %+0.8A prints the slot in structured form,
            /// with its case name and fields.
            /// </summary>
            [SpecialName]
            [DebuggerNonUserCode]
            internal object DebugDisplay()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRFunctionParamSlot, string>>(new PrintfFormat<FSharpFunc<IRFunctionParamSlot, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            /// <summary>
            /// Hashes the case's fields through the given comparer, mixing each new field hash into
            /// the running value by shifting. ByVal and ByRef use different mixing chains, so equal
            /// slots always hash alike.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = 0;
                    IRFunctionParamSlot obj = this;
                    if (obj is ByVal)
                    {
                        ByVal byVal = (ByVal)this;
                        num = 0;
                        // num is still 0 here, so the shifts add nothing and the result is 1 plus
                        // the item hash; an item hashing to 10 gives 11.
                        num = 1 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IRType>(comp, byVal.item) + ((num << 6) + (num >> 2)));
                        return num;
                    }
                    else
                    {
                        ByRef byRef = (ByRef)this;
                        num = 0;
                        // ByRef mixes the address space first (shifts 5 and 3), then the qualifier
                        // and the type (shifts 6 and 2). With hashes 4, 2 and 3: num = 1+4 = 5,
                        // then 1+2+320+1 = 324, then 1+3+20736+81 = 20821.
                        num = 1 + (byRef.item3.GetHashCode(comp) + ((num << 5) + (num >> 3)));
                        num = 1 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<TypeQualifier>(comp, byRef.item2) + ((num << 6) + (num >> 2)));
                        num = 1 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IRType>(comp, byRef.item1) + ((num << 6) + (num >> 2)));
                        return num;
                    }
                }
                else
                {
                    return 0;
                }
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, so this hash agrees with the parameterless
            /// Equals overloads.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares tags first and returns false on a mismatch without casting. For matching
            /// tags it compares the fields with comp in the order type, qualifier, address space,
            /// stopping at the first difference. A null or non-slot obj yields false.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (obj is IRFunctionParamSlot)
                {
                    IRFunctionParamSlot obj2 = (IRFunctionParamSlot)obj;
                    IRFunctionParamSlot obj3 = this;
                    int num = (!(obj3 is ByRef)) ? 0 : 1;
                    IRFunctionParamSlot obj4 = obj2;
                    int num2 = (!(obj4 is ByRef)) ? 0 : 1;
                    if (num == num2)
                    {
                        IRFunctionParamSlot obj5 = this;
                        if (obj5 is ByVal)
                        {
                            ByVal byVal = (ByVal)this;
                            ByVal byVal2 = (ByVal)obj2;
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IRType>(comp, byVal.item, byVal2.item);
                        }
                        ByRef byRef = (ByRef)this;
                        ByRef byRef2 = (ByRef)obj2;
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IRType>(comp, byRef.item1, byRef2.item1))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<TypeQualifier>(comp, byRef.item2, byRef2.item2))
                            {
                                AddressSpace item = byRef.item3;
                                AddressSpace item2 = byRef2.item3;
                                // The address spaces are compared through their own
                                // comparer-taking Equals, so the same comp applies to every field.
                                return item.Equals(item2, comp);
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                if (obj != null)
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Gives the IR type in either case. For ByRef, the qualifier and address space are
            /// dropped, so callers needing them must match on ByRef.
            /// </summary>
            public IRType Type
            {
                get
                {
                    IRFunctionParamSlot obj = this;
                    if (obj is ByRef)
                    {
                        return ((ByRef)((object)this)).item1;
                    }
                    return ((ByVal)((object)this)).item;
                }
            }

            /// <summary>
            /// ByVal prints its type alone. ByRef prints the type in parentheses, followed by
            /// whichever qualifier and address space descriptions exist.
            /// </summary>
            public override string ToString()
            {
                IRFunctionParamSlot obj = this;
                if (obj is ByRef)
                {
                    ByRef byRef = (ByRef)this;
                    IRType item = byRef.item1;
                    TypeQualifier item2 = byRef.item2;
                    AddressSpace item3 = byRef.item3;
                    FSharpOption<string> qualifierDescription = item2.Description;
                    FSharpOption<string> addressSpaceDescription = item3.Description;
                    // A null option here is None. There are four layouts: both present gives "(T q
                    // a)", qualifier only "(T q)", address space only "(T a)", and neither "(T )"
                    // with a trailing space.
                    if (qualifierDescription != null)
                    {
                        FSharpOption<string> fSharpOption = qualifierDescription;
                        if (addressSpaceDescription != null)
                        {
                            FSharpOption<string> fSharpOption2 = addressSpaceDescription;
                            string value = fSharpOption.Value;
                            string value2 = fSharpOption2.Value;
                            return FSharpFunc<IRType, string>.InvokeFast<string, string>(ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRType, FSharpFunc<string, FSharpFunc<string, string>>>>(new PrintfFormat<FSharpFunc<IRType, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<IRType, string, string>>("(%+0.8A %s %s)")), item, value, value2);
                        }
                        else
                        {
                            string value = fSharpOption.Value;
                            return FSharpFunc<IRType, string>.InvokeFast<string>(ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRType, FSharpFunc<string, string>>>(new PrintfFormat<FSharpFunc<IRType, FSharpFunc<string, string>>, Unit, string, string, Tuple<IRType, string>>("(%+0.8A %s)")), item, value);
                        }
                    }
                    else if (addressSpaceDescription != null)
                    {
                        FSharpOption<string> fSharpOption2 = addressSpaceDescription;
                        string value2 = fSharpOption2.Value;
                        return FSharpFunc<IRType, string>.InvokeFast<string>(ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRType, FSharpFunc<string, string>>>(new PrintfFormat<FSharpFunc<IRType, FSharpFunc<string, string>>, Unit, string, string, Tuple<IRType, string>>("(%+0.8A %s)")), item, value2);
                    }
                    else
                    {
                        return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRType, string>>(new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string, IRType>("(%+0.8A )")).Invoke(item);
                    }
                }
                ByVal byVal = (ByVal)((object)this);
                IRType item2_ = byVal.item;
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRType, string>>(new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string, IRType>("%+0.8A")).Invoke(item2_);
            }

            /// <summary>
            /// Follows the same tag-then-fields walk as the comparer overload, but uses F#'s
            /// built-in generic equality for the type and qualifier. The address spaces are
            /// compared through their own Equals. Returns false when obj is null.
            /// </summary>
            public bool Equals(IRFunctionParamSlot obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        IRFunctionParamSlot obj2 = this;
                        int num = (!(obj2 is ByRef)) ? 0 : 1;
                        IRFunctionParamSlot obj3 = obj;
                        int num2 = (!(obj3 is ByRef)) ? 0 : 1;
                        if (num == num2)
                        {
                            IRFunctionParamSlot obj4 = this;
                            if (obj4 is ByVal)
                            {
                                ByVal byVal = (ByVal)this;
                                ByVal byVal2 = (ByVal)obj;
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IRType>(byVal.item, byVal2.item);
                            }
                            ByRef byRef = (ByRef)this;
                            ByRef byRef2 = (ByRef)obj;
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IRType>(byRef.item1, byRef2.item1))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<TypeQualifier>(byRef.item2, byRef2.item2))
                                {
                                    return byRef.item3.Equals(byRef2.item3);
                                }
                                return false;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                if (obj != null)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// A null or non-slot obj fails the as-cast and gives false. Any other obj goes to the
            /// typed Equals, so both overloads apply the same rules.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                IRFunctionParamSlot iRFunctionParamSlot = obj as IRFunctionParamSlot;
                if (iRFunctionParamSlot != null)
                {
                    return this.Equals(iRFunctionParamSlot);
                }
                return false;
            }

            /// <summary>Debugger proxies that show the fields of the two cases.</summary>
            internal class ByValDebugProxy
            {
                /// <summary>
                /// Holds the inspected ByVal so the debugger can show its type as Item instead of
                /// the hidden field.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal ByVal target;

                [DebuggerNonUserCode]
                public ByValDebugProxy(ByVal obj)
                {
                    target = obj;
                }

                /// <summary>
                /// Reads the field live, so the debugger shows the slot's current contents.
                /// </summary>
                public IRType Item => target.item;
            }

            internal class ByRefDebugProxy
            {
                /// <summary>
                /// Holds the inspected ByRef so the debugger shows its three hidden fields as Item1
                /// to Item3.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal ByRef target;

                [DebuggerNonUserCode]
                public ByRefDebugProxy(ByRef obj)
                {
                    target = obj;
                }

                public IRType Item1 => target.item1;

                public TypeQualifier Item2 => target.item2;

                public AddressSpace Item3 => target.item3;
            }

            /// <summary>
            /// Case 0 of the union, carrying a single IR type; its debugger view goes through
            /// ByValDebugProxy.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(ByValDebugProxy))]
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            public class ByVal : IRFunctionParamSlot
            {
                /// <summary>
                /// Readonly, so a slot's hash and equality never change after construction, which
                /// keeps it usable as a dictionary key.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType item;
                [DebuggerNonUserCode]
                internal ByVal(IRType item)
                {
                    this.item = item;
                }

                /// <summary>
                /// The public read-only view of the type field, used outside the union's own
                /// members.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode]
                public IRType Item
                {
                    [DebuggerNonUserCode]
                    get
                    {
                        return this.item;
                    }
                }
            }

            [Serializable]
            [SpecialName]
            [DebuggerTypeProxy(typeof(ByRefDebugProxy))]
            [DebuggerDisplay("{DebugDisplay(),nq}")]
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            public partial class ByRef : IRFunctionParamSlot
            {
                /// <summary>
                /// The three fields are readonly and set only by the internal constructor, so a
                /// ByRef slot stays fixed once built, like ByVal.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType item1;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly TypeQualifier item2;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly AddressSpace item3;
                [DebuggerNonUserCode]
                internal ByRef(IRType item1, TypeQualifier item2, AddressSpace item3)
                {
                    this.item1 = item1;
                    this.item2 = item2;
                    this.item3 = item3;
                }
            }
        }
    }
}
