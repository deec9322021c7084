/*
 * Defines the compiler's IR types and the queries that tell their kinds apart. The IRType base
 * answers every TryX kind query with None, and each kind shown here overrides the ones it
 * represents, mostly by returning an option holding itself that is built once in its constructor.
 * The matching IsX and accessor properties are derived from those queries; an accessor on the
 * wrong kind formats the type with %A and hands the message to a continuation. Debug-info types
 * are created once per IRType through GetOrCreateDIType and kept in diType. IRDynamicType wraps
 * another IRType, forwards a subset of the queries to it and carries its own static info.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;

namespace Alea
{
    public static partial class Constructs
    {
        /// <summary>
        /// Function parameter
        /// </summary>
        public abstract partial class IRFunctionParamSlot : IEquatable<IRFunctionParamSlot>, IStructuralEquatable
        {
            /// <summary>
            /// These parameters will have an address space qualified type.
            /// </summary>
            public partial class ByRef : IRFunctionParamSlot
            {
                /// <summary>
                /// The three fields of this ByRef case are the parameter's type, its qualifier and
                /// its address space, read through Item1, Item2 and Item3 in field order 0, 1 and
                /// 2.
                /// </summary>
                public IRType Item1
                {
                    [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 0)]
                    get
                    {
                        return this.item1;
                    }
                }

                public TypeQualifier Item2
                {
                    [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 1)]
                    get
                    {
                        return this.item2;
                    }
                }

                public AddressSpace Item3
                {
                    [DebuggerNonUserCode, CompilationMapping(SourceConstructFlags.Field, 1, 2)]
                    get
                    {
                        return this.item3;
                    }
                }
            }
        }

        /// <summary>
        /// Function types
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRFunctionType : IRType
        {
            /// <summary>
            /// The return value is described by a param slot of the same kind as the parameters, so
            /// CreateDIType can build its debug type with the same helper.
            /// </summary>
            internal IRFunctionParamSlot returnSlot;

            internal FSharpList<IRFunctionParamSlot> paramSlots;

            internal IRContext irContext;

            /// <summary>
            /// Walking an FSharpList to count it takes linear time, so the count is computed only
            /// on the first NumParams read and then reused.
            /// </summary>
            internal Lazy<int> numParams;

            /// <summary>
            /// Holds None when the owning context had no LLVM handle at construction; nothing later
            /// sets it.
            /// </summary>
            internal FSharpOption<IntPtr> tryLLVM;

            /// <summary>
            /// Holds an option of this instance, so IsFunction is true and Function returns this
            /// object without going through Fail.
            /// </summary>
            internal FSharpOption<IRFunctionType> tryFunction;

            public IRFunctionType(IRContext irContext, IRFunctionParamSlot returnSlot, FSharpList<IRFunctionParamSlot> paramSlots)
            {
                // This class declares its own irContext field, which hides the one on IRType; both
                // must be set, or the base IRContext property would return null for function
                // types.
                base.irContext = irContext;
                this.irContext = irContext;
                this.returnSlot = returnSlot;
                this.paramSlots = paramSlots;
                // The lambda captures the paramSlots argument, not the field, so it counts the
                // list given to the constructor even if the field is replaced later.
                this.numParams = new Lazy<int>(() => paramSlots.Length);
                // The function's LLVM type is built right away by mapping the context's TryLLVM
                // handle through the builder; a context without a handle leaves this type without
                // one, and HasLLVM is then false.
                this.tryLLVM = OptionModule.Map<IntPtr, IntPtr>(new FunctionLlvmTypeBuilder(this), irContext.TryLLVM);
                this.tryFunction = FSharpOption<IRFunctionType>.Some(this);
            }

            public IRFunctionParamSlot ReturnSlot
            {
                get { return this.returnSlot; }
            }

            public FSharpList<IRFunctionParamSlot> ParamSlots
            {
                get { return this.paramSlots; }
            }

            /// <summary>
            /// Reading this property forces the lazy count on first use, so the list walk happens
            /// at most once per instance.
            /// </summary>
            public Int32 NumParams
            {
                get { return this.numParams.Value; }
            }

            public override FSharpOption<IntPtr> TryLLVM
            {
                get { return this.tryLLVM; }
            }

            public override FSharpOption<IRFunctionType> TryFunction
            {
                get { return this.tryFunction; }
            }

            #region Overrides of Object

            /// <summary>
            /// Parameters are joined with "*" and put before the return slot; for slots printing as
            /// a and b with return r, the result is "(a*b -&gt; r)", and with no parameters it is
            /// "( -&gt; r)".
            /// </summary>
            public override string ToString()
            {
                var paramString =
                    string.Join("*", ListModule.Map<IRFunctionParamSlot, string>(new ParamSlotFormatter(), paramSlots).ToArray());
                var returnString = string.Format("{0}", returnSlot);
                return string.Format("({0} -> {1})", paramString, returnString);
            }

            #endregion

            /// <summary>
            /// This overload takes an extra address size, which is passed on to each slot's
            /// debug-type helper; the return slot's type goes first in the array, followed by each
            /// parameter's type in list order.
            /// </summary>
            public IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper diHelper, IntPtr diFile, AddressSize addressSize)
            {
                    FSharpFunc<IRFunctionParamSlot, IntPtr> createParamDIType = new ParamSlotDebugType(this, diBuilder, diHelper, addressSize);
                    // The return slot's debug type is consed onto the front of the mapped
                    // parameter list, so for two parameters the array reads [ret, p1, p2].
                    var diParamTypes = ArrayModule.OfList(FSharpList<IntPtr>.Cons(GetDebugTypeForParam(this, diBuilder, diHelper, addressSize, returnSlot), ListModule.Map<IRFunctionParamSlot, IntPtr>(createParamDIType, paramSlots)));
                    // The debug-type handles must be packed into an LLVM metadata array before the
                    // subroutine type can refer to them.
                    var diFunTypeArray = LLVMInterop.LLVMDIBuilderGetOrCreateArrayEx(diBuilder.LLVM, diParamTypes);
                    var llvmDiBuilder = diBuilder.LLVM;
                    return LLVMInterop.DIBuilderCreateSubroutineType.Value.Invoke(llvmDiBuilder, diFile, diFunTypeArray);
            }

            /// <summary>
            /// Returns the new function type as a plain IRType; callers that need the function view
            /// reach it through Function or TryFunction.
            /// </summary>
            public static IRType Create(IRContext irContext, IRFunctionParamSlot returnSlot, FSharpList<IRFunctionParamSlot> paramSlots)
            {
                return new IRFunctionType(irContext, returnSlot, paramSlots);
            }
        }

        /// <summary>
        /// Lambda type
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRLambdaType : IRType
        {
            /// <summary>
            /// None means the output type is not known yet; Create(irContext) leaves it unset.
            /// </summary>
            internal FSharpOption<IRType> outputType;

            internal FSharpOption<IRType> inputType;

            internal FSharpOption<IRLambdaType> tryLambda;

            /// <summary>Input and output are None while the signature is not known.</summary>
            public IRLambdaType(IRContext irContext, FSharpOption<IRType> inputType, FSharpOption<IRType> outputType)
            {
                this.irContext = irContext;
                this.inputType = inputType;
                this.outputType = outputType;
                this.tryLambda = FSharpOption<IRLambdaType>.Some(this);
            }

            /// <summary>
            /// Requires a known signature: with inputType None (null), reading Value fails, so
            /// check Description or build with the three-argument Create first.
            /// </summary>
            public IRType InputType
            {
                get { return this.inputType.Value; }
            }

            public IRType OutputType
            {
                get { return this.outputType.Value; }
            }

            /// <summary>
            /// Gives Some only when both sides are known; for input int and output float it is
            /// Some("int -&gt; float"), and if either side is None it is None (null).
            /// </summary>
            public FSharpOption<string> Description
            {
                get
                {
                    var inputType = this.inputType;
                    var outputType = this.outputType;
                    return (inputType != null
                        && outputType != null)
                        ? FSharpOption<string>.Some(string.Format("{0} -> {1}", inputType.Value, outputType.Value))
                        : null;
                }
            }

            public override FSharpOption<IRLambdaType> TryLambda
            {
                get { return this.tryLambda; }
            }

            #region Overrides of Object

            /// <summary>
            /// An unresolved lambda prints as the fixed text "lambda type" rather than a partial
            /// signature.
            /// </summary>
            public override string ToString()
            {
                var lambdaType = this.Description;
                return (lambdaType == null)
                    ? "lambda type"
                    : lambdaType.Value;
            }

            #endregion

            /// <summary>
            /// Builds a lambda whose signature is fully known, so Description and both type
            /// properties work at once.
            /// </summary>
            public static IRType Create(IRContext irContext, IRType inputType, IRType outputType)
            {
                return new IRLambdaType(irContext, FSharpOption<IRType>.Some(inputType), FSharpOption<IRType>.Some(outputType));
            }

            /// <summary>
            /// Builds a lambda with an unknown signature: InputType and OutputType must not be read
            /// on it.
            /// </summary>
            public static IRType Create(IRContext irContext)
            {
                return new IRLambdaType(irContext, null, null);
            }
        }

        /// <summary>
        /// .NET CLR objects
        /// </summary>
        /// <remarks>
        /// clrType is the associated .NET class type.
        /// </remarks>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRCLRObjectType : IRType
        {
            /// <summary>
            /// The CLR class this IR type stands for; ToString reads its Name, so it must not be
            /// null.
            /// </summary>
            internal Type clrType;

            internal FSharpOption<IRCLRObjectType> tryCLRObject;

            public IRCLRObjectType(IRContext irContext, Type clrType)
            {
                this.irContext = irContext;
                this.clrType = clrType;
                this.tryCLRObject = FSharpOption<IRCLRObjectType>.Some(this);
            }

            public Type CLRType
            {
                get { return this.clrType; }
            }

            public override FSharpOption<IRCLRObjectType> TryCLRObject
            {
                get { return this.tryCLRObject; }
            }

            #region Overrides of Object

            /// <summary>
            /// Only the simple Name is shown, so two classes with the same name in different
            /// namespaces print alike.
            /// </summary>
            public override string ToString()
            {
                return "CLR Object type (" + clrType.Name + ")";
            }

            #endregion

            public static IRType Create(IRContext irContext, Type clrType)
            {
                return new IRCLRObjectType(irContext, clrType);
            }
        }

        /// <summary>
        /// dynamic type forwards all request to its 
        /// actual implementor IRType
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public class IRDynamicType : IRType
        {
            /// <summary>
            /// The wrapped type that answers every query overridden here; the wrapper's own static
            /// info stays separate from impl's.
            /// </summary>
            internal IRType impl;

            internal IRTypeStaticInfo staticTypeInfo;

            /// <summary>Stands for impl, with the static info of the object it was built for.</summary>
            public IRDynamicType(IRType impl, IRTypeStaticInfo staticTypeInfo)
            {
                // The context is taken from impl, so a dynamic type always shares its
                // implementor's context; impl must not be null.
                this.irContext = impl.IRContext;
                this.impl = impl;
                this.staticTypeInfo = staticTypeInfo;
                // Storing the info in the base staticInfo field as well makes StaticInfo and the
                // CanCache fallback on IRType use the wrapper's info rather than NoStaticInfo.
                this.staticInfo = staticTypeInfo;
            }

            /// <summary>
            /// Only the members overridden in this class reach impl; kind queries it does not
            /// override, such as TryBool, TryPointer or TryFloatingPoint, fall back to IRType and
            /// answer None even if impl has that kind.
            /// </summary>
            public override FSharpOption<IntPtr> TryLLVM
            {
                get { return this.impl.TryLLVM; }
            }

            public override FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                get { return this.impl.TrySizeInfo; }
            }

            public override FSharpOption<Type> TryOriginCLRType
            {
                get { return this.impl.TryOriginCLRType; }
            }

            public override bool IsValType
            {
                get { return this.impl.IsValType; }
            }

            public override FSharpOption<IRRefTypeHint> TryRefTypeHint
            {
                get { return this.impl.TryRefTypeHint; }
            }

            public override IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper diHelper)
            {
                return this.impl.CreateDIType(diBuilder, diHelper);
            }

            public override FSharpOption<IRIntegerType> TryInteger
            {
                get { return this.impl.TryInteger; }
            }

            public override FSharpOption<IRStructType> TryStruct
            {
                get { return this.impl.TryStruct; }
            }

            /// <summary>
            /// A new option is made on each call, unlike the kinds above that cache theirs; either
            /// way IsDynamic is true.
            /// </summary>
            public override FSharpOption<IRDynamicType> TryDynamic
            {
                get { return FSharpOption<IRDynamicType>.Some(this); }
            }

            #region Overrides of Object

            /// <summary>
            /// The text is built in two steps: impl is first rendered by its kind, and the result
            /// is then combined with the static info by a second format.
            /// </summary>
            public override string ToString()
            {
                var implType = this.impl;
                string implString;
                // A struct impl uses its own ToString, an integer impl contributes an empty
                // string, and any other kind is rendered through a format read from the string
                // pool.
                if (implType.IsStruct)
                {
                    implString = implType.ToString();
                }
                else if (implType.IsInteger)
                {
                    implString = "";
                }
                else
                {
                    implString = ExtraTopLevelOperators.PrintFormatToString(
                        new PrintfFormat<FSharpFunc<IRType, string>, Unit, string, string>(Licensing.StringPool.ReadString(80477)))
                        .Invoke(implType);
                }
                var format = ExtraTopLevelOperators.PrintFormatToString(
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<IRTypeStaticInfo, string>>, Unit, string, string>(Licensing.StringPool.ReadString(80500)));
                // The two-argument format is applied to the impl text and the static info in one
                // call.
                return FSharpFunc<string, IRTypeStaticInfo>.InvokeFast(format, implString, this.staticTypeInfo);
            }

            #endregion
        }

        /// <summary>
        /// IRTypes
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AbstractClass]
        public abstract partial class IRType
        {
            internal IRContext irContext;

            /// <summary>
            /// Cache for GetOrCreateDIType; None until the first call and then fixed for the life
            /// of the type.
            /// </summary>
            internal FSharpOption<IntPtr> diType;

            /// <summary>
            /// Types start with no static info; IRDynamicType replaces it in its constructor.
            /// </summary>
            internal IRTypeStaticInfo staticInfo = IRTypeStaticInfo.NoStaticInfo;

            internal bool needTrack;

            /// <summary>
            /// An explicit caching decision; when it is None (null), CanCache falls back to the
            /// static info's answer.
            /// </summary>
            internal FSharpOption<bool> canCacheOpt;

            /// <summary>
            /// For example, canCacheOpt Some(false) gives false whatever staticInfo says, and None
            /// gives staticInfo.CanCache.
            /// </summary>
            public bool CanCache
            {
                get 
                {
                    FSharpOption<bool> copt = this.canCacheOpt;
                    if (copt == null)
                    {
                        return this.staticInfo.CanCache;
                    }
                    else return copt.Value;
                }
            }

            public IRContext IRContext => this.irContext;

            public IRTypeStaticInfo StaticInfo => this.staticInfo;

            /// <summary>
            /// Reports a type that lacks what a member asks for: the message names this type, and
            /// the continuation throws it.
            /// </summary>
            private TResult Fail<TResult>(FSharpFunc<string, TResult> thrower, string format)
            {
                // The format is expected to hold one %A, which is filled with this type; the
                // finished string then goes to the thrower, whose result type matches what the
                // failing accessor would have returned.
                return PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<IRType, TResult>>(thrower, new PrintfFormat<FSharpFunc<IRType, TResult>, Unit, string, TResult, IRType>(format)).Invoke(this);
            }

            /// <summary>
            /// Each kind overrides the queries it answers; the base answers None, so a type never
            /// has a handle, a size or a kind it does not declare.
            /// </summary>
            public virtual FSharpOption<IntPtr> TryLLVM => null;

            /// <summary>
            /// The type a value is stored as in memory; it is the type itself unless a kind stores
            /// its values otherwise (bool is stored as a byte).
            /// </summary>
            public virtual FSharpOption<IntPtr> TryStorageLLVM => this.TryLLVM;

            /// <summary>
            /// A type counts as having LLVM only if the option is present and the handle is
            /// non-zero; Some(IntPtr.Zero) gives false.
            /// </summary>
            public bool HasLLVM
            {
                get
                {
                    var tryLLVM = this.TryLLVM;
                    return tryLLVM != null && tryLLVM.Value != IntPtr.Zero;
                }
            }

            public virtual FSharpOption<IRTypeSizeInfo> TrySizeInfo => null;

            public bool HasSize => this.TrySizeInfo != null;

            /// <summary>
            /// Kinds without size info go through Fail with "has no size" instead of returning a
            /// default.
            /// </summary>
            public IRTypeSizeInfo SizeInfo
            {
                get
                {
                    var trySizeInfo = this.TrySizeInfo;
                    return trySizeInfo != null ? trySizeInfo.Value : Fail(new SizeInfoParserFunc(), "%A has no size");
                }
            }

            /// <summary>The CLR type this IR type was built from, when known.</summary>
            public virtual FSharpOption<Type> TryOriginCLRType => null;

            public Type OriginCLRType
            {
                get
                {
                    var tryOriginCLRType = this.TryOriginCLRType;
                    return tryOriginCLRType != null ? tryOriginCLRType.Value : Fail(new TypeResolverFunc(), "%A has no origin CLR type");
                }
            }

            public virtual bool IsValType => false;

            public virtual FSharpOption<IRRefTypeHint> TryRefTypeHint => null;

            /// <summary>
            /// A type is a reference type when it carries a hint; a hint on a value type is a
            /// contradiction and is reported.
            /// </summary>
            public bool IsRefType
            {
                get
                {
                    if (this.TryRefTypeHint == null)
                        return false;
                    if (this.IsValType)
                        Fail(new TextToUnitFunc(), "%A is a value type with a reference type hint");
                    return true;
                }
            }

            /// <summary>
            /// IsRefType is checked first so that a value type with a hint goes through its report
            /// before the hint is returned.
            /// </summary>
            public IRRefTypeHint RefTypeHint => this.IsRefType ? this.TryRefTypeHint.Value : Fail(new RefTypeHintParserFunc(), "%A is not a reference type");

            /// <summary>A struct passed and stored by value.</summary>
            public bool IsValStruct => this.IsStruct && this.IsValType;

            /// <summary>
            /// The debug type is built once per type and kept; a later call returns the same
            /// handle.
            /// </summary>
            public IntPtr GetOrCreateDIType(DIBuilder diBuilder, DITypeBuildHelper diHelper)
            {
                if (this.diType == null)
                    this.diType = FSharpOption<IntPtr>.Some(this.CreateDIType(diBuilder, diHelper));
                return this.diType.Value;
            }

            /// <summary>Turns a value of this type into its storage form; most kinds store values as they are.</summary>
            public virtual IntPtr LLVMToStorageValue(IRBuilder irBuilder, IntPtr llvmValue) => llvmValue;

            /// <summary>Turns a stored value back into a value of this type.</summary>
            public virtual IntPtr LLVMOfStorageValue(IRBuilder irBuilder, IntPtr llvmValue) => llvmValue;

            /// <summary>
            /// Each kind below follows one pattern: a virtual Try query returning None here, an Is
            /// check for a present option, and an accessor that returns the value or calls Fail
            /// with a message naming the kind.
            /// </summary>
            public virtual FSharpOption<IRVoidType> TryVoid => null;

            public bool IsVoid => this.TryVoid != null;

            public IRVoidType Void
            {
                get
                {
                    var tryVoid = this.TryVoid;
                    return tryVoid != null ? tryVoid.Value : Fail(new VoidTypeParserFunc(), "%A is not a void type");
                }
            }

            public virtual FSharpOption<IRBoolType> TryBool => null;

            public bool IsBool => this.TryBool != null;

            public IRBoolType Bool
            {
                get
                {
                    var tryBool = this.TryBool;
                    return tryBool != null ? tryBool.Value : Fail(new BoolTypeParserFunc(), "%A is not a bool type");
                }
            }

            /// <summary>
            /// IRDynamicType forwards this query, so a dynamic type over an integer also reports
            /// IsInteger.
            /// </summary>
            public virtual FSharpOption<IRIntegerType> TryInteger => null;

            public bool IsInteger => this.TryInteger != null;

            public IRIntegerType Integer
            {
                get
                {
                    var tryInteger = this.TryInteger;
                    return tryInteger != null ? tryInteger.Value : Fail(new IntegerTypeParserFunc(), "%A is not an integer type");
                }
            }

            public virtual FSharpOption<IRFloatingPointType> TryFloatingPoint => null;

            public bool IsFloatingPoint => this.TryFloatingPoint != null;

            public IRFloatingPointType FloatingPoint
            {
                get
                {
                    var tryFloatingPoint = this.TryFloatingPoint;
                    return tryFloatingPoint != null ? tryFloatingPoint.Value : Fail(new FloatingPointTypeParserFunc(), "%A is not a floating-point type");
                }
            }

            public virtual FSharpOption<IRArrayType> TryArray => null;

            public bool IsArray => this.TryArray != null;

            public IRArrayType Array
            {
                get
                {
                    var tryArray = this.TryArray;
                    return tryArray != null ? tryArray.Value : Fail(new ArrayTypeParserFunc(), "%A is not an array type");
                }
            }

            public virtual FSharpOption<IRArray2DType> TryArray2D => null;

            public bool IsArray2D => this.TryArray2D != null;

            public IRArray2DType Array2D
            {
                get
                {
                    var tryArray2D = this.TryArray2D;
                    return tryArray2D != null ? tryArray2D.Value : Fail(new Array2DTypeParserFunc(), "%A is not a 2D array type");
                }
            }

            /// <summary>
            /// IRDynamicType forwards this query too, so IsValStruct on a dynamic type depends on
            /// impl's struct and value-type answers.
            /// </summary>
            public virtual FSharpOption<IRStructType> TryStruct => null;

            public bool IsStruct => this.TryStruct != null;

            public IRStructType Struct
            {
                get
                {
                    var tryStruct = this.TryStruct;
                    return tryStruct != null ? tryStruct.Value : Fail(new StructTypeParserFunc(), "%A is not a struct type");
                }
            }

            public virtual FSharpOption<IRUnionType> TryUnion => null;

            public bool IsUnion => this.TryUnion != null;

            public IRUnionType Union
            {
                get
                {
                    var tryUnion = this.TryUnion;
                    return tryUnion != null ? tryUnion.Value : Fail(new UnionTypeParserFunc(), "%A is not a union type");
                }
            }

            public virtual FSharpOption<IRDiscriminatedUnionType> TryDiscriminatedUnion => null;

            public bool IsDiscriminatedUnion => this.TryDiscriminatedUnion != null;

            public IRDiscriminatedUnionType DiscriminatedUnion
            {
                get
                {
                    var tryDiscriminatedUnion = this.TryDiscriminatedUnion;
                    return tryDiscriminatedUnion != null ? tryDiscriminatedUnion.Value : Fail(new DiscriminatedUnionTypeParserFunc(), "%A is not a discriminated union type");
                }
            }

            public virtual FSharpOption<IRPointerType> TryPointer => null;

            public bool IsPointer => this.TryPointer != null;

            public IRPointerType Pointer
            {
                get
                {
                    var tryPointer = this.TryPointer;
                    return tryPointer != null ? tryPointer.Value : Fail(new PointerTypeParserFunc(), "%A is not a pointer type");
                }
            }

            /// <summary>
            /// IRFunctionType answers with its cached option, so Function on a function type
            /// returns the same instance.
            /// </summary>
            public virtual FSharpOption<IRFunctionType> TryFunction => null;

            public bool IsFunction => this.TryFunction != null;

            public IRFunctionType Function
            {
                get
                {
                    var tryFunction = this.TryFunction;
                    return tryFunction != null ? tryFunction.Value : Fail(new FunctionTypeParserFunc(), "%A is not a function type");
                }
            }

            /// <summary>
            /// IRLambdaType answers here even when its signature is unknown, so IsLambda does not
            /// tell whether InputType can be read.
            /// </summary>
            public virtual FSharpOption<IRLambdaType> TryLambda => null;

            public bool IsLambda => this.TryLambda != null;

            public IRLambdaType Lambda
            {
                get
                {
                    var tryLambda = this.TryLambda;
                    return tryLambda != null ? tryLambda.Value : Fail(new LambdaTypeParserFunc(), "%A is not a lambda type");
                }
            }

            /// <summary>
            /// IRCLRObjectType answers with itself; a dynamic type over a CLR object type answers
            /// None because it does not override this query.
            /// </summary>
            public virtual FSharpOption<IRCLRObjectType> TryCLRObject => null;

            public bool IsCLRObject => this.TryCLRObject != null;

            public IRCLRObjectType CLRObject
            {
                get
                {
                    var tryCLRObject = this.TryCLRObject;
                    return tryCLRObject != null ? tryCLRObject.Value : Fail(new ClrObjectTypeParserFunc(), "%A is not a CLR object type");
                }
            }

            /// <summary>
            /// Only IRDynamicType overrides this among the kinds shown, so Dynamic on any other of
            /// them reaches Fail.
            /// </summary>
            public virtual FSharpOption<IRDynamicType> TryDynamic => null;

            public bool IsDynamic => this.TryDynamic != null;

            public IRDynamicType Dynamic
            {
                get
                {
                    var tryDynamic = this.TryDynamic;
                    return tryDynamic != null ? tryDynamic.Value : Fail(new DynamicTypeParserFunc(), "%A is not a dynamic type");
                }
            }

            public virtual FSharpOption<IRSelfReferenceType> TrySelfReference => null;

            public bool IsSelfReference => this.TrySelfReference != null;

            public IRSelfReferenceType SelfReference
            {
                get
                {
                    var trySelfReference = this.TrySelfReference;
                    return trySelfReference != null ? trySelfReference.Value : Fail(new SelfReferenceTypeParserFunc(), "%A is not a self-reference type");
                }
            }

            /// <summary>
            /// As with every query here, the base answers None, so Boxing on a type that does not
            /// override it reaches Fail with "is not a boxing type".
            /// </summary>
            public virtual FSharpOption<IRBoxingType> TryBoxing => null;

            public bool IsBoxing => this.TryBoxing != null;

            public IRBoxingType Boxing
            {
                get
                {
                    var tryBoxing = this.TryBoxing;
                    return tryBoxing != null ? tryBoxing.Value : Fail(new BoxingTypeParserFunc(), "%A is not a boxing type");
                }
            }
        }
    }
}
