/*
 * Models three pieces of an intermediate-representation type system: union types, pointer types,
 * and the two ways a function parameter can be passed (by value, or by reference with a qualifier
 * and address space). A pointer type computes all of its derived data once, in its constructor:
 * its size comes from the address width, and its LLVM handle is derived from the context's handle
 * when the context has one. The NewWith overloads and Create never modify an existing pointer;
 * they build a new one. Parameter slots tell their two cases apart by runtime type and get
 * structural equality and hashing over the case and its fields, so equal slots match in
 * dictionaries and sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.FSharp.Core;

#pragma warning disable 659

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        #region IRUnionType

        public partial class IRUnionType : IRType
        {
            /// <summary>
            /// Must be non-null before ToString is called, or ToString throws.
            /// </summary>
            internal IRType[] fieldTypes;

            public override string ToString()
            {
                if (fieldTypes == null)
                    throw new ArgumentNullException("fieldTypes");
                // Each field type's own ToString is joined with ", ", so field types A and B print
                // as "UnionType [A, B]", and an empty array prints as "UnionType []".
                var n = fieldTypes.Length;
                var fields = new string[n];
                for (var i = 0; i < n; ++i)
                {
                    fields[i] = fieldTypes[i].ToString();
                }
                var fs = string.Join(", ", fields.ToArray());
                return string.Format("UnionType [{0}]", fs);
            }

            internal string[] verify()
            {
                var errors = new List<string>();
                errors.Add("not implemented");
                return errors.ToArray();
            }

            internal void dump()
            {
                Console.Out.WriteLine("UnionType {0}", "TODO");
            }
        }

        #endregion

        #region IRPointerType

        [Serializable]
        public partial class IRPointerType : IRType
        {
            internal Common.AddressSize addressSize;
            internal IRType pointeeType;
            internal Common.TypeQualifier qualifier;
            internal Common.AddressSpace addressSpace;
            /// <summary>
            /// None (null) when no reflected type was supplied; ReflectedType throws in that case,
            /// so callers that may lack one should read TryReflectedType instead.
            /// </summary>
            internal FSharpOption<IRType> tryReflectedType;
            internal IRContext irContext;
            internal FSharpOption<IntPtr> tryLLVM;
            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal FSharpOption<IRPointerType> tryPointer;
            /// <summary>
            /// Set to 1 as the last constructor step, once every other field has been assigned.
            /// </summary>
            internal int initState;

            /// <summary>
            /// A pointer is as wide as the target's addresses, whatever it points to.
            /// </summary>
            public IRPointerType(IRContext irContext, Common.AddressSize addressSize, IRType pointeeType, Common.TypeQualifier qualifier, Common.AddressSpace addressSpace, FSharpOption<IRType> reflectedType)
            {
                // The base class has its own irContext field, which this class's field hides, so
                // both must be set to keep base-class code and this class in agreement.
                base.irContext = irContext;
                this.irContext = irContext;
                this.addressSize = addressSize;
                this.pointeeType = pointeeType;
                this.qualifier = qualifier;
                this.addressSpace = addressSpace;
                tryReflectedType = reflectedType;
                // OptionModule.Map runs the factory only when the context's TryLLVM is Some; a
                // context without an LLVM handle leaves this pointer's tryLLVM as None.
                tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new PointerTypeFactory { @this = this }, irContext.TryLLVM);
                // The width depends only on the address size, never on the pointee: a 64-bit
                // address gives 8, so all three size-info values are 8; otherwise all three are 4.
                int size = addressSize.IsAddress64 ? 8 : 4;
                trySizeInfo = FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(size, size, size));
                // A pointer type reports itself as its own pointer view, so code that reads
                // TryPointer on any IRType gets this instance back.
                tryPointer = FSharpOption<IRPointerType>.Some(this);
                initState = 1;
            }

            public Common.AddressSize AddressSize
            {
                get { return addressSize; }
            }

            public IRType PointeeType
            {
                get { return pointeeType; }
            }

            public Common.TypeQualifier Qualifier
            {
                get { return qualifier; }
            }

            public Common.AddressSpace AddressSpace
            {
                get { return addressSpace; }
            }

            public FSharpOption<IRType> TryReflectedType
            {
                get { return tryReflectedType; }
            }

            public IRType ReflectedType
            {
                get
                {
                    var o = TryReflectedType;
                    // An F# None is represented as null, so this test is what detects a missing
                    // reflected type.
                    if (o == null)
                        throw new Exception("Pointer has no reflected type, define in advance with IRType.CreateReflectedType rType addressSize");
                    return o.Value;
                }
            }

            public bool IsConst
            {
                get { return qualifier.isConst; }
            }


            public bool IsMutable
            {
                // Mutability is simply the negation of the const flag; the volatile flag does not
                // affect it.
                get { var q = qualifier; return !q.isConst; }
            }

            public bool IsVolatile
            {
                get { return qualifier.isVolatile; }
            }

            public IRType NewWith(IRType pointeeType)
            {
                // Every field except the pointee is copied, including the old reflected type, even
                // though it was paired with the previous pointee.
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, addressSpace, tryReflectedType);
            }

            public IRType NewWith(IRType pointeeType, IRType reflectedType)
            {
                // Same as the overload above, except that the reflected type is replaced and
                // wrapped in Some.
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, addressSpace, FSharpOption<IRType>.Some(reflectedType));
            }

            public IRType NewWith(Common.TypeQualifier qualifier)
            {
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, addressSpace, tryReflectedType);
            }

            public IRType NewWith(Common.AddressSpace addressSpace)
            {
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, addressSpace, tryReflectedType);
            }

            /// <summary>
            /// Pointers are reported as value types regardless of what they point to.
            /// </summary>
            public override Boolean IsValType
            {
                get { return true; }
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                get { return tryLLVM; }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get
                {
                    return trySizeInfo;
                }
            }

            public override FSharpOption<IRPointerType> TryPointer
            {
                get { return tryPointer; }
            }

            public override String ToString()
            {
                var qualifierDesc = qualifier.Description;
                var addrspaceDesc = addressSpace.Description;
                // A missing description (None, seen here as null) drops its part. With qualifier
                // description Q and address-space description S the suffix is " %Q@S"; with only S
                // it is " @S"; with only Q it is " %Q"; with neither it is empty.
                var affixes =
                    (qualifierDesc == null && addrspaceDesc == null)
                        ? ""
                        : ((qualifierDesc == null) ? string.Format(" @{0}", addrspaceDesc.Value)
                        : ((addrspaceDesc == null) ? string.Format(" %{0}", qualifierDesc.Value)
                        : string.Format(" %{0}@{1}", qualifierDesc.Value, addrspaceDesc.Value)));
                // A function pointee is wrapped in parentheses, giving "<function:(F)* %Q>", so
                // the trailing "*" is not read as part of the function's own text.
                return pointeeType.IsFunction
                            ? string.Format("<function:({0})*{1}>", pointeeType, affixes)
                            : string.Format("<type:{0}*{1}>", pointeeType, affixes);
            }

            public static IRType Create(IRContext irContext, Common.AddressSize addressSize, IRType pointeeType, Common.TypeQualifier qualifier, [OptionalArgument] FSharpOption<Common.AddressSpace> addressSpace, [OptionalArgument] FSharpOption<IRType> reflectedType)
            {
                // An omitted address space defaults to Generic. The reflected type is passed
                // through unchanged, so omitting it leaves the pointer without one.
                var aspace = Operators.DefaultArg(addressSpace, Common.AddressSpace.Generic);
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, aspace, reflectedType);
            }
        }
        #endregion

        #region IRFunctionParamSlot

        [Serializable]
        public abstract partial class IRFunctionParamSlot : IEquatable<IRFunctionParamSlot>, IStructuralEquatable
        {
            /// <summary>
            /// Internal, so new cases can only be declared inside this assembly; ByVal and ByRef
            /// are the cases the members below test for.
            /// </summary>
            internal IRFunctionParamSlot() { }

            public static IRFunctionParamSlot NewByVal(IRType item)
            {
                return new ByVal(item);
            }

            public bool IsByVal
            {
                [DebuggerHidden]
                get
                {
                    return this is ByVal;
                }
            }

            public static IRFunctionParamSlot NewByRef(IRType item1, Common.TypeQualifier item2, Common.AddressSpace item3)
            {
                return new ByRef(item1, item2, item3);
            }

            public bool IsByRef
            {
                [DebuggerHidden]
                get
                {
                    return this is ByRef;
                }
            }

            public int Tag
            {
                [DebuggerHidden]
                get
                {
                    // Mirrors the case test in Equals: 1 for ByRef, 0 otherwise.
                    return this is ByRef ? 1 : 0;
                }
            }

            internal object __DebugDisplay()
            {
                // Formats the slot with F#'s structured "%A" printing, with the "+" flag and a 0.8
                // precision setting, for debugger display.
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<IRFunctionParamSlot, string>>(new PrintfFormat<FSharpFunc<IRFunctionParamSlot, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Each field is folded in as hash = -1640531527 + (fieldHash + (hash << 6) + (hash
                // >> 2)). Because the running hash starts at a different value per case, ByVal and
                // ByRef slots over the same type tend to hash differently.
                var hashCode = 0;
                if (this != null)
                {
                    hashCode = 0;
                    if (this is ByVal)
                    {
                        ByVal x = (ByVal)(object)this;
                        hashCode = 0;
                        // The running hash is 0, so both shift terms are 0 and the result is the
                        // constant plus the item's hash.
                        hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IRType>(comp, x.item) + (((hashCode) << (6)) + ((hashCode) >> (2))));
                        return hashCode;
                    }
                    else
                    {
                        ByRef x = (ByRef)(object)this;
                        // Starting at 1, the first step adds (1 << 6) + (1 >> 2) = 64 + 0 = 64 to
                        // the constant and item3's hash. The fields are then folded in reverse
                        // order: item3, item2, item1.
                        hashCode = 1;
                        hashCode = -1640531527 + (x.item3.GetHashCode(comp) + (((hashCode) << (6)) + ((hashCode) >> (2))));
                        hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Common.TypeQualifier>(comp, x.item2) + (((hashCode) << (6)) + ((hashCode) >> (2))));
                        hashCode = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IRType>(comp, x.item1) + (((hashCode) << (6)) + ((hashCode) >> (2))));
                        return hashCode;
                    }
                }
                else
                {
                    return 0;
                }
            }

            public sealed override int GetHashCode()
            {
                // Uses F#'s generic structural comparer, so the hash stays consistent with
                // Equals(object, comparer) given the same comparer.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    var that = obj as IRFunctionParamSlot;
                    if (that == null)
                    {
                        return false;
                    }
                    else
                    if ((((this is ByRef) ? 1 : 0)) != (((that is ByRef) ? 1 : 0)))
                    {
                        return false;
                    }
                    else
                    {
                        if (this is ByVal)
                        {
                            ByVal x = (ByVal)(object)this;
                            ByVal y = (ByVal)(object)that;
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IRType>(comp, x.item, y.item);
                        }
                        else
                        {
                            ByRef x = (ByRef)(object)this;
                            ByRef y = (ByRef)(object)that;
                            // ByRef fields are compared in order (type, then qualifier, then
                            // address space), and the method returns false at the first mismatch.
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IRType>(comp, x.item1, y.item1))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Common.TypeQualifier>(comp, x.item2, y.item2))
                                {
                                    var x2 = x.item3;
                                    var y2 = y.item3;
                                    return x2.Equals(y2, comp);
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
                    }
                }
                else
                {
                    return obj == null;
                }
            }
            public IRType Type
            {
                get
                {
                    // Gives the type of either case: item1 for ByRef and item for ByVal, so
                    // callers need not know how the parameter is passed.
                    if (this is ByRef)
                    {
                        return ((ByRef)this).item1;
                    }
                    else
                    {
                        return ((ByVal)this).item;
                    }
                }
            }

        }
        #endregion
    }
}
