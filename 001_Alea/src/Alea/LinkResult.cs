/*
 * Represents the outcome of linking a PTX module as a closed two-case union. The Success case
 * carries the PTXModule<T> and a log string, and the Failure case carries a LinkError. Values are
 * built through NewSuccess or NewFailure, and callers then branch on IsSuccess/Succeeded or read
 * PTXModule, Log and Error. The PTXModule getter rethrows or reports a failure instead of handing
 * back a module. Equality and hashing check the case first and only then the case's payload, and
 * the nested debug-view classes expose each case's fields to the debugger.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.FSharp.Core;
using Licensing;

namespace Alea
{
  /// <summary>
  /// link result
  /// </summary>
  [Serializable]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public abstract class LinkResult<T> : IEquatable<LinkResult<T>>, IStructuralEquatable
  {
    /// <summary>
    /// The internal constructor keeps the set of cases closed: outside this assembly the only
    /// instances are Success and Failure, created through the factory methods.
    /// </summary>
    [DebuggerNonUserCode]
    internal LinkResult() { }
    /// <summary>
    /// Wraps an already linked module and its log as a Success; neither argument is checked here,
    /// so a null log is stored as is.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
    public static LinkResult<T> NewSuccess(PTXModule<T> item1, String item2) { return new LinkResult<T>.Success(item1, item2); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsSuccess { [DebuggerNonUserCode]get { return this is LinkResult<T>.Success; } }
    /// <summary>
    /// Wraps a LinkError as a Failure without inspecting it.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
    public static LinkResult<T> NewFailure(LinkError item) { return new LinkResult<T>.Failure(item); }
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public bool IsFailure { [DebuggerNonUserCode]get { return this is LinkResult<T>.Failure; } }
    /// <summary>
    /// The case number depends only on whether this is a Failure, so any instance that is not a
    /// Failure reports the Success value.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never), DebuggerNonUserCode]
    public int Tag { [DebuggerNonUserCode]get { return this is LinkResult<T>.Failure ? EmbeddedData.GetInt(9436) : EmbeddedData.GetInt(9440); } }
    /// <summary>
    /// Renders the value by applying an F# printf format, taken from the string pool, to this
    /// instance.
    /// </summary>
    [SpecialName, DebuggerNonUserCode]
    internal Object DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LinkResult<T>, string>>(new PrintfFormat<FSharpFunc<LinkResult<T>, string>, Unit, String, String, String>(StringPool.GetMessage(655))).Invoke(this); }

    /// <summary>
    /// Hashes by case. Success folds in the log's hash and then the module's hash, while Failure
    /// folds in the LinkError's comparer-aware hash. Each step computes constant + (field hash +
    /// ((h &lt;&lt; a) + (h &gt;&gt; b))) from the running value h, so the order in which fields
    /// are folded changes the result.
    /// </summary>
    public Int32 GetHashCode(IEqualityComparer comp)
    {
      if (this != null)
      {
        int hashCode = EmbeddedData.GetInt(9444);
        if (this is LinkResult<T>.Success)
        {
          LinkResult<T>.Success tmp = (LinkResult<T>.Success)this;
          hashCode = EmbeddedData.GetInt(9448);
          int seed = EmbeddedData.GetInt(9452);
          string item2 = tmp.item2;
          // A null log contributes a fixed constant instead of calling GetHashCode on null.
          int item2Hash = ((object)item2) != null ? item2.GetHashCode() : EmbeddedData.GetInt(9456);
          hashCode = seed + (item2Hash + ((hashCode << EmbeddedData.GetInt(9460)) + (hashCode >> EmbeddedData.GetInt(9464))));
          // The module is hashed through F# generic hashing with the caller's comparer, so a
          // structural comparer reaches into the module's contents.
          hashCode = EmbeddedData.GetInt(9468) + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<PTXModule<T>>(comp, tmp.item1) + ((hashCode << EmbeddedData.GetInt(9472)) + (hashCode >> EmbeddedData.GetInt(9476))));
          return hashCode;
        }
        else
        {
          LinkResult<T>.Failure tmp2 = (LinkResult<T>.Failure)this;
          hashCode = EmbeddedData.GetInt(9480);
          hashCode = EmbeddedData.GetInt(9484) + (tmp2.item.GetHashCode(comp) + ((hashCode << EmbeddedData.GetInt(9488)) + (hashCode >> EmbeddedData.GetInt(9492))));
          return hashCode;
        }
      }
      else
      {
        return EmbeddedData.GetInt(9496);
      }
    }

    /// <summary>
    /// Passing the F# generic equality comparer keeps the parameterless hash consistent with the
    /// comparer-aware overload.
    /// </summary>
    public sealed override int GetHashCode()
    {
      return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
    }

    /// <summary>
    /// Comparer-aware equality: obj must be a LinkResult&lt;T&gt; of the same case. Success
    /// compares modules with the comparer and then compares logs ordinally. Failure delegates to
    /// LinkError.Equals with the same comparer.
    /// </summary>
    public bool Equals(object obj, IEqualityComparer comp)
    {
      if (this != null)
      {
        LinkResult<T> objTr = obj as LinkResult<T>;
        if (objTr != null)
        {
          // Both case tags are computed before any payload is touched; a mismatch returns early,
          // which is what makes the same-case casts below valid.
          int tag1 = this is LinkResult<T>.Failure ? EmbeddedData.GetInt(9500) : EmbeddedData.GetInt(9504);
          int tag2 = objTr is LinkResult<T>.Failure ? EmbeddedData.GetInt(9508) : EmbeddedData.GetInt(9512);
          if (tag1 == tag2)
          {
            if (this is LinkResult<T>.Success)
            {
              LinkResult<T>.Success tmp1 = (LinkResult<T>.Success)this;
              LinkResult<T>.Success tmp2 = (LinkResult<T>.Success)objTr;
              // Logs are compared only after the modules match; String.Equals treats two null logs
              // as equal.
              return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<PTXModule<T>>(comp, tmp1.item1, tmp2.item1) ? String.Equals(tmp1.item2, tmp2.item2) : EmbeddedData.GetInt(9516) != 0;
            }
            else
            {
              LinkResult<T>.Failure tmp1 = (LinkResult<T>.Failure)this;
              LinkResult<T>.Failure tmp2 = (LinkResult<T>.Failure)objTr;
              return tmp1.item.Equals(tmp2.item, comp);
            }
          }
          else
          {
            return EmbeddedData.GetInt(9520) != 0;
          }
        }
        else
        {
          return EmbeddedData.GetInt(9524) != 0;
        }
      }
      else
      {
        return ((obj != null) ? 1 : 0) == EmbeddedData.GetInt(9528);
      }
    }

    /// <summary>
    /// true if Success
    /// </summary>
    public Boolean Succeeded { get { return this is LinkResult<T>.Success; } }
    /// <summary>
    /// true if failure
    /// </summary>
    public Boolean Failed { get { return this is LinkResult<T>.Failure; } }
    /// <summary>
    /// returns the PTX module
    /// </summary>
    public PTXModule<T> PTXModule
    {
      // For Success, returns the stored module. For a Failure holding an exception, that exception
      // object is thrown again. For a Failure holding an error, the NVVM result and error text
      // become the message passed on below.
      get
      {
        if (this is LinkResult<T>.Failure)
        {
          LinkResult<T>.Failure tmp = (LinkResult<T>.Failure)this;
          LinkError err = tmp.item;
          if (err is LinkError.Exception)
          {
            var e = (LinkError.Exception) err;
            throw e.item;
          }
          else
          {
            var e = (LinkError.Error)err;
            var error = e.item2;
            var m = e.item3;
            var r = e.item1;
            // The NVVM result code and the error text are each formatted to strings first, so the
            // equality check below compares their final printed forms.
            var sr = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<NVVMInterop.__nvvmResult__, string>>(new ModuleBuilderHelpers.IdentityMessage(), new PrintfFormat<FSharpFunc<NVVMInterop.__nvvmResult__, string>, Unit, String, String, NVVMInterop.__nvvmResult__>(StringPool.GetMessage(13489))).Invoke(r);
            var se = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, string>>(new ModuleBuilderHelpers.IdentityName(), new PrintfFormat<FSharpFunc<string, string>, Unit, String, String, string>(StringPool.GetMessage(13494))).Invoke(error);
            string msg;
            // When both printed forms are identical, only one is kept, so the message does not
            // repeat itself; otherwise a two-argument format joins them.
            if (String.Equals(sr, se))
            {
              msg = sr;
            }
            else
            {
              var fmt = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(new ModuleBuilderHelpers.PassThroughPath(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, String, String, Tuple<string, string>>(StringPool.GetMessage(13499)));
              msg = FSharpFunc<string, string>.InvokeFast<string>(new ModuleBuilderHelpers.WrapStringCurried(fmt), sr, se);
            }
            // The Error case's third field decides the format: when it is empty, only the message
            // goes to the one-argument format, whose continuation produces the getter's result;
            // otherwise the message and that field go through a two-argument format.
            if (m.Length == 0)
            {
              return PrintfModule.PrintFormatToStringThen<PTXModule<T>, FSharpFunc<string, PTXModule<T>>>(new ModuleBuilderHelpers.FailWithPtxModule<T>(), new PrintfFormat<FSharpFunc<string, PTXModule<T>>, Unit, String, PTXModule<T>, String>(StringPool.GetMessage(13512))).Invoke(msg);
            }
            var fail = PrintfModule.PrintFormatToStringThen<PTXModule<T>, FSharpFunc<string, FSharpFunc<string, PTXModule<T>>>>(new ModuleBuilderHelpers.ThrowPtxModule<T>(), new PrintfFormat<FSharpFunc<string, FSharpFunc<string, PTXModule<T>>>, Unit, String, PTXModule<T>, Tuple<string, string>>(StringPool.GetMessage(13543)));
            return FSharpFunc<string, string>.InvokeFast<PTXModule<T>>(new ModuleBuilderHelpers.WrapPtxModuleCurried<T>(fail), msg, m);
          }
        }
        else
        {
          var tmp = (LinkResult<T>.Success)this;
          return tmp.item1;
        }
      }
    }
    /// <summary>
    /// returns the log if any, none otherwise
    /// </summary>
    public FSharpOption<String> Log
    {
      // Yields Some only for Success with a log longer than the stored threshold; a Failure, or a
      // log at or below it, gives null, which is how F# represents None.
      get
      {
        if (this is LinkResult<T>.Success)
        {
          LinkResult<T>.Success tmp = (LinkResult<T>.Success)this;
          var log = tmp.item2;
          return (log.Length > EmbeddedData.GetInt(9532)) ? FSharpOption<String>.Some(log) : null;
        }
        else
        {
          return null;
        }
      }
    }
    /// <summary>
    /// Gives Some holding the LinkError for Failure and null (None) for Success, so exactly one of
    /// Error and a Success module is ever present.
    /// </summary>
    public FSharpOption<LinkError> Error
    {
      get
      {
        return (this is LinkResult<T>.Failure) ? FSharpOption<LinkError>.Some(((LinkResult<T>.Failure)this).item) : null;
      }
    }
    /// <summary>
    /// returns true if log is not empty
    /// </summary>
    public Boolean HasLog
    {
      // Works because None is represented as null; a Success whose log is too short also reports
      // false.
      get { return Log != null; }
    }
    /// <summary>
    /// returns true if there is an error
    /// </summary>
    public Boolean HasError
    {
      // True exactly for Failure, since Error is Some only in that case.
      get { return Error != null; }
    }
    /// <summary>
    /// string representation
    /// </summary>
    public override String ToString()
    {
      // Failure output is the formatted LinkError on its own line followed by a fixed pool string.
      // Success output is the log followed by a line break and a different pool string, and a
      // multi-line log is copied through unchanged.
      var sb = new StringBuilder();
      if (this is LinkResult<T>.Failure)
      {
        var x = (LinkResult<T>.Failure)this;
        var y = x.item;
        sb.AppendLine(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<LinkError, string>>(new ModuleBuilderHelpers.IdentityPath(), new PrintfFormat<FSharpFunc<LinkError, string>, Unit, String, String, LinkError>(StringPool.GetMessage(2897))).Invoke(y));
        sb.Append(StringPool.GetMessage(13578));
      }
      else
      {
        var oky = (LinkResult<T>.Success)this;
        var log = oky.item2;
        sb.AppendLine(log);
        sb.Append(StringPool.GetMessage(13651));
      }
      return sb.ToString();
    }

    /// <summary>
    /// Typed equality with the same case-then-payload order as the comparer overload. Modules are
    /// compared with F# equivalence-relation equality, under which NaN values inside a module
    /// compare equal to themselves.
    /// </summary>
    public bool Equals(LinkResult<T> obj)
    {
      if (this != null)
      {
        if (obj != null)
        {
          int tag1 = this is LinkResult<T>.Failure ? EmbeddedData.GetInt(9536) : EmbeddedData.GetInt(9540);
          int tag2 = obj is LinkResult<T>.Failure ? EmbeddedData.GetInt(9544) : EmbeddedData.GetInt(9548);
          if (tag1 == tag2)
          {
            if (this is LinkResult<T>.Success)
            {
              LinkResult<T>.Success tmp1 = (LinkResult<T>.Success)this;
              LinkResult<T>.Success tmp2 = (LinkResult<T>.Success)obj;
              return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<PTXModule<T>>(tmp1.item1, tmp2.item1) ? String.Equals(tmp1.item2, tmp2.item2) : EmbeddedData.GetInt(9552) != 0;
            }
            else
            {
              LinkResult<T>.Failure tmp1 = (LinkResult<T>.Failure)this;
              LinkResult<T>.Failure tmp2 = (LinkResult<T>.Failure)obj;
              return tmp1.item.Equals(tmp2.item);
            }
          }
          else
          {
            return EmbeddedData.GetInt(9556) != 0;
          }
        }
        else
        {
          return EmbeddedData.GetInt(9560) != 0;
        }
      }
      else
      {
        return ((obj != null) ? 1 : 0) == EmbeddedData.GetInt(9564);
      }
    }

    /// <summary>
    /// Anything that is not a LinkResult&lt;T&gt;, null included, yields a fixed result; every
    /// other value goes to the typed overload.
    /// </summary>
    public sealed override bool Equals(object obj)
    {
      LinkResult<T> objTr = obj as LinkResult<T>;
      if (objTr != null)
      {
        return Equals(objTr);
      }
      else
      {
        return EmbeddedData.GetInt(9568) != 0;
      }
    }

    /// <summary>
    /// the link operation succeeded
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [DebuggerTypeProxy(typeof(LinkResult<>.SuccessDebugView))]
    public class Success : LinkResult<T>
    {
      /// <summary>
      /// The linked module; readonly, so a Success never changes after construction.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly PTXModule<T> item1;
      /// <summary>
      /// The link log, exposed through Log only when it is long enough.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly String item2;
      /// <summary>
      /// Stores both arguments directly, without copying or validation.
      /// </summary>
      [DebuggerNonUserCode]
      internal Success(PTXModule<T> item1, String item2) { this.item1 = item1; this.item2 = item2; }
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      public PTXModule<T> Item1 { [DebuggerNonUserCode]get { return this.item1; } }
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
      public String Item2 { [DebuggerNonUserCode]get { return this.item2; } }
    }
    /// <summary>
    /// the link operation failed
    /// </summary>
    [Serializable]
    [SpecialName]
    [DebuggerTypeProxy(typeof(LinkResult<>.FailureDebugView))]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    public class Failure : LinkResult<T>
    {
      /// <summary>
      /// The error payload, which is either an Exception case or an Error case holding a result
      /// code, error text and a third string.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal readonly LinkError item;
      [DebuggerNonUserCode]
      internal Failure(LinkError item) { this.item = item; }
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      public LinkError Item { [DebuggerNonUserCode]get { return this.item; } }
    }

    /// <summary>
    /// The debugger proxy for Success shows the two payload fields, reading them straight from the
    /// wrapped instance on each access.
    /// </summary>
    [SpecialName]
    internal class SuccessDebugView
    { // debugging proxy for Success
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal LinkResult<T>.Success success;
      [DebuggerNonUserCode]
      public SuccessDebugView(LinkResult<T>.Success value) { this.success = value; }
      [CompilationMapping(SourceConstructFlags.Field, 0, 0)]
      [DebuggerNonUserCode]
      public PTXModule<T> Item1 { [DebuggerNonUserCode]get { return this.success.item1; } }
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.Field, 0, 1)]
      public String Item2 { [DebuggerNonUserCode]get { return this.success.item2; } }
    }

    /// <summary>
    /// The debugger proxy for Failure shows only the LinkError, read from the wrapped instance.
    /// </summary>
    [SpecialName]
    internal class FailureDebugView
    { // debugging proxy for Failure
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal LinkResult<T>.Failure failure;
      [DebuggerNonUserCode]
      public FailureDebugView(LinkResult<T>.Failure value) { this.failure = value; }
      [DebuggerNonUserCode]
      [CompilationMapping(SourceConstructFlags.Field, 1, 0)]
      public LinkError Item { [DebuggerNonUserCode]get { return this.failure.item; } }
    }
  }
}
