/*
 * Compiles F# quotation expressions into LLVM IR functions and writes CLR objects into unmanaged
 * buffers. Range loops go to a scoped loop builder, while counted loops are unrolled at compile
 * time over constant bounds. A function is declared once per name and cached in the context's
 * IRResources table. Define then needs that declared pointer: it binds the parameter slots, emits
 * the body from an entry block, and for kernels adds a named-metadata annotation. The marshaler
 * singleton tries a custom marshaler on the object, then marshaler attributes, then builders
 * registered for the object's exact runtime type, stopping at the first that returns Some.
 */
using System;
using System.Threading;
using static Alea.Constructs;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Quotations;
using IntrinsicFunctions = Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions;

namespace Alea
{
  public static partial class Builders
  {
  public sealed partial class IRInstructionBuilder
    {
        /// <summary>
        /// Makes a fresh loop variable with the same name and type as irLoopVar, whose option flag
        /// comes from the embedded data, and hands the unevaluated start, end and body to
        /// ForLoopBuilder inside a scoped block, so the bounds are evaluated by that builder and
        /// not here.
        /// </summary>
        internal IRValue EmitRangeLoop(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> recur, IRModuleBuildingContext context, FSharpVar irLoopVar, FSharpExpr irStart, FSharpExpr irEnd, FSharpExpr irBody)
        {
            FSharpVar itVar = new FSharpVar(irLoopVar.Name, irLoopVar.Type, FSharpOption<bool>.Some(Licensing.EmbeddedData.GetValue(116847) != 0));

            return this.InScopedBlock<IRValue>(context, new ForLoopBuilder(this, recur, context, irStart, irEnd, irBody, itVar));
        }

        /// <summary>
        /// Unrolls the loop at compile time: both bounds are evaluated through recur, must be LLVM
        /// integer constants, and the body is emitted once per value of i, so no runtime loop
        /// instructions are produced.
        /// </summary>
        internal IRValue EmitCountedLoop(FSharpFunc<IRModuleBuildingContext, FSharpFunc<FSharpExpr, IRValue>> recur, IRModuleBuildingContext context, FSharpVar irLoopVar, FSharpExpr irStart, FSharpExpr irEnd, FSharpExpr irBody)
        {
            FSharpVar itVar = new FSharpVar(irLoopVar.Name, irLoopVar.Type, FSharpOption<bool>.Some(Licensing.EmbeddedData.GetValue(116851) != 0));

            IRValue irStartEval = FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(recur, context, irStart);
            IRValue irEndEval = FSharpFunc<IRModuleBuildingContext, FSharpExpr>.InvokeFast<IRValue>(recur, context, irEnd);

            // If start is not constant the flag from the embedded data decides alone; otherwise
            // end's constancy, taken as 0 or 1, is compared with another embedded value, and a
            // true result stops compilation with an exception.
            bool invalidBounds = !irStartEval.IsConstantLLVM
                ? Licensing.EmbeddedData.GetValue(116855) != 0
                : (irEndEval.IsConstantLLVM ? 1 : 0) == Licensing.EmbeddedData.GetValue(116859);
            if (invalidBounds)
                throw new Exception("For loop with constant bounds were not eliminated.");

            nint irStartValue0 = irStartEval.LLVM;
            // LLVM returns the constant as a sign-extended 64-bit value; the cast to int keeps
            // only its low 32 bits.
            int irStartValue = (int)LLVMInterop.ConstIntGetSExtValue.Value.Invoke(irStartValue0);
            nint irEndValue0 = irEndEval.LLVM;
            int irEndValue = (int)LLVMInterop.ConstIntGetSExtValue.Value.Invoke(irEndValue0);

            int i = irStartValue;
            // Nothing is emitted when end is below start; otherwise i advances by an embedded step
            // and the loop ends only when i equals end plus an embedded offset exactly, so step
            // and offset must let i land on that value.
            if (irEndValue >= i)
            {
                do
                {
                    // A new thunk is built for each iteration with the current i, so every copy of
                    // the body is emitted against its own constant value of the loop variable.
                    this.InScopedBlock<Unit>(context, new ForLoopIterationThunk(recur, context, irBody, itVar, i));
                    i = i + Licensing.EmbeddedData.GetValue(116863);
                } while (i != irEndValue + Licensing.EmbeddedData.GetValue(116867));
            }

            // The unrolled loop yields no value, so callers get a nop as the loop's result.
            return IRCommonInstructionBuilder.Instance.BuildNop(context);
        }

