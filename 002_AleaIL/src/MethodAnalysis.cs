using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Alea.IL.AccessAnalysis;

namespace Alea.IL
{
    /// <summary>
    /// The result of MethodDisassembly.Analyze: the basic blocks and the array accesses found in
    /// them.
    /// </summary>
    public class MethodAnalysis
    {
        public BlockCollection BasicBlocks { get; private set; }

        public ReadOnlyCollection<ArrayAccess> Accesses { get; private set; }

        public MethodAnalysis(BlockCollection basicBlocks, IEnumerable<ArrayAccess> accesses)
        {
            BasicBlocks = basicBlocks;
            Accesses = accesses.ToList().AsReadOnly();
        }
    }
}
