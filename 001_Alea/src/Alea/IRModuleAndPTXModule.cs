/*
 * Holds a module's IR bitcode and then its linked PTX bytes, plus a two-case result type for the
 * link step. IRModule keeps module info, compile options and bitcode. PTXModule is built from an
 * IRModule: it copies that module's info, compiler info and compile options, and adds link options
 * and its own bytes. The generic subclasses carry an entry value of type T from the IR module
 * through to the PTX module. CompilerInfo is compared, hashed and equated on one worker count.
 * PTXModuleBuildingResult is either Success with bytes and a string, or Fail with a LinkError.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Reflection;

namespace Alea
{
  /// <summary>
  /// Informations about the Alea Compiler.
  /// </summary>
  [System.Serializable]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.RecordType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
  internal sealed class CompilerInfo : IEquatable<CompilerInfo>, System.Collections.IStructuralEquatable, IComparable<CompilerInfo>, IComparable, System.Collections.IStructuralComparable
  {
    /// <summary>
    /// Stores the count as given with no range check, so zero or negative counts are kept
    /// unchanged.
    /// </summary>
    internal CompilerInfo(int workerCount)
    {
      this.WorkerCount = workerCount;
    }

    /// <summary>
    /// Comparison, equality and hashing in this class read only this field, so two instances with
    /// the same count behave identically as keys or in sorted order.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal int WorkerCount;

    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    internal int AuthorizedNumberOfWorkers
    {
      get { return this.WorkerCount; }
    }

    /// <summary>
    /// Orders by WorkerCount: counts 2 against 5 give -1, 5 against 2 give 1, and equal counts give
    /// 0. A null argument gives 1, and the comparer argument is not used. A non-null object of
    /// another type makes the cast throw InvalidCastException.
    /// </summary>
    public int CompareTo(object obj, System.Collections.IComparer comp)
    {
      var obj2 = (CompilerInfo) obj;
      if (this != null) return !((CompilerInfo) obj != null) ? 1 : (this.WorkerCount < obj2.WorkerCount ? -1 : (this.WorkerCount > obj2.WorkerCount ? 1 : 0));
      return (CompilerInfo) obj == null ? 0 : -1;
    }

    /// <summary>
    /// Uses the same ordering as the comparer overload, and CompareTo(object) forwards here.
    /// </summary>
    public int CompareTo(CompilerInfo obj)
    {
      if (this != null) return obj != null ? (this.WorkerCount < obj.WorkerCount ? -1 : (this.WorkerCount > obj.WorkerCount ? 1 : 0)) : 1;
      return obj == null ? 0 : -1;
    }

    /// <summary>
    /// Forwards to the typed overload, so a non-null object of another type throws on the cast
    /// instead of returning a value.
    /// </summary>
    public int CompareTo(object obj)
    {
      return this.CompareTo((CompilerInfo) obj);
    }

    /// <summary>
    /// Folds WorkerCount into a seed with a shift-and-add step. The seed, the offset and both shift
    /// amounts are read from EmbeddedData, so the result depends only on the count and those stored
    /// values. Equal counts therefore hash alike, which keeps the hash consistent with Equals. The
    /// comparer is ignored.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp)
    {
      if (this != null)
      {
        int num = global::Licensing.EmbeddedData.ReadInt32(8720);
        num = global::Licensing.EmbeddedData.ReadInt32(8724) + (this.WorkerCount + ((num << global::Licensing.EmbeddedData.ReadInt32(8728)) + (num >> global::Licensing.EmbeddedData.ReadInt32(8732))));
        return num;
      }
      return global::Licensing.EmbeddedData.ReadInt32(8736);
    }

    /// <summary>
    /// Routes through the F# generic equality comparer so the plain hash and the structural hash
    /// agree.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Returns true only for another CompilerInfo with the same WorkerCount; null or any other type
    /// gives false. The comparer is not consulted.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
      if (this != null)
      {
        var obj2 = obj as CompilerInfo;
        if (obj2 == null) return false;
        return this.WorkerCount == obj2.WorkerCount;
      }

      return obj == null;
    }

    /// <summary>
    /// Builds a new instance on every read from a count stored in EmbeddedData. Results compare
    /// equal by value but are never the same reference.
    /// </summary>
    internal static CompilerInfo Current
    {
      get
      {
        return new CompilerInfo(global::Licensing.EmbeddedData.ReadInt32(8748));
      }
    }

    /// <summary>
    /// Equality is by WorkerCount alone, and a null argument gives false.
    /// </summary>
    public bool Equals(CompilerInfo obj)
    {
      if (this != null) return obj != null && this.WorkerCount == obj.WorkerCount;
      return obj == null;
    }

    /// <summary>
    /// Any argument that is not a CompilerInfo, including null, returns false before the typed
    /// overload runs.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      var obj2 = obj as CompilerInfo;
      if (obj2 != null) return this.Equals(obj2);
      return false;
    }
  }

  /// <summary>
  /// Bitcode produced for a module, together with the module info and compile options it was built
  /// with.
  /// </summary>
  [Serializable]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class IRModule
  {
    internal ModuleInfo moduleInfo;

    internal CompilerInfo compilerInfo;

    internal CompileOptions compileOptions;

    /// <summary>
    /// The array is stored by reference, not copied, and the Bitcode property hands out that same
    /// array. Changes a caller makes to it are visible through this module.
    /// </summary>
    internal byte[] bitcode;

    public IRModule(ModuleInfo moduleInfo, CompileOptions compileOptions, byte[] bitcode)
    {
      this.moduleInfo = moduleInfo;
      this.compileOptions = compileOptions;
      this.bitcode = bitcode;
    }

    internal CompilerInfo CompilerInfo => this.compilerInfo;

    public ModuleInfo ModuleInfo => this.moduleInfo;

    public CompileOptions CompileOptions => this.compileOptions;

    public byte[] Bitcode => this.bitcode;

    /// <summary>
    /// Decodes the bytes as ASCII, so any byte above 127 becomes '?'. It then writes the text to
    /// the console through a format string read from StringPool.
    /// </summary>
    public void Dump()
    {
      var str = System.Text.Encoding.ASCII.GetString(this.bitcode);
      Console.WriteLine(global::Licensing.StringPool.ReadString(4911), str);
    }
  }

  /// <summary>
  /// Adds an entry value of type T that PTXModule&lt;T&gt; reads back, so the entry follows the
  /// module through linking.
  /// </summary>
  [Serializable]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class IRModule<T> : IRModule
  {
    internal T entry;

    public IRModule(ModuleInfo moduleInfo, CompileOptions compileOptions, byte[] bitcode, T entry) : base(moduleInfo, compileOptions, bitcode)
    {
      this.entry = entry;
    }

    public T Entry
    {
      get { return this.entry; }
    }

    /// <summary>
    /// Returns this same object typed as the base class, for code that needs only the module data.
    /// </summary>
    public IRModule Untype => this;
  }

  /// <summary>
  /// Linked result of an IRModule, keeping the IR module's settings next to the link options.
  /// </summary>
  [Serializable]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class PTXModule
  {
    internal ModuleInfo moduleInfo;

    internal LinkOptions linkOptions;

    internal CompilerInfo compilerInfo;

    internal CompileOptions compileOptions;

    internal byte[] bitcode;

    /// <summary>
    /// The module keeps what the IR module was compiled with, and the PTX bytes linked from it.
    /// </summary>
    public PTXModule(IRModule irm, LinkOptions linkOptions, byte[] bitcode)
    {
      // Reads irm's fields directly, so a null irm throws NullReferenceException here. The IR
      // bitcode itself is not kept; only the linked bytes passed in are stored.
      this.moduleInfo = irm.moduleInfo;
      this.linkOptions = linkOptions;
      this.compilerInfo = irm.compilerInfo;
      this.compileOptions = irm.compileOptions;
      this.bitcode = bitcode;
    }

    internal CompilerInfo CompilerInfo => this.compilerInfo;

    public ModuleInfo ModuleInfo => this.moduleInfo;

    public CompileOptions CompileOptions => this.compileOptions;

    public LinkOptions LinkOptions => this.linkOptions;

    public byte[] Bitcode => this.bitcode;

    /// <summary>
    /// Uses the same ASCII decoding and format string as IRModule.Dump, applied to the linked
    /// bytes.
    /// </summary>
    public void Dump()
    {
      var str = System.Text.Encoding.ASCII.GetString(this.bitcode);
      Console.WriteLine(global::Licensing.StringPool.ReadString(4911), str);
    }
  }

  [Serializable]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
  public class PTXModule<T> : PTXModule
  {
    internal T entry;

    /// <summary>
    /// Takes the typed IR module so its entry of type T is carried over unchanged.
    /// </summary>
    public PTXModule(IRModule<T> irm, LinkOptions linkOptions, byte[] bitcode) : base(irm, linkOptions, bitcode)
    {
      this.entry = irm.entry;
    }

    public T Entry
    {
      get { return this.entry; }
    }
  }

  /// <summary>
  /// Two-case result type: Success holds bytes and a string, and Fail holds a LinkError. Because
  /// the constructors are internal, code outside this assembly can create instances only through
  /// NewSuccess and NewFail.
  /// </summary>
  [Serializable]
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  [DebuggerDisplay("{DebugDisplay(),nq}")]
  [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType)]
  public abstract class PTXModuleBuildingResult : IEquatable<PTXModuleBuildingResult>, System.Collections.IStructuralEquatable
  {
    [DebuggerNonUserCode]
    internal PTXModuleBuildingResult()
    {
    }

    /// <summary>
    /// Case 0 of the union; both arguments are stored as given, with no null checks.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
    public static PTXModuleBuildingResult NewSuccess(byte[] item1, string item2)
    {
      return new PTXModuleBuildingResult.Success(item1, item2);
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsSuccess
    {
      [DebuggerNonUserCode]
      get { return this is PTXModuleBuildingResult.Success; }
    }

    /// <summary>
    /// Case 1 of the union; wraps the error without inspecting it.
    /// </summary>
    [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
    public static PTXModuleBuildingResult NewFail(LinkError item)
    {
      return new PTXModuleBuildingResult.Fail(item);
    }

    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public bool IsFail
    {
      [DebuggerNonUserCode]
      get { return this is PTXModuleBuildingResult.Fail; }
    }

    /// <summary>
    /// Success is 0 and Fail is 1, matching the UnionCase indices on the factories. Any instance
    /// that is not Fail reports 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [DebuggerNonUserCode]
    public int Tag
    {
      [DebuggerNonUserCode]
      get
      {
        if (this is PTXModuleBuildingResult.Fail) return 1;

        return 0;
      }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    [DebuggerNonUserCode]
    internal object DebugDisplay()
    {
      // Formats this value with an F# printf format read from StringPool; the DebuggerDisplay
      // attributes call it.
      return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<PTXModuleBuildingResult, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<PTXModuleBuildingResult, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>(global::Licensing.StringPool.ReadString(655))).Invoke(this);
    }

    /// <summary>
    /// For Success, folds the string's hash and then the byte array's hash (taken through the
    /// comparer) into a running value, using the same shift-and-add step as CompilerInfo. A null
    /// string uses a stored constant instead. For Fail, folds in the LinkError's hash taken with
    /// the comparer. All seeds, offsets and shifts come from EmbeddedData.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp)
    {
      if (this != null)
      {
        int num = global::Licensing.EmbeddedData.ReadInt32(8788);
        if (this is PTXModuleBuildingResult.Success)
        {
          var item = (PTXModuleBuildingResult.Success) this;
          num = global::Licensing.EmbeddedData.ReadInt32(8792);
          int seed = global::Licensing.EmbeddedData.ReadInt32(8796);
          string text = item.item2;
          int textHash = text != null ? text.GetHashCode() : global::Licensing.EmbeddedData.ReadInt32(8800);
          num = seed + (textHash + ((num << global::Licensing.EmbeddedData.ReadInt32(8804)) + (num >> global::Licensing.EmbeddedData.ReadInt32(8808))));
          num = global::Licensing.EmbeddedData.ReadInt32(8812) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<byte[]>(comp, item.item1) + ((num << global::Licensing.EmbeddedData.ReadInt32(8816)) + (num >> global::Licensing.EmbeddedData.ReadInt32(8820))));
          return num;
        }

        // Anything that is not Success is treated as Fail here, and the cast throws for any other
        // subclass.
        var item2 = (PTXModuleBuildingResult.Fail) this;
        num = global::Licensing.EmbeddedData.ReadInt32(8824);
        num = global::Licensing.EmbeddedData.ReadInt32(8828) + (item2.item.GetHashCode(comp) + ((num << global::Licensing.EmbeddedData.ReadInt32(8832)) + (num >> global::Licensing.EmbeddedData.ReadInt32(8836))));
        return num;
      }
      return global::Licensing.EmbeddedData.ReadInt32(8840);
    }

    public sealed override int GetHashCode()
    {
      return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Compares case tags first, so a Success never equals a Fail and the casts below always match.
    /// Success compares the arrays element by element through the comparer and the strings
    /// ordinally. Fail defers to LinkError's structural Equals.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp)
    {
      if (this != null)
      {
        var obj2 = obj as PTXModuleBuildingResult;
        if (obj2 == null) return false;
        PTXModuleBuildingResult obj3 = this;
        int num;
        if (obj3 is PTXModuleBuildingResult.Fail) num = 1;
        else num = 0;
        PTXModuleBuildingResult obj4 = obj2;
        int num2;
        if (obj4 is PTXModuleBuildingResult.Fail) num2 = 1;
        else num2 = 0;
        if (num != num2) return false;
        if (this is PTXModuleBuildingResult.Success)
        {
          Alea.PTXModuleBuildingResult.Success item = (PTXModuleBuildingResult.Success) this;
          PTXModuleBuildingResult.Success item2 = (PTXModuleBuildingResult.Success) obj2;
          return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<byte[]>(comp, item.item1, item2.item1) && string.Equals(item.item2, item2.item2);
        }

        PTXModuleBuildingResult.Fail item3 = (PTXModuleBuildingResult.Fail) this;
        PTXModuleBuildingResult.Fail item4 = (PTXModuleBuildingResult.Fail) obj2;
        LinkError item5 = item3.item;
        LinkError item6 = item4.item;
        return item5.Equals(item6, comp);
      }
      return obj == null;
    }

    /// <summary>
    /// Follows the same tag-first rule as the comparer overload, but uses F# ER equality for the
    /// arrays and LinkError's plain Equals. A null argument gives false.
    /// </summary>
    public bool Equals(PTXModuleBuildingResult obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          PTXModuleBuildingResult obj2 = this;
          int num;
          if (obj2 is PTXModuleBuildingResult.Fail) num = 1;
          else num = 0;
          PTXModuleBuildingResult obj3 = obj;
          int num2;
          if (obj3 is PTXModuleBuildingResult.Fail) num2 = 1;
          else num2 = 0;
          if (num != num2) return false;
          if (this is PTXModuleBuildingResult.Success)
          {
            var item = (PTXModuleBuildingResult.Success) this;
            var item2 = (PTXModuleBuildingResult.Success) obj;
            return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<byte[]>(item.item1, item2.item1) && string.Equals(item.item2, item2.item2);
          }

          var item3 = (PTXModuleBuildingResult.Fail) this;
          var item4 = (PTXModuleBuildingResult.Fail) obj;
          return item3.item.Equals(item4.item);
        }
        return false;
      }
      return obj == null;
    }

    public sealed override bool Equals(object obj)
    {
      var obj2 = obj as PTXModuleBuildingResult;
      if (obj2 != null) return this.Equals(obj2);
      return false;
    }

    // Nested Types

    [Serializable]
    [DebuggerTypeProxy(typeof(SuccessDebugView))]
    [DebuggerDisplay("{DebugDisplay(),nq}")]
    [global::System.Runtime.CompilerServices.SpecialName]
    public class Success : PTXModuleBuildingResult
    {
      /// <summary>
      /// Linked bytes. The field is readonly, but the array contents can still be changed through
      /// Item1.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly byte[] item1;

      /// <summary>
      /// Text returned with the bytes. It may be null: hashing substitutes a constant and
      /// string.Equals treats two nulls as equal.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly string item2;

      [DebuggerNonUserCode]
      internal Success(byte[] item1, string item2)
      {
        this.item1 = item1;
        this.item2 = item2;
      }

      [DebuggerNonUserCode]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
      public byte[] Item1
      {
        [DebuggerNonUserCode]
        get { return this.item1; }
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 1)]
      [DebuggerNonUserCode]
      public string Item2
      {
        [DebuggerNonUserCode]
        get { return this.item2; }
      }
    }

    [Serializable]
    [DebuggerTypeProxy(typeof(FailDebugView))]
    [DebuggerDisplay("{DebugDisplay(),nq}")]
    [global::System.Runtime.CompilerServices.SpecialName]
    public class Fail : PTXModuleBuildingResult
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly LinkError item;

      [DebuggerNonUserCode]
      internal Fail(LinkError item)
      {
        this.item = item;
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      [DebuggerNonUserCode]
      public LinkError Item
      {
        [DebuggerNonUserCode]
        get { return this.item; }
      }
    }

    /// <summary>
    /// Debugger proxy that shows Item1 and Item2 in place of the hidden fields.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal class SuccessDebugView
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal PTXModuleBuildingResult.Success target;

      [DebuggerNonUserCode]
      public SuccessDebugView(PTXModuleBuildingResult.Success target)
      {
        this.target = target;
      }

      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public byte[] Item1
      {
        [DebuggerNonUserCode]
        get { return this.target.item1; }
      }

      [DebuggerNonUserCode]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 0, 1)]
      public string Item2
      {
        [DebuggerNonUserCode]
        get { return this.target.item2; }
      }
    }

    /// <summary>
    /// Debugger proxy that shows the wrapped LinkError as Item.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal class FailDebugView
    {
      [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal PTXModuleBuildingResult.Fail target;

      [DebuggerNonUserCode]
      public FailDebugView(PTXModuleBuildingResult.Fail target)
      {
        this.target = target;
      }

      [DebuggerNonUserCode]
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 1, 0)]
      public LinkError Item
      {
        [DebuggerNonUserCode]
        get { return this.target.item; }
      }
    }
  }
}
