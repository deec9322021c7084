/*
 * Renders a tree of debug-info scopes as indented-free text lines and defines the record types
 * those scopes carry. AppendScopeTree reads each scope's tagged object and picks a pooled printf
 * format for its kind. It fills that format with the scope id and the object's fields, wraps the
 * result through FormatWithId, appends one line, then visits the children in order. Each printf
 * call here is given a FileNameFormatter as its continuation, so formatted text comes back
 * unchanged. DIFile supplies value equality, ordinal ordering and a field-based hash over its two
 * strings.
 */
using System;
using System.Collections;
using System.Text;
using Microsoft.FSharp.Core;

namespace Alea
{
    public static partial class DebugInfoViz
    {
        /// <summary>
        /// Builds an F# printf format from the pooled string at formatId, expecting one int and one
        /// string, and applies it to id and text in a single call. The result is the fully
        /// formatted string, since the continuation returns its input as is.
        /// </summary>
        private static string FormatWithId(int formatId, int id, string text)
        {
            var format = PrintfModule.PrintFormatToStringThen(new FileNameFormatter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<string, string>>, Unit, string, string, Tuple<int, string>>(global::Licensing.StringPool.ReadString(formatId)));
            return FSharpFunc<int, string>.InvokeFast<string>(format, id, text);
        }

