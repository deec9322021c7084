namespace Alea.IL.PDB
{
    /// <summary>
    /// The source span of a sequence point. A hidden sequence point keeps the PDB's line 0xfeefee.
    /// </summary>
    public class SourceLocation
    {
        public string FilePath { get; private set; }
        public int BeginLine { get; private set; }
        public int BeginColumn { get; private set; }
        public int EndLine { get; private set; }
        public int EndColumn { get; private set; }

        internal SourceLocation(string filePath, int beginLine, int beginColumn, int endLine, int endColumn)
        {
            FilePath = filePath;
            BeginLine = beginLine;
            BeginColumn = beginColumn;
            EndLine = endLine;
            EndColumn = endColumn;
        }
    }
}
