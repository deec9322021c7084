/*
 * Defines the compiler's intermediate representation for values: a properties record attached to
 * each value, a general value that carries an optional type, an optional lazily made LLVM handle
 * and a per-value item bag, and two specialised values, a lambda and a reference. IRType gains
 * accessors that turn its optional LLVM handles and size information into plain results, handing
 * the type to an error formatter when no usable handle exists. A reference value stores a base
 * pointer and a load count, and it derives its pointer, its dereferenced value and its LLVM handle
 * by invoking its load function. The lambda and reference values guard each member with an
 * initialisation-state check that runs FailInit if a member is read before the constructor has
 * finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Threading;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;

namespace Alea
{
    public static partial class Constructs
    {
        public abstract partial class IRType
        {
            /// <summary>
            /// Unwraps TryLLVM. A handle is returned only when one is present and it differs from a
            /// sentinel read from embedded data. In every other case the type itself is passed,
            /// formatted with %A, to LLVMErrorFormatter, and whatever that continuation yields is
            /// returned.
            /// </summary>
            public nint LLVM
            {
                get
                {
                    var tryLLVM = TryLLVM;
                    if (tryLLVM != null)
                    {
                        // A present handle equal to the stored sentinel is handled as if there
                        // were no handle, so it falls through to the formatter path below.
                        if (tryLLVM.Value != (nint)global::Licensing.EmbeddedData.ReadInt64(122103))
                        {
                            return tryLLVM.Value;
                        }
                    }
                    // F# options use null for None, so both the None case and the sentinel case
                    // reach this line.
                    return PrintfModule.PrintFormatToStringThen<nint, FSharpFunc<IRType, nint>>(new LLVMErrorFormatter(), new PrintfFormat<FSharpFunc<IRType, nint>, Unit, string, nint, IRType>("%A")).Invoke(this);
                }
            }

            /// <summary>
            /// Follows the same pattern as LLVM but reads TryStorageLLVM, compares against its own
            /// stored sentinel and uses StorageLLVMErrorFormatter for the fallback.
            /// </summary>
            public nint StorageLLVM
            {
                get
                {
                    var tryStorageLLVM = TryStorageLLVM;
                    if (tryStorageLLVM != null)
                    {
                        if (tryStorageLLVM.Value != (nint)global::Licensing.EmbeddedData.ReadInt64(122127))
                        {
                            return tryStorageLLVM.Value;
                        }
                    }
                    return PrintfModule.PrintFormatToStringThen<nint, FSharpFunc<IRType, nint>>(new StorageLLVMErrorFormatter(), new PrintfFormat<FSharpFunc<IRType, nint>, Unit, string, nint, IRType>("%A")).Invoke(this);
                }
            }

            /// <summary>
            /// This and the next three properties all read SizeInfo.size and differ only in the
            /// integer width they return; UIntPtrSize casts the value to an unsigned native
            /// integer.
            /// </summary>
            public int Size => this.SizeInfo.size;

            public long LongSize => this.SizeInfo.size;

            public nint IntPtrSize => this.SizeInfo.size;

            public nuint UIntPtrSize => (nuint)this.SizeInfo.size;

            public int Alignment => this.SizeInfo.alignment;

            public int NaturalAlignment => this.SizeInfo.naturalAlignment;

            /// <summary>
            /// Reads SizeInfo once, so both alignments are compared from the same snapshot. A type
            /// is naturally aligned when its chosen alignment equals its natural alignment.
            /// </summary>
            public bool IsNaturalAligned
            {
                get
                {
                    var sizeInfo = SizeInfo;
                    return sizeInfo.alignment == sizeInfo.naturalAlignment;
                }
            }

            /// <summary>
            /// Base fallback for building debug-info types; subtypes override it. Here the type is
            /// passed to CreateDITypeErrorFormatter with a fixed message, and the continuation's
            /// result is returned as the handle.
            /// </summary>
            public virtual nint CreateDIType(DIBuilder diBuilder, DITypeBuildHelper helper)
            {
                return PrintfModule.PrintFormatToStringThen<nint, FSharpFunc<IRType, nint>>(new CreateDITypeErrorFormatter(), new PrintfFormat<FSharpFunc<IRType, nint>, Unit, string, nint, IRType>("No LLVM.CreateDIType")).Invoke(this);
            }
        }


        #region IRValue

        /// <summary>
        /// Mutable F# record holding three optional slots (object, expression, extra) and a flag
        /// for automatic tagging of debugging locations. Equality and hashing compare all four
        /// fields by structure rather than by reference.
        /// </summary>
        [Serializable]
        [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
        public sealed class IRValueProperties : IEquatable<IRValueProperties>, IStructuralEquatable
        {
            /// <summary>
            /// The record's fields are public and back the Try* properties one to one; writing a
            /// field directly is the same as using its property.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpOption<object> ObjectSlot;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpOption<FSharpExpr> ExprSlot;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpOption<object> ExtraSlot;

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public bool AutoTagFlag;

            /// <summary>
            /// Any of the three options may be null, which means None. Default supplies all-None
            /// slots with tagging on.
            /// </summary>
            public IRValueProperties(FSharpOption<object> tryObject, FSharpOption<FSharpExpr> tryExpr, FSharpOption<object> tryExtra, bool autoTagDebuggingLocation)
            {
                this.ObjectSlot = tryObject;
                this.ExprSlot = tryExpr;
                this.ExtraSlot = tryExtra;
                this.AutoTagFlag = autoTagDebuggingLocation;
            }

            [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
            public FSharpOption<object> TryObject
            {
                get { return ObjectSlot; }

                set { ObjectSlot = value; }
            }

            [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
            public FSharpOption<FSharpExpr> TryExpr
            {
                get { return ExprSlot; }

                set { ExprSlot = value; }
            }

            [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
            public FSharpOption<object> TryExtra
            {
                get { return ExtraSlot; }

                set { ExtraSlot = value; }
            }

            [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
            public bool AutoTagDebuggingLocation
            {
                get { return AutoTagFlag; }

                set { AutoTagFlag = value; }
            }

            /// <summary>
            /// Mixes the fields in reverse declaration order (flag, extra, expression, object). At
            /// each step the running value is shifted both ways and added to the field hash plus a
            /// constant, and all the constants and shift amounts are read from embedded data.
            /// Because the same four fields drive Equals, equal records hash alike under the same
            /// comparer.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                // This null check mirrors the equality methods below.
                if (this == null)
                {
                    return 0;
                }
                else
                {
                    int num = global::Licensing.EmbeddedData.ReadInt32(122159);
                    num = global::Licensing.EmbeddedData.ReadInt32(122163) + ((AutoTagFlag ? 1 : 0) + ((num << global::Licensing.EmbeddedData.ReadInt32(122167)) + (num >> global::Licensing.EmbeddedData.ReadInt32(122171))));
                    num = global::Licensing.EmbeddedData.ReadInt32(122175) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<object>>(comp, ExtraSlot) + ((num << global::Licensing.EmbeddedData.ReadInt32(122179)) + (num >> global::Licensing.EmbeddedData.ReadInt32(122183))));
                    num = global::Licensing.EmbeddedData.ReadInt32(122187) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, ExprSlot) + ((num << global::Licensing.EmbeddedData.ReadInt32(122191)) + (num >> global::Licensing.EmbeddedData.ReadInt32(122195))));
                    num = global::Licensing.EmbeddedData.ReadInt32(122199) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<object>>(comp, ObjectSlot) + ((num << global::Licensing.EmbeddedData.ReadInt32(122203)) + (num >> global::Licensing.EmbeddedData.ReadInt32(122207))));
                    return num;
                }
            }

            /// <summary>
            /// Uses F#'s generic equality comparer, so slot contents are hashed structurally.
            /// </summary>
            public sealed override int GetHashCode()
            {
                return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Short-circuits on the first field that differs, checking the object, expression and
            /// extra slots before the flag. Each comparison goes through the supplied comparer, and
            /// an argument that is not an IRValueProperties gives false.
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this == null)
                {
                    return (obj == null ? 1 : 0) != 0;
                }
                else
                {
                    var other = obj as IRValueProperties;
                    if (other != null)
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<object>>(comp, ObjectSlot, other.ObjectSlot))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, ExprSlot, other.ExprSlot))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<object>>(comp, ExtraSlot, other.ExtraSlot))
                                {
                                    return AutoTagFlag == other.AutoTagFlag;
                                }
                                return false;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
            }

            /// <summary>
            /// HasObject, HasExpr and HasExtra test for Some. Read them before using the matching
            /// getter, which throws on None.
            /// </summary>
            public bool HasObject => TryObject != null;

            /// <summary>
            /// The setter always stores Some(value), including when value is null, so it cannot
            /// clear the slot. To clear it, assign null to TryObject.
            /// </summary>
            public object Object
            {
                get
                {
                    if (TryObject != null)
                    {
                        return TryObject.Value;
                    }
                    // Throws a plain Exception rather than returning a default value. Expr and
                    // Extra below behave the same way.
                    throw new Exception("HasObject = false");
                }
                set { TryObject = FSharpOption<object>.Some(value); }
            }

            public bool HasExpr => TryExpr != null;

            public FSharpExpr Expr
            {
                get
                {
                    if (TryExpr != null)
                    {
                        return TryExpr.Value;
                    }
                    throw new Exception("HasExpr = false");
                }
                set { TryExpr = FSharpOption<FSharpExpr>.Some(value); }
            }

            public bool HasExtra => TryExtra != null;

            public object Extra
            {
                get
                {
                    if (TryExtra != null)
                    {
                        return TryExtra.Value;
                    }
                    throw new Exception("HasExtra = false");
                }
                set { TryExtra = FSharpOption<object>.Some(value); }
            }

            /// <summary>
            /// Picks one pooled text for each slot that is present and an empty string for each
            /// absent slot. It then fills a pooled format and passes the pieces to
            /// PropertiesTextJoiner in the order expression, object, extra.
            /// </summary>
            public override string ToString()
            {
                var s1 = object.ReferenceEquals(TryObject, null) ? "" : global::Licensing.StringPool.ReadString(70586);
                var s2 = object.ReferenceEquals(TryExpr, null) ? "" : global::Licensing.StringPool.ReadString(70601);
                var s3 = object.ReferenceEquals(TryExtra, null) ? "" : global::Licensing.StringPool.ReadString(58668);
                var format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(new IdentityTextFunc(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(global::Licensing.StringPool.ReadString(45876)));
                return FSharpFunc<string, string>.InvokeFast<string, string>(new PropertiesTextJoiner(format), s2, s1, s3);
            }

            /// <summary>
            /// Returns a new instance on every read, so one caller mutating it cannot affect
            /// another caller's default.
            /// </summary>
            public static IRValueProperties Default => new IRValueProperties(null, null, null, true);

            /// <summary>
            /// Uses F#'s ER equality, which treats NaN as equal to itself, and checks the fields in
            /// the same order as the comparer-based overload. A null argument gives false.
            /// </summary>
            public bool Equals(IRValueProperties obj)
            {
                if (this == null)
                {
                    return (obj == null ? 1 : 0) != 0;
                }
                else if (obj != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<object>>(ObjectSlot, obj.ObjectSlot))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpExpr>>(ExprSlot, obj.ExprSlot))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<object>>(ExtraSlot, obj.ExtraSlot))
                            {
                                return AutoTagFlag == obj.AutoTagFlag;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Any argument that is not an IRValueProperties, null included, gives false;
            /// everything else goes to the typed overload.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                var tmp = obj as IRValueProperties;
                if (tmp != null)
                {
                    return Equals(tmp);
                }
                return false;
            }
        }


        #endregion


        #region IRValue

        [Serializable]
        [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public partial class IRLambdaValue : IRValue
        {
            /// <summary>
            /// The function that produces the call result. Its argument is a list of argument lists
            /// of IRValue.
            /// </summary>
            internal FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> apply;

            internal FSharpOption<IRType> tryType;

            /// <summary>
            /// Points to this instance, so a lambda value reports itself through TryLambda.
            /// </summary>
            internal FSharpOption<IRLambdaValue> tryLambda;

            /// <summary>
            /// The constructor sets this to 1 as its last step. Each getter reads it with
            /// Volatile.Read and runs FailInit if it is below a stored threshold, which keeps
            /// partially built instances from being used.
            /// </summary>
            internal int InitState;

            public IRLambdaValue(IRType lambdaType, FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> apply)
            {
                this.apply = apply;
                this.tryType = FSharpOption<IRType>.Some(lambdaType);
                // The constructor stores a self-reference before InitState is set, so TryLambda is
                // only readable after construction finishes.
                this.tryLambda = FSharpOption<IRLambdaValue>.Some(this);
                this.InitState = 1;
            }

            public FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> Apply
            {
                get
                {
                    // Apply, TryType, TryLambda and ToString repeat this guard with their own
                    // stored thresholds.
                    if (Volatile.Read(ref InitState) < global::Licensing.EmbeddedData.ReadInt32(122263))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return apply;
                }
            }

            public override FSharpOption<IRType> TryType
            {
                get
                {
                    if (Volatile.Read(ref InitState) < global::Licensing.EmbeddedData.ReadInt32(122267))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryType;
                }
            }

            public override FSharpOption<IRLambdaValue> TryLambda
            {
                get
                {
                    if (Volatile.Read(ref InitState) < global::Licensing.EmbeddedData.ReadInt32(122271))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryLambda;
                }
            }

            public override string ToString()
            {
                if (Volatile.Read(ref InitState) < global::Licensing.EmbeddedData.ReadInt32(122275))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Formats the lambda's type with %A inside LambdaValue(...) and passes the text to
                // the ToString overload that takes a string.
                return ToString(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<IRType, string>>(new IdentityTextAltFunc(), new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string, IRType>("LambdaValue(%A)")).Invoke(this.Type));
            }

            /// <summary>
            /// Factory that returns the new lambda typed as the base IRValue.
            /// </summary>
            public static IRValue Create(IRType lambdaType, FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> apply)
            {
                return new IRLambdaValue(lambdaType, apply);
            }
        }

        [Serializable]
        [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public partial class IRReferenceValue : IRValue
        {
            /// <summary>
            /// Performs one load. It turns a pointer value into the value it points to, and every
            /// step that derives a pointer or a value goes through it.
            /// </summary>
            internal FSharpFunc<IRValue, IRValue> load;

            internal int level;

            internal IRValue basePointer;

            internal IRPointerType basePointerType;

            internal FSharpOption<IRType> tryType;

            internal FSharpOption<IRReferenceValue> tryReference;

            /// <summary>
            /// Null (None) until a dereferenced value is stored here. Dereference returns a stored
            /// value instead of recomputing it.
            /// </summary>
            internal FSharpOption<IRValue> dereferenceCache;

            /// <summary>
            /// Works like InitState in IRLambdaValue: the constructor sets it to 1 last, and every
            /// member checks it against a stored threshold.
            /// </summary>
            internal int InitStage;

            /// <summary>
            /// basePointer points level loads away from the value; the value's type is the
            /// pointee reached through as many pointer types.
            /// </summary>
            public IRReferenceValue(IRValue basePointer, int level, FSharpFunc<IRValue, IRValue> load)
            {
                this.basePointer = basePointer;
                this.level = level;
                this.load = load;
                // The qualifiers reported by IsConst, IsMutable and IsVolatile come from this
                // pointer type of the base pointer.
                this.basePointerType = basePointer.Type.Pointer;
                var type = basePointer.Type;
                // Peels one pointee per level. For example, with level 1 and a base pointer of
                // type T*, the value type is T, and with level 2 and a base of type T**, it is
                // also T.
                for (var i = 0; i < level; i++)
                    type = type.Pointer.PointeeType;
                this.tryType = FSharpOption<IRType>.Some(type);
                this.tryReference = FSharpOption<IRReferenceValue>.Some(this);
                this.dereferenceCache = null;
                this.InitStage = 1;
            }

            /// <summary>The pointer to the value: level - 1 loads from the base pointer.</summary>
            internal IRValue MakePointer(int level, IRValue pointer)
            {
                // The parameter level hides the field. The loop runs level - 1 times: level 1
                // returns the pointer unchanged, and level 3 loads twice.
                for (var i = 1; i < level; i++)
                    pointer = load.Invoke(pointer);
                return pointer;
            }

            public IRValue BasePointer
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122283))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return basePointer;
                }
            }

            /// <summary>
            /// Recomputed on every read, so each read calls load level - 1 times.
            /// </summary>
            public IRValue Pointer
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122287))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return MakePointer(level, basePointer);
                }
            }

            public int Level
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122291))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return level;
                }
            }

            /// <summary>
            /// IsConst, IsMutable and IsVolatile forward the qualifiers of the base pointer's
            /// pointer type, whatever the level.
            /// </summary>
            public bool IsConst
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122295))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return basePointerType.IsConst;
                }
            }

            public bool IsMutable
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122299))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return basePointerType.IsMutable;
                }
            }

            public bool IsVolatile
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122303))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return basePointerType.IsVolatile;
                }
            }

            /// <summary>
            /// Removes exactly one level of indirection. When no cached value is present, the
            /// result is computed again on every call.
            /// </summary>
            public IRValue Dereference()
            {
                if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122307))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                var cached = dereferenceCache;
                if (cached == null)
                {
                    return ComputeDereference();
                }

                return cached.Value;
            }

            /// <summary>
            /// Performs level loads in total: level - 1 through Pointer plus one more here, ending
            /// at the referenced value itself.
            /// </summary>
            public IRValue Value()
            {
                if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122311))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                return load.Invoke(this.Pointer);
            }

            /// <summary>
            /// Not stored in the reference itself: the reference dereferences one level and asks
            /// that value. For level above 1 this recurses through new reference values until a
            /// plain loaded value answers.
            /// </summary>
            public override FSharpOption<nint> TryLLVM
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122315))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return this.Dereference().TryLLVM;
                }
            }

            public override FSharpOption<IRType> TryType
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122319))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryType;
                }
            }

            public override FSharpOption<IRReferenceValue> TryReference
            {
                get
                {
                    if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122323))
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }
                    return tryReference;
                }
            }

            public override string ToString()
            {
                if (Volatile.Read(ref InitStage) < global::Licensing.EmbeddedData.ReadInt32(122327))
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }
                // Describes the reference from its level and base pointer type, then passes the
                // text to the base ToString overload that takes a string.
                return ToString(DescribePointerType(level, basePointerType));
            }

            public static IRValue Create(IRValue basePointer, int level, FSharpFunc<IRValue, IRValue> load)
            {
                return new IRReferenceValue(basePointer, level, load);
            }

            /// <summary>
            /// Loads the base pointer once. At level 1 the result is the referenced value. At
            /// higher levels the loaded pointer becomes the base of a new reference one level
            /// shallower, so level 3 gives a reference with level 2 that shares the same load
            /// function.
            /// </summary>
            internal IRValue ComputeDereference()
            {
                var level = this.level;
                switch (level)
                {
                    case 1:
                        return load.Invoke(basePointer);
                    default:
                        return new IRReferenceValue(load.Invoke(basePointer), level - 1, load);
                }
            }
        }

        [Serializable]
        [CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
        public partial class IRValue
        {
            /// <summary>
            /// Null (None) only for instances made by the internal parameterless constructor when
            /// nothing sets it afterwards; every public constructor sets it to Some.
            /// </summary>
            internal FSharpOption<IRType> tryType;

            /// <summary>
            /// Stays None when the value is built from a type alone. It holds a Lazy, so the handle
            /// is made at most once, on first demand.
            /// </summary>
            internal FSharpOption<Lazy<nint>> tryLLVM;

            internal IRValueProperties Properties3;

            /// <summary>
            /// Holds named items attached to this value. Keys are ordinary Dictionary string keys,
            /// so a null name throws.
            /// </summary>
            internal Dictionary<string, object> bag;

            /// <summary>
            /// Every public constructor chains to this one, so every value starts with default
            /// properties and its own empty bag.
            /// </summary>
            internal IRValue()
            {
                this.Properties3 = IRValueProperties.Default;
                this.bag = new Dictionary<string, object>();
            }

            /// <summary>A value known by its type only, with no LLVM value (yet).</summary>
            public IRValue(IRType irType) : this(irType, IRValueProperties.Default)
            {
            }

            /// <summary>
            /// Replaces the default properties set by the parameterless constructor with the ones
            /// supplied.
            /// </summary>
            public IRValue(IRType irType, IRValueProperties properties) : this()
            {
                this.tryType = FSharpOption<IRType>.Some(irType);
                this.Properties3 = properties;
            }

            public IRValue(nint llvm, IRType irType) : this(llvm, irType, IRValueProperties.Default)
            {
            }

            /// <summary>
            /// Wraps an existing handle in an already-evaluated Lazy so the same storage serves
            /// both eager and deferred handles.
            /// </summary>
            public IRValue(nint llvm, IRType irType, IRValueProperties properties)
                : this(Microsoft.FSharp.Control.LazyExtensions.CreateFromValue(llvm), irType, properties)
            {
            }

            /// <summary>The LLVM value is made on the first read of LLVM.</summary>
            public IRValue(Lazy<nint> llvm, IRType irType, IRValueProperties properties) : this(irType, properties)
            {
                // Runs after the type and properties have been set by the chained constructor.
                this.tryLLVM = FSharpOption<Lazy<nint>>.Some(llvm);
            }

            /// <summary>
            /// Adds the item, or overwrites any existing item with the same name without complaint.
            /// </summary>
            public void SetBagItem(string name, object item)
            {
                bag[name] = item;
            }

            /// <summary>
            /// Refuses to replace an item. For a name already present it passes the name to
            /// BagItemExistsFormatter and returns, and the existing item is kept.
            /// </summary>
            public void AddBagItem(string name, object item)
            {
                if (bag.ContainsKey(name))
                {
                    PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<string, Unit>>(new BagItemExistsFormatter(), new PrintfFormat<FSharpFunc<string, Unit>, Unit, string, Unit, string>("%s already exists")).Invoke(name);
                    return;
                }
                bag.Add(name, item);
            }

            /// <summary>
            /// Uses ContainsKey and then the indexer, which means two lookups. A missing name is
            /// passed to BagItemMissingFormatter, and that continuation's result is returned as the
            /// item.
            /// </summary>
            public object GetBagItem(string name)
            {
                if (bag.ContainsKey(name))
                {
                    return bag[name];
                }
                return PrintfModule.PrintFormatToStringThen<object, FSharpFunc<string, object>>(new BagItemMissingFormatter(), new PrintfFormat<FSharpFunc<string, object>, Unit, string, object, string>("%s does not exist")).Invoke(name);
            }
        }


        #endregion
    }
}
