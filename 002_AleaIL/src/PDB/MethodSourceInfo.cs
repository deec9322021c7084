using System.Collections.Generic;
using System.Linq;

namespace Alea.IL.PDB
{
    /// <summary>
    /// The sequence points and scopes that the PDB holds for one method.
    /// </summary>
    public class MethodSourceInfo
    {
        private readonly Dictionary<int, SourceLocation> _locations;
        private readonly List<SourceScope> _scopes;

        /// <param name="locations">The sequence points by IL offset.</param>
        /// <param name="scopes">The scopes, outer ones first where two start at one offset.</param>
        internal MethodSourceInfo(Dictionary<int, SourceLocation> locations, List<SourceScope> scopes)
        {
            _locations = locations;
            _scopes = scopes;
        }

        /// <summary>
        /// The location of the sequence point at the offset, or null where none starts there.
        /// </summary>
        public SourceLocation GetInstructionLocation(int offset)
        {
            SourceLocation location;
            return _locations.TryGetValue(offset, out location) ? location : null;
        }

        /// <summary>
        /// Marks each instruction (in offset order) with the scopes it opens and the number of
        /// scopes it closes. Returns the number of scopes that no instruction closes, since they
        /// reach the end of the method.
        /// </summary>
        public int DIScopeAnalyze(Instruction[] instructions)
        {
            foreach (var instruction in instructions)
            {
                instruction.ResetScopes();
                instruction.DecScopes = _scopes.Count(scope => scope.EndOffset == instruction.Offset);
                instruction.IncScopes.AddRange(_scopes.Where(scope => scope.StartOffset == instruction.Offset));
            }
            return _scopes.Count(scope => instructions.All(instruction => instruction.Offset != scope.EndOffset));
        }
    }
}
