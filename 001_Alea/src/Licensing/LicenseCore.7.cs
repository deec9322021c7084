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
                // The interval is logged once, when the workflow is built, not on each pass of the
                // loop.
                FeatureFlags.LicensingWriter.Invoke(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<TimeSpan, string>>(LicenseFormatStrings.Create(), new PrintfFormat<FSharpFunc<TimeSpan, string>, Unit, string, string, TimeSpan>(StringPool.ReadString(88462))).Invoke(interval));
                // While checks its predicate before every pass, including the first, so if it is
                // false from the start the body never runs; the delayed body is made again for
                // each pass.
                return ExtraTopLevelOperators.DefaultAsyncBuilder.While(KeepPollingPredicate.Create(), ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(PollingWorkflowFactory.Create(this.@this, this0, interval)));
            }
        }
        [Serializable]
        internal class StringIdentity : FSharpFunc<string, string>
        {
            internal StringIdentity() { }
            public override string Invoke(string x)
            {
                // Returns its argument unchanged; kept as a function value for places that take a
                // string mapper.
                return Operators.Identity(x);
            }
        }
        [Serializable]
        internal partial class ProxyLicenseStatusMapper2 : FSharpFunc<ProxyLicense, LicenseStatusEx>
        {
            internal ProxyLicenseStatusMapper2() { }
        }
        [Serializable]
        internal class ProxyLicenseInfoMapper : FSharpFunc<ProxyLicense, LicenseInfo>
        {
            internal ProxyLicenseInfoMapper() { }
            public override LicenseInfo Invoke(ProxyLicense license)
            {
                // Maps one licence to its info with no filtering, so every licence passed in
                // yields one LicenseInfo.
                return LicenseInfoFactory2.Apply(license);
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
                // Only forwards to the held function; the wrapper adds a separate serializable
                // closure type, not a new behaviour.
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
            public override FSharpFunc<string, string> Invoke(LicenseInfo arg10)
            {
                FSharpFunc<string, string> formatter = infoFormatter.Invoke(arg10);
                // Each formatter returned for a LicenseInfo is wrapped before it is handed back,
                // so callers never get the inner function directly.
                return InfoFormatterWrapper.Create(formatter);
            }
        }
        [Serializable]
        internal class LicenseEntryByKind : FSharpFunc<ProxyLicense, LicenseEntry>
        {
            internal LicenseEntryByKind() { }
            public override LicenseEntry Invoke(ProxyLicense license)
            {
                int kind = LicenseCore.GetLicenseKind(license);
                // Only the kind equal to the stored value takes the first branch; every other
                // kind, including unknown ones, gets the default flag.
                switch (kind - EmbeddedData.ReadInt32(127543))
                {
                    case 0:
                    return LicenseEntryFactory.Create(license, EmbeddedData.ReadInt32(127551) != 0);
                    default:
                    return LicenseEntryFactory.Create(license, EmbeddedData.ReadInt32(127547) != 0);
                }
            }
        }
        [Serializable]
        internal class LicenseSortKey : FSharpFunc<ProxyLicense, int>
        {
            internal LicenseSortKey() { }
            public override int Invoke(ProxyLicense lic)
            {
                return LicenseCore.GetLicenseKind(lic);
            }
        }
        [Serializable]
        internal partial class LicenseFileNameReader : FSharpFunc<FileInfo, FSharpOption<string>>
        {
            internal LicenseFileNameReader() { }
        }
        [Serializable]
        internal class LicenseEntryBySwitch : FSharpFunc<ProxyLicense, LicenseEntry>
        {
            internal LicenseEntryBySwitch() { }
            public override LicenseEntry Invoke(ProxyLicense license)
            {
                // Same split by kind as LicenseEntryByKind but with its own stored values, so the
                // two mappers can set different flags for the same kind.
                switch (LicenseCore.GetLicenseKind(license) - EmbeddedData.ReadInt32(127559))
                {
                    case 0:
                    return LicenseEntryFactory.Create(license, EmbeddedData.ReadInt32(127567) != 0);
                    default:
                    return LicenseEntryFactory.Create(license, EmbeddedData.ReadInt32(127563) != 0);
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
        }
        [Serializable]
        internal class LoadLicenseEntries2 : FSharpFunc<Unit, FSharpList<LicenseEntry>>
        {
            internal LoadLicenseEntries2() { }
            public override FSharpList<LicenseEntry> Invoke(Unit unitVar0)
            {
                LicenseEntry personalLicense;
                ProxyLicense proxyLicense = LicenseCore.Deserialize(StringPool.ReadString(87818));
                personalLicense = LicenseEntryFactory.Create(proxyLicense, EmbeddedData.ReadInt32(127575) != 0);
                DirectoryInfo companyLicenses = new DirectoryInfo(LicenseCore.ResolveLicenseDirectory(
                    PathCombiner.Apply(AppDataPathProvider.Apply(LicenseDirectoryProvider.Create()))));
                LicenseEntry _licenses = personalLicense;
                FSharpList<LicenseEntry> companyEntries;
                // A missing company licence directory is not an error; the result is then the
                // personal entry alone.
                if ((!companyLicenses.Exists))
                {
                    companyEntries = FSharpList<LicenseEntry>.Empty;
                }
                else
                {
                    FSharpFunc<ProxyLicense, LicenseEntry> entryMapper = LicenseEntryMapperFactory.Create();
                    FSharpFunc<ProxyLicense, int> sortKey = LicenseCodeSelectorFactory.Create();
                    // Choose drops every file for which the selector returns None, so licenseTexts
                    // can be shorter than the list of matching files, and it is licenseTexts that
                    // sets the array size.
                    string[] licenseTexts = ArrayModule.Choose<FileInfo, string>(
                        LicenseFileNameSelectorFactory.Create(), companyLicenses.GetFiles(
                            StringPool.ReadString(88012)));
                    int count = licenseTexts.Length;
                    ProxyLicense[] proxyLicenses = new ProxyLicense[count];
                    int index = EmbeddedData.ReadInt32(127579);
                    int last = count - EmbeddedData.ReadInt32(127583);
                    // This guard is what skips an empty range; the do-while below would otherwise
                    // run once before testing and write past the end of a zero-length array.
                    if (last >= index)
                    {
                        do
                        {
                            // A file that fails to deserialize stops the whole load here, and no
                            // entries come back from this call.
                            proxyLicenses[index] = LicenseCore.Deserialize(licenseTexts[index]);
                            index = index + EmbeddedData.ReadInt32(127587);
                        } while (index != last + EmbeddedData.ReadInt32(127591));
                    }
                    // List.sortBy is stable, so company licences of the same kind keep the order
                    // in which their files were returned; the mapping to entries runs after
                    // sorting and keeps that order.
                    companyEntries = ListModule.Map<ProxyLicense, LicenseEntry>(
                        entryMapper, ListModule.SortBy<ProxyLicense, int>(
                            sortKey, ListModule.OfArray<ProxyLicense>(proxyLicenses)));
                }
                // The built-in personal licence is always the head of the list, with the sorted
                // company entries after it, so anything taking the first entry gets the personal
                // one.
                return FSharpList<LicenseEntry>.Cons(_licenses, companyEntries);
            }
        }
        [Serializable]
        internal class HasEmptyLicenseKey : FSharpFunc<ProxyLicense, bool>
        {
            internal HasEmptyLicenseKey() { }
            public override bool Invoke(ProxyLicense license)
            {
                // The null-or-whitespace test becomes 1 or 0 and is compared with a stored value,
                // so whether this means empty or non-empty depends on that value, not on the class
                // name.
                return (string.IsNullOrWhiteSpace(license.Code) ? 1 : 0) == EmbeddedData.ReadInt32(127595);
            }
        }
        [Serializable]
        internal class EntryValueMatches : FSharpFunc<LicenseEntry, bool>
        {
            internal EntryValueMatches() { }
            public override bool Invoke(LicenseEntry entry)
            {
                // UseLicenseChecked gets the entry's licence to the given function; what it does
                // on a failed check is decided inside LicenseEntry.
                return entry.UseLicenseChecked<bool>(EntryFlagKey.Create());
            }
        }
        [Serializable]
        internal class ProxyLicenseKeySelector : FSharpFunc<ProxyLicense, string>
        {
            internal ProxyLicenseKeySelector() { }
            public override string Invoke(ProxyLicense license)
            {
                return license.Code;
            }
        }
        [Serializable]
        internal class EntryStringSelector : FSharpFunc<LicenseEntry, string>
        {
            internal EntryStringSelector() { }
            public override string Invoke(LicenseEntry entry)
            {
                return entry.UseLicenseChecked<string>(EntryStringKey.Create());
            }
        }
        [Serializable]
        internal class IsInvalidEntry : FSharpFunc<LicenseEntry, bool>
        {
            internal IsInvalidEntry() { }
            public override bool Invoke(LicenseEntry entry)
            {
                // As with the key test, an Invalid status becomes 1 or 0 and is compared with a
                // stored value, so the stored value decides which entries match.
                return (EntryStatusReader.Apply(entry) is LicenseStatusEx.Invalid ? 1 : 0) == EmbeddedData.ReadInt32(127599);
            }
        }
        [Serializable]
        internal class LicenseCodeMatcher : FSharpFunc<ProxyLicense, bool>
        {
            public string code;
            internal LicenseCodeMatcher(string code)
            {
                this.code = code;
            }
            public override bool Invoke(ProxyLicense license)
            {
                // string.Equals is ordinal and case-sensitive; two null codes count as equal,
                // while a null and an empty code do not.
                return string.Equals(license.Code, code);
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
                return entry.UseLicenseChecked<bool>(CodeEntryKey.Create(code));
            }
        }
        [Serializable]
        internal class LicenseCodeExists : FSharpFunc<string, bool>
        {
            public FSharpList<LicenseEntry> licenses;
            internal LicenseCodeExists(FSharpList<LicenseEntry> licenses)
            {
                this.licenses = licenses;
            }
            public override bool Invoke(string code)
            {
                // Entries are first narrowed by code, then the second predicate is checked on
                // those; an empty licence list or no code match gives false.
                return ListModule.Exists<LicenseEntry>(
                    CodeMatchPredicate.Create(), ListModule.Filter<LicenseEntry>(
                        CodeFilterFactory.Create(code), licenses));
            }
        }
        [Serializable]
        internal class ValidLicenseCodes : FSharpFunc<Unit, FSharpList<string>>
        {
            internal ValidLicenseCodes() { }
            public override FSharpList<string> Invoke(Unit unitVar)
            {
                // Reading LazyLicenseEntries.Value starts the load on first use; after that the
                // same list is reused, so licence files added later are not seen here.
                FSharpList<LicenseEntry> filtered = ListModule.Filter<LicenseEntry>(
                    ValidLicenseFilter.Create(), LicenseCore.LazyLicenseEntries.Value);
                // Building a set removes duplicate codes, so a code held by several licences shows
                // up once, and the list comes back in the set's ascending ordinal order.
                FSharpSet<string> source = new FSharpSet<string>(ListModule.Map<LicenseEntry, string>(
                    EntryCodeSelector.Create(), filtered));
                // The set filter gets the already filtered entries, so only codes from entries
                // that passed the first filter can be kept.
                return SetModule.ToList<string>(SetModule.Filter<string>(CodeSetFilter.Create(filtered), source));
            }
        }
        [Serializable]
        internal partial class GpuLicenseMatcher : FSharpFunc<ProxyLicense, bool>
        {
            public bool validate;
            public Alea.TargetGPU targetGpu;
            public LicenseEntry entry;
            internal GpuLicenseMatcher(bool validate, Alea.TargetGPU targetGpu, LicenseEntry entry)
            {
                this.validate = validate;
                this.targetGpu = targetGpu;
                this.entry = entry;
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
                // The entry itself is passed on with the target, so the inner matcher can read the
                // entry as well as the licence it holds.
                return entry.UseLicenseChecked<bool>(
                    GpuEntryFactory.Create(validate, targetGpu, entry));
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
                // True as soon as any loaded entry matches the target under the given validate
                // setting; an empty list gives false.
                return ListModule.Exists<LicenseEntry>(GpuLicenseMatcherFactory.Create(validate, targetGpu), LicenseCore.LazyLicenseEntries.Value);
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
                return entry.UseLicenseChecked<bool>(GpuEntryTagFactory.Create(targetGpu, entry));
            }
        }
        [Serializable]
        internal class GpuTargetSupported : FSharpFunc<Alea.TargetGPU, bool>
        {
            internal GpuTargetSupported() { }
            public override bool Invoke(Alea.TargetGPU targetGpu)
            {
                // Uses the shared lazy entry list, so the first call here may be the one that
                // loads the licence files.
                return ListModule.Exists<LicenseEntry>(GpuTargetMatcher.Create(targetGpu), LicenseCore.LazyLicenseEntries.Value);
            }
        }
        [Serializable]
        internal class SupportedGpuTargets : FSharpFunc<Unit, Alea.TargetGPU[]>
        {
            internal SupportedGpuTargets() { }
            public override Alea.TargetGPU[] Invoke(Unit unitVar)
            {
                // Enum.GetValues returns the members sorted by underlying value, and the filter
                // keeps that order, so the result is ascending by value.
                return ArrayModule.Filter<Alea.TargetGPU>(
                    GpuTargetFilter.Create(), (Alea.TargetGPU[])Enum.GetValues(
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
                return entry.UseLicenseChecked<bool>(GpuTagFactory.Create(targetGpu));
            }
        }
        [Serializable]
        internal class GpuTargetLicensed : FSharpFunc<Alea.TargetGPU, bool>
        {
            internal GpuTargetLicensed() { }
            public override bool Invoke(Alea.TargetGPU targetGpu)
            {
                // Same shape as GpuTargetSupported but with a different matcher, so "supported"
                // and "licensed" answers for a target can differ.
                return ListModule.Exists<LicenseEntry>(GpuLicensedMatcher.Create(targetGpu), LicenseCore.LazyLicenseEntries.Value);
            }
        }
        [Serializable]
        internal class AllGpuTargets : FSharpFunc<Unit, Alea.TargetGPU[]>
        {
            internal AllGpuTargets() { }
            public override Alea.TargetGPU[] Invoke(Unit unitVar)
            {
                // Same listing as SupportedGpuTargets but with its own filter, so the two arrays
                // can differ for the same licences.
                return ArrayModule.Filter<Alea.TargetGPU>(
                    GpuTargetAllFilter.Create(), (Alea.TargetGPU[])Enum.GetValues(
                        typeof(Alea.TargetGPU)));
            }
        }
        [Serializable]
        internal partial class CachedLicenseLoader : FSharpFunc<Unit, LicenseEntry>
        {
            public string code;
            internal CachedLicenseLoader(string code)
            {
                this.code = code;
            }
        }
    }

}
