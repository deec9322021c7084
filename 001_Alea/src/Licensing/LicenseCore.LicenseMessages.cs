/*
 * Resolves licence texts to cached entries, decides whether a licence's device constraint admits a
 * given device and core count, and formats one log line per licence. A licence text goes through
 * LicenseEntryFunc, which takes the LicenseCatalog.SyncRoot lock and lets CachedLicenseLoader
 * return the stored entry or deserialize, wrap and store a new one in LicenseEntriesByKey.
 * LicenseDeviceMatcher reads a licence's constraint and, for restricted ones, hands the (device,
 * core constraint) pairs to DeviceCoreMatcher. LicenseMessageLogger appends a formatted line to a
 * list owned by whoever created it. Most remaining classes are curried function wrappers: each
 * applies one argument to its captured function and either returns the result or wraps the partial
 * function in the next wrapper down.
 */
namespace Licensing
{
  internal static partial class LicenseCore
  {
    internal partial class CachedLicenseLoader : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, LicenseCore.LicenseEntry>
    {
      /// <summary>
      /// Returns the entry stored under this.code if there is one. Otherwise it deserializes the
      /// text, pairs the ProxyLicense with a flag read from EmbeddedData, stores the new entry and
      /// returns it. The contains-check and the Add are separate steps, so callers must hold
      /// LicenseCatalog.SyncRoot as LicenseEntryFunc does, or two callers could both miss and both
      /// try to add the same key.
      /// </summary>
      public override LicenseCore.LicenseEntry Invoke(Microsoft.FSharp.Core.Unit _arg1)
      {
        // A hit skips Deserialize, so repeated calls with the same text get the stored entry back
        // rather than a freshly deserialized one.
        if (LicenseCore.LicenseEntriesByKey.ContainsKey(this.code))
          return LicenseCore.LicenseEntriesByKey[this.code];
        LicenseCore.ProxyLicense license = LicenseCore.Deserialize(this.code);
        // The second constructor argument is the same EmbeddedData value on every miss, so each
        // new entry starts with the same flag whichever licence it wraps.
        LicenseCore.LicenseEntry res = new LicenseCore.LicenseEntry(license, EmbeddedData.ReadInt32(127691) != 0);
        // The entry is stored only after Deserialize and the entry constructor return; if either
        // throws, nothing is cached and the next call with this text tries again.
        LicenseCore.LicenseEntriesByKey.Add(this.code, res);
        return res;
      }
    }

    [System.Serializable]
    internal class LicenseEntryFunc : Microsoft.FSharp.Core.FSharpFunc<string, LicenseCore.LicenseEntry>
    {
      internal LicenseEntryFunc() { }

      /// <summary>
      /// The entry for a licence text, made once and then taken from LicenseEntriesByKey.
      /// </summary>
      public override LicenseCore.LicenseEntry Invoke(string code)
      {
        // The lock covers the whole lookup-or-create in CachedLicenseLoader, so concurrent callers
        // passing the same text get one stored entry instead of racing to add it.
        lock (LicenseCatalog.SyncRoot)
        {
          // A fresh loader captures the text on each call; null is passed as the unit argument,
          // which the loader does not read.
          return new CachedLicenseLoader(code).Invoke(null);
        }
      }
    }

    /// <summary>
    /// Tests one (device id, core constraint) pair from a restricted licence against the device and
    /// core count captured at construction; LicenseDeviceMatcher runs it over the pairs until one
    /// is accepted.
    /// </summary>
    [System.Serializable]
    internal class DeviceCoreMatcher : Microsoft.FSharp.Core.FSharpFunc<System.Tuple<int, LicenseCore.DeviceCoreConstraint>, bool>
    {
      public int deviceId;
      public int cudaCores;
      internal DeviceCoreMatcher(int deviceId, int cudaCores) : base()
      {
        this.deviceId = deviceId;
        this.cudaCores = cudaCores;
      }
      public override bool Invoke(System.Tuple<int, LicenseCore.DeviceCoreConstraint> tupledArg)
      {
        int deviceId = tupledArg.Item1;
        LicenseCore.DeviceCoreConstraint noc = tupledArg.Item2;
        // A pair naming another device gets a fixed answer read from EmbeddedData instead of a
        // comparison, so its outcome does not depend on core counts.
        if (deviceId != this.deviceId)
          return EmbeddedData.ReadInt32(127707) != 0;
        // For a MaxCores pair, the test is reduced to 1 when the captured core count is strictly
        // above the pair's item and 0 otherwise, then compared with an EmbeddedData value. For
        // example, 2048 cores against an item of 1024 gives 1, while 1024 against 1024 gives 0, so
        // equal counts fall on the same side as smaller ones.
        if (noc is LicenseCore.DeviceCoreConstraint.MaxCores)
          return (this.cudaCores > ((LicenseCore.DeviceCoreConstraint.MaxCores) noc).item ? 1 : 0) == EmbeddedData.ReadInt32(127699);
        // Any other constraint kind on the matching device also gets a fixed EmbeddedData answer.
        return EmbeddedData.ReadInt32(127703) != 0;
      }
    }

