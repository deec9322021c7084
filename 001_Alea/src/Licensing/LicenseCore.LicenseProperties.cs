/*
 * Holds a licence's option set as a value that has structural equality, ordering and hashing, and
 * also holds a two-case type that limits device cores. FromFields builds LicenseProperties from an
 * AssemblyNameSerializer and turns each presence flag into an F# option. ToString collects one
 * text item per present value or set flag into a list, which small FSharpFunc writer closures
 * append to. Equals checks eight fields in a fixed order and stops at the first difference, while
 * comparison and hashing go through LicenseCore helpers. DeviceCoreConstraint orders by case tag
 * first, then orders two MaxCores values by their core counts.
 */
using System;
using System.Collections.Generic;
using Microsoft.FSharp.Core;
namespace Licensing {
  internal static partial class LicenseCore
  {
    
    internal sealed partial class LicenseProperties : IEquatable<LicenseProperties>, System.Collections.IStructuralEquatable, IComparable<LicenseProperties>, IComparable, System.Collections.IStructuralComparable
    {
      /// <summary>
      /// Exposes the stored flag under a second name. The attribute marks it as record field number
      /// 3 for F# reflection, so renumbering it changes how F# tooling sees the record.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 3)]
      internal bool VerifyLocalTimeWithService { get {
        return this.VerifyLocalTimeFlag;
      }
      }
      
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 4)]
      internal bool ActivationsAreFloating { get {
        return this.FloatingActivations;
      }
      }
      
      /// <summary>
      /// Stays None when no lease period was set, and ToString then writes nothing for it.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 5)]
      internal FSharpOption<global::System.TimeSpan> FloatingLeasePeriod { get {
        return this.LeasePeriod;
      }
      }
      
