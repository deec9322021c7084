/*
 * Defines the licence-status union, with a valid case and an invalid case that carries a
 * CompileOptions2 value, and its equality. It also defines the F# function objects the licensing
 * code passes around: flag tests, deferred status builders, save-then-evaluate and
 * evaluate-then-dispose steps, and a refresh step. LicenseEntry keeps a licence's activation token
 * and, optionally, the open ProxyLicense. UseLicense hands the cached licence to a continuation,
 * or else deserializes a fresh one from the token and disposes it when the continuation returns.
 * An entry's Status is a lazy value whose body runs UseLicense with ProxyLicenseStatusMapper, so
 * the licence is evaluated once, on first read.
 */
#pragma warning disable 1591

namespace Licensing
{
  using System;
  using System.Collections;
  using System.Diagnostics;
  using System.Runtime.CompilerServices;
  using System.Threading;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Control;

  using Operators = Microsoft.FSharp.Core.Operators;

  internal static partial class LicenseCore
  {
    internal abstract partial class LicenseStatusEx : IEquatable<LicenseStatusEx>, IStructuralEquatable, IComparable<LicenseStatusEx>, IComparable, IStructuralComparable
    {
      /// <summary>
      /// Compares by case first: each side gets a tag read from EmbeddedData, depending on whether
      /// it is Invalid. The two _status values are compared only when the tags match and this is
      /// Invalid. Every other outcome returns an embedded value tested against zero.
      /// </summary>
      public bool Equals(LicenseStatusEx obj)
      {
        if (this != null)
        {
          if (obj != null)
          {
            int num;
            int num2;
            Invalid invalid;
            Invalid invalid2;
            LicenseStatusEx objA = this;
            if (objA is Invalid)
            {
              num = EmbeddedData.ReadInt32(127327);
            }
            else
            {
              num = EmbeddedData.ReadInt32(127331);
            }
            LicenseStatusEx y = obj;
            if (y is Invalid)
            {
              num2 = EmbeddedData.ReadInt32(127335);
            }
            else
            {
              num2 = EmbeddedData.ReadInt32(127339);
            }
            if (num == num2)
            {
              // The cast of obj below relies on equal tags meaning that obj is an Invalid as well.
              if (this is Invalid)
              {
                invalid = (Invalid) this;
                invalid2 = (Invalid) obj;
                return (invalid._status == invalid2._status);
              }
              return EmbeddedData.ReadInt32(127343) != 0;
            }
            return EmbeddedData.ReadInt32(127347) != 0;
          }
          return EmbeddedData.ReadInt32(127351) != 0;
        }
        return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(127355);
      }

      /// <summary>
      /// A null argument or one of another type never reaches the typed Equals; the result is then
      /// an embedded value tested against zero.
      /// </summary>
      public sealed override bool Equals(object obj)
      {
        LicenseStatusEx y = obj as LicenseStatusEx;
        if (y != null)
        {
          return this.Equals(y);
        }
        return EmbeddedData.ReadInt32(127359) != 0;
      }

      /// <summary>
      /// The valid case has no fields, so two _Valid instances can differ only by case in the typed
      /// Equals. The debugger shows it through ValidLicenseStatusDebugView.
      /// </summary>
      [Serializable, SpecialName, DebuggerDisplay("{__DebugDisplay(),nq}"), DebuggerTypeProxy(typeof(LicenseStatusEx.ValidLicenseStatusDebugView))]
      internal class _Valid : LicenseStatusEx
      {
        [DebuggerNonUserCode]
        internal _Valid()
        {
        }
      }

      /// <summary>
      /// The invalid case carries the CompileOptions2 value it was built with. That value is the
      /// only data the typed Equals compares between two Invalid instances.
      /// </summary>
      [Serializable, SpecialName, DebuggerTypeProxy(typeof(LicenseStatusEx.InvalidLicenseStatusDebugView)), DebuggerDisplay("{__DebugDisplay(),nq}")]
      internal class Invalid : LicenseStatusEx
      {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly CompileOptions2 _status;

        [DebuggerNonUserCode]
        internal Invalid(CompileOptions2 status)
        {
          this._status = status;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
        internal CompileOptions2 status
        {
          [DebuggerNonUserCode]
          get
          {
            return this._status;
          }
        }
      }

      [SpecialName]
      internal class ValidLicenseStatusDebugView {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LicenseStatusEx._Valid Target;

        [DebuggerNonUserCode]
        public ValidLicenseStatusDebugView(LicenseStatusEx._Valid target)
        {
          this.Target = target;
        }
      }

