/*
 * Holds one set of compile settings and derives variants from it: module name, address size,
 * minimal device architecture, debug and line info, linkage optimisation level and math flags, JIT
 * options, extensions and target GPUs. CreateOptimizedConfig builds the baseline, with several
 * flags read from embedded data, and the diagnostic and profiling configs are that baseline passed
 * through ToDiagnosticConfig or ToProfilingConfig. Each Set and To method returns a new instance,
 * but it passes on the same Extensions dictionary and TargetGPUs array references, so
 * InstallExtension on one instance is seen through every copy. Equals and GetHashCode cover all
 * seventeen fields, in matching form.
 */
namespace Alea
{
  using dict = System.Collections.Generic.Dictionary<string, object>;

  [System.Serializable]
  [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.RecordType)]
  public sealed class CompileOptions : System.IEquatable<CompileOptions>, System.Collections.IStructuralEquatable  {
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal string ModuleNameValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal AddressSize AddressSizeValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal DeviceArch MinimalArchValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool StickToMinimalArchFlag;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal DiagnosticInfo DiagnosticInfoValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal LibDeviceMode LibDeviceModeValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool LinkageGValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool LinkageGenerateLineInfoValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal LinkageOpt LinkageOptValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool LinkageFTZValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool LinkagePrecSqrtValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool LinkagePrecDivValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal bool LinkageFMAValue;
    /// <summary>
    /// JIT settings are options; the optimized factory passes null for both, which is how an F#
    /// option value None is represented.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal Microsoft.FSharp.Core.FSharpOption<int> JITMaxRegistersValue;
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal Microsoft.FSharp.Core.FSharpOption<JITCacheMode> JITCacheModeValue;
    /// <summary>
    /// Extension objects keyed by string. The dictionary is stored by reference, and every Set and
    /// To method hands the same reference to the new instance, so it is shared state rather than a
    /// per-instance copy.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal dict ExtensionsValue;
    /// <summary>
    /// Target GPU list, also stored and passed on by reference, so writing to an element of this
    /// array affects every instance derived from the same one.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
    internal TargetGPU[] TargetGPUsValue;
    /// <summary>
    /// Stores each argument exactly as given, with no validation and no copying of the dictionary
    /// or array. The argument order must match the record field indexes 0 to 16 declared on the
    /// properties below, and every Set and To method relies on that order.
    /// </summary>
    public CompileOptions (string moduleName, AddressSize addressSize, DeviceArch minimalArch, bool stickToMinimalArch, DiagnosticInfo diagnosticInfo, LibDeviceMode libDeviceMode, bool linkageG, bool linkageGenerateLineInfo, LinkageOpt linkageOpt, bool linkageFTZ, bool linkagePrecSqrt, bool linkagePrecDiv, bool linkageFMA, Microsoft.FSharp.Core.FSharpOption<int> jITMaxRegisters, Microsoft.FSharp.Core.FSharpOption<JITCacheMode> jITCacheMode, dict extensions, TargetGPU[] targetGPUs) {
      this.ModuleNameValue = moduleName;
      this.AddressSizeValue = addressSize;
      this.MinimalArchValue = minimalArch;
      this.StickToMinimalArchFlag = stickToMinimalArch;
      this.DiagnosticInfoValue = diagnosticInfo;
      this.LibDeviceModeValue = libDeviceMode;
      this.LinkageGValue = linkageG;
      this.LinkageGenerateLineInfoValue = linkageGenerateLineInfo;
      this.LinkageOptValue = linkageOpt;
      this.LinkageFTZValue = linkageFTZ;
      this.LinkagePrecSqrtValue = linkagePrecSqrt;
      this.LinkagePrecDivValue = linkagePrecDiv;
      this.LinkageFMAValue = linkageFMA;
      this.JITMaxRegistersValue = jITMaxRegisters;
      this.JITCacheModeValue = jITCacheMode;
      this.ExtensionsValue = extensions;
      this.TargetGPUsValue = targetGPUs;
      return;
    }
    /// <summary>
    /// Short names the builders read the options under.
    /// </summary>
    internal DiagnosticInfo gok { get { return this.DiagnosticInfoValue; } }
    internal AddressSize goh { get { return this.AddressSizeValue; } }
    internal TargetGPU[] gow { get { return this.TargetGPUsValue; } }
    /// <summary>
    /// Returns the same stored address size as the AddressSize property, so the two cannot
    /// disagree.
    /// </summary>
    internal AddressSize PreferredCodePtrAddressSpace { get { return this.AddressSizeValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 0)]
    public string ModuleName { get { return this.ModuleNameValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 1)]
    public AddressSize AddressSize { get { return this.AddressSizeValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 2)]
    public DeviceArch MinimalArch { get { return this.MinimalArchValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
    public bool StickToMinimalArch { get { return this.StickToMinimalArchFlag; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
    public DiagnosticInfo DiagnosticInfo { get { return this.DiagnosticInfoValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
    public LibDeviceMode LibDeviceMode { get { return this.LibDeviceModeValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
    public bool LinkageG { get { return this.LinkageGValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
    public bool LinkageGenerateLineInfo { get { return this.LinkageGenerateLineInfoValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 8)]
    public LinkageOpt LinkageOpt { get { return this.LinkageOptValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 9)]
    public bool LinkageFTZ { get { return this.LinkageFTZValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 10)]
    public bool LinkagePrecSqrt { get { return this.LinkagePrecSqrtValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 11)]
    public bool LinkagePrecDiv { get { return this.LinkagePrecDivValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 12)]
    public bool LinkageFMA { get { return this.LinkageFMAValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 13)]
    public Microsoft.FSharp.Core.FSharpOption<int> JITMaxRegisters { get { return this.JITMaxRegistersValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 14)]
    public Microsoft.FSharp.Core.FSharpOption<JITCacheMode> JITCacheMode { get { return this.JITCacheModeValue; } }
    /// <summary>
    /// Live reference to the shared dictionary, so callers can change installed extensions through
    /// it.
    /// </summary>
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 15)]
    public dict Extensions { get { return this.ExtensionsValue; } }
    [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Field, 16)]
    public TargetGPU[] TargetGPUs { get { return this.TargetGPUsValue; } }
    /// <summary>
    /// Folds the field hashes into one value, last field first: TargetGPUs, then Extensions, and so
    /// on down to ModuleName. Each step computes num = -1640531527 + fieldHash + (num &lt;&lt; 6) +
    /// (num &gt;&gt; 2), wrapping on int overflow in an unchecked context. For example, starting
    /// from num = 0 with a TargetGPUs hash of 5, the first step gives -1640531522. That value is
    /// shifted into every later step, so the order of the fields changes the result.
    /// </summary>
    public int GetHashCode(System.Collections.IEqualityComparer comp) {
      if (this == null)
      {
        return 0;
      }
      else
      {
        var num = 0;
        // Generic fields are hashed through comp, so arrays and options hash the same way this
        // overload's Equals compares them.
        num = (
        (-1640531527 +
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.TargetGPUsValue) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.ExtensionsValue) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.JITCacheModeValue) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.JITMaxRegistersValue) +
        ((num << 6) +
        (num >> 2)))));
        // Each boolean adds 1 when set and 0 when clear, so two configs that differ only in one
        // flag still get different step inputs.
        num = (
        (-1640531527 +
        ((this.LinkageFMAValue ? 1 : 0) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        ((this.LinkagePrecDivValue ? 1 : 0) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        ((this.LinkagePrecSqrtValue ? 1 : 0) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        ((this.LinkageFTZValue ? 1 : 0) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        (this.LinkageOptValue.GetHashCode(comp) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        ((this.LinkageGenerateLineInfoValue ? 1 : 0) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        ((this.LinkageGValue ? 1 : 0) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        (this.LibDeviceModeValue.GetHashCode(comp) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        (this.DiagnosticInfoValue.GetHashCode(comp) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        ((this.StickToMinimalArchFlag ? 1 : 0) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic(comp, this.MinimalArchValue) +
        ((num << 6) +
        (num >> 2)))));
        num = (
        (-1640531527 +
        (this.AddressSizeValue.GetHashCode(comp) +
        ((num << 6) +
        (num >> 2)))));
        // The module name is hashed with the string's own GetHashCode, not comp, and a null name
        // adds 0. That matches the ordinal String.Equals used for the name in both Equals
        // overloads.
        var hash = this.ModuleNameValue;
        var num2 = (
        (-1640531527 +
        (hash != null ?
        hash.GetHashCode() :
        0) +
        ((num << 6) +
        (num >> 2))));
        return num2;
      }
    }
    /// <summary>
    /// Uses the F# generic equality comparer, so it agrees with the comparer-based Equals when that
    /// is called with the same comparer.
    /// </summary>
    public sealed override int GetHashCode() {
      return this.GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
    }
    /// <summary>
    /// Structural equality under a caller-supplied comparer. It returns false as soon as one field
    /// differs, checking them in declaration order from ModuleName to TargetGPUs, and it returns
    /// false when obj is not a CompileOptions.
    /// </summary>
    public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
      if (this == null)
      {
        return obj == null;
      }
      else
      {
        var that = obj as CompileOptions;
        // The nested conditionals form a chain of AND tests: each field comparison runs only if
        // all earlier ones were equal, and any mismatch yields false.
        return
        (that != null ||
        false ?
        (System.String.Equals(
        this.ModuleNameValue,
        that.ModuleNameValue) ?
        (this.AddressSizeValue.Equals(
        that.AddressSizeValue,
        comp) ?
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
        comp,
        this.MinimalArchValue,
        that.MinimalArchValue) ?
        (this.StickToMinimalArchFlag == that.StickToMinimalArchFlag ?
        (this.DiagnosticInfoValue.Equals(
        that.DiagnosticInfoValue,
        comp) ?
        (this.LibDeviceModeValue.Equals(
        that.LibDeviceModeValue,
        comp) ?
        (this.LinkageGValue == that.LinkageGValue ?
        (this.LinkageGenerateLineInfoValue == that.LinkageGenerateLineInfoValue ?
        (this.LinkageOptValue.Equals(
        that.LinkageOptValue,
        comp) ?
        (this.LinkageFTZValue == that.LinkageFTZValue ?
        (this.LinkagePrecSqrtValue == that.LinkagePrecSqrtValue ?
        (this.LinkagePrecDivValue == that.LinkagePrecDivValue ?
        (this.LinkageFMAValue == that.LinkageFMAValue ?
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
        comp,
        this.JITMaxRegistersValue,
        that.JITMaxRegistersValue) ?
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
        comp,
        this.JITCacheModeValue,
        that.JITCacheModeValue) ?
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
        comp,
        this.ExtensionsValue,
        that.ExtensionsValue) ?
        Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic(
        comp,
        this.TargetGPUsValue,
        that.TargetGPUsValue) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false);
      }
    }
    /// <summary>
    /// Fixed key strings for Extensions entries; the dictionary is built with the default string
    /// comparer, so lookups by these keys are ordinal and case-sensitive.
    /// </summary>
    public static string ExtensionKeyCustomCallBuilder { get { return "CustomCallBuilder"; } }
    public static string ExtensionKeyIRBitCodeTransform { get { return "IRBitCodeTransform"; } }
    /// <summary>
    /// Returns a copy with only the module name replaced; the receiver is left unchanged, but the
    /// copy shares its Extensions dictionary and TargetGPUs array.
    /// </summary>
    public CompileOptions SetModuleName(string name) {
      return new CompileOptions(name, this.AddressSizeValue, this.MinimalArchValue, this.StickToMinimalArchFlag, this.DiagnosticInfoValue, this.LibDeviceModeValue, this.LinkageGValue, this.LinkageGenerateLineInfoValue, this.LinkageOptValue, this.LinkageFTZValue, this.LinkagePrecSqrtValue, this.LinkagePrecDivValue, this.LinkageFMAValue, this.JITMaxRegistersValue, this.JITCacheModeValue, this.ExtensionsValue, this.TargetGPUsValue);
    }
    public CompileOptions SetAddressSize(AddressSize addressSize) {
      return new CompileOptions(this.ModuleNameValue, addressSize, this.MinimalArchValue, this.StickToMinimalArchFlag, this.DiagnosticInfoValue, this.LibDeviceModeValue, this.LinkageGValue, this.LinkageGenerateLineInfoValue, this.LinkageOptValue, this.LinkageFTZValue, this.LinkagePrecSqrtValue, this.LinkagePrecDivValue, this.LinkageFMAValue, this.JITMaxRegistersValue, this.JITCacheModeValue, this.ExtensionsValue, this.TargetGPUsValue);
    }
    public CompileOptions SetMinimalArch(DeviceArch arch) {
      return new CompileOptions(this.ModuleNameValue, this.AddressSizeValue, arch, this.StickToMinimalArchFlag, this.DiagnosticInfoValue, this.LibDeviceModeValue, this.LinkageGValue, this.LinkageGenerateLineInfoValue, this.LinkageOptValue, this.LinkageFTZValue, this.LinkagePrecSqrtValue, this.LinkagePrecDivValue, this.LinkageFMAValue, this.JITMaxRegistersValue, this.JITCacheModeValue, this.ExtensionsValue, this.TargetGPUsValue);
    }
    public CompileOptions SetStickToMinimalArch(bool @switch) {
      return new CompileOptions(this.ModuleNameValue, this.AddressSizeValue, this.MinimalArchValue, @switch, this.DiagnosticInfoValue, this.LibDeviceModeValue, this.LinkageGValue, this.LinkageGenerateLineInfoValue, this.LinkageOptValue, this.LinkageFTZValue, this.LinkagePrecSqrtValue, this.LinkagePrecDivValue, this.LinkageFMAValue, this.JITMaxRegistersValue, this.JITCacheModeValue, this.ExtensionsValue, this.TargetGPUsValue);
    }
    /// <summary>
    /// Writes into the shared dictionary in place instead of returning a new instance. An existing
    /// key is overwritten rather than rejected, and a null key makes the dictionary indexer throw
    /// ArgumentNullException.
    /// </summary>
    public void InstallExtension(System.Tuple<string, object> extension) {
      (
      this.ExtensionsValue)[
      extension.Item1] =
      extension.Item2;
      return;
    }
    /// <summary>
    /// Hands each pair to a CompileOptionsSetter bound to this instance and returns the same
    /// instance, not a copy, so calls can be chained on the receiver.
    /// </summary>
    public CompileOptions InstallExtensions(System.Collections.Generic.IEnumerable<System.Tuple<string, object>> extensions) {
      Microsoft.FSharp.Collections.SeqModule.Iterate(
      new Licensing.SourceComparers.CompileOptionsSetter(this),
      extensions);
      return this;
    }
    /// <summary>
    /// Keeps every field except five: debug info is turned on, linkage optimisation drops to O0,
    /// and the two linkage debug flags come from embedded data. The math flags, JIT options,
    /// extensions and targets carry over unchanged.
    /// </summary>
    public CompileOptions ToDiagnosticConfig() {
      return new CompileOptions(this.ModuleNameValue, this.AddressSizeValue, this.MinimalArchValue, this.StickToMinimalArchFlag, DiagnosticInfo.DebugInfo, this.LibDeviceModeValue, Licensing.EmbeddedData.ReadInt32(2564) != 0, Licensing.EmbeddedData.ReadInt32(2568) != 0, Alea.LinkageOpt.O0, this.LinkageFTZValue, this.LinkagePrecSqrtValue, this.LinkagePrecDivValue, this.LinkageFMAValue, this.JITMaxRegistersValue, this.JITCacheModeValue, this.ExtensionsValue, this.TargetGPUsValue);
    }
    /// <summary>
    /// Like ToDiagnosticConfig, but sets line info only and keeps linkage optimisation at O3, with
    /// its two linkage debug flags taken from other embedded-data offsets.
    /// </summary>
    public CompileOptions ToProfilingConfig() {
      return new CompileOptions(this.ModuleNameValue, this.AddressSizeValue, this.MinimalArchValue, this.StickToMinimalArchFlag, DiagnosticInfo.LineInfo, this.LibDeviceModeValue, Licensing.EmbeddedData.ReadInt32(2572) != 0, Licensing.EmbeddedData.ReadInt32(2576) != 0, Alea.LinkageOpt.O3, this.LinkageFTZValue, this.LinkagePrecSqrtValue, this.LinkagePrecDivValue, this.LinkageFMAValue, this.JITMaxRegistersValue, this.JITCacheModeValue, this.ExtensionsValue, this.TargetGPUsValue);
    }
    /// <summary>
    /// Replaces only the precise square root and precise division flags, both read from embedded
    /// data; FTZ and FMA keep their current values.
    /// </summary>
    public CompileOptions ToFastMathConfig() {
      return new CompileOptions(this.ModuleNameValue, this.AddressSizeValue, this.MinimalArchValue, this.StickToMinimalArchFlag, this.DiagnosticInfoValue, this.LibDeviceModeValue, this.LinkageGValue, this.LinkageGenerateLineInfoValue, this.LinkageOptValue, this.LinkageFTZValue, Licensing.EmbeddedData.ReadInt32(2580) != 0, Licensing.EmbeddedData.ReadInt32(2584) != 0, this.LinkageFMAValue, this.JITMaxRegistersValue, this.JITCacheModeValue, this.ExtensionsValue, this.TargetGPUsValue);
    }
    public bool HasModuleName {
      get {
        return
        System.String.Equals(
        this.ModuleNameValue,
        "") ==
        false;
      }
    }
    public void Verify() {
    }
    /// <summary>
    /// Baseline factory: module name "kernel", no diagnostic info, LibDeviceMode.Auto and O3
    /// optimisation. The architecture, the stick flag and the linkage and math flags are read from
    /// embedded data, both JIT options are None, and targets come from the licensing core. Each
    /// call creates a fresh empty extensions dictionary, so two configs built here do not share
    /// installed extensions.
    /// </summary>
    public static CompileOptions CreateOptimizedConfig(AddressSize addressSize) {
      return new CompileOptions("kernel", addressSize, new DeviceArch(Licensing.EmbeddedData.ReadInt32(2592), Licensing.EmbeddedData.ReadInt32(2596)), Licensing.EmbeddedData.ReadInt32(2600) != 0, DiagnosticInfo.NoInfo, LibDeviceMode.Auto, Licensing.EmbeddedData.ReadInt32(2604) != 0, Licensing.EmbeddedData.ReadInt32(2608) != 0, LinkageOpt.O3, Licensing.EmbeddedData.ReadInt32(2612) != 0, Licensing.EmbeddedData.ReadInt32(2616) != 0, Licensing.EmbeddedData.ReadInt32(2620) != 0, Licensing.EmbeddedData.ReadInt32(2624) != 0, null, null, new dict(), Licensing.LicenseCore.LazyTargetGpus.Value);
    }
    /// <summary>
    /// Same result as CreateOptimizedConfig(addressSize).ToDiagnosticConfig(); only the fields that
    /// method replaces differ from the optimized baseline.
    /// </summary>
    public static CompileOptions CreateDiagnosticConfig(AddressSize addressSize) {
      var clo169547 = CreateOptimizedConfig(addressSize);
      return clo169547.ToDiagnosticConfig();
    }
    public static CompileOptions CreateProfilingConfig(AddressSize addressSize) {
      var clo169549 = CreateOptimizedConfig(addressSize);
      return clo169549.ToProfilingConfig();
    }
    /// <summary>
    /// Builds a new instance on every read, sized to the current process bitness, so extensions
    /// installed on one result are not seen by a later read.
    /// </summary>
    public static CompileOptions OptimizedConfig {
      get {
        var clo169551 = Alea.PlatformUtil.Instance;
        return CreateOptimizedConfig(clo169551.processBitness);
      }
    }
    /// <summary>
    /// Rebuilt on every read, like OptimizedConfig: the optimized baseline for the process bitness,
    /// passed through ToDiagnosticConfig.
    /// </summary>
    public static CompileOptions DiagnosticConfig {
      get {
        var clo169553 = Alea.PlatformUtil.Instance;
        var clo169556 = clo169553.processBitness;
        return CreateOptimizedConfig(clo169556).ToDiagnosticConfig();
      }
    }
    /// <summary>
    /// Rebuilt on every read: the optimized baseline for the process bitness, passed through
    /// ToProfilingConfig.
    /// </summary>
    public static CompileOptions ProfilingConfig {
      get {
        var clo169555 = Alea.PlatformUtil.Instance;
        var clo169558 = clo169555.processBitness;
        return CreateOptimizedConfig(clo169558).ToProfilingConfig();
      }
    }
    /// <summary>
    /// Typed equality using the F# ER generic comparison for the option, array, dictionary and
    /// architecture fields, and each field type's own Equals for the rest. Fields are checked in
    /// the same order as the comparer-based overload, and a null argument gives false.
    /// </summary>
    public bool Equals(CompileOptions obj) {
      if (this == null)
      {
        return obj == null;
      }
      else
      {
        var that = obj;
        return
        (that != null ||
        false ?
        (System.String.Equals(
        this.ModuleNameValue,
        that.ModuleNameValue) ?
        (this.AddressSizeValue.Equals(
        that.AddressSizeValue) ?
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
        this.MinimalArchValue,
        that.MinimalArchValue) ?
        (this.StickToMinimalArchFlag == that.StickToMinimalArchFlag ?
        (this.DiagnosticInfoValue.Equals(
        that.DiagnosticInfoValue) ?
        (this.LibDeviceModeValue.Equals(
        that.LibDeviceModeValue) ?
        (this.LinkageGValue == that.LinkageGValue ?
        (this.LinkageGenerateLineInfoValue == that.LinkageGenerateLineInfoValue ?
        (this.LinkageOptValue.Equals(
        that.LinkageOptValue) ?
        (this.LinkageFTZValue == that.LinkageFTZValue ?
        (this.LinkagePrecSqrtValue == that.LinkagePrecSqrtValue ?
        (this.LinkagePrecDivValue == that.LinkagePrecDivValue ?
        (this.LinkageFMAValue == that.LinkageFMAValue ?
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
        this.JITMaxRegistersValue,
        that.JITMaxRegistersValue) ?
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
        this.JITCacheModeValue,
        that.JITCacheModeValue) ?
        (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
        this.ExtensionsValue,
        that.ExtensionsValue) ?
        Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic(
        this.TargetGPUsValue,
        that.TargetGPUsValue) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false) :
        false);
      }
    }
    /// <summary>
    /// Delegates to the typed Equals after a type test, so a null obj or any other type compares
    /// unequal and no exception is thrown.
    /// </summary>
    public sealed override bool Equals(object obj) {
      var that = obj as CompileOptions;
      return
      (that != null ?
      this.Equals(
      that) :
      false);
    }
  }
}
