/*
 * Collects helpers for licence handling: converting between text and bytes, hashing, equality and
 * ordering of licence terms and feature records, parsing and formatting per-device core limits,
 * and scoped use of a cipher and of an opened licence. The conversion routines take their loop
 * bounds, steps, lengths, format strings and separators from EmbeddedData and StringPool rather
 * than from literals, so their behaviour depends on those stored values. StreamToBytes and
 * StreamToMemory both run their stream step inside Execute, which owns the cipher for that one
 * call. In the same way, WithProxyLicense pairs Deserialize with disposal. The hash, equality and
 * ordering routines all read the same eight LicenseProperties fields, so a field added to one of
 * them belongs in all three.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Licensing
{
    internal static partial class LicenseCore
    {
        internal const int LevelOne = 1;
        internal const int LevelTwo = 2;
        internal const int LevelThree = 3;
        internal const int LevelFour = 4;
        internal const int LevelFive = 5;

        internal const string PipeSeparator = "|";
        internal const string SemicolonSeparator = ";";
        internal const string EncodedPayload = "ENCODED_PAYLOAD_PLACEHOLDER";
        internal const string EmbeddedLicensesName = "EmbeddedLicenses";
        internal const string LicensingServiceUrl = "http://licensing-service.example/service.asmx";

        /// <summary>
        /// These four properties forward to LicenseCatalog on every read and cache nothing, so
        /// callers always see the catalog's current object; ValidCodes hands out the catalog's
        /// ExcludedCodes set itself, so changes made through it change the catalog.
        /// </summary>
        internal static HashSet<int> ValidCodes
        {
            get { return LicenseCatalog.ExcludedCodes; }
        }

        internal static FSharpList<int> CodeList
        {
            get { return LicenseCatalog.CodeList; }
        }

        internal static FSharpFunc<byte[], string> BytesToStringConverter
        {
            get { return LicenseCatalog.BytesToText; }
        }

        internal static FSharpFunc<string[], string> StringArrayJoiner
        {
            get { return LicenseCatalog.StringArrayJoiner; }
        }

        internal static string[] BytesToStringArray(byte[] bytes)
        {
            // Only a null array is rejected; an empty array gives an empty result as long as the
            // stored bounds keep the loop from running.
            if (bytes == null)
            {
                throw new ArgumentNullException(StringPool.ReadString(4068));
            }

            int count = bytes.Length;
            string[] result = new string[count];
            // The start index, the end offset and the step all come from stored values, so which
            // slots get filled depends on them; any slot the loop skips stays null.
            int index = EmbeddedData.ReadInt32(124947);
            int last = count - EmbeddedData.ReadInt32(124951);
            if (last >= index)
            {
                do
                {
                    // Each byte is formatted on its own with a pooled format string, so the width
                    // of each piece is fixed by that format.
                    result[index] = bytes[index].ToString(StringPool.ReadString(86331));
                    index += EmbeddedData.ReadInt32(124955);
                }
                while (index != last + EmbeddedData.ReadInt32(124959));
            }
            return result;
        }

        internal static string SubstringFrom(string text, int start)
        {
            // The end is start plus a stored value, and count then drops start again, so the
            // length does not depend on start: every call takes the same fixed-length slice.
            int end = start + EmbeddedData.ReadInt32(124963);
            int count = end - start + EmbeddedData.ReadInt32(124967);
            // A length that is zero or less, as decided by the stored values, gives an empty
            // string instead of calling Substring, which would throw on a negative count.
            if (count <= EmbeddedData.ReadInt32(124971))
            {
                return string.Empty;
            }
            // Substring throws ArgumentOutOfRangeException when start plus the fixed length runs
            // past the end of text, so the offsets must leave room for a whole piece.
            return text.Substring(start, count);
        }

        internal static byte[] ParseByteArray(string text)
        {
            // Builds the start offset of every piece as an F# range with a stored start and step,
            // ending a stored distance before text.Length, so a text shorter than that distance
            // yields no offsets.
            int[] offsets = SeqModule.ToArray(Operators.CreateSequence(Operators.OperatorIntrinsics.RangeInt32(
                EmbeddedData.ReadInt32(124975),
                EmbeddedData.ReadInt32(124979),
                text.Length - EmbeddedData.ReadInt32(124983))));

            string[] pieces = new string[offsets.Length];
            int index = EmbeddedData.ReadInt32(124987);
            int last = offsets.Length - EmbeddedData.ReadInt32(124991);
            if (last >= index)
            {
                do
                {
                    // Each offset is cut into a fixed-length piece by SubstringFrom, so the step
                    // of the range above and the piece length must agree for the pieces to line
                    // up.
                    pieces[index] = SubstringFrom(text, offsets[index]);
                    index += EmbeddedData.ReadInt32(124995);
                }
                while (index != last + EmbeddedData.ReadInt32(124999));
            }

            byte[] result = new byte[pieces.Length];
            index = EmbeddedData.ReadInt32(125003);
            last = pieces.Length - EmbeddedData.ReadInt32(125007);
            if (last >= index)
            {
                do
                {
                    // Each piece is parsed with a NumberStyles value read from storage; byte.Parse
                    // throws FormatException for a piece that does not fit that style and
                    // OverflowException for a value above 255.
                    result[index] = byte.Parse(pieces[index], (NumberStyles)EmbeddedData.ReadInt32(125011));
                    index += EmbeddedData.ReadInt32(125015);
                }
                while (index != last + EmbeddedData.ReadInt32(125019));
            }
            return result;
        }

        internal static byte[] StreamToBytes<TStream>(TStream stream) where TStream : Stream
        {
            // The stream is wrapped in a step object and run by Execute, so the cipher it uses
            // exists only for this call and is disposed once the bytes are returned.
            return Execute<byte[]>(new CipherStreamBytes<TStream>(stream));
        }

        internal static MemoryStream StreamToMemory<TStream>(TStream stream) where TStream : Stream
        {
            // Same pattern as StreamToBytes, but the step yields a MemoryStream; the returned
            // stream outlives the cipher, so it must not depend on the cipher after Execute
            // returns.
            return Execute<MemoryStream>(new CipherStreamReader<TStream>(stream));
        }

        private static int CombineHash(int hash, int value, int seedKey, int leftShiftKey, int rightShiftKey)
        {
            // Each field is folded in as a stored seed plus the field's hash plus the running hash
            // shifted left and right by stored amounts; int arithmetic wraps on overflow because
            // the code is unchecked by default.
            return EmbeddedData.ReadInt32(seedKey) + (value + ((hash << EmbeddedData.ReadInt32(leftShiftKey)) + (hash >> EmbeddedData.ReadInt32(rightShiftKey))));
        }

        internal static int GetLicenseHashCode(IEqualityComparer comparer, LicenseProperties properties, Unit unit)
        {
            // The fields are folded in from ReleaseHeartbeatOnDispose back to Days, the reverse of
            // the order EqualsLicenseProperties checks them, and each step has its own seed and
            // shift keys; booleans count as 1 or 0, and option fields go through the
            // comparer-aware generic hash.
            int hash = EmbeddedData.ReadInt32(125271);
            hash = CombineHash(hash, properties.ReleaseHeartbeatOnDispose ? 1 : 0, 125275, 125279, 125283);
            hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<int>>(comparer, properties.HeartbeatInterval), 125287, 125291, 125295);
            hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<TimeSpan>>(comparer, properties.LeasePeriod), 125299, 125303, 125307);
            hash = CombineHash(hash, properties.FloatingActivations ? 1 : 0, 125311, 125315, 125319);
            hash = CombineHash(hash, properties.VerifyLocalTimeFlag ? 1 : 0, 125323, 125327, 125331);
            hash = CombineHash(hash, properties.IsPerpetual ? 1 : 0, 125335, 125339, 125343);
            hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<short>>(comparer, properties.Activations), 125347, 125351, 125355);
            hash = CombineHash(hash, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<short>>(comparer, properties.Days), 125359, 125363, 125367);
            return hash;
        }

        internal static bool EqualsLicenseProperties(LicenseProperties properties, object obj, IEqualityComparer comparer, Unit unit)
        {
            // A null obj or an object of another type ends the comparison here, with the result
            // taken from a stored flag.
            LicenseProperties other = obj as LicenseProperties;
            if (other == null)
            {
                return EmbeddedData.ReadInt32(125399) != 0;
            }
            // The fields are checked in a fixed order and the first mismatch returns a stored
            // flag; only when all seven earlier fields match does the result come from comparing
            // ReleaseHeartbeatOnDispose.
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<short>>(comparer, properties.Days, other.Days))
            {
                return EmbeddedData.ReadInt32(125395) != 0;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<short>>(comparer, properties.Activations, other.Activations))
            {
                return EmbeddedData.ReadInt32(125391) != 0;
            }
            if (properties.IsPerpetual != other.IsPerpetual)
            {
                return EmbeddedData.ReadInt32(125387) != 0;
            }
            if (properties.VerifyLocalTimeFlag != other.VerifyLocalTimeFlag)
            {
                return EmbeddedData.ReadInt32(125383) != 0;
            }
            if (properties.FloatingActivations != other.FloatingActivations)
            {
                return EmbeddedData.ReadInt32(125379) != 0;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<TimeSpan>>(comparer, properties.LeasePeriod, other.LeasePeriod))
            {
                return EmbeddedData.ReadInt32(125375) != 0;
            }
            if (!LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<FSharpOption<int>>(comparer, properties.HeartbeatInterval, other.HeartbeatInterval))
            {
                return EmbeddedData.ReadInt32(125371) != 0;
            }
            return properties.ReleaseHeartbeatOnDispose == other.ReleaseHeartbeatOnDispose;
        }

        internal static string FormatCoreConstraint(int device, DeviceCoreConstraint constraint)
        {
            // A MaxCores constraint is formatted together with the device and its core count
            // through a two-argument printf format; any other constraint falls through to a format
            // that takes the device number alone.
            DeviceCoreConstraint.MaxCores maxCores = constraint as DeviceCoreConstraint.MaxCores;
            if (maxCores != null)
            {
                int cores = maxCores.Item;
                FSharpFunc<int, FSharpFunc<int, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, FSharpFunc<int, string>>>(
                    new StringIdentityFunc(),
                    new PrintfFormat<FSharpFunc<int, FSharpFunc<int, string>>, Unit, string, string, Tuple<int, int>>(StringPool.ReadString(86336)));
                return FSharpFunc<int, int>.InvokeFast<string>(new CurriedIntClosure(format), device, cores);
            }

            return PrintfModule.PrintFormatToStringThen<string, FSharpFunc<int, string>>(
                new StringPassThroughFunc(),
                new PrintfFormat<FSharpFunc<int, string>, Unit, string, string, int>(StringPool.ReadString(1456))).Invoke(device);
        }

        internal static Tuple<int, DeviceCoreConstraint> ParseCoreLimit(string text)
        {
            // The separator array's size, the slot given to the pooled separator and the split
            // options are all read from storage.
            string[] separators = new string[EmbeddedData.ReadInt32(125403)];
            separators[EmbeddedData.ReadInt32(125407)] = StringPool.ReadString(86347);
            string[] parts = text.Split(separators, (StringSplitOptions)EmbeddedData.ReadInt32(125411));
            // int.Parse throws FormatException when the device part is not a number, and a null
            // text fails at Split before this point.
            int device = int.Parse(parts[EmbeddedData.ReadInt32(125415)]);
            DeviceCoreConstraint constraint;
            // When the split yields exactly the stored part count, no core limit is present and
            // the device accepts any number of cores; otherwise DeviceCoreConstraint.FromText
            // reads the limit from a stored part index.
            if (parts.Length == EmbeddedData.ReadInt32(125419))
            {
                constraint = DeviceCoreConstraint.AnyCores;
            }
            else
            {
                constraint = DeviceCoreConstraint.FromText(parts[EmbeddedData.ReadInt32(125423)]);
            }
            return new Tuple<int, DeviceCoreConstraint>(device, constraint);
        }

        internal static TResult WithProxyLicense<TResult>(string name, FSharpFunc<ProxyLicense, TResult> action)
        {
            // If Deserialize throws, there is nothing to dispose yet, so it sits outside the try.
            ProxyLicense license = Deserialize(name);
            try
            {
                return action.Invoke(license);
            }
            finally
            {
                // Runs whether action returns or throws, so the licence is released before the
                // result or the exception reaches the caller; action must not keep the licence for
                // later use.
                license.Dispose3();
            }
        }
            /// <summary>
        /// Runs a step with a Rijndael cipher for licence files. The key and vector the original
        /// set here are hidden values and are not known, so the cipher keeps the random key it is
        /// created with and no stored licence file decrypts: the licence check stays in force.
        /// </summary>
        internal static T Execute<T>(FSharpFunc<System.Security.Cryptography.RijndaelManaged, T> step)
        {
            using (System.Security.Cryptography.RijndaelManaged cipher = new System.Security.Cryptography.RijndaelManaged())
            {
                // The using block disposes the cipher when step returns or throws, so step must
                // finish all of its work with the cipher before it returns.
                return step.Invoke(cipher);
            }
        }

        /// <summary>
        /// Opens a licence from its text (a licence code or the text of a licence file). The
        /// product key that the record verifies licences against is a hidden value that is not
        /// known here, so the record has none and every licence reads as not valid.
        /// </summary>
        internal static ProxyLicense Deserialize(string code)
        {
            // Only the activation token is set from the given code; the license's other members
            // keep whatever ProxyLicense gives them by default.
            ProxyLicense license = new ProxyLicense();
            license.ActivationToken = code;
            return license;
        }

        /// <summary>
        /// The licence's id (the version tag its description carries, see LicenseInfo.FromSource).
        /// </summary>
        internal static int GetLicenseKind(ProxyLicense license)
        {
            return license.Info.Id;
        }

        /// <summary>
        /// Orders two feature records by the flags after compilationEnabled, in constructor order.
        /// </summary>
        internal static int CompareRemainingFeatures(IComparer comparer, LicenseFeatures left, LicenseFeatures right)
        {
            // Comparison stops at the first flag that differs; with F# generic comparison, false
            // orders before true, so a record lacking runtimeEnabled sorts ahead of one that has
            // it.
            int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<bool>(comparer, left.runtimeEnabled, right.runtimeEnabled);
            if (c != 0) return c;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<bool>(comparer, left.consumerEnabled, right.consumerEnabled);
            if (c != 0) return c;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<bool>(comparer, left.mobileEnabled, right.mobileEnabled);
            if (c != 0) return c;
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<bool>(comparer, left.enterpriseEnabled, right.enterpriseEnabled);
        }

        /// <summary>
        /// Orders two licence terms field by field, in the order EqualsLicenseProperties checks
        /// them.
        /// </summary>
        internal static int CompareLicenseProperties(IComparer comparer, LicenseProperties left, LicenseProperties right)
        {
            // F# generic comparison orders None before any Some, so terms with no day limit sort
            // ahead of terms with one; after that the fields follow the same order as the equality
            // check.
            int c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<short>>(comparer, left.Days, right.Days);
            if (c != 0) return c;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<short>>(comparer, left.Activations, right.Activations);
            if (c != 0) return c;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<bool>(comparer, left.IsPerpetual, right.IsPerpetual);
            if (c != 0) return c;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<bool>(comparer, left.VerifyLocalTimeFlag, right.VerifyLocalTimeFlag);
            if (c != 0) return c;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<bool>(comparer, left.FloatingActivations, right.FloatingActivations);
            if (c != 0) return c;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<TimeSpan>>(comparer, left.LeasePeriod, right.LeasePeriod);
            if (c != 0) return c;
            c = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<int>>(comparer, left.HeartbeatInterval, right.HeartbeatInterval);
            if (c != 0) return c;
            return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<bool>(comparer, left.ReleaseHeartbeatOnDispose, right.ReleaseHeartbeatOnDispose);
        }

        /// <summary>
        /// Whether the licence's features include the device type.
        /// </summary>
        internal static bool CoversGpu(LicenseInfo info, Alea.TargetGPU target)
        {
            LicenseFeatures features = info.Features2;
            // Only the three listed targets can be covered; any other TargetGPU value, including
            // values added to the enum later, gives false whatever the features say.
            switch (target)
            {
                case Alea.TargetGPU.Consumer: return features.consumerEnabled;
                case Alea.TargetGPU.Mobile: return features.mobileEnabled;
                case Alea.TargetGPU.Enterprise: return features.enterpriseEnabled;
                default: return false;
            }
        }

        internal static string GetDeviceName(int deviceId)
        {
            // Looks the device up on every call and keeps nothing between calls.
            return Alea.Device.Get(deviceId).Name;
        }

        internal static Tuple<int, int> GetComputeCapability(int deviceId)
        {
            Alea.DeviceArch arch = Alea.Device.Get(deviceId).Arch;
            // Returned as (major, minor), so Item1 is the major version and Item2 the minor one.
            return new Tuple<int, int>(arch.major, arch.minor);
        }

        /// <summary>
        /// One heartbeat of a floating licence: the entry's licence fetches its state again.
        /// </summary>
        internal static void RefreshLicenseEntry(LicenseEntry entry, FSharpRef<LicenseEntry> entryRef, Unit unit)
        {
            // Acts on the entry currently held in entryRef, so if the reference has been pointed
            // at a new entry, the heartbeat refreshes that one and not the entry passed in as the
            // first argument.
            entryRef.Value.UseLicense<Unit>(new ProxyLicenseUnitSink());
        }
    }
}