      /// <summary>
      /// Lets the debugger show the wrapped status through the status property while the Target
      /// field stays hidden.
      /// </summary>
      [SpecialName]
      internal class InvalidLicenseStatusDebugView {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal LicenseStatusEx.Invalid Target;

        [DebuggerNonUserCode]
        public InvalidLicenseStatusDebugView(LicenseStatusEx.Invalid target)
        {
          this.Target = target;
        }

        [CompilationMapping(SourceConstructFlags.Field, 1, 0), DebuggerNonUserCode]
        public CompileOptions2 status
        {
          [DebuggerNonUserCode]
          get
          {
            return this.Target._status;
          }
        }
      }
    }

    /// <summary>
    /// Tests whether every bit set in status is also set in Flags. Example: Flags 0110 and status
    /// 0100 give 0100 &amp; 0110 = 0100, which equals status, so the result is true. Status 0101
    /// gives 0100, so the result is false. A status of zero always passes.
    /// </summary>
    [Serializable]
    internal class FlagMatcher : FSharpFunc<CompileOptions2, bool>
    {
      public CompileOptions2 Flags;

      internal FlagMatcher(CompileOptions2 flags)
      {
        this.Flags = flags;
      }

      public override bool Invoke(CompileOptions2 status)
      {
        return ((this.Flags & status) == status);
      }
    }

    /// <summary>
    /// Defers building a status from the captured flags until it is invoked with unit, so callers
    /// can pass it as a fallback that costs nothing unless used.
    /// </summary>
    [Serializable]
    internal class StatusProducer : FSharpFunc<Unit, LicenseStatusEx>
    {
      public CompileOptions2 Flags;

      internal StatusProducer(CompileOptions2 flags)
      {
        this.Flags = flags;
      }

      public override LicenseStatusEx Invoke(Unit unitVar0)
      {
        return LicenseStatusEx.FromStatus(this.Flags);
      }
    }

    [Serializable]
    internal class LicenseStatusChooser : FSharpFunc<CompileOptions2, LicenseStatusEx> {
      /// <summary>
      /// The licence whose GetError is queried for each flag passed to Invoke.
      /// </summary>
      public ProxyLicense license;
      /// <summary>
      /// Deferred status builder whose result Invoke returns.
      /// </summary>
      public FSharpFunc<Unit, LicenseStatusEx> invalid;

      internal LicenseStatusChooser(ProxyLicense license, FSharpFunc<Unit, LicenseStatusEx> invalid)
      {
        this.license = license;
        this.invalid = invalid;
      }

      public override LicenseStatusEx Invoke(CompileOptions2 flag)
      {
        if (this.license.GetError(flag) != null)
        {
          return this.invalid.Invoke(null);
        }
        return this.invalid.Invoke(null);
      }
    }

    [Serializable]
    internal partial class LicenseWriteStep : FSharpFunc<Unit, LicenseStatusEx>
    {
      public ProxyLicense license;
      public bool doWriteLicense;

      internal LicenseWriteStep(ProxyLicense license, bool doWriteLicense)
      {
        this.license = license;
        this.doWriteLicense = doWriteLicense;
      }

      /// <summary>
      /// When doWriteLicense is set, saves first and then evaluates, so the status is taken after
      /// any save. TrySave's return value is not looked at, so evaluation goes ahead either way.
      /// </summary>
      public override LicenseStatusEx Invoke(Unit unitVar)
      {
        if (this.doWriteLicense)
        {
          this.license.TrySave();
        }
        return LicenseCatalog.EvaluateLicenseDefault(this.license, null);
      }
    }

    /// <summary>
    /// Same bit test as FlagMatcher; the debugger hides Flags.
    /// </summary>
    [Serializable]
    internal class FlagMatcherView : FSharpFunc<CompileOptions2, bool>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CompileOptions2 Flags;

      internal FlagMatcherView(CompileOptions2 flags)
      {
        this.Flags = flags;
      }

      public override bool Invoke(CompileOptions2 status)
      {
        return ((this.Flags & status) == status);
      }
    }

    /// <summary>
    /// Same deferred builder as StatusProducer; the debugger hides Flags.
    /// </summary>
    [Serializable]
    internal class StatusProducerView : FSharpFunc<Unit, LicenseStatusEx>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public CompileOptions2 Flags;

      internal StatusProducerView(CompileOptions2 flags)
      {
        this.Flags = flags;
      }

      public override LicenseStatusEx Invoke(Unit unitVar0)
      {
        return LicenseStatusEx.FromStatus(this.Flags);
      }
    }

