/*
 * Provides the common base for IR type descriptors and two concrete kinds. Each kind query on
 * IRType is a virtual property returning an F# option, where null stands for None. The base
 * defaults every such query to None, so a subclass opts into a kind only by overriding its Try
 * property. The base builds on those queries in two ways: Is properties that only test for
 * presence, and strict accessors that unwrap the option or, when it is None, format a message
 * about this type with a resource string and return what the supplied continuation object produces
 * from it. IRCLRObjectType wraps a CLR Type and reports itself as its own CLR-object kind, while
 * IRLambdaType gains static factories here.
 */
using System;

using System.Runtime.CompilerServices;

using System.Reflection;

using Microsoft.FSharp.Core;

namespace Alea.CUDA
{
    public static partial class Constructs
    {
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [AbstractClass]
        public abstract partial class IRType
        {
            /// <summary>
            /// Owning context, written directly by subclass constructors such as IRCLRObjectType's;
            /// the base class never assigns it, so a subclass that skips this leaves IRContext
            /// returning null.
            /// </summary>
            internal IRContext irContext;

            public IRContext IRContext
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.irContext;
                }
            }

            /// <summary>
            /// Raw native handle for this type, None by default; subclasses that have been lowered
            /// override it. The base treats Some(IntPtr.Zero) the same as None in both HasLLVM and
            /// LLVM.
            /// </summary>
            public virtual FSharpOption<IntPtr> TryLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public bool HasLLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Reads the virtual TryLLVM twice, so an override that builds its option on
                    // each call is evaluated twice; true only when the option is present and the
                    // handle is non-zero.
                    return this.TryLLVM != null && this.TryLLVM.Value != IntPtr.Zero;
                }
            }

            /// <summary>
            /// Strict counterpart of TryLLVM: returns the handle only when it is present and
            /// non-zero, otherwise falls through to the message path below.
            /// </summary>
            public IntPtr LLVM
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryLLVM = this.TryLLVM;
                    if (tryLLVM != null)
                    {
                        var llvm = tryLLVM.Value;
                        if (llvm != IntPtr.Zero)
                        {
                            return llvm;
                        }
                    }

                    // PrintFormatToStringThen formats the resource format string with this IRType
                    // as its argument, hands the resulting text to the continuation object, and
                    // returns whatever that continuation yields as the IntPtr result.
                    return PrintfModule.PrintFormatToStringThen<IntPtr, FSharpFunc<IRType, IntPtr>>(new IntPtrThrower(), new PrintfFormat<FSharpFunc<IRType, IntPtr>, Unit, string, IntPtr, IRType>(Resources2.StringTable.GetString2(270378))).Invoke(this);
                }
            }

            /// <summary>
            /// Size and alignment record for the type, None by default; Size, Alignment,
            /// NaturalAlignment and IsNaturalAligned all read it through SizeInfo, so they share
            /// one failure path.
            /// </summary>
            public virtual FSharpOption<IRTypeSizeInfo> TrySizeInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public bool HasSize
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Only checks that the option is present; unlike HasLLVM there is no further
                    // check on the contents.
                    return this.TrySizeInfo != null;
                }
            }

            public IRTypeSizeInfo SizeInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var trySizeInfo = this.TrySizeInfo;
                    if (trySizeInfo == null)
                    {
                        // Absent size info is not reported as a default record; the formatted
                        // message built from this type goes to the continuation object, and its
                        // result is returned in place of a record.
                        return PrintfModule.PrintFormatToStringThen<IRTypeSizeInfo, FSharpFunc<IRType, IRTypeSizeInfo>>(new MissingSizeInfoFormatter(), new PrintfFormat<FSharpFunc<IRType, IRTypeSizeInfo>, Unit, string, IRTypeSizeInfo, IRType>(Resources2.StringTable.GetString2(270426))).Invoke(this);
                    }
                    else
                    {
                        var x = trySizeInfo.Value;
                        return x;
                    }
                }
            }

            /// <summary>
            /// Each of these three properties re-evaluates the virtual TrySizeInfo through
            /// SizeInfo, so reading them on a type without size info takes the SizeInfo failure
            /// path every time.
            /// </summary>
            public int Size
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.SizeInfo.size;
                }
            }

            public int Alignment
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.SizeInfo.alignment;
                }
            }

            public int NaturalAlignment
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.SizeInfo.naturalAlignment;
                }
            }

            public bool IsNaturalAligned
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Fetches SizeInfo once so both fields come from the same record; for example
                    // alignment 4 with naturalAlignment 8 yields false, while equal values such as
                    // 8 and 8 yield true.
                    var sizeInfo = this.SizeInfo;
                    return sizeInfo.alignment == sizeInfo.naturalAlignment;
                }
            }

            /// <summary>
            /// Defaults to false; IsRefType consults it to detect a type that claims both a
            /// reference hint and value-type status.
            /// </summary>
            public virtual bool IsValType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Reference-type hint, None by default; its presence alone is what makes IsRefType
            /// true.
            /// </summary>
            public virtual FSharpOption<IRRefTypeHint> TryRefTypeHint
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public bool IsRefType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // A reference hint decides the answer; IsValType is only read when a hint
                    // exists.
                    if (this.TryRefTypeHint != null)
                    {
                        if (this.IsValType)
                        {
                            // A type reporting both a hint and IsValType is sent to the
                            // continuation with a formatted message; its Unit result is discarded,
                            // and if it returns, the property still reports true.
                            PrintfModule.PrintFormatToStringThen<Unit, FSharpFunc<IRType, Unit>>(new UnitThrower(), new PrintfFormat<FSharpFunc<IRType, Unit>, Unit, string, Unit, IRType>(Resources2.StringTable.GetString2(270472))).Invoke(this);
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            public IRRefTypeHint RefTypeHint
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Goes through IsRefType rather than testing the option directly, so the
                    // hint-plus-value-type conflict check also runs here, and TryRefTypeHint is
                    // evaluated a second time on success.
                    if (this.IsRefType)
                    {
                        return this.TryRefTypeHint.Value;
                    }
                    else
                    {
                        // Reached when no hint is present; the continuation object turns the
                        // formatted message into the returned IRRefTypeHint.
                        return PrintfModule.PrintFormatToStringThen<IRRefTypeHint, FSharpFunc<IRType, IRRefTypeHint>>(new MissingRefTypeHintFormatter(), new PrintfFormat<FSharpFunc<IRType, IRRefTypeHint>, Unit, string, IRRefTypeHint, IRType>(Resources2.StringTable.GetString2(270566))).Invoke(this);
                    }
                }
            }

            /// <summary>
            /// The Try properties from here on are the per-kind downcasts: each returns None in the
            /// base, and a subclass overrides the one matching its kind to return Some of itself,
            /// as IRCLRObjectType does for TryCLRObject.
            /// </summary>
            public virtual FSharpOption<IRVoidType> TryVoid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRBoolType> TryBool
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRIntegerType> TryInteger
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRFloatingPointType> TryFloatingPoint
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRArrayType> TryArray
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRArray2DType> TryArray2D
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRStructType> TryStruct
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRUnionType> TryUnion
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRPointerType> TryPointer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRFunctionType> TryFunction
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRLambdaType> TryLambda
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public virtual FSharpOption<IRCLRObjectType> TryCLRObject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Each Is property below only tests its matching Try property for presence, so it
            /// agrees with that Try property for any subclass without further overriding.
            /// </summary>
            public bool IsVoid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryVoid != null;
                }
            }

            public bool IsBool
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryBool != null;
                }
            }

            public bool IsInteger
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryInteger != null;
                }
            }

            public bool IsFloatingPoint
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryFloatingPoint != null;
                }
            }

            public bool IsArray
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryArray != null;
                }
            }

            public bool IsArray2D
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryArray2D != null;
                }
            }

            public bool IsStruct
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryStruct != null;
                }
            }

            public bool IsUnion
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryUnion != null;
                }
            }

            public bool IsPointer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryPointer != null;
                }
            }

            public bool IsFunction
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryFunction != null;
                }
            }

            public bool IsLambda
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryLambda != null;
                }
            }

            public bool IsCLRObject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.TryCLRObject != null;
                }
            }

            /// <summary>
            /// The strict accessors from here down share one pattern: unwrap the matching Try
            /// option when present, otherwise format a kind-specific resource message with this
            /// type and return the continuation's result.
            /// </summary>
            public IRVoidType Void
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // The virtual getter is read once into a local so the null test and the unwrap
                    // see the same option instance.
                    var tryVoid = this.TryVoid;
                    if (tryVoid == null)
                    {
                        return PrintfModule.PrintFormatToStringThen<IRVoidType, FSharpFunc<IRType, IRVoidType>>(new MissingVoidFormatter(), new PrintfFormat<FSharpFunc<IRType, IRVoidType>, Unit, string, IRVoidType, IRType>(Resources2.StringTable.GetString2(270608))).Invoke(this);
                    }
                    else
                    {
                        var x = tryVoid.Value;
                        return x;
                    }
                }
            }

            public IRBoolType Bool
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryBool = this.TryBool;
                    if (tryBool == null)
                    {
                        // Same message path as Void, with its own continuation object and format
                        // string for the boolean kind.
                        return PrintfModule.PrintFormatToStringThen<IRBoolType, FSharpFunc<IRType, IRBoolType>>(new BoolTypeThrower(), new PrintfFormat<FSharpFunc<IRType, IRBoolType>, Unit, string, IRBoolType, IRType>(Resources2.StringTable.GetString2(270652))).Invoke(this);
                    }
                    else
                    {
                        var x = tryBool.Value;
                        return x;
                    }
                }
            }

            public IRIntegerType Integer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryInteger = this.TryInteger;
                    if (tryInteger == null)
                    {
                        // Integer accessor failure path; the continuation decides what
                        // IRIntegerType, if any, is returned.
                        return PrintfModule.PrintFormatToStringThen<IRIntegerType, FSharpFunc<IRType, IRIntegerType>>(new IntegerTypeThrower(), new PrintfFormat<FSharpFunc<IRType, IRIntegerType>, Unit, string, IRIntegerType, IRType>(Resources2.StringTable.GetString2(270696))).Invoke(this);
                    }
                    else
                    {
                        var x = tryInteger.Value;
                        return x;
                    }
                }
            }

            public IRFloatingPointType FloatingPoint
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryFloatingPoint = this.TryFloatingPoint;
                    if (tryFloatingPoint == null)
                    {
                        // Floating-point accessor failure path, following the same pattern with
                        // its own format string.
                        return PrintfModule.PrintFormatToStringThen<IRFloatingPointType, FSharpFunc<IRType, IRFloatingPointType>>(new FloatingPointTypeThrower(), new PrintfFormat<FSharpFunc<IRType, IRFloatingPointType>, Unit, string, IRFloatingPointType, IRType>(Resources2.StringTable.GetString2(270746))).Invoke(this);
                    }
                    else
                    {
                        var x = tryFloatingPoint.Value;
                        return x;
                    }
                }
            }

            public IRArrayType Array
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryArray = this.TryArray;
                    if (tryArray == null)
                    {
                        // One-dimensional array accessor failure path; IRArray2DType has a
                        // separate accessor below and is not covered by this one.
                        return PrintfModule.PrintFormatToStringThen<IRArrayType, FSharpFunc<IRType, IRArrayType>>(new ArrayTypeThrower(), new PrintfFormat<FSharpFunc<IRType, IRArrayType>, Unit, string, IRArrayType, IRType>(Resources2.StringTable.GetString2(270810))).Invoke(this);
                    }
                    else
                    {
                        var x = tryArray.Value;
                        return x;
                    }
                }
            }

            public IRArray2DType Array2D
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryArray2D = this.TryArray2D;
                    if (tryArray2D == null)
                    {
                        return PrintfModule.PrintFormatToStringThen<IRArray2DType, FSharpFunc<IRType, IRArray2DType>>(new Array2DTypeThrower(), new PrintfFormat<FSharpFunc<IRType, IRArray2DType>, Unit, string, IRArray2DType, IRType>(Resources2.StringTable.GetString2(270856))).Invoke(this);
                    }
                    else
                    {
                        var x = tryArray2D.Value;
                        return x;
                    }
                }
            }

            public IRStructType Struct
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryStruct = this.TryStruct;
                    if (tryStruct == null)
                    {
                        // Struct accessor failure path, formatted from this type like the others.
                        return PrintfModule.PrintFormatToStringThen<IRStructType, FSharpFunc<IRType, IRStructType>>(new MissingStructFormatter(), new PrintfFormat<FSharpFunc<IRType, IRStructType>, Unit, string, IRStructType, IRType>(Resources2.StringTable.GetString2(270908))).Invoke(this);
                    }
                    else
                    {
                        var x = tryStruct.Value;
                        return x;
                    }
                }
            }

            public IRUnionType Union
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryUnion = this.TryUnion;
                    if (tryUnion == null)
                    {
                        // Union accessor failure path, formatted from this type like the others.
                        return PrintfModule.PrintFormatToStringThen<IRUnionType, FSharpFunc<IRType, IRUnionType>>(new MissingUnionFormatter(), new PrintfFormat<FSharpFunc<IRType, IRUnionType>, Unit, string, IRUnionType, IRType>(Resources2.StringTable.GetString2(270956))).Invoke(this);
                    }
                    else
                    {
                        var x = tryUnion.Value;
                        return x;
                    }
                }
            }

            public IRPointerType Pointer
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    var tryPointer = this.TryPointer;
                    if (tryPointer == null)
                    {
                        // Pointer accessor failure path, formatted from this type like the others.
                        return PrintfModule.PrintFormatToStringThen<IRPointerType, FSharpFunc<IRType, IRPointerType>>(new MissingPointerFormatter(), new PrintfFormat<FSharpFunc<IRType, IRPointerType>, Unit, string, IRPointerType, IRType>(Resources2.StringTable.GetString2(271002))).Invoke(this);
                    }
                    else
                    {
                        var x = tryPointer.Value;
                        return x;
                    }
                }
            }
        }

        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        public partial class IRCLRObjectType : IRType
        {
            /// <summary>
            /// The wrapped CLR type; ToString reads only its Name.
            /// </summary>
            internal Type clrType;

            /// <summary>
            /// Holds Some(this), built once in the constructor, so every TryCLRObject call returns
            /// the same option instance instead of allocating a new one.
            /// </summary>
            internal FSharpOption<IRCLRObjectType> tryCLRObject;

            /// <summary>
            /// Initialization flag: 0 until the constructor finishes, then 1; each getter checks it
            /// before reading fields.
            /// </summary>
            internal int initState;

            public IRCLRObjectType(IRContext irContext, Type clrType)
            {
                // Sets the inherited context field directly, since the base class has no
                // constructor that takes it.
                this.irContext = irContext;
                this.clrType = clrType;
                // Wrapping this object marks it as the CLR-object kind, so the inherited
                // IsCLRObject returns true while every other Try property keeps its None default.
                tryCLRObject = FSharpOption<IRCLRObjectType>.Some(this);
                // Set last, so a member reached before the earlier assignments complete still sees
                // 0 and fails its check.
                initState = 1;
            }

            /// <summary>
            /// Factory returning the new object typed as the IRType base, so callers work through
            /// the kind queries rather than the concrete class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType Create(IRContext irContext, Type clrType)
            {
                return new IRCLRObjectType(irContext, clrType);
            }

            public Type CLRType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // A getter reached before construction completes calls FailInit, which raises
                    // the F# initialization error instead of returning an unset field.
                    if (this.initState < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }

                    return this.clrType;
                }
            }

            public override FSharpOption<IRCLRObjectType> TryCLRObject
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Same initialization guard as CLRType, after which the cached option built in
                    // the constructor is returned unchanged.
                    if (this.initState < 1)
                    {
                        LanguagePrimitives.IntrinsicFunctions.FailInit();
                    }

                    return this.tryCLRObject;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                if (this.initState < 1)
                {
                    LanguagePrimitives.IntrinsicFunctions.FailInit();
                }

                var type = this.clrType;
                // Only type.Name is passed to the resource format string, so two CLR types with
                // the same simple name in different namespaces print the same text.
                return PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>(Resources2.StringTable.GetString2(270354))).Invoke(type.Name);
            }
        }

        public partial class IRLambdaType : IRType
        {
            /// <summary>
            /// Builds a lambda type with both input and output types wrapped in Some; the values
            /// are wrapped as given, so a null inputType becomes Some(null) rather than None.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType Create(IRContext irContext, IRType inputType, IRType outputType)
            {
                return new IRLambdaType(irContext, FSharpOption<IRType>.Some(inputType), FSharpOption<IRType>.Some(outputType));
            }

            /// <summary>
            /// Builds a lambda type whose input and output are both None, passed as null, which is
            /// the F# representation of an absent option.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static IRType Create(IRContext irContext)
            {
                return new IRLambdaType(irContext, null, null);
            }
        }
    }
}
