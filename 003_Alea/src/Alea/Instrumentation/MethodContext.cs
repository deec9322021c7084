/*
 * Instruments one method according to the settings that Common.MethodParam reads from it.
 * instrument logs and can dump the body. For gpuManaged methods it runs the barrier pass and then
 * the enter/leave pass, each on a new MethodBuildingContext over the same body. The barrier pass
 * builds an ILAst and turns it into a barrier tree, then prunes and merges that tree and emits
 * code for each collected barrier. The enter/leave pass wraps the body in try/finally so that the
 * finally calls ReadWriteBarrierAll unless the flag read on entry was true. Both passes expand
 * short opcodes first and compact them last.
 */
using ICSharpCode.Decompiler.ILAst;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Rocks;

namespace Alea.Instrumentation
{
    internal class MethodContext
    {
        internal ModuleContext moduleContext;
        internal MethodDefinition methodDefinition;
        internal Context context;
        internal Common.MethodParam param;

        internal MethodContext(ModuleContext moduleContext, MethodDefinition methodDefinition)
        {
            this.moduleContext = moduleContext;
            this.methodDefinition = methodDefinition;
            context = moduleContext.context;
            param = Common.MethodParam.Get(methodDefinition);
        }

        internal void Instrument()
        {
            instrument();
        }

        /// <summary>
        /// The IL AST header and tree go to LogDebug, while the rest goes to LogInfo.
        /// </summary>
        internal void dump()
        {
            context.LogInfo("===========================");
            context.LogInfo(string.Format("{0}", methodDefinition));
            context.LogInfo("-------- Custom Attributes --------");
            SeqModule.Iterate(new InstrumentationHelpers.AttributeLogger(this), methodDefinition.CustomAttributes);
            context.LogInfo("-------- Variables --------");
            SeqModule.Iterate(new InstrumentationHelpers.VariableLogger(this), methodDefinition.Body.Variables);
            context.LogInfo("-------- Instructions -----");
            SeqModule.Iterate(new InstrumentationHelpers.InstructionLogger(this), methodDefinition.Body.Instructions);
            context.LogDebug("-------- IL AST -----------");
            ILBlock block = ILAstUtil.create(methodDefinition);
            ILAstUtil.dump(new InstrumentationHelpers.DebugLogFunc(context), block);
            context.LogInfo("===========================");
        }

        internal void instrumentBarriers()
        {
            // Long branch forms keep jumps valid after instructions are inserted between branch
            // and target.
            methodDefinition.Body.SimplifyMacros();
            BarrierNode root = BarrierUtil.transform(new InstrumentationHelpers.MethodAccessGetter(this), ILAstUtil.create(methodDefinition));
            var builder = new MethodBuildingContext(moduleContext, methodDefinition);

            // Each dump stage runs when either dump flag is set, and shows the tree before
            // pruning, after the first merge and after all pruning.
            if (param.dumpOriginalFlag || param.dumpInstrumentedFlag)
            {
                BarrierUtil.dump(new InstrumentationHelpers.InstructionFetcher(builder), new InstrumentationHelpers.DebugLogFuncB(context), root);
            }

            BarrierNode withoutEmpty = BarrierUtil.optimizeRemoveEmptyNode(root);
            BarrierNode merged = BarrierUtil.optimizeMergeSequences(withoutEmpty);

            if (param.dumpOriginalFlag || param.dumpInstrumentedFlag)
            {
                BarrierUtil.dump(new InstrumentationHelpers.InstructionFetcherB(builder), new InstrumentationHelpers.DebugLogFuncC(context), merged);
            }

            // Merging runs again on the reduced tree before barriers are deleted by host access.
            BarrierNode withoutBlocks = BarrierUtil.optimizeDeleteBlocksByHostAccess(merged);
            BarrierNode mergedAgain = BarrierUtil.optimizeMergeSequences(withoutBlocks);
            BarrierNode optimized = BarrierUtil.optimizeDeleteBarriersByHostAccess(mergedAgain);

            if (param.dumpOriginalFlag || param.dumpInstrumentedFlag)
            {
                BarrierUtil.dump(new InstrumentationHelpers.InstructionFetcherC(builder), new InstrumentationHelpers.DebugLogFuncD(context), optimized);
            }

            Barrier[] barriers = BarrierUtil.collect(optimized);

            if (param.dumpOriginalFlag || param.dumpInstrumentedFlag)
            {
                context.LogDebug("========== Barriers ==========");
                foreach (Barrier barrier in barriers)
                {
                    context.LogDebug(barrier.ToString(new InstrumentationHelpers.InstructionFetcherD(builder)));
                }
                context.LogDebug("==============================");
            }

            // Every action is created before the first one runs and edits the body.
            var actions = new FSharpFunc<Unit, Unit>[barriers.Length];
            for (int index = 0; index < barriers.Length; index++)
            {
                actions[index] = InstrumentationHelpers.CreateBarrierAction(this, builder, barriers[index]);
            }
            foreach (FSharpFunc<Unit, Unit> action in actions)
            {
                action.Invoke(null);
            }

            // The first instrumented instruction, which is the third in an instance constructor,
            // is replaced by a sequence built from it.
            Instruction firstInstruction = SeqModule.Head(builder.instructions());
            builder.ReplaceInstruction(firstInstruction, new InstrumentationHelpers.ResetFirstSequence(builder, firstInstruction, null, null, 0, null));
            // The operand and exception-handler rewrites run after all replacements, so they see
            // the final instruction list.
            SeqModule.Iterate(new InstrumentationHelpers.ReplaceOperandFunc(builder), builder.instructions());
            SeqModule.Iterate(new InstrumentationHelpers.ExceptionHandlerRewriter(builder), methodDefinition.Body.ExceptionHandlers);
            // Zero-initialisation makes the added flag and cache locals start at false and null.
            methodDefinition.Body.InitLocals = true;
            methodDefinition.Body.OptimizeMacros();
        }