    /// <summary>
    /// Same shape as LicenseStatusChooser, with the deferred builder hidden from the debugger.
    /// </summary>
    [Serializable]
    internal class LicenseStatusChooserView : FSharpFunc<CompileOptions2, LicenseStatusEx>
    {
      public ProxyLicense license;
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public FSharpFunc<Unit, LicenseStatusEx> invalid;

      internal LicenseStatusChooserView(ProxyLicense license, FSharpFunc<Unit, LicenseStatusEx> invalid)
      {
        this.license = license;
        this.invalid = invalid;
      }

      public override LicenseStatusEx Invoke(CompileOptions2 flag)
      {
        if (this.license.GetError(flag) != null)
        {
          return this.invalid.Invoke(null);
        }
        return this.invalid.Invoke(null);
      }
    }

    [Serializable]
    internal partial class LicenseStatusReleaser : FSharpFunc<Unit, LicenseStatusEx>
    {
      public ProxyLicense license;

      internal LicenseStatusReleaser(ProxyLicense license)
      {
        this.license = license;
      }

      /// <summary>
      /// Evaluates while the licence is still open and only then calls Dispose3. This step
      /// therefore uses up the licence it was given, and the caller must not use it afterwards.
      /// </summary>
      public override LicenseStatusEx Invoke(Unit unitVar)
      {
        LicenseStatusEx status = LicenseCatalog.EvaluateLicenseDefault(this.license, null);
        this.license.Dispose3();
        return status;
      }
    }

    [Serializable, CompilationMapping(SourceConstructFlags.ObjectType)]
    internal class LicenseEntry : Alea.DisposableObject
    {
      /// <summary>
      /// Activation token that UseLicense deserializes to reopen the licence whenever none is
      /// cached.
      /// </summary>
      internal string originLicenseCode;
      /// <summary>
      /// Some only when the constructor was told to keep the licence. Otherwise it stays None
      /// (null), and every use reopens the licence from the token.
      /// </summary>
      internal FSharpOption<ProxyLicense> CachedLicense;
      /// <summary>
      /// Lazy status created in the constructor; the licence is not evaluated until Status is first
      /// read.
      /// </summary>
      internal FSharpOption<Lazy<LicenseStatusEx>> status;
      internal bool used;
      /// <summary>
      /// Set to 1 as the constructor's last step. UseLicenseChecked, ToString and Dispose read it
      /// with VolatileRead and call FailInit when it is below an embedded value.
      /// </summary>
      internal int InitializationStage;

      /// <summary>
      /// An entry for a licence that is already open. With keepLicense the entry keeps it and
      /// disposes it with itself; otherwise it keeps only the licence text and reopens the
      /// licence for each use.
      /// </summary>
      internal LicenseEntry(ProxyLicense license, bool keepLicense)
      {
        // The token is read before the licence may be disposed below.
        this.originLicenseCode = license.ActivationToken;
        if (keepLicense)
        {
          this.CachedLicense = FSharpOption<ProxyLicense>.Some(license);
        }
        else
        {
          // A licence that is not kept is released at once; later uses deserialize a new one from
          // originLicenseCode.
          license.Dispose3();
        }
        // The factory holds this entry, so the first read of Status goes through UseLicense and
        // opens or reuses the licence as the entry is set up to.
        this.status = FSharpOption<Lazy<LicenseStatusEx>>.Some(LazyExtensions.Create<LicenseStatusEx>(new LicenseEntryStatusFactory(this)));
        // Written after every other field, so the checked methods that test this stage see the
        // fields already assigned.
        this.InitializationStage = 1;
      }

      /// <summary>
      /// The licence's status, read from the licence on first use and kept.
      /// </summary>
      internal LicenseStatusEx Status
      {
        get { return this.status.Value.Value; }
      }

      internal static FSharpFunc<LicenseEntry, bool> isUsable()
      {
        return new ClosureHelpers.InvalidStatusFilter();
      }

      /// <summary>
      /// Entries whose licence covers the device type and the device (the default device, or a
      /// listed device within its core limit).
      /// </summary>
      internal static FSharpFunc<LicenseEntry, bool> isForEnvironment(int defaultDeviceId, Alea.TargetGPU gpuType, int deviceId, int cudaCores)
      {
        return new ClosureHelpers.LicenseEntryDeviceMatcher(defaultDeviceId, gpuType, deviceId, cudaCores);
      }

      /// <summary>
      /// Same as UseLicense, but calls FailInit first when InitializationStage is below an embedded
      /// value.
      /// </summary>
      internal TResult UseLicenseChecked<TResult>(FSharpFunc<ProxyLicense, TResult> cont)
      {
        if (Thread.VolatileRead(ref this.InitializationStage) < EmbeddedData.ReadInt32(127455)) {LanguagePrimitives.IntrinsicFunctions.FailInit();}
        return this.UseLicense<TResult>(cont);
      }

