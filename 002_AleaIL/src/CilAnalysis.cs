/*
 * Walks the control-flow graph of a method once, starting from its single entry block. It feeds
 * each block, and each instruction in it, to every analyzer in the order the analyzers are given.
 * When all blocks are done, each analyzer merges its phi state.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alea.IL
{
    /// <summary>
    /// Runs a set of analyzers over the basic blocks of a method.
    /// </summary>
    public static class CilAnalysis
    {
        public static void Analyze(BlockCollection basicBlocks, params IAnalyzer[] analyzers)
        {
            // Single throws unless exactly one block has no predecessors, and that block is taken
            // as the method entry.
            var blockStartingWithMethodEntry = basicBlocks.Single(block => !block.HasPredecessors);
            var todo = new HashSet<BasicBlock> { blockStartingWithMethodEntry };
            var analyzedBlocks = new BlockCollection();
            while (todo.Any())
            {
                var current = todo.First();
                foreach (var analyzer in analyzers)
                    analyzer.StartBlock(current);
                foreach (var instruction in current.Instructions)
                    foreach (var analyzer in analyzers)
                        analyzer.Instruction(instruction);
                foreach (var analyzer in analyzers)
                    analyzer.EndBlock(current);
                BlockCollection.Transfer(todo, analyzedBlocks, current);
                todo.AddRange(current.Successors.Where(succ => !analyzedBlocks.Contains(succ)));
            }
            foreach (var analyzer in analyzers)
                analyzer.ConsolidatePhis();
        }
    }
}