        internal void instrumentEnterLeave()
        {
            methodDefinition.Body.SimplifyMacros();
            var builder = new MethodBuildingContext(moduleContext, methodDefinition);

            TypeReference returnType = methodDefinition.ReturnType;
            FSharpOption<VariableDefinition> returnVariable;
            // A void or missing return type needs no slot; otherwise a local of the return type
            // holds the value across the finally.
            if (returnType == null || returnType.Equals(moduleContext.moduleDefinition.TypeSystem.Void))
            {
                returnVariable = null;
            }
            else
            {
                returnVariable = FSharpOption<VariableDefinition>.Some(builder.acquireVariable(methodDefinition.ReturnType));
            }
            bool hasReturnValue = returnVariable != null;

            VariableDefinition flagVariable = builder.acquireVariable(moduleContext.moduleDefinition.TypeSystem.Boolean);
            Instruction getFlag = Instruction.Create(OpCodes.Call, moduleContext.GetInManagedFlagMethod);
            Instruction storeFlag = Instruction.Create(OpCodes.Stloc, flagVariable);
            // The appended tail is ldloc flag; brtrue endfinally; call barrier; endfinally; then
            // ldloc of the return value if there is one, then ret.
            Instruction endFinally = Instruction.Create(OpCodes.Endfinally);
            FSharpOption<Instruction> loadReturnValue = OptionModule.Map(new InstrumentationHelpers.LoadReturnValueFunc(), returnVariable);
            Instruction ret = Instruction.Create(OpCodes.Ret);
            // The first instruction after endfinally, which is where the handler region ends.
            Instruction handlerEnd = hasReturnValue ? loadReturnValue.Value : ret;
            Instruction loadFlag = Instruction.Create(OpCodes.Ldloc, flagVariable);
            Instruction skipBarrier = Instruction.Create(OpCodes.Brtrue, endFinally);
            Instruction callBarrier = Instruction.Create(OpCodes.Call, moduleContext.ReadWriteBarrierAllMethod);

            // Runs before the prologue and tail are added, so only the instructions already in the
            // body are offered to the selector.
            builder.Instrument(new InstrumentationHelpers.ReturnRewriteSelector(returnVariable, hasReturnValue, handlerEnd));

            // Taken before the flag code is inserted, so reading and storing the flag happen
            // outside the protected region.
            Instruction tryStart = SeqModule.Head(builder.instructions());
            // Inserting storeFlag before tryStart and then getFlag before storeFlag gives call,
            // stloc, tryStart.
            builder.ilProcessor.InsertBefore(tryStart, storeFlag);
            builder.ilProcessor.InsertBefore(storeFlag, getFlag);
            methodDefinition.Body.Instructions.Add(loadFlag);
            methodDefinition.Body.Instructions.Add(skipBarrier);
            methodDefinition.Body.Instructions.Add(callBarrier);
            methodDefinition.Body.Instructions.Add(endFinally);
            OptionModule.Iterate(new InstrumentationHelpers.InstructionListAdder(methodDefinition.Body.Instructions), loadReturnValue);
            methodDefinition.Body.Instructions.Add(ret);

            // The try covers tryStart up to but not including loadFlag, and the handler runs from
            // loadFlag through endfinally, ending before handlerEnd.
            var handler = new ExceptionHandler(ExceptionHandlerType.Finally);
            handler.TryStart = tryStart;
            handler.TryEnd = loadFlag;
            handler.HandlerStart = loadFlag;
            handler.HandlerEnd = handlerEnd;
            methodDefinition.Body.ExceptionHandlers.Add(handler);
            methodDefinition.Body.InitLocals = true;
            methodDefinition.Body.OptimizeMacros();
        }

        /// <summary>
        /// The original dump happens before any change. The instrumented dump, and all
        /// instrumentation, happen only for gpuManaged methods, with barriers always before
        /// enter/leave.
        /// </summary>
        internal void instrument()
        {
            context.LogInfo(string.Format("Instrumenting {0}...", methodDefinition));
            if (param.dumpOriginalFlag)
            {
                dump();
            }
            if (param.gpuManaged)
            {
                instrumentBarriers();
                instrumentEnterLeave();
                if (param.dumpInstrumentedFlag)
                {
                    dump();
                }
            }
        }
    }
}
