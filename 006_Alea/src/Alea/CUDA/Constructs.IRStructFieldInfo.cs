/*
 * Builds the field-level pieces of an IR struct type and the struct type itself. IRStructFieldSlot
 * is a two-case value: a Field slot carries an int, a name and an IRType, and a Padding slot
 * carries one int, both compared by value. The IRStructType constructor reads the field list from
 * its building parameter and derives sizes, alignments and offsets, or takes the offsets from a
 * layout hint. It turns the per-field layouts into an ordered slot list, extracts sorted
 * IRStructFieldInfo records, indexes them by name and derives optional native handles with and
 * without tail padding. It then runs verify and only afterwards sets the initialization mark that
 * the public members below check.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        public abstract partial class IRStructFieldSlot : IEquatable<IRStructFieldSlot>, IStructuralEquatable
        {
            /// <summary>
            /// Slot case for a real field: an int, a name and an IRType, set once by the internal
            /// constructor and read through the Item properties. Two Field slots are equal only
            /// when all three parts match.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(FieldDebugProxy))]
            public class Field : IRStructFieldSlot
            {
                /// <summary>
                /// Backing fields are hidden from the debugger; the display goes through
                /// FieldDebugProxy instead.
                /// </summary>
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly int item1;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly string item2;
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly IRType item3;

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public int Item1 { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return item1; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2 { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return item2; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
                public IRType Item3 { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return item3; } }

                /// <summary>
                /// Internal, so Field slots can only be created inside this assembly, as the struct
                /// layout code does when it appends slots.
                /// </summary>
                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Field(int item1, string item2, IRType item3)
                {
                    this.item1 = item1;
                    this.item2 = item2;
                    this.item3 = item3;
                }
            }

            /// <summary>
            /// Slot case for filler bytes, holding a single int; two Padding slots are equal when
            /// those ints are equal.
            /// </summary>
            [Serializable]
            [SpecialName]
            [DebuggerDisplay("{__DebugDisplay(),nq}")]
            [DebuggerTypeProxy(typeof(PaddingDebugProxy))]
            public class Padding : IRStructFieldSlot
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal readonly int item;

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public int Item { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return item; } }

                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                internal Padding(int item)
                {
                    this.item = item;
                }
            }

            /// <summary>
            /// Debugger view for a Field slot: it reads the hidden backing fields of the wrapped
            /// object so a watch window shows Item1, Item2 and Item3.
            /// </summary>
            [SpecialName]
            internal class FieldDebugProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Constructs.IRStructFieldSlot.Field _obj;

                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public FieldDebugProxy(Constructs.IRStructFieldSlot.Field obj)
                {
                    _obj = obj;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
                public int Item1 { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return _obj.item1; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
                public string Item2 { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return _obj.item2; } }
                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 0, 2)]
                public IRType Item3 { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return _obj.item3; } }
            }

            /// <summary>
            /// Debugger view for a Padding slot, exposing only its single Item value.
            /// </summary>
            [SpecialName]
            internal class PaddingDebugProxy
            {
                [DebuggerBrowsable(DebuggerBrowsableState.Never)]
                internal Constructs.IRStructFieldSlot.Padding _obj;

                [DebuggerNonUserCode]
                [MethodImpl(MethodImplOptions.NoInlining)]
                public PaddingDebugProxy(Constructs.IRStructFieldSlot.Padding obj)
                {
                    _obj = obj;
                }

                [DebuggerNonUserCode]
                [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                public int Item { [DebuggerNonUserCode, MethodImpl(MethodImplOptions.NoInlining)] get { return _obj.item; } }
            }

            /// <summary>
            /// Hashing goes through the comparer-taking overload with the generic equality
            /// comparer, so the plain hash and the structural hash agree for equal slots.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Structural equality with a caller-supplied comparer, used when slots sit inside F#
            /// collections or tuples that compare structurally. Anything that is not an
            /// IRStructFieldSlot compares unequal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this == null) {
                    return obj == null;
                }
                Constructs.IRStructFieldSlot slot = obj as Constructs.IRStructFieldSlot;
                if (slot == null) {
                    return false;
                }
                // Cases are matched first: a Padding slot never equals a Field slot, whatever
                // their numbers. Once the cases match, the casts below cannot fail.
                if (((this is Constructs.IRStructFieldSlot.Padding) ? 1 : 0) != ((slot is Constructs.IRStructFieldSlot.Padding) ? 1 : 0)) {
                    return false;
                }
                if (this is Constructs.IRStructFieldSlot.Field) {
                    Constructs.IRStructFieldSlot.Field field1 = (Constructs.IRStructFieldSlot.Field) this;
                    Constructs.IRStructFieldSlot.Field field2 = (Constructs.IRStructFieldSlot.Field) slot;
                    // The parts are compared in order, int, then name with string.Equals (ordinal,
                    // so casing counts), then the type, stopping at the first mismatch.
                    if (field1.item1 == field2.item1) {
                        if (string.Equals(field1.item2, field2.item2)) {
                            // Only the IRType part goes through the supplied comparer; the int and
                            // the name are compared directly.
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comp, field1.item3, field2.item3);
                        } else {
                            return false;
                        }
                    } else {
                        return false;
                    }
                }
                // Reached only when both sides are Padding, so equality reduces to their single
                // int.
                Constructs.IRStructFieldSlot.Padding padding1 = (Constructs.IRStructFieldSlot.Padding) this;
                Constructs.IRStructFieldSlot.Padding padding2 = (Constructs.IRStructFieldSlot.Padding) slot;
                return padding1.item == padding2.item;
            }

            /// <summary>
            /// Typed equality follows the same steps as the comparer overload, but the IRType parts
            /// are compared with F#'s ER equality instead of a passed-in comparer.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(Constructs.IRStructFieldSlot obj)
            {
                if (this == null) {
                    return obj == null;
                }
                if (obj == null) {
                    return false;
                }
                if (((this is Constructs.IRStructFieldSlot.Padding) ? 1 : 0) != ((obj is Constructs.IRStructFieldSlot.Padding) ? 1 : 0)) {
                    return false;
                }
                if (this is Constructs.IRStructFieldSlot.Field) {
                    Constructs.IRStructFieldSlot.Field field1 = (Constructs.IRStructFieldSlot.Field) this;
                    Constructs.IRStructFieldSlot.Field field2 = (Constructs.IRStructFieldSlot.Field) obj;
                    if (field1.item1 == field2.item1) {
                        if (string.Equals(field1.item2, field2.item2)) {
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Constructs.IRType>(field1.item3, field2.item3);
                        } else {
                            return false;
                        }
                    } else {
                        return false;
                    }
                }
                Constructs.IRStructFieldSlot.Padding padding1 = (Constructs.IRStructFieldSlot.Padding) this;
                Constructs.IRStructFieldSlot.Padding padding2 = (Constructs.IRStructFieldSlot.Padding) obj;
                return padding1.item == padding2.item;
            }

            /// <summary>
            /// Any non-slot argument, including null, gives false; slots are handed to the typed
            /// overload.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                Constructs.IRStructFieldSlot obj2 = obj as Constructs.IRStructFieldSlot;
                if (obj2 != null) {
                    return this.Equals(obj2);
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// Immutable record for one real field of a struct: its CLRIndex and IRIndex, its name and
        /// its IR type. Equality and hashing cover all four parts.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class IRStructFieldInfo : IEquatable<IRStructFieldInfo>, IStructuralEquatable
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int clrIndex;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int irIndex;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string name;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IRType fieldType;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public int CLRIndex { [MethodImpl(MethodImplOptions.NoInlining)] get { return clrIndex; } }
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int IRIndex { [MethodImpl(MethodImplOptions.NoInlining)] get { return irIndex; } }
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return name; } }
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public IRType FieldType { [MethodImpl(MethodImplOptions.NoInlining)] get { return fieldType; } }

            /// <summary>
            /// Stores the four values as given; no range or null checks are made.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRStructFieldInfo(int cLRIndex, int iRIndex, string name, IRType fieldType)
            {
                this.clrIndex = cLRIndex;
                this.irIndex = iRIndex;
                this.name = name;
                this.fieldType = fieldType;
            }

            /// <summary>
            /// Mixes the four parts into one hash in reverse declaration order: fieldType, name,
            /// irIndex, then clrIndex. Each step computes acc = constant + (part + (acc &lt;&lt; 6)
            /// + (acc &gt;&gt; 2)), so swapping two fields' values changes the result.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                int acc = 0;
                if (this == null) {
                    return 0;
                }
                // With acc starting at 0 the shifts add nothing, so after this step acc is simply
                // the constant plus the type's hash.
                acc = -1640531527 + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comp, this.fieldType) + (acc << 6) + (acc >> 2));
                // A null name contributes 0 rather than throwing.
                acc = -1640531527 + ((this.name != null ? this.name.GetHashCode() : 0) + (acc << 6) + (acc >> 2));
                acc = -1640531527 + (this.irIndex + (acc << 6) + (acc >> 2));
                acc = -1640531527 + (this.clrIndex + (acc << 6) + (acc >> 2));
                return acc;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                // Same comparer as Equals(object), keeping the hash consistent with equality for
                // use as a dictionary or map key.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares clrIndex, irIndex and name first, then the field type with the given
            /// comparer, returning false at the first difference or when obj is not an
            /// IRStructFieldInfo.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this != null) {
                    Constructs.IRStructFieldInfo obj2 = obj as Constructs.IRStructFieldInfo;
                    if (obj2 != null) {
                        if (this.clrIndex == obj2.clrIndex) {
                            if (this.irIndex == obj2.irIndex) {
                                if (string.Equals(this.name, obj2.name)) {
                                    return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comp, this.fieldType, obj2.fieldType);
                                } else {
                                    return false;
                                }
                            } else {
                                return false;
                            }
                        } else {
                            return false;
                        }
                    } else {
                        return false;
                    }
                } else {
                    return obj == null;
                }
            }

            /// <summary>
            /// Same checks as the comparer overload, but the field type is compared with F#'s ER
            /// equality. A null argument gives false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(Constructs.IRStructFieldInfo obj)
            {
                if (this != null) {
                    if (obj != null) {
                        if (this.clrIndex == obj.clrIndex) {
                            if (this.irIndex == obj.irIndex) {
                                if (string.Equals(this.name, obj.name)) {
                                    return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Constructs.IRType>(this.fieldType, obj.fieldType);
                                } else {
                                    return false;
                                }
                            } else {
                                return false;
                            }
                        } else {
                            return false;
                        }
                    } else {
                        return false;
                    }
                } else {
                    return obj == null;
                }
            }

            /// <summary>
            /// Non-record arguments, null included, are rejected before the typed comparison.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                Constructs.IRStructFieldInfo obj2 = obj as Constructs.IRStructFieldInfo;
                if (obj2 != null) {
                    return this.Equals(obj2);
                } else {
                    return false;
                }
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRStructType : IRType
        {
            /// <summary>
            /// Optional reference-type hint as passed to the constructor; it is stored but not read
            /// in this constructor.
            /// </summary>
            internal FSharpOption<IRRefTypeHint> tryRefTypeHint;
            internal IRStructOrUnionBuildingParam param;
            /// <summary>
            /// True when the alignment kind is packed; then every field alignment is forced to 1
            /// before any offset is computed.
            /// </summary>
            internal bool packed;
            internal IRType[] fieldTypes;
            internal string[] fieldNames;
            /// <summary>
            /// Largest field alignment, at least 1, unless the building parameter specifies an
            /// explicit alignment, which replaces it even if it is smaller.
            /// </summary>
            internal int structAlignment;
            /// <summary>
            /// Largest natural alignment of any field, at least 1; a specified alignment never
            /// changes it.
            /// </summary>
            internal int structNaturalAlignment;
            /// <summary>
            /// Total size in bytes, either copied from the layout hint or the final offset reached
            /// by the offset assigner.
            /// </summary>
            internal int structSize;
            internal IRStructFieldLayout[] fieldLayouts;
            /// <summary>
            /// Ordered Field and Padding slots built from the layouts; fieldSlotsWithoutTailPadding
            /// is this array minus a trailing Padding slot.
            /// </summary>
            internal IRStructFieldSlot[] fieldSlots;
            internal bool hasTailPadding;
            internal IRStructFieldSlot[] fieldSlotsWithoutTailPadding;
            internal IRStructFieldInfo[] fieldInfos;
            /// <summary>
            /// Immutable map from field name to field info; lookups by name and by index both go
            /// through it.
            /// </summary>
            internal FSharpMap<string, IRStructFieldInfo> fieldInfoDict;
            internal string[] errors;
            /// <summary>
            /// None whenever the context has no native handle; otherwise filled by mapping that
            /// handle in the constructor.
            /// </summary>
            internal FSharpOption<nint> tryLLVM;
            internal FSharpOption<nint> tryLLVMWithoutTailPadding;
            internal FSharpOption<IRTypeSizeInfo> trySizeInfo;
            internal FSharpOption<IRStructType> tryStruct;
            /// <summary>
            /// 0 while the constructor runs and 1 once it has finished. Every guarded member below
            /// fails initialization while it is below 1.
            /// </summary>
            internal int initState;

            /// <summary>
            /// Lays the fields out: offsets from the layout hint, or each field's end rounded up
            /// to the next field's alignment (the struct's own for the last); then the slots,
            /// with explicit padding wherever it differs from the natural one, the field infos
            /// and the native type. A layout that verify rejects throws.
            /// </summary>
            public IRStructType(IRContext irContext, IRStructOrUnionBuildingParam param, FSharpOption<IRRefTypeHint> refTypeHint)
            {
                this.irContext = irContext;
                this.tryRefTypeHint = refTypeHint;
                this.param = param;
                Tuple<string, IRType>[] fields = param.Fields;
                int n = fields.Length;
                fieldNames = new string[n];
                fieldTypes = new IRType[n];
                int[] fieldSizes = new int[n];
                int[] fieldAlignments = new int[n];
                int[] fieldNaturalAlignments = new int[n];
                // Packed is read once here so that the alignment loop below can use it for every
                // field.
                packed = param.AlignmentKind.IsPacked;
                structAlignment = 1;
                structNaturalAlignment = 1;
                for (int i = 0; i < n; i++)
                {
                    fieldNames[i] = fields[i].Item1;
                    fieldTypes[i] = fields[i].Item2;
                    IRTypeSizeInfo sizeInfo = fieldTypes[i].SizeInfo;
                    fieldSizes[i] = sizeInfo.Size;
                    fieldNaturalAlignments[i] = sizeInfo.NaturalAlignment;
                    // A packed struct gets alignment 1 for each field, so the offset step places
                    // fields back to back; for example, a 1-byte field followed by a 4-byte field
                    // gives offsets 0 and 1.
                    fieldAlignments[i] = packed ? 1 : sizeInfo.Alignment;
                    structAlignment = Math.Max(structAlignment, fieldAlignments[i]);
                    structNaturalAlignment = Math.Max(structNaturalAlignment, fieldNaturalAlignments[i]);
                }
                // The override comes after the loop, so a specified value wins over the computed
                // maximum.
                if (param.AlignmentKind.IsSpecified)
                {
                    structAlignment = ((IRStructOrUnionAlignmentKind.Specified)param.AlignmentKind).item;
                }
                // structAlignment is final at this point, so anything the helpers below read from
                // this sees the overridden value.
                int[] nextFieldAlignments = new int[n];
                int[] nextFieldNaturalAlignments = new int[n];
                for (int i = 0; i < n; i++)
                {
                    nextFieldAlignments[i] = Constructs.NextFieldAlignment(this, n, fieldAlignments, i);
                    nextFieldNaturalAlignments[i] = Constructs.NextFieldNaturalAlignment(this, n, fieldNaturalAlignments, i);
                }
                int[] fieldOffsets;
                // A None option is null, so a missing hint takes the computed branch. With a hint,
                // its offsets and size are used as given and are checked only later by verify.
                if (param.LayoutHint != null)
                {
                    fieldOffsets = param.LayoutHint.Value.FieldOffsets;
                    structSize = param.LayoutHint.Value.StructSize;
                }
                else
                {
                    // Mutable cell shared with the assigner: it advances the cell as each field is
                    // placed, and its last value becomes structSize.
                    FSharpRef<int> currentOffset = new FSharpRef<int>(0);
                    fieldOffsets = ArrayModule.MapIndexed<IRType, int>(new FieldOffsetAssigner(fieldSizes, nextFieldAlignments, currentOffset), fieldTypes);
                    structSize = currentOffset.contents;
                }
                // Each field's layout needs both its own offset and the next one, so all offsets
                // must be known before the layouts are built.
                int[] nextFieldOffsets = new int[n];
                for (int i = 0; i < n; i++)
                {
                    nextFieldOffsets[i] = Constructs.NextFieldOffset(this, n, fieldOffsets, i);
                }
                fieldLayouts = new IRStructFieldLayout[n];
                for (int i = 0; i < n; i++)
                {
                    fieldLayouts[i] = Constructs.CreateFieldLayout(fieldSizes, fieldAlignments, nextFieldAlignments, fieldNaturalAlignments, nextFieldNaturalAlignments, fieldOffsets, nextFieldOffsets, i);
                }
                // The appender reads the layouts through this and may add Padding slots between
                // Field slots, so the slot count can exceed the field count.
                var slots = new System.Collections.Generic.List<IRStructFieldSlot>();
                ArrayModule.IterateIndexed<string>(new FieldSlotAppender { @this = this, slots = slots }, fieldNames);
                fieldSlots = slots.ToArray();
                // The n > 0 test keeps an empty struct from indexing position -1 of an empty slot
                // array.
                hasTailPadding = n > 0 && fieldSlots[fieldSlots.Length - 1].IsPadding;
                // Without tail padding the same array instance is reused, not copied, so the two
                // properties return one shared array.
                fieldSlotsWithoutTailPadding = hasTailPadding ? ArrayModule.Take<IRStructFieldSlot>(fieldSlots.Length - 1, fieldSlots) : fieldSlots;
                // Slots are paired with their positions, reduced by the selector to field infos,
                // then sorted by the key the index selector picks.
                fieldInfos = ArrayModule.SortBy<IRStructFieldInfo, int>(new FieldInfoIndexSelector(), ArrayModule.Choose<Tuple<int, IRStructFieldSlot>, IRStructFieldInfo>(new FieldInfoOptionSelector(), ArrayModule.MapIndexed<IRStructFieldSlot, Tuple<int, IRStructFieldSlot>>(new IndexedSlotTupler(), fieldSlots)));
                fieldInfoDict = MapModule.Empty<string, IRStructFieldInfo>();
                // Map.Add replaces an existing key, so if two infos share a name the later one in
                // sorted order is the one kept.
                foreach (IRStructFieldInfo fieldInfo in fieldInfos)
                {
                    fieldInfoDict = fieldInfoDict.Add(fieldInfo.name, fieldInfo);
                }
                // Both handles come from the same context handle; when it is None, both stay None
                // and LLVMWithoutTailPadding throws.
                tryLLVM = OptionModule.Map<nint, nint>(new StructFieldSlotsTypeFactory { @this = this }, irContext.TryLLVM);
                tryLLVMWithoutTailPadding = OptionModule.Map<nint, nint>(new StructFieldSlotsNoTailPaddingTypeFactory { @this = this }, irContext.TryLLVM);
                // The size info is built from the values derived above, so nested struct fields of
                // this type see them through SizeInfo.
                trySizeInfo = FSharpOption<IRTypeSizeInfo>.Some(new IRTypeSizeInfo(structSize, structNaturalAlignment, structAlignment));
                tryStruct = FSharpOption<IRStructType>.Some(this);
                // verify runs while initState is still 0, so it must read the backing fields; the
                // guarded getters would fail initialization.
                errors = verify();
                initState = 1;
                // Each error goes on its own line in one exception message; with no errors,
                // construction finishes normally.
                if (errors.Length > 0)
                {
                    throw new Exception(string.Join(Environment.NewLine, errors));
                }
            }

            /// <summary>
            /// Prints the struct and the layout of each field.
            /// </summary>
            internal void dump()
            {
                // The struct is written through its string form, then one line per field with its
                // name and layout; fieldNames and fieldLayouts both have one entry per field.
                Console.Out.WriteLine(this);
                for (int i = 0; i < fieldLayouts.Length; i++)
                {
                    Console.Out.WriteLine("{0}: {1}", fieldNames[i], fieldLayouts[i]);
                }
            }

            /// <summary>
            /// Each getter first checks initState, so reading it from code run during construction
            /// fails instead of returning a half-built value.
            /// </summary>
            public IRStructOrUnionBuildingParam Param { [MethodImpl(MethodImplOptions.NoInlining)] get { if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { } return this.param; } }
            /// <summary>
            /// Throws, with a message from the resource table, when the context had no native
            /// handle at construction time.
            /// </summary>
            public nint LLVMWithoutTailPadding { [MethodImpl(MethodImplOptions.NoInlining)] get { if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { } FSharpOption<nint> ptr = this.tryLLVMWithoutTailPadding; if (ptr != null) { return ptr.Value; } else { throw new System.Exception(Resources2.StringTable.GetString2(268406)); } } }
            public IRStructFieldInfo[] FieldInfos { [MethodImpl(MethodImplOptions.NoInlining)] get { if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { } return this.fieldInfos; } }
            public IRStructFieldSlot[] FieldSlots { [MethodImpl(MethodImplOptions.NoInlining)] get { if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { } return this.fieldSlots; } }
            public IRStructFieldLayout[] FieldLayouts { [MethodImpl(MethodImplOptions.NoInlining)] get { if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { } return this.fieldLayouts; } }
            public bool HasTailPadding { [MethodImpl(MethodImplOptions.NoInlining)] get { if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { } return this.hasTailPadding; } }
            public IRStructFieldSlot[] FieldSlotsWithoutTailPadding { [MethodImpl(MethodImplOptions.NoInlining)] get { if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { } return this.fieldSlotsWithoutTailPadding; } }
            public bool Packed { [MethodImpl(MethodImplOptions.NoInlining)] get { if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { } return this.packed; } }

            /// <summary>
            /// Public, guarded entry point for dump.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dump()
            {
                IRStructType a = this;
                if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { }
                a.dump();
            }

            /// <summary>
            /// Tries up to three keys. First the exact name, then, if the name ends with a suffix
            /// from the resource table, the name minus its last character, otherwise the name
            /// passed through a resource format string. Only one of the last two is tried.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool HasField(string name)
            {
                if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { }
                if (this.fieldInfoDict.ContainsKey(name)) {
                    return true;
                } else {
                    if (name.EndsWith(Resources2.StringTable.GetString2(268480))) {
                        // Substring removes exactly one character, whatever the length of the
                        // suffix it was tested against.
                        return this.fieldInfoDict.ContainsKey(name.Substring(0, name.Length - 1));
                    } else {
                        return this.fieldInfoDict.ContainsKey(PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(268486))).Invoke(name));
                    }
                }
            }

            /// <summary>
            /// Resolves a key in the same three steps as HasField(string), but a missing key makes
            /// the map indexer throw KeyNotFoundException instead of returning false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRStructFieldInfo FieldInfo(string name)
            {
                if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { }
                if (this.fieldInfoDict.ContainsKey(name)) {
                    return this.fieldInfoDict[name];
                } else {
                    if (name.EndsWith(Resources2.StringTable.GetString2(268496))) {
                        return this.fieldInfoDict[name.Substring(0, name.Length - 1)];
                    } else {
                        return this.fieldInfoDict[PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(268502))).Invoke(name)];
                    }
                }
            }

            /// <summary>
            /// Turns the index into a key with a resource format string and looks that key up, so
            /// it finds only infos whose stored name has that formatted form, and throws when there
            /// is none.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRStructFieldInfo FieldInfo(int index)
            {
                if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { }
                return this.fieldInfoDict[PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(268512))).Invoke(index)];
            }

            /// <summary>
            /// Builds the same kind of formatted key from the index as FieldInfo(int) and reports
            /// whether the map contains it, without throwing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool HasField(int index)
            {
                if (initState < 1) { LanguagePrimitives.IntrinsicFunctions.FailInit(); } else { }
                return this.fieldInfoDict.ContainsKey(PrintfModule.PrintFormatToStringThen<FSharpFunc<int, string>>(new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(Resources2.StringTable.GetString2(268528))).Invoke(index));
            }
        }
    }
}
