using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;

namespace Alea.IL.PDB
{
    /// <summary>
    /// The debug information of one module, read from its portable PDB.
    /// </summary>
    public class ModuleSourceInfo
    {
        // The provider owns the memory that the reader reads from.
        private readonly MetadataReaderProvider _provider;
        private readonly MetadataReader _reader;

        internal ModuleSourceInfo(MetadataReaderProvider provider)
        {
            _provider = provider;
            _reader = provider.GetMetadataReader();
        }

        /// <summary>
        /// The source information of a method of this module, found by its metadata token.
        /// </summary>
        public MethodSourceInfo GetMethodSourceInfo(MethodInfo method)
        {
            var handle = MetadataTokens.MethodDefinitionHandle(method.MetadataToken);
            var locations = new Dictionary<int, SourceLocation>();
            foreach (var point in _reader.GetMethodDebugInformation(handle).GetSequencePoints())
            {
                if (!locations.ContainsKey(point.Offset))
                    locations.Add(point.Offset, new SourceLocation(_reader.GetString(_reader.GetDocument(point.Document).Name),
                        point.StartLine, point.StartColumn, point.EndLine, point.EndColumn));
            }
            var scopes = _reader.GetLocalScopes(handle).Select(_reader.GetLocalScope).Select(scope =>
                new SourceScope(scope.StartOffset, scope.EndOffset, scope.GetLocalVariables().Select(_reader.GetLocalVariable)
                    .Select(variable => new SourceSlot(_reader.GetString(variable.Name), variable.Index)).ToList())).ToList();
            return new MethodSourceInfo(locations, scopes);
        }
    }
}
