/*
 * Holds shared static licensing state and the small function objects that read or update a
 * ProxyLicense. The static constructor assigns every readonly field once. Plain collections and
 * function objects are built eagerly. The remaining lookups, such as license entries, allowed
 * hosts and GPU target arrays, are wrapped in lazies that run only when first read. The nested
 * FSharpFunc subclasses let F# list and option code map, filter or update licenses. Three
 * evaluator pairs map a license's State2 flags to a LicenseStatusEx by testing masks in a fixed
 * order, each pair reading its constants from its own block of embedded data.
 */
namespace Licensing
{
    internal static partial class LicenseCatalog
    {
        /// <summary>
        /// DebuggerBrowsable(Never) on this and every following field hides the field from debugger
        /// variable windows without changing runtime behaviour. ExcludedCodes is a set, so
        /// duplicate codes collapse and membership tests are constant time.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Collections.Generic.HashSet<int> ExcludedCodes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Collections.FSharpList<int> CodeList;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<byte[], string> BytesToText;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly Microsoft.FSharp.Core.FSharpFunc<string[], string> StringArrayJoiner;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<string> LazyDefaultText;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Microsoft.FSharp.Collections.FSharpList<string>> LazyPathList;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Microsoft.FSharp.Collections.FSharpList<string>> LazyFeatureList;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Microsoft.FSharp.Collections.FSharpList<string>> LazyProductList;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Microsoft.FSharp.Collections.FSharpList<string>> LazyVersionList;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Microsoft.FSharp.Collections.FSharpList<string>> LazyEditionList;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<string> LazyHostName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<string> LazyVendorName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<string> LazyRegistryKey;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly object SyncRoot;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Microsoft.FSharp.Collections.FSharpList<LicenseCore.LicenseEntry>> LazyLicenseEntries;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Microsoft.FSharp.Collections.FSharpList<string>> LazyAllowedHosts;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Alea.TargetGPU[]> LazyGpuTargets;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Lazy<Alea.TargetGPU[]> LazyFallbackGpuTargets;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static readonly System.Collections.Generic.Dictionary<string, LicenseCore.LicenseEntry> LicenseEntriesByKey;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        internal static int LoadCount = default(int);
        /// <summary>
        /// Runs once, before the first use of any static member of this class. The Lazy fields only
        /// store their factories here, so none of those factories runs until its Value is read.
        /// </summary>
        static LicenseCatalog()
        {
            // A one-element F# list holding a single int read from a fixed slot of the embedded
            // data.
            CodeList = Microsoft.FSharp.Collections.FSharpList<int>.Cons(EmbeddedData.ReadInt32(128319), Microsoft.FSharp.Collections.FSharpList<int>.Empty);
            // Built from LicenseCore.CodeList, not from the CodeList field assigned just above.
            // The set copies that list's items at this point.
            ExcludedCodes = new System.Collections.Generic.HashSet<int>(LicenseCore.CodeList);
            // A curried two-string function. ReduceStrings applies it across a string array, so
            // StringArrayJoiner's output depends on how ReduceStrings combines the elements.
            Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.FSharpFunc<string, string>> id = new LicenseCore.ConcatStrings();
            StringArrayJoiner = new LicenseCore.ReduceStrings(id);
            BytesToText = new LicenseCore.ByteArrayToText();
            // LazyExtensions.Create wraps each function object in a System.Lazy. The object's
            // Invoke runs on the first Value access and the result is reused after that; the
            // lazies below follow the same pattern.
            LazyDefaultText = Microsoft.FSharp.Control.LazyExtensions.Create<string>(new LicenseCore.DiagnosticsReport.MachineNameGetter());
            LazyPathList = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Collections.FSharpList<string>>(new LicenseCore.DiagnosticsReport.WmiSequences.EmptyStringListFactory());
            LazyFeatureList = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Collections.FSharpList<string>>(new LicenseCore.DiagnosticsReport.WmiSequences.EmptyStringListFactoryAlt());
            LazyProductList = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Collections.FSharpList<string>>(new LicenseCore.DiagnosticsReport.WmiSequences.EmptyStringListFactory2());
            LazyVersionList = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Collections.FSharpList<string>>(new LicenseCore.DiagnosticsReport.WmiSequences.EmptyNameListFactory());
            LazyEditionList = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Collections.FSharpList<string>>(new LicenseCore.DiagnosticsReport.SortedLicenseModule.GuidFileLoader());
            LazyHostName = Microsoft.FSharp.Control.LazyExtensions.Create<string>(new LicenseCore.DiagnosticsReport.LazyStrings.EmptyStringProvider());
            LazyVendorName = Microsoft.FSharp.Control.LazyExtensions.Create<string>(new LicenseCore.DiagnosticsReport.LazyStrings.PrimaryMatchExtractor());
            LazyRegistryKey = Microsoft.FSharp.Control.LazyExtensions.Create<string>(new LicenseCore.DiagnosticsReport.LazyStrings.SecondaryMatchExtractor());
            // A single shared object available as a lock target. Because the field is static
            // readonly, every caller locking on it uses the same instance.
            SyncRoot = new object();
            LazyLicenseEntries = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Collections.FSharpList<LicenseCore.LicenseEntry>>(new LicenseCore.LoadLicenseEntries2());
            LazyAllowedHosts = Microsoft.FSharp.Control.LazyExtensions.Create<Microsoft.FSharp.Collections.FSharpList<string>>(new LicenseCore.ValidLicenseCodes());
            LazyGpuTargets = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.TargetGPU[]>(new LicenseCore.SupportedGpuTargets());
            LazyFallbackGpuTargets = Microsoft.FSharp.Control.LazyExtensions.Create<Alea.TargetGPU[]>(new LicenseCore.AllGpuTargets());
            // Starts empty and uses the default string comparer, which is ordinal and
            // case-sensitive. Keys that differ only in letter case therefore stay separate
            // entries.
            LicenseEntriesByKey = new System.Collections.Generic.Dictionary<string, LicenseCore.LicenseEntry>();
        }

