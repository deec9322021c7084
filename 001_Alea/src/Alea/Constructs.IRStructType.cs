/*
 * Builds the memory layout of an IR struct type from its field list and exposes it for code
 * generation and marshaling. The IRStructType constructor works out sizes, alignments and byte
 * offsets, or takes them from a layout hint, and stores them as one IRStructFieldLayout per field.
 * It then turns them into a sequence of field and padding slots, and from those slots derives
 * IRStructFieldInfo records and a map keyed by name that the lookup methods use. After setting
 * initStage it validates the layout and throws if any problem is reported. Each public member
 * first checks initStage with Volatile.Read and calls FailInit when the value is too low.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using EmbeddedData = global::Licensing.EmbeddedData;
using StringPool = global::Licensing.StringPool;

namespace Alea
{
    public static partial class Constructs
    {
        public abstract partial class IRStructFieldSlot : IEquatable<IRStructFieldSlot>, IStructuralEquatable
        {
            public partial class Field : IRStructFieldSlot
            {
                /// <summary>
                /// Third positional component of a Field slot, the field's IR type; FieldDebugView
                /// reads the same backing field.
                /// </summary>
                [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
                [DebuggerNonUserCode]
                public IRType Item3
                {
                    [DebuggerNonUserCode]
                    get { return item3; }
                }
            }

            /// <summary>
            /// Slot for padding bytes rather than a named field. Its integer is what the struct
            /// constructor passes to NewPadding: the first field's offset or a field's trailing
            /// padding, which can be zero.
            /// </summary>
            [Serializable]
            [DebuggerTypeProxy(typeof(PaddingDebugView))]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            public class Padding : IRStructFieldSlot
            {
                /// <summary>
                /// Byte count of the padding; hidden from the debugger browser and shown through
                /// PaddingDebugView instead.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly int item;

                [DebuggerNonUserCode]
                internal Padding(int item)
                {
                    this.item = item;
                }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public int Item
                {
                    [DebuggerNonUserCode]
                    get { return item; }
                }
            }

            /// <summary>
            /// Debugger proxy for a Field slot that exposes its index, name and IR type as Item1 to
            /// Item3.
            /// </summary>
            internal class FieldDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Field target;

                [DebuggerNonUserCode]
                public FieldDebugView(Field field)
                {
                    target = field;
                }

                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                [DebuggerNonUserCode]
                public int Item1
                {
                    [DebuggerNonUserCode]
                    get { return target.item1; }
                }

                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                [DebuggerNonUserCode]
                public string Item2
                {
                    [DebuggerNonUserCode]
                    get { return target.item2; }
                }

                [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
                [DebuggerNonUserCode]
                public IRType Item3
                {
                    [DebuggerNonUserCode]
                    get { return target.item3; }
                }
            }

            /// <summary>
            /// Debugger proxy for a Padding slot that exposes its byte count.
            /// </summary>
            internal class PaddingDebugView
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Padding target;

                [DebuggerNonUserCode]
                public PaddingDebugView(Padding padding)
                {
                    target = padding;
                }

                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                [DebuggerNonUserCode]
                public int Item
                {
                    [DebuggerNonUserCode]
                    get { return target.item; }
                }
            }
        }

        /// <summary>
        /// Record for one real field: two integer indices, a name and an IR type. Equality and
        /// hashing are structural over all four.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class IRStructFieldInfo :
            IEquatable<IRStructFieldInfo>, IStructuralEquatable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int clrIndex;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int irIndex;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string name2;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IRType fieldType;

            /// <summary>
            /// Stores the arguments unchanged and does no validation, so a null name is accepted
            /// and later hashes to a fixed value.
            /// </summary>
            public IRStructFieldInfo(int cLRIndex, int iRIndex, string name, IRType fieldType)
            {
                this.clrIndex = cLRIndex;
                this.irIndex = iRIndex;
                this.name2 = name;
                this.fieldType = fieldType;
            }

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public int CLRIndex
            {
                get { return this.clrIndex; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int IRIndex
            {
                get { return this.irIndex; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string Name
            {
                get { return this.name2; }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public IRType FieldType
            {
                get { return this.fieldType; }
            }

            /// <summary>
            /// Combines the fields in the order fieldType, name, irIndex, clrIndex. At each step
            /// the running value is shifted left and right by amounts read from EmbeddedData, and
            /// the two shifts are added to that field's hash and to a constant read from
            /// EmbeddedData. The type's hash goes through comp, so the comparer decides how nested
            /// IR types hash.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this != null)
                {
                    int num = EmbeddedData.ReadInt32(119839);
                    num = EmbeddedData.ReadInt32(119843) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<IRType>(comp, this.fieldType) + (
                        (num << EmbeddedData.ReadInt32(119847)) + (num >> EmbeddedData.ReadInt32(119851))));
                    int num2 = EmbeddedData.ReadInt32(119855);
                    string text = this.name2;
                    // A null name adds a fixed value from EmbeddedData in place of a string hash,
                    // so infos that differ only by having null names hash alike.
                    int nameHash;
                    if (text != null)
                    {
                        int hashCode = text.GetHashCode();
                        nameHash = hashCode;
                    }
                    else
                    {
                        nameHash = EmbeddedData.ReadInt32(119859);
                    }
                    num = num2 + (nameHash + ((num << EmbeddedData.ReadInt32(119863)) + (num >> EmbeddedData.ReadInt32(119867))));
                    num = EmbeddedData.ReadInt32(119871) + (this.irIndex + ((num << EmbeddedData.ReadInt32(119875)) + (num >> EmbeddedData.ReadInt32(119879))));
                    num = EmbeddedData.ReadInt32(119883) + (this.clrIndex + ((num << EmbeddedData.ReadInt32(119887)) + (num >> EmbeddedData.ReadInt32(119891))));
                    return num;
                }
                return EmbeddedData.ReadInt32(119895);
            }

            /// <summary>
            /// Passes F#'s GenericEqualityComparer as the comparer for the nested IR type hash.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares clrIndex, then irIndex, then the names with ordinal string.Equals (two null
            /// names count as equal), then fieldType through comp, and stops at the first
            /// difference. A non-IRStructFieldInfo argument, and each mismatch, returns a value
            /// read from EmbeddedData.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(119915);
                }
                IRStructFieldInfo iRStructFieldInfo = obj as IRStructFieldInfo;
                if (iRStructFieldInfo == null)
                {
                    return EmbeddedData.ReadInt32(119911) != 0;
                }
                if (this.clrIndex == iRStructFieldInfo.clrIndex)
                {
                    if (this.irIndex == iRStructFieldInfo.irIndex)
                    {
                        if (string.Equals(this.name2, iRStructFieldInfo.name2))
                        {
                            return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<IRType>(comp,
                                this.fieldType, iRStructFieldInfo.fieldType);
                        }
                        return EmbeddedData.ReadInt32(119899) != 0;
                    }
                    return EmbeddedData.ReadInt32(119903) != 0;
                }
                return EmbeddedData.ReadInt32(119907) != 0;
            }

            /// <summary>
            /// Uses the same order of checks as the comparer overload, but compares the IR types
            /// with F# ER equality. A null argument reaches the last branch.
            /// </summary>
            public bool Equals(IRStructFieldInfo obj)
            {
                if (this == null)
                {
                    return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(119935);
                }
                if (obj != null)
                {
                    if (this.clrIndex == obj.clrIndex)
                    {
                        if (this.irIndex == obj.irIndex)
                        {
                            if (string.Equals(this.name2, obj.name2))
                            {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<IRType>(this.fieldType,
                                    obj.fieldType);
                            }
                            return EmbeddedData.ReadInt32(119919) != 0;
                        }
                        return EmbeddedData.ReadInt32(119923) != 0;
                    }
                    return EmbeddedData.ReadInt32(119927) != 0;
                }
                return EmbeddedData.ReadInt32(119931) != 0;
            }

            /// <summary>
            /// Any argument that is not an IRStructFieldInfo, null included, gets the
            /// EmbeddedData-backed result. A match of the right type goes to the typed Equals.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                IRStructFieldInfo iRStructFieldInfo = obj as IRStructFieldInfo;
                if (iRStructFieldInfo != null)
                {
                    return Equals(iRStructFieldInfo);
                }
                return EmbeddedData.ReadInt32(119939) != 0;
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRStructType : IRType
        {
            /// <summary>
            /// None marks a value type; see IsValType.
            /// </summary>
            internal FSharpOption<IRRefTypeHint> tryRefTypeHint;

            /// <summary>
            /// Building parameters as given; the constructor reads fields, alignment kind and
            /// layout hint from them.
            /// </summary>
            internal IRStructOrUnionBuildingParam param;

            internal IRContext irContext;

            internal bool packed;

            /// <summary>
            /// Parallel to fieldNames, in declaration order.
            /// </summary>
            internal IRType[] fieldTypes;

            internal string[] fieldNames;

            /// <summary>
            /// Alignment used for the layout: the largest per-field alignment (1 for every field
            /// when packed), or the specified value when the alignment kind is Specified.
            /// </summary>
            internal int structAlignment;

            /// <summary>
            /// Largest natural alignment among the fields, at least 1. It is used to judge natural
            /// padding and goes into the size info.
            /// </summary>
            internal int structNaturalAlignment;

            internal int structSize;

            /// <summary>
            /// One entry per field, in the same order as fieldNames.
            /// </summary>
            internal IRStructFieldLayout[] fieldLayouts;

            /// <summary>
            /// Fields interleaved with explicit padding slots.
            /// </summary>
            internal IRStructFieldSlot[] fieldSlots;

            internal bool hasTailPadding;

            /// <summary>
            /// fieldSlots without its last slot when that slot is padding; otherwise the same
            /// array.
            /// </summary>
            internal IRStructFieldSlot[] fieldSlotsWithoutTailPadding;

            internal IRStructFieldInfo[] fieldInfos;

            /// <summary>
            /// Maps a name to its info. It is built from fieldInfos with Map.Add, so when two infos
            /// share a name the later one wins.
            /// </summary>
            internal FSharpMap<string, IRStructFieldInfo> fieldInfoDict;

            internal string[] errors;

            /// <summary>
            /// None when the IR context had no LLVM value at construction.
            /// </summary>
            internal FSharpOption<nint> tryLLVM;

            internal FSharpOption<nint> tryLLVMWithoutTailPadding;

            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;

            internal FSharpOption<IRStructType> tryStruct;

            /// <summary>
            /// Set to 1 after every other field is built and before validation; each guarded member
            /// compares it against a threshold read from EmbeddedData.
            /// </summary>
            internal int initStage;

            /// <summary>
            /// Lays the fields out: each field's offset comes from the layout hint, or is the end
            /// of the field before it rounded up to its own alignment (the struct's alignment
            /// closes the last). The slots are the fields with an explicit padding slot wherever
            /// the padding differs from what natural alignment gives. A layout with problems
            /// throws.
            /// </summary>
            public IRStructType(IRContext irContext, IRStructOrUnionBuildingParam param, FSharpOption<IRRefTypeHint> refTypeHint)
            {
                // The base class keeps its own irContext field, so both fields are assigned.
                base.irContext = irContext;
                this.irContext = irContext;
                this.param = param;
                this.tryRefTypeHint = refTypeHint;
                var fields = param.Fields;
                var n = fields.Length;
                // Packing forces every field alignment to 1 below, so without a layout hint the
                // fields sit back to back.
                this.packed = param.AlignmentKind.IsPacked;
                this.fieldNames = new string[n];
                this.fieldTypes = new IRType[n];
                var sizes = new int[n];
                var alignments = new int[n];
                var naturalAlignments = new int[n];
                // Starting at 1 gives a struct with no fields alignment 1 and size 0, and keeps
                // alignUp from dividing by zero on the struct-level value.
                this.structAlignment = 1;
                this.structNaturalAlignment = 1;
                for (var i = 0; i < n; i++)
                {
                    this.fieldNames[i] = fields[i].Item1;
                    this.fieldTypes[i] = fields[i].Item2;
                    var sizeInfo = this.fieldTypes[i].SizeInfo;
                    sizes[i] = sizeInfo.Size;
                    naturalAlignments[i] = sizeInfo.NaturalAlignment;
                    // Packing overrides only this value; sizes and natural alignments still come
                    // from the field's type.
                    alignments[i] = this.packed ? 1 : sizeInfo.Alignment;
                    this.structAlignment = Math.Max(this.structAlignment, alignments[i]);
                    this.structNaturalAlignment = Math.Max(this.structNaturalAlignment, naturalAlignments[i]);
                }
                // The specified value replaces the computed maximum even when it is smaller.
                // Natural alignment is not affected.
                if (param.AlignmentKind.IsSpecified)
                    this.structAlignment = ((IRStructOrUnionAlignmentKind.Specified)param.AlignmentKind).item;
                // Looks one field ahead. After the last field it returns the struct-level value
                // instead (alignment, size or natural alignment), so the last field is measured
                // against the struct itself.
                Func<int[], int, int, int> next = (values, i, last) => i == n - 1 ? last : values[i + 1];
                // Rounds offset up to a multiple of alignment with integer division: alignUp(5, 4)
                // = (5+3)/4*4 = 8, and alignUp(8, 4) = 8. The alignment must be positive.
                Func<int, int, int> alignUp = (offset, alignment) => (offset + alignment - 1) / alignment * alignment;
                int[] offsets;
                // An F# None option is null. With a hint, the offsets and size are used as given
                // and are not compared with the field sizes here.
                if (param.LayoutHint != null)
                {
                    offsets = param.LayoutHint.Value.FieldOffsets;
                    this.structSize = param.LayoutHint.Value.StructSize;
                }
                else
                {
                    // Each field starts where the previous one ended, rounded up to this field's
                    // alignment; the end of the last field is rounded to the struct alignment,
                    // which gives the size. For example, unpacked fields of sizes 1 and 4 with
                    // alignments 1 and 4 give offsets 0 and alignUp(1,4)=4, then alignUp(8,4)=8,
                    // so offsets [0,4] and size 8.
                    offsets = new int[n];
                    var offset = 0;
                    for (var i = 0; i < n; i++)
                    {
                        offsets[i] = offset;
                        offset = alignUp(offset + sizes[i], next(alignments, i, this.structAlignment));
                    }
                    this.structSize = offset;
                }
                this.fieldLayouts = new IRStructFieldLayout[n];
                // Padding is the gap up to the next offset, or up to structSize after the last
                // field. Natural padding is the gap if the field's end were rounded up to the next
                // natural alignment. Packed example with sizes 1 and 4 and natural alignments 1
                // and 4: offsets [0,1] and size 5. Field 0 has padding 1-1-0=0 and natural padding
                // alignUp(1,4)-1-0=3. Field 1 has padding 5-4-1=0 and natural padding
                // alignUp(5,4)-4-1=3.
                for (var i = 0; i < n; i++)
                {
                    var nextOffset = next(offsets, i, this.structSize);
                    var nextNaturalAlignment = next(naturalAlignments, i, this.structNaturalAlignment);
                    this.fieldLayouts[i] = new IRStructFieldLayout(sizes[i], offsets[i], nextOffset, nextOffset - sizes[i] - offsets[i],
                        alignUp(offsets[i] + sizes[i], nextNaturalAlignment) - sizes[i] - offsets[i],
                        alignments[i], next(alignments, i, this.structAlignment), naturalAlignments[i], nextNaturalAlignment);
                }
                // A leading padding slot appears only when the first field does not start at 0,
                // which only a layout hint can cause. A trailing padding slot follows a field
                // whenever its padding differs from its natural padding, even when the padding is
                // zero: in the packed example each field is followed by Padding(0).
                var slots = new List<IRStructFieldSlot>();
                for (var i = 0; i < n; i++)
                {
                    var layout = this.fieldLayouts[i];
                    if (i == 0 && layout.OffsetBytes != 0)
                        slots.Add(IRStructFieldSlot.NewPadding(layout.OffsetBytes));
                    slots.Add(IRStructFieldSlot.NewField(i, this.fieldNames[i], this.fieldTypes[i]));
                    if (layout.PaddingBytes != layout.NaturalPaddingBytes)
                        slots.Add(IRStructFieldSlot.NewPadding(layout.PaddingBytes));
                }
                this.fieldSlots = slots.ToArray();
                // Tail padding means the last slot is padding; a struct with no slots has none.
                this.hasTailPadding = this.fieldSlots.Length > 0 && this.fieldSlots[this.fieldSlots.Length - 1].IsPadding;
                // ArrayModule.Take copies the first Length-1 slots into a new array.
                this.fieldSlotsWithoutTailPadding = this.hasTailPadding ? ArrayModule.Take(this.fieldSlots.Length - 1, this.fieldSlots) : this.fieldSlots;
                // Each slot is paired with its slot index and passed to FieldSlotToInfoMapper;
                // Choose keeps only the Some results, which are then sorted with
                // FieldInfoIndexSelector. The marshaling methods use the same position in this
                // array and in fieldLayouts, so the two must line up.
                this.fieldInfos = ArrayModule.SortBy(new FieldInfoIndexSelector(), ArrayModule.Choose(new FieldSlotToInfoMapper(),
                    ArrayModule.MapIndexed(new IndexSlotPairFactory(), this.fieldSlots)));
                this.fieldInfoDict = MapModule.Empty<string, IRStructFieldInfo>();
                foreach (var fieldInfo in this.fieldInfos)
                    this.fieldInfoDict = this.fieldInfoDict.Add(fieldInfo.name2, fieldInfo);
                // Option.Map runs each builder only when the context has an LLVM value. Otherwise
                // both stay None, and LLVMWithoutTailPadding throws.
                this.tryLLVM = OptionModule.Map<nint, nint>(new StructLlvmTypeBuilder(this), irContext.TryLLVM);
                this.tryLLVMWithoutTailPadding = OptionModule.Map<nint, nint>(new TaillessStructLlvmTypeBuilder(this), irContext.TryLLVM);
                this.trySizeInfo = FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(this.structSize, this.structNaturalAlignment, this.structAlignment));
                this.tryStruct = FSharpOption<IRStructType>.Some(this);
                // Set before validation so members guarded by initStage can be read while the
                // layout is checked.
                this.initStage = 1;
                // A struct with no fields skips validation. All problems go into one exception,
                // one per line.
                this.errors = n > 0 ? this.GetLayoutProblems() : new string[0];
                if (this.errors.Length > 0)
                    throw new Exception(string.Join(Environment.NewLine, this.errors));
            }

            public IRStructOrUnionBuildingParam Param
            {
                get
                {
                    // An acquire read of initStage; if it is below the threshold, FailInit raises
                    // F#'s initialization failure. Every other guarded member repeats this check.
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119943))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.param;
                }
            }

            /// <summary>
            /// Throws with a message from StringPool when no LLVM value existed at construction.
            /// </summary>
            public nint LLVMWithoutTailPadding
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119947))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    FSharpOption<nint> fSharpOption = this.tryLLVMWithoutTailPadding;
                    if (fSharpOption == null)
                    {
                        throw new Exception(StringPool.ReadString(78484));
                    }
                    return fSharpOption.Value;
                }
            }

            public IRStructFieldInfo[] FieldInfos
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119951))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.fieldInfos;
                }
            }

            public IRStructFieldSlot[] FieldSlots
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119955))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.fieldSlots;
                }
            }

            public IRStructFieldLayout[] FieldLayouts
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119959))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.fieldLayouts;
                }
            }

            public bool HasTailPadding
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119963))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.hasTailPadding;
                }
            }

            public IRStructFieldSlot[] FieldSlotsWithoutTailPadding
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119967))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.fieldSlotsWithoutTailPadding;
                }
            }

            public bool Packed
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119971))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.packed;
                }
            }

            /// <summary>
            /// Passes the init check before printing; the output is whatever PrintStructInfo
            /// produces.
            /// </summary>
            public void Dump()
            {
                IRStructType self = this;
                if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119975))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                self.PrintStructInfo();
            }

            /// <summary>
            /// For each field, calls marshal with ctx, the field's IR type, the CLR value at the
            /// same position in clrFields, and buffer advanced by that field's offset. clrFields
            /// must have at least as many entries as fieldInfos, in fieldInfos order. The loop's
            /// start and step are read from EmbeddedData.
            /// </summary>
            public void MarshalToUnmanaged(ToUnmanagedMarshalContext ctx, object[] clrFields, nint buffer, FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>> marshal)
            {
                if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119979))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                int num = EmbeddedData.ReadInt32(119983);
                while (num < this.fieldInfos.Length)
                {
                    IRStructFieldInfo iRStructFieldInfo = fieldInfos[num];
                    IRStructFieldLayout iRStructFieldLayout = fieldLayouts[num];
                    FSharpFunc<ToUnmanagedMarshalContext, IRType>.InvokeFast<object, nint, Unit>(marshal, ctx,
                        iRStructFieldInfo.fieldType, clrFields[num], buffer + iRStructFieldLayout.OffsetBytes);
                    num += EmbeddedData.ReadInt32(119987);
                }
            }

            /// <summary>
            /// Reads the fields back in fieldInfos order and returns their values in that order. A
            /// new context is built from ctx.trackOption with null as its second argument and is
            /// shared by every field.
            /// </summary>
            public object[] MarshalOfUnmanaged(OfUnmanagedMarshalContext ctx, Type[] clrFieldTypes, nint buffer, FSharpFunc<OfUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<Type, FSharpFunc<nint, OfUnmanagedMarshalResult>>>> marshal)
            {
                if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(119991))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                List<object> list = new List<object>(this.fieldInfos.Length);
                OfUnmanagedMarshalContext ctx2 = new OfUnmanagedMarshalContext(ctx.trackOption, null);
                int num = EmbeddedData.ReadInt32(119995);
                while (num < this.fieldInfos.Length)
                {
                    IRStructFieldInfo iRStructFieldInfo = fieldInfos[num];
                    IRStructFieldLayout iRStructFieldLayout = fieldLayouts[num];
                    Type clrType = clrFieldTypes[num];
                    OfUnmanagedMarshalResult ofUnmanagedMarshalResult = FSharpFunc<OfUnmanagedMarshalContext, IRType>.InvokeFast<Type, nint, OfUnmanagedMarshalResult>(marshal, ctx2, iRStructFieldInfo.fieldType, clrType, buffer + iRStructFieldLayout.OffsetBytes);
                    // Only MarshaledNewObject results are accepted. Any other result throws, so a
                    // partly filled array is never returned.
                    if (ofUnmanagedMarshalResult is OfUnmanagedMarshalResult.MarshaledNewObject)
                    {
                        OfUnmanagedMarshalResult.MarshaledNewObject marshaledNewObject = (OfUnmanagedMarshalResult.MarshaledNewObject)ofUnmanagedMarshalResult;
                        list.Add(marshaledNewObject.item);
                    }
                    else
                    {
                        throw new Exception(StringPool.ReadString(78555));
                    }
                    num += EmbeddedData.ReadInt32(119999);
                }
                return list.ToArray();
            }

            /// <summary>
            /// Tries the exact name first. On a miss, a name ending in a suffix read from
            /// StringPool is retried as a substring whose bounds come from EmbeddedData; any other
            /// name is retried after formatting it with a format string from StringPool.
            /// </summary>
            public bool HasField(string name)
            {
                if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(120003))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                if (this.fieldInfoDict.ContainsKey(name))
                {
                    return EmbeddedData.ReadInt32(120007) != 0;
                }
                if (name.EndsWith(StringPool.ReadString(26934)))
                {
                    return this.fieldInfoDict.ContainsKey(name.Substring(EmbeddedData.ReadInt32(120011), name.Length - EmbeddedData.ReadInt32(120015)));
                }
                return this.fieldInfoDict.ContainsKey(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new NameIdentityFunc(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(76460))).Invoke(name));
            }

            /// <summary>
            /// Follows the same fallback chain as HasField(string), but the fallback lookups use
            /// the map indexer, which throws KeyNotFoundException when the rewritten name is
            /// missing too.
            /// </summary>
            public IRStructFieldInfo FieldInfo(string name)
            {
                if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(120019))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                FSharpOption<IRStructFieldInfo> fSharpOption = this.fieldInfoDict.TryFind(name);
                if (fSharpOption == null)
                {
                    if (name.EndsWith(StringPool.ReadString(26934)))
                    {
                        return this.fieldInfoDict[name.Substring(EmbeddedData.ReadInt32(120023), name.Length - EmbeddedData.ReadInt32(120027))];
                    }
                    return this.fieldInfoDict[PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new TypeNameIdentityFunc(), new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(StringPool.ReadString(76460))).Invoke(name)];
                }
                return fSharpOption.Value;
            }

            /// <summary>
            /// Formats the index with a format string from StringPool to build the key and looks it
            /// up with the indexer, so an unknown index throws KeyNotFoundException instead of
            /// returning null.
            /// </summary>
            public IRStructFieldInfo FieldInfo(int index)
            {
                if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(120031))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return this.fieldInfoDict[PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new NameEchoFunc(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(StringPool.ReadString(59957))).Invoke(index)];
            }

            /// <summary>
            /// Builds the same key as FieldInfo(int) but reports a miss as a bool instead of
            /// throwing.
            /// </summary>
            public bool HasField(int index)
            {
                if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(120035))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return this.fieldInfoDict.ContainsKey(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new LabelEchoFunc(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(StringPool.ReadString(59957))).Invoke(index));
            }

            /// <summary>
            /// The struct counts as a value type exactly when no reference-type hint was supplied.
            /// </summary>
            public override bool IsValType
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(120039))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryRefTypeHint == null;
                }
            }

            public override FSharpOption<IRRefTypeHint> TryRefTypeHint
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(120043))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryRefTypeHint;
                }
            }

            /// <summary>
            /// Returns the option computed in the constructor; it is None when the context had no
            /// LLVM value then.
            /// </summary>
            public override FSharpOption<nint> TryLLVM
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(120047))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.tryLLVM;
                }
            }

            /// <summary>
            /// Always Some, built from structSize, structNaturalAlignment and structAlignment in
            /// the constructor.
            /// </summary>
            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get
                {
                    if (Volatile.Read(ref this.initStage) < EmbeddedData.ReadInt32(120051))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.trySizeInfo;
                }
            }
        }
    }
}
