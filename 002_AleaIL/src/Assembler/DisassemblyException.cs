using System;

namespace Alea.IL.Assembler
{
    /// <summary>
    /// Thrown when a byte stream cannot be read as CIL.
    /// </summary>
    public class DisassemblyException : Exception
    {
        public DisassemblyException(string message)
            : base(message)
        {
        }
    }
}