        /// <summary>
        /// Maps a license to the int returned by LicenseCore.GetLicenseKind, for use with F# list
        /// functions such as map or groupBy.
        /// </summary>
        [System.Serializable]
        internal class LicenseIdSelector : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, int>
        {
            internal LicenseIdSelector()
            { }
            public override int Invoke(LicenseCore.ProxyLicense lic)
            {
                return LicenseCore.GetLicenseKind(lic);
            }
        }
        /// <summary>
        /// Returns its argument unchanged. StringIdentitySecond, Third and Fourth have the same
        /// body and differ only by type.
        /// </summary>
        [System.Serializable]
        internal class StringIdentityFirst : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal StringIdentityFirst()
            { }
            public override string Invoke(string x)
            {
                return Microsoft.FSharp.Core.Operators.Identity(x);
            }
        }
        [System.Serializable]
        internal class StringIdentitySecond : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal StringIdentitySecond()
            { }
            public override string Invoke(string x)
            {
                return Microsoft.FSharp.Core.Operators.Identity(x);
            }
        }
        /// <summary>
        /// Turns a license into the ToString text of its Info property.
        /// </summary>
        [System.Serializable]
        internal class LicenseInfoText : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, string>
        {
            internal LicenseInfoText()
            { }
            public override string Invoke(LicenseCore.ProxyLicense lic)
            {
                return lic.Info.ToString();
            }
        }
        [System.Serializable]
        internal class LicenseOptionalValue : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, string>
        {
            internal LicenseOptionalValue()
            { }
            public override string Invoke(LicenseCore.ProxyLicense lic)
            {
                // F# represents None as null. The null test therefore detects a missing key, and
                // callers receive a plain null for a license without one.
                Microsoft.FSharp.Core.FSharpOption<string> matchValue = LicenseCore.TryGetLicenseKey(lic);
                if (matchValue == (null))
                {
                    return null;
                }
                else
                {
                    return matchValue.Value;
                }
            }
        }
        /// <summary>
        /// Projects each license to its AllowOffline2 flag so a license list can be filtered or
        /// tested on it.
        /// </summary>
        [System.Serializable]
        internal class LicenseFlagSelector : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, bool>
        {
            internal LicenseFlagSelector()
            { }
            public override bool Invoke(LicenseCore.ProxyLicense lic)
            {
                return lic.AllowOffline2;
            }
        }
        [System.Serializable]
        internal partial class LicenseTextSelector : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, string>
        {
            /// <summary>
            /// Projects a license to its ActivationToken, passed through unchanged.
            /// </summary>
            internal LicenseTextSelector()
            { }
            public override string Invoke(LicenseCore.ProxyLicense lic)
            {
                return lic.ActivationToken;
            }
        }
        [System.Serializable]
        internal class StringIdentityThird : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal StringIdentityThird()
            { }
            public override string Invoke(string x)
            {
                return Microsoft.FSharp.Core.Operators.Identity(x);
            }
        }
        [System.Serializable]
        internal class StringIdentityFourth : Microsoft.FSharp.Core.FSharpFunc<string, string>
        {
            internal StringIdentityFourth()
            { }
            public override string Invoke(string x)
            {
                return Microsoft.FSharp.Core.Operators.Identity(x);
            }
        }
        [System.Serializable]
        internal partial class LicenseUpdateClosure : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, string>
        {
            /// <summary>
            /// The three fields hold the values given to the constructor. Each Invoke reuses them,
            /// so one instance applies the same target file, code and force flag to every license
            /// it receives.
            /// </summary>
            public string path;
            public string code;
            public bool forceUpdate;
            internal LicenseUpdateClosure(string path, string code, bool forceUpdate)
            {
                ( (this).path) = path;
                ( (this).code) = code;
                ( (this).forceUpdate) = forceUpdate;
            }
            /// <summary>
            /// Activates the licence with the code when it is not valid (or always, with
            /// forceUpdate), writes the licence text to path and returns it.
            /// </summary>
            public override string Invoke(LicenseCore.ProxyLicense lic)
            {
                // forceUpdate is tested first, so when it is true IsValid is never called.
                // Example: forceUpdate false and a valid license means no activation, and the
                // existing token is simply rewritten to path.
                if (forceUpdate || !lic.IsValid())
                {
                    lic.Activate(code);
                }
                // Activation happens before the write, so the file gets the token produced by
                // activation. A null token is written as empty text, while the method still
                // returns null.
                System.IO.File.WriteAllText(path, lic.ActivationToken ?? string.Empty);
                return lic.ActivationToken;
            }
        }
        [System.Serializable]
        internal partial class LicenseFlagFilter : Microsoft.FSharp.Core.FSharpFunc<LicenseCore.ProxyLicense, bool>
        {
            /// <summary>
            /// Predicate that is true only for licenses whose IsValid returns true. It can serve as
            /// a List.filter argument to keep usable licenses.
            /// </summary>
            internal LicenseFlagFilter()
            { }
            public override bool Invoke(LicenseCore.ProxyLicense lic)
            {
                return lic.IsValid();
            }
        }

        /// <summary>
        /// Builds the result from status through LicenseStatusEx.FromStatus. Before that it asks
        /// the license for the error tied to errorStatus, and the status value alone decides what
        /// is returned.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx ResolveStatus(LicenseCore.ProxyLicense license, CompileOptions2 status, CompileOptions2 errorStatus)
        {
            if ((license.GetError(errorStatus) != null))
            {
                return LicenseCore.LicenseStatusEx.FromStatus(status);
            }
            else
            {
                return LicenseCore.LicenseStatusEx.FromStatus(status);
            }
        }
        /// <summary>
        /// Classifies a license from its State2 flags. An exact match on one embedded value gives
        /// Valid. Otherwise three mask-and-compare tests run in order, and the first test that
        /// matches passes its own embedded error status to ResolveStatus. If none matches, the raw
        /// state is converted directly.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx EvaluateLicense(LicenseCore.ProxyLicense license, Microsoft.FSharp.Core.Unit unit)
        {
            // State2 is read once into a local, so every test below sees the same value even if
            // the property could change between reads.
            CompileOptions2 tmpLoc = license.State2;
            string path = LicenseCore.ResolveLicenseDirectory(Alea.Settings.Instance.License.RepositoryPath);
            // The exact-equality check runs before the mask tests, so a state equal to this value
            // returns Valid even if it would also satisfy a mask.
            if (((int)tmpLoc) == EmbeddedData.ReadInt32(128175))
            {
                return LicenseCore.LicenseStatusEx.Valid;
            }
            else
            {
                // Each test keeps only the state bits selected by the mask and compares them with
                // an expected pattern. Order matters: a state that satisfies both this test and
                // the next is handled here with this branch's error status only.
                if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128187))) == EmbeddedData.ReadInt32(128191))
                {
                    return ResolveStatus(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128195));
                }
                else
                {
                    if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128199))) == EmbeddedData.ReadInt32(128203))
                    {
                        return ResolveStatus(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128207));
                    }
                    else
                    {
                        if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128211))) == EmbeddedData.ReadInt32(128215))
                        {
                            return ResolveStatus(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128219));
                        }
                        else
                        {
                            // Reached only when the state is neither the exact valid value nor a
                            // match for any of the three masks.
                            return LicenseCore.LicenseStatusEx.FromStatus(tmpLoc);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same shape as ResolveStatus. It serves EvaluateLicenseFallback, keeping that evaluator's
        /// error lookups separate from the other two.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx ResolveStatusFallback(LicenseCore.ProxyLicense license, CompileOptions2 status, CompileOptions2 errorStatus)
        {
            if ((license.GetError(errorStatus) != null))
            {
                return LicenseCore.LicenseStatusEx.FromStatus(status);
            }
            else
            {
                return LicenseCore.LicenseStatusEx.FromStatus(status);
            }
        }
        /// <summary>
        /// The same algorithm as EvaluateLicense, but every constant comes from a later block of
        /// embedded slots. The same State2 value can therefore give a different status here.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx EvaluateLicenseFallback(LicenseCore.ProxyLicense license, Microsoft.FSharp.Core.Unit unit)
        {
            CompileOptions2 tmpLoc = license.State2;
            string path = LicenseCore.ResolveLicenseDirectory(Alea.Settings.Instance.License.RepositoryPath);
            // The exact-match test again comes first and short-circuits the mask tests below.
            if (((int)tmpLoc) == EmbeddedData.ReadInt32(128223))
            {
                return LicenseCore.LicenseStatusEx.Valid;
            }
            else
            {
                // The first of three ordered mask tests; whichever test matches first decides
                // which embedded error status is passed on.
                if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128235))) == EmbeddedData.ReadInt32(128239))
                {
                    return ResolveStatusFallback(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128243));
                }
                else
                {
                    if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128247))) == EmbeddedData.ReadInt32(128251))
                    {
                        return ResolveStatusFallback(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128255));
                    }
                    else
                    {
                        if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128259))) == EmbeddedData.ReadInt32(128263))
                        {
                            return ResolveStatusFallback(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128267));
                        }
                        else
                        {
                            // Fallthrough case: no mask matched, so the state is converted
                            // directly without consulting any error status.
                            return LicenseCore.LicenseStatusEx.FromStatus(tmpLoc);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same shape as ResolveStatus, used only by EvaluateLicenseDefault.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx ResolveStatusDefault(LicenseCore.ProxyLicense license, CompileOptions2 status, CompileOptions2 errorStatus)
        {
            if ((license.GetError(errorStatus) != null))
            {
                return LicenseCore.LicenseStatusEx.FromStatus(status);
            }
            else
            {
                return LicenseCore.LicenseStatusEx.FromStatus(status);
            }
        }
        /// <summary>
        /// A third copy of the evaluation algorithm, with its constants drawn from the last block
        /// of embedded slots. Changing one evaluator does not change the other two, since each
        /// reads its own slots.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx EvaluateLicenseDefault(LicenseCore.ProxyLicense license, Microsoft.FSharp.Core.Unit unit)
        {
            CompileOptions2 tmpLoc = license.State2;
            string path = LicenseCore.ResolveLicenseDirectory(Alea.Settings.Instance.License.RepositoryPath);
            // An exact match here returns Valid before any mask test runs.
            if (((int)tmpLoc) == EmbeddedData.ReadInt32(128271))
            {
                return LicenseCore.LicenseStatusEx.Valid;
            }
            else
            {
                // The mask tests run in the same first-match-wins order as the other two
                // evaluators. Each successful test passes its own embedded error status on to
                // ResolveStatusDefault.
                if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128283))) == EmbeddedData.ReadInt32(128287))
                {
                    return ResolveStatusDefault(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128291));
                }
                else
                {
                    if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128295))) == EmbeddedData.ReadInt32(128299))
                    {
                        return ResolveStatusDefault(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128303));
                    }
                    else
                    {
                        if (((((int)tmpLoc) & EmbeddedData.ReadInt32(128307))) == EmbeddedData.ReadInt32(128311))
                        {
                            return ResolveStatusDefault(license, tmpLoc, (CompileOptions2)EmbeddedData.ReadInt32(128315));
                        }
                        else
                        {
                            // Reached when no test matched; the raw state becomes the status.
                            return LicenseCore.LicenseStatusEx.FromStatus(tmpLoc);
                        }
                    }
                }
            }
        }
    }
}
