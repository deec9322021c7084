/*
 * Helpers that turn IR struct, union, pointer and function-parameter information into LLVM type
 * and constant handles, debug types and display strings. Struct field slots resolve to LLVM types,
 * with padding becoming byte arrays, and metadata strings and 32-bit constants are created in the
 * owning type's LLVM context. Discriminated-union cases are reflected into field-info arrays and,
 * when they have sized fields, into an optional case struct type. Pointer types are printed
 * recursively by depth through F# printf formatters, and constant aggregate elements are described
 * one at a time. DITypeBuildHelper wraps a debug-info file handle, with ordering and hashing based
 * on the raw pointer value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;

namespace Alea
{
    public static partial class Constructs
    {
        /// <summary>
        /// Gives the storage LLVM type for one struct slot. A padding slot of n bytes becomes an [n
        /// x i8] array built in the context `ptr` (3 bytes gives [3 x i8]). A field slot returns
        /// the StorageLLVM of its IR type, its item3.
        /// </summary>
        internal static IntPtr ResolveFieldSlotStorage(IntPtr ptr, IRStructFieldSlot paddingOrField)
        {
            if (paddingOrField is IRStructFieldSlot.Padding)
            {
                var byteType = LLVMInterop.Int8TypeInContext.Value.Invoke(ptr);
                return LLVMInterop.ArrayType.Value.Invoke(byteType, (uint)(((IRStructFieldSlot.Padding) paddingOrField).item));
            }
            else
            {
                return ((IRStructFieldSlot.Field)paddingOrField).item3.StorageLLVM;
            }
        }

        /// <summary>
        /// Same as ResolveFieldSlotStorage except that a field slot yields its IR type's LLVM type
        /// rather than its storage type; padding slots give the identical byte array.
        /// </summary>
        internal static IntPtr ResolveFieldSlotLLVM(IntPtr ptr, IRStructFieldSlot paddingOrField)
        {
            if (paddingOrField is IRStructFieldSlot.Padding)
            {
                var byteType = LLVMInterop.Int8TypeInContext.Value.Invoke(ptr);
                return LLVMInterop.ArrayType.Value.Invoke(byteType, (uint)(((IRStructFieldSlot.Padding) paddingOrField).item));
            }
            else
            {
                return ((IRStructFieldSlot.Field) paddingOrField).item3.LLVM;
            }
        }

        /// <summary>
        /// The length passed to MDStringInContext is the string's character count, taken from
        /// name.Length.
        /// </summary>
        internal static IntPtr CreateStructNamedString(IRStructType ty, string name)
        {
            uint len = (uint)name.Length;
            return LLVMInterop.MDStringInContext.Value.Invoke(ty.irContext.LLVM, name, len);
        }

        /// <summary>
        /// Creates an integer constant of 32-bit type in the struct's context; the final 0 is the
        /// sign-extend flag, so the value is treated as unsigned.
        /// </summary>
        internal static IntPtr ConstantStructFromUint(IRStructType ty, uint buildingParam)
        {
            var context = LLVMInterop.Int32TypeInContext.Value.Invoke(ty.irContext.LLVM);
            return LLVMInterop.ConstInt.Value.Invoke(context, buildingParam, 0);
        }

        /// <summary>
        /// Like the uint overload, this produces a constant of 32-bit integer type even though it
        /// takes a ulong argument.
        /// </summary>
        internal static IntPtr ConstantStructFromUlong(IRStructType ty, ulong buildingParam)
        {
            var context = LLVMInterop.Int32TypeInContext.Value.Invoke(ty.irContext.LLVM);
            return LLVMInterop.ConstInt.Value.Invoke(context, buildingParam, 0);
        }

        /// <summary>
        /// Union counterpart of CreateStructNamedString, reading the LLVM context from the union
        /// type.
        /// </summary>
        internal static IntPtr CreateUnionNamedString(IRUnionType ty, string name)
        {
            uint len = (uint)name.Length;
            return LLVMInterop.MDStringInContext.Value.Invoke(ty.irContext.LLVM, name, len);
        }

        internal static IntPtr ConstantUnionFromUint(IRUnionType ty, uint buildingParam)
        {
            var context = LLVMInterop.Int32TypeInContext.Value.Invoke(ty.irContext.LLVM);
            return LLVMInterop.ConstInt.Value.Invoke(context, buildingParam, 0);
        }

        internal static IntPtr ConstantUnionFromUlong(IRUnionType ty, ulong buildingParam)
        {
            var context = LLVMInterop.Int32TypeInContext.Value.Invoke(ty.irContext.LLVM);
            return LLVMInterop.ConstInt.Value.Invoke(context, buildingParam, 0);
        }

        /// <summary>
        /// Maps each reflected case field, in declaration order, to a DUCaseFieldInfo holding the
        /// property and its IR type from irTypeBuilder. The result keeps the full array and the
        /// filtered one, which are equal in length whenever the method returns.
        /// </summary>
        internal static DUCaseInfo BuildDUCaseInfo(FSharpFunc<Type, IRType> irTypeBuilder, UnionCaseInfo unionCaseInfo)
        {
            var fieldInfos = unionCaseInfo.GetFields();
            if (fieldInfos == null)
            {
                throw new ArgumentNullException("Pre-condition failure: match_spec input");
            }
            var n = fieldInfos.Length;
            var arrayFields = new DUCaseFieldInfo[n];
            for (var i = 0; i < n; ++i)
            {
                var fieldInfo = fieldInfos[i];
                arrayFields[i] = new DUCaseFieldInfo(fieldInfo, irTypeBuilder.Invoke(fieldInfo.PropertyType));
            }

            // Every field has to pass CaseFieldFilter: if the filter drops even one entry, the
            // lengths differ and the method throws instead of returning.
            var suppressedArrayFields = ArrayModule.Filter(
                new CaseFieldFilter(), arrayFields);
            if (arrayFields.Length != suppressedArrayFields.Length)
            {
                throw new Exception("Match incomplete");
            }
            return new DUCaseInfo(unionCaseInfo, arrayFields, suppressedArrayFields);
        }

        /// <summary>
        /// Returns the case info paired with None when the case has no sized fields. Otherwise the
        /// option holds a new struct type whose members are named after the reflected properties
        /// and use the given alignment kind.
        /// </summary>
        internal static Tuple<DUCaseInfo, FSharpOption<IRType>> BuildCaseStructType(IRContext irContext,
                                                                                    IRStructOrUnionAlignmentKind kind,
                                                                                    DUCaseInfo ducaseInfo)
        {
            switch (ducaseInfo.sizedFieldInfoArray.Length)
            {
                case 0:
                {
                    // A null FSharpOption is F# None, so a field-less case carries no struct type.
                    return new Tuple<DUCaseInfo, FSharpOption<IRType>>(ducaseInfo, null);
                }
                default:
                {
                    Converter<DUCaseFieldInfo, Tuple<string, IRType>> mapper =
                        suppressedField => new Tuple<string, IRType>(suppressedField.reflectedProperty.Name, suppressedField.fieldType);

                    // Each member is a (property name, IR type) pair; the trailing null leaves the
                    // optional third building setting as None.
                    var buildingParam = IRStructOrUnionBuildingParam.Create(
                        ArrayModule.Map(FSharpFunc<DUCaseFieldInfo, Tuple<string, IRType>>.FromConverter(mapper), ducaseInfo.sizedFieldInfoArray),
                        FSharpOption<IRStructOrUnionAlignmentKind>.Some(kind),
                        null);
                    FSharpOption<IRRefTypeHint> refTypeHint = null;
                    IRType structType = new IRStructType(irContext, buildingParam, refTypeHint);
                    return new Tuple<DUCaseInfo, FSharpOption<IRType>>(ducaseInfo, FSharpOption<IRType>.Some(structType));
                }
            }
        }

        /// <summary>
        /// Follows the pointee chain and adds one to acc for each pointer level. For i32** with acc
        /// 0 the loop runs twice and returns 2; a non-pointer type returns acc unchanged.
        /// </summary>
        internal static int CountPointerDepth(IRType irType, int acc)
        {
            while (irType.IsPointer)
            {
                var ptrTy = irType.Pointer;
                var pteeTy = ptrTy.PointeeType;
                acc = acc + 1;
                irType = pteeTy;
            }
            return acc;
        }

        /// <summary>
        /// Builds the debug type for one function parameter. irFunctionType supplies only the IR
        /// context. A by-value slot uses its own type's debug type, while a by-reference slot is
        /// described as a pointer to its pointee.
        /// </summary>
        internal static IntPtr GetDebugTypeForParam(IRFunctionType irFunctionType,
                                DIBuilder valueBinder,
                                DITypeBuildHelper diTypeBuildLoc,
                                AddressSize sizeOfPointer,
                                IRFunctionParamSlot irFunctionParamSlot)
        {
            if (irFunctionParamSlot is IRFunctionParamSlot.ByRef)
            {
                var byRef = (IRFunctionParamSlot.ByRef)irFunctionParamSlot;
                var pteeTy = byRef.item1;
                var qual = byRef.item2;
                var addrss = byRef.item3;
                // The pointer gets the slot's pointee type, qualifier and address space, with the
                // final option left as None, and its debug type is then created or reused through
                // GetOrCreateDIType.
                return IRPointerType.Create(irFunctionType.irContext,
                                       sizeOfPointer,
                                       pteeTy,
                                       qual,
                                       FSharpOption<AddressSpace>.Some(addrss),
                                       null).GetOrCreateDIType(valueBinder, diTypeBuildLoc);
            }
            else
            {
                var byVal = (IRFunctionParamSlot.ByVal) irFunctionParamSlot;
                var irTy = byVal.item;

                return irTy.GetOrCreateDIType(valueBinder, diTypeBuildLoc);
            }
        }

        /// <summary>
        /// Maps the qualifier classification to a word: the second choice gives "const", the third
        /// "volatile" and the first "unqualified". If the address space has a description, that
        /// description and the word are combined through the "%s-addr&lt;%s&gt;" format.
        /// </summary>
        internal static string DescribePointerQualifier(IRPointerType irType)
        {
            string typeKind;
            var qualifierChoice = QualifierPatterns.ClassifyQualifier(irType.Qualifier);
            if (qualifierChoice is FSharpChoice<Unit, Unit, Unit>.Choice2Of3)
            {
                typeKind = "const";
            }
            else if (qualifierChoice is FSharpChoice<Unit, Unit, Unit>.Choice3Of3)
            {
                typeKind = "volatile";
            }
            else
            {
                typeKind = "unqualified";
            }

            var description = irType.AddressSpace.Description;
            // A null option is None: the address space has no description, so only the qualifier
            // word is returned.
            if (description == null)
            {
                return typeKind;
            }
            else
            {
                var descr = description.Value;
                var format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(
                    new IdentityTextCopyFunc(),
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s-addr<%s>"));
                // The description is passed as the first argument and the qualifier word as the
                // second.
                return FSharpFunc<string, string>.InvokeFast<string>(new PointerQualifierFormatter(format), descr, typeKind);
            }
        }

        /// <summary>
        /// s is the pointer depth, as counted by CountPointerDepth, and must be at least 1, with
        /// that many pointer levels present. Depth 1 prints the qualifier prefix, the pointee with
        /// %A and a "*". A greater depth prints the prefix followed by the description of the next
        /// level down and another "*".
        /// </summary>
        internal static string DescribePointerType(int s, IRPointerType irType)
        {
            var prefix = DescribePointerQualifier(irType);
            switch (s - 1)
            {
                case 0:
                    var pointeeFormat = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<IRType, string>>>(
                        new IdentityTextLastFunc(),
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<IRType, string>>, Unit, string, string, Tuple<string, IRType>>("%s%A*"));
                    return FSharpFunc<string, IRType>.InvokeFast<string>(new PointeeTypeFormatter(pointeeFormat), prefix, irType.PointeeType);
                default:
                    var format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(
                        new IdentityTextOtherFunc(),
                        new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s%s*"));
                    // Recurses with one level less on the pointee, which must itself be a pointer
                    // at this depth. For s = 2 this yields the outer prefix, then the inner
                    // prefix, the final pointee and "*", then the outer "*".
                    return FSharpFunc<string, string>.InvokeFast<string>(new PointerDepthFormatter(format), prefix, DescribePointerType(s - 1, irType.PointeeType.Pointer));
            }
        }

        /// <summary>
        /// This factory and the ones after it, through CreateSplitFormatter, each only construct a
        /// closure object from the count or optional module name they receive; the formatting
        /// behaviour is in those closure classes.
        /// </summary>
        internal static FSharpFunc<string, string> MakeIndentPrinter(int alreadyNamedCount)
        {
            return new IndentPrinter(alreadyNamedCount);
        }

        internal static FSharpFunc<string, string> MakeSpacePrinter(int alreadyNamedCount)
        {
            return new RightPadFunction(alreadyNamedCount);
        }

        /// <summary>
        /// The returned function is curried: it takes an item-to-string function and yields a
        /// function from a sequence of items to a string array.
        /// </summary>
        internal static FSharpFunc<FSharpFunc<T, string>, FSharpFunc<IEnumerable<T>, string[]>> CreateJoinWithSeparator<T>(FSharpOption<string> kernelModuleName)
        {
            return new JoinWithSeparator<T>(kernelModuleName);
        }

        internal static FSharpFunc<FSharpFunc<T, string>, FSharpFunc<IEnumerable<T>, string[]>> CreateSplitWithSeparator<T>(FSharpOption<string> kernelModuleName)
        {
            return new ListTitleHolder<T>(kernelModuleName);
        }

        internal static FSharpFunc<string, string> MakeTabIndentFormatter(int alreadyNamedCount)
        {
            return new StringLengthHolder(alreadyNamedCount);
        }

        internal static FSharpFunc<string, string> MakePaddedIndentFormatter(int alreadyNamedCount)
        {
            return new PaddedIndentPrinter(alreadyNamedCount);
        }

        internal static FSharpFunc<FSharpFunc<T, string>, FSharpFunc<IEnumerable<T>, string[]>> CreateJoinFormatter<T>(FSharpOption<string> kernelModuleName)
        {
            return new JoinFormatter<T>(kernelModuleName);
        }

        internal static FSharpFunc<FSharpFunc<T, string>, FSharpFunc<IEnumerable<T>, string[]>> CreateSplitFormatter<T>(FSharpOption<string> kernelModuleName)
        {
            return new SplitFormatter<T>(kernelModuleName);
        }

        /// <summary>
        /// Describes the element at index of a constant array; the index type is not needed to
        /// read a constant aggregate, which takes its indices as plain numbers.
        /// </summary>
        internal static unsafe string DescribeArrayElement(IRValue _this, IntPtr arrayLLVM, IRType indexType, IRType elementType, int index)
        {
            // The index goes to ConstExtractValue as a one-element index list, so its address is
            // passed with a count of 1u. The cast is unchecked, so -1 becomes 4294967295.
            var position = (uint)index;
            var element = LLVMInterop.ConstExtractValue.Value.Invoke(arrayLLVM, (IntPtr)(&position), 1u);
            // The element is described with no reference-type option and with the array's element
            // type.
            return _this.DescribeValue(element, null, elementType);
        }

        /// <summary>
        /// Extracts the field's element from the constant aggregate at field.irIndex and describes
        /// it with the field's own type. The field name and that description are then joined
        /// through the "%s:%s" format.
        /// </summary>
        internal static string DescribeStructField(IRValue _this, IntPtr refValueIRTypeOptionLLVM, IRType vty, IRStructFieldInfo field)
        {
            // `_` is only another name for _this.
            var _ = _this;
            var fieldName = field.name2;
            // The index constant takes the IR type vty, built from irIndex with no sign extension.
            var index = LLVMInterop.ConstInt.Value.Invoke(vty.LLVM, (ulong)field.irIndex, 0);
            var ptr = LLVMInterop.ConstExtractElement.Value.Invoke(refValueIRTypeOptionLLVM, index);
            var content = _.DescribeValue(ptr, null, field.fieldType);
            var format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(
                new FieldFormatter(),
                new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("%s:%s"));
            return FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringFuncBuilder(format), fieldName, content);
        }

        // Holds the valid debug-info file used when building debug types.
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class DITypeBuildHelper : IEquatable<DITypeBuildHelper>, IStructuralEquatable, IComparable<DITypeBuildHelper>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Backing storage for diValidFile; the comparison and hashing members read it
            /// directly.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IntPtr Identity;

            public DITypeBuildHelper(IntPtr diValidFile)
            {
                this.Identity = diValidFile;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public IntPtr diValidFile
            {
                get
                {
                    return this.Identity;
                }
            }

            /// <summary>
            /// Orders two helpers by the signed 64-bit value of their handles, so 0x10 against 0x20
            /// returns -1. A null operand sorts before a non-null one, and two nulls compare equal.
            /// </summary>
            public int CompareTo(DITypeBuildHelper obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        IComparer genericComparer = LanguagePrimitives.GenericComparer;

                        IntPtr objr = this.Identity;
                        IntPtr objr2 = obj.Identity;
                        if (objr.ToInt64() < objr2.ToInt64())
                        {
                            return -1;
                        }
                        return objr.ToInt64() > objr2.ToInt64() ? 1 : 0;
                    }
                    return 1;
                }
                if (obj != null)
                {
                    return -1;
                }
                return 0;
            }

            public int CompareTo(object obj)
            {
                // The cast throws InvalidCastException for a non-DITypeBuildHelper argument; a
                // null argument reaches the typed overload's null handling.
                return CompareTo((DITypeBuildHelper)obj);
            }

            /// <summary>
            /// Gives the same ordering as the typed CompareTo, comparing the handles as signed
            /// 64-bit values.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                var obj2 = ((DITypeBuildHelper)obj);

                if (this != null)
                {
                    if ((DITypeBuildHelper)obj != null)
                    {
                        var objr = this.Identity;
                        var objr2 = obj2.Identity;
                        if (objr.ToInt64() < objr2.ToInt64())
                        {
                            return -1;
                        }
                        return objr.ToInt64() > objr2.ToInt64() ? 1 : 0;
                    }
                    return 1;
                }
                if ((DITypeBuildHelper)obj != null)
                {
                    return -1;
                }
                return 0;
            }

            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    var num = 0;

                    var objj = this.Identity;
                    // num starts at 0, so the hash is -1640531527 plus the low 32 bits of the
                    // handle. A handle of 0x10 gives -1640531511, and the sum wraps on overflow.
                    num = -1640531527 + ((int)objj.ToInt64() + ((num << 6) + (num >> 2)));

                    return num;
                }
                return 0;
            }

            public sealed override int GetHashCode()
            {
                // Routes through the comparer overload, so both hash methods return the same value
                // for the same handle.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
        }
    }
}