        /// <summary>
        /// Generic in T so it can stand in any expression position; it never returns and throws
        /// with a message from the string pool.
        /// </summary>
        internal T ThrowUnsupported<T>(IRModuleBuildingContext context, FSharpExpr expr)
        {
            throw new Exception(Licensing.StringPool.GetString(74578));
        }
    }

  
  [Serializable]
  public sealed partial class IRFunctionBuilder
    {
        /// <summary>
        /// Singleton storage; Instance reads it only after initState has reached a threshold from
        /// the embedded data, else FailStaticInit is called.
        /// </summary>
        internal static Lazy<IRFunctionBuilder> lazyInstance;
        internal static int initState;
        /// <summary>
        /// Stores a value from the embedded data into BuilderBootstrap.Version and reads it back.
        /// </summary>
        static IRFunctionBuilder()
        {
            Licensing.BuilderBootstrap.Version = Licensing.EmbeddedData.GetValue(117055);
            _ = Licensing.BuilderBootstrap.Version;
        }
        public static IRFunctionBuilder Instance
        {
            get
            {
                if (Volatile.Read(ref initState) < Licensing.EmbeddedData.GetValue(116931))
                    IntrinsicFunctions.FailStaticInit();
                return lazyInstance.Value;
            }
        }
        /// <summary>
        /// Returns the cached value when the name is already in IRResources, whatever
        /// irFunctionType is passed, so a name maps to the first declaration only.
        /// </summary>
        public IRValue Declare(IRModuleBuildingContext ctx, string functionName, IRType irFunctionType)
        {
           
            if (ctx.IRResources.ContainsKey(functionName))
                return ctx.IRResources[functionName];
 
            // The function is addressed through a pointer in the Code address space, with
            // qualifier flags taken from the embedded data.
            var irPointerType = IRPointerType.Create(ctx.IRContext, ctx.CompileOptions.AddressSize, irFunctionType, new TypeQualifier(Licensing.EmbeddedData.GetValue(116935) != 0, Licensing.EmbeddedData.GetValue(116939) != 0), FSharpOption<AddressSpace>.Some(AddressSpace.Code), null);
            var irFunctionPointer = default(IRValue);
       
            // A detached context gets a value that carries only the pointer type and no LLVM
            // handle; an attached one adds a real function to the LLVM module.
            if (!ctx.Attached)
                irFunctionPointer = new IRValue(irPointerType);
            else
            {
                nint irFunctionPointer0 = LLVMInterop.AddFunction.Value.Invoke(ctx.IRModule.LLVM, functionName, irFunctionType.LLVM);
     
                irFunctionPointer = new IRValue(irFunctionPointer0, irPointerType);


            }
          
            // Cached in both cases, so a later Declare of the same name returns this value without
            // touching LLVM.
            ctx.IRResources.Add(functionName, irFunctionPointer);
            return irFunctionPointer;
        }

    
        /// <summary>
        /// Marks a function by appending a three-operand metadata node (function, a pooled string,
        /// an integer constant) to a named metadata list of the module; a detached context adds
        /// nothing.
        /// </summary>
        public void AnnotateKernel(IRModuleBuildingContext ctx, IRValue irFunctionPointer)
        {
            if (ctx.Attached)
            {
               
                nint[] nodes =
                {
                    irFunctionPointer.LLVM,
                    LLVMInterop.MDStringInContext.Value.Invoke(ctx.IRContext.LLVM, Licensing.StringPool.GetString(74603), (uint)Licensing.EmbeddedData.GetValue(116943)),
                    IRCommonInstructionBuilder.Instance.BuildConstant(ctx, Licensing.EmbeddedData.GetValue(116947)).LLVM
                };
                nint irFunctionAnnotation = LLVMInterop.LLVMMDNodeInContextEx(ctx.IRContext.LLVM,nodes);
                LLVMInterop.AddNamedMetadataOperand.Value.Invoke(ctx.IRModule.LLVM, Licensing.StringPool.GetString(74616), irFunctionAnnotation);

              
              
            }
        }
        /// <summary>
        /// Records an alignment for one parameter on the same named metadata list as
        /// AnnotateKernel, packing both numbers into one integer operand.
        /// </summary>
        public void AnnotateAlign(IRModuleBuildingContext ctx, IRValue irFunctionPointer, int index, int alignment)
        {
            if (ctx.Attached)
            {
           
                // The index is shifted left by an embedded amount s and OR-ed with alignment, so
                // index 2 and alignment 16 give (2 << s) | 16; alignment must fit below bit s or
                // it mixes with the index bits.
                int tag = index << Licensing.EmbeddedData.GetValue(116951) | alignment;
                nint[] nodes =
                {
                    irFunctionPointer.LLVM,
                    LLVMInterop.MDStringInContext.Value.Invoke(ctx.IRContext.LLVM, Licensing.StringPool.GetString(74649), (uint)Licensing.EmbeddedData.GetValue(116955)),
                    IRCommonInstructionBuilder.Instance.BuildConstant(ctx, tag).LLVM
                };
                nint irFunctionAnnotation = LLVMInterop.LLVMMDNodeInContextEx(ctx.IRContext.LLVM,nodes);
                LLVMInterop.AddNamedMetadataOperand.Value.Invoke(ctx.IRModule.LLVM, Licensing.StringPool.GetString(74616), irFunctionAnnotation);



            }
        }
        public void Define(IRModuleBuildingContext ctx, IRValue irFunctionPointer, FSharpExpr functionExpr, bool isKernel, FSharpOption<bool> isInlined)
        {
            // LambdasPattern splits curried lambdas into parameter groups and the innermost body;
            // any expression that is not a lambda is rejected.
            var lambdaPattern = DerivedPatternsModule.LambdasPattern(functionExpr);
         

            Tuple<FSharpList<FSharpList<FSharpVar>>, FSharpExpr> lamdbdaPattern;
            if (lambdaPattern != null)
                lamdbdaPattern = new Tuple<FSharpList<FSharpList<FSharpVar>>, FSharpExpr>(lambdaPattern.Value.Item1, lambdaPattern.Value.Item2);
            else
                throw new Exception("Invalid function body.");

          
            // The body becomes a converter that emits IR from a basic block and passes its value
            // to a continuation; no source description is given.
            Define(ctx, irFunctionPointer, lamdbdaPattern.Item1, CreateExpressionConverter<IRBasicBlock, Unit>(ctx, lamdbdaPattern.Item2), isKernel, isInlined, null);

       
        }
        /// <summary>
        /// Defines the body of a declared function. The parameter groups are bound to the
        /// function's parameter slots (after the hidden result pointer of a by-reference return),
        /// buildBody emits the body from the entry block and hands its value to the continuation
        /// that emits the return. A non-kernel function is nounwind and takes the inline choice
        /// given, if any; a kernel is annotated as such, and its context gets its parameter tracker.
        /// A detached context builds nothing, and a function is defined only once.
        /// </summary>
        public void Define(IRModuleBuildingContext ctx, IRValue irFunctionPointer, FSharpList<FSharpList<FSharpVar>> paramVars, FSharpFunc<IRBasicBlock, FSharpFunc<FSharpFunc<IRValue, Unit>, Unit>> buildBody, bool isKernel, FSharpOption<bool> isInlined, FSharpOption<string> description)
        {
            if (!ctx.Attached)
                return;
            nint llvmFunction = irFunctionPointer.LLVM;
            if (LLVMInterop.CountBasicBlocks.Value.Invoke(llvmFunction) != 0)
                throw new Exception(string.Format("function {0} is already defined", irFunctionPointer));
            // Pushed before any emission so the location applies to the whole body, and popped
            // only after the function is detached.
            if (description != null)
                ctx.PushSourceLocation(description.Value);
            IRType irFunctionType = irFunctionPointer.Type.Pointer.PointeeType;
            if (!isKernel)
            {
                LLVMInterop.AddFunctionAttr.Value.Invoke(llvmFunction, LLVMInterop.__LLVMAttribute__.LLVMNoUnwindAttribute);
                if (isInlined != null)
                    LLVMInterop.AddFunctionAttr.Value.Invoke(llvmFunction, isInlined.Value ? LLVMInterop.__LLVMAttribute__.LLVMAlwaysInlineAttribute : LLVMInterop.__LLVMAttribute__.LLVMNoInlineAttribute);
            }
            // A by-reference result is the hidden parameter 0, so the source parameters start at 1.
            int paramIndexOffset = irFunctionType.Function.ReturnSlot is IRFunctionParamSlot.ByRef ? 1 : 0;
            // The tracker is installed on the current function context before AttachFunction, so
            // body emission for a kernel already sees it.
            IRFunctionBuildingContext functionCtx = ctx.CurrentIRFunctionBuildingContext;
            if (isKernel)
            {
                // One entry per parameter slot; whether each is read or written is not known.
                ParamTrackerEntry[] tracker = new ParamTrackerEntry[irFunctionType.Function.NumParams];
                for (int i = 0; i < tracker.Length; i++)
                    tracker[i] = new ParamTrackerEntry(null, null);
                functionCtx.ParamTracker = tracker;
            }
            functionCtx.AttachFunction(irFunctionPointer);
            // The builder is positioned at the end of the new entry block so parameter binding and
            // the body are emitted into it.
            nint llvmEntry = LLVMInterop.AppendBasicBlockInContext.Value.Invoke(ctx.IRContext.LLVM, llvmFunction, "entry");
            LLVMInterop.PositionBuilderAtEnd.Value.Invoke(ctx.IRBuilder.LLVM, llvmEntry);
            // Pairs each parameter group with its slot by position, offset past a hidden result
            // slot; F#'s iteri2 throws if the two lists differ in length, and functions without
            // parameters skip binding.
            if (irFunctionType.Function.NumParams > 0)
                ListModule.IterateIndexed2(new ParamSlotBinder(this, ctx, irFunctionPointer, paramIndexOffset), paramVars, irFunctionType.Function.ParamSlots);
            // The body receives the entry block, and the ReturnValueEmitter continuation is what
            // emits the function's return once the body's value is known.
            buildBody.Invoke(new IRBasicBlock(llvmEntry, "entry")).Invoke(new ReturnValueEmitter(ctx, irFunctionPointer, irFunctionType));
            functionCtx.DetachFunction();
            if (description != null)
                ctx.PopSourceLocation();
            // Annotation comes last, after the body exists and the function is detached.
            if (isKernel)
                AnnotateKernel(ctx, irFunctionPointer);
        }