        /// <summary>
        /// Writes one line per scope in pre-order: the scope itself first, then each child subtree
        /// in the order the children enumerate. Recursion depth grows with the nesting depth of the
        /// scope tree.
        /// </summary>
        internal static void AppendScopeTree(StringBuilder acc, DIScope scope)
        {
            var mtch = scope.diObject;
            var tag = mtch.Tag;

            // The tag selects the union case, and the cast in each branch relies on it matching. A
            // tag outside 0 to 6 appends nothing for this scope, but its children are still
            // visited below.
            switch (tag)
            {
              // A file scope is wrapped twice: the id and file name are formatted first, then that
              // text is formatted again together with the same id.
              case 0:
                {
                    var fv = ((DIObject.File)mtch).item;
                    var line = FormatWithId(83268, scope.id, fv.fileName);
                    acc.AppendLine(FormatWithId(83283, scope.id, line));
                    break;
                }
              case 1:
                {
                    var fv = ((DIObject.SubProgram)mtch).item;
                    // The sub-program format takes three values in order: scope id, program name,
                    // line number.
                    var format = PrintfModule.PrintFormatToStringThen(new FileNameFormatter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, string, int>>(global::Licensing.StringPool.ReadString(83372)));
                    var func = FSharpFunc<int, string>.InvokeFast<int, string>(format, scope.id, fv.programName, fv.lineNumber);
                    acc.AppendLine(FormatWithId(83397, scope.id, func));
                    break;
                }
              case 2:
                {
                    var bv = ((DIObject.Block)mtch).item;
                    // Blocks and locations share the same pooled three-int format, so they differ
                    // only in the outer wrapping format applied afterwards.
                    var format = PrintfModule.PrintFormatToStringThen(new FileNameFormatter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>(global::Licensing.StringPool.ReadString(83146)));
                    var res = FSharpFunc<int, int>.InvokeFast<int, string>(format, scope.id, bv.blockLineNumber, bv.blockColumnNumber);
                    acc.AppendLine(FormatWithId(83494, scope.id, res));
                    break;
                }
              case 3:
                {
                    var lv = ((DIObject.Location)mtch).item;
                    var format = PrintfModule.PrintFormatToStringThen(new FileNameFormatter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, int, int>>(global::Licensing.StringPool.ReadString(83146)));
                    var line = FSharpFunc<int, int>.InvokeFast<int, string>(format, scope.id, lv.locationLineNumber, lv.locationColumnNumber);
                    acc.AppendLine(FormatWithId(83167, scope.id, line));
                    break;
                }
              case 4:
                {
                    var av = ((DIObject.AutoVar)mtch).item;
                    // Auto variables and global variables share one pooled format of id, name and
                    // line number, with a different outer wrapper for each.
                    var format = PrintfModule.PrintFormatToStringThen(new FileNameFormatter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, string, int>>(global::Licensing.StringPool.ReadString(83632)));
                    var sem = FSharpFunc<int, string>.InvokeFast<int, string>(format, scope.id, av.autoVarName, av.autoVarLineNumber);
                    acc.AppendLine(FormatWithId(83653, scope.id, sem));
                    break;
                }
              case 5:
                {
                    var gv = ((DIObject.ArgVar)mtch).item;
                    // Argument variables carry an extra int, so this format takes four values: id,
                    // argument order, name, line number.
                    var format = PrintfModule.PrintFormatToStringThen(new FileNameFormatter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<int, int, string, int>>(global::Licensing.StringPool.ReadString(83750)));
                    var func = FSharpFunc<int, int>.InvokeFast<string, int, string>(format, scope.id, gv.argOrder, gv.name, gv.lineNumber);
                    acc.AppendLine(FormatWithId(83777, scope.id, func));
                    break;
                }
              case 6:
                {
                    var gv = ((DIObject.GlobalVar)mtch).item;
                    var format = PrintfModule.PrintFormatToStringThen(new FileNameFormatter(), new PrintfFormat<FSharpFunc<int, FSharpFunc<string, FSharpFunc<int, string>>>, Unit, string, string, Tuple<int, string, int>>(global::Licensing.StringPool.ReadString(83632)));
                    var sem = FSharpFunc<int, string>.InvokeFast<int, string>(format, scope.id, gv.name, gv.lineNumber);
                    acc.AppendLine(FormatWithId(83876, scope.id, sem));
                    break;
                }
            }

            // Children are appended after the parent line, so a parent's text always precedes
            // everything beneath it.
            foreach (var child in scope.children)
            {
                AppendScopeTree(acc, child);
            }
        }
        
       
        /// <summary>
        /// Immutable record of a file name and its directory; both fields are set once by the
        /// constructor and only exposed through getters.
        /// </summary>
        [System.Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class DIFile : global::System.IEquatable<DIFile>, IStructuralEquatable, global::System.IComparable<DIFile>, IComparable, global::System.Collections.IStructuralComparable
        {
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string fileName;
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string dirPath;
            
            public DIFile(string filename, string directory)
            {
                this.fileName = filename;
                this.dirPath = directory;
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public string Filename
            {
                get
                {
                    return this.fileName;
                }
            }
            
            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public string Directory
            {
                get
                {
                    return this.dirPath;
                }
            }

            /// <summary>
            /// The comparer argument is not used; ordering is the same ordinal one as the typed
            /// overload. obj must be a DIFile or null, as any other type fails the cast.
            /// </summary>
            public int CompareTo(object obj, global::System.Collections.IComparer comp)
            {
                var x = (DIFile)obj;
                
                if(this != null)
                {
                    if((DIFile)obj != null)
                    {
                        // File name decides first and directory only breaks ties. For example,
                        // "a.cu" against "b.cu" returns a negative value without looking at either
                        // directory.
                        var diff = string.CompareOrdinal(this.fileName, x.fileName);
                        if(diff < 0)
                            return diff;
                        if(diff > 0)
                            return diff;
                        return string.CompareOrdinal(this.dirPath, x.dirPath);
                    }
                    // A non-null instance sorts after a null one, giving the ordering a defined
                    // place for null.
                    return 1;
                }
                if((DIFile)obj != null)
                    return -1;
                return 0;
            }
            
            public int CompareTo(DIFile obj)
            {
                
                if(this != null)
                {
                    if(obj != null)
                    {
                        var diff = string.CompareOrdinal(this.fileName, obj.fileName);
                        if(diff < 0)
                            return diff;
                        if(diff > 0)
                            return diff;
                        return string.CompareOrdinal(this.dirPath, obj.dirPath);
                    }
                    return 1;
                }
                if(obj != null)
                    return -1;
                return 0;
            }
            
            /// <summary>
            /// Delegates to the typed overload, so a non-DIFile argument fails the cast rather than
            /// returning a result.
            /// </summary>
            public int CompareTo(object obj)
            {
                return this.CompareTo((DIFile)obj);
            }
            
            /// <summary>
            /// The comparer is not used; the hash mixes dirPath first and fileName second, so
            /// swapping the two strings normally gives a different hash.
            /// </summary>
            public int GetHashCode(global::System.Collections.IEqualityComparer comp)
            {
        
                if(this != null)
                {
                    var combinedHash = 0;
                    // Each step adds the field hash and a shifted copy of the running value to a
                    // fixed constant. A null field contributes 0, so with a null dirPath this
                    // first step yields exactly -1640531527.
                    combinedHash = -1640531527 + ((this.dirPath != null ? this.dirPath.GetHashCode() : 0) + ((combinedHash << 6) + (combinedHash >> 2)));
                    combinedHash = -1640531527 + ((this.fileName != null ? this.fileName.GetHashCode() : 0) + ((combinedHash << 6) + (combinedHash >> 2)));
                    return combinedHash;
                }
                return 0;
            }
            
            public override int GetHashCode()
            {
                // Routes through the comparer overload so that both hash entry points agree,
                // keeping equal records hashing alike.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }
            
            /// <summary>
            /// Equality needs both strings to match with ordinal string equality; the comparer
            /// argument plays no part.
            /// </summary>
            public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
            {
                if(this != null)
                {
                    // The as-cast turns any object that is not a DIFile into null, which then
                    // compares unequal.
                    var x = (obj as DIFile);
                    if(x != null)
                    {
                        if(string.Equals(this.fileName, x.fileName))
                            return string.Equals(this.dirPath, x.dirPath);
                        else
                            return false;
                    }
                    else
                        return false;
                }
                // Only reached when this is null, in which case the result is equal only to a null
                // argument.
                return (obj == null);
            }
            
            public bool Equals(DIFile obj)
            {
                if(this != null)
                {
                    if(obj != null)
                    {
                        if(string.Equals(this.fileName, obj.fileName))
                            return string.Equals(this.dirPath, obj.dirPath);
                        else
                            return false;
                    }
                    else
                        return false;
                }
                return (obj == null);
            }
            
            /// <summary>
            /// Null or a different type gives false; otherwise the typed Equals decides, matching
            /// on both fields.
            /// </summary>
            public sealed override bool Equals(object obj)
            {
                var x = (obj as DIFile);
                if(x != null)
                    return this.Equals(x);
                else
                    return false;
            }
        }

        /// <summary>
        /// Identity continuation for printf: whatever string the format produces is returned
        /// unchanged, so the printf calls above yield plain strings.
        /// </summary>
        [System.Serializable]
        internal class FileNameFormatter : FSharpFunc<string, string>
        {
            internal FileNameFormatter()
            {
            }

            public override string Invoke(string x)
            {
                return x;
            }
        }
        
    
        [System.Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed partial class DISubProgram : global::System.IEquatable<DISubProgram>, IStructuralEquatable, global::System.IComparable<DISubProgram>, IComparable, global::System.Collections.IStructuralComparable
        {
            /// <summary>
            /// Record of a sub-program's name, the int id of its file, and its line number. The
            /// constructor stores all three exactly as passed, with no checks on range or null.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal string programName;
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal int fileId;
            
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            internal int lineNumber;
            
            public DISubProgram(string name, int fileId, int lineNumber)
            {
                this.programName = name;
                this.fileId = fileId;
                this.lineNumber = lineNumber;
            }
        }
    }
}
