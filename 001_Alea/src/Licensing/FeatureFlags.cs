/*
 * Decides, for each diagnostics section, whether messages are written, and writes the enabled ones
 * to standard error. DiagnosticSection has four cases (General, Licensing, LifeCycle, Memory), and
 * its integer tag picks both the section's on/off switch in DoLog and its label in Name. Each
 * switch is a Lazy<bool> held by SettingsInitializer and exposed here. The four flag-check
 * functions read an environment variable and compare it to a pooled string, falling back to an
 * embedded integer if that read throws. WriteMessage is the one output path. The sink functions
 * call it with their stored section, and it checks DoLog before taking the lock object from
 * SettingsInitializer.SyncRoot.
 */
using System;

namespace Licensing
{
    internal static partial class FeatureFlags
    {
        /// <summary>
        /// These are compile-time constants, so their value is copied into every caller when that
        /// caller is built; changing one means rebuilding each assembly that reads it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Microsoft.FSharp.Core.LiteralAttribute()]
        internal const bool IsTraceEnabled = false;

        [Microsoft.FSharp.Core.LiteralAttribute()]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal const bool IsVerbose = false;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        [Microsoft.FSharp.Core.LiteralAttribute()]
        internal const bool IsStrict = false;

        [Microsoft.FSharp.Core.LiteralAttribute()]
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal const bool IsSilent = false;

        /// <summary>
        /// Runs once, before the first access to any FeatureFlags static member, such as
        /// WriteMessage or a flag property, so InitCounter is set before any switch or writer is
        /// handed out.
        /// </summary>
        static FeatureFlags()
        {
            SettingsInitializer.InitCounter = EmbeddedData.ReadInt32(152571);
        }

