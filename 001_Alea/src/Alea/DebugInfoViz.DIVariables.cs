/*
 * Defines the debug-information records used by DebugInfoViz: DIObject, a tagged union whose case
 * is fixed by an integer tag, and DIGlobalVar, DIArgVar and DIAutoVar, which hold a context id,
 * name, file id and line number, plus an argument position for DIArgVar. Each variable type gives
 * equality, hashing and ordering by value. Equality checks the fields in declaration order and
 * stops at the first mismatch. Hashing folds the same fields in reverse order with a shift-and-add
 * step, and ordering hands the field comparison to static DebugInfoViz comparison methods after
 * handling null. The three name formatter classes are F# function objects that return their string
 * argument unchanged.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Microsoft.FSharp.Core;
using Operators = Microsoft.FSharp.Core.Operators;

namespace Alea
{
  public static partial class DebugInfoViz
  {
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
    [DebuggerDisplay(@"{__DebugDisplay(),nq}")]
    public abstract partial class DIObject : global::System.IEquatable<global::Alea.DebugInfoViz.DIObject>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.DebugInfoViz.DIObject>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Holds the case number of this instance. It is readonly, so an object never changes case
      /// after it is built, and its values are the constants in Tags.
      /// </summary>
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal readonly int _tag;
      /// <summary>
      /// Internal, so code outside the assembly cannot pick an arbitrary tag and must go through
      /// the New... factory methods.
      /// </summary>
      [DebuggerNonUserCode]
      internal DIObject(int tag)
      {
        this._tag = tag;
      }

      /// <summary>The values of Tag, one per case.</summary>
      public static class Tags
      {
        /// <summary>
        /// Each constant equals the UnionCase index in the matching factory's CompilationMapping
        /// attribute: File 0, SubProgram 1, Block 2. Keep the two in step if cases are added or
        /// reordered.
        /// </summary>
        public const int File = 0;
        public const int SubProgram = 1;
        public const int Block = 2;
        public const int Location = 3;
        public const int AutoVar = 4;
        public const int ArgVar = 5;
        public const int GlobalVar = 6;
      }
      /// <summary>
      /// Wraps a DIFile in the File case. The result is typed as the base DIObject, so callers tell
      /// cases apart through the Is... properties or the tag.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      public static global::Alea.DebugInfoViz.DIObject NewFile(global::Alea.DebugInfoViz.DIFile item)
      {
        return new global::Alea.DebugInfoViz.DIObject.File(item);
      }

      /// <summary>
      /// Hidden from the debugger's member list so the DebuggerDisplay text stays the main view of
      /// the object.
      /// </summary>
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsFile
      {
        [DebuggerNonUserCode]
        get
        {
          // True only when the tag is 0 (Tags.File). Any other case gives false, and no cast or
          // type test is done.
          return this.Tag == Tags.File;
        }
      }

      /// <summary>
      /// Wraps a DISubProgram in the SubProgram case, tag 1.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      public static global::Alea.DebugInfoViz.DIObject NewSubProgram(global::Alea.DebugInfoViz.DISubProgram item)
      {
        return new global::Alea.DebugInfoViz.DIObject.SubProgram(item);
      }

      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      public bool IsSubProgram
      {
        [DebuggerNonUserCode]
        get
        {
          // True only for tag 1 (Tags.SubProgram).
          return this.Tag == Tags.SubProgram;
        }
      }

      /// <summary>
      /// Wraps a DIBlock in the Block case, tag 2.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)]
      public static global::Alea.DebugInfoViz.DIObject NewBlock(global::Alea.DebugInfoViz.DIBlock item)
      {
        return new global::Alea.DebugInfoViz.DIObject.Block(item);
      }
    }

    /// <summary>
    /// A value record for a global variable. Two instances with the same four field values are
    /// Equal and hash alike, even when they are different objects.
    /// </summary>
    [Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class DIGlobalVar : global::System.IEquatable<global::Alea.DebugInfoViz.DIGlobalVar>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.DebugInfoViz.DIGlobalVar>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// The fields are internal and not readonly. Changing one after the object sits in a hash set
      /// or dictionary would change its hash code and strand the entry.
      /// </summary>
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int contextId;
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string name;
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int fileId;
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int lineNumber;
      /// <summary>
      /// Stores the arguments as given, with no checks. The name may be null, and the equality and
      /// hash methods handle a null name.
      /// </summary>
      public DIGlobalVar(int contextId, string name, int fileId, int lineNumber)
      {
        this.contextId = contextId;
        this.name = name;
        this.fileId = fileId;
        this.lineNumber = lineNumber;
      }
      /// <summary>
      /// The Field indexes 0 to 3 follow the constructor parameter order, which is also the order
      /// Equals compares the fields in.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public int ContextId
      {
        get
        {
          return contextId;
        }
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
      public string Name
      {
        get
        {
          return name;
        }
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
      public int FileId
      {
        get
        {
          return fileId;
        }
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
      public int LineNumber
      {
        get
        {
          return lineNumber;
        }
      }

      /// <summary>
      /// Null sorts first: a non-null instance against a null argument returns 1, and two nulls
      /// return 0. Only two non-null values reach CompareGlobalVars, which makes the field-by-field
      /// decision.
      /// </summary>
      public int CompareTo(global::Alea.DebugInfoViz.DIGlobalVar obj)
      {
        if (this != null)
        {
          if (obj != null)
            return DebugInfoViz.CompareGlobalVars(this, obj, null);
          else
            return 1;
        }
        else
        {
          if (obj != null)
            return -1;
          else
            return 0;
        }
      }

      /// <summary>
      /// The cast throws InvalidCastException when obj is some other type. A null obj passes the
      /// cast and yields 1 from the typed overload.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((global::Alea.DebugInfoViz.DIGlobalVar) obj);
      }

      /// <summary>
      /// The comp argument is not passed on. Non-null pairs go to CompareGlobalVars2 instead of the
      /// CompareGlobalVars used by the typed overload.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        global::Alea.DebugInfoViz.DIGlobalVar diGlobalVar = (global::Alea.DebugInfoViz.DIGlobalVar) obj;
        if (this != null)
        {
          if ((global::Alea.DebugInfoViz.DIGlobalVar) obj != null)
            return DebugInfoViz.CompareGlobalVars2(this, diGlobalVar, null);
          else
            return 1;
        }
        else
        {
          if ((global::Alea.DebugInfoViz.DIGlobalVar) obj != null)
            return -1;
          else
            return 0;
        }
      }

      /// <summary>
      /// Folds lineNumber, fileId, name and contextId, in that order, each as 6 + field + (acc
      /// &lt;&lt; 7) + (acc &gt;&gt; 2). With contextId 1, name null, fileId 2 and lineNumber 3,
      /// the steps are 9, then 1162, then 149032, then 19113361. Arithmetic wraps on overflow, and
      /// comp is not used.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = 6 + this.lineNumber + (num1 << 7) + (num1 >> 2);
          int num3 = 6 + this.fileId + (num2 << 7) + (num2 >> 2);
          int num4 = 6;
          string local = this.name;
          int num5;
          // A null name adds 0 instead of calling GetHashCode, so a record with no name can still
          // be hashed.
          if ((object) local != null)
            num5 = local.GetHashCode();
          else
            num5 = 0;
          int num6 = num4 + num5 + (num3 << 7) + (num3 >> 2);
          return 6 + this.contextId + (num6 << 7) + (num6 >> 2);
        }
        else
          return 0;
      }

      /// <summary>
      /// Passes the F# generic equality comparer only to satisfy the overload's signature. The
      /// result depends only on the four fields.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Matches the typed Equals: obj must be a DIGlobalVar, and the name is compared with
      /// string.Equals, which is ordinal and treats two nulls as equal. The comparer argument is
      /// ignored.
      /// </summary>
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          global::Alea.DebugInfoViz.DIGlobalVar diGlobalVar = obj as global::Alea.DebugInfoViz.DIGlobalVar;
          if (diGlobalVar != null)
          {
            // The integer fields are compared before the name, so most unequal pairs are rejected
            // without a string comparison.
            if (this.contextId == diGlobalVar.contextId)
            {
              if (string.Equals(this.name, diGlobalVar.name))
              {
                if (this.fileId == diGlobalVar.fileId)
                  return this.lineNumber == diGlobalVar.lineNumber;
                else
                  return false;
              }
              else
                return false;
            }
            else
              return false;
          }
          else
            return false;
        }
        else
          return obj == null;
      }

      /// <summary>
      /// Gives the same answer as the structural overload but skips the type test. A null argument
      /// returns false.
      /// </summary>
      public bool Equals(global::Alea.DebugInfoViz.DIGlobalVar obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (this.contextId == obj.contextId)
            {
              if (string.Equals(this.name, obj.name))
              {
                if (this.fileId == obj.fileId)
                  return this.lineNumber == obj.lineNumber;
                else
                  return false;
              }
              else
                return false;
            }
            else
              return false;
          }
          else
            return false;
        }
        else
          return obj == null;
      }

      /// <summary>
      /// Any object that is not a DIGlobalVar, null included, returns false. Otherwise the typed
      /// Equals decides, so the object and typed paths cannot disagree.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        global::Alea.DebugInfoViz.DIGlobalVar diGlobalVar = obj as global::Alea.DebugInfoViz.DIGlobalVar;
        if (diGlobalVar != null)
          return this.Equals(diGlobalVar);
        else
          return false;
      }
    }

    /// <summary>
    /// An F# function object that returns its argument unchanged, including null, so a name passes
    /// through as it is.
    /// </summary>
    [Serializable]
    internal class GlobalVarNameFormatter : FSharpFunc<string, string>
    {
      internal GlobalVarNameFormatter()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }

    /// <summary>
    /// Follows the DIGlobalVar pattern, with argOrder as an extra field between fileId and
    /// lineNumber. That field takes part in equality, hashing and the Field index order.
    /// </summary>
    [Serializable]
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
    public sealed class DIArgVar : global::System.IEquatable<global::Alea.DebugInfoViz.DIArgVar>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.DebugInfoViz.DIArgVar>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int contextId;
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal string name;
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int fileId;
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int argOrder;
      [DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal int lineNumber;
      /// <summary>
      /// Parameter order matches the Field indexes 0 to 4. Swapping fileId and argOrder at a call
      /// site compiles without error, since both are int, but gives a different record.
      /// </summary>
      public DIArgVar(int contextId, string name, int fileId, int argOrder, int lineNumber)
      {
        this.contextId = contextId;
        this.name = name;
        this.fileId = fileId;
        this.argOrder = argOrder;
        this.lineNumber = lineNumber;
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
      public int ContextId
      {
        get
        {
          return contextId;
        }
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
      public string Name
      {
        get
        {
          return name;
        }
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
      public int FileId
      {
        get
        {
          return fileId;
        }
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
      public int ArgOrder
      {
        get
        {
          return argOrder;
        }
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
      public int LineNumber
      {
        get
        {
          return lineNumber;
        }
      }

      /// <summary>
      /// Compares contextId here before delegating. For example, contextId 2 against 5 returns -1
      /// at once, and only equal context ids reach CompareArgVars for the remaining fields. Null
      /// ordering is the same as in DIGlobalVar.
      /// </summary>
      public int CompareTo(global::Alea.DebugInfoViz.DIArgVar obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            System.Collections.IComparer fsComp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
            int num1 = this.contextId;
            int num2 = obj.contextId;
            int num3;
            // A three-way int comparison written out, giving -1, 0 or 1 rather than a subtraction,
            // which could overflow for distant ids.
            if (num1 < num2)
              num3 = -1;
            else
              num3 = num1 > num2 ? 1 : 0;
            int num4 = num3;
            if (num4 < 0)
              return num4;
            if (num4 > 0)
              return num4;
            else
              return DebugInfoViz.CompareArgVars(this, obj, null);
          }
          else
            return 1;
        }
        else
        {
          if (obj != null)
            return -1;
          else
            return 0;
        }
      }

      /// <summary>
      /// Throws InvalidCastException when obj is not a DIArgVar, and ranks a null obj below this
      /// instance.
      /// </summary>
      public int CompareTo(object obj)
      {
        return this.CompareTo((global::Alea.DebugInfoViz.DIArgVar) obj);
      }

      /// <summary>
      /// Same contextId-first rule as the typed overload, but ties go to CompareArgVarsFast, and
      /// the comp argument is not used.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        global::Alea.DebugInfoViz.DIArgVar diArgVar = (global::Alea.DebugInfoViz.DIArgVar) obj;
        if (this != null)
        {
          if ((global::Alea.DebugInfoViz.DIArgVar) obj != null)
          {
            int num1 = this.contextId;
            int num2 = diArgVar.contextId;
            int num3;
            if (num1 < num2)
              num3 = -1;
            else
              num3 = num1 > num2 ? 1 : 0;
            int num4 = num3;
            if (num4 < 0)
              return num4;
            if (num4 > 0)
              return num4;
            else
              return DebugInfoViz.CompareArgVarsFast(this, diArgVar, null);
          }
          else
            return 1;
        }
        else
        {
          if ((global::Alea.DebugInfoViz.DIArgVar) obj != null)
            return -1;
          else
            return 0;
        }
      }

      /// <summary>
      /// Same mixing step as DIGlobalVar, with argOrder folded in after lineNumber and before
      /// fileId. Two records that differ only in argument position therefore usually hash
      /// differently.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = 6 + this.lineNumber + (num1 << 7) + (num1 >> 2);
          int num3 = 6 + this.argOrder + (num2 << 7) + (num2 >> 2);
          int num4 = 6 + this.fileId + (num3 << 7) + (num3 >> 2);
          int num5 = 6;
          string local = this.name;
          int num6;
          if ((object) local != null)
            num6 = local.GetHashCode();
          else
            num6 = 0;
          int num7 = num5 + num6 + (num4 << 7) + (num4 >> 2);
          return 6 + this.contextId + (num7 << 7) + (num7 >> 2);
        }
        else
          return 0;
      }

      public sealed override int GetHashCode()
      {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }

      /// <summary>
      /// Checks contextId, name, fileId, argOrder and lineNumber in that order and stops at the
      /// first difference. A non-DIArgVar obj returns false.
      /// </summary>
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          global::Alea.DebugInfoViz.DIArgVar diArgVar = obj as global::Alea.DebugInfoViz.DIArgVar;
          if (diArgVar != null)
          {
            if (this.contextId == diArgVar.contextId)
            {
              if (string.Equals(this.name, diArgVar.name))
              {
                if (this.fileId == diArgVar.fileId)
                {
                  if (this.argOrder == diArgVar.argOrder)
                    return this.lineNumber == diArgVar.lineNumber;
                  else
                    return false;
                }
                else
                  return false;
              }
              else
                return false;
            }
            else
              return false;
          }
          else
            return false;
        }
        else
          return obj == null;
      }

      /// <summary>
      /// A strongly typed twin of the structural Equals. Both must change together, or Dictionary
      /// and F# structural equality would disagree.
      /// </summary>
      public bool Equals(global::Alea.DebugInfoViz.DIArgVar obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (this.contextId == obj.contextId)
            {
              if (string.Equals(this.name, obj.name))
              {
                if (this.fileId == obj.fileId)
                {
                  if (this.argOrder == obj.argOrder)
                    return this.lineNumber == obj.lineNumber;
                  else
                    return false;
                }
                else
                  return false;
              }
              else
                return false;
            }
            else
              return false;
          }
          else
            return false;
        }
        else
          return obj == null;
      }

      /// <summary>
      /// Rejects any other type, null included, before taking the typed path, so a DIGlobalVar with
      /// identical fields is never equal to a DIArgVar.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        global::Alea.DebugInfoViz.DIArgVar diArgVar = obj as global::Alea.DebugInfoViz.DIArgVar;
        if (diArgVar != null)
          return this.Equals(diArgVar);
        else
          return false;
      }
    }

    /// <summary>
    /// An identity function over strings for argument names. It has no state, so one instance can
    /// be shared.
    /// </summary>
    [Serializable]
    internal class ArgVarNameFormatter : FSharpFunc<string, string>
    {
      internal ArgVarNameFormatter()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }

    public sealed partial class DIAutoVar : global::System.IEquatable<global::Alea.DebugInfoViz.DIAutoVar>, global::System.Collections.IStructuralEquatable, global::System.IComparable<global::Alea.DebugInfoViz.DIAutoVar>, global::System.IComparable, global::System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Non-null pairs go to CompareAutoVars, a non-null instance outranks null, and two nulls
      /// compare as equal.
      /// </summary>
      public int CompareTo(global::Alea.DebugInfoViz.DIAutoVar obj)
      {
        if (this != null)
        {
          if (obj != null)
            return DebugInfoViz.CompareAutoVars(this, obj, null);
          else
            return 1;
        }
        else
        {
          if (obj != null)
            return -1;
          else
            return 0;
        }
      }
      public int CompareTo(object obj)
      {
        return this.CompareTo((global::Alea.DebugInfoViz.DIAutoVar) obj);
      }
      /// <summary>
      /// The comp argument is ignored. Non-null pairs use CompareAutoVarsFast, which differs from
      /// the typed overload.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp)
      {
        global::Alea.DebugInfoViz.DIAutoVar diAutoVar = (global::Alea.DebugInfoViz.DIAutoVar) obj;
        if (this != null)
        {
          if ((global::Alea.DebugInfoViz.DIAutoVar) obj != null)
            return DebugInfoViz.CompareAutoVarsFast(this, diAutoVar, null);
          else
            return 1;
        }
        else
        {
          if ((global::Alea.DebugInfoViz.DIAutoVar) obj != null)
            return -1;
          else
            return 0;
        }
      }
      /// <summary>
      /// Uses the autoVar-prefixed fields with the same mix as DIGlobalVar: line number, then file
      /// id, then name (0 when null), then context id.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          int num1 = 0;
          int num2 = 6 + this.autoVarLineNumber + (num1 << 7) + (num1 >> 2);
          int num3 = 6 + this.autoVarFileId + (num2 << 7) + (num2 >> 2);
          int num4 = 6;
          string local = this.autoVarName;
          int num5;
          if ((object) local != null)
            num5 = local.GetHashCode();
          else
            num5 = 0;
          int num6 = num4 + num5 + (num3 << 7) + (num3 >> 2);
          return 6 + this.autoVarContextId + (num6 << 7) + (num6 >> 2);
        }
        else
          return 0;
      }
      /// <summary>
      /// Delegates to the structural overload, so GetHashCode and Equals stay consistent: equal
      /// fields give equal hashes.
      /// </summary>
      public sealed override int GetHashCode()
      {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// Checks context id, name, file id and line number, using the same ordinal, null-tolerant
      /// string comparison as the other records.
      /// </summary>
      public bool Equals(object obj, global::System.Collections.IEqualityComparer comp)
      {
        if (this != null)
        {
          global::Alea.DebugInfoViz.DIAutoVar diAutoVar = obj as global::Alea.DebugInfoViz.DIAutoVar;
          if (diAutoVar != null)
          {
            if (this.autoVarContextId == diAutoVar.autoVarContextId)
            {
              if (string.Equals(this.autoVarName, diAutoVar.autoVarName))
              {
                if (this.autoVarFileId == diAutoVar.autoVarFileId)
                  return this.autoVarLineNumber == diAutoVar.autoVarLineNumber;
                else
                  return false;
              }
              else
                return false;
            }
            else
              return false;
          }
          else
            return false;
        }
        else
          return obj == null;
      }
      /// <summary>
      /// A null argument returns false, and all four autoVar fields must match for true.
      /// </summary>
      public bool Equals(global::Alea.DebugInfoViz.DIAutoVar obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            if (this.autoVarContextId == obj.autoVarContextId)
            {
              if (string.Equals(this.autoVarName, obj.autoVarName))
              {
                if (this.autoVarFileId == obj.autoVarFileId)
                  return this.autoVarLineNumber == obj.autoVarLineNumber;
                else
                  return false;
              }
              else
                return false;
            }
            else
              return false;
          }
          else
            return false;
        }
        else
          return obj == null;
      }
      /// <summary>
      /// Any other type, or null, returns false before the typed comparison runs.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        global::Alea.DebugInfoViz.DIAutoVar diAutoVar = obj as global::Alea.DebugInfoViz.DIAutoVar;
        if (diAutoVar != null)
          return this.Equals(diAutoVar);
        else
          return false;
      }
    }

    /// <summary>
    /// Returns the auto-variable name unchanged, like the other two formatters.
    /// </summary>
    [Serializable]
    internal class AutoVarNameFormatter : FSharpFunc<string, string>
    {
      internal AutoVarNameFormatter()
      {
      }
      public override string Invoke(string x)
      {
        return x;
      }
    }
  }
}
