/*
 * Tracks the edits made to one Cecil method body while it is instrumented. ReplaceInstruction
 * splices a sequence in place of an instruction and records the first and last instruction of that
 * sequence, and it also marks every inserted instruction. Temporary locals are pooled by type: a
 * released local goes back to a queue, and a new local is added only when that queue is empty. The
 * offset map and the four lazily created flag locals are set up in the constructor. Instrument
 * collects every action before running any of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace Alea.Instrumentation
{
    internal partial class MethodBuildingContext
    {
        internal ModuleContext moduleContext;
        internal MethodDefinition methodDefinition;
        internal Context context;
        /// <summary>
        /// Maps a replaced original instruction to the first instruction of its replacement, and
        /// only the first replacement of that instruction is kept.
        /// </summary>
        internal Dictionary<Instruction, Instruction> instructionDictBegin;
        /// <summary>
        /// Maps a replaced original instruction to the last instruction of its replacement, under
        /// the same first-wins rule as instructionDictBegin.
        /// </summary>
        internal Dictionary<Instruction, Instruction> instructionDictEnd;
        /// <summary>
        /// Every instruction passed to ReplaceInstruction, including the replaced instruction
        /// itself when it appears in the new sequence.
        /// </summary>
        internal HashSet<Instruction> instructionMapIgnores;
        /// <summary>
        /// Queues of released locals, one per variable type, that acquireVariable draws from before
        /// it adds a new local.
        /// </summary>
        internal Dictionary<TypeReference, Queue<VariableDefinition>> variables;
        internal ILProcessor ilProcessor;
        /// <summary>
        /// An immutable snapshot that holds only the instructions present when the constructor ran.
        /// </summary>
        internal FSharpMap<int, Instruction> mapOffsetToInstruction;
        internal List<VariableDefinition> localObjectCacheVars;
        /// <summary>
        /// One local for each combination of read and write access, each created only when its
        /// Value is first read through GetLocalHostFlagVar.
        /// </summary>
        internal Lazy<VariableDefinition> localHostReadFlagVar;
        internal Lazy<VariableDefinition> localHostReadWriteFlagVar;
        internal Lazy<VariableDefinition> localHostWriteFlagVar;
        internal Lazy<VariableDefinition> localHostNoneFlagVar;

        /// <summary>
        /// The offset map is taken from the body as it is now, so it names the original
        /// instructions that the ILAst ranges point at.
        /// </summary>
        internal MethodBuildingContext(ModuleContext moduleContext, MethodDefinition methodDefinition)
        {
            this.moduleContext = moduleContext;
            this.methodDefinition = methodDefinition;
            context = moduleContext.context;
            instructionDictBegin = new Dictionary<Instruction, Instruction>();
            instructionDictEnd = new Dictionary<Instruction, Instruction>();
            instructionMapIgnores = new HashSet<Instruction>();
            variables = new Dictionary<TypeReference, Queue<VariableDefinition>>();
            ilProcessor = methodDefinition.Body.GetILProcessor();
            mapOffsetToInstruction = MapModule.OfSeq(SeqModule.Map(new InstrumentationHelpers.InstructionOffsetPair(), methodDefinition.Body.Instructions));
            localObjectCacheVars = new List<VariableDefinition>();
            localHostReadFlagVar = Microsoft.FSharp.Control.LazyExtensions.Create(new InstrumentationHelpers.BoolVariableFactory(this));
            localHostReadWriteFlagVar = Microsoft.FSharp.Control.LazyExtensions.Create(new InstrumentationHelpers.BoolVariableFactoryB(this));
            localHostWriteFlagVar = Microsoft.FSharp.Control.LazyExtensions.Create(new InstrumentationHelpers.BoolVariableFactoryC(this));
            localHostNoneFlagVar = Microsoft.FSharp.Control.LazyExtensions.Create(new InstrumentationHelpers.BoolVariableFactoryD(this));
        }

        internal VariableDefinition AcquireVariable(TypeReference typeReference)
        {
            return acquireVariable(typeReference);
        }

        internal VariableDefinition AcquireVariable(Type ty)
        {
            return acquireVariable(moduleContext.importTypeReference(ty));
        }

        internal void ReleaseVariable(VariableDefinition variableDefinition)
        {
            releaseVariable(variableDefinition);
        }

        /// <summary>
        /// Reverses the sequence and puts its last instruction where the old one was, then inserts
        /// each earlier one in front. For new [A,B,C] in place of X, C replaces X, B goes before C
        /// and A before B, which gives A,B,C. If X is C itself it is kept and only A and B are
        /// inserted. An empty sequence throws at the index below.
        /// </summary>
        internal void ReplaceInstruction(Instruction replacedInstruction, IEnumerable<Instruction> newInstructions)
        {
            Instruction[] reversed = SeqModule.ToArray(SeqModule.Reverse(newInstructions));
            Instruction first = reversed[reversed.Length - 1];
            Instruction last = reversed[0];

            // ContainsKey keeps the first mapping when the same instruction is replaced again,
            // because Add would throw on a duplicate key.
            if (first != replacedInstruction && !instructionDictBegin.ContainsKey(replacedInstruction))
            {
                instructionDictBegin.Add(replacedInstruction, first);
            }

            if (last != replacedInstruction && !instructionDictEnd.ContainsKey(replacedInstruction))
            {
                instructionDictEnd.Add(replacedInstruction, last);
            }

            foreach (Instruction instruction in reversed)
            {
                instructionMapIgnores.Add(instruction);
            }

            Instruction current = replacedInstruction;
            if (current != reversed[0])
            {
                ilProcessor.Replace(current, reversed[0]);
                current = reversed[0];
            }

            for (int index = 1; index < reversed.Length; index++)
            {
                ilProcessor.InsertBefore(current, reversed[index]);
                current = reversed[index];
            }
        }

        internal Dictionary<Instruction, Instruction> InstructionDictBegin
        {
            get { return instructionDictBegin; }
        }

        internal Dictionary<Instruction, Instruction> InstructionDictEnd
        {
            get { return instructionDictEnd; }
        }

        internal HashSet<Instruction> InstructionMapIgnores
        {
            get { return instructionMapIgnores; }
        }

        internal IEnumerable<Instruction> Instructions()
        {
            return instructions();
        }

        internal ILProcessor ILProcessor
        {
            get { return ilProcessor; }
        }

        /// <summary>
        /// Looks up the constructor's snapshot, so instructions added later have no entry here. A
        /// miss throws with the offset in four hex digits, so offset 26 appears as 001a.
        /// </summary>
        internal Instruction GetInstruction(int offset)
        {
            FSharpOption<Instruction> found = mapOffsetToInstruction.TryFind(offset);
            // An F# None option is null when seen from C#.
            if (found == null)
            {
                throw new Exception(string.Format("Cannot find instruction at offset {0:x4}.", offset));
            }
            return found.Value;
        }

        /// <summary>
        /// The shared lastSequencePoint ref carries the most recent sequence point across the
        /// Choose pass. The result is copied to an array before any action runs, so actions that
        /// edit the body do not change the sequence still being enumerated.
        /// </summary>
        internal void Instrument(FSharpFunc<Instruction, FSharpOption<FSharpFunc<MethodBuildingContext, Unit>>> tryGenAction)
        {
            var lastSequencePoint = new FSharpRef<FSharpOption<SequencePoint>>(null);
            Tuple<FSharpOption<SequencePoint>, FSharpFunc<MethodBuildingContext, Unit>>[] actions =
                SeqModule.ToArray(
                    SeqModule.Choose<Instruction, Tuple<FSharpOption<SequencePoint>, FSharpFunc<MethodBuildingContext, Unit>>>(
                        new InstrumentationHelpers.SequencePointAction(this, tryGenAction, lastSequencePoint),
                        instructions()));

            foreach (var action in actions)
            {
                InstrumentationHelpers.RunWithErrorLogging(this, action.Item1, action.Item2);
            }
        }

        /// <summary>
        /// Each of the four read/write combinations has its own local, so repeated calls with the
        /// same flags return the same local.
        /// </summary>
        internal VariableDefinition GetLocalHostFlagVar(bool readAccess, bool writeAccess)
        {
            if (readAccess)
            {
                if (writeAccess)
                {
                    return localHostReadWriteFlagVar.Value;
                }
                return localHostReadFlagVar.Value;
            }
            if (writeAccess)
            {
                return localHostWriteFlagVar.Value;
            }
            return localHostNoneFlagVar.Value;
        }

        /// <summary>
        /// Always adds a fresh object local, which is never pooled, and keeps it in
        /// localObjectCacheVars.
        /// </summary>
        internal VariableDefinition CreateLocalObjectCacheVar()
        {
            VariableDefinition variable = addVariable(moduleContext.importTypeReference(typeof(object)));
            localObjectCacheVars.Add(variable);
            return variable;
        }

        internal IEnumerable<Instruction> ResetLocalCacheAndFlagVars()
        {
            return new InstrumentationHelpers.ResetFlagsSequence(this, null, null, 0, null);
        }

        /// <summary>
        /// Appends to the body's locals; nothing here ever removes one.
        /// </summary>
        internal VariableDefinition addVariable(TypeReference typeReference)
        {
            var variable = new VariableDefinition(typeReference);
            methodDefinition.Body.Variables.Add(variable);
            return variable;
        }

        internal void ensureVariable(TypeReference typeReference)
        {
            if (!variables.ContainsKey(typeReference))
            {
                variables.Add(typeReference, new Queue<VariableDefinition>());
            }
        }

        /// <summary>
        /// Locals are reused first in, first out. Two int32 acquires with nothing released add two
        /// locals; after one is released, the next int32 acquire gets that local back.
        /// </summary>
        internal VariableDefinition acquireVariable(TypeReference typeReference)
        {
            ensureVariable(typeReference);
            Queue<VariableDefinition> queue = variables[typeReference];
            if (queue.Count == 0)
            {
                return addVariable(typeReference);
            }
            return queue.Dequeue();
        }

        /// <summary>
        /// Queues the local under its own VariableType, so releasing the same local twice queues it
        /// twice.
        /// </summary>
        internal void releaseVariable(VariableDefinition variableDefinition)
        {
            TypeReference variableType = variableDefinition.VariableType;
            ensureVariable(variableType);
            variables[variableType].Enqueue(variableDefinition);
        }

        /// <summary>
        /// In an instance constructor the first two instructions are left out, so callers that take
        /// Head start at the third. Both branches are lazy views of the live collection, so each
        /// enumeration sees instructions inserted since the last one.
        /// </summary>
        internal IEnumerable<Instruction> instructions()
        {
            MethodDefinition method = methodDefinition;
            bool isInstanceConstructor = method.IsConstructor && !method.IsStatic;
            if (isInstanceConstructor)
            {
                return SeqModule.Skip(2, method.Body.Instructions);
            }
            return methodDefinition.Body.Instructions.Select(instruction => instruction);
        }
    }
}