      /// <summary>
      /// Holds None when the serializer's Scheduled flag was clear in FromFields, and otherwise
      /// holds its Interval value unchanged.
      /// </summary>
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 6)]
      internal FSharpOption<int> FloatingHeartBeatInterval { get {
        return this.HeartbeatInterval;
      }
      }
      
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.Field, 7)]
      internal bool ReleaseFloatingHeartbeatLicenseSlotOnDispose { get {
        return this.ReleaseHeartbeatOnDispose;
      }
      }
      /// <summary>
      /// Orders two instances through LicenseCore.CompareLicenseProperties with the F# generic
      /// comparer. A null argument never reaches that helper and yields a value read from
      /// EmbeddedData instead.
      /// </summary>
      public int CompareTo(LicenseCore.LicenseProperties obj) {
        if (this != null) {
          if (obj != null) {
            return LicenseCore.CompareLicenseProperties(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer, this, obj);
          }
          else {
            return EmbeddedData.ReadInt32((126175));
          }
        }
        else {
          if (obj != null) {
            return EmbeddedData.ReadInt32((126179));
          }
          else {
            return EmbeddedData.ReadInt32((126183));
          }
        }
      }
      /// <summary>
      /// The explicit cast throws InvalidCastException for a non-null argument of another type. A
      /// null argument passes into the typed overload and takes its null branch.
      /// </summary>
      public int CompareTo(object obj) {
        return this.CompareTo((global::Licensing.LicenseCore.LicenseProperties)obj);
      }
      /// <summary>
      /// Keeps the typed overload's null handling but hands the caller's comparer to
      /// CompareLicenseProperties instead of the generic one.
      /// </summary>
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        global::Licensing.LicenseCore.LicenseProperties _this = (global::Licensing.LicenseCore.LicenseProperties)obj;
        if (this != null) {
          if (_this == null) {
            return EmbeddedData.ReadInt32((126187));
          }
          else {
            return LicenseCore.CompareLicenseProperties(comp, (global::Licensing.LicenseCore.LicenseProperties)(this), (global::Licensing.LicenseCore.LicenseProperties)(_this));
          }
        }
        else {
          if (_this == null) {
            return EmbeddedData.ReadInt32((126195));
          }
          else {
            return EmbeddedData.ReadInt32((126191));
          }
        }
      }
      /// <summary>
      /// The hash comes from LicenseCore.GetLicenseHashCode with the given comparer. It must stay
      /// in step with EqualsLicenseProperties so that equal instances land in the same bucket when
      /// used as dictionary keys.
      /// </summary>
      public int GetHashCode(System.Collections.IEqualityComparer comp) {
        if (this != null) {
          return LicenseCore.GetLicenseHashCode(comp, (global::Licensing.LicenseCore.LicenseProperties)(this), (null));
        }
        else {
          return EmbeddedData.ReadInt32((126199));
        }
      }
      /// <summary>
      /// Uses the F# generic equality comparer, so the default hash and the structural hash follow
      /// one path.
      /// </summary>
      public sealed override int GetHashCode() {
        return this.GetHashCode(global::Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
      }
      /// <summary>
      /// Passes the untyped object and the comparer on to LicenseCore.EqualsLicenseProperties,
      /// which decides how to treat other types.
      /// </summary>
      public bool Equals(object obj, System.Collections.IEqualityComparer comp) {
        if (this != null) {
          return LicenseCore.EqualsLicenseProperties(this, obj, comp, (null));
        }
        else {
          return (obj != null ? (1) : (0)) == EmbeddedData.ReadInt32((126203));
        }
      }
      /// <summary>
      /// Adds one item for each present option and each set flag, in a fixed order, then joins the
      /// items with a separator read from StringPool. When every option is None and every flag is
      /// false, the joined array is empty and the result is an empty string. For example, Days =
      /// Some 30 with IsPerpetual set gives two items, with the days text first.
      /// </summary>
      public override string ToString() {
        List<string> props = new global::System.Collections.Generic.List<string>();
        // OptionModule.Iterate runs the writer only for Some, so None adds nothing. Each writer
        // holds this same props list, so its Add lands in the list that is joined below.
        global::Microsoft.FSharp.Core.OptionModule.Iterate<short>(((global::Microsoft.FSharp.Core.FSharpFunc<short, global::Microsoft.FSharp.Core.Unit>)(new DaysPropertyWriter(props))), this.Days);
        global::Microsoft.FSharp.Core.OptionModule.Iterate<short>(((global::Microsoft.FSharp.Core.FSharpFunc<short, global::Microsoft.FSharp.Core.Unit>)(new ActivationsPropertyWriter(props))), this.Activations);
        if (this.IsPerpetual) {
          props.Add(StringPool.ReadString(88057));
        }
        else {
          ;
        }
        if (this.VerifyLocalTimeFlag) {
          props.Add(StringPool.ReadString(88064));
        }
        else {
          ;
        }
        if (this.FloatingActivations) {
          props.Add(StringPool.ReadString(58767));
        }
        else {
          ;
        }
        // The lease period is written as its total minutes by PeriodPropertyWriter, not as a
        // TimeSpan text.
        global::Microsoft.FSharp.Core.OptionModule.Iterate<global::System.TimeSpan>(((global::Microsoft.FSharp.Core.FSharpFunc<global::System.TimeSpan, global::Microsoft.FSharp.Core.Unit>)(new PeriodPropertyWriter(props))), this.LeasePeriod);
        global::Microsoft.FSharp.Core.OptionModule.Iterate<int>(((global::Microsoft.FSharp.Core.FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>)(new IntervalPropertyWriter(props))), this.HeartbeatInterval);
        if (this.ReleaseHeartbeatOnDispose) {
          props.Add(StringPool.ReadString(88071));
        }
        else {
          ;
        }
        // SeqModule.ToArray copies the list into an array for String.Join.
        global::System.Collections.Generic.IEnumerable<string> arg00 = ((global::System.Collections.Generic.IEnumerable<string>)(props));
        return global::System.String.Join(StringPool.ReadString(88054), global::Microsoft.FSharp.Collections.SeqModule.ToArray<string>(arg00));
      }
      /// <summary>
      /// Maps serializer fields to the eight constructor arguments by position. Each optional value
      /// becomes Some only when its paired flag is set and is None (null) otherwise, so a value
      /// stored under a cleared flag is dropped.
      /// </summary>
      internal static global::Licensing.LicenseCore.LicenseProperties FromFields(global::Licensing.AssemblyNameSerializer x) {
        global::Microsoft.FSharp.Core.FSharpOption<short> arg00;
        // IsLoaded gates MaxErrors, and the result becomes the first constructor argument.
        if (x.IsLoaded) {
          arg00 = global::Microsoft.FSharp.Core.FSharpOption<short>.Some(x.MaxErrors);
        }
        else {
          arg00 = (null);
        }
        global::Microsoft.FSharp.Core.FSharpOption<short> localMonitoringStopTime = arg00;
        global::Microsoft.FSharp.Core.FSharpOption<short> arg001;
        // IsStale gates DefaultUsages, and the result becomes the second constructor argument.
        if (x.IsStale) {
          arg001 = global::Microsoft.FSharp.Core.FSharpOption<short>.Some(x.DefaultUsages);
        }
        else {
          arg001 = (null);
        }
        global::Microsoft.FSharp.Core.FSharpOption<short> activations = (arg001);
        // AllowOffline2 is read before Compressed but passed after it. The argN names track
        // constructor slots, not the order of reading, so the slots are AllowNetwork, Compressed,
        // AllowOffline2.
        bool arg10 = x.AllowNetwork;
        bool arg20 = x.AllowOffline2;
        global::Microsoft.FSharp.Core.FSharpOption<short> arg30 = localMonitoringStopTime;
        global::Microsoft.FSharp.Core.FSharpOption<short> arg40 = activations;
        bool arg50 = arg10;
        bool arg60 = x.Compressed;
        bool arg70 = arg20;
        global::Microsoft.FSharp.Core.FSharpOption<global::System.TimeSpan> arg80;
        // HasLifetime gates the Lifetime TimeSpan, which becomes the sixth argument.
        if (x.HasLifetime) {
          arg80 = global::Microsoft.FSharp.Core.FSharpOption<global::System.TimeSpan>.Some(x.Lifetime);
        }
        else {
          arg80 = (null);
        }
        global::Microsoft.FSharp.Core.FSharpOption<int> arg90;
        // Scheduled gates Interval, which becomes the seventh argument.
        if (x.Scheduled) {
          arg90 = global::Microsoft.FSharp.Core.FSharpOption<int>.Some(x.Interval);
        }
        else {
          arg90 = (null);
        }
        // AllowOffline is read directly and fills the last slot.
        return new global::Licensing.LicenseCore.LicenseProperties(arg30, arg40, arg50, arg60, arg70, arg80, arg90, x.AllowOffline);
      }
      /// <summary>
      /// Compares the eight fields in order. The options go through F# generic equality, so two
      /// None values match, and two Some values match when their contents are equal. The first
      /// mismatch returns a value read from EmbeddedData, tested against zero. A null argument
      /// gives the same kind of fallback result.
      /// </summary>
      public bool Equals(global::Licensing.LicenseCore.LicenseProperties obj) {
        if (this != null) {
          if (obj != null) {
            if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<short>>(this.Days, obj.Days)) {
              if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<short>>(this.Activations, obj.Activations)) {
                if (this.IsPerpetual == obj.IsPerpetual) {
                  if (this.VerifyLocalTimeFlag == obj.VerifyLocalTimeFlag) {
                    if (this.FloatingActivations == obj.FloatingActivations) {
                      if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<global::System.TimeSpan>>(this.LeasePeriod, obj.LeasePeriod)) {
                        if (Microsoft.FSharp.Core.LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<FSharpOption<int>>(this.HeartbeatInterval, obj.HeartbeatInterval)) {
                          return this.ReleaseHeartbeatOnDispose == obj.ReleaseHeartbeatOnDispose;
                        }
                        else {
                          return EmbeddedData.ReadInt32((126207)) != 0;
                        }
                      }
                      else {
                        return EmbeddedData.ReadInt32((126211)) != 0;
                      }
                    }
                    else {
                      return EmbeddedData.ReadInt32((126215)) != 0;
                    }
                  }
                  else {
                    return EmbeddedData.ReadInt32((126219)) != 0;
                  }
                }
                else {
                  return EmbeddedData.ReadInt32((126223)) != 0;
                }
              }
              else {
                return EmbeddedData.ReadInt32((126227)) != 0;
              }
            }
            else {
              return EmbeddedData.ReadInt32((126231)) != 0;
            }
          }
          else {
            return EmbeddedData.ReadInt32((126235)) != 0;
          }
        }
        else {
          return (!(obj == null) ? (1) : (0)) == EmbeddedData.ReadInt32((126239));
        }
      }
      /// <summary>
      /// The `as` cast sends null and every other type to the EmbeddedData fallback instead of
      /// throwing, unlike CompareTo(object).
      /// </summary>
      public sealed override bool Equals(object obj) {
        global::Licensing.LicenseCore.LicenseProperties _this = obj as global::Licensing.LicenseCore.LicenseProperties;
        if (_this != null) {
          return this.Equals((global::Licensing.LicenseCore.LicenseProperties)(_this));
        }
        else {
          return EmbeddedData.ReadInt32((126243)) != 0;
        }
      }
    }
    
    /// <summary>
    /// Serves as the continuation for PrintFormatToStringThen and hands the finished text back
    /// unchanged.
    /// </summary>
    [Serializable]
    internal class DaysPassThrough : FSharpFunc<string, string>
    {
      
      internal DaysPassThrough() {
        ;
      }
      public override string Invoke(string x) {
        return global::Microsoft.FSharp.Core.Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Closes over the list that ToString fills, so OptionModule.Iterate can turn a present value
    /// into one formatted item. The format string comes from StringPool.
    /// </summary>
    [Serializable]
    internal class DaysPropertyWriter : FSharpFunc<short, global::Microsoft.FSharp.Core.Unit>
    {
      public List<string> props;
      
      internal DaysPropertyWriter(List<string> props) {
        this.props = props;
      }
      /// <summary>
      /// Builds the formatter from the format, applies it to the value and appends the text. It
      /// returns null because F# represents unit as null.
      /// </summary>
      public override global::Microsoft.FSharp.Core.Unit Invoke(short days) {
        this.props.Add(((string)(global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<short, string>>(((global::Microsoft.FSharp.Core.FSharpFunc<string, string>)(new DaysPassThrough())), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<short, string>, global::Microsoft.FSharp.Core.Unit, string, string, short>(StringPool.ReadString(88078)))).Invoke(days)));
        return ((global::Microsoft.FSharp.Core.Unit)(null));
      }
    }
    /// <summary>
    /// Identity continuation for the activations formatter, with the same role as DaysPassThrough.
    /// </summary>
    [Serializable]
    internal class ActivationsPassThrough : FSharpFunc<string, string>
    {
      
      internal ActivationsPassThrough() {
        ;
      }
      public override string Invoke(string x) {
        return global::Microsoft.FSharp.Core.Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Same shape as DaysPropertyWriter, but it appends the activations count with its own format
    /// string.
    /// </summary>
    [Serializable]
    internal class ActivationsPropertyWriter : FSharpFunc<short, global::Microsoft.FSharp.Core.Unit>
    {
      public List<string> props;
      
      internal ActivationsPropertyWriter(List<string> props) {
        this.props = props;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(short activations) {
        this.props.Add(((string)(global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<short, string>>(((global::Microsoft.FSharp.Core.FSharpFunc<string, string>)(new ActivationsPassThrough())), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<short, string>, global::Microsoft.FSharp.Core.Unit, string, string, short>(StringPool.ReadString(88087)))).Invoke(activations)));
        return ((global::Microsoft.FSharp.Core.Unit)(null));
      }
    }
    /// <summary>
    /// Identity continuation for the lease-period formatter.
    /// </summary>
    [Serializable]
    internal class PeriodPassThrough : FSharpFunc<string, string>
    {
      
      internal PeriodPassThrough() {
        ;
      }
      public override string Invoke(string x) {
        return global::Microsoft.FSharp.Core.Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Appends the lease period using a format that takes a double.
    /// </summary>
    [Serializable]
    internal class PeriodPropertyWriter : FSharpFunc<global::System.TimeSpan, global::Microsoft.FSharp.Core.Unit>
    {
      public List<string> props;
      
      internal PeriodPropertyWriter(List<string> props) {
        this.props = props;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(global::System.TimeSpan period) {
        // Converts the TimeSpan through TotalMinutes, so 1 h 30 min becomes 90.0 and 45 s becomes
        // 0.75.
        this.props.Add(((string)(global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<double, string>>(((global::Microsoft.FSharp.Core.FSharpFunc<string, string>)(new PeriodPassThrough())), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<double, string>, global::Microsoft.FSharp.Core.Unit, string, string, double>(StringPool.ReadString(88096)))).Invoke(period.TotalMinutes)));
        return ((global::Microsoft.FSharp.Core.Unit)(null));
      }
    }
    /// <summary>
    /// Identity continuation for the heartbeat-interval formatter.
    /// </summary>
    [Serializable]
    internal class IntervalPassThrough : FSharpFunc<string, string>
    {
      
      internal IntervalPassThrough() {
        ;
      }
      public override string Invoke(string x) {
        return global::Microsoft.FSharp.Core.Operators.Identity<string>(x);
      }
    }
    /// <summary>
    /// Appends the heartbeat interval. The int reaches the format unchanged, with no unit
    /// conversion.
    /// </summary>
    [Serializable]
    internal class IntervalPropertyWriter : FSharpFunc<int, global::Microsoft.FSharp.Core.Unit>
    {
      public List<string> props;
      
      internal IntervalPropertyWriter(List<string> props) {
        this.props = props;
      }
      public override global::Microsoft.FSharp.Core.Unit Invoke(int interval) {
        this.props.Add(((string)(global::Microsoft.FSharp.Core.PrintfModule.PrintFormatToStringThen<string, global::Microsoft.FSharp.Core.FSharpFunc<int, string>>(((global::Microsoft.FSharp.Core.FSharpFunc<string, string>)(new IntervalPassThrough())), new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<int, string>, global::Microsoft.FSharp.Core.Unit, string, string, int>(StringPool.ReadString(88111)))).Invoke(interval)));
        return ((global::Microsoft.FSharp.Core.Unit)(null));
      }
    }
    
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{__DebugDisplay(),nq}")]
    [Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.SumType | global::Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
    internal abstract partial class DeviceCoreConstraint : IEquatable<LicenseCore.DeviceCoreConstraint>, System.Collections.IStructuralEquatable, IComparable<LicenseCore.DeviceCoreConstraint>, IComparable, System.Collections.IStructuralComparable
    {
      /// <summary>
      /// One shared instance for the AnyCores case. The AnyCores property returns it, so every
      /// value obtained there is the same reference.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static readonly LicenseCore.DeviceCoreConstraint AnyCoresSingleton = new LicenseCore.DeviceCoreConstraint._AnyCores();
      [System.Diagnostics.DebuggerNonUserCode]
      internal DeviceCoreConstraint() {
        ;
      }
      [System.Diagnostics.DebuggerNonUserCode]
      [System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      internal static LicenseCore.DeviceCoreConstraint AnyCores { [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)]
      get {
        // Returns the shared instance instead of allocating a new one.
        return LicenseCore.DeviceCoreConstraint.AnyCoresSingleton;
      }
      }
      [System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [System.Diagnostics.DebuggerNonUserCode]
      internal bool IsAnyCores { [System.Diagnostics.DebuggerNonUserCode]
      get {
        // Tests the runtime type, not Tag, so it does not depend on the tag values.
        return (object)this is LicenseCore.DeviceCoreConstraint._AnyCores;
      }
      }
      [global::Microsoft.FSharp.Core.CompilationMappingAttribute(global::Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)]
      internal static LicenseCore.DeviceCoreConstraint NewMaxCores(int item) {
        return new LicenseCore.DeviceCoreConstraint.MaxCores(item);
      }
      [System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [System.Diagnostics.DebuggerNonUserCode]
      internal bool IsMaxCores { [System.Diagnostics.DebuggerNonUserCode]
      get {
        return (object)this is LicenseCore.DeviceCoreConstraint.MaxCores;
      }
      }
      /// <summary>
      /// Picks one of two EmbeddedData values: one for MaxCores, and the other for every other
      /// subclass.
      /// </summary>
      [System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [System.Diagnostics.DebuggerNonUserCode]
      internal int Tag { [System.Diagnostics.DebuggerNonUserCode]
      get {
        global::Licensing.LicenseCore.DeviceCoreConstraint _this = this;
        int tag;
        if ((object)_this is LicenseCore.DeviceCoreConstraint.MaxCores) {
          tag = EmbeddedData.ReadInt32((126247));
        }
        else {
          tag = EmbeddedData.ReadInt32((126251));
        }
        return tag;
      }
      }
      [global::System.Runtime.CompilerServices.SpecialName]
      [System.Diagnostics.DebuggerNonUserCode]
      internal object __DebugDisplay3() {
        // Formats this with an F# printf format read from StringPool, for display in the debugger.
        return global::Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.DeviceCoreConstraint, string>>(new global::Microsoft.FSharp.Core.PrintfFormat<global::Microsoft.FSharp.Core.FSharpFunc<LicenseCore.DeviceCoreConstraint, string>, global::Microsoft.FSharp.Core.Unit, string, string, string>((StringPool.ReadString(655)))).Invoke(this);
      }
      /// <summary>
      /// Orders by case, then by content. Different cases compare by the sign of the tag
      /// difference. Two MaxCores values compare their counts, and two non-MaxCores values return a
      /// fixed EmbeddedData result. For example, MaxCores 8 against MaxCores 4 gives c = 8 and i =
      /// 4, so c &gt; i returns 1, while 4 against 4 returns 0.
      /// </summary>
      public int CompareTo(LicenseCore.DeviceCoreConstraint obj) {
        if (this != null) {
          if (obj != null) {
            int this_tag;
            int that_tag;
            var _this = this;
            global::Licensing.LicenseCore.DeviceCoreConstraint _this1 = _this;
            int tag_1;
            // Works out the tag inline with the same type test as the Tag property, so the two
            // must give matching values.
            if ((object)_this1 is LicenseCore.DeviceCoreConstraint.MaxCores) {
              tag_1 = EmbeddedData.ReadInt32((126255));
            }
            else {
              tag_1 = EmbeddedData.ReadInt32((126259));
            }
            this_tag = (tag_1);
            var _that = obj;
            global::Licensing.LicenseCore.DeviceCoreConstraint _that1 = _that;
            int tag_2;
            if ((object)_that1 is LicenseCore.DeviceCoreConstraint.MaxCores) {
              tag_2 = EmbeddedData.ReadInt32((126263));
            }
            else {
              tag_2 = EmbeddedData.ReadInt32((126267));
            }
            that_tag = (tag_2);
            // Only when both values are the same case are their contents compared.
            if (this_tag == that_tag) {
              if ((object)this is LicenseCore.DeviceCoreConstraint.MaxCores) {
                int c;
                int i;
                {
                  global::Licensing.LicenseCore.DeviceCoreConstraint.MaxCores _tmp = (global::Licensing.LicenseCore.DeviceCoreConstraint.MaxCores)(object)this;
                  global::Licensing.LicenseCore.DeviceCoreConstraint.MaxCores _tmp1 = (global::Licensing.LicenseCore.DeviceCoreConstraint.MaxCores)(object)obj;
                  System.Collections.IComparer comp = global::Microsoft.FSharp.Core.LanguagePrimitives.GenericComparer;
                  c = (_tmp.item);
                  i = (_tmp1.item);
                }
                // The less-than result is read from EmbeddedData, while greater and equal use the
                // literals 1 and 0.
                if (c < i) {
                  return EmbeddedData.ReadInt32((126271));
                }
                else {
                  return c > i ? (1) : (0);
                }
              }
              else {
                return EmbeddedData.ReadInt32((126275));
              }
            }
            else {
              // Only the sign of the tag difference gives the order between the two cases.
              return this_tag - that_tag;
            }
          }
          else {
            return EmbeddedData.ReadInt32((126279));
          }
        }
        else {
          if (obj != null) {
            return EmbeddedData.ReadInt32((126283));
          }
          else {
            return EmbeddedData.ReadInt32((126287));
          }
        }
      }
      /// <summary>
      /// The explicit cast throws InvalidCastException for a non-null argument of another type.
      /// </summary>
      public int CompareTo(object obj) {
        return this.CompareTo((global::Licensing.LicenseCore.DeviceCoreConstraint)obj);
      }
      public int CompareTo(object obj, System.Collections.IComparer comp) {
        // This cast runs before the null test, so an argument of another type throws here. The
        // `as` check below then filters only null.
        global::Licensing.LicenseCore.DeviceCoreConstraint that = (global::Licensing.LicenseCore.DeviceCoreConstraint)obj;
        if (this != null) {
          if (obj as LicenseCore.DeviceCoreConstraint!= null) {
            int this_tag;
            int that_tag;
            global::Licensing.LicenseCore.DeviceCoreConstraint _this = this;
            int tag_1;
            if ((object)_this is LicenseCore.DeviceCoreConstraint.MaxCores) {
              tag_1 = EmbeddedData.ReadInt32((126291));
            }
            else {
              tag_1 = EmbeddedData.ReadInt32((126295));
            }
            this_tag = (tag_1);
            global::Licensing.LicenseCore.DeviceCoreConstraint _that = that;
            int tag_2;
            if ((object)_that is LicenseCore.DeviceCoreConstraint.MaxCores) {
              tag_2 = EmbeddedData.ReadInt32((126299));
            }
            else {
              tag_2 = EmbeddedData.ReadInt32((126303));
            }
            that_tag = (tag_2);
            // Same case-then-count ordering as the typed overload, so both overloads agree for any
            // pair.
            if (this_tag == that_tag) {
              if ((object)this is LicenseCore.DeviceCoreConstraint.MaxCores) {
                int c;
                int i;
                {
                  global::Licensing.LicenseCore.DeviceCoreConstraint.MaxCores _tmp = (global::Licensing.LicenseCore.DeviceCoreConstraint.MaxCores)(object)this;
                  global::Licensing.LicenseCore.DeviceCoreConstraint.MaxCores _tmp1 = (global::Licensing.LicenseCore.DeviceCoreConstraint.MaxCores)(object)that;
                  c = (_tmp.item);
                  i = (_tmp1.item);
                }
                if (c < i) {
                  return EmbeddedData.ReadInt32((126307));
                }
                else {
                  return c > i ? (1) : (0);
                }
              }
              else {
                return EmbeddedData.ReadInt32((126311));
              }
            }
            else {
              return this_tag - that_tag;
            }
          }
          else {
            return EmbeddedData.ReadInt32((126315));
          }
        }
        else {
          if (obj as LicenseCore.DeviceCoreConstraint!= null) {
            return EmbeddedData.ReadInt32((126319));
          }
          else {
            return EmbeddedData.ReadInt32((126323));
          }
        }
      }
    }
  }
}
