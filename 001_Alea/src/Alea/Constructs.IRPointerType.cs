/*
 * Reads F# discriminated union values back out of unmanaged memory, and defines the IR type for
 * pointers. MarshalOfUnmanaged picks a path from the union's storage scheme. It reads the case tag
 * and any payload from the buffer and rebuilds the value with FSharpValue.MakeUnion. The other
 * members of the union type forward to the underlying irDUType. IRPointerType fixes its size from
 * the address size and its nesting level from the pointee. Its NewWith overloads build a fresh
 * pointer with one setting changed, its ToString joins qualifier and address-space text with the
 * pointee, and CreateDIType builds a chained debug-info type.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;

namespace Alea
{
    public static partial class Constructs
    {
        public partial class IRDiscriminatedUnionType : IRType
        {
            /// <summary>
            /// The marshal callback is not used here but is passed into the case struct's own
            /// MarshalOfUnmanaged, so nested field types are converted by the same chain. The tag
            /// is read as a 32-bit int at offset zero of buffer, in the WithPayload and default
            /// branches only.
            /// </summary>
            public object MarshalOfUnmanaged(OfUnmanagedMarshalContext ctx, IntPtr buffer, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<IntPtr, OfUnmanagedMarshalResult>>>> marshal)
            {
                // The scheme is copied to a local so that the tag switch and the casts below all
                // work on the same value.
                DUStorageScheme scheme = storageScheme;
                DUCaseInfo caseInfo;
                Type[] fieldTypes;
                object[] fieldValues;
                switch (scheme.Tag)
                {
                    case DUStorageScheme.Tags.WithPayload:
                    {
                        var withPayload = (DUStorageScheme.WithPayload)scheme;
                        IRType irPayloadType = withPayload.irPayloadType;
                        IRType irDUStructType = withPayload.irDUType;
                        // The tag picks the case from caseInfosByTag. For example, if the first
                        // four bytes of buffer hold 2, the case info stored for tag 2 is used.
                        caseInfo = caseInfosByTag[Marshal.ReadInt32(buffer)];
                        // A case with no sized fields has no payload to read, so it is built
                        // straight from its case info without touching the payload area.
                        if (caseInfo.sizedFieldInfoArray.Length == 0)
                        {
                            return FSharpValue.MakeUnion(caseInfo.unionCaseInfo, new object[Licensing.EmbeddedData.ReadInt32(121459)], null);
                        }
                        // The payload starts at the offset of one field of the DU struct layout.
                        // For example, an offset of 8 gives payloadBuffer = buffer + 8.
                        int payloadOffset = irDUStructType.Struct.FieldLayouts[Licensing.EmbeddedData.ReadInt32(121463)].OffsetBytes;
                        IntPtr payloadBuffer = buffer + payloadOffset;
                        // The payload type is a union of per-case structs, and the struct for this
                        // case is found by the union case's name.
                        IRStructType caseStruct = irPayloadType.Union.FieldInfo(caseInfo.unionCaseInfo.Name).fieldType.Struct;
                        // Field CLR types are taken in sizedFieldInfoArray order, so the values
                        // that come back line up with the arguments MakeUnion expects for the
                        // case.
                        fieldTypes = System.Array.ConvertAll(caseInfo.sizedFieldInfoArray, field => field.reflectedProperty.PropertyType);
                        fieldValues = caseStruct.MarshalOfUnmanaged(ctx, fieldTypes, payloadBuffer, marshal);
                        return FSharpValue.MakeUnion(caseInfo.unionCaseInfo, fieldValues, null);
                    }
                    // A single case without fields has nothing stored, so no memory is read and
                    // the first entry of caseInfos is not involved.
                    case DUStorageScheme.Tags.SingleCaseWithoutFields:
                        return FSharpValue.MakeUnion(caseInfos[Licensing.EmbeddedData.ReadInt32(121503)].unionCaseInfo, new object[Licensing.EmbeddedData.ReadInt32(121507)], null);
                    // With a single case there is no tag in memory: the case struct is read from
                    // the start of buffer, and the case comes from caseInfos rather than from a
                    // tag lookup.
                    case DUStorageScheme.Tags.SingleCaseWithFields:
                    {
                        var singleCase = (DUStorageScheme.SingleCaseWithFields)scheme;
                        IRStructType caseStruct = singleCase.irDUType.Struct;
                        caseInfo = caseInfos[Licensing.EmbeddedData.ReadInt32(121483)];
                        fieldTypes = System.Array.ConvertAll(caseInfo.sizedFieldInfoArray, field => field.reflectedProperty.PropertyType);
                        fieldValues = caseStruct.MarshalOfUnmanaged(ctx, fieldTypes, buffer, marshal);
                        return FSharpValue.MakeUnion(caseInfo.unionCaseInfo, fieldValues, null);
                    }
                    // Any other scheme stores only the tag, so only the tag is read and the case
                    // is built from its case info.
                    default:
                        caseInfo = caseInfosByTag[Marshal.ReadInt32(buffer)];
                        return FSharpValue.MakeUnion(caseInfo.unionCaseInfo, new object[Licensing.EmbeddedData.ReadInt32(121455)], null);
                }
            }

            /// <summary>
            /// This property and the ones below forward to irDUType, so the LLVM type, size,
            /// value-type flag, debug info and struct view are those of the underlying
            /// representation. TryDiscriminatedUnion is the one that returns this type's own stored
            /// option.
            /// </summary>
            public override FSharpOption<IntPtr> TryLLVM
            {
                get { return irDUType.TryLLVM; }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get { return irDUType.TrySizeInfo; }
            }

            public override bool IsValType
            {
                get { return irDUType.IsValType; }
            }

            public override FSharpOption<IRRefTypeHint> TryRefTypeHint
            {
                get { return irDUType.TryRefTypeHint; }
            }

            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper helper)
            {
                return irDUType.CreateDIType(diBuilder, helper);
            }

            public override FSharpOption<IRStructType> TryStruct
            {
                get { return irDUType.TryStruct; }
            }

            public override FSharpOption<IRDiscriminatedUnionType> TryDiscriminatedUnion
            {
                get { return tryDiscriminatedUnion; }
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string>(Licensing.StringPool.ReadString(79976))).Invoke(irDUType);
            }

            /// <summary>
            /// The constructor receives a flag computed from embedded data, and the result is typed
            /// as IRType.
            /// </summary>
            public static IRType Create(IRContext irContext, Type clrType, FSharpFunc<Type, IRType> buildIRType)
            {
                return new IRDiscriminatedUnionType(irContext, clrType, buildIRType, Licensing.EmbeddedData.ReadInt32(121543) != 0);
            }
        }

        [Serializable]
        public partial class IRPointerType : IRType
        {
            internal FSharpOption<IRType> tryReflectedType;
            internal FSharpOption<Type> tryOriginCLRType;
            internal TypeQualifier qualifier;
            internal IRType pointeeType;
            internal IRContext irContext;
            internal AddressSpace addressSpace;
            internal AddressSize addressSize;
            /// <summary>
            /// Nesting depth, counted by CountPointerDepth from the pointee, starting from 1 for
            /// this pointer.
            /// </summary>
            internal int level;
            /// <summary>
            /// Left empty when the IR context has no LLVM handle, because the constructor maps over
            /// irContext.TryLLVM.
            /// </summary>
            internal FSharpOption<IntPtr> tryLLVM;
            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal FSharpOption<IRPointerType> tryPointer;
            internal int initializationState;

            /// <summary>
            /// Every derived field is computed here, so a pointer built through NewWith gets a
            /// fresh level, LLVM type and size info rather than copies of the old ones.
            /// </summary>
            public IRPointerType(IRContext irContext, AddressSize addressSize, IRType pointeeType, TypeQualifier qualifier, AddressSpace addressSpace, FSharpOption<IRType> tryReflectedType, FSharpOption<Type> tryOriginCLRType)
            {
                base.irContext = irContext;
                this.irContext = irContext;
                this.addressSize = addressSize;
                this.pointeeType = pointeeType;
                this.qualifier = qualifier;
                this.addressSpace = addressSpace;
                this.tryReflectedType = tryReflectedType;
                this.tryOriginCLRType = tryOriginCLRType;
                this.level = Constructs.CountPointerDepth(pointeeType, 1);
                // PointerLlvmTypeFactory is applied to the context's LLVM handle only when one is
                // present. Otherwise tryLLVM stays None.
                this.tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new PointerLlvmTypeFactory(this), irContext.TryLLVM);
                // The pointer size depends only on the address size: 8 for a 64-bit address and 4
                // otherwise. The same value fills all three IRTypeSizeInfo arguments.
                var size = addressSize.IsAddress64 ? 8 : 4;
                this.trySizeInfo = FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(size, size, size));
                // TryPointer returns this same instance, so callers that ask any IR type for its
                // pointer view get this object back.
                this.tryPointer = FSharpOption<IRPointerType>.Some(this);
                this.initializationState = 1;
            }

            public int Level
            {
                get { return level; }
            }

            public AddressSize AddressSize
            {
                get { return addressSize; }
            }

            public IRType PointeeType
            {
                get { return pointeeType; }
            }

            public TypeQualifier Qualifier
            {
                get { return qualifier; }
            }

            public AddressSpace AddressSpace
            {
                get { return addressSpace; }
            }

            public FSharpOption<IRType> TryReflectedType
            {
                get { return tryReflectedType; }
            }

            /// <summary>
            /// F# None is null, so a pointer built without a reflected type throws here.
            /// TryReflectedType is the form that does not throw.
            /// </summary>
            public IRType ReflectedType
            {
                get
                {
                    FSharpOption<IRType> reflected = TryReflectedType;
                    if (reflected == null)
                    {
                        throw new Exception(Licensing.StringPool.ReadString(80042));
                    }
                    return reflected.Value;
                }
            }

            public bool IsConst
            {
                get { return qualifier.isConst; }
            }

            public bool IsMutable
            {
                get { return (qualifier.isConst ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(121675); }
            }

            public bool IsVolatile
            {
                get { return qualifier.isVolatile; }
            }

            /// <summary>
            /// Each NewWith overload copies every other setting, including tryOriginCLRType, and
            /// replaces one. This overload also keeps the old reflected type, which may not
            /// describe the new pointee.
            /// </summary>
            public IRType NewWith(IRType pointeeType)
            {
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, addressSpace, tryReflectedType, tryOriginCLRType);
            }

            /// <summary>
            /// The reflected type is wrapped as Some, so ReflectedType on the result never throws.
            /// </summary>
            public IRType NewWith(IRType pointeeType, IRType reflectedType)
            {
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, addressSpace, FSharpOption<IRType>.Some(reflectedType), tryOriginCLRType);
            }

            public IRType NewWith(TypeQualifier qualifier)
            {
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, addressSpace, tryReflectedType, tryOriginCLRType);
            }

            public IRType NewWith(AddressSpace addressSpace)
            {
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, addressSpace, tryReflectedType, tryOriginCLRType);
            }

            public override bool IsValType
            {
                get { return Licensing.EmbeddedData.ReadInt32(121703) != 0; }
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                get { return tryLLVM; }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get { return trySizeInfo; }
            }

            public override FSharpOption<IRPointerType> TryPointer
            {
                get { return tryPointer; }
            }

            public override FSharpOption<Type> TryOriginCLRType
            {
                get { return tryOriginCLRType; }
            }

            /// <summary>
            /// The prefix has four forms: both descriptions, the qualifier alone, the address space
            /// alone, or neither. The two single-description forms share one format string.
            /// </summary>
            public override string ToString()
            {
                FSharpOption<string> qualifierDescription = qualifier.Description;
                FSharpOption<string> addressSpaceDescription = addressSpace.Description;
                string prefix;
                if (qualifierDescription != null)
                {
                    if (addressSpaceDescription != null)
                    {
                        FSharpFunc<string, FSharpFunc<string, string>> format = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string>(Licensing.StringPool.ReadString(80129)));
                        prefix = FSharpFunc<string, string>.InvokeFast(format, qualifierDescription.Value, addressSpaceDescription.Value);
                    }
                    else
                    {
                        prefix = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string>(Licensing.StringPool.ReadString(80148))).Invoke(qualifierDescription.Value);
                    }
                }
                else if (addressSpaceDescription != null)
                {
                    prefix = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string>(Licensing.StringPool.ReadString(80148))).Invoke(addressSpaceDescription.Value);
                }
                else
                {
                    prefix = Licensing.StringPool.ReadString(80161);
                }

                FSharpFunc<IRType, FSharpFunc<string, string>> typeFormat;
                // The option is checked for null first because None is null and Value would throw.
                // A pointer that came from System.String gets its own format.
                if (tryOriginCLRType != null && tryOriginCLRType.Value.Equals(typeof(string)))
                {
                    typeFormat = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<IRType, FSharpFunc<string, string>>, Unit, string, string>(Licensing.StringPool.ReadString(80164)));
                    return FSharpFunc<IRType, string>.InvokeFast(typeFormat, pointeeType, prefix);
                }
                // Function pointees have a separate format from all other pointees.
                if (pointeeType.IsFunction)
                {
                    typeFormat = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<IRType, FSharpFunc<string, string>>, Unit, string, string>(Licensing.StringPool.ReadString(80189)));
                    return FSharpFunc<IRType, string>.InvokeFast(typeFormat, pointeeType, prefix);
                }
                typeFormat = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<IRType, FSharpFunc<string, string>>, Unit, string, string>(Licensing.StringPool.ReadString(80200)));
                return FSharpFunc<IRType, string>.InvokeFast(typeFormat, pointeeType, prefix);
            }

            /// <summary>
            /// The pointee's debug type is fetched or created first, because the pointer type
            /// refers to it.
            /// </summary>
            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper diHelper)
            {
                IntPtr pointeeDIType = pointeeType.GetOrCreateDIType(diBuilder, diHelper);
                // Size and Alignment come from trySizeInfo and are each scaled by an embedded
                // factor before being passed as the bit size and bit alignment.
                ulong sizeInBits = (ulong)(Size * Licensing.EmbeddedData.ReadInt32(121731));
                ulong alignInBits = (ulong)(Alignment * Licensing.EmbeddedData.ReadInt32(121735));
                IntPtr pointerDIType = LLVMInterop.DIBuilderCreatePointerType.Value.Invoke(diBuilder.LLVM, pointeeDIType, sizeInBits, alignInBits);
                IntPtr constDIType;
                // The const qualifier wraps the plain pointer type. When the pointer is not const,
                // the pointer type itself is passed on.
                if (IsConst)
                {
                    constDIType = LLVMInterop.DIBuilderCreateQualifiedType.Value.Invoke(diBuilder.LLVM, pointerDIType, (uint)Licensing.EmbeddedData.ReadInt32(121739));
                }
                else
                {
                    constDIType = pointerDIType;
                }
                // Volatile wraps whatever came out of the const step, so a const volatile pointer
                // becomes volatile over const over pointer.
                if (IsVolatile)
                {
                    return LLVMInterop.DIBuilderCreateQualifiedType.Value.Invoke(diBuilder.LLVM, constDIType, (uint)Licensing.EmbeddedData.ReadInt32(121743));
                }
                return constDIType;
            }

            /// <summary>
            /// When no address space is given it defaults to Generic. The origin CLR type is always
            /// left as None on this path, so only the constructor or NewWith can carry one.
            /// </summary>
            public static IRType Create(IRContext irContext, AddressSize addressSize, IRType pointeeType, TypeQualifier qualifier, [OptionalArgument] FSharpOption<AddressSpace> addressSpace, [OptionalArgument] FSharpOption<IRType> reflectedType)
            {
                AddressSpace space = Operators.DefaultArg(addressSpace, Alea.AddressSpace.Generic);
                return new IRPointerType(irContext, addressSize, pointeeType, qualifier, space, reflectedType, null);
            }
        }
    }
}