        public void DefineFunction(IRModuleBuildingContext ctx, IRValue irFunctionPointer, FSharpExpr functionExpr, FSharpOption<bool> isInlined)
        {
            // The kernel flag comes from the embedded data, and the caller's inline choice is
            // passed through.
            Define(ctx, irFunctionPointer, functionExpr, Licensing.EmbeddedData.GetValue(117047) != 0, isInlined);
        }

        public void DefineKernel(IRModuleBuildingContext ctx, IRValue irFunctionPointer, FSharpExpr functionExpr)
        {
            // No inline choice is passed; the kernel branch of Define adds no function attributes
            // anyway.
            Define(ctx, irFunctionPointer, functionExpr, Licensing.EmbeddedData.GetValue(117051) != 0, null);
        }
    }

 [Serializable]
  public sealed partial class ToUnmanagedMarshaler : OverloadableBuilder<Type, ICustomToUnmanagedMarshaler>
  {
        /// <summary>
        /// Self-reference set in the constructor; TryMarshalByBuilder reaches the instance's
        /// customBuilders through it.
        /// </summary>
        internal FSharpRef<ToUnmanagedMarshaler> @this;
        internal static Lazy<ToUnmanagedMarshaler> lazyInstance;
        internal static int initState;
        internal int initialized;
        static ToUnmanagedMarshaler()
        {
            Licensing.BuilderBootstrap.Version = Licensing.EmbeddedData.GetValue(117187);
            _ = Licensing.BuilderBootstrap.Version;
        }
        public static ToUnmanagedMarshaler Instance
        {
            get
            {
                if (Volatile.Read(ref initState) < Licensing.EmbeddedData.GetValue(117059))
                    IntrinsicFunctions.FailStaticInit();
                return lazyInstance.Value;
            }
        }
        /// <summary>
        /// Refuses to run until the constructor has set initialized, then forwards the four
        /// arguments to a MarshalClosure built over this instance.
        /// </summary>
        public void Marshal<T>(ToUnmanagedMarshalContext ctx, IRType irType, T clrObject, nint buffer)
        {
            if (Volatile.Read(ref this.initialized) < Licensing.EmbeddedData.GetValue(117063))
                IntrinsicFunctions.FailInit();
            FSharpFunc<ToUnmanagedMarshalContext, IRType>.InvokeFast<T, nint, Unit>(new MarshalClosure<T>(this), ctx, irType, clrObject, buffer);
        }
        [CompilationArgumentCounts(new[] { 1, 1 })]
        internal TResult FormatUnsupported<TResult>(IRType irType, object clrObjectOrType)
        {
            // A printf-style formatter over a pooled format string whose finished text goes to
            // FailureThrower, whose result is returned.
            var format = PrintfModule.PrintFormatToStringThen<TResult, FSharpFunc<Type, FSharpFunc<IRType, TResult>>>(new FailureThrower<TResult>(), new PrintfFormat<FSharpFunc<Type, FSharpFunc<IRType, TResult>>, Unit, string, TResult, Tuple<Type,IRType>>(Licensing.StringPool.GetString(75049)));
            // The formatter is applied to the runtime type of clrObjectOrType and then to irType.
            return FSharpFunc <Type,IRType>.InvokeFast<TResult>(new FormatApplier<TResult>(format), clrObjectOrType.GetType(),irType);
        }
        [CompilationArgumentCounts(new[] { 1, 1, 1, 1, 1 })]
        internal FSharpOption<Unit> TryMarshalCustom(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>> recur, ToUnmanagedMarshalContext ctx, IRType irType, object clrObject, nint buffer)
        {
            // Some means handled: a self-referencing IR type and a null object both count as
            // marshaled with nothing written here.
            if (irType.TrySelfReference != null)
                return FSharpOption<Unit>.Some(null);
            if (clrObject != null)
            {
                var builder = clrObject as ICustomToUnmanagedMarshaler;
                if (builder != null)
                {
                   
                    var customMarshaler = builder;
                    // An object that implements the interface marshals itself, and its Some or
                    // None result is passed back unchanged.
                    return customMarshaler.Marshal(ctx, irType, clrObject, buffer);
                }
                // None lets the next strategy try the object.
                return null;
            }
            return FSharpOption<Unit>.Some(null);
        }
        [CompilationArgumentCounts(new[] { 1, 1, 1, 1, 1 })]
        internal FSharpOption<Unit> TryMarshalByAttribute(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>> recur, ToUnmanagedMarshalContext ctx, IRType irType, object clrObject, nint buffer)
        {
            // Scans the custom attributes on the object's runtime type that implement
            // ICustomToUnmanagedMarshaler, with the inherit flag from the embedded data, and
            // returns the first Some; no matching attribute gives None.
            return ArrayModule.TryPick<object, Unit>(new AttributeMarshalClosure(ctx, irType, clrObject, buffer),  clrObject.GetType().GetCustomAttributes(typeof(ICustomToUnmanagedMarshaler), Licensing.EmbeddedData.GetValue(117071) != 0));
        }
        [CompilationArgumentCounts(new[] { 1, 1, 1, 1, 1 })]
        internal FSharpOption<Unit> TryMarshalByBuilder(FSharpFunc<ToUnmanagedMarshalContext, FSharpFunc<IRType, FSharpFunc<object, FSharpFunc<nint, Unit>>>> recur, ToUnmanagedMarshalContext ctx, IRType irType, object clrObject, nint buffer)
        {
            // Builders are looked up by the object's exact runtime type, not its base types, and
            // tried in list order until one returns Some.
            if (IntrinsicFunctions.CheckThis(this.@this.contents).customBuilders.ContainsKey(clrObject.GetType()))
                return ListModule.TryPick<ICustomToUnmanagedMarshaler, Unit>(new BuilderMarshalClosure(ctx, irType, clrObject, buffer), IntrinsicFunctions.CheckThis(this.@this.contents).customBuilders[clrObject.GetType()]);
            return null;
        }

      internal ToUnmanagedMarshaler()
      {
          // The reference cell points back at the new instance, so calls that go through @this
          // reach this object.
          this.@this = new FSharpRef<ToUnmanagedMarshaler>(this);
          // Construction is over. Marshal compares this field with a threshold from the embedded data
          // and refuses calls while it is below.
          this.initialized = 1;
      }
  }
  }
}
