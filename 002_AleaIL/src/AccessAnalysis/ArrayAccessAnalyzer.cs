using System.Collections.Generic;
using System.Linq;
using System.Reflection.Emit;
using Alea.IL.Assembler;
using Alea.IL.StackAnalysis;

namespace Alea.IL.AccessAnalysis
{
    /// <summary>
    /// Finds the array accesses of a method from the values that the stack analyzer, run before it
    /// on each instruction, pops and pushes.
    /// </summary>
    internal class ArrayAccessAnalyzer : IAnalyzer
    {
        private readonly StackAnalyzer _stackAnalyzer;
        private readonly Dictionary<BasicBlock, List<ArrayAccess>> _accessesByBlock = new Dictionary<BasicBlock, List<ArrayAccess>>();
        private List<ArrayAccess> _blockAccesses;

        internal ArrayAccessAnalyzer(StackAnalyzer stackAnalyzer)
        {
            _stackAnalyzer = stackAnalyzer;
        }

        internal IEnumerable<ArrayAccess> AllAccesses
        {
            get { return _accessesByBlock.Values.SelectMany(accesses => accesses).OrderBy(access => access.Instruction.Offset); }
        }

        public void StartBlock(BasicBlock basicBlock)
        {
            _blockAccesses = new List<ArrayAccess>();
            _accessesByBlock[basicBlock] = _blockAccesses;
        }

        public void Instruction(Instruction instruction)
        {
            var opCode = instruction.OpCode;
            // The array lies below the index (and the value), so it is the last value popped.
            if (opCode == OpCodes.Newarr)
                _blockAccesses.Add(new ArrayCreateAccess(_stackAnalyzer.Pushed.Single(), instruction));
            else if (opCode.Name.StartsWith("ldelem"))
                _blockAccesses.Add(new ArrayReadAccess(_stackAnalyzer.Popped.Last(), instruction));
            else if (opCode.Name.StartsWith("stelem"))
                _blockAccesses.Add(new ArrayWriteAccess(_stackAnalyzer.Popped.Last(), instruction));
            else if (opCode.MatchesAny(OpCodes.Call, OpCodes.Callvirt, OpCodes.Newobj))
                foreach (var argument in _stackAnalyzer.Popped.Where(value => value.Type.IsArray))
                    _blockAccesses.Add(new ArrayArgumentAccess(argument, instruction));
        }

        public void EndBlock(BasicBlock basicBlock)
        {
        }

        public void ConsolidatePhis()
        {
        }

        /// <summary>
        /// Links each access to the next accesses of the same array on every path from it; needs the
        /// origins of the phis, so it runs after ConsolidatePhis.
        /// </summary>
        internal void SetControlFlow()
        {
            foreach (var pair in _accessesByBlock)
            {
                for (var n = 0; n < pair.Value.Count; n++)
                {
                    var access = pair.Value[n];
                    var next = pair.Value.Skip(n + 1).FirstOrDefault(access.SharesArrayWith);
                    if (next != null)
                        access.Successors.Add(next);
                    else
                        Follow(access, pair.Key.Successors, new HashSet<BasicBlock>());
                }
            }
        }

        private void Follow(ArrayAccess access, IEnumerable<BasicBlock> blocks, HashSet<BasicBlock> visited)
        {
            foreach (var block in blocks.Where(visited.Add))
            {
                List<ArrayAccess> accesses;
                var next = _accessesByBlock.TryGetValue(block, out accesses) ? accesses.FirstOrDefault(access.SharesArrayWith) : null;
                if (next != null)
                    access.Successors.Add(next);
                else
                    Follow(access, block.Successors, visited);
            }
        }
    }
}
