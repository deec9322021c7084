/*
 * Builds optional key strings from several sources: lazy values held by LicenseCatalog, regex
 * captures over one of those values, GUID-named entries in a directory, and two-property strings
 * read from WMI objects. Each selector (FilterCandidateKeys, JoinSortedValues, SelectFallbackKey)
 * subtracts a base read from EmbeddedData from the LicenseLockMode and acts only when the
 * difference is 0 or 1. Otherwise, or when nothing usable is found, it returns null, which is F#
 * None. Collected values are either joined with one pooled separator (sorted first in one path) or
 * reduced to the head of a list. The small FSharpFunc subclasses are the predicates, thunks and
 * curried formatters that these steps pass to ListModule, ArrayModule and Printf, and every
 * literal is read from StringPool or EmbeddedData.
 */
using System;
using System.IO;
using System.Management;
using System.Text.RegularExpressions;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Licensing
{
    internal static partial class LicenseCore
    {
        internal static partial class DiagnosticsReport
        {
            /// <summary>
            /// An F# string-to-string function that returns its argument unchanged through
            /// Operators.Identity; the three classes that follow behave the same way, each as a
            /// separate type.
            /// </summary>
            [Serializable]
            internal class IdentityStringFuncOne : FSharpFunc<string, string>
            {
                internal IdentityStringFuncOne()
                {
                }

                public override string Invoke(string x)
                {
                    return Operators.Identity<string>(x);
                }
            }

            [Serializable]
            internal class IdentityStringFuncTwo : FSharpFunc<string, string>
            {
                internal IdentityStringFuncTwo()
                {
                }

                public override string Invoke(string x)
                {
                    return Operators.Identity<string>(x);
                }
            }

            [Serializable]
            internal class IdentityStringFuncThree : FSharpFunc<string, string>
            {
                internal IdentityStringFuncThree()
                {
                }

                public override string Invoke(string x)
                {
                    return Operators.Identity<string>(x);
                }
            }

            [Serializable]
            internal class IdentityStringFuncFour : FSharpFunc<string, string>
            {
                internal IdentityStringFuncFour()
                {
                }

                public override string Invoke(string x)
                {
                    return Operators.Identity<string>(x);
                }
            }

            [Serializable]
            internal partial class LicenseLockState : FSharpFunc<string, byte[]>
            {
                internal LicenseLockState()
                {
                }

                /// <summary>
                /// Encodes the string as UTF-8, so an ASCII key such as "AB" gives the two bytes
                /// 0x41 0x42, and a character outside ASCII such as "é" takes two bytes; a null key
                /// makes GetBytes throw ArgumentNullException.
                /// </summary>
                public override byte[] Invoke(string key)
                {
                    return System.Text.Encoding.UTF8.GetBytes(key);
                }
            }

            internal static class LazyStrings
            {
                /// <summary>
                /// Forwards LicenseCatalog.LazyHostName; both regex extractors below read its
                /// Value, so any exception it caches surfaces inside their try blocks and becomes
                /// the pooled fallback.
                /// </summary>
                internal static Lazy<string> LicenseSource
                {
                    get { return LicenseCatalog.LazyHostName; }
                }

                internal static Lazy<string> FirstCandidate
                {
                    get { return LicenseCatalog.LazyVendorName; }
                }

                internal static Lazy<string> SecondCandidate
                {
                    get { return LicenseCatalog.LazyRegistryKey; }
                }

                /// <summary>
                /// Only a mode equal to the embedded base, or one above it, produces a key; for
                /// example, with a base b, modes b and b+1 both take the first branch and any other
                /// mode returns None.
                /// </summary>
                internal static FSharpOption<string> FilterCandidateKeys(LicenseLockMode mode)
                {
                    switch ((int)mode - EmbeddedData.ReadInt32(127795))
                    {
                        case 0:
                        case 1:
                            // Builds the two-element list [FirstCandidate; SecondCandidate] in
                            // that order, passes it through NormalizeIds, then keeps only the
                            // elements for which IsEmptyStringPredicate returns true, so the order
                            // of the joined parts follows the order of the candidates.
                            FSharpList<string> keys = ListModule.Filter<string>(
                                new IsEmptyStringPredicate(),
                                DiagnosticsReport.NormalizeIds(
                                    FSharpList<string>.Cons(FirstCandidate.Value,
                                        FSharpList<string>.Cons(SecondCandidate.Value, FSharpList<string>.Empty))));
                            // An F# list is empty exactly when TailOrNull is null, so an empty
                            // filtered list yields None rather than Some of an empty join.
                            if (keys.TailOrNull == null)
                            {
                                return null;
                            }
                            // Joins the surviving elements with the pooled separator; with two
                            // survivors "x" and "y" and separator s the result is "x" + s + "y",
                            // and a single survivor is returned without any separator.
                            return FSharpOption<string>.Some(string.Join(StringPool.ReadString(88292), SeqModule.ToArray<string>(keys)));
                        default:
                            return null;
                    }
                }

                [Serializable]
                internal partial class EmptyStringProvider : FSharpFunc<Unit, string>
                {
                    internal EmptyStringProvider()
                    {
                    }

                    /// <summary>
                    /// Ignores the unit argument and returns the same literal on every call; unlike
                    /// the extractors below, it reads nothing from the pool.
                    /// </summary>
                    public override string Invoke(Unit unitVar)
                    {
                        return "";
                    }
                }

                [Serializable]
                internal class PrimaryMatchExtractor : FSharpFunc<Unit, string>
                {
                    internal PrimaryMatchExtractor()
                    {
                    }

                    /// <summary>
                    /// Matches a pooled pattern, using options read from EmbeddedData, against
                    /// LicenseSource.Value and returns the selected capture group with surrounding
                    /// whitespace trimmed.
                    /// </summary>
                    public override string Invoke(Unit unitVar)
                    {
                        try
                        {
                            Match match = Regex.Match(LicenseSource.Value, StringPool.ReadString(88871), (RegexOptions)EmbeddedData.ReadInt32(127815));
                            if (match.Success)
                            {
                                // Groups[int] does not throw for an unknown group number; it
                                // returns a failed group whose Value is empty, so a wrong index
                                // gives "" rather than reaching the catch block.
                                return match.Groups[EmbeddedData.ReadInt32(127819)].Value.Trim();
                            }
                            // A failed match and a thrown exception both return pool string 88190,
                            // which is also the value IsEmptyStringPredicate compares against, so
                            // callers cannot tell these two outcomes apart.
                            return StringPool.ReadString(88190);
                        }
                        catch (Exception)
                        {
                            // Catches every exception, including an invalid pooled pattern, a null
                            // input or a failure forcing the lazy source, so this thunk never
                            // throws.
                            return StringPool.ReadString(88190);
                        }
                    }
                }

                [Serializable]
                internal class SecondaryMatchExtractor : FSharpFunc<Unit, string>
                {
                    internal SecondaryMatchExtractor()
                    {
                    }

                    /// <summary>
                    /// Works the same way as PrimaryMatchExtractor, but uses its own pooled
                    /// pattern, regex options and group number over the same LicenseSource value,
                    /// and falls back to the same pool string.
                    /// </summary>
                    public override string Invoke(Unit unitVar)
                    {
                        try
                        {
                            Match match = Regex.Match(LicenseSource.Value, StringPool.ReadString(88904), (RegexOptions)EmbeddedData.ReadInt32(127823));
                            if (match.Success)
                            {
                                return match.Groups[EmbeddedData.ReadInt32(127827)].Value.Trim();
                            }
                            return StringPool.ReadString(88190);
                        }
                        catch (Exception)
                        {
                            return StringPool.ReadString(88190);
                        }
                    }
                }

                [Serializable]
                internal class IsEmptyStringPredicate : FSharpFunc<string, bool>
                {
                    internal IsEmptyStringPredicate()
                    {
                    }

                    /// <summary>
                    /// Converts the ordinal equality test against pool string 88190 to 1 or 0 and
                    /// compares that with an embedded int, so whether a match is kept or dropped by
                    /// ListModule.Filter depends on that stored int; a null s is simply unequal to
                    /// a non-null pool string.
                    /// </summary>
                    public override bool Invoke(string s)
                    {
                        return (string.Equals(s, StringPool.ReadString(88190)) ? 1 : 0) == EmbeddedData.ReadInt32(127831);
                    }
                }
            }

            internal static class SortedLicenseModule
            {
                internal static Lazy<FSharpList<string>> LicenseValues
                {
                    get { return LicenseCatalog.LazyEditionList; }
                }

                /// <summary>
                /// Uses the same mode gate as FilterCandidateKeys, with its own base offset, and
                /// returns None for an empty LicenseValues list or for any other mode.
                /// </summary>
                internal static FSharpOption<string> JoinSortedValues(LicenseLockMode mode)
                {
                    switch ((int)mode - EmbeddedData.ReadInt32(127835))
                    {
                        case 0:
                        case 1:
                            FSharpList<string> values = LicenseValues.Value;
                            if (values.TailOrNull == null)
                            {
                                return null;
                            }
                            // F# structural comparison orders strings ordinally, so the joined
                            // result does not depend on source order; for example ["b"; "a"] and
                            // ["a"; "b"] both give "a" + separator + "b".
                            FSharpList<string> sorted = ListModule.Sort<string>(values);
                            return FSharpOption<string>.Some(string.Join(StringPool.ReadString(88292), SeqModule.ToArray<string>(sorted)));
                        default:
                            return null;
                    }
                }

                /// <summary>
                /// Used as the ArrayModule.Filter predicate that keeps only names whose
                /// Guid.TryParse succeeded, as recorded in Item1.
                /// </summary>
                [Serializable]
                internal class TupleFirstSelector : FSharpFunc<Tuple<bool, Guid>, bool>
                {
                    internal TupleFirstSelector()
                    {
                    }

                    public override bool Invoke(Tuple<bool, Guid> tuple)
                    {
                        return tuple.Item1;
                    }
                }

                [Serializable]
                internal class GuidFileLoader : FSharpFunc<Unit, FSharpList<string>>
                {
                    internal GuidFileLoader()
                    {
                    }

                    /// <summary>
                    /// Lists the files in a pooled directory, takes the last segment of each path
                    /// after splitting on one embedded character, keeps the segments that parse as
                    /// GUIDs and returns their canonical text through NormalizeIds.
                    /// </summary>
                    public override FSharpList<string> Invoke(Unit unitVar)
                    {
                        try
                        {
                            FSharpFunc<Tuple<bool, Guid>, bool> isParsed = new TupleFirstSelector();
                            // A missing or unreadable directory makes GetFiles throw, which the
                            // catch turns into an empty list.
                            string[] paths = Directory.GetFiles(StringPool.ReadString(88947));

                            // paths, segments, names and parsed are parallel arrays, so index i
                            // refers to the same file in each until the filter at the parsed stage
                            // shortens the data.
                            string[][] segments = new string[paths.Length][];
                            int index = EmbeddedData.ReadInt32(127839);
                            int last = paths.Length - EmbeddedData.ReadInt32(127843);
                            // The guard skips the do-while when the computed end lies before the
                            // start; without it the body would run once even for an empty array,
                            // and the loop exits only when index equals last plus the value read
                            // after each pass.
                            if (last >= index)
                            {
                                do
                                {
                                    // A fresh one-slot separator array is built on every pass; the
                                    // character it holds is read from EmbeddedData.
                                    char[] separators = new char[EmbeddedData.ReadInt32(127847)];
                                    separators[EmbeddedData.ReadInt32(127851)] = (char)EmbeddedData.ReadInt32(127855);
                                    segments[index] = paths[index].Split(separators);
                                    index += EmbeddedData.ReadInt32(127859);
                                }
                                while (index != last + EmbeddedData.ReadInt32(127863));
                            }

                            string[] names = new string[segments.Length];
                            index = EmbeddedData.ReadInt32(127867);
                            last = segments.Length - EmbeddedData.ReadInt32(127871);
                            if (last >= index)
                            {
                                do
                                {
                                    // SeqModule.Last throws on an empty sequence, but the catch
                                    // covers that case, and Split on a non-null string always
                                    // returns at least one element.
                                    names[index] = SeqModule.Last<string>(segments[index]);
                                    index += EmbeddedData.ReadInt32(127875);
                                }
                                while (index != last + EmbeddedData.ReadInt32(127879));
                            }

                            Tuple<bool, Guid>[] parsed = new Tuple<bool, Guid>[names.Length];
                            index = EmbeddedData.ReadInt32(127883);
                            last = names.Length - EmbeddedData.ReadInt32(127887);
                            if (last >= index)
                            {
                                do
                                {
                                    Guid guid;
                                    // A failed parse still stores a tuple, holding false and
                                    // Guid.Empty, so parsed stays the same length as names and the
                                    // filter at 290 removes these entries.
                                    bool ok = Guid.TryParse(names[index], out guid);
                                    parsed[index] = new Tuple<bool, Guid>(ok, guid);
                                    index += EmbeddedData.ReadInt32(127891);
                                }
                                while (index != last + EmbeddedData.ReadInt32(127895));
                            }

                            // After this filter, valid and guids are parallel with each other but
                            // no longer with paths; a directory of three files where only one name
                            // parses yields a one-element array.
                            Tuple<bool, Guid>[] valid = ArrayModule.Filter<Tuple<bool, Guid>>(isParsed, parsed);

                            Guid[] guids = new Guid[valid.Length];
                            index = EmbeddedData.ReadInt32(127899);
                            last = valid.Length - EmbeddedData.ReadInt32(127903);
                            if (last >= index)
                            {
                                do
                                {
                                    guids[index] = valid[index].Item2;
                                    index += EmbeddedData.ReadInt32(127907);
                                }
                                while (index != last + EmbeddedData.ReadInt32(127911));
                            }

                            string[] texts = new string[guids.Length];
                            index = EmbeddedData.ReadInt32(127915);
                            last = guids.Length - EmbeddedData.ReadInt32(127919);
                            if (last >= index)
                            {
                                do
                                {
                                    // Guid.ToString() writes the lowercase hyphenated form with no
                                    // braces, so a name such as "{ABCDEF01-...}" and its plain
                                    // lowercase form give the same text.
                                    texts[index] = guids[index].ToString();
                                    index += EmbeddedData.ReadInt32(127923);
                                }
                                while (index != last + EmbeddedData.ReadInt32(127927));
                            }

                            return DiagnosticsReport.NormalizeIds(ListModule.OfArray<string>(texts));
                        }
                        catch (Exception)
                        {
                            // Catches every exception from listing, splitting and normalising, so
                            // a failure anywhere returns an empty list rather than partial
                            // results.
                            return FSharpList<string>.Empty;
                        }
                    }
                }
            }

            [Serializable]
            internal static partial class WmiSequences
            {
                internal static Lazy<FSharpList<string>> PrimaryEntries
                {
                    get { return LicenseCatalog.LazyPathList; }
                }

                internal static Lazy<FSharpList<string>> SecondaryEntries
                {
                    get { return LicenseCatalog.LazyFeatureList; }
                }

                internal static Lazy<FSharpList<string>> TertiaryEntries
                {
                    get { return LicenseCatalog.LazyProductList; }
                }

                internal static Lazy<FSharpList<string>> FallbackEntries
                {
                    get { return LicenseCatalog.LazyVersionList; }
                }

                /// <summary>
                /// For the base mode, combines the heads of PrimaryEntries and SecondaryEntries;
                /// for base plus one, returns the head of FallbackEntries; every other mode returns
                /// None, and only list heads are used.
                /// </summary>
                internal static FSharpOption<string> SelectFallbackKey(LicenseLockMode mode)
                {
                    switch ((int)mode - EmbeddedData.ReadInt32(127931))
                    {
                        case 0:
                            FSharpList<string> primary = PrimaryEntries.Value;
                            FSharpList<string> secondary = SecondaryEntries.Value;
                            if (primary.TailOrNull != null)
                            {
                                if (secondary.TailOrNull != null)
                                {
                                    string second = secondary.HeadOrDefault;
                                    string first = primary.HeadOrDefault;
                                    // Printf produces a curried string -> string -> string
                                    // function whose two string holes come from the pooled format,
                                    // and the IdentityStringFunc continuation returns the
                                    // formatted text unchanged.
                                    FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(
                                        new IdentityStringFunc(),
                                        new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(88982)));
                                    // InvokeFast applies first and then second through
                                    // CurriedStringFunc, so the primary head fills the first hole
                                    // and the secondary head fills the second, matching the order
                                    // in which the format declares them.
                                    return FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringFunc(format), first, second));
                                }
                                // With only the primary list non-empty, its head is returned
                                // unformatted; the next branch does the same for the secondary
                                // list, and when both lists are empty the result is None.
                                return FSharpOption<string>.Some(primary.HeadOrDefault);
                            }
                            if (secondary.TailOrNull != null)
                            {
                                return FSharpOption<string>.Some(secondary.HeadOrDefault);
                            }
                            return null;
                        case 1:
                            FSharpList<string> fallback = FallbackEntries.Value;
                            if (fallback.TailOrNull != null)
                            {
                                return FSharpOption<string>.Some(fallback.HeadOrDefault);
                            }
                            return null;
                        default:
                            return null;
                    }
                }

                [Serializable]
                internal class IdentityStringFunc : FSharpFunc<string, string>
                {
                    internal IdentityStringFunc()
                    {
                    }

                    public override string Invoke(string x)
                    {
                        return x;
                    }
                }

                /// <summary>
                /// Wraps the inner function and forwards each call to it, so its result always
                /// equals Inner.Invoke on the same argument.
                /// </summary>
                [Serializable]
                internal class ForwardingStringFunc : FSharpFunc<string, string>
                {
                    public FSharpFunc<string, string> Inner;

                    internal ForwardingStringFunc(FSharpFunc<string, string> inner)
                    {
                        Inner = inner;
                    }

                    public override string Invoke(string arg20)
                    {
                        return Inner.Invoke(arg20);
                    }
                }

                [Serializable]
                internal class CurriedStringFunc : FSharpFunc<string, FSharpFunc<string, string>>
                {
                    public FSharpFunc<string, FSharpFunc<string, string>> Partial;

                    internal CurriedStringFunc(FSharpFunc<string, FSharpFunc<string, string>> func)
                    {
                        Partial = func;
                    }

                    /// <summary>
                    /// Applies the stored curried function to the first argument and wraps the
                    /// partial result, so an F# two-argument application through InvokeFast reaches
                    /// Partial's full result.
                    /// </summary>
                    public override FSharpFunc<string, string> Invoke(string arg10)
                    {
                        FSharpFunc<string, string> applied = Partial.Invoke(arg10);
                        return new ForwardingStringFunc(applied);
                    }
                }

                [Serializable]
                internal class ManagementPropertyFormatter : FSharpFunc<ManagementBaseObject, FSharpOption<string>>
                {
                    internal ManagementPropertyFormatter()
                    {
                    }

                    /// <summary>
                    /// Reads two named properties from a WMI object, converts each to trimmed text
                    /// and formats them with a pooled two-hole format, the first property filling
                    /// the first hole.
                    /// </summary>
                    public override FSharpOption<string> Invoke(ManagementBaseObject mo)
                    {
                        try
                        {
                            string firstValue = mo.Properties[StringPool.ReadString(88993)].Value.ToString().Trim();
                            string secondValue = mo.Properties[StringPool.ReadString(89018)].Value.ToString().Trim();
                            FSharpFunc<string, FSharpFunc<string, string>> format = PrintfModule.PrintFormatToStringThen<string, FSharpFunc<string, FSharpFunc<string, string>>>(
                                new IdentityStringFunc(),
                                new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>(StringPool.ReadString(89041)));
                            return FSharpOption<string>.Some(FSharpFunc<string, string>.InvokeFast<string>(new CurriedStringFunc(format), firstValue, secondValue));
                        }
                        catch (Exception)
                        {
                            // A missing property or a null property value throws inside the try
                            // block, and the object then maps to None rather than stopping the
                            // enumeration with an exception.
                            return null;
                        }
                    }
                }

                [Serializable]
                internal class ManagementEnumeratorFactory : FSharpFunc<Unit, ManagementObjectCollection.ManagementObjectEnumerator>
                {
                    public ManagementObjectCollection inputSequence;

                    internal ManagementEnumeratorFactory(ManagementObjectCollection source)
                    {
                        inputSequence = source;
                    }

                    /// <summary>
                    /// Each call creates a new enumerator over the stored collection, so separate
                    /// enumerations do not share a position.
                    /// </summary>
                    public override ManagementObjectCollection.ManagementObjectEnumerator Invoke(Unit unitVar)
                    {
                        return inputSequence.GetEnumerator();
                    }
                }

                [Serializable]
                internal class ManagementEnumeratorHasNext : FSharpFunc<ManagementObjectCollection.ManagementObjectEnumerator, bool>
                {
                    internal ManagementEnumeratorHasNext()
                    {
                    }

                    /// <summary>
                    /// Advances the enumerator and reports whether another element exists;
                    /// ManagementEnumeratorCurrent reads the element only after this returns true.
                    /// </summary>
                    public override bool Invoke(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
                    {
                        return enumerator.MoveNext();
                    }
                }

                [Serializable]
                internal class ManagementEnumeratorCurrent : FSharpFunc<ManagementObjectCollection.ManagementObjectEnumerator, ManagementBaseObject>
                {
                    internal ManagementEnumeratorCurrent()
                    {
                    }

                    public override ManagementBaseObject Invoke(ManagementObjectCollection.ManagementObjectEnumerator enumerator)
                    {
                        return enumerator.Current;
                    }
                }

                [Serializable]
                internal sealed partial class ManagementObjectSequence : Microsoft.FSharp.Core.CompilerServices.GeneratedSequenceBase<ManagementBaseObject>
                {
                    /// <summary>
                    /// Holds the searcher whose results this sequence enumerates.
                    /// </summary>
                    public ManagementObjectSearcher Searcher;

                    public ManagementBaseObject CurrentObject;

                    /// <summary>
                    /// The live enumerator for the current pass; it is kept between steps so that
                    /// the next step continues from the same position.
                    /// </summary>
                    public System.Collections.Generic.IEnumerator<ManagementBaseObject> @enum;

                    /// <summary>
                    /// Records the point where the next MoveNext call on this GeneratedSequenceBase
                    /// resumes, so that stepping can continue after each element is produced.
                    /// </summary>
                    public int ProgramCounter;

                    /// <summary>
                    /// The element most recently produced by this sequence, returned as its current
                    /// value.
                    /// </summary>
                    public ManagementBaseObject current;
                }
            }
        }
    }
}