      public override string ToString()
      {
        LicenseEntry entry = this;
        if (Thread.VolatileRead(ref this.InitializationStage) < EmbeddedData.ReadInt32(127471)) {LanguagePrimitives.IntrinsicFunctions.FailInit();}
        // Reads the licence details through UseLicense. For an entry that keeps no licence, this
        // deserializes and disposes a licence just for this call.
        LicenseInfo li = entry.UseLicense<LicenseInfo>(new ProxyLicenseInfoMapper());
        // Reading Status here may force the lazy evaluation and so open the licence a second time.
        String str = this.Status.ToString();
        // Builds a curried formatter from a pooled format string that takes the LicenseInfo and
        // then the status text. StringPassThroughAlpha is the final continuation and returns the
        // formatted text unchanged.
        FSharpFunc<LicenseInfo, FSharpFunc<String, String>> f = PrintfModule.PrintFormatToStringThen<String, FSharpFunc<LicenseInfo, FSharpFunc<String, String>>>(new StringPassThroughAlpha(), new PrintfFormat<FSharpFunc<LicenseInfo, FSharpFunc<String, String>>, Unit, String, String, Tuple<LicenseInfo, String>>(StringPool.ReadString(88295)));
        // InvokeFast applies both arguments in one call instead of invoking the curried function
        // twice.
        return FSharpFunc<LicenseInfo, String>.InvokeFast<String>(new LicenseInfoFormatter(f), li, str);
      }

      /// <summary>
      /// Only a kept licence is disposed here. Licences opened in UseLicense for an entry that
      /// keeps none were already disposed when their continuation returned.
      /// </summary>
      public override void Dispose(bool disposing)
      {
        if (Thread.VolatileRead(ref this.InitializationStage) < EmbeddedData.ReadInt32(127475)) {LanguagePrimitives.IntrinsicFunctions.FailInit();}
        FSharpOption<ProxyLicense> license = this.CachedLicense;
        if (license != null)
        {
          FSharpOption<ProxyLicense> case1 = license;
          case1.Value.Dispose3();
        }
        base.Dispose(disposing);
      }

      /// <summary>
      /// Runs cont against the entry's licence. Example: with CachedLicense None, it deserializes
      /// the token, runs cont, and disposes that licence even if cont throws. With a cached
      /// licence, it passes it on and leaves it open.
      /// </summary>
      internal TResult UseLicense<TResult>(FSharpFunc<ProxyLicense, TResult> cont)
      {
        FSharpOption<ProxyLicense> license = this.CachedLicense;
        if (license == null)
        {
          ProxyLicense proxyLicense = LicenseCore.Deserialize(this.originLicenseCode);
          try
          {
            // cont must not keep the licence past its return, because the finally block disposes
            // it.
            return cont.Invoke(proxyLicense);
          }
          finally
          {
            proxyLicense.Dispose3();
          }
        }
        FSharpOption<ProxyLicense> some = license;
        // The cached licence stays owned by the entry and is released only by Dispose.
        return cont.Invoke(some.Value);
      }
    }

    /// <summary>
    /// Identity function used as the final continuation of the printf formatter in ToString.
    /// </summary>
    [Serializable]
    internal class StringPassThroughAlpha : FSharpFunc<string, string>
    {
      internal StringPassThroughAlpha()
      {
      }

      public override string Invoke(string x)
      {
        return Operators.Identity<string>(x);
      }
    }

    [Serializable]
    internal partial class ProxyLicenseStatusMapper : FSharpFunc<ProxyLicense, LicenseStatusEx>
    {
      internal ProxyLicenseStatusMapper()
      {
      }

      /// <summary>
      /// Calls EvaluateLicense with a null second argument; the step objects in this file instead
      /// call EvaluateLicenseDefault.
      /// </summary>
      public override LicenseStatusEx Invoke(ProxyLicense license)
      {
        return LicenseCatalog.EvaluateLicense(license, null);
      }
    }

    /// <summary>
    /// Body of an entry's lazy status. It is held by the entry's Lazy, so it runs at most once
    /// through that Lazy.
    /// </summary>
    [Serializable]
    internal class LicenseEntryStatusFactory : FSharpFunc<Unit, LicenseStatusEx>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public LicenseEntry @this;

      internal LicenseEntryStatusFactory(LicenseEntry entry)
      {
        this.@this = entry;
      }