    /// <summary>
    /// Decides whether a LicenseInfo's device constraint admits the device and core count captured
    /// at construction, choosing the test by the constraint's case.
    /// </summary>
    [System.Serializable]
    internal class LicenseDeviceMatcher : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, bool>
    {
      /// <summary>
      /// defaultDeviceId is used only in the _DefaultDevice case; deviceId and cudaCores are passed
      /// on to DeviceCoreMatcher in the Restricted case.
      /// </summary>
      public int defaultDeviceId;
      public int deviceId;
      public int cudaCores;
      internal LicenseDeviceMatcher(int defaultDeviceId, int deviceId, int cudaCores) : base()
      {
        this.defaultDeviceId = defaultDeviceId;
        this.deviceId = deviceId;
        this.cudaCores = cudaCores;
      }
      public override bool Invoke(LicenseCore.LicenseInfo info)
      {
        LicenseCore.DeviceConstraint _dc1 = info.Constraint;
        LicenseCore.DeviceConstraint _dc2 = _dc1;
        // A _DefaultDevice constraint ignores core counts and matches only when the requested
        // device is the default one. For example, device 1 with default 0 gives false.
        if (!(_dc2 is LicenseCore.DeviceConstraint._DefaultDevice))
        {
          // Restricted carries an array of pairs. Exists returns true at the first pair
          // DeviceCoreMatcher accepts and false when none does, which includes an empty array.
          if (_dc2 is LicenseCore.DeviceConstraint.Restricted)
            return Microsoft.FSharp.Collections.ArrayModule.Exists<System.Tuple<int, LicenseCore.DeviceCoreConstraint>>((Microsoft.FSharp.Core.FSharpFunc<System.Tuple<int, LicenseCore.DeviceCoreConstraint>, bool>) new DeviceCoreMatcher(this.deviceId, this.cudaCores), ((LicenseCore.DeviceConstraint.Restricted) _dc2).item);
          // Any other constraint case returns a fixed EmbeddedData answer.
          return EmbeddedData.ReadInt32(127711) != 0;
        }
        else
          return this.deviceId == this.defaultDeviceId;
      }
    }

    /// <summary>
    /// Last link of the int, string, string, int chain: it applies the final int to the captured
    /// function and returns the string produced.
    /// </summary>
    [System.Serializable]
    internal class IntToStringClosure2 : Microsoft.FSharp.Core.FSharpFunc<int, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, string> CapturedFunc;
      internal IntToStringClosure2(Microsoft.FSharp.Core.FSharpFunc<int, string> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override string Invoke(int arg40)
      {
        return this.CapturedFunc.Invoke(arg40);
      }
    }

    /// <summary>
    /// Third link: it applies a string and wraps the remaining int-to-string function in
    /// IntToStringClosure2.
    /// </summary>
    [System.Serializable]
    internal class StringToIntToStringClosure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>> CapturedFunc;
      internal StringToIntToStringClosure(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<int, string> Invoke(string arg30)
      {
        Microsoft.FSharp.Core.FSharpFunc<int, string> clo4 = this.CapturedFunc.Invoke(arg30);
        return new IntToStringClosure2(clo4);
      }
    }

    /// <summary>
    /// Second link: it applies a string and wraps the rest in StringToIntToStringClosure.
    /// </summary>
    [System.Serializable]
    internal class StringToStringIntToStringClosure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>> CapturedFunc;
      internal StringToStringIntToStringClosure(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>> Invoke(string arg20)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>> clo3 = this.CapturedFunc.Invoke(arg20);
        return new StringToIntToStringClosure(clo3);
      }
    }

