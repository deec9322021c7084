namespace Alea.IL.Assembler
{
    /// <summary>
    /// The kind of metadata token an opcode carries as its operand; None for opcodes without one.
    /// </summary>
    public enum OpCodeTokenType
    {
        None,
        String,
        Type,
        Method,
        Field
    }
}
