/*
 * Handles license status values and license loading. BuildStatusMessage turns a status into
 * readable text using a table of status/text pairs, and IsStatusActive decides whether a status
 * counts as active. LoadLicenseEntries builds the license list from a built-in default license
 * plus files read from a repository directory, which ResolveLicenseDirectory supplies. Several
 * properties forward to lazily built lists and an object held by LicenseCatalog. The five
 * proxy-status methods share one body: ask the license for an error on one status, then wrap the
 * other.
 */
namespace Licensing
{
    internal static partial class LicenseCore
    {
        /// <summary>
        /// Produces one status text. A single special status returns a fixed string at once. Any
        /// other status is offered to every pair in the table, and the texts the chooser keeps are
        /// joined with a separator. If none are kept, a fallback string is returned instead.
        /// </summary>
        internal static string BuildStatusMessage(CompileOptions2 status, Microsoft.FSharp.Core.Unit unit)
        {
            // This check runs before the table is built, so that one status never reaches the
            // chooser.
            if ((int)status == EmbeddedData.ReadInt32(125427))
                return StringPool.ReadString(86639);
            string message;
            // The order of this array is the order in which matching texts appear in the final
            // message.
            System.Tuple<CompileOptions2, string>[] pairs = new System.Tuple<CompileOptions2, string>[]
            {
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125431), StringPool.ReadString(86674)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125435), StringPool.ReadString(86699)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125439), StringPool.ReadString(86734)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125443), StringPool.ReadString(86767)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125447), StringPool.ReadString(86804)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125451), StringPool.ReadString(86819)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125455), StringPool.ReadString(86852)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125459), StringPool.ReadString(86885)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125463), StringPool.ReadString(86920)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125467), StringPool.ReadString(86967)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125471), StringPool.ReadString(87004)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125475), StringPool.ReadString(87043)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125479), StringPool.ReadString(87072)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125483), StringPool.ReadString(87107)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125487), StringPool.ReadString(87138)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125491), StringPool.ReadString(87189)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125495), StringPool.ReadString(87240)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125499), StringPool.ReadString(87283)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125503), StringPool.ReadString(87340)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125507), StringPool.ReadString(87363)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125511), StringPool.ReadString(87396)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125515), StringPool.ReadString(87423)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125519), StringPool.ReadString(87464)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125523), StringPool.ReadString(87497)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125527), StringPool.ReadString(87556)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125531), StringPool.ReadString(87599)),
                new System.Tuple<CompileOptions2, string>((CompileOptions2)EmbeddedData.ReadInt32(125535), StringPool.ReadString(87662))
            };
            // ListModule.Choose keeps only the pairs for which the StatusMatchFunc built around
            // status returns Some, and it keeps them in table order.
            Microsoft.FSharp.Collections.FSharpList<string> parts = Microsoft.FSharp.Collections.ListModule.Choose<System.Tuple<CompileOptions2, string>, string>(new LicenseCore.StatusMatchFunc(status), Microsoft.FSharp.Collections.ListModule.OfArray<System.Tuple<CompileOptions2, string>>(pairs));
            System.Collections.Generic.IEnumerable<string> partSeq = parts;
            // If two pairs match, with texts A and B, the result is A, the separator, then B. If
            // none match, Join over an empty array gives an empty string.
            message = string.Join(StringPool.ReadString(20774), Microsoft.FSharp.Collections.SeqModule.ToArray<string>(partSeq));
            // An empty join means no table entry applied, so a fixed fallback text is used rather
            // than returning blank.
            if (string.Equals(message, ""))
                return StringPool.ReadString(87719);
            return message;
        }

        /// <summary>
        /// A null, empty or whitespace-only path falls back to two nested folders under a system
        /// special folder. Any other path is returned unchanged, with no existence check.
        /// </summary>
        internal static string ResolveLicenseDirectory(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath((System.Environment.SpecialFolder)EmbeddedData.ReadInt32(125559)), StringPool.ReadString(87766)), StringPool.ReadString(87783));
            return path;
        }

        /// <summary>
        /// The status is tested against two exact values first, then against two masked
        /// comparisons. Order matters: a value that passes an exact check is decided there, even if
        /// a mask test would also match it.
        /// </summary>
        internal static bool IsStatusActive(CompileOptions2 status)
        {
            int value = (int)status;
            if (value == EmbeddedData.ReadInt32(125563))
                return EmbeddedData.ReadInt32(125599) != 0;
            if (value == EmbeddedData.ReadInt32(125567))
                return EmbeddedData.ReadInt32(125595) != 0;
            if ((value & EmbeddedData.ReadInt32(125571)) == EmbeddedData.ReadInt32(125575))
                return EmbeddedData.ReadInt32(125579) != 0;
            // The mask match becomes 1 or 0 and is compared with a stored integer. Depending on
            // that integer, the result is either the match itself or its inverse.
            return ((value & EmbeddedData.ReadInt32(125583)) == EmbeddedData.ReadInt32(125587) ? 1 : 0) == EmbeddedData.ReadInt32(125591);
        }

        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static object DefaultLicenseValue
        {
            get
            {
                // Returns LicenseCatalog's SyncRoot directly. Reading this property creates no
                // object here.
                return LicenseCatalog.SyncRoot;
            }
        }

        /// <summary>
        /// Calls GetError on otherStatus and discards the result, so the returned value depends
        /// only on status. A null license throws NullReferenceException at the GetError call.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx ResolveProxyStatus(LicenseCore.ProxyLicense license, CompileOptions2 status, CompileOptions2 otherStatus)
        {
            license.GetError(otherStatus);
            return LicenseCore.LicenseStatusEx.FromStatus(status);
        }

        /// <summary>
        /// Same body as ResolveProxyStatus: GetError on otherStatus, result built from status.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx CheckProxyStatus(LicenseCore.ProxyLicense license, CompileOptions2 status, CompileOptions2 otherStatus)
        {
            license.GetError(otherStatus);
            return LicenseCore.LicenseStatusEx.FromStatus(status);
        }

        /// <summary>
        /// Same body as ResolveProxyStatus: GetError on otherStatus, result built from status.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx ApplyProxyStatus(LicenseCore.ProxyLicense license, CompileOptions2 status, CompileOptions2 otherStatus)
        {
            license.GetError(otherStatus);
            return LicenseCore.LicenseStatusEx.FromStatus(status);
        }

        /// <summary>
        /// Same body as ResolveProxyStatus: GetError on otherStatus, result built from status.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx MapProxyStatus(LicenseCore.ProxyLicense license, CompileOptions2 status, CompileOptions2 otherStatus)
        {
            license.GetError(otherStatus);
            return LicenseCore.LicenseStatusEx.FromStatus(status);
        }

        /// <summary>
        /// Same body as ResolveProxyStatus: GetError on otherStatus, result built from status.
        /// </summary>
        internal static LicenseCore.LicenseStatusEx SelectProxyStatus(LicenseCore.ProxyLicense license, CompileOptions2 status, CompileOptions2 otherStatus)
        {
            license.GetError(otherStatus);
            return LicenseCore.LicenseStatusEx.FromStatus(status);
        }

        /// <summary>
        /// Builds the license list. The default license, deserialized from a fixed string, is
        /// always first. It is followed by licenses from files in the configured repository
        /// directory, sorted by LicenseSortKey. If the directory is missing, the list holds only
        /// the default entry. Nothing here catches exceptions, so any failure in Deserialize ends
        /// the whole load.
        /// </summary>
        internal static Microsoft.FSharp.Collections.FSharpList<LicenseCore.LicenseEntry> LoadLicenseEntries()
        {
            LicenseCore.LicenseEntry defaultEntry;
            LicenseCore.ProxyLicense defaultLicense = Deserialize(StringPool.ReadString(87818));
            // The entry's flag comes from a stored integer and is true when that integer is
            // nonzero.
            defaultEntry = new LicenseCore.LicenseEntry(defaultLicense, EmbeddedData.ReadInt32(125875) != 0);
            // The repository path comes from the settings. When it is blank,
            // ResolveLicenseDirectory supplies the default location.
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(ResolveLicenseDirectory(Alea.Settings.Instance.License.RepositoryPath));
            Microsoft.FSharp.Collections.FSharpList<LicenseCore.LicenseEntry> entries;
            Microsoft.FSharp.Collections.FSharpList<LicenseCore.LicenseEntry> fileEntries;
            if (!(directory.Exists))
            {
                fileEntries = Microsoft.FSharp.Collections.FSharpList<LicenseCore.LicenseEntry>.Empty;
            }
            else
            {
                LicenseCore.LicenseEntryByKind toEntry = new LicenseCore.LicenseEntryByKind();
                LicenseCore.LicenseSortKey sortKey = new LicenseCore.LicenseSortKey();
                // Files are listed by a search pattern, and LicenseFileNameReader decides which of
                // them yield a string. Files it returns None for are dropped, so count can be
                // smaller than the number of matching files.
                string[] files = Microsoft.FSharp.Collections.ArrayModule.Choose<System.IO.FileInfo, string>(new LicenseCore.LicenseFileNameReader(), directory.GetFiles(StringPool.ReadString(88012)));
                if (files == null) Microsoft.FSharp.Core.Operators.Raise<Microsoft.FSharp.Core.Unit>(new System.ArgumentNullException(StringPool.ReadString(4068)));
                int count = files.Length;
                LicenseCore.ProxyLicense[] licenses = new LicenseCore.ProxyLicense[count];
                // The start index, end offset and step are stored integers. The loop runs only
                // when last is at least index.
                int index = EmbeddedData.ReadInt32(125879);
                int last = count - EmbeddedData.ReadInt32(125883);
                if (last >= index)
                {
                    do
                    {
                        licenses[index] = Deserialize(files[index]);
                        // The exit test is an equality, so the loop ends only when index lands
                        // exactly on last plus the stored value.
                        index = index + EmbeddedData.ReadInt32(125887);
                    } while (index != last + EmbeddedData.ReadInt32(125891));
                }

                // The array becomes a list and is sorted by the integer key; SortBy is stable, so
                // equal keys keep file order. Each license is then mapped to an entry by
                // LicenseEntryByKind.
                fileEntries = Microsoft.FSharp.Collections.ListModule.Map<LicenseCore.ProxyLicense, LicenseCore.LicenseEntry>(toEntry, Microsoft.FSharp.Collections.ListModule.SortBy<LicenseCore.ProxyLicense, int>(sortKey, Microsoft.FSharp.Collections.ArrayModule.ToList<LicenseCore.ProxyLicense>(licenses)));
            }

            entries = fileEntries;
            // Cons puts the default entry ahead of every file entry, so the result always has at
            // least one element.
            return Microsoft.FSharp.Collections.FSharpList<LicenseCore.LicenseEntry>.Cons(defaultEntry, entries);
        }

        /// <summary>
        /// Forwards to LicenseCatalog's Lazy. The list is computed only when Value is first read,
        /// not when this property is read.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static System.Lazy<Microsoft.FSharp.Collections.FSharpList<LicenseCore.LicenseEntry>> LazyLicenseEntries
        {
            get
            {
                return LicenseCatalog.LazyLicenseEntries;
            }
        }

        /// <summary>
        /// Returns LicenseCatalog.LazyAllowedHosts under this name, so both names refer to the same
        /// Lazy object.
        /// </summary>
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Value)]
        internal static System.Lazy<Microsoft.FSharp.Collections.FSharpList<string>> LazyLicenseNames
        {
            get
            {
                return LicenseCatalog.LazyAllowedHosts;
            }
        }

        /// <summary>
        /// Gives None for null, empty or whitespace-only StoredText. Otherwise it gives Some with
        /// the text exactly as stored, untrimmed.
        /// </summary>
        internal static Microsoft.FSharp.Core.FSharpOption<string> TryGetLicenseKey(LicenseCore.ProxyLicense license)
        {
            if (string.IsNullOrWhiteSpace(license.StoredText)) return Microsoft.FSharp.Core.FSharpOption<string>.None;
            return Microsoft.FSharp.Core.FSharpOption<string>.Some(license.StoredText);
        }

        /// <summary>
        /// Each of the three named targets has its own stored code. Any other value, including an
        /// undefined value cast to TargetGPU, gets the default code.
        /// </summary>
        internal static int GetGpuTargetCode(Alea.TargetGPU target)
        {
            switch (target)
            {
                case Alea.TargetGPU.Consumer: return EmbeddedData.ReadInt32(125899);
                case Alea.TargetGPU.Mobile: return EmbeddedData.ReadInt32(125903);
                case Alea.TargetGPU.Enterprise: return EmbeddedData.ReadInt32(125907);
                default: return EmbeddedData.ReadInt32(125895);
            }
        }

        /// <summary>
        /// Enum.GetValues returns the targets in order of their underlying values, and Filter keeps
        /// that order. The GpuLicenseExists predicate, built with includeAll, decides which targets
        /// remain, so the result can be empty.
        /// </summary>
        internal static Alea.TargetGPU[] FilterGpuTargets(bool includeAll)
        {
            return Microsoft.FSharp.Collections.ArrayModule.Filter<Alea.TargetGPU>(new LicenseCore.GpuLicenseExists(includeAll), (Alea.TargetGPU[])System.Enum.GetValues(typeof(Alea.TargetGPU)));
        }
    }
}
