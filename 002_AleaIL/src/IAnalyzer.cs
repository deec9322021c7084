namespace Alea.IL
{
    /// <summary>
    /// An analysis that CilAnalysis runs over the basic blocks of a method: StartBlock, Instruction
    /// for each instruction of the block, EndBlock; ConsolidatePhis once all blocks are done.
    /// </summary>
    public interface IAnalyzer
    {
        void StartBlock(BasicBlock basicBlock);

        void Instruction(Instruction instruction);

        void EndBlock(BasicBlock basicBlock);

        void ConsolidatePhis();
    }
}
