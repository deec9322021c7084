/*
 * Holds the F# closure and union types behind license checking. TextCurryFunc, CountCurryFunc and
 * FeatureCurryFunc each take one argument, pass it to the function they wrap, and wrap what comes
 * back in the next type of the chain: string, then int, then int, ending in a
 * FeaturesFormatWrapper. ProxyLicense changes two steps of its base class. It sends web requests
 * through a proxy taken from the settings, and it may swap the machine-name bytes for lock bytes
 * chosen by lock mode. StatusMatchFunc keeps an option only when its bits are all set in a saved
 * flag set. LicenseStatusEx is a two-case union, Valid or Invalid, where Invalid carries a
 * CompileOptions2 status; it supplies ordering, equality, hashing and display text.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Core;

namespace Licensing
{
  internal static partial class LicenseCore
  {
    /// <summary>
    /// Last wrapper in the chain. It applies one int to Inner and wraps the rest of the function,
    /// which still expects features, properties, a device constraint and a string, in a
    /// FeaturesFormatWrapper.
    /// </summary>
    [global::System.Serializable]
    internal class FeatureCurryFunc : FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>
    {
      /// <summary>
      /// The curried function that receives the arguments. Invoke reads it but never changes it, so
      /// the same instance can be applied more than once.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>> Inner;
      
      internal FeatureCurryFunc(FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>> inner)
      {
        this.Inner = inner;
      }
      
      public override FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>> Invoke(int value)
      {
        // Each call makes a fresh partial application, so no argument is kept on this object
        // between calls.
        FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>> next = this.Inner.Invoke(value);
        return new global::Licensing.LicenseCore.FeaturesFormatWrapper(next);
      }
    }
    
    /// <summary>
    /// Middle wrapper. It applies the first of the two ints and hands the partial result to a
    /// FeatureCurryFunc, which applies the second.
    /// </summary>
    [global::System.Serializable]
    internal class CountCurryFunc : FSharpFunc<int, FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<int, FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>> Inner;
      
      internal CountCurryFunc(FSharpFunc<int, FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>> inner)
      {
        this.Inner = inner;
      }
      
      public override FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>> Invoke(int value)
      {
        FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>> next = this.Inner.Invoke(value);
        // Rewrapping keeps later arguments going through the wrapper chain and not straight into
        // the inner function.
        return new global::Licensing.LicenseCore.FeatureCurryFunc(next);
      }
    }
    
    /// <summary>
    /// Entry of the chain. Worked trace: Invoke("x") gives a CountCurryFunc, which after Invoke(3)
    /// gives a FeatureCurryFunc, which after Invoke(7) gives a FeaturesFormatWrapper over
    /// Inner("x")(3)(7).
    /// </summary>
    [global::System.Serializable]
    internal class TextCurryFunc : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>>> Inner;
      
      internal TextCurryFunc(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>>> inner)
      {
        this.Inner = inner;
      }
      
      public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>> Invoke(string text)
      {
        FSharpFunc<int, FSharpFunc<int, FSharpFunc<global::Licensing.LicenseCore.LicenseFeatures, FSharpFunc<global::Licensing.LicenseCore.LicenseProperties, FSharpFunc<global::Licensing.LicenseCore.DeviceConstraint, FSharpFunc<string, string>>>>>> next = this.Inner.Invoke(text);
        // The string is consumed here, so the next wrapper's type starts at the first int.
        return new global::Licensing.LicenseCore.CountCurryFunc(next);
      }
    }
    
    /// <summary>
    /// License source that overrides request setup and machine identity from its
    /// AssemblyNameSerializer base. Everything else is inherited.
    /// </summary>
    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    internal class ProxyLicense : global::Licensing.AssemblyNameSerializer
    {
      public override void PrepareRequest(HttpWebRequest request)
      {
        // A null, empty or whitespace-only proxy setting leaves the request's proxy as it was. Any
        // other value goes through new Uri, which throws UriFormatException when the text is not
        // an absolute URI.
        if (!string.IsNullOrWhiteSpace(global::Alea.Settings.Instance.License.ServerProxy)) {
          request.Proxy = new WebProxy(new Uri(global::Alea.Settings.Instance.License.ServerProxy));
        }
        // The base setup runs after the proxy is assigned, so it sees the request with its proxy
        // already set.
        base.PrepareRequest(request);
      }
      
      public override byte[] GetMachineNameBytes()
      {
        // The lock mode is parsed from this instance, and that mode chooses which lock bytes are
        // looked up.
        global::Licensing.LicenseCore.LicenseLockMode lockMode = global::Licensing.LicenseCore.LicenseInfo.ParseLockMode(this);
        FSharpOption<byte[]> lockBytes = global::Licensing.LicenseCore.DiagnosticsReport.GetLockBytes(lockMode);
        // A null FSharpOption is the F# None case. When no lock bytes exist for the mode, the base
        // machine-name bytes are used.
        if (((object)lockBytes) == null)
        {
          return base.GetMachineNameBytes();
        }
        else
        {
          return lockBytes.Value;
        }
      }
      
      /// <summary>
      /// Computed anew on every read with no caching. Callers that need it often should keep the
      /// result.
      /// </summary>
      internal global::Licensing.LicenseCore.LicenseInfo Info
      {
        get
        {
          return global::Licensing.LicenseCore.LicenseInfo.FromSource(this);
        }
      }
    }
    
    /// <summary>
    /// Closure over a flag set that turns an (option, text) pair into Some(text) or None. That
    /// makes it fit for picking out the texts of the flags that are set.
    /// </summary>
    [global::System.Serializable]
    internal class StatusMatchFunc : FSharpFunc<Tuple<global::Licensing.CompileOptions2, string>, FSharpOption<string>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public global::Licensing.CompileOptions2 Flags;
      
      internal StatusMatchFunc(global::Licensing.CompileOptions2 flags)
      {
        this.Flags = flags;
      }
      
      public override FSharpOption<string> Invoke(Tuple<global::Licensing.CompileOptions2, string> tupledArg)
      {
        global::Licensing.CompileOptions2 option = tupledArg.Item1;
        string text = tupledArg.Item2;
        // This is a subset test, so every bit of option must be set in Flags. Example: Flags
        // 0b0110 with option 0b0010 gives 0b0010 and a match; with option 0b0011 it gives 0b0010,
        // not equal, so no match. An option of zero always matches.
        if ((this.Flags & option) == option)
        {
          return FSharpOption<string>.Some(text);
        }
        else
        {
          // Null is how F# represents None for FSharpOption.
          return null;
        }
      }
    }
    
    [global::System.Serializable]
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
    [DebuggerDisplay("{__DebugDisplay4(),nq}")]
    internal abstract partial class LicenseStatusEx : IEquatable<global::Licensing.LicenseCore.LicenseStatusEx>, IStructuralEquatable, IComparable<global::Licensing.LicenseCore.LicenseStatusEx>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Shared instance of the Valid case. The Valid property always hands back this one object,
      /// so no new Valid object is made per call.
      /// </summary>
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal static readonly global::Licensing.LicenseCore.LicenseStatusEx ValidInstance = new global::Licensing.LicenseCore.LicenseStatusEx._Valid();
      
      [DebuggerNonUserCode]
      internal LicenseStatusEx()
      {
      }
      
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      [DebuggerNonUserCode]
      internal static global::Licensing.LicenseCore.LicenseStatusEx Valid
      {
        [CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
        get
        {
          return global::Licensing.LicenseCore.LicenseStatusEx.ValidInstance;
        }
      }
      
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsValid
      {
        [DebuggerNonUserCode]
        get
        {
          return this is global::Licensing.LicenseCore.LicenseStatusEx._Valid;
        }
      }
      
      /// <summary>
      /// Builds a new Invalid object on every call, even for equal statuses. Compare them with
      /// Equals or CompareTo and not by reference.
      /// </summary>
      [CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      internal static global::Licensing.LicenseCore.LicenseStatusEx FromStatus(global::Licensing.CompileOptions2 status)
      {
        return new global::Licensing.LicenseCore.LicenseStatusEx.Invalid(status);
      }
      
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal bool IsInvalid
      {
        [DebuggerNonUserCode]
        get
        {
          return this is global::Licensing.LicenseCore.LicenseStatusEx.Invalid;
        }
      }
      
      /// <summary>
      /// Case number used for ordering. Each of the two cases reads its own value from EmbeddedData
      /// and does not store it on the instance.
      /// </summary>
      [DebuggerNonUserCode]
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      internal int Tag
      {
        [DebuggerNonUserCode]
        get
        {
          global::Licensing.LicenseCore.LicenseStatusEx current = this;
          int tag;
          if (current is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
            tag = global::Licensing.EmbeddedData.ReadInt32(127179);
          }
          else
          {
            tag = global::Licensing.EmbeddedData.ReadInt32(127183);
          }
          return tag;
        }
      }
      
      [SpecialName]
      [DebuggerNonUserCode]
      internal object __DebugDisplay4()
      {
        // Renders the instance through an F# printf format held in StringPool. Only the debugger
        // display uses it.
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<global::Licensing.LicenseCore.LicenseStatusEx, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<FSharpFunc<global::Licensing.LicenseCore.LicenseStatusEx, string>, Unit, string, string, string>(global::Licensing.StringPool.ReadString(655))).Invoke(this);
      }
      
      /// <summary>
      /// Orders first by case, using the embedded tag values, and then, when both values are
      /// Invalid, by the numeric status. Null operands get results of their own, also read from
      /// EmbeddedData.
      /// </summary>
      public int CompareTo(global::Licensing.LicenseCore.LicenseStatusEx obj)
      {
        if (this != null) {
          if (obj != null) {
            global::Licensing.LicenseCore.LicenseStatusEx self = this;
            int thisTag;
            if (self is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
              thisTag = global::Licensing.EmbeddedData.ReadInt32(127187);
            }
            else
            {
              thisTag = global::Licensing.EmbeddedData.ReadInt32(127191);
            }
            int otherTag;
            global::Licensing.LicenseCore.LicenseStatusEx other = obj;
            int otherValue;
            if (other is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
              otherValue = global::Licensing.EmbeddedData.ReadInt32(127195);
            }
            else
            {
              otherValue = global::Licensing.EmbeddedData.ReadInt32(127199);
            }
            otherTag = otherValue;
            // Same case on both sides. Only Invalid carries data to compare, so a pair of Valid
            // values takes the constant in the else branch.
            if (thisTag == otherTag) {
              if (this is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
                global::Licensing.LicenseCore.LicenseStatusEx.Invalid thisInvalid = (global::Licensing.LicenseCore.LicenseStatusEx.Invalid)this;
                global::Licensing.LicenseCore.LicenseStatusEx.Invalid otherInvalid = (global::Licensing.LicenseCore.LicenseStatusEx.Invalid)obj;
                IComparer comparer = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                global::Licensing.CompileOptions2 thisStatus = thisInvalid._status;
                global::Licensing.CompileOptions2 otherStatus = otherInvalid._status;
                // Statuses are compared as ints and not as flag sets. Example: 3 against 5 takes
                // this branch; 5 against 3 gives 1; 3 against 3 gives 0.
                if ((int)thisStatus < (int)otherStatus) {
                  return global::Licensing.EmbeddedData.ReadInt32(127203);
                }
                else
                {
                  return (int)thisStatus > (int)otherStatus ? 1 : 0;
                }
              }
              else
              {
                return global::Licensing.EmbeddedData.ReadInt32(127207);
              }
            }
            else
            {
              // For different cases the sign of the tag difference decides the order, so the
              // relative order of Valid and Invalid follows the embedded tag values.
              return thisTag - otherTag;
            }
          }
          else
          {
            return global::Licensing.EmbeddedData.ReadInt32(127211);
          }
        }
        else
        {
          if (obj != null) {
            return global::Licensing.EmbeddedData.ReadInt32(127215);
          }
          else
          {
            return global::Licensing.EmbeddedData.ReadInt32(127219);
          }
        }
      }
      
      public int CompareTo(object obj)
      {
        // The cast throws InvalidCastException when obj is some other type, while a null obj
        // passes through to the null handling of the typed overload.
        return this.CompareTo((global::Licensing.LicenseCore.LicenseStatusEx)obj);
      }
      
      /// <summary>
      /// Follows the same case-then-status order as the typed CompareTo, with its own embedded
      /// constants for the fixed results.
      /// </summary>
      public int CompareTo(object obj, IComparer comp)
      {
        // Casting up front makes a non-LicenseStatusEx argument throw before any comparison is
        // done.
        global::Licensing.LicenseCore.LicenseStatusEx otherStatusEx = (global::Licensing.LicenseCore.LicenseStatusEx)obj;
        if (this != null) {
          if ((global::Licensing.LicenseCore.LicenseStatusEx)obj != null) {
            global::Licensing.LicenseCore.LicenseStatusEx self = this;
            int thisTag;
            if (self is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
              thisTag = global::Licensing.EmbeddedData.ReadInt32(127223);
            }
            else
            {
              thisTag = global::Licensing.EmbeddedData.ReadInt32(127227);
            }
            int otherTag;
            global::Licensing.LicenseCore.LicenseStatusEx other = otherStatusEx;
            int otherValue;
            if (other is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
              otherValue = global::Licensing.EmbeddedData.ReadInt32(127231);
            }
            else
            {
              otherValue = global::Licensing.EmbeddedData.ReadInt32(127235);
            }
            otherTag = otherValue;
            if (thisTag == otherTag) {
              if (this is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
                global::Licensing.LicenseCore.LicenseStatusEx.Invalid thisInvalid = (global::Licensing.LicenseCore.LicenseStatusEx.Invalid)this;
                global::Licensing.LicenseCore.LicenseStatusEx.Invalid otherInvalid = (global::Licensing.LicenseCore.LicenseStatusEx.Invalid)otherStatusEx;
                global::Licensing.CompileOptions2 thisStatus = thisInvalid._status;
                global::Licensing.CompileOptions2 otherStatus = otherInvalid._status;
                if ((int)thisStatus < (int)otherStatus) {
                  return global::Licensing.EmbeddedData.ReadInt32(127239);
                }
                else
                {
                  return (int)thisStatus > (int)otherStatus ? 1 : 0;
                }
              }
              else
              {
                return global::Licensing.EmbeddedData.ReadInt32(127243);
              }
            }
            else
            {
              return thisTag - otherTag;
            }
          }
          else
          {
            return global::Licensing.EmbeddedData.ReadInt32(127247);
          }
        }
        else
        {
          if ((global::Licensing.LicenseCore.LicenseStatusEx)obj != null) {
            return global::Licensing.EmbeddedData.ReadInt32(127251);
          }
          else
          {
            return global::Licensing.EmbeddedData.ReadInt32(127255);
          }
        }
      }
      
      /// <summary>
      /// Valid and null hash to 0. Invalid mixes a seed of 1 with its status, so equal statuses
      /// give equal hashes, matching Equals.
      /// </summary>
      public int GetHashCode(IEqualityComparer comp)
      {
        if (this != null) {
          int hash = 0;
          if (this is global::Licensing.LicenseCore.LicenseStatusEx._Valid) {
            hash = 0;
            return hash;
          }
          else
          {
            global::Licensing.LicenseCore.LicenseStatusEx.Invalid invalid = (global::Licensing.LicenseCore.LicenseStatusEx.Invalid)this;
            hash = 1;
            // Worked example: with hash 1, (1<<6)+(1>>2) is 64, so status 2 gives -1640531527 + 2
            // + 64 = -1640531461. The arithmetic is unchecked and wraps on overflow.
            hash = (-1640531527 + ((int)invalid._status + ((hash <<6) + (hash >>2))));
            return hash;
          }
        }
        else
        {
          return 0;
        }
      }
      
      public sealed override int GetHashCode()
      {
        // Sealed, so every case hashes through the comparer-taking overload with the F# generic
        // equality comparer.
        return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
      }
      
      public bool Equals(object obj, IEqualityComparer comp)
      {
        if (this != null) {
          // Any object that is not a LicenseStatusEx, null included, fails this as test and gives
          // false.
          global::Licensing.LicenseCore.LicenseStatusEx otherStatusEx = obj as global::Licensing.LicenseCore.LicenseStatusEx;
          if (otherStatusEx != null) {
            global::Licensing.LicenseCore.LicenseStatusEx self = this;
            int thisTag;
            if (self is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
              // Literal case numbers are used here and not the embedded tags, because they only
              // have to agree with each other.
              thisTag = 1;
            }
            else
            {
              thisTag = 0;
            }
            int otherTag;
            global::Licensing.LicenseCore.LicenseStatusEx other = otherStatusEx;
            int otherValue;
            if (other is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
              otherValue = 1;
            }
            else
            {
              otherValue = 0;
            }
            otherTag = otherValue;
            if (thisTag == otherTag) {
              if (this is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
                global::Licensing.LicenseCore.LicenseStatusEx.Invalid thisInvalid = (global::Licensing.LicenseCore.LicenseStatusEx.Invalid)this;
                global::Licensing.LicenseCore.LicenseStatusEx.Invalid otherInvalid = (global::Licensing.LicenseCore.LicenseStatusEx.Invalid)otherStatusEx;
                // Two Invalid values are equal exactly when their stored statuses are equal.
                return thisInvalid._status == otherInvalid._status;
              }
              else
              {
                return 0 != 0;
              }
            }
            else
            {
              return 0 != 0;
            }
          }
          else
          {
            return 0 != 0;
          }
        }
        else
        {
          return ((object)obj == null ? 1 : 0) == 1;
        }
      }
      
      /// <summary>
      /// Status of an Invalid value. For Valid, a fixed CompileOptions2 value read from
      /// EmbeddedData is returned.
      /// </summary>
      internal global::Licensing.CompileOptions2 Status
      {
        get
        {
          if (this is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
            return ((global::Licensing.LicenseCore.LicenseStatusEx.Invalid)this)._status;
          }
          else
          {
            return (global::Licensing.CompileOptions2)global::Licensing.EmbeddedData.ReadInt32(127319);
          }
        }
      }
      
      /// <summary>
      /// Turns the case into 1 for Invalid or 0 for Valid and compares it with an embedded int.
      /// Which case counts as acceptable therefore depends on that stored value.
      /// </summary>
      internal bool Acceptable
      {
        get
        {
          return ((this is global::Licensing.LicenseCore.LicenseStatusEx.Invalid ? 1 : 0) == global::Licensing.EmbeddedData.ReadInt32(127323));
        }
      }
      
      public override string ToString()
      {
        if (this is global::Licensing.LicenseCore.LicenseStatusEx.Invalid) {
          global::Licensing.LicenseCore.LicenseStatusEx.Invalid invalid = (global::Licensing.LicenseCore.LicenseStatusEx.Invalid)this;
          global::Licensing.CompileOptions2 status = invalid._status;
          // The message is built from the status flags with no second argument.
          string description = global::Licensing.LicenseCore.BuildStatusMessage(status, null);
          // An empty message falls back to a stock text from StringPool. A null message is not
          // equal to "" here, so it is returned as is.
          if (string.Equals(description, "")) {
            return global::Licensing.StringPool.ReadString(87719);
          }
          else
          {
            return description;
          }
        }
        else
        {
          // Valid always shows one fixed text from StringPool.
          return global::Licensing.StringPool.ReadString(87740);
        }
      }
    }
  }
}
