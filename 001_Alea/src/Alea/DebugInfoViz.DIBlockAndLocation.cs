/*
 * These types describe debug information as immutable records: a function (name, file id, line), a
 * block (context id, line, column, file id), a source location (line, column, scope id) and a
 * local variable (context id, name, file id, line). For the first three, equality, ordering and
 * hashing are built from the same fields, so two instances are equal exactly when CompareTo
 * returns 0. Ordering compares the fields one at a time in the order of their CompilationMapping
 * indexes, and a null argument always sorts below an instance. Hashes fold the fields in the
 * reverse of that order through a shift-and-add mixing step that starts from zero. The overloads
 * taking an IComparer or IEqualityComparer ignore it and defer to the typed methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;

namespace Alea
{
    /// <summary>
    /// Debug information descriptors.
    /// </summary>
    public static partial class DebugInfoViz
    {
        /// <summary>
        /// Debug information for a function.
        /// </summary>
        public sealed partial class DISubProgram : IEquatable<DISubProgram>, IStructuralEquatable, IComparable<DISubProgram>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// Name.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string Name { get { return this.programName; } }
            /// <summary>
            /// File index.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int FileId { get { return this.fileId; } }
            /// <summary>
            /// Line Number.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int LineNumber { get { return this.lineNumber; } }

            /// <summary>
            /// Compares the name first, then the file id, then the line number, stopping at the
            /// first difference. The name comparison is ordinal, by UTF-16 code unit rather than
            /// culture, so "Main" sorts before "main" because 'M' is 77 and 'm' is 109.
            /// </summary>
            public int CompareTo(DISubProgram obj)
            {
                // Returning 1 for null places null below every instance, so a sorted list puts
                // null entries first.
                if (obj == null)
                {
                    return 1;
                }
                int result = string.CompareOrdinal(this.programName, obj.programName);
                if (result != 0)
                {
                    return result;
                }
                result = this.fileId.CompareTo(obj.fileId);
                if (result != 0)
                {
                    return result;
                }
                return this.lineNumber.CompareTo(obj.lineNumber);
            }

            /// <summary>
            /// A non-null argument of another type throws InvalidCastException from the cast, while
            /// null casts to null and yields 1.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((DISubProgram)obj);
            }

            /// <summary>
            /// The comparer argument is never used, so structural comparison gives the same order
            /// as the typed CompareTo.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                return this.CompareTo((DISubProgram)obj);
            }

            /// <summary>
            /// Each step computes hash = -1640531527 + field + (hash &lt;&lt; 6) + (hash &gt;&gt;
            /// 2), folding in line number, file id and then the name's hash, so every field affects
            /// the result. For line number 10, the first step gives -1640531527 + 10 + 0 + 0 =
            /// -1640531517. The comparer is ignored.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int hash = 0;
                hash = -1640531527 + (this.lineNumber + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.fileId + ((hash << 6) + (hash >> 2)));
                // A null name contributes 0 instead of throwing, which matches Equals treating two
                // null names as equal. The result depends on string.GetHashCode, so it is only as
                // stable across processes as that method is.
                int nameHash = this.programName != null ? this.programName.GetHashCode() : 0;
                hash = -1640531527 + (nameHash + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                // The F# generic comparer is passed only to satisfy the signature, because the
                // overload ignores it.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // The "as" cast turns any other type into null, which then returns false instead
                // of throwing.
                return this.Equals(obj as DISubProgram);
            }

            public bool Equals(DISubProgram obj)
            {
                if (obj == null)
                {
                    return false;
                }
                // string.Equals is ordinal and accepts nulls, so it agrees with CompareOrdinal
                // returning 0, and equal objects always get equal hashes.
                return string.Equals(this.programName, obj.programName)
                    && this.fileId == obj.fileId
                    && this.lineNumber == obj.lineNumber;
            }

            public override bool Equals(object obj)
            {
                DISubProgram other = obj as DISubProgram;
                if (other != null)
                {
                    return this.Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Line and column number information.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DIBlock : IEquatable<DIBlock>, IStructuralEquatable, IComparable<DIBlock>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// The fields are hidden from the debugger so the display shows only the public
            /// getters. Nothing here writes them after construction.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int blockContextId;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int blockLineNumber;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int blockColumnNumber;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int blockFileId;

            /// <summary>
            /// Create a debug information descriptor.
            /// </summary>
            public DIBlock(int contextId, int lineNumber, int columnNumber, int fileId)
            {
                // The arguments are stored without any check, so negative or zero ids and
                // positions are accepted as they are.
                this.blockContextId = contextId;
                this.blockLineNumber = lineNumber;
                this.blockColumnNumber = columnNumber;
                this.blockFileId = fileId;
            }

            /// <summary>
            /// ContextId.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public int ContextId { get { return this.blockContextId; } }
            /// <summary>
            /// Line number.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int LineNumber { get { return this.blockLineNumber; } }
            /// <summary>
            /// Column number.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int ColumnNumber { get { return this.blockColumnNumber; } }
            /// <summary>
            /// File index.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public int FileId { get { return this.blockFileId; } }

            /// <summary>
            /// Orders by context id, then line, then column, then file id. Blocks in the same
            /// context therefore sort by source position, and the file id only breaks ties: (1, 4,
            /// 2, 9) sorts before (1, 4, 3, 0).
            /// </summary>
            public int CompareTo(DIBlock obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                int result = this.blockContextId.CompareTo(obj.blockContextId);
                if (result != 0)
                {
                    return result;
                }
                result = this.blockLineNumber.CompareTo(obj.blockLineNumber);
                if (result != 0)
                {
                    return result;
                }
                result = this.blockColumnNumber.CompareTo(obj.blockColumnNumber);
                if (result != 0)
                {
                    return result;
                }
                return this.blockFileId.CompareTo(obj.blockFileId);
            }

            public int CompareTo(object obj)
            {
                // A non-null argument of another type throws InvalidCastException, and null
                // becomes the null case that returns 1.
                return this.CompareTo((DIBlock)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                // The comparer is ignored, so this gives the same order as the typed comparison.
                return this.CompareTo((DIBlock)obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // The fields are folded in the reverse of the compare order: file id, column,
                // line, context id. With file id 3, the first step gives -1640531527 + 3 =
                // -1640531524, and later steps shift that value before adding their own field.
                int hash = 0;
                hash = -1640531527 + (this.blockFileId + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.blockColumnNumber + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.blockLineNumber + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.blockContextId + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                // Delegates with a comparer that the structural overload does not use.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                return this.Equals(obj as DIBlock);
            }

            public bool Equals(DIBlock obj)
            {
                if (obj == null)
                {
                    return false;
                }
                // All four fields must match, the same condition under which CompareTo returns 0.
                return this.blockContextId == obj.blockContextId
                    && this.blockLineNumber == obj.blockLineNumber
                    && this.blockColumnNumber == obj.blockColumnNumber
                    && this.blockFileId == obj.blockFileId;
            }

            public override bool Equals(object obj)
            {
                DIBlock other = obj as DIBlock;
                if (other != null)
                {
                    return this.Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Line and column number information.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DILocation : IEquatable<DILocation>, IStructuralEquatable, IComparable<DILocation>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// These are hidden from the debugger like the other records' fields, and they are set
            /// only in the constructor.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int locationLineNumber;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int locationColumnNumber;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int locationScopeId;

            /// <summary>
            /// Create a debug information descriptor.
            /// </summary>
            public DILocation(int lineNumber, int columnNumber, int scopeId)
            {
                // Line, column and scope id are stored as given, with no range checks.
                this.locationLineNumber = lineNumber;
                this.locationColumnNumber = columnNumber;
                this.locationScopeId = scopeId;
            }

            /// <summary>
            /// Line number.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public int LineNumber { get { return this.locationLineNumber; } }
            /// <summary>
            /// Column number.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public int ColumnNumber { get { return this.locationColumnNumber; } }
            /// <summary>
            /// Scope ID.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int ScopeId { get { return this.locationScopeId; } }

            /// <summary>
            /// Orders by line, then column, then scope id, so (5, 2, 9) sorts before (5, 3, 0)
            /// because the column decides before the scope is looked at. A null argument returns 1.
            /// </summary>
            public int CompareTo(DILocation obj)
            {
                if (obj == null)
                {
                    return 1;
                }
                int result = this.locationLineNumber.CompareTo(obj.locationLineNumber);
                if (result != 0)
                {
                    return result;
                }
                result = this.locationColumnNumber.CompareTo(obj.locationColumnNumber);
                if (result != 0)
                {
                    return result;
                }
                return this.locationScopeId.CompareTo(obj.locationScopeId);
            }

            public int CompareTo(object obj)
            {
                // The cast throws for a non-null object of another type.
                return this.CompareTo((DILocation)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                // The comparer is ignored, which keeps structural and typed ordering identical.
                return this.CompareTo((DILocation)obj);
            }

            public int GetHashCode(IEqualityComparer comp)
            {
                // Folds scope id, column and line in that order with the same mixing step as the
                // other records. With scope id 0, the first step leaves hash at -1640531527 before
                // column and line are added.
                int hash = 0;
                hash = -1640531527 + (this.locationScopeId + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.locationColumnNumber + ((hash << 6) + (hash >> 2)));
                hash = -1640531527 + (this.locationLineNumber + ((hash << 6) + (hash >> 2)));
                return hash;
            }

            public override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                // Any object that is not a DILocation becomes null here and compares unequal.
                return this.Equals(obj as DILocation);
            }

            public bool Equals(DILocation obj)
            {
                if (obj == null)
                {
                    return false;
                }
                // Equality needs line, column and scope id all to match, consistent with both
                // CompareTo and the hash.
                return this.locationLineNumber == obj.locationLineNumber
                    && this.locationColumnNumber == obj.locationColumnNumber
                    && this.locationScopeId == obj.locationScopeId;
            }

            public override bool Equals(object obj)
            {
                DILocation other = obj as DILocation;
                if (other != null)
                {
                    return this.Equals(other);
                }
                return false;
            }
        }

        /// <summary>
        /// Debug information for local variable.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class DIAutoVar : IEquatable<DIAutoVar>, IStructuralEquatable, IComparable<DIAutoVar>, IComparable, IStructuralComparable
        {
            /// <summary>
            /// These are hidden from the debugger and are written only by the constructor here, so
            /// the getters below return exactly the constructor arguments.
            /// </summary>
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int autoVarContextId;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal string autoVarName;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int autoVarFileId;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal int autoVarLineNumber;

            /// <summary>
            /// Create a debug information descriptor.
            /// </summary>
            public DIAutoVar(int contextId, string name, int fileId, int lineNumber)
            {
                // The name is stored as passed, including null, and no field is validated.
                this.autoVarContextId = contextId;
                this.autoVarName = name;
                this.autoVarFileId = fileId;
                this.autoVarLineNumber = lineNumber;
            }

            /// <summary>
            /// ContextId.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public int ContextId { get { return this.autoVarContextId; } }
            /// <summary>
            /// Name.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string Name { get { return this.autoVarName; } }
            /// <summary>
            /// File index.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public int FileId { get { return this.autoVarFileId; } }
            /// <summary>
            /// Line number.
            /// </summary>
            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public int LineNumber { get { return this.autoVarLineNumber; } }
        }
    }
}
