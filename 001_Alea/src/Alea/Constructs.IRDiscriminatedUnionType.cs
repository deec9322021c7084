/*
 * Describes how an F# discriminated union is laid out as an intermediate-representation type, and
 * copies a union value into unmanaged memory in that layout. The union constructor reflects over
 * the union's cases and builds one DUCaseInfo per case, each holding DUCaseFieldInfo records. It
 * indexes the cases by tag and then picks one of four DUStorageScheme cases. MarshalToUnmanaged
 * later switches on that scheme to decide whether to write a tag, a payload, or just the fields.
 * StorageScheme and MarshalToUnmanaged check initializationState, which the constructor sets as
 * its last step, so neither may be used on a half-built instance.
 */
namespace Alea {
    public static partial class Constructs {
        public abstract partial class DUStorageScheme : System.IEquatable<Constructs.DUStorageScheme>, System.Collections.IStructuralEquatable {
            /// <summary>
            /// Scheme for a union with exactly one case whose struct type exists: that case's
            /// struct is the whole layout, so no tag is stored and the fields start at offset zero
            /// of the buffer.
            /// </summary>
            [System.Serializable]
            [System.Runtime.CompilerServices.SpecialName]
            [System.Diagnostics.DebuggerDisplayAttribute("{__DebugDisplay(),nq}")]
            [System.Diagnostics.DebuggerTypeProxyAttribute(typeof(Constructs.DUStorageScheme.SingleCaseWithFieldsProxy))]
            public class SingleCaseWithFields : Constructs.DUStorageScheme {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal readonly Constructs.IRType _irDUType;
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                internal SingleCaseWithFields(Constructs.IRType duType) : base(Licensing.EmbeddedData.ReadInt32(121283)) {
                    _irDUType = duType;
                }
                /// <summary>
                /// Read-only view of the single case's struct type, which is also the type of the
                /// whole union.
                /// </summary>
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Constructs.IRType irDUType {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get {
                        return _irDUType;
                    }
                }
            }
            /// <summary>
            /// Debugger view for the WithoutPayload scheme, where every case is fieldless; it shows
            /// only the struct that holds the tag.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class WithoutPayloadProxy {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal Constructs.DUStorageScheme.WithoutPayload source;
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public WithoutPayloadProxy(Constructs.DUStorageScheme.WithoutPayload scheme) {
                    source = scheme;
                }
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Constructs.IRType irDUType {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get {
                        return source._irDUType;
                    }
                }
            }
            /// <summary>
            /// Debugger view for the WithPayload scheme. It exposes the outer struct, the tag type
            /// and the payload union in the same order the mapping attributes number them (1,0 to
            /// 1,2).
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class WithPayloadProxy {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal Constructs.DUStorageScheme.WithPayload source;
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public WithPayloadProxy(Constructs.DUStorageScheme.WithPayload scheme) {
                    source = scheme;
                }
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
                public Constructs.IRType irDUType {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get {
                        return source._irDUType;
                    }
                }
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 1)]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Constructs.IRType irTagType {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get {
                        return source._irTagType;
                    }
                }
                /// <summary>
                /// The union that overlays the per-case structs; MarshalToUnmanaged writes into
                /// exactly one of its members for each value.
                /// </summary>
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 2)]
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public Constructs.IRType irPayloadType {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get {
                        return source._irPayloadType;
                    }
                }
            }
            /// <summary>
            /// Debugger view for a single-case union with no struct for its case, shown as the
            /// empty struct built by the union constructor.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class SingleCaseWithoutFieldsProxy {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal Constructs.DUStorageScheme.SingleCaseWithoutFields source;
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public SingleCaseWithoutFieldsProxy(Constructs.DUStorageScheme.SingleCaseWithoutFields scheme) {
                    source = scheme;
                }
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2, 0)]
                public Constructs.IRType irDUType {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get {
                        return source._irDUType;
                    }
                }
            }
            /// <summary>
            /// Debugger view for SingleCaseWithFields; the DebuggerTypeProxy attribute on that
            /// class points here.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            internal class SingleCaseWithFieldsProxy {
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
                internal Constructs.DUStorageScheme.SingleCaseWithFields source;
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                public SingleCaseWithFieldsProxy(Constructs.DUStorageScheme.SingleCaseWithFields scheme) {
                    source = scheme;
                }
                [System.Diagnostics.DebuggerNonUserCodeAttribute]
                [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3, 0)]
                public Constructs.IRType irDUType {
                    [System.Diagnostics.DebuggerNonUserCodeAttribute]
                    get {
                        return source._irDUType;
                    }
                }
            }
        }
        /// <summary>
        /// Record pairing one union-case field's reflected property with the IR type that field is
        /// converted to. Equality and hashing cover both members, so two entries match only when
        /// property and IR type both match.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class DUCaseFieldInfo : System.IEquatable<Constructs.DUCaseFieldInfo>, System.Collections.IStructuralEquatable {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal System.Reflection.PropertyInfo reflectedProperty;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Constructs.IRType fieldType;
            /// <summary>
            /// Stores both values as given; no null check is made here.
            /// </summary>
            public DUCaseFieldInfo(System.Reflection.PropertyInfo fieldInfo, Constructs.IRType iRFieldType) {
                reflectedProperty = fieldInfo;
                fieldType = iRFieldType;
            }
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public System.Reflection.PropertyInfo FieldInfo {
                get {
                    return reflectedProperty;
                }
            }
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public Constructs.IRType IRFieldType {
                get {
                    return fieldType;
                }
            }
            /// <summary>
            /// Folds the two fields into a running hash. It starts from a seed; at each step it
            /// adds a constant, the field's hash under comp, and the running hash shifted left plus
            /// shifted right. fieldType is folded before reflectedProperty, and changing that order
            /// changes every hash value.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp) {
                if (this != null) {
                    int hash = Licensing.EmbeddedData.ReadInt32(121287);
                    hash = Licensing.EmbeddedData.ReadInt32(121291) + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.IRType>(comp, fieldType) + ((hash << Licensing.EmbeddedData.ReadInt32(121295)) + (hash >> Licensing.EmbeddedData.ReadInt32(121299))));
                    hash = Licensing.EmbeddedData.ReadInt32(121303) + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<System.Reflection.PropertyInfo>(comp, reflectedProperty) + ((hash << Licensing.EmbeddedData.ReadInt32(121307)) + (hash >> Licensing.EmbeddedData.ReadInt32(121311))));
                    return hash;
                }
                return Licensing.EmbeddedData.ReadInt32(121315);
            }
            /// <summary>
            /// Routes through the comparer overload with F#'s generic equality comparer, so both
            /// hash paths give the same number.
            /// </summary>
            public sealed override int GetHashCode() {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// Compares the reflected property first and the IR type only if the properties are
            /// equal. When obj is not a DUCaseFieldInfo, or the properties differ, the result comes
            /// from an embedded-data value rather than a comparison.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
                if (this != null) {
                    Constructs.DUCaseFieldInfo other = obj as Constructs.DUCaseFieldInfo;
                    if (other != null) {
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<System.Reflection.PropertyInfo>(comp, reflectedProperty, other.reflectedProperty)) {
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.IRType>(comp, fieldType, other.fieldType);
                        }
                        return Licensing.EmbeddedData.ReadInt32(121319) != 0;
                    }
                    return Licensing.EmbeddedData.ReadInt32(121323) != 0;
                }
                return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(121327);
            }
            /// <summary>
            /// Typed equality uses F#'s ER generic equality instead of a passed comparer, with the
            /// same order: property first, then IR type.
            /// </summary>
            public bool Equals(Constructs.DUCaseFieldInfo obj) {
                if (this != null) {
                    if (obj != null) {
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<System.Reflection.PropertyInfo>(reflectedProperty, obj.reflectedProperty)) {
                            return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Constructs.IRType>(fieldType, obj.fieldType);
                        }
                        return Licensing.EmbeddedData.ReadInt32(121331) != 0;
                    }
                    return Licensing.EmbeddedData.ReadInt32(121335) != 0;
                }
                return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(121339);
            }
            /// <summary>
            /// Any obj that is not a DUCaseFieldInfo, null included, gets the embedded-data result;
            /// everything else goes to the typed overload.
            /// </summary>
            public sealed override bool Equals(object obj) {
                Constructs.DUCaseFieldInfo other = obj as Constructs.DUCaseFieldInfo;
                if (other != null) {
                    return Equals(other);
                }
                return Licensing.EmbeddedData.ReadInt32(121343) != 0;
            }
        }
        /// <summary>
        /// Per-case record built by BuildDUCaseInfo: the F# case descriptor plus two arrays of
        /// field records, FieldInfos and SizedFieldInfos. The union constructor keeps one per case,
        /// in GetUnionCases order.
        /// </summary>
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class DUCaseInfo : System.IEquatable<Constructs.DUCaseInfo>, System.Collections.IStructuralEquatable {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Microsoft.FSharp.Reflection.UnionCaseInfo unionCaseInfo;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Constructs.DUCaseFieldInfo[] fieldInfoArray;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Constructs.DUCaseFieldInfo[] sizedFieldInfoArray;
            /// <summary>
            /// The arrays are kept by reference, so later changes to them show through CaseInfo
            /// users and change hash results.
            /// </summary>
            public DUCaseInfo(Microsoft.FSharp.Reflection.UnionCaseInfo caseInfo, Constructs.DUCaseFieldInfo[] fieldInfos, Constructs.DUCaseFieldInfo[] sizedFieldInfos) {
                unionCaseInfo = caseInfo;
                fieldInfoArray = fieldInfos;
                sizedFieldInfoArray = sizedFieldInfos;
            }
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public Microsoft.FSharp.Reflection.UnionCaseInfo CaseInfo {
                get {
                    return unionCaseInfo;
                }
            }
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public Constructs.DUCaseFieldInfo[] FieldInfos {
                get {
                    return fieldInfoArray;
                }
            }
            [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            public Constructs.DUCaseFieldInfo[] SizedFieldInfos {
                get {
                    return sizedFieldInfoArray;
                }
            }
            /// <summary>
            /// Same folding scheme as DUCaseFieldInfo, applied in this order: sizedFieldInfoArray,
            /// fieldInfoArray, unionCaseInfo. F# generic hashing takes the arrays by content, which
            /// reaches DUCaseFieldInfo's own hash.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp) {
                if (this != null) {
                    int hash = Licensing.EmbeddedData.ReadInt32(121347);
                    hash = Licensing.EmbeddedData.ReadInt32(121351) + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.DUCaseFieldInfo[]>(comp, sizedFieldInfoArray) + ((hash << Licensing.EmbeddedData.ReadInt32(121355)) + (hash >> Licensing.EmbeddedData.ReadInt32(121359))));
                    hash = Licensing.EmbeddedData.ReadInt32(121363) + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Constructs.DUCaseFieldInfo[]>(comp, fieldInfoArray) + ((hash << Licensing.EmbeddedData.ReadInt32(121367)) + (hash >> Licensing.EmbeddedData.ReadInt32(121371))));
                    hash = Licensing.EmbeddedData.ReadInt32(121375) + (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<Microsoft.FSharp.Reflection.UnionCaseInfo>(comp, unionCaseInfo) + ((hash << Licensing.EmbeddedData.ReadInt32(121379)) + (hash >> Licensing.EmbeddedData.ReadInt32(121383))));
                    return hash;
                }
                return Licensing.EmbeddedData.ReadInt32(121387);
            }
            public sealed override int GetHashCode() {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }
            /// <summary>
            /// Checks the case descriptor, then FieldInfos, then SizedFieldInfos, stopping at the
            /// first mismatch. F# generic equality compares arrays element by element through
            /// DUCaseFieldInfo equality.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
                if (this != null) {
                    Constructs.DUCaseInfo other = obj as Constructs.DUCaseInfo;
                    if (other != null) {
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Microsoft.FSharp.Reflection.UnionCaseInfo>(comp, unionCaseInfo, other.unionCaseInfo)) {
                            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.DUCaseFieldInfo[]>(comp, fieldInfoArray, other.fieldInfoArray)) {
                                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<Constructs.DUCaseFieldInfo[]>(comp, sizedFieldInfoArray, other.sizedFieldInfoArray);
                            }
                            return Licensing.EmbeddedData.ReadInt32(121391) != 0;
                        }
                        return Licensing.EmbeddedData.ReadInt32(121395) != 0;
                    }
                    return Licensing.EmbeddedData.ReadInt32(121399) != 0;
                }
                return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(121403);
            }
            /// <summary>
            /// Typed variant of the same three-step comparison, using ER equality for each member.
            /// </summary>
            public bool Equals(Constructs.DUCaseInfo obj) {
                if (this != null) {
                    if (obj != null) {
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Microsoft.FSharp.Reflection.UnionCaseInfo>(unionCaseInfo, obj.unionCaseInfo)) {
                            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Constructs.DUCaseFieldInfo[]>(fieldInfoArray, obj.fieldInfoArray)) {
                                return Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<Constructs.DUCaseFieldInfo[]>(sizedFieldInfoArray, obj.sizedFieldInfoArray);
                            }
                            return Licensing.EmbeddedData.ReadInt32(121407) != 0;
                        }
                        return Licensing.EmbeddedData.ReadInt32(121411) != 0;
                    }
                    return Licensing.EmbeddedData.ReadInt32(121415) != 0;
                }
                return (obj != null ? 1 : 0) == Licensing.EmbeddedData.ReadInt32(121419);
            }
            /// <summary>
            /// Non-DUCaseInfo arguments, null included, take the embedded-data result; otherwise
            /// the typed overload decides.
            /// </summary>
            public sealed override bool Equals(object obj) {
                Constructs.DUCaseInfo other = obj as Constructs.DUCaseInfo;
                if (other != null) {
                    return Equals(other);
                }
                return Licensing.EmbeddedData.ReadInt32(121423) != 0;
            }
        }
        [System.Serializable]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public partial class IRDiscriminatedUnionType : Constructs.IRType {
            /// <summary>
            /// The union's CLR type; MarshalToUnmanaged passes it to FSharpValue.GetUnionFields
            /// together with each value.
            /// </summary>
            internal System.Type clrDUType;
            /// <summary>
            /// Backing value of TagFieldName; it is read only after the static guard in that
            /// property passes.
            /// </summary>
            internal static string TagFieldNameValue;
            internal static string PayloadFieldNameValue;
            /// <summary>
            /// One entry per union case, in the order FSharpType.GetUnionCases returns them.
            /// </summary>
            internal Constructs.DUCaseInfo[] caseInfos;
            /// <summary>
            /// Built from caseInfos by CaseTagPairFactory; Map.ofArray keeps the last pair when two
            /// pairs share a key.
            /// </summary>
            internal Microsoft.FSharp.Collections.FSharpMap<int, Constructs.DUCaseInfo> caseInfosByTag;
            /// <summary>
            /// Set once by the constructor; MarshalToUnmanaged switches on its Tag.
            /// </summary>
            internal Constructs.DUStorageScheme storageScheme;
            internal Constructs.IRType irDUType;
            /// <summary>
            /// Always Some(this) after construction, set just before initializationState.
            /// </summary>
            internal Microsoft.FSharp.Core.FSharpOption<Constructs.IRDiscriminatedUnionType> tryDiscriminatedUnion;
            internal static int staticInitializationState;
            /// <summary>
            /// Stays zero until the constructor's last line; StorageScheme and MarshalToUnmanaged
            /// fail through FailInit while it is below their threshold.
            /// </summary>
            internal int initializationState;
            /// <summary>The field names are set by the start-up code of this file (Licensing.TypeBootstrap).</summary>
            static IRDiscriminatedUnionType() {
                Licensing.TypeBootstrap.InitFlag = 0;
            }
            /// <summary>
            /// Chooses how the union is stored: one case keeps only its fields, cases without any
            /// field keep only a 32-bit tag, and otherwise the tag is followed by a payload that
            /// overlays one struct per case that has fields, named after the case. The last
            /// argument is the stored flag that Create passes; the construction does not use it.
            /// </summary>
            public IRDiscriminatedUnionType(Constructs.IRContext irContext, System.Type clrDUType, Microsoft.FSharp.Core.FSharpFunc<System.Type, Constructs.IRType> buildIRType, bool flag) {
                this.irContext = irContext;
                this.clrDUType = clrDUType;
                // The null binding-flags argument is F#'s None. Each case descriptor becomes a
                // DUCaseInfo, with buildIRType turning the CLR field types into IR types.
                this.caseInfos = System.Array.ConvertAll(Microsoft.FSharp.Reflection.FSharpType.GetUnionCases(clrDUType, null), unionCaseInfo => Constructs.BuildDUCaseInfo(buildIRType, unionCaseInfo));
                this.caseInfosByTag = Microsoft.FSharp.Collections.MapModule.OfArray(Microsoft.FSharp.Collections.ArrayModule.Map(new Constructs.CaseTagPairFactory(), this.caseInfos));
                // Computed once and handed to every struct and union built below, so all parts of
                // the layout share one alignment kind.
                Constructs.IRStructOrUnionAlignmentKind kind = new Constructs.AlignmentKindFromAttribute(this).Invoke(null);
                // Helper that builds an IRStructType from (name, type) pairs using that alignment
                // kind.
                System.Func<System.Tuple<string, Constructs.IRType>[], Constructs.IRType> structOf = fields =>
                    new Constructs.IRStructType(irContext, Constructs.IRStructOrUnionBuildingParam.Create(fields, Microsoft.FSharp.Core.FSharpOption<Constructs.IRStructOrUnionAlignmentKind>.Some(kind), null), null);
                // Single case: the case's own struct becomes the layout when BuildCaseStructType
                // returns Some. Example: a union with only "Id of int" gets that case's struct and
                // SingleCaseWithFields; a union with only a bare case gets an empty struct and
                // SingleCaseWithoutFields.
                if (this.caseInfos.Length == 1) {
                    Microsoft.FSharp.Core.FSharpOption<Constructs.IRType> caseStruct = Constructs.BuildCaseStructType(irContext, kind, this.caseInfos[0]).Item2;
                    this.irDUType = caseStruct != null ? caseStruct.Value : structOf(new System.Tuple<string, Constructs.IRType>[0]);
                    this.storageScheme = caseStruct != null ? Constructs.DUStorageScheme.NewSingleCaseWithFields(this.irDUType) : Constructs.DUStorageScheme.NewSingleCaseWithoutFields(this.irDUType);
                }
                else {
                    // The tag must stay the first field, because MarshalToUnmanaged writes it as
                    // an int straight at the start of the buffer.
                    Constructs.IRType tagType = new Constructs.IRTypeThunk(irContext).Invoke(null);
                    System.Tuple<string, Constructs.IRType> tagField = new System.Tuple<string, Constructs.IRType>(TagFieldName, tagType);
                    // Taken when at least one case has fields, as judged by HasFieldsPredicate.
                    if (Microsoft.FSharp.Collections.ArrayModule.Exists(new Constructs.HasFieldsPredicate(), this.caseInfos)) {
                        // Cases whose BuildCaseStructType result is None drop out through Choose.
                        // Each remaining member is named after its case, and MarshalToUnmanaged
                        // finds it again by unionCase.Name. Example: Circle of float | Square of
                        // float*float | Empty yields a payload overlaying only the Circle and
                        // Square structs.
                        System.Tuple<string, Constructs.IRType>[] caseStructs = Microsoft.FSharp.Collections.ArrayModule.Choose(new Constructs.NamedFieldSelector(),
                            System.Array.ConvertAll(this.caseInfos, caseInfo => Constructs.BuildCaseStructType(irContext, kind, caseInfo)));
                        Constructs.IRType payloadType = new Constructs.IRUnionType(irContext, Constructs.IRStructOrUnionBuildingParam.Create(caseStructs, Microsoft.FSharp.Core.FSharpOption<Constructs.IRStructOrUnionAlignmentKind>.Some(kind), null), null);
                        // Order matters: tag first, payload second. MarshalToUnmanaged reads the
                        // payload offset from the struct's field layouts, not from this array.
                        this.irDUType = structOf(new[] { tagField, new System.Tuple<string, Constructs.IRType>(PayloadFieldName, payloadType) });
                        this.storageScheme = Constructs.DUStorageScheme.NewWithPayload(this.irDUType, tagType, payloadType);
                    }
                    else {
                        // Every case is fieldless, for example Red | Green | Blue, so the layout
                        // is a struct holding only the tag.
                        this.irDUType = structOf(new[] { tagField });
                        this.storageScheme = Constructs.DUStorageScheme.NewWithoutPayload(this.irDUType);
                    }
                }
                // These two assignments come last, so the init guards only pass once the scheme
                // and layout are fully set.
                this.tryDiscriminatedUnion = Microsoft.FSharp.Core.FSharpOption<Constructs.IRDiscriminatedUnionType>.Some(this);
                this.initializationState = 1;
            }
            /// <summary>
            /// Fails through FailStaticInit if read before the static start-up code has advanced
            /// staticInitializationState past the guard.
            /// </summary>
            public static string TagFieldName {
                get {
                    if (System.Threading.Volatile.Read(ref staticInitializationState) < Licensing.EmbeddedData.ReadInt32(121427)) {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return TagFieldNameValue;
                }
            }
            public static string PayloadFieldName {
                get {
                    if (System.Threading.Volatile.Read(ref staticInitializationState) < Licensing.EmbeddedData.ReadInt32(121431)) {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailStaticInit();
                    }
                    return PayloadFieldNameValue;
                }
            }
            /// <summary>
            /// Guarded read; throws through FailInit if the constructor has not finished.
            /// </summary>
            public Constructs.DUStorageScheme StorageScheme {
                get {
                    if (System.Threading.Volatile.Read(ref initializationState) < Licensing.EmbeddedData.ReadInt32(121435)) {
                        Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return storageScheme;
                }
            }
            /// <summary>
            /// Writes one union value into buffer using the layout chosen at construction. It
            /// reflects the value's case and field values and then switches on the storage scheme.
            /// marshal is the curried per-field callback passed down to the struct marshaller.
            /// </summary>
            public unsafe void MarshalToUnmanaged(ToUnmanagedMarshalContext ctx, object clrDUObject, nint buffer, Microsoft.FSharp.Core.FSharpFunc<ToUnmanagedMarshalContext, Microsoft.FSharp.Core.FSharpFunc<Constructs.IRType, Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<nint, Microsoft.FSharp.Core.Unit>>>> marshal) {
                if (System.Threading.Volatile.Read(ref initializationState) < Licensing.EmbeddedData.ReadInt32(121439)) {
                    Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Item1 is the active case, whose Tag and Name drive the layout; Item2 holds that
                // case's field values in declaration order.
                System.Tuple<Microsoft.FSharp.Reflection.UnionCaseInfo, object[]> unionFields = Microsoft.FSharp.Reflection.FSharpValue.GetUnionFields(clrDUObject, clrDUType, null);
                object[] fieldValues = unionFields.Item2;
                Microsoft.FSharp.Reflection.UnionCaseInfo unionCase = unionFields.Item1;
                Constructs.DUStorageScheme scheme = storageScheme;
                switch (scheme.Tag) {
                case Constructs.DUStorageScheme.Tags.WithPayload: {
                    Constructs.DUStorageScheme.WithPayload withPayload = (Constructs.DUStorageScheme.WithPayload)scheme;
                    Constructs.IRType payloadType = withPayload._irPayloadType;
                    Constructs.IRType duType = withPayload._irDUType;
                    *(int*)buffer = unionCase.Tag;
                    // The payload is written only when the field count passes this check;
                    // otherwise the tag alone is stored.
                    if (fieldValues.Length > Licensing.EmbeddedData.ReadInt32(121443)) {
                        Constructs.IRStructType structType = duType.Struct;
                        // Takes the payload offset from the struct layout, not from the tag size,
                        // so alignment padding is respected: an 8-byte-aligned payload starts at
                        // 8, not at 4.
                        int offset = structType.FieldLayouts[Licensing.EmbeddedData.ReadInt32(121447)].OffsetBytes;
                        nint payloadBuffer = buffer + offset;
                        Constructs.IRUnionType unionType = payloadType.Union;
                        // Picks the payload union member named after the active case and marshals
                        // the field values into that member's struct at the payload offset.
                        unionType.FieldInfo(unionCase.Name).fieldType.Struct.MarshalToUnmanaged(ctx, fieldValues, payloadBuffer, marshal);
                    }
                    return;
                }
                // A single case with no fields has nothing to store, so the buffer is left
                // untouched.
                case Constructs.DUStorageScheme.Tags.SingleCaseWithoutFields:
                    return;
                // No tag is written: the only case's fields go straight into the buffer through
                // its struct type.
                case Constructs.DUStorageScheme.Tags.SingleCaseWithFields: {
                    Constructs.DUStorageScheme.SingleCaseWithFields singleCase = (Constructs.DUStorageScheme.SingleCaseWithFields)scheme;
                    Constructs.IRType singleCaseType = singleCase._irDUType;
                    singleCaseType.Struct.MarshalToUnmanaged(ctx, fieldValues, buffer, marshal);
                    return;
                }
                // Reached by WithoutPayload and any other tag not listed above; only the case tag
                // is written.
                default:
                    *(int*)buffer = unionCase.Tag;
                    return;
                }
            }
        }
    }
}
