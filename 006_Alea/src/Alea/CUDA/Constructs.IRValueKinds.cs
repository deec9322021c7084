/*
 * Defines the value objects of an IR that carries native LLVM handles. An IRValue holds an
 * optional type, an optional lazily produced handle and an IRValueProperties record with an
 * optional object, F# quotation and extra item. IRLambdaValue and IRReferenceValue derive from
 * IRValue and supply their type, and the reference its handle, through virtual overrides rather
 * than the base fields. A reference reaches its value through repeated loads from a base pointer,
 * and it caches the dereferenced result only when the pointer type is const. Subclass getters
 * check an InitState flag that the constructor sets last, and three small closure classes feed a
 * curried formatter one string at a time.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using IntrinsicFunctions = Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        /// <summary>
        /// IRValueProperties
        /// </summary>
        public sealed partial class IRValueProperties : IEquatable<IRValueProperties>, IStructuralEquatable
        {
            /// <summary>
            /// Holds three optional items attached to an IR value: an object, an F# quotation
            /// expression and an extra object. An absent item is None, which F# stores as null, so
            /// each Has check and getter below tests the option against null. Equality and hashing
            /// compare all three options structurally.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValueProperties(FSharpOption<object> tryObject, FSharpOption<FSharpExpr> tryExpr, FSharpOption<object> tryExtra)
            {
                // Any argument may be None; Default passes None for all three.
                ObjectOption = tryObject;
                ExprOption = tryExpr;
                ExtraOption = tryExtra;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public int GetHashCode(IEqualityComparer comp)
            {
                if (this == null)
                {
                    return 0;
                }

                int hashCode = 0;
                // Folds the field hashes in the order Extra, Expr, Object. Each step adds a fixed
                // constant, the field hash and the running value shifted left 6 and right 2, so
                // swapping two fields changes the result. From the start value 0 the first step's
                // shifts add nothing, leaving the constant plus the hash of ExtraOption.
                hashCode = -1640531527 + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<object>>(comp, ExtraOption) + ((hashCode << 6) + (hashCode >> 2))));
                hashCode = -1640531527 + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, ExprOption) + ((hashCode << 6) + (hashCode >> 2))));
                hashCode = -1640531527 + ((LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<object>>(comp, ObjectOption) + ((hashCode << 6) + (hashCode >> 2))));
                return hashCode;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override int GetHashCode()
            {
                // Uses the F# generic equality comparer, so the parameterless hash is the
                // structural hash of each option's content.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(object obj, IEqualityComparer comp)
            {
                if (this != null)
                {
                    // Compares Object, then Expr, then Extra with the supplied comparer and stops
                    // at the first mismatch. Null or any other type compares unequal.
                    var obj0 = obj as IRValueProperties;

                    if (obj0 != null)
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<object>>(comp, this.ObjectOption, obj0.ObjectOption))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<FSharpExpr>>(comp, this.ExprOption, obj0.ExprOption))
                            {
                                return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<object>>(comp, this.ExtraOption, obj0.ExtraOption);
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
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return !(obj != null);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public sealed override bool Equals(object obj)
            {
                // Only another IRValueProperties can be equal; the typed overload does the
                // field-by-field comparison with F# structural equality instead of a supplied
                // comparer.
                var obj0 = obj as IRValueProperties;

                if (obj0 != null)
                {
                    IRValueProperties obj1 = obj0;
                    return Equals(obj1);
                }
                else
                {
                    return false;
                }
            }

            public bool HasObject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {

                    // A non-null option means an object is attached, even if that object is itself
                    // null.
                    if (this.ObjectOption != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            public object Object
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<object> tryObject = this.ObjectOption;

                    // Reading a missing object throws an Exception with resource text rather than
                    // returning null, so callers test HasObject first.
                    if (tryObject != null)
                    {
                        return tryObject.Value;
                    }
                    else
                    {
                        throw new Exception(Resources2.StringTable.GetString2(271638));
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Wraps the value in Some even when it is null and stores it through
                    // TryObject.
                    this.TryObject = FSharpOption<object>.Some(value);
                }
            }

            public bool HasExpr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {

                    if (this.ExprOption != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            public FSharpExpr Expr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<FSharpExpr> tryExpr = this.ExprOption;

                    // Same pattern as Object: a missing expression throws instead of returning
                    // null.
                    if (tryExpr != null)
                    {
                        return tryExpr.Value;
                    }
                    else
                    {
                        throw new Exception(Resources2.StringTable.GetString2(271706));
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Always stores Some, through TryExpr.
                    this.TryExpr = FSharpOption<FSharpExpr>.Some(value);
                }
            }

            public bool HasExtra
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {

                    if (this.ExtraOption != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            public object Extra
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<object> tryExtra = this.ExtraOption;

                    // A missing extra item throws, so callers test HasExtra first.
                    if (tryExtra != null)
                    {
                        return tryExtra.Value;
                    }
                    else
                    {
                        throw new Exception(Resources2.StringTable.GetString2(271770));
                    }
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Always stores Some, through TryExtra.
                    this.TryExtra = FSharpOption<object>.Some(value);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Equals(IRValueProperties obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        // Same field order as the comparer overload; a null argument is unequal.
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<object>>(this.ObjectOption, obj.ObjectOption))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<FSharpExpr>>(this.ExprOption, obj.ExprOption))
                            {
                                return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<object>>(this.ExtraOption, obj.ExtraOption);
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
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return !(obj != null);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                string objectText;
                string exprText;
                string extraText;
                FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> format;

                // Each option contributes one of two fixed texts chosen by presence alone, so the
                // result shows which items are attached but not their contents.
                if (this.ObjectOption == null)
                {
                    objectText = Resources2.StringTable.GetString2(271836);
                }
                else
                {
                    objectText = Resources2.StringTable.GetString2(271842);
                }

                if (this.ExprOption == null)
                {
                    exprText = Resources2.StringTable.GetString2(271848);
                }
                else
                {
                    exprText = Resources2.StringTable.GetString2(271854);
                }

                if (this.ExtraOption == null)
                {
                    extraText = Resources2.StringTable.GetString2(271860);
                }
                else
                {
                    extraText = Resources2.StringTable.GetString2(271866);
                }

                // Builds a curried formatter that takes three strings, from a resource format
                // string.
                format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>>(new PrintfFormat<FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>, Unit, string, string, Tuple<string, string, string>>(Resources2.StringTable.GetString2(271872)));
                // Arguments are passed as Expr, Object, Extra, which differs from the order the
                // texts were computed. Because CurriedStringFunction is a plain FSharpFunc,
                // InvokeFast applies them one at a time through the three wrapper classes below.
                return FSharpFunc<string, string>.InvokeFast<string, string>(new CurriedStringFunction(format), exprText, objectText, extraText);
            }

            public static IRValueProperties Default
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Builds a new instance on every call, so values created with Default do not
                    // share one properties record.
                    return new IRValueProperties(null, null, null);
                }
            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        public partial class IRLambdaValue : IRValue
        {
            /// <summary>
            /// Takes a list of argument lists and returns the resulting IRValue.
            /// </summary>
            internal FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> apply;
            /// <summary>
            /// The lambda's own type field, returned by the TryType override; the base tryType
            /// stays None because the parameterless base constructor runs.
            /// </summary>
            internal FSharpOption<IRType> tryType;
            /// <summary>
            /// Holds Some(this), so TryLambda on a lambda returns the lambda itself.
            /// </summary>
            internal FSharpOption<IRLambdaValue> tryLambda;
            /// <summary>
            /// Set to 1 as the constructor's last step. Each getter raises the F# initialization
            /// failure while it is below 1, which stops reads made before construction has
            /// finished.
            /// </summary>
            internal int InitState;

            public IRLambdaValue(IRType lambdaType, FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> apply)
            {
                this.apply = apply;
                this.tryType = FSharpOption<IRType>.Some(lambdaType);
                this.tryLambda = FSharpOption<IRLambdaValue>.Some(this);
                this.InitState = 1;
            }
            public FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> Apply
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.apply;
                }
            }
            public override FSharpOption<IRType> TryType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.tryType;
                }
            }
            public override FSharpOption<IRLambdaValue> TryLambda
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.tryLambda;
                }
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (this.InitState < 1)
                {
                    IntrinsicFunctions.FailInit();
                }
                else
                {
                }

                // Formats the lambda's Type with a resource format and passes the text to the
                // ToString(string) overload; Type is read through the TryType override.
                return this.ToString(PrintfModule.PrintFormatToStringThen<FSharpFunc<IRType, string>>(new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string, IRType>(Resources2.StringTable.GetString2(271888))).Invoke(this.Type));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRValue Create(IRType lambdaType, FSharpFunc<FSharpList<FSharpList<IRValue>>, IRValue> apply)
            {
                // Returns the new lambda typed as IRValue, for callers that work with the base
                // type.
                return new IRLambdaValue(lambdaType, apply);
            }
        }

        /// <summary>
        /// First link of a chain that applies a curried three-string function one argument at a
        /// time. Each Invoke applies the wrapped function to its string and wraps the remaining
        /// function in the next class. The final string is therefore the target applied to all
        /// three arguments in order.
        /// </summary>
        [Serializable]
        internal class CurriedStringFunction : FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> Target;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal CurriedStringFunction(FSharpFunc<string, FSharpFunc<string, FSharpFunc<string, string>>> clo1)
            {
                this.Target = clo1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public 
            override 
            FSharpFunc<string, FSharpFunc<string, string>> Invoke(string arg10)
            {
                // Applies the target to the first string and hands the rest on to the second link.
                FSharpFunc<string, FSharpFunc<string, string>> clo1 = this.Target.Invoke(arg10);
                return new PartialStringFunction(clo1);
            }
        }

        /// <summary>
        /// Second link: applies the function to the second string and wraps the remaining function
        /// in the last link.
        /// </summary>
        [Serializable]
        internal class PartialStringFunction : FSharpFunc<string, FSharpFunc<string, string>>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, FSharpFunc<string, string>> Target;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal PartialStringFunction(FSharpFunc<string, FSharpFunc<string, string>> clo2)
            {
                this.Target = clo2;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public 
            override 
            FSharpFunc<string, string> Invoke(string arg20)
            {
                FSharpFunc<string, string> clo2 = this.Target.Invoke(arg20);
                return new StringFunctionWrapper(clo2);
            }
        }

        /// <summary>
        /// Last link: passes the third string on and returns the target's result unchanged.
        /// </summary>
        [Serializable]
        internal class StringFunctionWrapper : FSharpFunc<string, string>
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> Target;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal StringFunctionWrapper(FSharpFunc<string, string> clo3)
            {
                this.Target = clo3;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public 
            override 
            string Invoke(string arg30)
            {
                return this.Target.Invoke(arg30);
            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        public partial class IRReferenceValue : IRValue
        {
            /// <summary>
            /// Returns the stored pointer with no loads. Pointer, by contrast, performs the loads
            /// needed to reach the last pointer in the chain.
            /// </summary>
            public IRValue BasePointer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.basePointer;
                }
            }
            /// <summary>
            /// Turns a pointer value into the value it points to. Pointer, Value and dereference
            /// use it for each load step.
            /// </summary>
            internal FSharpFunc<IRValue, IRValue> load;
            public IRValue Pointer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    // Emits level minus 1 loads on every read. For level 3 it returns
                    // load(load(basePointer)), the pointer that holds the final value.
                    return this.getPointer(this.level, this.basePointer);
                }
            }
            /// <summary>
            /// Number of loads from basePointer to the value; 1 means basePointer points straight
            /// at it.
            /// </summary>
            internal int level;
            public int Level
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.level;
                }
            }
            public bool IsConst
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    // The const, mutable and volatile flags all come from the base pointer's type,
                    // not from any intermediate pointer.
                    return this.basePointerType.IsConst;
                }
            }
            public bool IsMutable
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.basePointerType.IsMutable;
                }
            }
            public bool IsVolatile
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.basePointerType.IsVolatile;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue Dereference()
            {
                if (this.InitState < 1)
                {
                    IntrinsicFunctions.FailInit();
                }
                else
                {
                }

                // Only const references cache. The first call stores the result in
                // dereferenceCache and later calls return it, while other references run
                // dereference, and so its load, again on every call.
                if (this.IsConst)
                {
                    FSharpOption<IRValue> dereferenceCache = this.dereferenceCache;

                    if (dereferenceCache == null)
                    {
                        IRValue v = this.dereference();
                        this.dereferenceCache = FSharpOption<IRValue>.Some(v);
                        return v;
                    }
                    else
                    {
                        return dereferenceCache.Value;
                    }
                }
                else
                {
                    return this.dereference();
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IRValue Value()
            {
                if (this.InitState < 1)
                {
                    IntrinsicFunctions.FailInit();
                }
                else
                {
                }

                // Applies level loads in total: level minus 1 inside Pointer and one more here.
                // Unlike Dereference it yields the final value rather than a shallower reference,
                // and it does not use dereferenceCache.
                return this.load.Invoke(this.Pointer);
            }
            public override FSharpOption<nint> TryLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    // A reference has no handle of its own and uses the dereferenced value's.
                    // Above level 1 that is another reference, so the lookup repeats down to level
                    // 1. Reading this directly, or through HasLLVM, LLVM or IsConstantLLVM, on a
                    // non-const reference issues fresh loads each time.
                    return this.Dereference().TryLLVM;
                }
            }
            internal IRValue basePointer;
            /// <summary>
            /// None until a const reference is first dereferenced; it stays None for references
            /// that are not const.
            /// </summary>
            internal FSharpOption<IRValue> dereferenceCache;
            /// <summary>
            /// Kept from the constructor so the flag getters and ToString need no further type
            /// lookups.
            /// </summary>
            internal IRPointerType basePointerType;
            internal FSharpOption<IRType> tryType;
            /// <summary>
            /// Holds Some(this), so TryReference on a reference returns the reference itself.
            /// </summary>
            internal FSharpOption<IRReferenceValue> tryReference;
            /// <summary>
            /// Set to 1 last in the constructor; getters fail while it is below 1, as in
            /// IRLambdaValue.
            /// </summary>
            internal int InitState;

            /// <summary>
            /// A reference of level n reaches its value through n loads from basePointer, so its
            /// type is the pointee type n pointers down.
            /// </summary>
            public IRReferenceValue(IRValue basePointer, int level, FSharpFunc<IRValue, IRValue> load)
            {
                this.basePointer = basePointer;
                this.level = level;
                this.load = load;
                // basePointer's type must have a pointer view; it supplies the flags and the first
                // pointee type.
                this.basePointerType = basePointer.Type.Pointer;
                IRType valueType = this.basePointerType.PointeeType;
                // Each level after the first strips one more pointer. For basePointer typed T***
                // and level 3, the pointee is T**, then T*, then T. A level of 1 or less runs no
                // loop steps and keeps the first pointee type.
                for (int i = 1; i < level; i++)
                {
                    valueType = valueType.Pointer.PointeeType;
                }
                this.tryType = FSharpOption<IRType>.Some(valueType);
                this.tryReference = FSharpOption<IRReferenceValue>.Some(this);
                this.InitState = 1;
            }

            /// <summary>
            /// The pointer to the value: the base pointer itself at level 1, otherwise the
            /// pointer loaded one level further down.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRValue getPointer(int level, IRValue basePointer)
            {
                // The recursion ends only when level reaches exactly 1, so level must start at 1
                // or more. Each step loads through the current pointer and lowers level by one.
                return level == 1 ? basePointer : getPointer(level - 1, load.Invoke(basePointer));
            }
            public override FSharpOption<IRType> TryType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.tryType;
                }
            }
            public override FSharpOption<IRReferenceValue> TryReference
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    if (this.InitState < 1)
                    {
                        IntrinsicFunctions.FailInit();
                    }
                    else
                    {
                    }

                    return this.tryReference;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (this.InitState < 1)
                {
                    IntrinsicFunctions.FailInit();
                }
                else
                {
                }

                // Describes the reference by its level and base pointer type through
                // FormatPointerLevels, then passes that text to the ToString(string) overload.
                return ToString(FormatPointerLevels(this.level, this.basePointerType));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRValue Create(IRValue basePointer, int level, FSharpFunc<IRValue, IRValue> load)
            {
                // Returns the new reference typed as IRValue; the constructor works out the value
                // type from level.
                return new IRReferenceValue(basePointer, level, load);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal IRValue dereference()
            {
                int matchValue = this.level;

                // Level 1 loads the value itself. A deeper level loads one pointer and returns a
                // new reference one level shallower over it, sharing the same load function. For
                // level 2 that is IRReferenceValue(load(basePointer), 1, load), whose own
                // dereference then yields the value.
                switch (matchValue - 1)
                {
                    case 0:
                        return this.load.Invoke(this.basePointer);

                    default:
                        return new IRReferenceValue(this.load.Invoke(this.basePointer), matchValue - 1, this.load);
                }
            }
        }

        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Serializable]
        public partial class IRValue
        {
            /// <summary>
            /// None when no lazy handle was stored, otherwise the stored lazy handle mapped through
            /// LazyPointerValue. It is virtual so that IRReferenceValue can take its handle from
            /// the dereferenced value.
            /// </summary>
            public virtual FSharpOption<nint> TryLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return OptionModule.Map<Lazy<nint>, nint>(new LazyPointerValue(), this.tryLLVM);
                }
            }

            public bool HasLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Goes through the virtual TryLLVM, so on a reference this check dereferences.
                    FSharpOption<nint> tryLLVM = this.TryLLVM;

                    if (tryLLVM != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            public nint LLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<nint> tryLLVM = this.TryLLVM;

                    // With no handle, formats a message about this value and passes it to
                    // ThrowingPointerFunction instead of returning a handle; test HasLLVM first.
                    if (tryLLVM == null)
                    {
                        return PrintfModule.PrintFormatToStringThen<nint, FSharpFunc<IRValue, nint>>(new ThrowingPointerFunction(), new PrintfFormat<FSharpFunc<IRValue, nint>, Unit, string, nint, IRValue>(Resources2.StringTable.GetString2(272020))).Invoke(this);
                    }
                    else
                    {
                        return tryLLVM.Value;
                    }
                }
            }

            public bool IsConstantLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<nint> llvm = this.TryLLVM;

                    if (llvm == null)
                    {
                        return false;
                    }
                    else
                    {
                        FSharpOption<nint> _Lresult10 = llvm;

                        {
                            nint llvm0 = _Lresult10.Value;
                            // LLVMIsConstant reports true as 1, so any other result counts as not
                            // constant; a value with no handle is never constant.
                            return LLVMInterop.LLVMIsConstant(llvm0) == 1;
                        }
                    }
                }
            }

            public virtual FSharpOption<IRType> TryType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Subclasses override this to return their own type fields, so callers should
                    // read Type or TryType rather than the tryType field.
                    return this.tryType;
                }
            }

            public bool HasType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<IRType> type = this.TryType;

                    if (type != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            public IRType Type
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    FSharpOption<IRType> tryType = this.TryType;

                    if (tryType == null)
                    {
                        // With no type, formats a message about this value and passes it to
                        // ThrowingIRTypeFunction instead of returning a type.
                        return PrintfModule.PrintFormatToStringThen<IRType, FSharpFunc<IRValue, IRType>>(new ThrowingIRTypeFunction(), new PrintfFormat<FSharpFunc<IRValue, IRType>, Unit, string, IRType, IRValue>(Resources2.StringTable.GetString2(272066))).Invoke(this);
                    }
                    else
                    {
                        return tryType.Value;
                    }
                }
            }

            /// <summary>
            /// Filled only by the public constructors; None after the parameterless one.
            /// </summary>
            internal FSharpOption<IRType> tryType;

            /// <summary>
            /// Stored as a Lazy so the native handle can be produced when first needed; None for
            /// values with no handle.
            /// </summary>
            internal FSharpOption<Lazy<nint>> tryLLVM;

            /// <summary>
            /// Set by every constructor here; subclasses that use the parameterless constructor get
            /// a fresh Default record.
            /// </summary>
            internal IRValueProperties Properties;

            internal IRValue()
            {
                // Leaves tryType and tryLLVM as None, for subclasses that supply both through
                // overrides.
                this.Properties = IRValueProperties.Default;
            }

            /// <summary>
            /// A type-only value: a plain IRValue built this way has no handle, so HasLLVM is
            /// false.
            /// </summary>
            public IRValue(IRType irType) : this(irType, IRValueProperties.Default)
            {
            }

            public IRValue(IRType irType, IRValueProperties properties)
            {
                this.tryType = FSharpOption<IRType>.Some(irType);
                this.Properties = properties;
            }

            public IRValue(nint llvm, IRType irType) : this(llvm, irType, IRValueProperties.Default)
            {
            }

            /// <summary>
            /// Wraps an existing handle in an already-evaluated Lazy, so both handle forms share
            /// one storage path.
            /// </summary>
            public IRValue(nint llvm, IRType irType, IRValueProperties properties)
                : this(Microsoft.FSharp.Control.LazyExtensions.CreateFromValue(llvm), irType, properties)
            {
            }

            /// <summary>
            /// The native value is made on first use of the handle.
            /// </summary>
            public IRValue(Lazy<nint> llvm, IRType irType, IRValueProperties properties)
            {
                this.tryLLVM = FSharpOption<Lazy<nint>>.Some(llvm);
                this.tryType = FSharpOption<IRType>.Some(irType);
                this.Properties = properties;
            }

            public FSharpOption<object> TryObject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Reads straight from the properties record, which is held by reference;
                    // values built with the same IRValueProperties instance see the same options.
                    return this.Properties.ObjectOption;
                }
            }

            public bool HasObject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Same test as Properties.HasObject: an object counts as present when
                    // ObjectOption is not None.
                    IRValueProperties matchValue = this.Properties;
                    {
                        IRValueProperties _Lresult10 = matchValue;

                        {
                            FSharpOption<object> v = _Lresult10.ObjectOption;

                            if (v != null)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            public object Object
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Throws through Properties.Object when no object is attached.
                    return this.Properties.Object;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    // Writes into the properties record, so any other value built with the same
                    // record sees the change. The value is wrapped in Some even when it is null.
                    this.Properties.TryObject = FSharpOption<object>.Some(value);
                }
            }

            public FSharpOption<FSharpExpr> TryExpr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Reads the expression option from the properties record without unwrapping
                    // it; None means no quotation is attached.
                    return this.Properties.ExprOption;
                }
            }

            public bool HasExpr
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Present when ExprOption is not None, the same test as Properties.HasExpr.
                    IRValueProperties matchValue = this.Properties;
                    {
                        IRValueProperties _Lresult10 = matchValue;

                        {
                            FSharpOption<FSharpExpr> v = _Lresult10.ExprOption;

                            if (v != null)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
            }
        }
    }
}