    /// <summary>
    /// Top of a curried int, string, string, int to string chain. Applying the first int wraps the
    /// partial function in StringToStringIntToStringClosure, so four single-argument calls in a row
    /// produce the string.
    /// </summary>
    [System.Serializable]
    internal class IntToStringStringIntToStringClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> CapturedFunc;
      internal IntToStringStringIntToStringClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>> Invoke(int arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<int, string>>> clo2 = this.CapturedFunc.Invoke(arg10);
        return new StringToStringIntToStringClosure(clo2);
      }
    }

    /// <summary>
    /// Final link of the chain under LicenseSet: it applies the TargetGPU and returns the string.
    /// </summary>
    [System.Serializable]
    internal class GpuTargetToStringClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string> CapturedFunc;
      internal GpuTargetToStringClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override string Invoke(Alea.TargetGPU arg20)
      {
        return this.CapturedFunc.Invoke(arg20);
      }
    }

    /// <summary>
    /// Wraps a curried string, TargetGPU to string function. Invoke applies the string and wraps
    /// the remaining function in GpuTargetToStringClosure.
    /// </summary>
    [System.Serializable]
    internal class LicenseSet : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>> CapturedFunc;
      internal LicenseSet(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string> Invoke(string arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string> clo2 = this.CapturedFunc.Invoke(arg10);
        return new GpuTargetToStringClosure(clo2);
      }
    }

    /// <summary>
    /// Passes a TargetGPU to the captured function and returns its string unchanged, with no
    /// behaviour of its own.
    /// </summary>
    [System.Serializable]
    internal class GpuTargetStringClosure : Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string> CapturedFunc;
      internal GpuTargetStringClosure(Microsoft.FSharp.Core.FSharpFunc<Alea.TargetGPU, string> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override string Invoke(Alea.TargetGPU arg10)
      {
        return this.CapturedFunc.Invoke(arg10);
      }
    }

    /// <summary>
    /// Last link of the int, int, int, string chain: it applies the final string and returns the
    /// result.
    /// </summary>
    [System.Serializable]
    internal class StringStringClosure : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> CapturedFunc;
      internal StringStringClosure(Microsoft.FSharp.Core.FSharpFunc<string, string> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override string Invoke(string arg40)
      {
        return this.CapturedFunc.Invoke(arg40);
      }
    }

    /// <summary>
    /// Third link: it applies an int and wraps the remaining string-to-string function in
    /// StringStringClosure.
    /// </summary>
    [System.Serializable]
    internal class IntToStringFuncClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> CapturedFunc;
      internal IntToStringFuncClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(int arg30)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, string> clo4 = this.CapturedFunc.Invoke(arg30);
        return new StringStringClosure(clo4);
      }
    }

    /// <summary>
    /// Second link: it applies an int and wraps the rest in IntToStringFuncClosure.
    /// </summary>
    [System.Serializable]
    internal class IntIntToStringClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>> CapturedFunc;
      internal IntIntToStringClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(int arg20)
      {
        Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo3 = this.CapturedFunc.Invoke(arg20);
        return new IntToStringFuncClosure(clo3);
      }
    }

    /// <summary>
    /// Top of a curried int, int, int, string to string chain. Applying the first int wraps the
    /// partial function in IntIntToStringClosure.
    /// </summary>
    [System.Serializable]
    internal class IntIntIntToStringClosure : Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>> CapturedFunc;
      internal IntIntIntToStringClosure(Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>> Invoke(int arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<int, Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo2 = this.CapturedFunc.Invoke(arg10);
        return new IntIntToStringClosure(clo2);
      }
    }

    /// <summary>
    /// Last link of the chain LicenseMessageLogger builds: it applies the status string and returns
    /// the finished message.
    /// </summary>
    [System.Serializable]
    internal class StringStringPassThroughClosure : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> CapturedFunc;
      internal StringStringPassThroughClosure(Microsoft.FSharp.Core.FSharpFunc<string, string> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override string Invoke(string arg30)
      {
        return this.CapturedFunc.Invoke(arg30);
      }
    }

    /// <summary>
    /// Middle link: it applies the LicenseInfo and wraps the remaining string-to-string function in
    /// StringStringPassThroughClosure.
    /// </summary>
    [System.Serializable]
    internal class LicenseInfoStringClosure : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>> CapturedFunc;
      internal LicenseInfoStringClosure(Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(LicenseCore.LicenseInfo arg20)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, string> clo3 = this.CapturedFunc.Invoke(arg20);
        return new StringStringPassThroughClosure(clo3);
      }
    }

    /// <summary>
    /// Top of the string, LicenseInfo, string chain that LicenseMessageLogger wraps around its
    /// formatter. Applying the shortened token wraps the rest in LicenseInfoStringClosure.
    /// </summary>
    [System.Serializable]
    internal class StringLicenseInfoStringClosure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>> CapturedFunc;
      internal StringLicenseInfoStringClosure(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg10)
      {
        Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo2 = this.CapturedFunc.Invoke(arg10);
        return new LicenseInfoStringClosure(clo2);
      }
    }

    /// <summary>
    /// Turns one ProxyLicense into a formatted line built from a shortened token, the licence info
    /// and a status text, then appends it to the list given at construction.
    /// </summary>
    [System.Serializable]
    internal class LicenseMessageLogger : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, Microsoft.FSharp.Core.Unit>
    {
      /// <summary>
      /// This is the caller's own list reference, so lines added here are visible to whoever passed
      /// it in; nothing here clears or bounds it.
      /// </summary>
      public System.Collections.Generic.List<string> messages;
      internal LicenseMessageLogger(System.Collections.Generic.List<string> messages) : base()
      {
        this.messages = messages;
      }
      public override Microsoft.FSharp.Core.Unit Invoke(LicenseCore.ProxyLicense license)
      {
        string us;
        // ActivationToken must be non-null, since its Length is read on the next line.
        string id = license.ActivationToken;
        // Tokens shorter than the EmbeddedData threshold are used whole. Longer ones are cut to a
        // substring whose start and length also come from EmbeddedData, and Substring throws
        // unless start plus length fits within the token.
        string id_ =
            id.Length < EmbeddedData.ReadInt32(127715) ?
                id : id.Substring(EmbeddedData.ReadInt32(127719), EmbeddedData.ReadInt32(127723));
        LicenseCore.LicenseInfo usr = license.Info;
        us = LicenseCore.BuildStatusMessage(license.State2, null);
        // The format string is read from StringPool. Its placeholders must take, in order, a
        // string, a LicenseInfo and a string, matching the tuple type given to PrintfFormat.
        System.Collections.Generic.List<string> m = this.messages; Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, LicenseCore.LicenseInfo, string>> pf = new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>, Microsoft.FSharp.Core.Unit, string, string, System.Tuple<string, LicenseCore.LicenseInfo, string>>(StringPool.ReadString(44802));
        // PrintFormatToString yields the curried formatter string to LicenseInfo to string to
        // string, which the next line wraps in StringLicenseInfoStringClosure.
        Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>> clo4 = Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>(pf);
        // InvokeFast passes the three arguments through the wrapper chain in order, token first
        // and status last. For example, a long token reaches the formatter as its cut substring,
        // not in full.
        m.Add(Microsoft.FSharp.Core.FSharpFunc<string, LicenseCore.LicenseInfo>.InvokeFast<string, string>((Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>) new StringLicenseInfoStringClosure(clo4), id_, usr, us));
        // null is how F# represents unit, the only result this function has.
        return null;
      }
    }

    /// <summary>
    /// Last link of a second string, LicenseInfo, string chain shaped like the logger's: it applies
    /// the final string and returns the result.
    /// </summary>
    [System.Serializable]
    internal class StringStringCaptureClosure : Microsoft.FSharp.Core.FSharpFunc<string, string>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, string> CapturedFunc;
      internal StringStringCaptureClosure(Microsoft.FSharp.Core.FSharpFunc<string, string> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override string Invoke(string arg40)
      {
        return this.CapturedFunc.Invoke(arg40);
      }
    }

    /// <summary>
    /// Middle link: it applies a LicenseInfo and wraps the rest in StringStringCaptureClosure.
    /// </summary>
    [System.Serializable]
    internal class LicenseInfoStringPassThroughClosure : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>> CapturedFunc;
      internal LicenseInfoStringPassThroughClosure(Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<string, string> Invoke(LicenseCore.LicenseInfo arg30)
      {
        Microsoft.FSharp.Core.FSharpFunc<string, string> clo4 = this.CapturedFunc.Invoke(arg30);
        return new StringStringCaptureClosure(clo4);
      }
    }

    /// <summary>
    /// Top of that second chain: applying the first string wraps the rest in
    /// LicenseInfoStringPassThroughClosure.
    /// </summary>
    [System.Serializable]
    internal class StringLicenseInfoStringFuncClosure : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>
    {
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>> CapturedFunc;
      internal StringLicenseInfoStringFuncClosure(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
      public override Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>> Invoke(string arg20)
      {
        Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>> clo3 = this.CapturedFunc.Invoke(arg20);
        return new LicenseInfoStringPassThroughClosure(clo3);
      }
    }

    [System.Serializable]
    internal partial class LicenseFilter : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>>
    {
      /// <summary>
      /// Holds a curried function that takes two strings, a LicenseInfo and a string, one more
      /// leading string than the chain headed by StringLicenseInfoStringFuncClosure.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
      public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>> CapturedFunc;
      internal LicenseFilter(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<LicenseCore.LicenseInfo, Microsoft.FSharp.Core.FSharpFunc<string, string>>>> capturedFunc) : base()
      {
        this.CapturedFunc = capturedFunc;
      }
    }
  }
}
