/*
 * Builds licensing diagnostics text. DeviceReportBuilder collects lines about the selected device,
 * the GPU targets, the valid codes, the default device and every embedded and lazily loaded
 * licence entry; it writes each line to the licensing writer and hands the joined text to a
 * failure callback. DiagnosticsReport builds a machine report and lock-key bytes, picking the
 * source from the operating-system tag: 1, 2 or any other value. The small function classes are
 * predicates and adapters handed to F# list, option and licence-entry helpers. The report is an
 * empty string when licensing is disabled or when any step throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Licensing {
    internal static partial class LicenseCore {
        internal partial class LicenseFilter : FSharpFunc<string, FSharpFunc<string, FSharpFunc<LicenseInfo, FSharpFunc<string, string>>>> {
            /// <summary>
            /// Applies the captured curried function to the first string, then wraps the partly
            /// applied result so the remaining arguments pass through the closure.
            /// </summary>
            public override FSharpFunc<string, FSharpFunc<LicenseInfo, FSharpFunc<string, string>>> Invoke(string text) {
                FSharpFunc<string, FSharpFunc<LicenseInfo, FSharpFunc<string, string>>> applied = this.CapturedFunc.Invoke(text);
                return new StringLicenseInfoStringFuncClosure(applied);
            }
        }

        [Serializable]
        internal partial class MessageCollector : FSharpFunc<ProxyLicense, Unit> {
            /// <summary>
            /// Holds the caller's list itself, so every licence this collector visits appends to
            /// one shared list in visiting order.
            /// </summary>
            public List<string> messages;
            internal MessageCollector(List<string> messages) {
                this.messages = messages;
            }
            /// <summary>
            /// Uses a new LicenseMessageLogger over the same list, so lazily loaded entries are
            /// logged the same way as embedded ones.
            /// </summary>
            public override Unit Invoke(ProxyLicense license) {
                return new LicenseMessageLogger(this.messages).Invoke(license);
            }
        }

        /// <summary>
        /// Captures everything the failure report needs, so the report can run later as a
        /// unit-to-unit function.
        /// </summary>
        [Serializable]
        internal class DeviceReportBuilder : FSharpFunc<Unit, Unit> {
            /// <summary>
            /// Receives the whole report as one string once all lines have been written.
            /// </summary>
            public FSharpFunc<string, Unit> onfail;
            public int defaultDeviceId;
            public Alea.TargetGPU gpuType;
            public Alea.TargetGPU[] gpus;
            public int deviceId;
            public int cudaCores;
            public string deviceArch;
            public string deviceName;
            public FSharpList<LicenseEntry> embeddedLicenses;
            internal DeviceReportBuilder(FSharpFunc<string, Unit> onfail, int defaultDeviceId, Alea.TargetGPU gpuType, Alea.TargetGPU[] gpus, int deviceId, int cudaCores, string deviceArch, string deviceName, FSharpList<LicenseEntry> embeddedLicenses) {
                this.onfail = onfail;
                this.defaultDeviceId = defaultDeviceId;
                this.gpuType = gpuType;
                this.gpus = gpus;
                this.deviceId = deviceId;
                this.cudaCores = cudaCores;
                this.deviceArch = deviceArch;
                this.deviceName = deviceName;
                this.embeddedLicenses = embeddedLicenses;
            }
            /// <summary>
            /// Messages are added in a fixed order: device, GPU targets, valid codes, default
            /// device, a header, then one group per licence. That order is both the writer's output
            /// order and the order of the joined text.
            /// </summary>
            public override Unit Invoke(Unit unitVar0) {
                List<string> messages = new List<string>();

                FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>> deviceFormat = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<int, FSharpFunc<string, FSharpFunc<string, FSharpFunc<int, string>>>>, Unit, string, string>(StringPool.ReadString(43214)));
                // Takes the four curried arguments in format order: id, architecture, name, core
                // count.
                messages.Add(FSharpFunc<int, string>.InvokeFast<string, int, string>(new IntToStringStringIntToStringClosure(deviceFormat), this.deviceId, this.deviceArch, this.deviceName, this.cudaCores));

                FSharpFunc<string, FSharpFunc<Alea.TargetGPU, string>> gpuFormat = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<string, FSharpFunc<Alea.TargetGPU, string>>, Unit, string, string>(StringPool.ReadString(43406)));
                LicenseSet gpuReporter = new LicenseSet(gpuFormat);
                string separator = StringPool.ReadString(20774);
                FSharpFunc<Alea.TargetGPU, string> gpuName = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<Alea.TargetGPU, string>, Unit, string, string>(StringPool.ReadString(13489)));
                // Formats each target name and joins the names with the pooled separator. Two
                // targets give "a", separator, "b"; an empty array gives an empty string.
                string gpuList = StringModule.Concat(separator, SeqModule.Map<Alea.TargetGPU, string>(new GpuTargetStringClosure(gpuName), this.gpus));
                messages.Add(FSharpFunc<string, Alea.TargetGPU>.InvokeFast<string>(gpuReporter, gpuList, this.gpuType));

                FSharpFunc<FSharpList<int>, string> codesFormat = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<FSharpList<int>, string>, Unit, string, string>(StringPool.ReadString(43536)));
                // Converts ValidCodes to an F# list so the printf list format can render it.
                messages.Add(codesFormat.Invoke(ListModule.OfSeq<int>(LicenseCore.ValidCodes)));

                string defaultDeviceText = LicenseCore.GetDeviceName(this.defaultDeviceId);
                // Queries the default device, not deviceId. Item1 is the major version and Item2
                // the minor.
                Tuple<int, int> capability = LicenseCore.GetComputeCapability(this.defaultDeviceId);
                int minor = capability.Item2;
                int major = capability.Item1;
                FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>> defaultFormat = ExtraTopLevelOperators.PrintFormatToString(new PrintfFormat<FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, FSharpFunc<string, string>>>>, Unit, string, string>(StringPool.ReadString(43627)));
                messages.Add(FSharpFunc<int, int>.InvokeFast<int, string, string>(new IntIntIntToStringClosure(defaultFormat), this.defaultDeviceId, major, minor, defaultDeviceText));

                messages.Add(StringPool.ReadString(43763));
                // Embedded entries log through LicenseMessageLogger. The lazy entries are loaded
                // when Value is read on the next loop. Both loops append to the same list.
                foreach (LicenseEntry entry in this.embeddedLicenses) {
                    entry.UseLicenseChecked<Unit>(new LicenseMessageLogger(messages));
                }
                foreach (LicenseEntry entry in LicenseCore.LazyLicenseEntries.Value) {
                    entry.UseLicenseChecked<Unit>(new MessageCollector(messages));
                }
                // Each message is written on its own. onfail then gets all of them joined with a
                // pooled separator, and its result is returned.
                foreach (string message in messages) FeatureFlags.LicensingWriter.Invoke(message);
                return this.onfail.Invoke(StringModule.Concat(StringPool.ReadString(1219), messages));
            }
        }

        [Serializable]
        internal class GpuTypeMatcher : FSharpFunc<Alea.TargetGPU, bool> {
            public Alea.TargetGPU gpuType;
            internal GpuTypeMatcher(Alea.TargetGPU gpuType) {
                this.gpuType = gpuType;
            }
            /// <summary>
            /// Plain equality on the target value, used as a match predicate.
            /// </summary>
            public override bool Invoke(Alea.TargetGPU y) {
                return gpuType == y;
            }
        }

        [Serializable]
        internal class LicenseEntryPredicate : FSharpFunc<LicenseEntry, bool> {
            internal LicenseEntryPredicate() {
            }
            public override bool Invoke(LicenseEntry entry) {
                // Keeps an entry only when its status reports Acceptable.
                return entry.Status.Acceptable;
            }
        }

        [Serializable]
        internal partial class ProxyGpuValidator : FSharpFunc<ProxyLicense, bool> {
            public Alea.TargetGPU gpuType;
            public FSharpFunc<LicenseInfo, bool> gpuValid;
            internal ProxyGpuValidator(Alea.TargetGPU gpuType, FSharpFunc<LicenseInfo, bool> gpuValid) {
                this.gpuType = gpuType;
                this.gpuValid = gpuValid;
            }
            /// <summary>
            /// The licence covers the device type, and its device constraint admits the device.
            /// </summary>
            public override bool Invoke(ProxyLicense license) {
                LicenseInfo info = license.Info;
                // The && short-circuits, so gpuValid is not invoked when CoversGpu returns false.
                return LicenseCore.CoversGpu(info, this.gpuType) && this.gpuValid.Invoke(info);
            }
        }

        [Serializable]
        internal class LicenseEntryGpuValidator : FSharpFunc<LicenseEntry, bool> {
            public Alea.TargetGPU gpuType;
            public FSharpFunc<LicenseInfo, bool> gpuValid;
            internal LicenseEntryGpuValidator(Alea.TargetGPU gpuType, FSharpFunc<LicenseInfo, bool> gpuValid) {
                this.gpuType = gpuType;
                this.gpuValid = gpuValid;
            }
            public override bool Invoke(LicenseEntry entry) {
                // Returns whatever the proxy check returns, reached through the entry's checked
                // use of its licence.
                return entry.UseLicenseChecked<bool>(new ProxyGpuValidator(this.gpuType, this.gpuValid));
            }
        }

        [CompilationMapping(SourceConstructFlags.Module)]
        internal static partial class DiagnosticsReport {
            [CompilationMapping(SourceConstructFlags.Value)]
            internal static Lazy<string> LazyBanner {
                get {
                    // Reading Value forces the catalog's lazy text the first time it is read.
                    return LicenseCatalog.LazyDefaultText;
                }
            }
            /// <summary>
            /// Handles four sequences in a fixed order. For each one it writes a header formatted
            /// with the entry count, then one line per entry; three primary entries give a header
            /// showing 3 followed by three lines. Reading each Value forces that lazy sequence.
            /// </summary>
            internal static void AppendLicenseDetails(StringBuilder builder, Unit unit) {
                builder.AppendLine(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IdentityStringFuncOne(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string>(StringPool.ReadString(88575))).Invoke(WmiSequences.PrimaryEntries.Value.Length));
                foreach (string line in WmiSequences.PrimaryEntries.Value) {
                    builder.AppendLine(line);
                }
                builder.AppendLine(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IdentityStringFuncTwo(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string>(StringPool.ReadString(88606))).Invoke(WmiSequences.SecondaryEntries.Value.Length));
                foreach (string line in WmiSequences.SecondaryEntries.Value) {
                    builder.AppendLine(line);
                }
                builder.AppendLine(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IdentityStringFuncThree(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string>(StringPool.ReadString(88641))).Invoke(WmiSequences.TertiaryEntries.Value.Length));
                foreach (string line in WmiSequences.TertiaryEntries.Value) {
                    builder.AppendLine(line);
                }
                builder.AppendLine(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new IdentityStringFuncFour(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string>(StringPool.ReadString(88672))).Invoke(WmiSequences.FallbackEntries.Value.Length));
                foreach (string line in WmiSequences.FallbackEntries.Value) {
                    builder.AppendLine(line);
                }
            }
            internal static string BuildDiagnosticsReport() {
                string report;
                try {
                    // Reading the lazy flag evaluates it inside the try, so a failure while
                    // evaluating it also gives an empty report.
                    if (FeatureFlags.LicensingEnabled.Value) {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine(StringPool.ReadString(88705));
                        builder.AppendLine(LazyBanner.Value);
                        // Tag 1 writes two labelled candidate values. Tag 2 writes a count header
                        // followed by the sorted values. Any other tag uses the four sequences
                        // above.
                        switch (Alea.PlatformUtil.Instance.operatingSystem.Tag) {
                        case 1:
                            builder.AppendLine(StringPool.ReadString(88761));
                            builder.AppendLine(LazyStrings.FirstCandidate.Value);
                            builder.AppendLine(StringPool.ReadString(88790));
                            builder.AppendLine(LazyStrings.SecondCandidate.Value);
                            break;
                        case 2:
                            builder.AppendLine(PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(new StringIdentity(), new PrintfFormat<FSharpFunc<int, string>, Unit, string, string>(StringPool.ReadString(88732))).Invoke(SortedLicenseModule.LicenseValues.Value.Length));
                            foreach (string line in SortedLicenseModule.LicenseValues.Value) {
                                builder.AppendLine(line);
                            }
                            break;
                        default:
                            AppendLicenseDetails(builder, null);
                            break;
                        }
                        report = builder.ToString();
                    } else {
                        report = "";
                    }
                } catch (Exception) {
                    report = "";
                }
                return report;
            }
            /// <summary>
            /// Chooses the key source by the same operating-system tag as the report.
            /// </summary>
            internal static FSharpOption<byte[]> GetLockBytes(LicenseLockMode lockMode) {
                LicenseLockState toBytes = new LicenseLockState();
                FSharpOption<string> key;
                switch (Alea.PlatformUtil.Instance.operatingSystem.Tag) {
                case 1:
                    key = LazyStrings.FilterCandidateKeys(lockMode);
                    break;
                case 2:
                    key = SortedLicenseModule.JoinSortedValues(lockMode);
                    break;
                default:
                    key = WmiSequences.SelectFallbackKey(lockMode);
                    break;
                }
                // A None key stays None. A Some key is converted to bytes by the LicenseLockState
                // function.
                return OptionModule.Map<string, byte[]>(toBytes, key);
            }

            /// <summary>
            /// Identifiers as the lock key uses them: trimmed, blank ones dropped.
            /// </summary>
            internal static FSharpList<string> NormalizeIds(FSharpList<string> ids) {
                // Trims before filtering, so a whitespace-only id is already "" when EmptyIdTest
                // sees it. Order is kept.
                return ListModule.Filter<string>(new EmptyIdTest(), ListModule.Map<string, string>(new TrimId(), ids));
            }

            [Serializable]
            internal class MachineNameGetter : FSharpFunc<Unit, string> {
                internal MachineNameGetter() {
                }
                public override string Invoke(Unit unitVar) {
                    // Returns the NetBIOS name of the local computer, read on each call.
                    return Environment.MachineName;
                }
            }

            [Serializable]
            internal class EmptyIdTest : FSharpFunc<string, bool> {
                internal EmptyIdTest() {
                }
                public override bool Invoke(string id) {
                    // Yields 1 when id equals "" and 0 otherwise. The filter keeps the id when
                    // that flag equals the integer read from embedded data.
                    return (string.Equals(id, "") ? 1 : 0) == EmbeddedData.ReadInt32(127787);
                }
            }

            [Serializable]
            internal class TrimId : FSharpFunc<string, string> {
                internal TrimId() {
                }
                public override string Invoke(string id) {
                    // Trim is an instance call, so a null id throws NullReferenceException.
                    return id.Trim();
                }
            }

            [Serializable]
            internal class StringIdentity : FSharpFunc<string, string> {
                internal StringIdentity() {
                }
                public override string Invoke(string x) {
                    // Serves as the continuation for PrintFormatToStringThen, so the formatted
                    // text comes back unchanged.
                    return Operators.Identity<string>(x);
                }
            }
        }
    }
}
