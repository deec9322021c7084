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
            internal IRFunctionParamSlot returnSlot;

            internal FSharpList<IRFunctionParamSlot> paramSlots;

            internal IRContext irContext;

            internal Lazy<int> numParams;

            internal FSharpOption<IntPtr> tryLLVM;

            internal FSharpOption<IRFunctionType> tryFunction;

            public IRFunctionParamSlot ReturnSlot
            {
                get { return this.returnSlot; }
            }

            public FSharpList<IRFunctionParamSlot> ParamSlots
            {
                get { return this.paramSlots; }
            }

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

            public override string ToString()
            {
                var paramString =
                    string.Join("*", ListModule.Map<IRFunctionParamSlot, string>(new ParamSlotFormatter(), paramSlots).ToArray());
                var returnString = string.Format("{0}", returnSlot);
                return string.Format("({0} -> {1})", paramString, returnString);
            }

            #endregion

            public IntPtr CreateDIType(DIBuilder diBuilder, DITypeBuildHelper diHelper, IntPtr diFile, AddressSize addressSize)
            {
                    FSharpFunc<IRFunctionParamSlot, IntPtr> createParamDIType = new ParamSlotDebugType(this, diBuilder, diHelper, addressSize);
                    var diParamTypes = ArrayModule.OfList(FSharpList<IntPtr>.Cons(GetDebugTypeForParam(this, diBuilder, diHelper, addressSize, returnSlot), ListModule.Map<IRFunctionParamSlot, IntPtr>(createParamDIType, paramSlots)));
                    var diFunTypeArray = LLVMInterop.LLVMDIBuilderGetOrCreateArrayEx(diBuilder.LLVM, diParamTypes);
                    var llvmDiBuilder = diBuilder.LLVM;
                    var diType = LLVMInterop.DIBuilderCreateSubroutineType.Value.Invoke(llvmDiBuilder, diFile, diFunTypeArray);
                    return diType;
            }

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
            internal FSharpOption<IRType> outputType;

            internal FSharpOption<IRType> inputType;

            internal FSharpOption<IRLambdaType> tryLambda;

            public IRType InputType
            {
                get { return this.inputType.Value; }
            }

            public IRType OutputType
            {
                get { return this.outputType.Value; }
            }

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

            public override string ToString()
            {
                var iRLambdaType = this;
                var lambdaType = (FSharpOption<string>)iRLambdaType.Description;
                return (lambdaType == null)
                    ? "lambda type"
                    : lambdaType.Value;
            }

            #endregion

            public static IRType Create(IRContext irContext, IRType inputType, IRType outputType)
            {
                return new IRLambdaType(irContext, FSharpOption<IRType>.Some(inputType), FSharpOption<IRType>.Some(outputType));
            }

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
            internal Type clrType;

            internal FSharpOption<IRCLRObjectType> tryCLRObject;

            public Type CLRType
            {
                get { return this.clrType; }
            }

            public override FSharpOption<IRCLRObjectType> TryCLRObject
            {
                get { return this.tryCLRObject; }
            }

            #region Overrides of Object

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
            internal IRType impl;

            internal IRTypeStaticInfo staticTypeInfo;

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

            public override FSharpOption<IRDynamicType> TryDynamic
            {
                get { return FSharpOption<IRDynamicType>.Some(this); }
            }

            #region Overrides of Object

            public override string ToString()
            {
                var implType = this.impl;
                string implString;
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

            internal FSharpOption<IntPtr> diType;

            internal IRTypeStaticInfo staticInfo;

            internal bool needTrack;

            internal FSharpOption<bool> canCacheOpt;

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
        }
    }
}
