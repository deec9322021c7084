using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Control;
namespace Alea {
  using Alea.IL;
  using GpuKernels;
  [Serializable][System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)][DebuggerDisplay("{__DebugDisplay(),nq}")][CompilationMapping(SourceConstructFlags.SumType)]public sealed class Access : IEquatable<Alea.Access>, IStructuralEquatable, IComparable<Alea.Access>, IComparable, IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal readonly int _tag;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly Alea.Access ReadWriteCase = new Alea.Access(IntConstants.ScanIntConstants(7608));
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly Alea.Access ReadOnlyCase = new Alea.Access(IntConstants.ScanIntConstants(7612));
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly Alea.Access WriteOnlyCase = new Alea.Access(IntConstants.ScanIntConstants(7616));
    [DebuggerBrowsable(DebuggerBrowsableState.Never)] internal static readonly Alea.Access NoAccessCase = new Alea.Access(IntConstants.ScanIntConstants(7620));
    [DebuggerNonUserCode] internal Access(int tag) { this._tag = tag; }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public static Alea.Access ReadWrite { [CompilationMapping(SourceConstructFlags.UnionCase, 0)] get { return ReadWriteCase; } }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public Boolean IsReadWrite { [DebuggerNonUserCode] get { return this.Tag == IntConstants.ScanIntConstants(7516); } }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public static Alea.Access ReadOnly { [CompilationMapping(SourceConstructFlags.UnionCase, 1)] get { return ReadOnlyCase; } }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public Boolean IsReadOnly { [DebuggerNonUserCode] get { return this.Tag == IntConstants.ScanIntConstants(7520); } }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public static Alea.Access WriteOnly { [CompilationMapping(SourceConstructFlags.UnionCase, 2)] get { return WriteOnlyCase; } }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public Boolean IsWriteOnly { [DebuggerNonUserCode] get { return this.Tag == IntConstants.ScanIntConstants(7524); } }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public static Alea.Access NoAccess { [CompilationMapping(SourceConstructFlags.UnionCase, 3)] get { return NoAccessCase; } }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public Boolean IsNoAccess { [DebuggerNonUserCode] get { return this.Tag == IntConstants.ScanIntConstants(7528); } }
    [DebuggerNonUserCode][DebuggerBrowsable(DebuggerBrowsableState.Never)] public Int32 Tag { [DebuggerNonUserCode] get { return this._tag; } }
    [System.Runtime.CompilerServices.SpecialName][DebuggerNonUserCode] internal Object DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Alea.Access, String>>(new PrintfFormat<FSharpFunc<Alea.Access, String>, Unit, String, String, String>(StringTable.GetString(644))).Invoke(this); }
    public Int32 CompareTo(Alea.Access obj) {
      if (this != null) {
        if (obj != null) {
          int x1 = this._tag;
          int y1 = obj._tag;
          if (x1 == y1) {
            return IntConstants.ScanIntConstants(7532);
          }
          else {
            return x1 - y1;
          }
        }
        else {
          return IntConstants.ScanIntConstants(7536);
        }
      }
      else {
        if (obj != null) {
          return IntConstants.ScanIntConstants(7540);
        }
        else {
          return IntConstants.ScanIntConstants(7544);
        }
      }
    }
    public Int32 CompareTo(Object obj) { return this.CompareTo((Alea.Access)obj); }
    public Int32 CompareTo(Object obj, IComparer comp) {
      Alea.Access objTyped = (Alea.Access)obj;
      if (this != null) {
        if ((Alea.Access)obj != null) {
          int x1 = this._tag;
          int y1 = objTyped._tag;
          if (x1 == y1) {
            return IntConstants.ScanIntConstants(7548);
          }
          else {
            return x1 - y1;
          }
        }
        else {
          return IntConstants.ScanIntConstants(7552);
        }
      }
      else {
        if ((Alea.Access)obj != null) {
          return IntConstants.ScanIntConstants(7556);
        }
        else {
          return IntConstants.ScanIntConstants(7560);
        }
      }
    }
    public Int32 GetHashCode(IEqualityComparer comp) {
      if (this != null) {
        int tag = this._tag;
        switch (tag) {
          case 1:
            {
              return IntConstants.ScanIntConstants(7572);
            }
          case 2:
            {
              return IntConstants.ScanIntConstants(7576);
            }
          case 3:
            {
              return IntConstants.ScanIntConstants(7580);
            }
          default:
            {
              return IntConstants.ScanIntConstants(7568);
            }
        }
      }
      else {
        return IntConstants.ScanIntConstants(7584);
      }
    }
    public override Int32 GetHashCode() { return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer); }
    public Boolean Equals(Object obj, IEqualityComparer comp) {
      if (this != null) {
        Alea.Access objTyped = obj as Alea.Access;
        if (objTyped != null) {
          int tag1 = this._tag;
          int tag2 = objTyped._tag;
          return tag1 == tag2;
        }
        else {
          return IntConstants.ScanIntConstants(7588) != 0;
        }
      }
      else {
        return (obj != null?1:0) == IntConstants.ScanIntConstants(7592);
      }
    }
    public static Alea.Access Create(Boolean readAccess, Boolean writeAccess) {
      return new Func<Alea.Access>(delegate() 
      {
        Alea.Access ret;
        if (readAccess) {
          if (writeAccess) {
            ret = Access.ReadWrite;
          }
          else {
            ret = Access.ReadOnly;
          }
        }
        else {
          if (writeAccess) {
            ret = Access.WriteOnly;
          }
          else {
            ret = Access.NoAccess;
          }
        }

        return ret;
      }
      )();
    }
    public Boolean Equals(Alea.Access obj) {
      if (this != null) {
        if (obj != null) {
          int x1 = this._tag;
          int y1 = obj._tag;
          return x1 == y1;
        }
        else {
          return IntConstants.ScanIntConstants(7596) != 0;
        }
      }
      else {
        return (obj != null?1:0) == IntConstants.ScanIntConstants(7600);
      }
    }
    public override Boolean Equals(Object obj) {
      Alea.Access objTyped = obj as Alea.Access;
      if (objTyped != null) {
        return this.Equals(objTyped);
      }
      else {
        return IntConstants.ScanIntConstants(7604) != 0;
      }
    }
  }
}
