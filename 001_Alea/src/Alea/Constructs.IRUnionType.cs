/*
 * Defines an intermediate-representation union type and the equality rules for its field
 * descriptors. The IRUnionType constructor does all the work in one pass. It reads the named
 * fields, overlaps them at offset 0, and picks the largest field as the stored data. It then
 * rounds the size up to the union's alignment and builds the LLVM struct form when the context has
 * an LLVM context. Last, it sets initLevel to 3 and validates the layout. Every public member
 * checks initLevel before answering, so nothing is read from a half-built instance. Name lookups
 * and debug-info generation run off the field tables the constructor fills.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using static Alea.Constructs;

namespace Alea
{
    public static partial class Constructs
    {
        public sealed partial class IRUnionFieldInfo : IEquatable<IRUnionFieldInfo>, IStructuralEquatable
        {
            /// <summary>
            /// Hashes the field type with the given comparer, then the name, folding each into the
            /// running value with a fixed constant plus shifts of the previous hash. Two infos that
            /// compare equal share both inputs, so they hash alike.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                var hash = 0;
                hash = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IRType>(comp, fieldType) + ((hash << 6) + (hash >> 2)));
                // A null name contributes 0 instead of throwing.
                var nameHash = fieldName != null ? fieldName.GetHashCode() : 0;
                hash = -1640531527 + (nameHash + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                // Delegates to the comparer overload with F#'s generic equality comparer, so plain
                // hashing matches structural hashing.
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality: names must match exactly (ordinal), and only then are the field
            /// types compared with the caller's comparer. A non-IRUnionFieldInfo or null argument
            /// gives false.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                var other = obj as IRUnionFieldInfo;
                if (other != null)
                {
                    if (string.Equals(fieldName, other.fieldName))
                    {
                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IRType>(comp, fieldType, other.fieldType);
                    }
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Typed equality: same name check, but the field types go through F#'s ER generic
            /// equality intrinsic instead of a supplied comparer.
            /// </summary>
            public bool Equals(IRUnionFieldInfo obj)
            {
                if (obj != null)
                {
                    if (string.Equals(fieldName, obj.fieldName))
                    {
                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IRType>(fieldType, obj.fieldType);
                    }
                    return false;
                }
                return false;
            }

            public override bool Equals(object obj)
            {
                // Routes untyped equality to the typed overload so both paths agree.
                var other = obj as IRUnionFieldInfo;
                if (other != null)
                {
                    return Equals(other);
                }
                return false;
            }
        }

        [Serializable]
        public partial class IRUnionType : IRType
        {
            /// <summary>
            /// F# None is represented as null, which IsValType relies on.
            /// </summary>
            internal FSharpOption<IRRefTypeHint> tryRefTypeHint;
            internal IRContext irContext;
            internal bool packed;
            internal IRType[] fieldTypes;
            internal string[] fieldNames;
            /// <summary>
            /// Alignment actually used for layout: 1 per field when packed, or the specified value
            /// when one is given.
            /// </summary>
            internal int unionAlignment;
            /// <summary>
            /// Largest natural alignment of any field, kept regardless of packing or an explicit
            /// alignment.
            /// </summary>
            internal int unionNaturalAlignment;
            /// <summary>
            /// Allocated but never written, so every entry is 0. CheckLayout inspects it.
            /// </summary>
            internal int[] fieldOffsets;
            internal int unionSize;
            /// <summary>
            /// Size of the largest field, the bytes the union really stores.
            /// </summary>
            internal int dataSize;
            internal int paddingSize;
            internal IRUnionFieldInfo[] fieldInfos;
            internal FSharpMap<string, IRUnionFieldInfo> fieldInfoDict;
            /// <summary>
            /// The first field of greatest size. Ties keep the earlier field because the comparison
            /// is strict.
            /// </summary>
            internal IRType dataFieldType;
            internal FSharpOption<nint> tryLLVM;
            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal FSharpOption<IRUnionType> tryUnion;
            /// <summary>
            /// Set to 3 at the end of construction. Every accessor fails through FailInit while it
            /// is lower.
            /// </summary>
            internal int initLevel;

            /// <summary>
            /// Every field starts at offset 0; the largest field is the data the union is stored
            /// as, and padding rounds its size up to the union's alignment. A layout with problems
            /// throws.
            /// </summary>
            public IRUnionType(IRContext irContext, IRStructOrUnionBuildingParam param, FSharpOption<IRRefTypeHint> refTypeHint)
            {
                base.irContext = irContext;
                this.irContext = irContext;
                this.tryRefTypeHint = refTypeHint;
                var fields = param.Fields;
                var n = fields.Length;
                packed = param.AlignmentKind.IsPacked;
                fieldNames = new string[n];
                fieldTypes = new IRType[n];
                fieldOffsets = new int[n];
                unionAlignment = 1;
                unionNaturalAlignment = 1;
                for (var i = 0; i < n; i++)
                {
                    fieldNames[i] = fields[i].Item1;
                    fieldTypes[i] = fields[i].Item2;
                    var sizeInfo = fieldTypes[i].SizeInfo;
                    // With packing, each field counts as alignment 1, so unionAlignment stays 1
                    // unless a specified alignment overrides it below.
                    unionAlignment = Math.Max(unionAlignment, packed ? 1 : sizeInfo.Alignment);
                    unionNaturalAlignment = Math.Max(unionNaturalAlignment, sizeInfo.NaturalAlignment);
                    // The null test makes the first field the initial candidate even when its size
                    // is 0.
                    if (dataFieldType == null || sizeInfo.Size > dataSize)
                    {
                        dataFieldType = fieldTypes[i];
                        dataSize = sizeInfo.Size;
                    }
                }
                if (n == 0)
                    PrintfModule.PrintFormatToStringThen(new FailWithTypeIntTupleFunc(), new PrintfFormat<Tuple<IRType, int>, Unit, string, Tuple<IRType, int>>("union without fields"));
                // An explicit alignment replaces the computed one after the loop, so it wins over
                // packing and field alignments alike.
                if (param.AlignmentKind.IsSpecified)
                    unionAlignment = ((IRStructOrUnionAlignmentKind.Specified)param.AlignmentKind).item;
                // Rounds dataSize up to a multiple of unionAlignment. Example: dataSize 6,
                // alignment 4 gives (6+3)/4*4 = 8, so paddingSize is 2.
                unionSize = (dataSize + unionAlignment - 1) / unionAlignment * unionAlignment;
                paddingSize = unionSize - dataSize;
                // Pairs each name with its type by index. Both arrays have length n, as Map2
                // requires.
                fieldInfos = ArrayModule.Map2(new UnionFieldInfoFactory(), fieldNames, fieldTypes);
                fieldInfoDict = MapModule.Empty<string, IRUnionFieldInfo>();
                // Adding to the immutable map returns a new map, so the field is reassigned each
                // time. A repeated name keeps the later info.
                for (var i = 0; i < n; i++)
                    fieldInfoDict = fieldInfoDict.Add(fieldNames[i], fieldInfos[i]);
                // Runs only if irContext.TryLLVM holds an LLVM context, and otherwise stays None.
                // The result is a struct of the data field's storage type, followed by an i8 array
                // for the padding when there is any. For the example above, that is {data, [2 x
                // i8]}.
                tryLLVM = OptionModule.Map<nint, nint>(FSharpFunc<nint, nint>.FromConverter(llvmContext =>
                {
                    var data = dataFieldType.StorageLLVM;
                    var slots = paddingSize > 0
                        ? new IntPtr[] { data, LLVMInterop.ArrayType.Value.Invoke(LLVMInterop.Int8TypeInContext.Value.Invoke(llvmContext), (uint)paddingSize) }
                        : new IntPtr[] { data };
                    // The packed flag is passed through so LLVM adds no padding of its own between
                    // the slots.
                    return LLVMInterop.LLVMStructTypeInContextEx(llvmContext, slots, packed ? 1 : 0);
                }), irContext.TryLLVM);
                // The size info reports the natural alignment separately from the alignment in
                // use.
                trySizeInfo = FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(unionSize, unionNaturalAlignment, unionAlignment));
                tryUnion = FSharpOption<IRUnionType>.Some(this);
                // Marked initialised before CheckLayout runs. A failing layout still throws from
                // the constructor, so callers never receive the object.
                initLevel = 3;
                var problems = CheckLayout();
                // All problems are joined into one message, one per line.
                if (problems.Length > 0)
                    throw new Exception(string.Join(Environment.NewLine, problems));
            }

            /// <summary>The debug member of a field: it lies at offset 0 of the union.</summary>
            private static IntPtr DIVisitMemberDecl(DIBuilder diBuilder, DITypeBuildHelper diHelper, IntPtr scope, IRUnionFieldInfo fieldInfo)
            {
                var fieldType = fieldInfo.fieldType;
                return LLVMInterop.DIBuilderCreateMemberType.Value.Invoke(diBuilder.LLVM, IntPtr.Zero, fieldInfo.fieldName, scope, 0u,
                    (ulong)(fieldType.Size * 8), (ulong)(fieldType.Alignment * 8), 0ul, 0u, fieldType.GetOrCreateDIType(diBuilder, diHelper));
            }

            public FSharpMap<string, IRUnionFieldInfo> FieldInfoDict
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    return fieldInfoDict;
                }
            }

            public IRUnionFieldInfo[] FieldInfos
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    return fieldInfos;
                }
            }

            public IRType DataFieldType
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    return dataFieldType;
                }
            }

            public bool Packed
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    return packed;
                }
            }

            public void Dump()
            {
                if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                this.PrintLayout();
            }

            /// <summary>
            /// Matches the exact name first. If the name ends in "_s", the stem without that suffix
            /// is tried, and otherwise the name with "_s" appended. So "x" and "x_s" each find a
            /// field stored under the other spelling.
            /// </summary>
            public bool HasField(string name)
            {
                if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                if (fieldInfoDict.ContainsKey(name))
                {
                    return true;
                }
                else if (name.EndsWith("_s"))
                {
                    return fieldInfoDict.ContainsKey(name.Substring(0, name.Length - 2));
                }
                else
                {
                    return fieldInfoDict.ContainsKey(ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string>("%s_s")).Invoke(name));
                }
            }

            /// <summary>
            /// Uses the same three-way name resolution as HasField. The map indexer throws when the
            /// resolved name is absent, so call HasField first when absence is possible.
            /// </summary>
            public IRUnionFieldInfo FieldInfo(string name)
            {
                if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                if (fieldInfoDict.ContainsKey(name))
                {
                    return fieldInfoDict[name];
                }
                else if (name.EndsWith("_s"))
                {
                    return fieldInfoDict[name.Substring(0, name.Length - 2)];
                }
                else
                {
                    return fieldInfoDict[ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string>("%s_s")).Invoke(name)];
                }
            }

            public override bool IsValType
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    // True when no reference-type hint was supplied, that is, when the option is
                    // None (null).
                    return tryRefTypeHint == null;
                }
            }

            public override FSharpOption<IRRefTypeHint> TryRefTypeHint
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    return tryRefTypeHint;
                }
            }

            public override FSharpOption<IRUnionType> TryUnion
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    return tryUnion;
                }
            }

            public override FSharpOption<nint> TryLLVM
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    return tryLLVM;
                }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get
                {
                    if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                    return trySizeInfo;
                }
            }

            public override string ToString()
            {
                if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                // Lists field types only, not names, for example "<union:int32, float64>".
                var str = string.Join(", ", SeqModule.ToArray(fieldTypes.Select(ftype => { return ftype.ToString(); })));
                return ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string>("<union:%s>")).Invoke(str);
            }

            /// <summary>
            /// Builds the debug descriptor for the union. Each field becomes a member at offset 0,
            /// and those members are gathered into one array node.
            /// </summary>
            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper diHelper)
            {
                if (Volatile.Read(ref initLevel) < 3) LanguagePrimitives.IntrinsicFunctions.FailInit();

                var scope = diHelper.Identity;
                var membersArray = LLVMInterop.LLVMDIBuilderGetOrCreateArrayEx(diBuilder.LLVM,
                    fieldInfos.Select(fieldinfo => { return DIVisitMemberDecl(diBuilder, diHelper, scope, fieldinfo); }).ToArray());
                // The fifteen slots are filled strictly in order by the post-incremented index.
                // Moving or dropping an entry shifts every later one.
                var reserves = new IntPtr[15];
                var i = 0;
                reserves[i++] = ConstantUnionFromUint(this, 9);
                reserves[i++] = IntPtr.Zero;
                reserves[i++] = scope;
                reserves[i++] = CreateUnionNamedString(this, "<union>");
                reserves[i++] = ConstantUnionFromUint(this, 0);
                // Size and alignment are written in bits, so an 8-byte union with 4-byte alignment
                // records 64 and 32.
                reserves[i++] = ConstantUnionFromUlong(this, (ulong)(this.Size * 8));
                reserves[i++] = ConstantUnionFromUlong(this, (ulong)(this.Alignment * 8));
                reserves[i++] = ConstantUnionFromUint(this, 0);
                reserves[i++] = ConstantUnionFromUint(this, 0);
                reserves[i++] = IntPtr.Zero;
                reserves[i++] = membersArray;
                reserves[i++] = ConstantUnionFromUint(this, 0);
                reserves[i++] = IntPtr.Zero;
                reserves[i++] = IntPtr.Zero;
                reserves[i++] = IntPtr.Zero;
                return LLVMInterop.LLVMMDNodeInContextEx(irContext.LLVM, reserves);
            }

            /// <summary>
            /// Factory that exposes the constructor's result as the base IRType. An omitted hint
            /// means a value type.
            /// </summary>
            public static IRType Create(IRContext irContext, IRStructOrUnionBuildingParam param, [OptionalArgument] FSharpOption<IRRefTypeHint> refTypeInfo)
            {
                return new IRUnionType(irContext, param, refTypeInfo);
            }

            /// <summary>
            /// Collects every layout violation instead of stopping at the first, so the
            /// constructor's exception reports them all.
            /// </summary>
            internal string[] CheckLayout()
            {
                var problems = new List<string>();

                if (!ArrayModule.ForAll(new IntEqualsCheck(), fieldOffsets))
                {
                    problems.Add("Field offsets are wrong");
                }

                if (dataSize < 0)
                {
                    problems.Add("Data size cannot be negative");
                }

                if (paddingSize < 0)
                {
                    problems.Add("Padding size cannot be negative");
                }

                // With the rounding in the constructor, padding is defined as unionSize minus
                // dataSize, and this check confirms that the parts still add up.
                if (unionSize != dataSize + paddingSize)
                {
                    problems.Add("Data size and padding size is inconsistent with union size");
                }

                return problems.ToArray();
            }
        }
    }
}
