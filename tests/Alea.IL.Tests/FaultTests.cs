using System.Linq;
using Xunit;

namespace Alea.IL.Tests
{
    /// <summary>
    /// The rules of the flow graph and the stack analysis that the jobs rest on.
    /// </summary>
    public class FaultTests
    {
        [Fact]
        public void ABlockEndingInReturnFlowsNowhere()
        {
            var blocks = JobTests.Disassemble("Abs").BasicBlocks;

            // if (x < 0) return -x; return x;  The second return is reached only by the branch.
            Assert.False(blocks[1].HasSuccessors);
            Assert.Equal(new[] { blocks[0] }, blocks[2].Predecessors);
        }

        [Fact]
        public void StackAnalysisPopsReceiversAndMergesLoopValues()
        {
            // target[0] = x.GetHashCode(): the call of an instance method takes &x off the stack.
            var write = JobTests.Disassemble("StoreHash").Analyze().Accesses.Single();
            Assert.Equal("arg_0", write.Array.ToString());

            // do { current[i] = i; current = second; ... }  The loop writes the first array, then the second.
            var loopWrite = JobTests.Disassemble("Alternate").Analyze().Accesses.Single();
            Assert.Equal(new[] { "arg_0", "arg_1" }, loopWrite.Array.Origins.Select(origin => origin.ToString()).OrderBy(name => name));
        }
    }
}