        /// <summary>
        /// Returns the same Lazy&lt;bool&gt; object from SettingsInitializer on every read. DoLog
        /// reads its Value, so the switch is computed when first needed and then reused rather than
        /// checked again for each message.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static System.Lazy<bool> GeneralEnabled {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.LazyFlagOne;
        }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static System.Lazy<bool> LicensingEnabled {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.LazyFlagTwo;
        }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static System.Lazy<bool> LifeCycleEnabled {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.LazyFlagThree;
        }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static System.Lazy<bool> MemoryEnabled {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.LazyFlagFour;
        }
        }

        /// <summary>
        /// Despite its name, this returns SettingsInitializer.SyncRoot, the object WriteMessage
        /// locks on; it must not be null, because locking on a null reference throws
        /// ArgumentNullException.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static object NullValue {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.SyncRoot;
        }
        }

        /// <summary>
        /// Hands out the general section's string-to-unit handler kept in SettingsInitializer; the
        /// three writer properties below do the same for the licensing, lifecycle and memory
        /// handlers.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> GeneralWriter {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.GeneralDiagnosticsHandler;
        }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> LicensingWriter {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.LicensingDiagnosticsHandler;
        }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> LifeCycleWriter {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.LifeCycleDiagnosticsHandler;
        }
        }

        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> MemoryWriter {[Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.Value)] get
        {
            return SettingsInitializer.MemoryDiagnosticsHandler;
        }
        }

        /// <summary>
        /// Writes a diagnostics message of a section to standard error when the section's switch
        /// is on, one message at a time.
        /// </summary>
        internal static void WriteMessage(DiagnosticSection section, string msg)
        {
            // Returning before the lock means a disabled section costs only a flag read: no lock
            // is taken and no line is built.
            if (!section.DoLog) return;
            // Every section shares this one lock object, so writes from different threads and
            // different sections run one at a time.
            lock (NullValue)
            {
                // Example: with a section whose Name is "X" and the message "ready", the line
                // written is "X: ready".
                Console.Error.WriteLine(section.Name + ": " + msg);
            }
        }

        /// <summary>
        /// A function object, called with F# unit, that reports whether the general switch is on by
        /// comparing an environment variable with the expected pooled value.
        /// </summary>
        [Serializable()]
        internal class GeneralFlagCheck : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, bool> {
            internal GeneralFlagCheck()
            {
            }

            public override bool Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                bool output;
                try {
                    // An unset variable yields null, and string.Equals(null, s) is false for any
                    // non-null s, so an unset variable means off rather than an error.
                    output = string.Equals(System.Environment.GetEnvironmentVariable(StringPool.ReadString(121555)), StringPool.ReadString(2400));
                }
                catch (System.Exception) {
                    // If reading the variable or the pooled strings throws, the embedded integer
                    // decides instead; any non-zero value turns the switch on.
                    output = EmbeddedData.ReadInt32(152575) != 0;
                }

                return output;
            }
        }

        /// <summary>
        /// Same test as GeneralFlagCheck, with its own variable name and its own fallback integer;
        /// all four checks compare against the same expected pooled string.
        /// </summary>
        [Serializable()]
        internal class LicensingFlagCheck : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, bool> {
            internal LicensingFlagCheck()
            {
            }

            public override bool Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                bool output;
                try {
                    output = string.Equals(System.Environment.GetEnvironmentVariable(StringPool.ReadString(121602)), StringPool.ReadString(2400));
                }
                catch (System.Exception) {
                    output = EmbeddedData.ReadInt32(152579) != 0;
                }

                return output;
            }
        }

        /// <summary>
        /// Same test as GeneralFlagCheck, using the lifecycle variable name and fallback integer.
        /// </summary>
        [Serializable()]
        internal class LifeCycleFlagCheck : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, bool> {
            internal LifeCycleFlagCheck()
            {
            }

            public override bool Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                bool output;
                try {
                    output = string.Equals(System.Environment.GetEnvironmentVariable(StringPool.ReadString(121653)), StringPool.ReadString(2400));
                }
                catch (System.Exception) {
                    output = EmbeddedData.ReadInt32(152583) != 0;
                }

                return output;
            }
        }

        /// <summary>
        /// Same test as GeneralFlagCheck, using the memory variable name and fallback integer.
        /// </summary>
        [Serializable()]
        internal class MemoryFlagCheck : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, bool> {
            internal MemoryFlagCheck()
            {
            }

            public override bool Invoke(Microsoft.FSharp.Core.Unit _arg1)
            {
                bool output;
                try {
                    output = string.Equals(System.Environment.GetEnvironmentVariable(StringPool.ReadString(121706)), StringPool.ReadString(2400));
                }
                catch (System.Exception) {
                    output = EmbeddedData.ReadInt32(152587) != 0;
                }

                return output;
            }
        }

        /// <summary>
        /// Type represents sections for diagnostic messages.
        /// </summary>
        [System.Diagnostics.DebuggerDisplayAttribute("{DebugDisplay(),nq}")]
        [Serializable()]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.SumType | Microsoft.FSharp.Core.SourceConstructFlags.NonPublicRepresentation)]
        internal sealed class DiagnosticSection : System.IEquatable<FeatureFlags.DiagnosticSection>, System.Collections.IStructuralEquatable, System.IComparable<FeatureFlags.DiagnosticSection>, System.IComparable, System.Collections.IStructuralComparable {
            /// <summary>
            /// The case identity. Equality, ordering, hashing, DoLog and Name all depend on this
            /// value alone and never on object identity.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal readonly int _tag;

            /// <summary>
            /// Stores the tag; the static case fields below each build one instance with a tag read
            /// from embedded data.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DiagnosticSection(int tag) : base()
            {
                this._tag = tag;
                return;
            }

            /// <summary>
            /// Tags are read from embedded data when the type initializes. DoLog, Name and
            /// GetHashCode switch on the literal values 1, 2 and 3, so any other tag falls to their
            /// default, general branch.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly FeatureFlags.DiagnosticSection GeneralCase = new FeatureFlags.DiagnosticSection(EmbeddedData.ReadInt32(152683));

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly FeatureFlags.DiagnosticSection LicensingCase = new FeatureFlags.DiagnosticSection(EmbeddedData.ReadInt32(152687));

            /// <summary>
            /// Returns the shared GeneralCase instance, so repeated reads give the same object.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal static FeatureFlags.DiagnosticSection General {[System.Diagnostics.DebuggerNonUserCodeAttribute()] [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 0)] get
            {
                return GeneralCase;
            }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal bool IsGeneral {[System.Diagnostics.DebuggerNonUserCodeAttribute()] get
            {
                // Compares with a separately read embedded integer, not with GeneralCase's own
                // tag, so both reads must yield the same number for IsGeneral to hold on General.
                return this.Tag == EmbeddedData.ReadInt32(152591);
            }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal static FeatureFlags.DiagnosticSection Licensing {[System.Diagnostics.DebuggerNonUserCodeAttribute()] [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 1)] get
            {
                return LicensingCase;
            }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal bool IsLicensing {[System.Diagnostics.DebuggerNonUserCodeAttribute()] get
            {
                // Like IsGeneral, this compares with its own embedded read, which must match the
                // integer LicensingCase was built with.
                return this.Tag == EmbeddedData.ReadInt32(152595);
            }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly FeatureFlags.DiagnosticSection LifeCycleCase = new FeatureFlags.DiagnosticSection(EmbeddedData.ReadInt32(152691));

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal static FeatureFlags.DiagnosticSection LifeCycle {[System.Diagnostics.DebuggerNonUserCodeAttribute()] [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 2)] get
            {
                return LifeCycleCase;
            }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal bool IsLifeCycle {[System.Diagnostics.DebuggerNonUserCodeAttribute()] get
            {
                return this.Tag == EmbeddedData.ReadInt32(152599);
            }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal static readonly FeatureFlags.DiagnosticSection MemoryCase = new FeatureFlags.DiagnosticSection(EmbeddedData.ReadInt32(152695));

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal static FeatureFlags.DiagnosticSection Memory {[System.Diagnostics.DebuggerNonUserCodeAttribute()] [Microsoft.FSharp.Core.CompilationMappingAttribute(Microsoft.FSharp.Core.SourceConstructFlags.UnionCase, 3)] get
            {
                return MemoryCase;
            }
            }

            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal bool IsMemory {[System.Diagnostics.DebuggerNonUserCodeAttribute()] get
            {
                return this.Tag == EmbeddedData.ReadInt32(152603);
            }
            }

            /// <summary>
            /// Read-only view of _tag used by the Is* properties and the switches in DoLog, Name
            /// and GetHashCode.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal int Tag {[System.Diagnostics.DebuggerNonUserCodeAttribute()] get
            {
                return this._tag;
            }
            }

            /// <summary>
            /// Supplies the text for the DebuggerDisplay attribute on this class, where ",nq" shows
            /// it without quotes. The text comes from applying a pooled printf-style format to this
            /// instance.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [System.Runtime.CompilerServices.SpecialName()]
            internal object DebugDisplay()
            {
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.PrintFormatToString<Microsoft.FSharp.Core.FSharpFunc<FeatureFlags.DiagnosticSection, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<FeatureFlags.DiagnosticSection, string>, Microsoft.FSharp.Core.Unit, string, string, string>(StringPool.ReadString(655))).Invoke(this);
            }

            /// <summary>
            /// Orders sections by tag alone.
            /// </summary>
            public int CompareTo(FeatureFlags.DiagnosticSection obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag = this._tag;
                        int tagObj = obj._tag;
                        if (thisTag == tagObj) {
                            // Equal tags return an embedded integer rather than a literal.
                            return EmbeddedData.ReadInt32(152607);
                        }
                        else {
                            // The sign of the difference gives the order. Tags 3 and 1 give 2, so
                            // this sorts after obj; tags 1 and 3 give -2.
                            return thisTag - tagObj;
                        }
                    }

                    // A null obj is not compared by tag; the result comes from embedded data.
                    return EmbeddedData.ReadInt32(152611);
                }
                else if (obj != null)
                {
                    return EmbeddedData.ReadInt32(152615);
                }

                return EmbeddedData.ReadInt32(152619);
            }

            public int CompareTo(object obj)
            {
                // This is a direct cast, so a non-null argument of another type throws
                // InvalidCastException, while null reaches the null handling of the typed
                // overload.
                return CompareTo((FeatureFlags.DiagnosticSection)obj);
            }

            public int CompareTo(object obj, System.Collections.IComparer comp)
            {
                // The cast comes before any null check, so an argument of another type throws
                // InvalidCastException; otherwise ordering follows the same tag subtraction as the
                // typed overload.
                FeatureFlags.DiagnosticSection other = (FeatureFlags.DiagnosticSection)obj;
                if (this != null)
                {
                    if ((FeatureFlags.DiagnosticSection)obj != null)
                    {
                        int thisTag = this._tag;
                        int tagObj = other._tag;
                        if (thisTag == tagObj) {
                            return EmbeddedData.ReadInt32(152623);
                        }
                        else {
                            return thisTag - tagObj;
                        }
                    }

                    return EmbeddedData.ReadInt32(152627);
                }
                else if ((FeatureFlags.DiagnosticSection)obj != null)
                {
                    return EmbeddedData.ReadInt32(152631);
                }

                return EmbeddedData.ReadInt32(152635);
            }

            /// <summary>
            /// Maps tags 1, 2 and 3 each to its own embedded integer and every other tag to the
            /// default one. The hash depends only on the tag, so sections that Equals calls equal
            /// get equal hashes.
            /// </summary>
            public int GetHashCode(System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    int output = EmbeddedData.ReadInt32(152639);
                    switch (this.Tag)
                    {
                        case 1:
                        {
                            output = EmbeddedData.ReadInt32(152647);
                            break;
                        }
                        case 2:
                        {
                            output = EmbeddedData.ReadInt32(152651);
                            break;
                        }
                        case 3:
                        {
                            output = EmbeddedData.ReadInt32(152655);
                            break;
                        }
                        default:
                        {
                            output = EmbeddedData.ReadInt32(152643);
                            break;
                        }
                    }

                    return output;
                }

                return EmbeddedData.ReadInt32(152659);
            }

            /// <summary>
            /// Delegates to the comparer overload with F#'s generic equality comparer; either way
            /// the result depends only on the tag.
            /// </summary>
            public override sealed int GetHashCode()
            {
                return GetHashCode(Microsoft.FSharp.Core.LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Two sections are equal exactly when their tags match; the comparer argument does not
            /// change that.
            /// </summary>
            public bool Equals(object obj, System.Collections.IEqualityComparer comp)
            {
                if (this != null)
                {
                    // The as operator turns a null or non-section argument into null, which goes
                    // to the embedded-value branch below instead of throwing.
                    FeatureFlags.DiagnosticSection that = obj as FeatureFlags.DiagnosticSection;
                    if (that != null)
                    {
                        int thisTag = this._tag;
                        int tagobj = that._tag;
                        return thisTag == tagobj;
                    }

                    return EmbeddedData.ReadInt32(152663) != 0;
                }
                else {
                    return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(152667);
                }
            }

            /// <summary>
            /// Chooses which Lazy switch to read: tag 1 reads licensing, 2 lifecycle, 3 memory, and
            /// any other tag general. Reading Value computes that switch on first use.
            /// </summary>
            internal bool DoLog {get
            {
                switch (this.Tag)
                {
                    case 1:
                    {
                        return LicensingEnabled.Value;
                    }
                    case 2:
                    {
                        return LifeCycleEnabled.Value;
                    }
                    case 3:
                    {
                        return MemoryEnabled.Value;
                    }
                    default:
                    {
                        return GeneralEnabled.Value;
                    }
                }
            }
            }

            /// <summary>
            /// The label WriteMessage puts before each line. It uses the same tag mapping as DoLog,
            /// so any tag outside 1 to 3 gets the general label.
            /// </summary>
            internal string Name {get
            {
                switch (this.Tag)
                {
                    case 1:
                    {
                        return StringPool.ReadString(121766);
                    }
                    case 2:
                    {
                        return StringPool.ReadString(121785);
                    }
                    case 3:
                    {
                        return StringPool.ReadString(121804);
                    }
                    default:
                    {
                        return StringPool.ReadString(121751);
                    }
                }
            }
            }

            /// <summary>
            /// Typed equality, also reached from Equals(object); it compares tags only.
            /// </summary>
            public bool Equals(FeatureFlags.DiagnosticSection obj)
            {
                if (this != null)
                {
                    if (obj != null)
                    {
                        int thisTag = this._tag;
                        int tagobj = obj._tag;
                        return thisTag == tagobj;
                    }

                    return EmbeddedData.ReadInt32(152671) != 0;
                }
                else {
                    return (obj != null ? 1 : 0) == EmbeddedData.ReadInt32(152675);
                }
            }

            /// <summary>
            /// Arguments that are null or not sections skip the typed overload and get the embedded
            /// value below.
            /// </summary>
            public override sealed bool Equals(object obj)
            {
                FeatureFlags.DiagnosticSection that = obj as FeatureFlags.DiagnosticSection;
                if (that != null)
                {
                    return Equals(that);
                }

                return EmbeddedData.ReadInt32(152679) != 0;
            }
        }

        /// <summary>
        /// A string-to-unit function that passes each message to WriteMessage with the section
        /// given at construction, so that section's switch is checked for every message.
        /// </summary>
        [Serializable()]
        internal class GeneralSink : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FeatureFlags.DiagnosticSection section;

            internal GeneralSink(FeatureFlags.DiagnosticSection section) : base()
            {
                this.section = section;
                return;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(string msg)
            {
                WriteMessage(this.section, msg);
                // F# represents unit as null, so returning null is the unit result callers expect.
                return null;
            }
        }

        /// <summary>
        /// Forwards exactly as GeneralSink does. The section it writes under is whatever the
        /// constructor received; the class name does not fix it.
        /// </summary>
        [Serializable()]
        internal class LicensingSink : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FeatureFlags.DiagnosticSection section;

            internal LicensingSink(FeatureFlags.DiagnosticSection section) : base()
            {
                this.section = section;
                return;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(string msg)
            {
                WriteMessage(this.section, msg);
                return null;
            }
        }

        /// <summary>
        /// Forwards exactly as GeneralSink does, under the section passed to its constructor.
        /// </summary>
        [Serializable()]
        internal class LifeCycleSink : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FeatureFlags.DiagnosticSection section;

            internal LifeCycleSink(FeatureFlags.DiagnosticSection section) : base()
            {
                this.section = section;
                return;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(string msg)
            {
                WriteMessage(this.section, msg);
                return null;
            }
        }

        /// <summary>
        /// Forwards exactly as GeneralSink does, under the section passed to its constructor;
        /// WriteMessage then decides whether anything is written.
        /// </summary>
        [Serializable()]
        internal class MemorySink : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public FeatureFlags.DiagnosticSection section;

            internal MemorySink(FeatureFlags.DiagnosticSection section) : base()
            {
                this.section = section;
                return;
            }

            public override Microsoft.FSharp.Core.Unit Invoke(string msg)
            {
                WriteMessage(this.section, msg);
                return null;
            }
        }
    }
}
