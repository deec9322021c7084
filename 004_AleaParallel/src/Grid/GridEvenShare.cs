using System.Text;
using Alea;

namespace Alea.Parallel.Grid
{
    /// <summary>
    /// Splits TotalGrains grains over GridSize blocks so the first BigBlocks blocks take one grain
    /// more than the rest.
    /// </summary>
    public struct GridEvenShare
    {
        public int TotalGrains;	// Number of grains at the granularity
        public int BigBlocks;		// Number of threadblocks guaranteed to get one extra grain
        public int BigShare;		// Number of items each "big" block will process
        public int NormalShare;	// Number of items each "normal" block will process
        public int NormalBaseOffset;

        public int NumItems;		// Total number of input items
        public int GridSize;		// Size of the grid in blocks

        public int BlockOffset;    // Starting partition offset for the CTA
        public int BlockEnd;       // Ending partition offset for the CTA

        public override string ToString()
        {
            return new StringBuilder()
                .AppendLine("============")
                .AppendLine($"NumItems = {NumItems}")
                .AppendLine($"TotalGrains = {TotalGrains}")
                .AppendLine($"GridSize = {GridSize}")
                .AppendLine($"BlockOffset = {BlockOffset}")
                .AppendLine($"BlockEnd = {BlockEnd}")
                .AppendLine("============")
                .ToString();
        }

        // Initializes the grid-processing descriptor for dividing work across
        // thread blocks. Consumes by granularity types (e.g., tiles)
        public void Start(int numItems, int maxGridSize, int scheduleGranularity)
        {
            // Offset and end both start at NumItems, so a block that Init never assigns gets an
            // empty range.
            NumItems = numItems;
            BlockOffset = NumItems;
            BlockEnd = NumItems;

            TotalGrains = Common.Util.DivUp(numItems, scheduleGranularity);

            // With numItems = 0 this makes GridSize zero and the division below throws.
            GridSize = DeviceFunction.Min(TotalGrains, maxGridSize);

            // Worked numbers: 10 items, granularity 2, max grid 3 give 5 grains, 1 grain per
            // block, 2 big blocks of 4 items, normal share 2, normal base 4.
            var grainsPerBlock = TotalGrains / GridSize;
            BigBlocks = TotalGrains - (grainsPerBlock * GridSize);  // Number of blocks with +1 grains
            NormalShare = grainsPerBlock * scheduleGranularity;
            NormalBaseOffset = BigBlocks * scheduleGranularity;
            BigShare = NormalShare + scheduleGranularity;
        }

        // Initializes the work for a given block id
        public void Init(int partitionId)
        {
            if (partitionId < BigBlocks)
            {
                // This threadblock gets a big share of grains (grains_per_block + 1)
                BlockOffset = partitionId * BigShare;
                BlockEnd = BlockOffset + BigShare;
                return;
            }

            if (partitionId < TotalGrains)
            {
                // This threadblock gets a normal share of grains (grains_per_block)
                BlockOffset = NormalBaseOffset + (partitionId * NormalShare);
                // Clamped because the last grain may be partial when numItems is not a multiple of
                // the granularity.
                BlockEnd = DeviceFunction.Min(NumItems, BlockOffset + NormalShare);
            }
        }

        public void BlockInit1()
        {
            Init(DeviceFunction.LinearBid1);
        }        
    }
}