      /// <summary>
      /// The licence is evaluated through UseLicense, so the entry's caching rule decides whether a
      /// fresh licence is opened and disposed for this one evaluation.
      /// </summary>
      public override LicenseStatusEx Invoke(Unit _arg2)
      {
        return this.@this.UseLicense<LicenseStatusEx>(new ProxyLicenseStatusMapper());
      }
    }

    /// <summary>
    /// Identity function with the same body as StringPassThroughAlpha.
    /// </summary>
    [Serializable]
    internal class StringPassThroughBeta : FSharpFunc<string, string>
    {
      internal StringPassThroughBeta()
      {
      }

      public override string Invoke(string x)
      {
        return Operators.Identity<string>(x);
      }
    }

    [Serializable]
    internal class StringPassThroughGamma : FSharpFunc<string, string>
    {
      internal StringPassThroughGamma()
      {
      }

      public override string Invoke(string x)
      {
        return Operators.Identity<string>(x);
      }
    }

    [Serializable]
    internal partial class LicenseStatusProducer : FSharpFunc<Unit, LicenseStatusEx>
    {
      public ProxyLicense license;

      internal LicenseStatusProducer(ProxyLicense license)
      {
        this.license = license;
      }

      /// <summary>
      /// Evaluates without saving or disposing, so the licence stays open and owned by whoever
      /// built this step.
      /// </summary>
      public override LicenseStatusEx Invoke(Unit unitVar)
      {
        return LicenseCatalog.EvaluateLicenseDefault(this.license, null);
      }
    }

    [Serializable]
    internal class StringPassThroughDelta : FSharpFunc<string, string>
    {
      internal StringPassThroughDelta()
      {
      }

      public override string Invoke(string x)
      {
        return Operators.Identity<string>(x);
      }
    }

    [Serializable]
    internal class StringPassThroughEpsilon : FSharpFunc<string, string>
    {
      internal StringPassThroughEpsilon()
      {
      }

      public override string Invoke(string x)
      {
        return Operators.Identity<string>(x);
      }
    }

    [Serializable]
    internal partial class ProxyLicenseUnitSink : FSharpFunc<ProxyLicense, Unit>
    {
      internal ProxyLicenseUnitSink()
      {
      }

      /// <summary>
      /// Calls Fetch only for its effect on the licence. The null return is F#'s unit value.
      /// </summary>
      public override Unit Invoke(ProxyLicense license)
      {
        license.Fetch();
        return null;
      }
    }

    [Serializable]
    internal class StringPassThroughZeta : FSharpFunc<string, string>
    {
      internal StringPassThroughZeta()
      {
      }

      public override string Invoke(string x)
      {
        return Operators.Identity<string>(x);
      }
    }

    /// <summary>
    /// Ignores its input and returns an embedded value tested against zero.
    /// </summary>
    [Serializable]
    internal class ConstantBoolProbe : FSharpFunc<Unit, bool>
    {
      internal ConstantBoolProbe()
      {
      }

      public override bool Invoke(Unit unitVar)
      {
        return EmbeddedData.ReadInt32(127535) != 0;
      }
    }

    [Serializable]
    internal class LicenseRefreshStep : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public LicenseEntry @this;
      /// <summary>
      /// Mutable reference cell passed to RefreshLicenseEntry together with the entry.
      /// </summary>
      public FSharpRef<LicenseEntry> this0;
      public TimeSpan interval;

      internal LicenseRefreshStep(LicenseEntry entry, FSharpRef<LicenseEntry> entryRef, TimeSpan interval)
      {
        this.@this = entry;
        this0 = entryRef;
        this.interval = interval;
      }

      /// <summary>
      /// Thread.Sleep blocks the thread running this step for the whole interval, and only then
      /// does RefreshLicenseEntry run. The returned Zero is an async computation that does nothing
      /// further.
      /// </summary>
      public override FSharpAsync<Unit> Invoke(Unit unitVar)
      {
        Thread.Sleep(this.interval);
        LicenseCore.RefreshLicenseEntry(this.@this, this0, null);
        return ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
      }
    }

    [Serializable]
    internal partial class LicenseRefreshScheduler : FSharpFunc<Unit, FSharpAsync<Unit>>
    {
      [DebuggerBrowsable(DebuggerBrowsableState.Never)]
      public LicenseEntry @this;
      public FSharpRef<LicenseEntry> this0;
      public TimeSpan interval;

      /// <summary>
      /// Captures the same entry, reference cell and interval as LicenseRefreshStep.
      /// </summary>
      internal LicenseRefreshScheduler(LicenseEntry entry, FSharpRef<LicenseEntry> entryRef, TimeSpan interval)
      {
        this.@this = entry;
        this0 = entryRef;
        this.interval = interval;
      }
    }
  }
}

#pragma warning restore 1591
