/*
 * Translates one IL basic block into an LLVM basic block and sets up a per-method builder that
 * disassembles a method into such blocks. Each block builder owns its LLVM block and is chained to
 * its neighbours by LinkPairwise. Predecessors record their evaluation stacks through
 * AddBranchIncoming before the block is built. Build then merges those stacks, emits every IL
 * instruction and finishes with a terminator, running once per block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Alea.IL;
using static Alea.Constructs;

namespace Alea
{
    public static partial class ILBuilders
    {
        [Serializable]
        [Sealed]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        internal sealed class CIRBasicBlockBuilder
        {
            internal IRBasicBlock irBasicBlock;
            internal BasicBlock ilBasicBlock;
            internal string name;
            internal Instruction[] ilInstructions;
            internal Instruction ilLastInstruction;
            /// <summary>
            /// None (null) when this block has no successor, as for the last block passed to
            /// LinkPairwise; the Next getter throws in that case.
            /// </summary>
            internal FSharpOption<CIRBasicBlockBuilder> next;
            /// <summary>
            /// None (null) when this block has no predecessor, as for the first block passed to
            /// LinkPairwise; the Prev getter throws in that case.
            /// </summary>
            internal FSharpOption<CIRBasicBlockBuilder> prev;
            /// <summary>
            /// One entry per incoming edge that carried a non-empty stack: the predecessor's LLVM
            /// block handle and the IR values on its stack at the jump.
            /// </summary>
            internal List<Tuple<IntPtr, Stack<IRValue>>> irBranchIncomings;
            /// <summary>
            /// Set by Build, so later edges into this block are handled as arriving after its body
            /// was emitted.
            /// </summary>
            internal bool doneBuild;
			
            internal Instruction[] ILInstructions
            {
                get
                {
                    // Reads the IL block again and returns a new array on each call, unlike the
                    // ilInstructions field captured at construction.
                    return ilBasicBlock.Instructions.ToArray();
                }
            }
			
            internal string Name
            {
                get
                {
                    return name;
                }
            }
			
            internal IRBasicBlock IRBasicBlock
            {
                get
                {
                    return irBasicBlock;
                }
            }
			
            internal IntPtr LLVMBasicBlock
            {
                get
                {
                    return irBasicBlock.LLVM;
                }
            }
			
            public override string ToString()
            {
                // For a block named "L1" this gives "_L1".
                return $"_{name}";
            }
			
            internal CIRBasicBlockBuilder Next
            {
                get
                {
                    FSharpOption<CIRBasicBlockBuilder> next_ = next;
                    if (next_ == null)
                    {
                        throw new Exception("next should not be null");
                    }
					
                    return next_.Value;
                }
                set
                {
                    next = FSharpOption<CIRBasicBlockBuilder>.Some(value);
                }
            }
			
            internal CIRBasicBlockBuilder Prev
            {
                get
                {
                    FSharpOption<CIRBasicBlockBuilder> prev_ = prev;
                    if (prev_ == null)
                    {
                        throw new Exception("prev should not be null");
                    }
					
                    return prev_.Value;
                }
                set
                {
                    prev = FSharpOption<CIRBasicBlockBuilder>.Some(value);
                }
            }
            /// <summary>
            /// For blocks A, B, C this sets A.next=B, B.prev=A, B.next=C and C.prev=B; A keeps no
            /// prev and C keeps no next.
            /// </summary>
            internal static void LinkPairwise(IEnumerable<CIRBasicBlockBuilder> blocks)
            {
                foreach (var tuple in SeqModule.Pairwise(blocks))
                {
                    tuple.Item1.next = FSharpOption<CIRBasicBlockBuilder>.Some(tuple.Item2);
                    tuple.Item2.prev = FSharpOption<CIRBasicBlockBuilder>.Some(tuple.Item1);
                }
            }
			
            internal void AddBranchIncoming(IntPtr llvmPred, Stack<IRValue> llvmPredStack)
            {
			
                // An edge with an empty stack is not recorded, so it adds nothing to
                // MergeIncoming.
                if (llvmPredStack.Count > 0)
                {
                    if (doneBuild)
                    {
                        var predStackSize = 0;
                        // The expected stack depth is taken from the first recorded incoming, or 0
                        // if none has been recorded yet.
                        switch (irBranchIncomings.Count)
                        {
                            case 0:
                                predStackSize = 0;
                                break;
                            default:
                                predStackSize = irBranchIncomings[0].Item2.Count;
                                break;
                        }
						
                        if (predStackSize != llvmPredStack.Count)
                        {
                            // Formats the two depths through ReportCountMismatch when the new
                            // edge's depth differs from the recorded one.
                            var report = PrintfModule.PrintFormatToStringThen(new ReportCountMismatch(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, Unit>>, Unit, string, Unit>("predStackSize=%d, llvmPredStack.Count=%d"));
                            FSharpFunc<int, int>.InvokeFast(report, predStackSize, llvmPredStack.Count);
                        }
                        else 
                        {
                            var report = PrintfModule.PrintFormatToStringThen(new ReportIncomingMismatch(), new PrintfFormat<FSharpFunc<IntPtr, FSharpFunc<Stack<IRValue>, Unit>>, Unit, string, Unit>("addEdge llvmPred=%A, llvmPredStack=%A"));
                            FSharpFunc<IntPtr, Stack<IRValue>>.InvokeFast(report, llvmPred, llvmPredStack);
                        }
                    }
					
                    var builders = irBranchIncomings;
                    // Each already recorded incoming is visited by BlockStackMatcher together with
                    // the new predecessor and its stack before the new pair is appended.
                    SeqModule.Iterate(new BlockStackMatcher(llvmPred, llvmPredStack), builders);
                    irBranchIncomings.Add(Tuple.Create(llvmPred, llvmPredStack));							
                }
            }
			
            internal void Build(CIRFunctionBuildingContext ctx)
            {
                // Guards against building the same block twice when it is reached along several
                // paths.
                if (!doneBuild) 
                {
                    if (Settings.Instance.Diagnostics.Trace)
                    {
                        Console.WriteLine($"BUILD BasicBlock: {name}, #Incomings: {irBranchIncomings.Count}");
                    }

                    var bldr = ctx.ModuleContext.IRBuilder.LLVM;
                    var bb = irBasicBlock.LLVM;
                    // The shared IR builder is moved to this block, so everything emitted below
                    // lands here.
                    LLVMInterop.PositionBuilderAtEnd.Value.Invoke(bldr, bb);
                    // Incoming stacks must be merged before any instruction runs, because the
                    // instructions read the evaluation stack held in ctx.StackValue.
                    ctx.StackValue.MergeIncoming(ctx, irBranchIncomings);

                    var instrs = ilInstructions;
                    if (instrs == null)
                        throw new ArgumentNullException("instrs");
					
                    var instrCount = instrs.Length;
                    // Every instruction is emitted, the last one included; BuildBlockTerminator then
                    // only adds the jump to the next block when the last one does not end the block.
                    for (var i = 0; i < instrCount; ++i)
                    {
                        EmitInstruction(this, ctx, instrs[i]);
                    }
					
                    // Marked built before the terminator is emitted, so an edge that the
                    // terminator adds back to this same block takes the already-built path in
                    // AddBranchIncoming.
                    doneBuild = true;
					
                    // build last instruction
                    CIRBranchInstructionBuilder.BuildBlockTerminator(ctx, this, ilLastInstruction);
                }
            }

            /// <summary>
            /// A builder for one IL block: its LLVM block is appended to the function being defined, under
            /// the IL block's name.
            /// </summary>
            internal CIRBasicBlockBuilder(IRModuleBuildingContext ctx, BasicBlock ilBasicBlock)
            {
                this.ilBasicBlock = ilBasicBlock;
                this.name = ilBasicBlock.Name;
                this.ilInstructions = ilBasicBlock.Instructions.ToArray();
                // An IL block with no instructions makes this index throw, so every block must
                // hold at least one instruction.
                this.ilLastInstruction = this.ilInstructions[this.ilInstructions.Length - 1];
                IntPtr llvmFunction = ctx.CurrentIRFunctionBuildingContext.FunctionPointer.LLVM;
                // The LLVM block is appended to the function currently being built in the module
                // context, so that function must be set before any block builder is made.
                this.irBasicBlock = new IRBasicBlock(LLVMInterop.AppendBasicBlockInContext.Value.Invoke(ctx.IRContext.LLVM, llvmFunction, this.name), this.name);
                this.irBranchIncomings = new List<Tuple<IntPtr, Stack<IRValue>>>();
            }
        }
		
        [Serializable]
        [CompilationMapping(SourceConstructFlags.ObjectType)]
        [Sealed]
        internal sealed partial class CIRFunctionBuilder
        {
            internal System.Reflection.MethodInfo methodInfo;
            internal MethodDisassembly ilMethodDisassembly;
            internal IRModuleBuildingContext ctx;
            internal BlockCollection ilBasicBlocks;
            internal  FSharpList<System.Reflection.ParameterInfo> paramInfos;

            /// <summary>A builder for one method: its IL is disassembled and split into basic blocks.</summary>
            internal CIRFunctionBuilder(IRModuleBuildingContext ctx, System.Reflection.MethodInfo methodInfo)
            {
                this.ctx = ctx;
                this.methodInfo = methodInfo;
                this.ilMethodDisassembly = Alea.IL.Assembler.Disassembler.Disassemble(methodInfo);
                this.ilBasicBlocks = this.ilMethodDisassembly.BasicBlocks;
                // Parameters are kept as an F# list in declaration order.
                this.paramInfos = ArrayModule.ToList(methodInfo.GetParameters());
            }
        }
    }
}
