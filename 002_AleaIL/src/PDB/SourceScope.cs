using System.Collections.Generic;

namespace Alea.IL.PDB
{
    /// <summary>
    /// A lexical scope of a method: the IL offsets from StartOffset up to, not including,
    /// EndOffset, and the local variables declared in it.
    /// </summary>
    public class SourceScope
    {
        public List<SourceSlot> Slots { get; private set; }
        internal int StartOffset { get; private set; }
        internal int EndOffset { get; private set; }

        internal SourceScope(int startOffset, int endOffset, List<SourceSlot> slots)
        {
            StartOffset = startOffset;
            EndOffset = endOffset;
            Slots = slots;
        }
    }
}
