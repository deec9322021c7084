/*
 * Supplies the small F# function objects that the licensing core combines with list, set, array
 * and async combinators. A loader builds the license list: first one entry deserialized from a
 * pooled string, then entries from the readable, non-empty files in a configured directory, sorted
 * by kind. Predicates over that list, reached through LicenseCore.LazyLicenseEntries, pick out
 * license keys by a key test and a status test, and find the TargetGPU values a license covers,
 * either with an acceptable status or regardless of status. Per-license matchers are reached from
 * entry-level wrappers through UseLicenseChecked, and the targets or keys they test are stored in
 * public fields set by their constructors.
 */
namespace Licensing
{

using System;
using System.Diagnostics;
using System.IO;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Collections;

    internal static partial class LicenseCore
    {
        internal partial class LicenseRefreshScheduler : FSharpFunc<Unit, FSharpAsync<Unit>>
        {
            public override FSharpAsync<Unit> Invoke(Unit unitVar)
            {
                // PrintFormatToStringThen applies the pooled format to interval and passes the
                // resulting string to StringIdentity, so LicensingWriter receives exactly the
                // formatted text.
                FeatureFlags.LicensingWriter.Invoke(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<TimeSpan, string>>(new StringIdentity(), new PrintfFormat<FSharpFunc<TimeSpan, string>, Unit, string, string, TimeSpan>(StringPool.ReadString(88462))).Invoke(interval));
                // Delay wraps the step, so While runs the step's body anew on each iteration
                // instead of evaluating it once when this method returns.
                return ExtraTopLevelOperators.DefaultAsyncBuilder.While(new ConstantBoolProbe(), ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new LicenseRefreshStep(this.@this, this0, interval)));
            }
        }
        [Serializable]
        internal class StringIdentity : FSharpFunc<string, string>
        {
            internal StringIdentity() { }
            /// <summary>
            /// Acts as the continuation for the printf formatter in the scheduler, returning the
            /// formatted string unchanged.
            /// </summary>
            public override string Invoke(string x)
            {
                return Operators.Identity(x);
            }
        }
        [Serializable]
        internal partial class ProxyLicenseStatusMapper2 : FSharpFunc<ProxyLicense, LicenseStatusEx>
        {
            internal ProxyLicenseStatusMapper2() { }
            /// <summary>
            /// Gets the status of a proxy license from the catalog's fallback evaluation, passing
            /// null as its second argument.
            /// </summary>
            public override LicenseStatusEx Invoke(ProxyLicense license)
            {
                return LicenseCatalog.EvaluateLicenseFallback(license, null);
            }
        }
        [Serializable]
        internal class ProxyLicenseInfoMapper : FSharpFunc<ProxyLicense, LicenseInfo>
        {
            internal ProxyLicenseInfoMapper() { }
            public override LicenseInfo Invoke(ProxyLicense license)
            {
                return license.Info;
            }
        }
        [Serializable]
        internal class StringPassThrough : FSharpFunc<string, string>
        {
            internal StringPassThrough() { }
            public override string Invoke(string x)
            {
                return x;
            }
        }
        /// <summary>
        /// Wraps a string-to-string function and forwards every call to it, so the result is a
        /// separate closure object with the same behaviour.
        /// </summary>
        [Serializable]
        internal class ComposedStringFunction : FSharpFunc<string, string>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<string, string> stringFunction;
            internal ComposedStringFunction(FSharpFunc<string, string> stringFunction)
            {
                this.stringFunction = stringFunction;
            }
            public override string Invoke(string arg20)
            {
                return stringFunction.Invoke(arg20);
            }
        }
        [Serializable]
        internal class LicenseInfoFormatter : FSharpFunc<LicenseInfo, FSharpFunc<string, string>>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public FSharpFunc<LicenseInfo, FSharpFunc<string, string>> infoFormatter;
            internal LicenseInfoFormatter(FSharpFunc<LicenseInfo, FSharpFunc<string, string>> infoFormatter)
            {
                this.infoFormatter = infoFormatter;
            }
            /// <summary>
            /// Curried application: applying the info gives the inner formatter, which is wrapped
            /// in a ComposedStringFunction and returned; the caller applies the string argument
            /// later.
            /// </summary>
            public override FSharpFunc<string, string> Invoke(LicenseInfo arg10)
            {
                FSharpFunc<string, string> formatter = infoFormatter.Invoke(arg10);
                return new ComposedStringFunction(formatter);
            }
        }
        [Serializable]
        internal class LicenseEntryByKind : FSharpFunc<ProxyLicense, LicenseEntry>
        {
            internal LicenseEntryByKind() { }
            public override LicenseEntry Invoke(ProxyLicense license)
            {
                int kind = LicenseCore.GetLicenseKind(license);
                // The kind is compared by subtracting a stored constant, so case 0 means the kind
                // equals that constant and every other kind, higher or lower, falls to default;
                // the flag given to LicenseEntry is a stored int tested against zero.
                switch (kind - EmbeddedData.ReadInt32(127543))
                {
                    case 0:
                    return new LicenseEntry(license, EmbeddedData.ReadInt32(127551) != 0);
                    default:
                    return new LicenseEntry(license, EmbeddedData.ReadInt32(127547) != 0);
                }
            }
        }
        [Serializable]
        internal class LicenseSortKey : FSharpFunc<ProxyLicense, int>
        {
            internal LicenseSortKey() { }
            public override int Invoke(ProxyLicense lic)
            {
                // The sort key is the raw license kind.
                return LicenseCore.GetLicenseKind(lic);
            }
        }
        [Serializable]
        internal partial class LicenseFileNameReader : FSharpFunc<FileInfo, FSharpOption<string>>
        {
            internal LicenseFileNameReader() { }
            /// <summary>
            /// The licence text a file holds; None for a file that is empty or cannot be read.
            /// </summary>
            public override FSharpOption<string> Invoke(FileInfo file)
            {
                try
                {
                    // Trim removes surrounding whitespace, so a file that holds only whitespace
                    // counts as empty and yields None.
                    string text = File.ReadAllText(file.FullName).Trim();
                    return text.Length == 0 ? null : FSharpOption<string>.Some(text);
                }
                catch (IOException)
                {
                    return null;
                }
            }
        }
        [Serializable]
        internal class LicenseEntryBySwitch : FSharpFunc<ProxyLicense, LicenseEntry>
        {
            internal LicenseEntryBySwitch() { }
            public override LicenseEntry Invoke(ProxyLicense license)
            {
                // Has the same shape as LicenseEntryByKind but uses its own stored constants; the
                // directory loader wraps its licenses with this mapper.
                switch (LicenseCore.GetLicenseKind(license) - EmbeddedData.ReadInt32(127559))
                {
                    case 0:
                    return new LicenseEntry(license, EmbeddedData.ReadInt32(127567) != 0);
                    default:
                    return new LicenseEntry(license, EmbeddedData.ReadInt32(127563) != 0);
                }
            }
        }
        [Serializable]
        internal class ProxyLicenseCode : FSharpFunc<ProxyLicense, int>
        {
            internal ProxyLicenseCode() { }
            public override int Invoke(ProxyLicense lic)
            {
                return LicenseCore.GetLicenseKind(lic);
            }
        }
        [Serializable]
        internal partial class LicenseFileNameSelector : FSharpFunc<FileInfo, FSharpOption<string>>
        {
            internal LicenseFileNameSelector() { }
            public override FSharpOption<string> Invoke(FileInfo file)
            {
                // Uses a new reader for each file, so Choose keeps only files whose trimmed text
                // is non-empty and was read.
                return new LicenseFileNameReader().Invoke(file);
            }
        }
        [Serializable]
        internal class LoadLicenseEntries2 : FSharpFunc<Unit, FSharpList<LicenseEntry>>
        {
            internal LoadLicenseEntries2() { }
            public override FSharpList<LicenseEntry> Invoke(Unit unitVar0)
            {
                LicenseEntry personalLicense;
                // The first entry comes from a license text held in the string pool and does not
                // depend on any file on disk.
                ProxyLicense proxyLicense = LicenseCore.Deserialize(StringPool.ReadString(87818));
                personalLicense = new LicenseEntry(proxyLicense, EmbeddedData.ReadInt32(127575) != 0);
                // The directory path is the settings' repository path passed through
                // ResolveLicenseDirectory.
                DirectoryInfo companyLicenses = new DirectoryInfo(LicenseCore.ResolveLicenseDirectory(
                    Alea.Settings.Instance.License.RepositoryPath));
                LicenseEntry _licenses = personalLicense;
                FSharpList<LicenseEntry> companyEntries;
                // A missing directory is not treated as an error; the result is then only the
                // pooled entry.
                if ((!companyLicenses.Exists))
                {
                    companyEntries = FSharpList<LicenseEntry>.Empty;
                }
                else
                {
                    FSharpFunc<ProxyLicense, LicenseEntry> entryMapper = new LicenseEntryBySwitch();
                    FSharpFunc<ProxyLicense, int> sortKey = new ProxyLicenseCode();
                    // GetFiles uses the pooled search pattern; Choose drops files that the
                    // selector maps to None, so licenseTexts can be shorter than the file list,
                    // and it keeps the order that GetFiles returned.
                    string[] licenseTexts = ArrayModule.Choose<FileInfo, string>(
                        new LicenseFileNameSelector(), companyLicenses.GetFiles(
                            StringPool.ReadString(88012)));
                    int count = licenseTexts.Length;
                    // The array has one slot per surviving text, and only the loop below fills the
                    // slots.
                    ProxyLicense[] proxyLicenses = new ProxyLicense[count];
                    int index = EmbeddedData.ReadInt32(127579);
                    int last = count - EmbeddedData.ReadInt32(127583);
                    // The guard keeps the do-while from running its body when the computed range
                    // is empty; the exit test is an equality check, so stepping must land exactly
                    // on last plus the stored end offset.
                    if (last >= index)
                    {
                        do
                        {
                            proxyLicenses[index] = LicenseCore.Deserialize(licenseTexts[index]);
                            index = index + EmbeddedData.ReadInt32(127587);
                        } while (index != last + EmbeddedData.ReadInt32(127591));
                    }
                    // SortBy orders the deserialized licenses by kind and is stable, so licenses
                    // of the same kind keep their file order; each license is then wrapped as an
                    // entry by LicenseEntryBySwitch.
                    companyEntries = ListModule.Map<ProxyLicense, LicenseEntry>(
                        entryMapper, ListModule.SortBy<ProxyLicense, int>(
                            sortKey, ListModule.OfArray<ProxyLicense>(proxyLicenses)));
                }
                // The pooled entry goes at the head of the list, before the sorted directory
                // entries.
                return FSharpList<LicenseEntry>.Cons(_licenses, companyEntries);
            }
        }
        [Serializable]
        internal class HasEmptyLicenseKey : FSharpFunc<ProxyLicense, bool>
        {
            internal HasEmptyLicenseKey() { }
            public override bool Invoke(ProxyLicense license)
            {
                // The whitespace test becomes 1 or 0 and is compared with a stored int, so whether
                // blank or filled keys pass depends on that constant, not on the test alone.
                return (string.IsNullOrWhiteSpace(license.LicenseKey) ? 1 : 0) == EmbeddedData.ReadInt32(127595);
            }
        }
        [Serializable]
        internal class EntryValueMatches : FSharpFunc<LicenseEntry, bool>
        {
            internal EntryValueMatches() { }
            public override bool Invoke(LicenseEntry entry)
            {
                // Runs the key test on the entry's license through UseLicenseChecked.
                return entry.UseLicenseChecked<bool>(new HasEmptyLicenseKey());
            }
        }
        [Serializable]
        internal class ProxyLicenseKeySelector : FSharpFunc<ProxyLicense, string>
        {
            internal ProxyLicenseKeySelector() { }
            public override string Invoke(ProxyLicense license)
            {
                return license.LicenseKey;
            }
        }
        [Serializable]
        internal class EntryStringSelector : FSharpFunc<LicenseEntry, string>
        {
            internal EntryStringSelector() { }
            public override string Invoke(LicenseEntry entry)
            {
                // Reads the license key through UseLicenseChecked, so keys are taken the same way
                // the key filter sees them.
                return entry.UseLicenseChecked<string>(new ProxyLicenseKeySelector());
            }
        }
        [Serializable]
        internal class IsInvalidEntry : FSharpFunc<LicenseEntry, bool>
        {
            internal IsInvalidEntry() { }
            public override bool Invoke(LicenseEntry entry)
            {
                // Uses the same 1-or-0 pattern: whether the status is Invalid must match the
                // stored int.
                return (entry.Status is LicenseStatusEx.Invalid ? 1 : 0) == EmbeddedData.ReadInt32(127599);
            }
        }
        [Serializable]
        internal class LicenseCodeMatcher : FSharpFunc<ProxyLicense, bool>
        {
            /// <summary>
            /// The key that each license is compared against.
            /// </summary>
            public string code;
            internal LicenseCodeMatcher(string code)
            {
                this.code = code;
            }
            public override bool Invoke(ProxyLicense license)
            {
                // The static string.Equals compares ordinally and is case-sensitive; two null keys
                // are equal.
                return string.Equals(license.LicenseKey, code);
            }
        }
        [Serializable]
        internal class EntryCodeMatcher : FSharpFunc<LicenseEntry, bool>
        {
            public string code;
            internal EntryCodeMatcher(string code)
            {
                this.code = code;
            }
            public override bool Invoke(LicenseEntry entry)
            {
                return entry.UseLicenseChecked<bool>(new LicenseCodeMatcher(code));
            }
        }
        [Serializable]
        internal class LicenseCodeExists : FSharpFunc<string, bool>
        {
            /// <summary>
            /// The entry list searched for every code; ValidLicenseCodes passes its already
            /// filtered list.
            /// </summary>
            public FSharpList<LicenseEntry> licenses;
            internal LicenseCodeExists(FSharpList<LicenseEntry> licenses)
            {
                this.licenses = licenses;
            }
            public override bool Invoke(string code)
            {
                // Only entries whose license key equals code are considered, and the result is
                // true when any of them passes IsInvalidEntry; a code that no entry carries gives
                // false.
                return ListModule.Exists<LicenseEntry>(
                    new IsInvalidEntry(), ListModule.Filter<LicenseEntry>(
                        new EntryCodeMatcher(code), licenses));
            }
        }
        [Serializable]
        internal class ValidLicenseCodes : FSharpFunc<Unit, FSharpList<string>>
        {
            internal ValidLicenseCodes() { }
            public override FSharpList<string> Invoke(Unit unitVar)
            {
                // Entries are first narrowed by the key test, and the same narrowed list is reused
                // below, so each key is judged only by entries that passed this filter.
                FSharpList<LicenseEntry> filtered = ListModule.Filter<LicenseEntry>(
                    new EntryValueMatches(), LicenseCore.LazyLicenseEntries.Value);
                // Building an FSharpSet removes duplicate keys and orders them by string
                // comparison, so each key appears once in the returned list, in ascending order.
                FSharpSet<string> source = new FSharpSet<string>(ListModule.Map<LicenseEntry, string>(
                    new EntryStringSelector(), filtered));
                return SetModule.ToList<string>(SetModule.Filter<string>(new LicenseCodeExists(filtered), source));
            }
        }
        [Serializable]
        internal partial class GpuLicenseMatcher : FSharpFunc<ProxyLicense, bool>
        {
            public bool validate;
            public Alea.TargetGPU targetGpu;
            /// <summary>
            /// The entry whose status is checked; EntryGpuMatcher passes in the license from this
            /// same entry.
            /// </summary>
            public LicenseEntry entry;
            internal GpuLicenseMatcher(bool validate, Alea.TargetGPU targetGpu, LicenseEntry entry)
            {
                this.validate = validate;
                this.targetGpu = targetGpu;
                this.entry = entry;
            }
            /// <summary>
            /// The licence covers the device type; with validate its entry must also be usable.
            /// </summary>
            public override bool Invoke(ProxyLicense license)
            {
                // With validate false the status is never read; && short-circuits, so the status
                // is read only for licenses that cover the target.
                return LicenseCore.CoversGpu(license.Info, targetGpu) && (!validate || entry.Status.Acceptable);
            }
        }
        [Serializable]
        internal class EntryGpuMatcher : FSharpFunc<LicenseEntry, bool>
        {
            public bool validate;
            public Alea.TargetGPU targetGpu;
            internal EntryGpuMatcher(bool validate, Alea.TargetGPU targetGpu)
            {
                this.validate = validate;
                this.targetGpu = targetGpu;
            }
            public override bool Invoke(LicenseEntry entry)
            {
                return entry.UseLicenseChecked<bool>(
                    new GpuLicenseMatcher(validate, targetGpu, entry));
            }
        }
        [Serializable]
        internal class GpuLicenseExists : FSharpFunc<Alea.TargetGPU, bool>
        {
            public bool validate;
            internal GpuLicenseExists(bool validate)
            {
                this.validate = validate;
            }
            public override bool Invoke(Alea.TargetGPU targetGpu)
            {
                // True when the license of any loaded entry covers targetGpu, also requiring an
                // acceptable status when validate is set; an empty entry list gives false.
                return ListModule.Exists<LicenseEntry>(new EntryGpuMatcher(validate, targetGpu), LicenseCore.LazyLicenseEntries.Value);
            }
        }
        [Serializable]
        internal partial class GpuEntryMatcher : FSharpFunc<ProxyLicense, bool>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public Alea.TargetGPU targetGpu;
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public LicenseEntry entry;
            internal GpuEntryMatcher(Alea.TargetGPU targetGpu, LicenseEntry entry)
            {
                this.targetGpu = targetGpu;
                this.entry = entry;
            }
            public override bool Invoke(ProxyLicense license)
            {
                // Applies the same test as GpuLicenseMatcher with validate fixed to true.
                return LicenseCore.CoversGpu(license.Info, targetGpu) && entry.Status.Acceptable;
            }
        }
        [Serializable]
        internal class GpuEntryPredicate : FSharpFunc<LicenseEntry, bool>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public Alea.TargetGPU targetGpu;
            internal GpuEntryPredicate(Alea.TargetGPU targetGpu)
            {
                this.targetGpu = targetGpu;
            }
            public override bool Invoke(LicenseEntry entry)
            {
                return entry.UseLicenseChecked<bool>(new GpuEntryMatcher(targetGpu, entry));
            }
        }
        [Serializable]
        internal class GpuTargetSupported : FSharpFunc<Alea.TargetGPU, bool>
        {
            internal GpuTargetSupported() { }
            public override bool Invoke(Alea.TargetGPU targetGpu)
            {
                return ListModule.Exists<LicenseEntry>(new GpuEntryPredicate(targetGpu), LicenseCore.LazyLicenseEntries.Value);
            }
        }
        [Serializable]
        internal class SupportedGpuTargets : FSharpFunc<Unit, Alea.TargetGPU[]>
        {
            internal SupportedGpuTargets() { }
            public override Alea.TargetGPU[] Invoke(Unit unitVar)
            {
                // Keeps each TargetGPU value that some entry covers with an acceptable status;
                // Enum.GetValues lists values by their unsigned underlying value, so the result
                // keeps that order.
                return ArrayModule.Filter<Alea.TargetGPU>(
                    new GpuTargetSupported(), (Alea.TargetGPU[])Enum.GetValues(
                        typeof(Alea.TargetGPU)));
            }
        }
        [Serializable]
        internal partial class ProxyLicenseGpuMatcher : FSharpFunc<ProxyLicense, bool>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public Alea.TargetGPU targetGpu;
            internal ProxyLicenseGpuMatcher(Alea.TargetGPU targetGpu)
            {
                this.targetGpu = targetGpu;
            }
            public override bool Invoke(ProxyLicense license)
            {
                // Checks coverage only, with no status check.
                return LicenseCore.CoversGpu(license.Info, targetGpu);
            }
        }
        [Serializable]
        internal class EntryGpuTagMatcher : FSharpFunc<LicenseEntry, bool>
        {
            [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
            public Alea.TargetGPU targetGpu;
            internal EntryGpuTagMatcher(Alea.TargetGPU targetGpu)
            {
                this.targetGpu = targetGpu;
            }
            public override bool Invoke(LicenseEntry entry)
            {
                return entry.UseLicenseChecked<bool>(new ProxyLicenseGpuMatcher(targetGpu));
            }
        }
        [Serializable]
        internal class GpuTargetLicensed : FSharpFunc<Alea.TargetGPU, bool>
        {
            internal GpuTargetLicensed() { }
            public override bool Invoke(Alea.TargetGPU targetGpu)
            {
                // True when any loaded entry's license covers the target, whatever that entry's
                // status.
                return ListModule.Exists<LicenseEntry>(new EntryGpuTagMatcher(targetGpu), LicenseCore.LazyLicenseEntries.Value);
            }
        }
        [Serializable]
        internal class AllGpuTargets : FSharpFunc<Unit, Alea.TargetGPU[]>
        {
            internal AllGpuTargets() { }
            public override Alea.TargetGPU[] Invoke(Unit unitVar)
            {
                // Unlike SupportedGpuTargets, status is ignored here, so this array can include
                // targets whose only covering licenses lack an acceptable status.
                return ArrayModule.Filter<Alea.TargetGPU>(
                    new GpuTargetLicensed(), (Alea.TargetGPU[])Enum.GetValues(
                        typeof(Alea.TargetGPU)));
            }
        }
        [Serializable]
        internal partial class CachedLicenseLoader : FSharpFunc<Unit, LicenseEntry>
        {
            /// <summary>
            /// The key given at construction, stored for this loader.
            /// </summary>
            public string code;
            internal CachedLicenseLoader(string code)
            {
                this.code = code;
            }
        }
    }

}
