using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Alea.IL
{
    public class BlockCollection : Collection<BasicBlock>
    {
        /// <exception cref="System.ArgumentException">Block is already part of the collection.</exception>
        /// <exception cref="System.ArgumentException">Another block with the same name is already part of the collection.</exception>
        protected override void InsertItem(int index, BasicBlock item)
        {
            // Contains uses reference equality, because BasicBlock does not override Equals.
            if (Contains(item))
                throw new System.ArgumentException("Block is already part of the collection.");
            // Some blocks may no have explicit target names
            if (!string.IsNullOrEmpty(item.Name))
            {
                var nonEmptyBlocks = this.Where(blocks => !string.IsNullOrEmpty(blocks.Name));
                var targetNames = nonEmptyBlocks.Select(blocks => blocks.Name);
                if (targetNames.Contains(item.Name))
                    throw new System.ArgumentException(string.Format("Another block with name '{0}' is already part of the collection", item.Name));
            }
            base.InsertItem(index, item);
        }

        /// <summary>
        /// Throws if no block, or more than one block, holds the instruction, so every instruction
        /// must lie in exactly one block.
        /// </summary>
        public BasicBlock FetchBlock(Instruction instruction)
        {
            return this.Single(block => block.Instructions.Contains(instruction));
        }

        /// <summary>
        /// Moves a block by removing it from one collection and adding it to the other; adding
        /// fails if the target BlockCollection already holds it.
        /// </summary>
        internal static void Transfer(ICollection<BasicBlock> from, ICollection<BasicBlock> to, BasicBlock basicBlock)
        {
            from.Remove(basicBlock);
            to.Add(basicBlock);
        }
    }
}
